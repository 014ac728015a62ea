/*
 * Stores the serial port name, "COM4" by default, and copies it from another ConnectionConfig; the
 * XmlRoot attribute makes its serialized root element JalvivexCookieDataObject rather than the
 * class name.
 */
using System;

using Jalvivex.Utilities;

namespace Jalvivex.A5.Objects
{
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute("JalvivexCookieDataObject")]
    public class ConnectionConfig : JalvivexCookieDataObject
    {
        // Members
        #region Member Declaration
        string sComPort = "COM4";
        #endregion

        public string ComPort
        { get { return sComPort; } set { sComPort = value; } }

        override public void CopyFrom(JalvivexCookieDataObject obj)
        {
            // make local copy
            sComPort = ((ConnectionConfig)obj).ComPort;
        }
    }
}
