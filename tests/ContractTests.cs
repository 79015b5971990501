/*
 * Checks three data contracts exchanged with callers. The first is the flattening of a channel
 * render configuration into NameValueCollections. The second is the DataContract XML form of a JWT
 * access token's expiry, and the third is building a connection configuration from a JSON string.
 * The token test writes and reads with one DataContractSerializer over in-memory streams,
 * resetting Position before each read.
 */
using System.Runtime.Serialization;
using CALLATIA.Structure.Shared.Contracts;
using Xunit;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Tests
{
    public class ContractTests
    {
        [Fact]
        public void ChannelRenderConfigurationGivesNameValueCollections()
        {
            // There are two slots, the second with no clips, and one dynamic variable key is given
            // twice. This shows how empty slots and repeated keys come out.
            var configuration = new ChannelRenderConfiguration
            {
                SlotRenderConfiguration = new List<SlotRenderConfiguration>
                {
                    new SlotRenderConfiguration { Clips = new List<ClipRenderConfiguration> { new() { InterfaceID = "i1", ServiceID = "s1", Url = "u1" }, new() { InterfaceID = "i2" } } },
                    new SlotRenderConfiguration { Clips = new List<ClipRenderConfiguration>() },
                },
                DynamicVariables = new List<DynamicPassthroughVariable> { new() { Key = "k", Value = "1" }, new() { Key = "k", Value = "2" } }
            };

            var slots = configuration.SlotRenderConfigurationToNameValueCollectionList();

            // There is one collection list per slot and one collection per clip, so the empty slot
            // gives an empty list instead of being dropped.
            Assert.Equal(new[] { 2, 0 }, slots.Select(s => s.Count));
            Assert.Equal(("i1", "s1", "u1"), (slots[0][0]["InterfaceID"], slots[0][0]["ServiceID"], slots[0][0]["Url"]));
            // Repeated keys land in a single NameValueCollection entry whose indexer joins the
            // values with a comma, giving "1,2". A configuration with no variables gives an empty
            // collection.
            Assert.Equal("1,2", configuration.DynamicVariablesToNameValueCollection()["k"]);
            Assert.Empty(new ChannelRenderConfiguration().DynamicVariablesToNameValueCollection());
        }

        [Fact]
        public void JwtAccessTokenRoundTripsItsDateString()
        {
            var serializer = new DataContractSerializer(typeof(JwtAccessToken));
            var stream = new MemoryStream();

            serializer.WriteObject(stream, new JwtAccessToken { Token = "t", ExpirationDate = new DateTime(2024, 3, 5, 14, 7, 9, DateTimeKind.Utc) });
            string xml = System.Text.Encoding.UTF8.GetString(stream.ToArray());
            stream.Position = 0;
            var read = (JwtAccessToken)serializer.ReadObject(stream);

            // The expiry is written in an element named expirationDate as an ISO 8601 UTC string
            // with a Z suffix. It is read back with Kind set to Utc.
            Assert.Contains("<expirationDate>2024-03-05T14:07:09Z</expirationDate>", xml);
            Assert.Equal((new DateTime(2024, 3, 5, 14, 7, 9, DateTimeKind.Utc), DateTimeKind.Utc), (read.ExpirationDate.Value, read.ExpirationDate.Value.Kind));

            var local = new DateTime(2024, 3, 5, 14, 7, 9, DateTimeKind.Local);
            stream = new MemoryStream();
            serializer.WriteObject(stream, new JwtAccessToken { Token = "t", ExpirationDate = local });
            stream.Position = 0;
            // A local time is converted to UTC when written, so it reads back equal to
            // local.ToUniversalTime().
            Assert.Equal(local.ToUniversalTime(), ((JwtAccessToken)serializer.ReadObject(stream)).ExpirationDate);

            stream = new MemoryStream();
            serializer.WriteObject(stream, new JwtAccessToken { Token = "t" });
            // Without an expiry the element is still written, but empty, and reading it back gives
            // a null ExpirationDate.
            Assert.Equal("", System.Xml.Linq.XDocument.Parse(System.Text.Encoding.UTF8.GetString(stream.ToArray())).Root.Elements().Single(e => e.Name.LocalName == "expirationDate").Value);
            stream.Position = 0;
            Assert.Null(((JwtAccessToken)serializer.ReadObject(stream)).ExpirationDate);
        }

        [Fact]
        public void ConnectionConfigurationIsFilledFromJson()
        {
            // Enum fields arrive as numbers in the JSON: Method 2 reads as RequestMethod.POST, and
            // ContentType 22 is kept as the raw enum value.
            var configuration = new ConnectionConfiguration("{\"Request\":{\"Method\":2,\"ContentType\":22,\"Headers\":[{\"Name\":\"Accept\",\"Value\":\"*/*\"}]}}");

            Assert.Equal(RequestMethod.POST, configuration.Request.Method);
            Assert.Equal((RequestContentType)22, configuration.Request.ContentType);
            Assert.Equal("Accept", Assert.Single(configuration.Request.Headers).Name);
        }
    }
}
