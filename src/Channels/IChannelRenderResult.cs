using CALLATIA.Structure.Shared.Clips;
using CALLATIA.Structure.Shared.Data;
using CALLATIA.Structure.Shared.Rendering;
using CALLATIA.Structure.Shared.Slots;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using CALLATIA.DataTransfer;
using CALLATIA.Structure.Shared.Templates;
using syntax.ObjectFx;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Channels
{
    /// <summary>
    /// Not marked for opt-out serialization, but it is serialized as part of the channel; ClipData
    /// is explicitly excluded from JSON.
    /// </summary>
    public interface IChannelRenderResult
    {
        /// <summary>
        /// Read-only; changes go through SetStatus, whose forceUpdate flag allows the normal status
        /// transition rules to be overridden.
        /// </summary>
        channelStatus ChannelGenerationStatus { get; }

        /// <summary>
        /// PART OF NODE, BUT CAN BE SERIALIZED.
        /// </summary>
        IDictionary<int, IDebugLogItem> DebugLog { get; set; }

        string DeeplinkUrl { get; set; }
        /// <summary>
        /// Keyed by distribution set ID, so a single render can produce different dependent files
        /// for each set.
        /// </summary>
        IDictionary<int, IList<IFileTransferFileProperties>> DependentItemsByDistributionSet { get; set; }
        IDictionary<int, slotStatus> FailedSlots { get; set; }
        IRenderFrequencyAdjustment FrequencyAdjustment { get; set; }
        bool HasContentChanged { get; set; }
        /// <summary>
        /// Read-only; it is assigned through SetHashcode or through GenerateHashCode when
        /// DoSetHashcode is true. Comparing it with HashcodeLastRendered gives HasContentChanged.
        /// </summary>
        string Hashcode { get; }
        string HashcodeLastRendered { get; set; }
        bool HasRemovedFailedSlots { get; set; }
        string IntegrationCode { get; set; }
        bool IsImageEmbedded { get; set; }
        int RederingAggregateClipFetchTime { get; set; }
        TimeSpan RederingDuration { get; set; }
        string RederingLog { get; set; }
        string RenderedContent { get; set; }
        IDictionary<int, IFileTransferFileProperties> RenderedFilePropertiesByDistributionSet { get; set; }
        byte[] RenderedImage { get; set; }
        string RenderedImageType { get; set; }
        string RenderProcessID { get; set; }
        long RenderProcessInitiatorID { get; set; }
        string RenderProcessInitiatorName { get; set; }
        RenderProcessSource RenderProcessSource { get; set; }
        RenderProcessType RenderProcessType { get; set; }
        IList<ISubchannelRenderResult> SubchannelRenderingResults { get; set; }
        [JsonIgnore]
        IDictionary<int, IClipDataClipTyped> ClipData { get; set; }

        //SIMPLE BOOL TO INSTRUCT THE SYSTEM TO VERIFY IF THE ERROR HANDLING ON THE RENDER RESULT FOUND MUST BE IGNORED
        bool? IgnoreError { get; set; }

        //ENUM WITH THE PROCEDURE ON HANDLING ERRORS
        DataProcessorResultErrorHandling? ErrorHandling { get; set; }

        /// <summary>
        /// Computes a hash over the bytes and returns it; the stored Hashcode is changed only when
        /// DoSetHashcode is true.
        /// </summary>
        string GenerateHashCode(byte[] byteArray, bool DoSetHashcode);

        /// <summary>
        /// The optional arguments use -1 and empty strings to mean that the value was not supplied.
        /// </summary>
        string GetFailedSlotsReport(string target, string defaultLocalizationLocale, ITranslations translations, bool isVerbose = true, long channelID = -1, string channelName = "", int distributionTargetID = -1, int distributionSetID = -1, string locale = "");

        void SetHashcode(string hashcode);

        string SetIntegrationCode(int distributionSetID);

        void SetStatus(channelStatus newChannelStatus, bool forceUpdate);

        /// <summary>
        /// Slot numbers are passed as strings here but are keyed by int in FailedSlots, so the
        /// argument has to be numeric.
        /// </summary>
        void UpdateFailedSlots(string slotNr, slotStatus status);

        /// <summary>
        /// Method to set flags that indicate whether slot rendering failures will be ignored or if non-fallback slots are allowed to fail and render the fallback slot instead. Testing is done against settings in the fallback slot.
        /// </summary>
        /// <param name="slotRenderResults"></param>
        void SetErrorHandlingInstructions(IEnumerable<ISlotRenderResult> slotRenderResults);
    }
}
