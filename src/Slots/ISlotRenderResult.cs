/*
 * The outcome of rendering one slot: the chosen clip and its priority, flags for where it came
 * from, status, request and response logs, fetch time, content and error handling.
 */
using static CALLATIA.Structure.Shared.BasicTypes;
using CALLATIA.Structure.Shared.Clips;
using CALLATIA.Structure.Shared.Data;

namespace CALLATIA.Structure.Shared.Slots;

public interface ISlotRenderResult
{
    clipPriority ActiveClipPriority { get; set; }

    IClip<IClipConfig> ActiveClip { get; set; }

    bool ActiveClipIsFromCache { get; set; }

    bool ActiveClipIsMulticlip { get; set; }

    bool ActiveClipIsMulticlipFollowUp { get; set; }

    bool ActiveClipIsOverridden { get; set; }

    string ClipFetchLog { get; set; }

    slotStatus RenderStatus { get; set; }

    IList<string> Requests { get; set; }

    IList<string> Responses { get; set; }

    int SlotFetchTime { get; set; }

    int SlotNr { get; set; }

    string Content { get; set; }

    /// <summary>
    /// Nullable, so an unset value stays distinct from false.
    /// </summary>
    bool? IgnoreError { get; set; }

    DataProcessorResultErrorHandling? ErrorHandling { get; set; }
}
