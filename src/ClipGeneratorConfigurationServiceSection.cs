/*
 * Value type for one service section of clip generator configuration: its ID, whether it is the
 * default, and its match criteria.
 */
using System.Collections.Generic;
using CALLATIA.Structure.Shared.ClipConverter;

namespace CALLATIA.Structure.Shared
{
    public struct ClipGeneratorConfigurationServiceSection : IClipGeneratorConfigurationServiceSection
    {
        public string ID { get; set; }

        public bool IsDefault { get; set; }

        public IList<IClipGeneratorConfigurationMatchCriterion> MatchCriteria { get; set; }
    }
}
