using Agilent.RapidControl.KeyValueIdentificationInterfaces;


namespace PriviRex
{
    /// <summary>
    /// Interface RCKeyIdentificationDoubleHelper is a simple helper to create a RCKeyIdentification
    /// object of double type.
    /// </summary>
    public class RCKeyIdentificationDoubleHelper : RCKeyIdentificationHelper, IRCKeyIdentificationDouble
    {
        /// <summary>
        /// No state of its own; only the implemented interface marks it as double-typed.
        /// </summary>
        public RCKeyIdentificationDoubleHelper(string ID, string Name) : base(ID, Name) { }
    }
}
