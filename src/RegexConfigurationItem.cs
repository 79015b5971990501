/*
 * Configuration for regex replacement: search and replace text, both empty by default. One variant
 * adds regex options, and the other adds a SkipRemainingRules flag.
 */
using System.Text.RegularExpressions;

namespace CALLATIA.Structure.Shared
{
    /// <summary>
    /// Represents the native configuration item for a regular expression.
    /// </summary>
    public class RegexConfigurationItemBase
    {
        public string Search { get; set; } = string.Empty;

        public string Replace { get; set; } = string.Empty;
    }

    public sealed class RegexConfigurationItem : RegexConfigurationItemBase
    {
        /// <summary>
        /// The default is case-insensitive matching with Singleline, so "." also matches newlines.
        /// </summary>
        public RegexOptions Options { get; set; } = RegexOptions.IgnoreCase | RegexOptions.Singleline;
    }

    public sealed class RewriteConfigurationItem : RegexConfigurationItemBase
    {
        public bool SkipRemainingRules { get; set; }
    }
}
