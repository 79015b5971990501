using CALLATIA.DataTransfer;
using CALLATIA.Structure.Shared.Inheritance;
using CALLATIA.Structure.Shared.Rendering;
using CALLATIA.Structure.Shared.Slots;
using CALLATIA.Structure.Shared.Templates;
using Newtonsoft.Json;
using syntax.ObjectFx;
using System.Collections.Generic;
using static CALLATIA.Structure.Shared.BasicTypes;
using struc = CALLATIA.Structure.Shared;

namespace CALLATIA.Structure.Shared.Channels
{
    /// <summary>
    /// Opt-out serialization means every member here is written to JSON unless it is explicitly
    /// marked to be skipped, so a new property becomes part of the serialized channel
    /// automatically.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public interface IChannel : IChannelBase
    {
        /// <summary>
        /// Dates and render timestamps in this contract are strings, so callers must agree on their
        /// format; the interface itself does not enforce or parse one.
        /// </summary>
        int ChildAggregationMode { get; set; }
        string DbChannelConfigurationXml { get; set; }
        string CreatedDate { get; set; }
        string Description { get; set; }
        bool DynamicTokensEnabled { get; set; }
        string Editor { get; set; }
        string ImageConfiguration { get; set; }
        bool InheritTemplate { get; set; }
        string LastWarningIssued { get; set; }
        string LastRenderedOK { get; set; }
        string LastRendered { get; set; }
        string LastRenderedStatus { get; set; }
        string MasterName { get; set; }
        string ModifiedDate { get; set; }
        string RenderPriority { get; set; }
        /// <summary>
        /// Carries per-channel context values that are copied into the clip render task channel
        /// properties alongside the matching member there.
        /// </summary>
        IDictionary<string, string> ChannelContext { get; set; }
        int SlotCount { get; set; }
        bool TransferTemplate { get; set; }
        bool ExportAsChannel { get; set; }
        bool UseHierarchicalData { get; set; }
        bool IsMulticlipPreviewDataDump { get; set; }
        bool HasSubchannelSlots { get; set; }
        bool HasDataDumpSlot { get; set; }
        string TreePath { get; set; }
        /// <summary>
        /// Root and parent IDs place the channel in a tree of subchannels; a top-level channel and
        /// its subchannels share the same tree through these links.
        /// </summary>
        long RootChannelID { get; set; }
        long ParentChannelID { get; set; }
        /// <summary>
        /// A distribution set override that is chosen at render time instead of the channel's own
        /// set list.
        /// </summary>
        int DistributionSetOverrideID { get; set; }
        string Query { get; set; }
        RenderingContext RenderContext { get; set; }
        IInheritedItemsRepository Inheritance { get; set; }
        IList<int> DistributionSets { get; set; }
        IList<int> Schedules { get; set; }
        IList<string> ClipSources { get; set; }
        ITemplateDefaults TemplateDefaults { get; set; }
        /// <summary>
        /// Slot property overrides held as an object tree, so they can follow the channel's
        /// subchannel hierarchy rather than a flat list.
        /// </summary>
        IObjectTree<IDynamicSlotOverride> DynamicSlotPropertyOverrides { get; set; }

        /// <summary>
        /// Returns a boolean value idicating whether the channel "OutputPath" designates an XML file and must therefore be fully aware of XML semantics:
        /// XML escaped values will be unescaped if no distribution profile has been assigned.
        /// Otherwise they will be escaped. Evctl. available CDATA sections will be honoured or discarded.
        /// </summary>
        /// <returns></returns>
        bool IsXml();

        /// <summary>
        /// Returns true if all variables of the given template are present in the channel output (OutputPath).
        /// </summary>
        /// <param name="templateContent">A template from the rendering.</param>
        /// <param name="debugLevel"></param>
        /// <returns>True was all variables are there, or false if not (the latter will cause a protocol entry and a warning)</returns>
        bool IsVariableReplacementOK(string templateContent, int debugLevel);

        /// <summary>
        /// Replacing the slot variables for the template as well as formatting the content.
        /// </summary>
        /// <param name="channelContent">The channel content.</param>
        /// <param name="message">Optional message returned.</param>
        /// <returns>True if the rendered output is OK.</returns>
        bool IsRenderedOutputOK(string channelContent, out string message);

        /// <summary>
        /// Checks whether the XML rendering is proper (that is, XML wellformed). This method decides whether content is XML or not by the channel's OuputPath property.
        /// </summary>
        /// <param name="channelContent"></param>
        /// <param name="checkXmlConsistency"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        bool IsRenderedXmlWellformed(string channelContent, bool checkXmlConsistency, out string message);
    }
}
