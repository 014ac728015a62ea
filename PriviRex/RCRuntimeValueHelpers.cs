/*
 * Wraps single typed values (int, bool, double and string) in small objects that implement the
 * matching key-value interfaces, and pairs an ID with a name for key identification. Each value
 * class derives from RCKeyValueHelper and passes the resource ID to its constructor. It keeps its
 * value in one field, which the Value property reads and writes directly. The parameterless
 * constructors leave the value at its type default.
 */
using Agilent.RapidControl.KeyValueInterfaces ;
using Agilent.RapidControl.KeyValueIdentificationInterfaces ;

namespace PriviRex
{
    public class RCKeyValueIntHelper : RCKeyValueHelper , IRCKeyValueInt
    {
	public RCKeyValueIntHelper()
	    : base()
	{}

	/// <summary>
	/// The resource ID goes to the base constructor, and only the value is kept in this class.
	/// </summary>
	public RCKeyValueIntHelper(string ResourceID , int value)
	    : base(ResourceID)
	{
	    m_Value = value;
	}

        int m_Value;

        #region IRCKeyValueInt Members

        public int Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        #endregion
    }

    public class RCKeyValueBoolHelper : RCKeyValueHelper , IRCKeyValueBool
    {
	public RCKeyValueBoolHelper()
	    : base()
	{}

	/// <summary>
	/// Follows the same pattern as the int helper: the base receives the ID and this class keeps
	/// the bool.
	/// </summary>
	public RCKeyValueBoolHelper(string ResourceID , bool value)
	    : base(ResourceID)
	{
	    m_Value = value;
	}

        bool m_Value;

        #region IRCKeyValueBool Members

        public bool Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        #endregion
    }

    public class RCKeyValueDoubleHelper : RCKeyValueHelper , IRCKeyValueDouble
    {
	public RCKeyValueDoubleHelper()
	    : base()
	{}

	public RCKeyValueDoubleHelper(string ResourceID , double value)
	    : base(ResourceID)
	{
	    m_Value = value;
	}

        double m_Value;

        #region IRCKeyValueDouble Members

        public double Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        #endregion
    }
    
    public class RCKeyValueStringHelper : RCKeyValueHelper , IRCKeyValueString
    {
	public RCKeyValueStringHelper()
	    : base()
	{}

	/// <summary>
	/// The string is stored as given, so a null argument makes Value return null.
	/// </summary>
	public RCKeyValueStringHelper(string ResourceID , string value)
	    : base(ResourceID)
	{
	    m_Value = value;
	}

        string m_Value;

        #region IRCKeyValueString Members

        public string Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Unlike the value helpers, this class has no base class and keeps the ID itself.
    /// </summary>
    public class RCKeyIdentificationHelper : IRCKeyIdentification 
    {

	public RCKeyIdentificationHelper()
	{}

	public RCKeyIdentificationHelper(string ID , string Name)
	{
		m_ID   = ID;
		m_Name = Name;
	}

        /// <summary>
        /// Field initializers run before the constructor body, so the two-argument constructor
        /// overwrites these values. The parameterless constructor leaves both as empty strings
        /// rather than null.
        /// </summary>
        string m_ID   = "";
        string m_Name = "";

        #region IRCKeyIdentification Members

        /// <summary>
        /// The RapidControl ID string, something like "HPPumpingSystemBraveTia:SolventA"
        /// </summary>
        public string ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }
        /// <summary>
        /// User assigned device name.
        /// </summary>
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        #endregion
    }
}
