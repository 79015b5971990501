/*
 * Value type for one match criterion in clip generator configuration: match type, target,
 * expression and object as strings, plus a list of option strings.
 */
using System.Collections.Generic;
using CALLATIA.Structure.Shared.ClipConverter;

namespace CALLATIA.Structure.Shared
{
    public struct ClipGeneratorConfigurationMatchCriterion : IClipGeneratorConfigurationMatchCriterion
    {
        public string MatchType { get; set; }

        public string MatchTarget { get; set; }

        public string MatchExpression { get; set; }

        public string MatchObject { get; set; }

        public IList<string> MatchOptions { get; set; }
    }
}
