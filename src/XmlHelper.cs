/*
 * Static helpers that read text from XML nodes and convert it, returning a fallback instead of
 * throwing on bad text. GetElementString selects a child by XPath name and returns its first child
 * node's value. The typed readers call it, return the caller's default when the text is empty, and
 * swallow format and overflow errors. GetAttribute applies the same empty-string fallback to
 * attributes.
 */
using System.Xml;

namespace ReleaseBuilder
{
    class XmlHelper
    {
        /// <summary>
        /// The name is an XPath expression relative to node, so a plain name matches the first
        /// child element with that name, and node must not be null. Only the first child node's
        /// value is returned. For &lt;Name&gt;abc&lt;/Name&gt; that is "abc"; if a comment comes
        /// before the text, the comment's text is returned instead; and an element whose first
        /// child is another element gives null.
        /// </summary>
        public static string GetElementString(XmlNode node, string name)
        {
            string result = string.Empty;
            var element = node.SelectSingleNode(name);
            if (element != null && element.HasChildNodes)
                result = element.FirstChild.Value;

            return result;
        }
        /// <summary>
        /// Same as the overload above, but for a node already selected; a null node gives an empty
        /// string.
        /// </summary>
        public static string GetElementString(XmlNode node)
        {
            string result = string.Empty;
            if (node != null && node.HasChildNodes)
                result = node.FirstChild.Value;

            return result;
        }

        /// <summary>
        /// A null node, an empty name or a missing attribute all give an empty string.
        /// </summary>
        public static string GetAttribute(XmlNode node, string name)
        {
            if (string.IsNullOrEmpty(name) || node == null)
                return string.Empty;

            if (node.Attributes != null && node.Attributes.Count > 0)
            {
                XmlAttribute attrib = node.Attributes[name];
                if (attrib != null)
                    return attrib.Value;
            }
            return string.Empty;
        }
        /// <summary>
        /// Parses with the invariant culture, so "1.5" reads as 1.5 whatever the machine's locale.
        /// Unparsable text such as "abc" returns defaultValue.
        /// </summary>
        public static float GetElementStringSingle(XmlNode node, string name, float defaultValue)
        {
            if (string.IsNullOrEmpty(name) || node == null)
                return defaultValue;

            string valueText = GetElementString(node, name);
            if (!string.IsNullOrEmpty(valueText))
            {
                // Starting from defaultValue means a caught exception leaves the default in place;
                // the double, int, uint and generic readers rely on the same pattern.
                float value = defaultValue;
                try
                {
                    value = System.Convert.ToSingle(valueText, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (System.FormatException)
                {
                }
                catch (System.OverflowException)
                {
                }

                return value;
            }
            return defaultValue;
        }

        public static double GetElementStringDouble(XmlNode node, string name, double defaultValue)
        {
            if (string.IsNullOrEmpty(name) || node == null)
                return defaultValue;

            string valueText = GetElementString(node, name);
            if (!string.IsNullOrEmpty(valueText))
            {
                double value = defaultValue;
                try
                {
                    value = System.Convert.ToDouble(valueText, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (System.FormatException)
                {
                }
                catch (System.OverflowException)
                {
                }

                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// Unlike the float and double readers, this uses the current culture. "42" gives 42, while
        /// "4.2", or "3000000000" (above Int32.MaxValue), returns defaultValue.
        /// </summary>
        public static int GetElementStringInt32(XmlNode node, string name, int defaultValue)
        {
            if (string.IsNullOrEmpty(name) || node == null)
                return defaultValue;

            string valueText = GetElementString(node, name);
            if (!string.IsNullOrEmpty(valueText))
            {
                int value = defaultValue;
                try
                {
                    value = System.Convert.ToInt32(valueText);
                }
                catch (System.FormatException)
                {
                }
                catch (System.OverflowException)
                {
                }

                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// bool.TryParse accepts "True" or "False" in any letter case, even with surrounding
        /// whitespace. Text like "1" or "yes" gives defaultValue.
        /// </summary>
        public static bool GetElementStringBool(XmlNode node, string name, bool defaultValue)
        {
            if (string.IsNullOrEmpty(name) || node == null)
                return defaultValue;

            string valueText = GetElementString(node, name);
            if (!string.IsNullOrEmpty(valueText))
            {
                bool value = defaultValue;
                if (bool.TryParse(valueText, out value))
                {
                    return value;
                }
                else
                {
                    return defaultValue;
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Negative text such as "-1" overflows the unsigned range and falls back to defaultValue.
        /// </summary>
        public static uint GetElementStringUInt32(XmlNode node, string name, uint defaultValue)
        {
            if (string.IsNullOrEmpty(name) || node == null)
                return defaultValue;

            string valueText = GetElementString(node, name);
            if (!string.IsNullOrEmpty(valueText))
            {
                uint value = defaultValue;
                try
                {
                    value = System.Convert.ToUInt32(valueText);
                }
                catch (System.FormatException)
                {
                }
                catch (System.OverflowException)
                {
                }

                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// Converts through Convert.ChangeType with the invariant culture, so T must be a type it
        /// can build from a string, such as int or decimal. For a T it cannot produce, ChangeType
        /// throws InvalidCastException, which is not caught here and reaches the caller.
        /// </summary>
        public static T GetElementStringValue<T>( XmlNode node, string name, T defaultValue)
        {
            if (string.IsNullOrEmpty(name) || node == null)
                return defaultValue;

            string valueText = GetElementString(node, name);
            if (!string.IsNullOrEmpty(valueText))
            {
                T value = defaultValue;
                try
                {
                    value = (T)System.Convert.ChangeType(valueText, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (System.FormatException)
                {
                }
                catch (System.OverflowException)
                {
                }

                return value;
            }
            return defaultValue;
        }
    }
}
