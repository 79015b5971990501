using System.Xml.Linq;
using CALLATIA.Structure.Shared.Clips;
using FileHelpers;

namespace CALLATIA.Structure.Shared.Tests.Clips
{
    /// <summary>
    /// A caller's clip configuration type: built from XML by the activator, with its own record delimiter.
    /// </summary>
    [DelimitedRecord("|")]
    public class TestClipConfiguration : ClipConfiguration
    {
        public string Color { get; set; }

        public TestClipConfiguration(string clipTypeName) : base(clipTypeName) { }

        public TestClipConfiguration(string clipTypeName, string clipConfigXml, DateTime timestamp) : base(clipTypeName)
        {
            Color = XElement.Parse(clipConfigXml).Element("Color").Value;
        }
    }
}
