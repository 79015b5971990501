/*
 * Tests DynamicClipOverrides, a nested map from interface, service and field id to a field
 * override, built from clipOverrides XML. The helpers below write that XML; the tests check the
 * JSON text, the parsing rules, merging, writing XML back and Newtonsoft round trips through the
 * override and clip converters.
 */
using CALLATIA.Structure.Shared.Clips;
using CALLATIA.Structure.Shared.Converter;
using CALLATIA.Structure.Shared.Inheritance;
using CALLATIA.Structure.Shared.Tests.Clips;
using Newtonsoft.Json;
using Xunit;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Tests
{
    public class ClipOverrideTests
    {
        /// <summary>
        /// One field element with fixed type, level and isLeaf; parameters is inserted as raw XML,
        /// so it is either empty or a params element.
        /// </summary>
        private static string Field(string id, string value, string parameters = "") =>
            $"<field id=\"{id}\"><value>{value}</value><type>str</type><level>1</level><isLeaf>true</isLeaf>{parameters}</field>";

        /// <summary>
        /// The interface id is a padded child element while the service id is an attribute; the
        /// results below find it under shop, so both forms are read and the id is trimmed.
        /// </summary>
        private static string Overrides(params string[] fields) =>
            "<clipOverrides><interface><id> shop </id><service id=\"offers\">" + string.Concat(fields) + "</service></interface></clipOverrides>";

        [Fact]
        public void OverridesFromXmlConvertToJson()
        {
            var overrides = new DynamicClipOverrides(Overrides(Field("color", "red", "<params><size>L</size></params>")), false);

            Assert.True(overrides.IsDefined);
            // The params object also holds val with the field value, so the value is repeated
            // among the parameters in this JSON.
            Assert.Equal("\"clipOverrides\":{\"shop\":{\"offers\":{\"color\":{\"value\":\"red\",\"type\":\"str\",\"level\":\"1\",\"isLeaf\":\"true\",\"params\":{\"val\":\"red\",\"size\":\"L\"}}}}}", overrides.ConvertToJson());
            // A quote and a backslash in a value must survive as JSON, checked by parsing the
            // fragment wrapped in braces.
            string quotedJson = new DynamicClipOverrides(Overrides(Field("color", "a\"b\\c")), false).ConvertToJson();
            Assert.Equal("a\"b\\c", (string)Newtonsoft.Json.Linq.JObject.Parse("{" + quotedJson + "}").SelectToken("clipOverrides.shop.offers.color.value"));
        }

        [Fact]
        public void XmlRulesForRepeatsInheritanceAndMissingElement()
        {
            var repeated = new DynamicClipOverrides(Overrides(Field("color", "red", "<params><size>L</size></params>"), Field("color", "blue")), false);
            var inherited = new DynamicClipOverrides(Overrides(Field("color", "red"), Field("dynamicLinkTarget", "_blank")), true);
            var none = new DynamicClipOverrides("<other/>", false);
            var cased = new DynamicClipOverrides(Overrides(Field("color", "red")).Replace("</clipOverrides>", "<interface id=\"SHOP\"><service id=\"offers\">" + Field("size", "L") + "</service></interface></clipOverrides>"), false);

            // For a repeated field the later one wins entirely, including its empty parameters.
            Assert.Equal("blue", repeated["shop"]["offers"]["color"].value);
            Assert.Empty(repeated["shop"]["offers"]["color"].parameters);
            Assert.Equal(new[] { "dynamicLinkTarget" }, inherited["shop"]["offers"].Keys);
            Assert.True(inherited.IsDynamicLinkTargetDefined);
            // XML without a clipOverrides root gives an empty, undefined set.
            Assert.Empty(none);
            Assert.False(none.IsDefined);
            // Interface ids SHOP and shop end up in one entry reached as Shop, so interface keys
            // match regardless of case.
            Assert.Equal(new[] { "color", "size" }, cased["Shop"]["offers"].Keys);
        }

        [Fact]
        public void MergeAddsAndOverwritesWithCopiedParameters()
        {
            var existing = new DynamicClipOverrides(Overrides(Field("color", "red"), Field("size", "L")), false);
            var incoming = new DynamicClipOverrides(Overrides(Field("color", "blue", "<params><tone>dark</tone></params>"), Field("dynamicLinkTarget", "_top")), false);

            existing.Merge(incoming);
            // Changing incoming after the merge must not reach existing, so merged parameters are
            // copies.
            incoming["shop"]["offers"]["color"].parameters["tone"] = "light";

            var fields = existing["shop"]["offers"];
            // New fields are appended after the existing ones, and color takes the incoming value
            // and parameters.
            Assert.Equal(new[] { "color", "size", "dynamicLinkTarget" }, fields.Keys);
            Assert.Equal(("blue", "dark"), (fields["color"].value, fields["color"].parameters["tone"]));
            Assert.True(existing.IsDefined && existing.IsDynamicLinkTargetDefined);

            // Merging an empty XML string leaves all three fields in place.
            existing.Merge("", false);
            Assert.Equal(3, existing["shop"]["offers"].Count);
        }

        [Fact]
        public void XmlWrittenParsesBackIntoTheSameOverrides()
        {
            var overrides = new DynamicClipOverrides(Overrides(Field("color", "a&amp;b", "<params><size>L&lt;</size><val>x</val></params>")), false);

            var parsed = new DynamicClipOverrides(overrides.ConvertToXml(), false);

            // After parsing the written XML, params holds only size, so the val entry given above
            // is not kept as a parameter.
            var field = parsed["shop"]["offers"]["color"];
            Assert.Equal(("a&b", "str", "1", "true"), (field.value, field.type, field.level, field.isLeaf));
            Assert.Equal(new Dictionary<string, string> { ["size"] = "L<" }, field.parameters);
            // An empty set writes an empty string, not an empty element.
            Assert.Equal(string.Empty, new DynamicClipOverrides().ConvertToXml());
        }

        [Fact]
        public void ConvertersWriteAndReadOverridesAsJson()
        {
            var settings = new JsonSerializerSettings();
            settings.Converters.Add(new IDynamicClipOverridesConverter());
            settings.Converters.Add(new IDynamicClipOverrideConverter());
            var overrides = new DynamicClipOverrides(Overrides(Field("color", "red", "<params><size>L</size></params>"), Field("quote", "a\"b\\c")), false);

            string json = JsonConvert.SerializeObject(overrides, settings);
            var read = JsonConvert.DeserializeObject<IDynamicClipOverrides>(json, settings);

            var field = read["shop"]["offers"]["color"];
            // The fields read back must be DynamicClipOverride instances.
            Assert.IsType<DynamicClipOverride>(field);
            Assert.Equal(("red", "str", "1", "true"), (field.value, field.type, field.level, field.isLeaf));
            // val reappears among the parameters after the JSON round trip, as in ConvertToJson.
            Assert.Equal(new Dictionary<string, string> { ["val"] = "red", ["size"] = "L" }, field.parameters);
            Assert.Equal("a\"b\\c", read["shop"]["offers"]["quote"].value);
            // An empty set is written as JSON null.
            Assert.Equal("null", JsonConvert.SerializeObject(new DynamicClipOverrides(), settings));
        }

        [Fact]
        public void OverridesReadFromJsonAreDefinedAndMerge()
        {
            var settings = new JsonSerializerSettings { Converters = { new IDynamicClipOverridesConverter(), new IDynamicClipOverrideConverter() } };
            var existing = new DynamicClipOverrides(Overrides(Field("color", "green")), false);
            string json = JsonConvert.SerializeObject(new DynamicClipOverrides(Overrides(Field("color", "red"), Field("size", "L")), false), settings);

            var read = JsonConvert.DeserializeObject<IDynamicClipOverrides>(json, settings);
            // Values read from JSON overwrite color and add size.
            existing.Merge(read, false);

            Assert.True(read.IsDefined);
            // An empty JSON object reads as an undefined set.
            Assert.False(JsonConvert.DeserializeObject<IDynamicClipOverrides>("{}", settings).IsDefined);
            Assert.Equal(("red", "L"), (existing["shop"]["offers"]["color"].value, existing["shop"]["offers"]["size"].value));
        }

        [Fact]
        public void ClipWithoutOverridesIsWrittenAndReadBack()
        {
            var settings = new JsonSerializerSettings
            {
                ContractResolver = new CamelCaseExcludingDictionaryKeysResolver(),
                Converters = { new IClipConverter(), new IClipConfigConverter(), new IDynamicClipOverridesConverter() }
            };
            var clip = new Clip(null, 5, "Offers", (int)objectType.Clip, 0, "shop", "offers", new TestClipConfiguration("TestClipConfiguration") { Color = "red" }, null);

            // Reading back as IClip<IClipConfig> must restore the concrete TestClipConfiguration
            // and leave the absent overrides null.
            var read = JsonConvert.DeserializeObject<IClip<IClipConfig>>(JsonConvert.SerializeObject(clip, settings), settings);

            Assert.Equal(5, read.ID);
            Assert.Equal("red", Assert.IsType<TestClipConfiguration>(read.ClipConfig).Color);
            Assert.Null(read.ClipOverrides);
        }
    }
}
