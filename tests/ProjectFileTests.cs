/*
 * Checks that every ProjectType value has an XML file in the output folder under the name
 * MainWindow builds, holding at least one File element and none with an empty Name.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace ReleaseBuilder.Tests
{
    public class ProjectFileTests
    {
        [Fact]
        public void EachProjectTypeHasAProjectFileWithSourceFiles()
        {
            foreach (ProjectType type in Enum.GetValues(typeof(ProjectType)))
            {
                var path = Path.Combine(AppContext.BaseDirectory, type + ".xml");
                // The path is passed as the failure message, so a failure names the missing file.
                Assert.True(File.Exists(path), path);

                var document = new XmlDocument();
                document.Load(path);
                var files = document.SelectNodes("/Project/File").Cast<XmlNode>().Select(SourceFile.FromXml).ToList();
                Assert.NotEmpty(files);
                Assert.All(files, f => Assert.NotEqual(string.Empty, f.Name));
            }
        }
    }
}
