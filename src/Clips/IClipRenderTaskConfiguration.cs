using CALLATIA.Structure.Shared.Channels;
using CALLATIA.Structure.Shared.Inheritance;
using CALLATIA.Structure.Shared.Slots;
using System.Collections.Generic;
using System.Text;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Clips
{
    /// <summary>
    /// Converts to the CALLATIA.Rendering.Context.IContextProperties.
    /// </summary>
    public interface IClipRenderTaskChannelRenderResultProperties
    {
        string RenderProcessID { get; set; }
        /// <summary>
        /// Nullable counterparts of the render result fields, so that unset values can be told
        /// apart from 0 or default enum values.
        /// </summary>
        long? RenderProcessInitiatorID { get; set; }
        string RenderProcessInitiatorName { get; set; }
        RenderProcessSource? RenderProcessSource { get; set; }
        RenderProcessType? RenderProcessType { get; set; }

        CALLATIA.Structure.Shared.Rendering.IRenderOptions RenderOptions { get; set; }
    }

    /// <summary>
    /// The channel properties as available for the task configuration.
    /// </summary>
    public interface IClipRenderTaskChannelProperties
    {
        /// <summary>
        /// Flattens the channel into a smaller set of properties that a clip render task needs,
        /// instead of passing the whole channel.
        /// </summary>
        long ID { get;set; }
        long RootChannelID { get; set; }
        long ParentChannelID { get; set; }
        string Name { get; set; }
        string DynamicLanguageID { get; set; }
        int ObjectTypeID { get; set; }
        string Query { get; set; }
        System.Text.Encoding Encoding { get; set; }
        string ImageConfiguration { get; set; }
        bool IsMulticlipPreviewDataDump { get; set; }
        /// <summary>
        /// Channel context containing Forecast_01-20 vars. Used by Export Forecast Event Chain use case.
        /// </summary>
        IDictionary<string, string> ChannelContext { get; set; }
        IClipRenderTaskChannelRenderResultProperties Rendering { get; set; }
    }

    /// <summary>
    /// IsFallback marks the slot that other slots may fall back to when error handling allows it.
    /// </summary>
    public interface IClipRenderTaskSlotProperties
    {
        int ObjectTypeID { get; set; }
        bool IsFallback { get; set; }
        string TrackingCode { get; set; }
        ISlotProperties Properties { get; set; }
    }

    public interface IClipRenderTaskTemplateProperties
    {
        long ID { get; set; }
        string Name { get; set; }
        int ObjectTypeID { get; set; }
        /// <summary>
        /// Places ins the template content to be rendered.
        /// </summary>
        string Content { get; set; }
        System.Text.Encoding Encoding { get; set; }

        /// <summary>
        /// Token tag maps to the list of values distributed for that tag.
        /// </summary>
        IDictionary<string, IList<string>> DistributedDynamicTokenValuesByTokenTag { get; set; }

        /// <summary>
        /// Non-image variables in the template.
        /// </summary>
        IList<string> Variables { get; set; }
        /// <summary>
        /// Image variables in the template.
        /// </summary>
        IList<string> ImageVariables { get; set; }
        /// <summary>
        /// Non-image variables in except the fallback slot.
        /// </summary>
        IDictionary<int, IList<string>> VariablesPerSlot { get; set; }
        /// <summary>
        /// Image variables exempt from the fallback slot.
        /// </summary>
        IDictionary<int, IList<string>> ImageVariablesPerSlot { get; set; }
    }


    /// <summary>
    /// Groups channel, template, slot and clip settings into one configuration for rendering a
    /// single clip.
    /// </summary>
    public interface IClipRenderTaskConfiguration
    {
        /// <summary>
        /// Contains channel specific settings as available from the channel render options. Fallback of CALLATIA.Rendering.Context.IContextProperties.
        /// </summary>
        IClipRenderTaskChannelProperties ChannelProperties { get; set; }
        /// <summary>
        /// Contains template specific settings as available from the template render options. Partially replaces CALLATIA.Rendering.Context.IContextProperties (new).
        /// </summary>
        IClipRenderTaskTemplateProperties TemplateProperties { get; set; }
        /// <summary>
        /// Contains slot specific settings as available from the render options. Partially replaces CALLATIA.Rendering.Context.IContextProperties (new).
        /// </summary>
        IClipRenderTaskSlotProperties SlotProperties { get; set; }

        IClipRenderTasClipProperties ClipProperties { get; set; }

        callContext CallContext { get; set; }

        /// <summary>
        /// Two overloads so that callers can pass either the enum or its raw integer object type
        /// ID.
        /// </summary>
        bool IsXml(objectType objectType);
        bool IsXml(int objectTypeID);
    }
}
