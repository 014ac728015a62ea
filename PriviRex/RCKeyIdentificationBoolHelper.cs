using Agilent.RapidControl.KeyValueIdentificationInterfaces;

namespace PriviRex
{
    /// <summary>
    /// Interface RCKeyIdentificationBoolHelper is a simple helper to create a RCKeyIdentification
    /// object of boolean type.
    /// </summary>
    public class RCKeyIdentificationBoolHelper : RCKeyIdentificationHelper, IRCKeyIdentificationBool
    {
        /// <summary>
        /// Adds no state; only the implemented interface marks it as boolean-typed.
        /// </summary>
        public RCKeyIdentificationBoolHelper(string ID, string Name) : base(ID, Name) { }
    }
}
