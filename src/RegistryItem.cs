/*
 * Pairs a display name and description with a registry value name and its current string value.
 * Only Value and Description can change after construction.
 */
namespace ReleaseBuilder
{
    public class RegistryItem : ObservableObject
    { 
        public RegistryItem(string name, string key, string value, string description)
        {
            m_name = name;
            m_key = key;
            m_value = value;
            m_description = description;
        }

        string m_name;
        public string Name
        {
            get { return m_name; }
        }

        string m_value;

        public string Value 
        {
            get { return m_value; }
            set { SetProperty(ref m_value, value, "Value"); } 
        }

        string m_description;
        public string Description
        {
            get { return m_description; }
            set { SetProperty(ref m_description, value, "Description"); }
        }

        /// <summary>
        /// The key is reached through a method rather than a property, so it is readable by code
        /// such as RegistrySettings but cannot be the target of a binding.
        /// </summary>
        public string GetKey()
        {
            return m_key;
        }

        string m_key;
    }
}
