/*
 * Groups inherited data: rendering items and schedule number lists by string key, inherited clips
 * by slot number and then key, clip overrides, and distribution set IDs.
 */
using System.Collections.Generic;
using CALLATIA.Structure.Shared.Inheritance;

namespace CALLATIA.Structure.Shared
{
    public sealed class InheritedItemsRepository : IInheritedItemsRepository
    {
        public IDictionary<string, IInheritedItem> Rendering { get; set; }

        public IDictionary<string, IList<int>> Schedules { get; set; }

        public IDictionary<int, IDictionary<string, IInheritedClip>> Slots { get; set; }

        public IDynamicClipOverrides ClipOverrides { get; set; }

        public IList<int> DistributionSets { get; set; }
    }
}
