/*
 * Tests for three translation lookups over locale-keyed dictionaries. Translations matches the
 * locale ignoring case and falls back to a default locale, while Translator needs the exact
 * locale. SharedFunctions takes the default locale as an argument. A missing entry gives "n.a.:
 * [key]", or null when the last flag is true.
 */
using CALLATIA.Structure.Shared.Data;
using Xunit;

namespace CALLATIA.Structure.Shared.Tests
{
    public class TranslationTests
    {
        /// <summary>
        /// A new set of dictionaries is built on each call, so no test sees another's changes.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> Dictionaries() => new()
        {
            ["de-DE"] = new() { ["save"] = "Speichern" },
            ["en-GB"] = new() { ["save"] = "Save" },
        };

        [Fact]
        public void TranslationsUseTheLocaleOrTheDefault()
        {
            var translations = new Translations(Dictionaries());

            Assert.Equal("Save", translations.Translate("EN-gb", "save"));
            // "fr-FR" is absent, so the default locale answers, here the German entry.
            Assert.Equal("Speichern", translations.Translate("fr-FR", "save"));
            Assert.Equal("n.a.: [load]", translations.Translate("en-GB", "load"));
            Assert.Null(translations.Translate("en-GB", "load", true));
            // A null locale gives the placeholder instead of using the default.
            Assert.Equal("n.a.: [save]", translations.Translate(null, "save"));
            // The given default "fr-FR" is also absent, so the placeholder is returned.
            Assert.Equal("n.a.: [save]", new Translations(Dictionaries(), "fr-FR").Translate("it-IT", "save"));
        }

        [Fact]
        public void TranslatorLooksUpTheExactLocale()
        {
            var translator = new Translator(Dictionaries());

            Assert.Equal("Save", translator.Translate("en-GB", "save"));
            Assert.Equal("n.a.: [save]", translator.Translate("fr-FR", "save"));
            Assert.Null(translator.Translate("en-GB", "load", true));
            // A null locale puts "---" in the placeholder instead of the key.
            Assert.Equal("n.a.: [---]", translator.Translate(null, "save"));
        }

        [Fact]
        public void SharedFunctionsFallBackToTheDefaultLocale()
        {
            Assert.Equal("Save", SharedFunctions.Translate(Dictionaries(), "en-GB", "save", "de-DE"));
            Assert.Equal("Speichern", SharedFunctions.Translate(Dictionaries(), "fr-FR", "save", "de-DE"));
            Assert.Null(SharedFunctions.Translate(Dictionaries(), "fr-FR", "load", "de-DE", true));
            // The single-dictionary overload with a null key gives the same "---" placeholder.
            Assert.Equal("n.a.: [---]", SharedFunctions.Translate(Dictionaries()["de-DE"], null));
        }
    }
}
