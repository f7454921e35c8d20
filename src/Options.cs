/*
 * Holds one named option with a key and a content string, built directly or read from the Name,
 * Key and Content child elements of an XML node. The three settable properties go through the base
 * class's SetProperty. Nodes starts as an empty list that callers fill.
 */
using System.Collections.Generic;
using System.Xml;

namespace ReleaseBuilder
{
    public class Options : ObservableObject
    {
        public Options(string name, string key, string content)
        {
            m_name = name;
            m_key = key;
            m_content = content;
            m_xmlNodes = new List<XmlNode>();
        }

        /// <summary>
        /// A missing child element, or one with no child nodes, yields an empty string through
        /// XmlHelper.GetElementString, so absent elements do not leave these fields null.
        /// </summary>
        public static Options FromXml(XmlNode node)
        {
            string name = XmlHelper.GetElementString(node, "Name");
            string key = XmlHelper.GetElementString(node, "Key");
            string content = XmlHelper.GetElementString(node, "Content");
            return new Options(name, key, content);
        }

        string m_name;
        public string Name
        {
            get { return m_name; }
            set { SetProperty(ref m_name, value, "Name");  }
        }

        string m_key;
        public string Key
        {
            get { return m_key; }
            set { SetProperty(ref m_key, value, "Key"); }
        }

        string m_content;
        public string Content
        {
            get { return m_content; }
            set { SetProperty(ref m_content, value, "Content"); }
        }

        /// <summary>
        /// Created empty in the constructor and exposed without a setter, so callers always add to
        /// this same list instance.
        /// </summary>
        List<XmlNode> m_xmlNodes;
        public List<XmlNode> Nodes
        {
            get { return m_xmlNodes; }
        }
    }
}
