using Agilent.RapidControl.KeyValueInterfaces;

namespace PriviRex
{
    /// <summary>
    /// Interface RCKeyValueHelper defines a simple object available to a user program that
    /// can define a resource. In this case it only contains an ID.
    /// </summary>
    public class RCKeyValueHelper : IRCKeyValue
    {
        /// <summary>
        /// Stays null when the default constructor is used, until ID is assigned.
        /// </summary>
        private string m_ID;
        /// <summary>
        /// Constructor using ResourceID to populate ID
        /// </summary>
        /// <param name="ResourceID"></param>
        public RCKeyValueHelper(string ResourceID) 
        {
            // Assigned through the setter, which stores any value, null or empty included, without
            // checks.
            ID = ResourceID;
        }
        /// <summary>
        /// Default constructor
        /// </summary>
        public RCKeyValueHelper()
        {
        }

        /// <summary>
        /// ID is sample string data
        /// </summary>
        public string ID
        {
            get
            {
                return (m_ID);
            }
            set
            {
                m_ID = value;
            }
        }
    }
}
