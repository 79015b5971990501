/*
 * Round-trips ClipConfigurationDictionary through XmlSerializer to show that the one-argument
 * constructor drops empty values when writing, while passing false keeps them.
 */
using System.Xml.Serialization;
using Xunit;

namespace CALLATIA.Structure.Shared.Tests
{
    public class ClipConfigurationDictionaryTests
    {
        [Fact]
        public void WrittenToXmlAndReadBackWithOrWithoutEmptyValues()
        {
            // The ampersand must survive XML escaping; the empty size is the entry that gets
            // dropped.
            var source = new Dictionary<string, string> { ["color"] = "red & blue", ["size"] = "" };

            Assert.Equal(new Dictionary<string, string> { ["color"] = "red & blue" }, RoundTrip(new ClipConfigurationDictionary(source)));
            Assert.Equal(source, RoundTrip(new ClipConfigurationDictionary(source, false)));
        }

        private static ClipConfigurationDictionary RoundTrip(ClipConfigurationDictionary dictionary)
        {
            var serializer = new XmlSerializer(typeof(ClipConfigurationDictionary));
            var writer = new StringWriter();

            serializer.Serialize(writer, dictionary);
            return (ClipConfigurationDictionary)serializer.Deserialize(new StringReader(writer.ToString()));
        }
    }
}
