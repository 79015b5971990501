using CALLATIA.Structure.Shared.Clips;
using FileHelpers;
using Xunit;

namespace CALLATIA.Structure.Shared.Tests
{
    public class ClipCsvRecordTests
    {
        [Fact]
        public void ClipRecordTypeReadsAClipRowOfACsvString()
        {
            var creator = new DynamicFileHelperClipTypeCreator(typeof(ClipConfiguration), ";", true, 1);
            Type recordType = creator.CreateFileHelperRecordClipType();
            var columns = string.Join(";", creator.AddedFields);
            var values = creator.AddedFields.Select(f => f switch
            {
                "ID" => "42",
                "Name" => "Offer",
                "Description" => "\"first line\nsecond; line\"",
                "GetOffersCount" => "3",
                "Deleted" => "",
                _ => ""
            });
            string csv = columns + "\n" + string.Join(";", values) + "\n";

            object[] records = new FileHelperEngine(recordType).ReadString(csv);

            object record = Assert.Single(records);
            Assert.Equal(42L, recordType.GetField("ID").GetValue(record));
            Assert.Equal("Offer", recordType.GetField("Name").GetValue(record));
            Assert.Equal("first line\nsecond; line", recordType.GetField("Description").GetValue(record));
            Assert.Equal(false, recordType.GetField("Deleted").GetValue(record));
        }
    }
}
