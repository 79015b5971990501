using System.Collections.Generic;

namespace CALLATIA.Structure.Shared
{
    public interface ITranslator
    {
        /// <summary>
        /// KeyValuePair Key = any Locale\TranslationID combination, e.g. de-DE\TID, en-GB\TID, en-GB\TID_1 etc.
        /// Value = the respective translated string (Rich text)
        /// </summary>
        IDictionary<string, Dictionary<string, string>> Translations { get; }

        /// <summary>
        /// Tries to translate the supplied string from the settings file using the supplied locale. Returns the translated
        /// string, the untranslated string, an empty string or null, depending on success
        /// </summary>
        /// <param name="locale"></param>
        /// <param name="val"></param>
        /// <param name="returnNullOnEmpty"></param>
        /// <returns>Translated string or null</returns>
        string Translate(string locale, string val, bool returnNullOnEmpty = false);
    }
}
