using System.Xml.Serialization;
using Xunit;

namespace CALLATIA.Structure.Shared.Tests
{
    public class ClipConfigurationDictionaryTests
    {
        [Fact]
        public void WrittenToXmlAndReadBackWithoutEmptyValues()
        {
            var dictionary = new ClipConfigurationDictionary(new Dictionary<string, string> { ["color"] = "red & blue", ["size"] = "", ["shape"] = null }, false);
            var serializer = new XmlSerializer(typeof(ClipConfigurationDictionary));
            var writer = new StringWriter();

            serializer.Serialize(writer, dictionary);
            var read = (ClipConfigurationDictionary)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal(new Dictionary<string, string> { ["color"] = "red & blue" }, read);
        }
    }
}
