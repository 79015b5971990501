/*
 * Builds FileHelpers record types at run time with DynamicFileHelperClipTypeCreator, either from a
 * clip configuration type or from a list of column names, and reads CSV text through them. The
 * tests cover field types, quoting, name cleaning, a converter attribute carried over and the
 * delimiter fallback.
 */
using CALLATIA.Structure.Shared.Clips;
using CALLATIA.Structure.Shared.Tests.Clips;
using FileHelpers;
using Xunit;

namespace CALLATIA.Structure.Shared.Tests
{
    public class ClipCsvRecordTests
    {
        [Fact]
        public void ClipRecordTypeReadsAClipRowOfACsvString()
        {
            // In each test the last argument equals the number of header lines its CSV text
            // carries: 1 here, 0 where the text has only data.
            var creator = new DynamicFileHelperClipTypeCreator(typeof(ClipConfiguration), ";", true, 1);
            Type recordType = creator.CreateFileHelperRecordClipType();
            // Values follow AddedFields, so the row lines up with the header whatever the field
            // order; the quoted description holds a newline and the delimiter.
            var values = creator.AddedFields.Select(f => f switch
            {
                "ID" => "42",
                "Name" => "Offer",
                "Description" => "\"first line\nsecond; line\"",
                _ => ""
            });
            string csv = string.Join(";", creator.AddedFields) + "\n" + string.Join(";", values) + "\n";

            object record = Assert.Single(new FileHelperEngine(recordType).ReadString(csv));

            // ID is read as a long and an empty Deleted cell as false, so clip fields keep their
            // types.
            Assert.Equal(42L, recordType.GetField("ID").GetValue(record));
            Assert.Equal("Offer", recordType.GetField("Name").GetValue(record));
            Assert.Equal("first line\nsecond; line", recordType.GetField("Description").GetValue(record));
            Assert.Equal(false, recordType.GetField("Deleted").GetValue(record));
        }

        [Fact]
        public void RecordTypeFromColumnNamesCleansNamesAndReadsWithTheOptions()
        {
            var creator = new DynamicFileHelperClipTypeCreator(typeof(ClipConfiguration), ",", true, 0);
            // Single quotes, optional on read, and trimming on both sides apply to each column.
            var options = new FileHelperFieldOptions { FieldQuoted = true, QuoteChar = '\'', FieldQuoteMode = QuoteMode.OptionalForRead, FieldTrimMode = TrimMode.Both };

            Type recordType = creator.CreateFileHelperRecordType(new List<string> { "Zip Code", "", "Zip-Code" }, options);
            object record = Assert.Single(new FileHelperEngine(recordType).ReadString(" 10115 ,'Berlin, Mitte'\n"));

            // The space is removed from "Zip Code", the empty name becomes "Field 2" after its
            // position, and "Zip-Code", which would clean to a name already taken, gets no field.
            Assert.Equal(new[] { "ZipCode", "Field 2" }, recordType.GetFields().Select(f => f.Name));
            Assert.Equal("10115", recordType.GetField("ZipCode").GetValue(record));
            Assert.Equal("Berlin, Mitte", recordType.GetField("Field 2").GetValue(record));
        }

        [Fact]
        public void NamesLeftEmptyByCleaningAndRepeatedBuildsGetTheirFields()
        {
            var creator = new DynamicFileHelperClipTypeCreator(typeof(ClipConfiguration), ",", true, 0);

            creator.CreateFileHelperRecordType(new List<string> { "a", " - " }, new FileHelperFieldOptions());
            // Building the same names twice on one creator still yields both fields; " - " cleans
            // to nothing and is named "Field 2".
            Type recordType = creator.CreateFileHelperRecordType(new List<string> { "a", " - " }, new FileHelperFieldOptions());

            Assert.Equal(new[] { "a", "Field 2" }, recordType.GetFields().Select(f => f.Name));
        }

        [Fact]
        public void ClipRecordTypeKeepsTheConverterFormat()
        {
            var creator = new DynamicFileHelperClipTypeCreator(typeof(DatedClipConfiguration), ";", true, 1);
            Type recordType = creator.CreateFileHelperRecordClipType();
            // Only ValidFrom gets a value, and it parses only if the dd.MM.yyyy format from the
            // configuration property reaches the record field.
            string csv = string.Join(";", creator.AddedFields) + "\n" + string.Join(";", creator.AddedFields.Select(f => f == "ValidFrom" ? "24.12.2026" : "")) + "\n";

            object record = Assert.Single(new FileHelperEngine(recordType).ReadString(csv));

            Assert.Equal(new DateTime(2026, 12, 24), recordType.GetField("ValidFrom").GetValue(record));
        }

        public class DatedClipConfiguration : ClipConfiguration
        {
            [FieldConverter(ConverterKind.Date, "dd.MM.yyyy")]
            public DateTime ValidFrom { get; set; }

            public DatedClipConfiguration() : base("DatedClipConfiguration") { }
        }

        [Fact]
        public void EmptyDelimiterFallsBackToTheConfigurationTypeAttribute()
        {
            // With an empty delimiter the creator ends up with | as RecordDelimiter, taken from
            // TestClipConfiguration rather than from the argument.
            var creator = new DynamicFileHelperClipTypeCreator(typeof(TestClipConfiguration), "", true, 0);

            Type recordType = creator.CreateFileHelperRecordType(new List<string> { "a", "b" }, new FileHelperFieldOptions());
            object record = Assert.Single(new FileHelperEngine(recordType).ReadString("1|2\n"));

            Assert.Equal("|", creator.RecordDelimiter);
            Assert.Equal("2", recordType.GetField("b").GetValue(record));
        }
    }
}
