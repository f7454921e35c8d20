/*
 * Describes one file to gather for a release: its name, key, chosen path, suggested source folder,
 * destination folder, extension, auto-pick pattern and on-target flag. FromXml reads these from
 * child elements of a node. WriteToXml emits a File element holding only Name, Key, FilePath,
 * SourceFolder and DestinationFolder. Extension, AutoPickRegex and OnTarget are not written out.
 */
using System.Collections.Generic;
using System.Xml;

namespace ReleaseBuilder
{
    public class SourceFile : ObservableObject
    {
        /// <summary>
        /// The parameterless form leaves every string null and only creates the Nodes list.
        /// </summary>
        public SourceFile()
        {
            m_xmlNodes = new List<XmlNode>();
        }

        public SourceFile(string name, string key, string path, string suggestedPath, string destination_path, string extension, string autoPickRegex)
        {
            m_name = name;
            m_key = key;
            m_path = path;
            m_suggestedPath = suggestedPath;
            m_strDestination = destination_path;
            m_extension = extension;
            m_strAutoPickRegex = autoPickRegex;
            m_xmlNodes = new List<XmlNode>();
        }

        /// <summary>
        /// Element names differ from property names: SuggestedPath comes from SourceFolder and
        /// DestinationPath from DestinationFolder. Absent text elements become empty strings.
        /// </summary>
        public static SourceFile FromXml(XmlNode node)
        {
            string name = XmlHelper.GetElementString(node, "Name");
            string key = XmlHelper.GetElementString(node, "Key");
            string path = XmlHelper.GetElementString(node, "FilePath");
            string suggestedpath = XmlHelper.GetElementString(node, "SourceFolder");
            string destination_path = XmlHelper.GetElementString(node, "DestinationFolder");
            string extension = XmlHelper.GetElementString(node, "Extension");
            string autoPickRegex = XmlHelper.GetElementString(node, "AutoPickRegex");

            // OnTarget is assigned after construction through its setter. It is true only if
            // OnTargetByDefault parses as a boolean true, such as "true" or "TRUE". Text like
            // "yes" or "1", or a missing element, gives false.
            return new SourceFile(name, key, path, suggestedpath, destination_path, extension, autoPickRegex) {  OnTarget = XmlHelper.GetElementStringBool(node, "OnTargetByDefault", false) };
        }

        string m_name;
        public string Name
        {
            get { return m_name; }
            set { SetProperty(ref m_name, value, "Name"); }
        }

        string m_key;
        public string Key
        {
            get { return m_key; }
            set { SetProperty(ref m_key, value, "Key"); }
        }

        string m_path;
        public string FilePath
        {
            get { return m_path; }
            set { SetProperty(ref m_path, value, "FilePath"); }
        }

        string m_suggestedPath;
        public string SuggestedPath
        {
            get { return m_suggestedPath; }
            set { SetProperty(ref m_suggestedPath, value, "SuggestedPath"); }
        }

        string m_strDestination;
        public string DestinationPath
        {
            get { return m_strDestination; }
            set { SetProperty(ref m_strDestination, value, "DestinationPath"); }
        }

        /// <summary>
        /// There is no setter, so the extension comes only from the constructor or FromXml; the
        /// same holds for AutoPickRegex.
        /// </summary>
        string m_extension;
        public string FileExtension
        {
            get { return m_extension; }
        }

        string m_strAutoPickRegex;
        public string AutoPickRegex
        {
            get { return m_strAutoPickRegex; }
        }

        List<XmlNode> m_xmlNodes;
        public List<XmlNode> Nodes
        {
            get { return m_xmlNodes; }
        }

        /// <summary>
        /// Neither constructor sets this, so it starts false unless assigned.
        /// </summary>
        private bool m_bOnTarget;

        public bool OnTarget
        {
            get { return m_bOnTarget; }
            set { SetProperty(ref m_bOnTarget, value, "OnTarget"); }
        }

        /// <summary>
        /// The child element names match what FromXml reads, so writing and then reading restores
        /// these five fields. A null or empty field is written as an element without text, which
        /// FromXml reads back as an empty string.
        /// </summary>
        public void WriteToXml(XmlWriter writer)
        {
            writer.WriteStartElement("File");
            writer.WriteElementString("Name", m_name);
            writer.WriteElementString("Key", m_key);
            writer.WriteElementString("FilePath", m_path);
            writer.WriteElementString("SourceFolder", m_suggestedPath);
            writer.WriteElementString("DestinationFolder", m_strDestination);
            writer.WriteEndElement();
        }
    }

}
