/*
 * Checks the model classes against small XML snippets: how SourceFile and Options map child
 * elements onto properties and fill gaps, that a SourceFile written to XML reads back, and that a
 * property setter raises a change only when the value differs.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Xunit;

namespace ReleaseBuilder.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Returns the root element, which is the node shape the FromXml readers take in these
        /// tests.
        /// </summary>
        static XmlNode Parse(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        [Fact]
        public void SourceFileFromXmlMapsElementsAndDefaultsSparseOnes()
        {
            var full = SourceFile.FromXml(Parse(
                "<File><Name>LV</Name><Key>lv</Key><FilePath>a.zip</FilePath><SourceFolder>src</SourceFolder>" +
                "<DestinationFolder>dst</DestinationFolder><Extension>.zip</Extension><AutoPickRegex>LV_.*</AutoPickRegex>" +
                "<OnTargetByDefault>True</OnTargetByDefault></File>"));
            Assert.Equal("LV", full.Name);
            Assert.Equal("lv", full.Key);
            Assert.Equal("a.zip", full.FilePath);
            // The SourceFolder and DestinationFolder elements land in SuggestedPath and
            // DestinationPath, and Extension lands in FileExtension.
            Assert.Equal("src", full.SuggestedPath);
            Assert.Equal("dst", full.DestinationPath);
            Assert.Equal(".zip", full.FileExtension);
            Assert.Equal("LV_.*", full.AutoPickRegex);
            Assert.True(full.OnTarget);

            // Missing elements read as empty strings, and an OnTargetByDefault text of yes does
            // not count as true, while True above did.
            var sparse = SourceFile.FromXml(Parse("<File><Name>MV</Name><OnTargetByDefault>yes</OnTargetByDefault></File>"));
            Assert.Equal("MV", sparse.Name);
            Assert.Equal(string.Empty, sparse.Key);
            Assert.Equal(string.Empty, sparse.SuggestedPath);
            Assert.Equal(string.Empty, sparse.FileExtension);
            Assert.False(sparse.OnTarget);
        }

        [Fact]
        public void SourceFileWriteToXmlReadsBack()
        {
            var original = new SourceFile("LV", "lv", "a.zip", "src", "dst", ".zip", "LV_.*");
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text))
            {
                original.WriteToXml(writer);
            }

            // Five of the constructor's seven values are compared after the round trip.
            var read = SourceFile.FromXml(Parse(text.ToString()));
            Assert.Equal("LV", read.Name);
            Assert.Equal("lv", read.Key);
            Assert.Equal("a.zip", read.FilePath);
            Assert.Equal("src", read.SuggestedPath);
            Assert.Equal("dst", read.DestinationPath);
        }

        [Fact]
        public void OptionsFromXmlReadsElementsAndEmptyForMissing()
        {
            var options = Options.FromXml(Parse("<Option><Name>Zip</Name><Key>zip</Key></Option>"));
            Assert.Equal("Zip", options.Name);
            Assert.Equal("zip", options.Key);
            Assert.Equal(string.Empty, options.Content);
        }

        [Fact]
        public void SetPropertyRaisesOnlyOnChange()
        {
            var item = new RegistryItem("Publish folder", "PublishRoot", string.Empty, "help");
            var raised = new List<string>();
            item.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            item.Value = "C:\\Publish";
            // The second assignment repeats the same string, so SetProperty finds the values equal
            // and raises nothing. The list ends with one entry, the caller's property name.
            item.Value = "C:\\Publish";

            Assert.Equal(new[] { "Value" }, raised);
        }
    }
}
