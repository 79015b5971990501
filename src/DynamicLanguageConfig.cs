/*
 * Describes one selectable language: ID, display name, locale, flag, base and request URLs, and
 * whether it is the default.
 */
using CALLATIA.Structure.Shared.DynamicLanguage;

namespace CALLATIA.Structure.Shared
{
    public sealed class DynamicLanguageConfig : IDynamicLanguageConfig
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Locale { get; set; }

        public string Flag { get; set; }

        public string BaseUrl { get; set; }

        public string RequestUrl { get; set; }

        public bool IsDefault { get; set; }
    }
}
