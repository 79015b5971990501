/*
 * Value type for one interface section of clip generator configuration: an ID, its match criteria
 * and its service sections keyed by string. Copies share the same list and dictionary.
 */
using System.Collections.Generic;
using CALLATIA.Structure.Shared.ClipConverter;

namespace CALLATIA.Structure.Shared
{
    public struct ClipGeneratorConfigurationInterfaceSection : IClipGeneratorConfigurationInterfaceSection
    {
        public string ID { get; set; }

        public IList<IClipGeneratorConfigurationMatchCriterion> MatchCriteria { get; set; }

        public IDictionary<string, IClipGeneratorConfigurationServiceSection> Services { get; set; }
    }
}
