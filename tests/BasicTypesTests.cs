/*
 * Checks small BasicTypes members: regex options kept as letter lists, a header dictionary built
 * from name/value pairs, ServiceProperties filled from JSON, and an API URL joined from its parts.
 */
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Xunit;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Tests
{
    public class BasicTypesTests
    {
        [Fact]
        public void RegexOptionsGoToAndFromLists()
        {
            var instruction = new DataProcessingInstruction { RegexOpts = new List<string> { "I", "s", "x" } };

            Assert.Equal(RegexOptions.IgnoreCase | RegexOptions.Singleline, instruction.GetRegexOptions());
            Assert.Equal(RegexOptions.None, instruction.RegexOptionsFromList(null));
            // Only IgnoreCase comes back as a letter and Multiline is dropped, so a Multiline-only
            // value gives an empty list, while None gives null unless the second argument is
            // false.
            Assert.Equal(new List<string> { "i" }, instruction.RegexOptionsToList(RegexOptions.IgnoreCase | RegexOptions.Multiline));
            Assert.Empty(instruction.RegexOptionsToList(RegexOptions.Multiline));
            Assert.Null(instruction.RegexOptionsToList(RegexOptions.None));
            Assert.Empty(instruction.RegexOptionsToList(RegexOptions.None, false));
        }

        [Fact]
        public void RequestHeadersComeFromAHeaderList()
        {
            // The two names differ only by case and both entries are kept, so header keys here are
            // case-sensitive.
            var headers = new RequestHeadersDictionary(new List<ApiBuilderNameValueContainer> { new() { Name = "Accept", Value = "*/*" }, new() { Name = "accept", Value = "text/html" } });

            Assert.Equal(("*/*", "text/html"), (headers["Accept"], headers["accept"]));
            // Two headers with the same name make the constructor throw ArgumentException.
            Assert.Throws<ArgumentException>(() => new RequestHeadersDictionary(new List<ApiBuilderNameValueContainer> { new() { Name = "A" }, new() { Name = "A" } }));
        }

        [Fact]
        public void ServicePropertiesAreReadFromJsonThroughTheConstructor()
        {
            var properties = JsonConvert.DeserializeObject<ServiceProperties>("{\"ServiceID\":\"s1\",\"ServiceSafeName\":\"safe\",\"ServicePmReferencePath\":\"p\",\"ClipTypeName\":\"ClipJobs\"}");

            Assert.Equal(("s1", "safe", "p", "ClipJobs"), (properties.ServiceID, properties.ServiceSafeName, properties.ServicePmReferencePath, properties.ClipTypeName));
        }

        [Fact]
        public void ApiUrlJoinsItsPartsWithSingleSlashes()
        {
            // Slashes at the ends of the parts collapse to a single slash between each part.
            Assert.Equal("https://api.test/data/v2", new ApiConnectionProperties { BaseUrl = "https://api.test/", Path = "/data/", Version = "v2" }.ApiUrl);
        }
    }
}
