/*
 * Reads and writes the value attribute of "add" elements in an XML file found beside the
 * executable. Each call loads the file again, so a load after a save sees the new value.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace MivaTro
{
    public class Helper
    {
        public static void SaveAppConfig(string fullName, string key, string value)
        {
            XmlDocument xDoc = new XmlDocument();
            string xmlFileName = Path.Combine(Application.StartupPath, fullName);
            xDoc.Load(xmlFileName);
            XmlNodeList xNodeList = xDoc.GetElementsByTagName("add");
            foreach (XmlNode xNode in xNodeList)
            {
                XmlAttribute xKey = xNode.Attributes["key"];
                // Both sides are upper-cased before comparing, so "Port" matches "PORT". An add
                // element with no key attribute is skipped.
                if (xKey != null && xKey.Value.ToUpper() == key.ToUpper())
                {
                    // Only the first matching element is changed. If no key matches, the document
                    // is still saved back to the same file.
                    xNode.Attributes["value"].Value = value;
                    break;
                }
            }
            xDoc.Save(xmlFileName);
        }

        public static string LoadAppConfig(string fullName, string key) {
            XmlDocument xDoc = new XmlDocument();
            string xmlFileName = Path.Combine(Application.StartupPath, fullName);
            xDoc.Load(xmlFileName);
            XmlNodeList xNodeList = xDoc.GetElementsByTagName("add");
            foreach (XmlNode xNode in xNodeList)
            {
                XmlAttribute xKey = xNode.Attributes["key"];
                if (xKey != null && xKey.Value.ToUpper() == key.ToUpper())
                    return xNode.Attributes["value"].Value;
            }
            // An empty string comes back both when no key matches and when the matched value is
            // itself empty, so callers cannot tell these apart.
            return "";
        
        }
    }

}
