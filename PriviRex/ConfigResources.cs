using System.Xml;
using Agilent.RapidControl.KeyValueInterfaces;
using Agilent.RapidControl.ResourceInterfaces;

namespace PriviRex
{
    /// <summary>
    /// Key/value list handed to and back from a resource action.
    /// </summary>
    public class RCKeyValueCollectionHelper : System.Collections.Generic.List<IRCKeyValue>, IRCKeyValueCollection
    {
    }

    /// <summary>
    /// Resource object over a settings XML document. An action's ID names a setting: the answer is
    /// the text of the first element of that name in the document (for example "ComPort" or
    /// "NozzlePres"), returned as a string value under the same ID.
    /// </summary>
    public abstract class RCXmlResources : IRCResources
    {
        protected string m_Xml;

        protected RCXmlResources(string xml)
        {
            m_Xml = xml;
        }

        public IRCResourceResult ExecuteResourceAction(string actionId, IRCKeyValueCollection parameters, out IRCKeyValueCollection returnValues)
        {
            returnValues = new RCKeyValueCollectionHelper();
            RCResourceResultHelper result = new RCResourceResultHelper(EResourceResult.eFailed);
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(m_Xml);
            }
            catch (XmlException ex)
            {
                result.ResultString = ex.Message;
                return result;
            }
            XmlNodeList nodes = doc.GetElementsByTagName(actionId);
            if (nodes.Count == 0)
            {
                result.ResultString = actionId + " not found";
                return result;
            }
            returnValues.Add(new RCKeyValueStringHelper(actionId, nodes[0].InnerText));
            result.ResourceResult = EResourceResult.eSucceeded;
            return result;
        }
    }

    /// <summary>
    /// The config XML as a resource ("config"); SetConfigData replaces it and raises ConfigChanged.
    /// </summary>
    public class ConfigResources : RCXmlResources
    {
        public delegate void ConfigChangedEventHandler(string xmlConfigSettings);
        public event ConfigChangedEventHandler ConfigChanged;

        public ConfigResources(string xmlConfigSettings) : base(xmlConfigSettings)
        {
        }

        public void SetConfigData(string xmlConfigSettings)
        {
            m_Xml = xmlConfigSettings;
            if (ConfigChanged != null)
                ConfigChanged(xmlConfigSettings);
        }
    }

    /// <summary>
    /// The method XML as a resource ("method"); SetMethodData replaces it and raises MethodChanged.
    /// </summary>
    public class MethodResources : RCXmlResources
    {
        public delegate void MethodChangedEventHandler(string xmlMethodSettings);
        public event MethodChangedEventHandler MethodChanged;

        public MethodResources(string xmlMethodSettings) : base(xmlMethodSettings)
        {
        }

        public void SetMethodData(string xmlMethodSettings)
        {
            m_Xml = xmlMethodSettings;
            if (MethodChanged != null)
                MethodChanged(xmlMethodSettings);
        }
    }
}
