/*
 * Exercises the clip model through its constructors and helpers. A Clip is built either from a
 * ready configuration object or from a type name plus XML, and the tests read back the ID, name
 * and configuration it ends up with. Failed checks show up as negative IDs on the constructed
 * clip, not as thrown exceptions. Further facts cover the licensing check that uses a nested
 * interface/service map, content hashing of configurations, offers-count parsing and XML export of
 * configurations. They also cover the error-handling lookup that render results make across their
 * data containers, and which output types count as XML.
 */
using CALLATIA.Structure.Shared.Clips;
using CALLATIA.Structure.Shared.Data;
using CALLATIA.Structure.Shared.Inheritance;
using CALLATIA.Structure.Shared.Tests.Clips;
using Xunit;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Tests
{
    public class ClipTests
    {
        /// <summary>
        /// Builds an empty three-level map, so no interface/service pair is present in it. Each
        /// call returns a fresh instance.
        /// </summary>
        private static Dictionary<string, Dictionary<string, Dictionary<string, string>>> NoLicensedPairs() => new();

        [Fact]
        public void ClipFromConfigurationCopiesItsFinalValuesIntoTheConfiguration()
        {
            var configuration = new ClipConfiguration("ClipConfiguration");

            // A configuration object is passed and no XML. The clip takes the configuration's type
            // name and writes its own ID, name, interface and service back into it. The offers
            // count argument here is 0, yet the configuration ends up with 1, the same clamp that
            // SetOffersCountClampsAndRejectsText shows.
            var clip = new Clip(null, 5, "Offers", (int)objectType.Clip, 0, "shop", "offers", configuration, null);

            Assert.Equal("ClipConfiguration", clip.ClipTypeName);
            Assert.Same(configuration, clip.ClipConfig);
            Assert.Equal((5L, "Offers", 1, "shop", "offers"), (configuration.ID, configuration.Name, configuration.GetOffersCount, configuration.Interface, configuration.Service));
        }

        [Fact]
        public void ClipFromXmlGetsAnInstanceOfTheNamedType()
        {
            // There is no configuration object, only a type name and XML. The resulting Color of
            // red can only come from the (name, xml, timestamp) constructor of
            // TestClipConfiguration, which reads the Color element. The offers count of 2 is
            // carried over unchanged.
            var clip = new Clip("TestClipConfiguration", 5, "Offers", (int)objectType.Clip, 2, "shop", "offers", null, "<ClipConfig><Color>red</Color></ClipConfig>");

            var configuration = Assert.IsType<TestClipConfiguration>(clip.ClipConfig);
            Assert.Equal("red", configuration.Color);
            Assert.Equal(2, configuration.GetOffersCount);
        }

        [Fact]
        public void FailedChecksGiveErrorClips()
        {
            // Each failed check yields a clip with its own negative ID. No type name with XML
            // gives -2, an empty service gives -4, and a type name that resolves to no class gives
            // -1 with the name "Error clip".
            Assert.Equal(-2, new Clip(null, 5, "a", 8, 1, "shop", "offers", null, "<ClipConfig/>").ID);
            Assert.Equal(-4, new Clip("ClipConfiguration", 5, "a", 8, 1, "shop", "", null, "<ClipConfig/>").ID);
            var unknownType = new Clip("NoSuchConfiguration", 5, "a", 8, 1, "shop", "offers", null, "<ClipConfig/>");
            Assert.Equal((-1L, "Error clip"), (unknownType.ID, unknownType.Name));
        }

        [Fact]
        public void PairMissingFromServicePropertiesIsNotLicensed()
        {
            // This overload takes the licensed-pairs map as its last argument instead of a leading
            // type name. Since "shop"/"offers" is absent from the map, both Clip and InheritedClip
            // get ID -3, and the clip's name gives the licensing reason.
            var clip = new Clip(5, "Offers", (int)objectType.Clip, 1, "shop", "offers", new ClipConfiguration("ClipConfiguration"), null, NoLicensedPairs());
            var inherited = new InheritedClip(5, "Offers", (int)objectType.Clip, 1, "shop", "offers", new ClipConfiguration("ClipConfiguration"), null, NoLicensedPairs());

            Assert.Equal((-3L, "Error clip (interface/service not licensed)"), (clip.ID, clip.Name));
            Assert.Equal(-3L, inherited.ID);
            Assert.False(clip.IsLicensed("shop", "offers", NoLicensedPairs()));
            // The type-name lookup and IsLicensed consult the same map, so an absent pair gives
            // null here and false just above.
            Assert.Null(Clip.GetClipTypeNameFromServiceProperties("shop", "offers", NoLicensedPairs()));
        }

        [Fact]
        public void LicenseCheckLeavesErrorClipsAndMulticlipsAlone()
        {
            // The empty service already makes this an error clip with ID -4. That ID is kept, not
            // replaced by the licensing -3, even though the pair is missing from the map.
            var errorClip = new Clip(5, "a", (int)objectType.Clip, 1, "shop", "", new ClipConfiguration("ClipConfiguration"), null, NoLicensedPairs());
            // A MultiClip type is exempt from the licensing check, so its ID of 5 survives an
            // empty map.
            var multiclip = new Clip(5, "a", (int)objectType.MultiClip, 1, "shop", "offers", new ClipConfiguration("ClipConfiguration"), null, NoLicensedPairs());

            Assert.Equal(-4L, errorClip.ID);
            Assert.Equal(5L, multiclip.ID);
        }

        [Fact]
        public void HashCodeIsEqualForEqualConfigurationsAndSetOnlyWhenAsked()
        {
            // The clips differ only in TextA, which shows that the hash depends on configuration
            // content and not on object identity.
            var first = new Clip("ClipConfiguration", 5, "a", 8, 1, "shop", "offers", new ClipConfiguration("ClipConfiguration") { TextA = "x" }, null);
            var second = new Clip("ClipConfiguration", 5, "a", 8, 1, "shop", "offers", new ClipConfiguration("ClipConfiguration") { TextA = "x" }, null);
            var other = new Clip("ClipConfiguration", 5, "a", 8, 1, "shop", "offers", new ClipConfiguration("ClipConfiguration") { TextA = "y" }, null);

            // Passing false computes the hash without storing it, so Hashcode stays null. Passing
            // true, as on second, also stores it.
            string hash = first.ComputeHashCode(false);

            // The hash is 32 lowercase hexadecimal digits.
            Assert.Matches("^[0-9a-f]{32}$", hash);
            Assert.Null(first.Hashcode);
            Assert.Equal(hash, second.ComputeHashCode(true));
            Assert.Equal(hash, second.Hashcode);
            Assert.NotEqual(hash, other.ComputeHashCode(false));
            // Two different accented letters give different hashes, so non-ASCII text takes part
            // in the hashed input.
            Assert.NotEqual(new Clip("ClipConfiguration", 5, "a", 8, 1, "shop", "offers", new ClipConfiguration("ClipConfiguration") { TextA = "é" }, null).ComputeHashCode(false),
                new Clip("ClipConfiguration", 5, "a", 8, 1, "shop", "offers", new ClipConfiguration("ClipConfiguration") { TextA = "è" }, null).ComputeHashCode(false));
        }

        [Fact]
        public void SetOffersCountClampsAndRejectsText()
        {
            // SetOffersCount parses its string argument. "0" is raised to 1, "4" is kept, and text
            // that is not a number throws FormatException.
            var clip = new Clip();
            clip.SetOffersCount("0");
            Assert.Equal(1, clip.GetOffersCount);
            clip.SetOffersCount("4");
            Assert.Equal(4, clip.GetOffersCount);
            Assert.Throws<FormatException>(() => clip.SetOffersCount("many"));
        }

        [Fact]
        public void ConfigurationConvertsToEscapedXml()
        {
            // The name holds an XML metacharacter and Color is empty, so both escaping and the
            // treatment of empty values are checked in each mode.
            var configuration = new TestClipConfiguration("TestClipConfiguration") { Name = "a<b", Color = "" };

            // With false every property is written: the name appears escaped with &lt; and the
            // empty Color as an empty element.
            string all = configuration.ConvertToXml(false);
            // A first argument of true leaves out base properties such as Name, as the last
            // assertion shows with Color alone. The second true also drops empty values, so
            // nothing remains and the root element is self-closing.
            string ownNonEmpty = configuration.ConvertToXml(true, true);

            Assert.Contains("<Name>a&lt;b</Name>", all);
            Assert.Contains("<Color></Color>", all);
            Assert.Equal("<ClipConfig />", ownNonEmpty);
            // Line endings are normalised so the expected indented layout compares equal on any
            // OS.
            Assert.Equal("<ClipConfig>\n  <Color>blue</Color>\n</ClipConfig>", new TestClipConfiguration("TestClipConfiguration") { Color = "blue" }.ConvertToXml(true).ReplaceLineEndings("\n"));
        }

        [Fact]
        public void RenderErrorHandlingFollowsTheDataContainers()
        {
            var ok = new ClipRenderResult { Status = clipStatus.Warning };
            var bare = new ClipRenderResult { Status = clipStatus.Error };
            // The overall status is Error_NoResults, and three containers map that status to
            // different handlings. The lookup returns and stores IgnoreError_ExitProcess, not the
            // None of the first container nor the ProceedProcess of the third.
            var handled = new ClipRenderResult
            {
                Status = clipStatus.Error_NoResults,
                DataContainerResults = new IDataContainerResult[]
                {
                    Container(clipStatus.Error_NoResults, DataProcessorResultErrorHandling.None),
                    Container(clipStatus.Error_NoResults, DataProcessorResultErrorHandling.IgnoreError_ExitProcess),
                    Container(clipStatus.Error_NoResults, DataProcessorResultErrorHandling.IgnoreError_ProceedProcess),
                }
            };
            // These are the same containers, but the status is Error, which none of them maps. No
            // handling is matched, so the flag is false.
            var unmatched = new ClipRenderResult { Status = clipStatus.Error, DataContainerResults = handled.DataContainerResults };

            // The first tuple item is null when the status is not an error (Warning here), false
            // when an error finds no matching handling, and true when one is found.
            Assert.Equal((null, DataProcessorResultErrorHandling.None), ok.GetAndAssignErrorHandlingInstructions());
            Assert.Equal((false, DataProcessorResultErrorHandling.None), bare.GetAndAssignErrorHandlingInstructions());
            Assert.Equal((true, DataProcessorResultErrorHandling.IgnoreError_ExitProcess), handled.GetAndAssignErrorHandlingInstructions());
            Assert.Equal(DataProcessorResultErrorHandling.IgnoreError_ExitProcess, handled.ErrorHandling);
            Assert.Equal((false, DataProcessorResultErrorHandling.None), unmatched.GetAndAssignErrorHandlingInstructions());
        }

        /// <summary>
        /// Wraps a DataProcessorResult whose ErrorHandling map has a single entry for the given
        /// status, which is the entry the render result looks up.
        /// </summary>
        private static IDataContainerResult Container(clipStatus status, DataProcessorResultErrorHandling handling)
        {
            var result = new DataProcessorResult();
            result.ErrorHandling[status] = handling;
            return new TestDataContainerResult { DataProcessorResult = result };
        }

        /// <summary>
        /// Minimal container result for these tests. Success is left at false, and only
        /// DataProcessorResult is filled.
        /// </summary>
        private sealed class TestDataContainerResult : IDataContainerResult
        {
            public bool Success { get; set; }
            public IDataProcessorResult DataProcessorResult { get; set; }
        }

        [Fact]
        public void OnlyXmlAndRssAreXml()
        {
            // IsXml accepts either the enum or its int value. An int outside the enum, such as
            // 999, is simply not XML.
            var configuration = new ClipRenderTaskConfiguration();
            Assert.True(configuration.IsXml(objectType.RSS));
            Assert.True(configuration.IsXml((int)objectType.XML));
            Assert.False(configuration.IsXml(objectType.JSON));
            Assert.False(configuration.IsXml(999));
        }
    }
}
