/*
 * Maps object types to content type strings and looks up translated text in per-locale
 * dictionaries. The two locale-aware Translate overloads pick the requested locale's dictionary,
 * or the default locale's when the requested one is missing. They then hand that dictionary to the
 * single-dictionary overload, which returns the translation, or a placeholder or null for unknown
 * keys.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;


namespace CALLATIA.Structure.Shared
{
    public static class SharedFunctions
    {
        public static string GetContentTypeByObjectType(BasicTypes.objectType objectType, string subType = null)
        {
            switch (objectType)
            {
                case BasicTypes.objectType.HTML:
                case BasicTypes.objectType.JavaScript:
                    return "text/html";

                case BasicTypes.objectType.Image:
                    // With no subtype the result is image/gif. Example: subType "png" gives
                    // image/png.
                    return "image/" + (String.IsNullOrEmpty(subType) ? "gif" : subType);

                case BasicTypes.objectType.XML:
                case BasicTypes.objectType.RSS:
                    return "application/xml";

                case BasicTypes.objectType.JSON:
                    return "application/json";

                case BasicTypes.objectType.CSV:
                    return "application/csv";

                case BasicTypes.objectType.Excel:
                    return "application/vnd.ms-excel";

                case BasicTypes.objectType.Text:
                    return "text/plain";

                // Any type not listed yields an empty string.
                default:
                    return String.Empty;
            }
        }

        public static string Translate(IDictionary<string, Dictionary<string, string>> dictLang, string lang, string val, string defaultLocalizationLocale)
        {
            // The default locale must itself be a key, or the indexer throws.
            if (!dictLang.ContainsKey(lang))
                return Translate(dictLang[defaultLocalizationLocale], val);

            return Translate(dictLang[lang], val);
        }

        public static string Translate(IDictionary<string, Dictionary<string, string>> dictLang, string lang, string val, string defaultLocalizationLocale, bool returnNullOnEmpty = false)
        {
            if (!dictLang.ContainsKey(lang))
                return Translate(dictLang[defaultLocalizationLocale], val, returnNullOnEmpty);

            return Translate(dictLang[lang], val, returnNullOnEmpty);
        }

        public static string Translate(Dictionary<string, string> dictLang, string val, bool returnNullOnEmpty = false)
        {
            try
            {
                // For a missing key, the result is null when returnNullOnEmpty is set. Otherwise
                // it is a marker, e.g. val "title" gives "n.a.: [title]".
                return dictLang.ContainsKey(val) ? dictLang[val] : returnNullOnEmpty ? null : "n.a.: [" + val + "]";
            }
            catch (Exception)
            {
                // Exceptions, such as a null dictionary or null key, give null or the generic
                // "n.a.: [---]" marker.
                return returnNullOnEmpty ? null : "n.a.: [---]";
            }
        }
    }
}
