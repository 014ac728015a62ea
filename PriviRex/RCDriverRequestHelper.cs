/*
 * Carries a driver request's identifier together with a return value, both readable and writable
 * through the IRCDriverRequest interface.
 */
using Agilent.RapidControl.DataInterfaces ;

namespace PriviRex
{
    class RCDriverRequestHelper : IRCDriverRequest
    {
        string m_Identifier;
        /// <summary>
        /// Holds the enum's default value until ReturnValue is set, because the constructor assigns
        /// only the identifier.
        /// </summary>
        EDriverRequestReturnValue m_ReturnValue;

        public RCDriverRequestHelper(string ID)
        {
            m_Identifier = ID;
        }

        #region IRCDriverRequest Members

        public string Identifier
        {
            get
            {
                return m_Identifier;
            }
            set
            {
                m_Identifier = value;
            }
        }

        public EDriverRequestReturnValue ReturnValue
        {
            get
            {
                return m_ReturnValue;
            }
            set
            {
                m_ReturnValue = value;
            }
        }

        #endregion
    }
}
