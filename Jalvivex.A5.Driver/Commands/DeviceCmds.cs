/*
 * Declares model and board-level codes and an instrument identity record. The record holds
 * ModelCode and BoardLevel as plain ints, so a value outside either enum can still be stored.
 */
namespace Jalvivex.A5.Driver.Commands {

    public enum ModelCode {
        A5 = 1,
        Q5 = 2,
        BOARDTEST = 3,
        A5_LEGACY = 4,
        Q5_LEGACY = 5
    }

    public enum BoardLevel {
        B2 = 2,
        C2 = 3,
        OLIMEX = 98,
        KEIL = 99
    }

    public struct InstrumentIDGuts {
        public int ConfigSize;
        public int ModelCode;
        public int ModelRevision;
        public int BoardLevel;
        public System.DateTime MfgDateStamp;
        public string SerialNumber;
    }
}
