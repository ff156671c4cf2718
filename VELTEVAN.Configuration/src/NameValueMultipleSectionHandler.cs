/*
 * Builds a NameValueCollection from a configuration section's add, remove and clear elements,
 * applying them in document order, so a later remove or clear undoes earlier adds. Other element
 * names, non-element nodes and the parent argument are ignored.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Collections.Specialized;
using System.Xml;

namespace VELTEVAN.Configuration
{
    /// <summary>
    /// This class handles multiple key\value pairs
    /// </summary>
    public class NameValueMultipleSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object context, XmlNode section)
        {
            NameValueCollection _ConfigDictionary = new NameValueCollection();

            foreach (XmlNode childNode in section.ChildNodes)
            {
                if (childNode.NodeType == XmlNodeType.Element)
                {
                    switch (childNode.Name)
                    {
                        case "add":
                            // A repeated key keeps every value: adding key a with values 1 and
                            // then 2 makes Get("a") return "1,2". An add without a key or value
                            // attribute throws here.
                            _ConfigDictionary.Add(childNode.Attributes["key"].Value, childNode.Attributes["value"].Value);
                            break;
                        case "remove":
                            _ConfigDictionary.Remove(childNode.Attributes["key"].Value);
                            break;
                        case "clear":
                            _ConfigDictionary.Clear();
                            break;
                    }
                }
            }

            return _ConfigDictionary;
        }
    } 
}
