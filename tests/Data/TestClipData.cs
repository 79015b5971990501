using CALLATIA.Structure.Shared.Clips;

namespace CALLATIA.Structure.Shared.Tests.Data
{
    /// <summary>
    /// A caller's clip data type, created by name through IClipDataConverter.
    /// </summary>
    public class TestClipData : IClipData
    {
        public string ClipTypeName { get; set; }
        public string Title { get; set; }

        public TestClipData(string clipTypeName)
        {
            ClipTypeName = clipTypeName;
        }
    }
}
