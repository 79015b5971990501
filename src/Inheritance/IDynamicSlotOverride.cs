/*
 * Holds what one slot can override: its number, object type, ID, name, channel and root channel,
 * replacement clips, and dynamic token configuration and settings.
 */
using static CALLATIA.Structure.Shared.BasicTypes;
using CALLATIA.Structure.Shared.Clips;
using CALLATIA.Structure.Shared.DynamicTokens;

namespace CALLATIA.Structure.Shared.Inheritance;

public interface IDynamicSlotOverride
{
    int SlotNr { get; set; }

    objectType SlotObjectType { get; set; }

    long SlotID { get; set; }

    string SlotName { get; set; }

    long SlotChannelID { get; set; }

    long SlotRootChannelID { get; set; }

    IList<IClip<IClipConfig>> ClipOverrides { get; set; }

    IDynamicTokenConfiguration<IDynamicTokenConfigurationToken> DynamicTokenConfiguration { get; set; }

    /// <summary>
    /// The base settings and their overrides use the same type but are held as two separate maps.
    /// </summary>
    IDynamicTokenSettings<IDynamicTokenSettingsToken> DynamicTokenSettings { get; set; }

    IDynamicTokenSettings<IDynamicTokenSettingsToken> DynamicTokenSettingsOverrides { get; set; }
}
