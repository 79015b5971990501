/*
 * Render options for a whole channel: channel and clip configuration, clip configuration
 * overrides, a result limit, query overrides, the expanded slot and its owner channel, view mode,
 * tracking codes, API configuration and MIME type.
 */
using CALLATIA.Structure.Shared.Clips;
using static CALLATIA.Structure.Shared.BasicTypes;
using CALLATIA.Structure.Shared.Inheritance;

namespace CALLATIA.Structure.Shared.Rendering;

public interface IChannelRenderOptions : IRenderOptions
{
    string ChannelConfigurationXml { get; set; }

    channelPropertiesOverrideMode ChannelPropertiesOverrideMode { get; set; }

    string ClipConfiguration { get; set; }

    /// <summary>
    /// Uses the same override type as IInheritedItemsRepository.ClipOverrides and
    /// IEngine.ApplyClipOverridesAsync.
    /// </summary>
    IDynamicClipOverrides ClipConfigurationOverride { get; set; }

    int ClipResultLimitOverride { get; set; }

    string ClipIDs { get; set; }

    int CurrentlyExpandedSlotNr { get; set; }

    extFlag ExtDetailLevel { get; set; }

    long OwnerChannelIdOfCurrentlyExpandedSlot { get; set; }

    IRenderOptionsQueryOverrides QueryOverrides { get; set; }

    bool SimulateChannelExport { get; set; }

    string TrackingCodes { get; set; }

    renderViewMode ViewMode { get; set; }

    BasicTypes.ApiMethod ApiConfiguration { get; set; }

    string MimeType { get; set; }
}
