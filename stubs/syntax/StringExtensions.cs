// Stand-in for the maker's framework (namespaces syntax and syntax.StringFx): the string helpers
// that the library calls, and nothing else.
using Newtonsoft.Json;

namespace syntax
{
    public static class StringExtensions
    {
        /// <summary>
        /// The text with its first character upper-cased; null and empty texts are returned as they are.
        /// </summary>
        public static string CapitalizeFirstLetter(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return char.ToUpperInvariant(text[0]) + text.Substring(1);
        }
    }
}

namespace syntax.StringFx
{
    public static class StringFxExtensions
    {
        /// <summary>
        /// Escapes a text for use inside a JSON string literal (without the enclosing quotes).
        /// </summary>
        public static string JsonEscape(this string text)
        {
            string quoted = JsonConvert.ToString(text ?? string.Empty);
            return quoted.Substring(1, quoted.Length - 2);
        }
    }
}
