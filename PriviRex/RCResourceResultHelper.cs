/*
 * Reports the outcome of a resource operation as an EResourceResult code plus an optional text,
 * both of which callers may overwrite after construction.
 */
using Agilent.RapidControl.ResourceInterfaces ;

namespace PriviRex
{
    class RCResourceResultHelper : IRCResourceResult
    {
        EResourceResult m_ResourceResult = EResourceResult.eFailed;
        /// <summary>
        /// Starts as an empty string, so ResultString does not return null unless a caller assigns
        /// null.
        /// </summary>
        string m_ResultString = "";

        #region IRCResourceResult Members

        public RCResourceResultHelper( EResourceResult eResourceResult)
        {
			m_ResourceResult = eResourceResult;
        }
        public EResourceResult ResourceResult
        {
            get
            {
                return m_ResourceResult;
            }
            set
            {
                m_ResourceResult = value;
            }
        }

        public string ResultString
        {
            get
            {
                return m_ResultString;
            }
            set
            {
                m_ResultString = value;
            }
        }

        #endregion
    }

}
