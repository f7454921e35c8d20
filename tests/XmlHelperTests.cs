/*
 * Checks that XmlHelper's numeric readers ignore the current culture and return the given default
 * when the text does not parse.
 */
using System.Globalization;
using System.Xml;
using Xunit;

namespace ReleaseBuilder.Tests
{
    public class XmlHelperTests
    {
        [Fact]
        public void NumericReadersUseInvariantCultureAndFallBackToDefault()
        {
            var document = new XmlDocument();
            document.LoadXml("<Values><V>1.5</V><Text>abc</Text><Big>3000000000</Big></Values>");
            XmlNode node = document.DocumentElement;
            CultureInfo previous = CultureInfo.CurrentCulture;
            // German culture uses a comma as its decimal separator, so 1.5 reads as 1.5 only if
            // parsing ignores the current culture. The finally block restores the old culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(1.5f, XmlHelper.GetElementStringSingle(node, "V", 0f));
                Assert.Equal(1.5, XmlHelper.GetElementStringDouble(node, "V", 0.0));
                Assert.Equal(1.5, XmlHelper.GetElementStringValue(node, "V", 0.0));
                Assert.Equal(7.0, XmlHelper.GetElementStringDouble(node, "Text", 7.0));
                // 3000000000 is above Int32's maximum of 2147483647, so the reader returns the
                // default, 7.
                Assert.Equal(7, XmlHelper.GetElementStringInt32(node, "Big", 7));
            }
            finally
            {
                CultureInfo.CurrentCulture = previous;
            }
        }
    }
}
