/*
 * Looks up localized strings by locale, and falls back to the default locale's table when the
 * requested locale has none. The constructor fills a case-insensitive repository of per-locale
 * tables, which Translate reads. Every miss or exception is logged through Serilog and yields a
 * placeholder or null. Two fixed maps give matching language ids for full locales and for bare
 * language codes.
 */
using Serilog;
using System;
using System.Collections.Generic;

namespace CALLATIA.Structure.Shared.Data;

public sealed class Translations : ITranslations
{
    public Dictionary<string, int> LanguageIdByLocale { get; } = new()
    {
        {"de-DE", 1},
        {"en-GB", 2},
        {"fr-FR", 3}
    };

    public Dictionary<string, int> LanguageIdByLang { get; } = new()
    {
        {"de", 1},
        {"en", 2},
        {"fr", 3}
    };

    public readonly Dictionary<string, Dictionary<string, string>> LocalizationRepository = new(StringComparer.OrdinalIgnoreCase);

    public readonly string DefaultLocalizationLocale;

    /// <summary>
    /// Add throws if two given locale keys differ only in case, because the repository ignores
    /// case.
    /// </summary>
    public Translations(IDictionary<string, Dictionary<string, string>> translations, string defaultLocalizationLocale = "de-DE")
    {
        DefaultLocalizationLocale = defaultLocalizationLocale;

        foreach (var language in translations.Keys)
        {
            LocalizationRepository.Add(language, translations[language]);
        }
    }

    /// <summary>
    /// Example: with a table for de-DE only, Translate("it-IT", "Save") uses de-DE; if "Save" is
    /// absent, it logs a warning naming it-IT and returns "n.a.: [Save]". A null locale, or a null
    /// expression once a table is found, throws inside the try, is logged as an error and ends the
    /// same way.
    /// </summary>
    public string Translate(string locale, string val, bool returnNullOnEmpty = false)
    {
        try
        {
            Dictionary<string, string> localeTranslations = null;
            if (LocalizationRepository.ContainsKey(locale))
            {
                localeTranslations = LocalizationRepository[locale];
            }
            else if (LocalizationRepository.ContainsKey(DefaultLocalizationLocale))
            {
                localeTranslations = LocalizationRepository[DefaultLocalizationLocale];
            }

            if (localeTranslations is not null)
            {
                if (localeTranslations.TryGetValue(val, out string translation))
                {
                    return translation;
                }

                Log.Warning("Localization::Translations: {Expression} not found in locale {Locale}.", val, locale);
            }
            else
            {
                Log.Warning("Localization::Translations: {Locale} not found in localization repository processing expression {Expression}.", locale, val);
            }
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Localization::Translations: Error processing {Expression} for locale {Locale}.", val, locale);
        }

        if (!returnNullOnEmpty)
        {
            return "n.a.: [" + val + "]";
        }

        return null;
    }
}
