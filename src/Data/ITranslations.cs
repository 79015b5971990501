/*
 * Maps locales and language keys to integer language IDs, and translates a value for a given
 * locale.
 */
namespace CALLATIA.Structure.Shared.Data;

public interface ITranslations
{
    Dictionary<string, int> LanguageIdByLocale { get; }

    Dictionary<string, int> LanguageIdByLang { get; }

    string Translate(string locale, string val, bool returnNullOnEmpty = false);
}
