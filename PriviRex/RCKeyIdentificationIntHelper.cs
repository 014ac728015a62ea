using Agilent.RapidControl.KeyValueIdentificationInterfaces;

namespace PriviRex
{
    /// <summary>
    /// Interface RCKeyIdentificationIntHelper is a simple helper to create a RCKeyIdentification
    /// object of integer type.
    /// </summary>
    public class RCKeyIdentificationIntHelper : RCKeyIdentificationHelper, IRCKeyIdentificationInt
    {
        /// <summary>
        /// Adds no state; only the implemented interface marks it as integer-typed.
        /// </summary>
        public RCKeyIdentificationIntHelper(string ID, string Name) : base(ID, Name) { }
    }
}
