using Agilent.RapidControl.KeyValueIdentificationInterfaces;

namespace PriviRex
{
    /// <summary>
    /// Interface RCKeyIdentificationStringHelper is a simple helper to create a RCKeyIdentification
    /// object of string type.
    /// </summary>
    public class RCKeyIdentificationStringHelper : RCKeyIdentificationHelper, IRCKeyIdentificationString
    {
        /// <summary>
        /// No state of its own; only the implemented interface marks it as string-typed.
        /// </summary>
        public RCKeyIdentificationStringHelper(string ID, string Name) : base(ID, Name) { }
    }
}
