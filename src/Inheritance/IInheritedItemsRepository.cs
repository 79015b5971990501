/*
 * Gathers inherited data in one place: clip overrides, distribution sets, rendering items,
 * schedules and clips per slot.
 */
using CALLATIA.Structure.Shared.Clips;

namespace CALLATIA.Structure.Shared.Inheritance;

public interface IInheritedItemsRepository
{
    IDynamicClipOverrides ClipOverrides { get; set; }

    IList<int> DistributionSets { get; set; }

    IDictionary<string, IInheritedItem> Rendering { get; set; }

    IDictionary<string, IList<int>> Schedules { get; set; }

    /// <summary>
    /// The outer key is an integer and the inner key a string; each pair leads to one inherited
    /// clip.
    /// </summary>
    IDictionary<int, IDictionary<string, IInheritedClip>> Slots { get; set; }
}
