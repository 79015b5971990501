/*
 * Collects the outcome of rendering one slot: its status, fetch time and log, which clip was
 * active and how it was obtained (priority, multiclip, cache, override), request and response
 * texts, rendered content, slot number and error handling settings.
 */
using System.Collections.Generic;
using CALLATIA.Structure.Shared.Data;
using CALLATIA.Structure.Shared.Clips;
using CALLATIA.Structure.Shared.Slots;

namespace CALLATIA.Structure.Shared
{
    public sealed class SlotRenderResult : ISlotRenderResult
    {
        /// <summary>
        /// Requests and Responses start as empty lists, so they can be appended to without a null
        /// check.
        /// </summary>
        public SlotRenderResult()
        {
            Requests = new List<string>();
            Responses = new List<string>();
        }

        public BasicTypes.slotStatus RenderStatus { get; set; }

        public int SlotFetchTime { get; set; }

        public string ClipFetchLog { get; set; }

        public BasicTypes.clipPriority ActiveClipPriority { get; set; }

        public IClip<IClipConfig> ActiveClip { get; set; }

        public bool ActiveClipIsMulticlip { get; set; }

        public bool ActiveClipIsMulticlipFollowUp { get; set; }

        public bool ActiveClipIsFromCache { get; set; }

        public bool ActiveClipIsOverridden { get; set; }

        public IList<string> Requests { get; set; }

        public IList<string> Responses { get; set; }

        public string Content { get; set; }

        public int SlotNr { get; set; }

        public bool? IgnoreError { get; set; }

        public DataProcessorResultErrorHandling? ErrorHandling { get; set; }

    }
}
