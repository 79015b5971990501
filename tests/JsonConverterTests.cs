/*
 * Tests the Newtonsoft.Json converters that turn interface-typed JSON into concrete classes. It
 * also tests helpers for encodings, NameValueCollections, string trimming and camel-case naming.
 * Each test passes only the converters its type needs, so the render-task test chains five of them
 * for its nested interfaces. The concrete class is chosen from a type name in the JSON, from a
 * marker property, or fixed per converter.
 */
using System.Collections.Specialized;
using System.Text;
using CALLATIA.Structure.Shared.Clips;
using CALLATIA.Structure.Shared.Converter;
using CALLATIA.Structure.Shared.Inheritance;
using CALLATIA.Structure.Shared.Rendering;
using CALLATIA.Structure.Shared.Tests.Clips;
using CALLATIA.Structure.Shared.Tests.Data;
using Newtonsoft.Json;
using Xunit;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Tests
{
    public class JsonConverterTests
    {
        /// <summary>
        /// Newtonsoft cannot create an interface by itself, so every interface nested in the JSON
        /// needs its converter in this list.
        /// </summary>
        private static T Read<T>(string json, params JsonConverter[] converters) =>
            JsonConvert.DeserializeObject<T>(json, new JsonSerializerSettings { Converters = converters });

        [Fact]
        public void ClipConverterPicksClipOrInheritedClip()
        {
            var converters = new JsonConverter[] { new IClipConverter(), new IClipConfigConverter() };

            var clip = Read<IClip<IClipConfig>>("{\"ID\":3,\"ClipConfig\":{\"clipTypeName\":\"TestClipConfiguration\",\"Color\":\"red\"}}", converters);
            // A filledOnLevel property makes the clip converter choose InheritedClip. Without it
            // the result is a Clip, whose ClipConfig the config converter builds from
            // clipTypeName.
            var inherited = Read<IClip<IClipConfig>>("{\"ID\":4,\"filledOnLevel\":2}", converters);

            Assert.IsType<Clip>(clip);
            Assert.Equal(3, clip.ID);
            Assert.Equal("red", Assert.IsType<TestClipConfiguration>(clip.ClipConfig).Color);
            Assert.Equal(4, Assert.IsType<InheritedClip>(inherited).ID);
        }

        [Fact]
        public void ClipConfigConverterGivesNullWithoutTypeName()
        {
            // Without clipTypeName there is no type to create, so the result is null, not an
            // exception.
            Assert.Null(Read<IClipConfig>("{\"TextA\":\"x\"}", new IClipConfigConverter()));
        }

        [Fact]
        public void ClipDataConverterTakesTheNameFromTheObjectOrItsFirstProperty()
        {
            var current = Read<IClipData>("{\"clipTypeName\":\"TestClipData\",\"Title\":\"a\"}", new IClipDataConverter());
            // This shape nests the object under one property, and the converter reads clipTypeName
            // from that first property's value.
            var old = Read<IClipData>("{\"item\":{\"clipTypeName\":\"TestClipData\"}}", new IClipDataConverter());

            Assert.Equal("a", Assert.IsType<TestClipData>(current).Title);
            Assert.Equal("TestClipData", Assert.IsType<TestClipData>(old).ClipTypeName);
            // An empty object gives null, while a name that matches no class throws
            // TypeLoadException.
            Assert.Null(Read<IClipData>("{}", new IClipDataConverter()));
            Assert.Throws<TypeLoadException>(() => Read<IClipData>("{\"clipTypeName\":\"Missing\"}", new IClipDataConverter()));
        }

        [Fact]
        public void OneClassConvertersPopulateTheirClass()
        {
            // Each of these converters has one fixed class to create, and it fills that class from
            // the JSON.
            var options = Read<IRenderOptions>("{\"PassthroughItems\":{\"a\":\"b\"}}", new IRenderOptionsConverter());
            var result = Read<IClipRenderResult>("{\"NumResults\":5}", new IClipRenderResultConverter());
            var inherited = Read<IInheritedClip>("{\"FilledOnLevel\":2}", new IInheritedClipConverter());

            Assert.Equal("b", Assert.IsType<RenderOptions>(options).PassthroughItems["a"]);
            Assert.Equal(5, Assert.IsType<ClipRenderResult>(result).NumResults);
            Assert.Equal(2, Assert.IsType<InheritedClip>(inherited).FilledOnLevel);
        }

        [Fact]
        public void RenderTaskReadsItsClipProperties()
        {
            // Property names are camel case here. The clip overrides are three nested keys ending
            // in an override object with a value field, and each level is read by its own
            // converter.
            var task = Read<IClipRenderTaskConfiguration>(
                "{\"slotProperties\":{},\"clipProperties\":{\"resultLimitOverride\":3,\"clipOverrides\":{\"shop\":{\"offers\":{\"color\":{\"value\":\"red\"}}}}}}",
                new IClipRenderTaskConfigurationConverter(), new IClipRenderTaskSlotPropertiesConverter(), new IClipRenderTasClipPropertiesConverter(),
                new IDynamicClipOverridesConverter(), new IDynamicClipOverrideConverter());

            var clipProperties = Assert.IsType<ClipRenderTaskClipProperties>(task.ClipProperties);
            Assert.Equal(3, clipProperties.ResultLimitOverride);
            Assert.Equal("red", clipProperties.ClipOverrides["shop"]["offers"]["color"].value);
        }

        [Fact]
        public void FieldConverterPicksTheFieldClassByType()
        {
            // The type property chooses the class. Date, combo and spinner have their own classes,
            // and any other type falls back to the base ClipConfigurationField.
            var fields = Read<List<ClipConfigurationField>>(
                "[{\"type\":\"date\",\"fmt\":\"d.m.Y\"},{\"type\":\"combo\",\"str\":\"a|b\",\"strSel\":\"a\",\"strData\":[]},{\"type\":\"spinner\"},{\"type\":\"other\",\"val\":\"v\"}]",
                new ClipConfigurationFieldConverter());

            Assert.Equal("d.m.Y", Assert.IsType<ClipConfigurationDateField>(fields[0]).fmt);
            var combo = Assert.IsType<ClipConfigurationComboField>(fields[1]);
            Assert.Equal(("a|b", "a"), (combo.str, combo.strSel));
            Assert.Empty(combo.strData);
            Assert.IsType<ClipConfigurationSpinnerField>(fields[2]);
            Assert.Equal("v", Assert.IsType<ClipConfigurationField>(fields[3]).val);
        }

        [Fact]
        public void GenericConverterCreatesTheNamedClassInTheNamespace()
        {
            // _CurrentClassName names the class to create: UserGroupResult is built with its extra
            // storeID filled. An unknown name falls back to UserGroup itself.
            var named = Read<UserGroup>("{\"_CurrentClassName\":\"UserGroupResult\",\"id\":7,\"storeID\":\"s\"}", new CustomGenericJsonConverter<UserGroup>());
            var unknown = Read<UserGroup>("{\"_CurrentClassName\":\"Nothing\",\"id\":8}", new CustomGenericJsonConverter<UserGroup>());

            Assert.Equal((7L, "s"), (named.ID, Assert.IsType<UserGroupResult>(named).StoreID));
            Assert.Equal(8, Assert.IsType<UserGroup>(unknown).ID);
        }

        [Fact]
        public void EncodingIsWrittenAsWebNameAndReadBack()
        {
            // An encoding is written as its WebName string, and reading looks that name up again,
            // so an unknown charset throws ArgumentException.
            string json = JsonConvert.SerializeObject(Encoding.UTF8, new EncodingConverter());

            Assert.Equal("\"utf-8\"", json);
            Assert.Equal(Encoding.UTF8.WebName, Read<Encoding>(json, new EncodingConverter()).WebName);
            Assert.Throws<ArgumentException>(() => Read<Encoding>("\"no-such-charset\"", new EncodingConverter()));
        }

        [Fact]
        public void NameValueCollectionKeepsEveryValueOfAKey()
        {
            var collection = new NameValueCollection { { "a", "1" }, { "a", "2" }, { "b", "3" } };

            // The converter writes every value of a repeated key. The round trip keeps both values
            // of "a" instead of the comma-joined string the indexer would give.
            string json = JsonConvert.SerializeObject(collection, new NameValueCollectionConverter());
            var read = Read<NameValueCollection>(json, new NameValueCollectionConverter());

            Assert.Equal(new[] { "1", "2" }, read.GetValues("a"));
            Assert.Equal("3", read["b"]);
        }

        [Fact]
        public void TrimmingConverterTrimsStringsOnly()
        {
            // Only top-level strings are trimmed, while nested object and array values keep their
            // spaces. Integers come back as long, which is Newtonsoft's default for untyped
            // numbers.
            var read = Read<Dictionary<string, object>>("{\"s\":\"  x \",\"n\":5,\"o\":{\"a\":\" x \"},\"z\":1}", new TrimmingConverter());
            var list = Read<List<object>>("[{\"a\":\" x \"},[\" b \"],\" c \"]", new TrimmingConverter());

            Assert.Equal("x", read["s"]);
            Assert.Equal(5L, read["n"]);
            Assert.Equal(" x ", ((Newtonsoft.Json.Linq.JObject)read["o"])["a"].ToString());
            Assert.Equal(1L, read["z"]);
            Assert.Equal(3, list.Count);
            Assert.Equal(" x ", ((Newtonsoft.Json.Linq.JObject)list[0])["a"].ToString());
            Assert.Equal(" b ", ((Newtonsoft.Json.Linq.JArray)list[1])[0].ToString());
            Assert.Equal("c", list[2]);
        }

        [Fact]
        public void ResolverCamelCasesPropertiesButKeepsDictionaryKeys()
        {
            var value = new { ChannelID = 1, Variables = new Dictionary<string, int> { ["MyKey"] = 2 } };

            // Property names of the anonymous object are camel cased, but dictionary keys such as
            // MyKey are left as written.
            string json = JsonConvert.SerializeObject(value, new JsonSerializerSettings { ContractResolver = new CamelCaseExcludingDictionaryKeysResolver() });

            Assert.Equal("{\"channelID\":1,\"variables\":{\"MyKey\":2}}", json);
        }
    }
}
