/*
 * IRenderOptions carries only string pass-through pairs. IRenderOptionsExtended builds on the
 * channel options and adds channel and template IDs, output path and name, encoding, timeout,
 * virtual slots, failure handling, template content and several configurations held as strings.
 */
namespace CALLATIA.Structure.Shared.Rendering;

public interface IRenderOptions
{
    IDictionary<string, string> PassthroughItems { get; set; }
}

public interface IRenderOptionsExtended : IChannelRenderOptions, IRenderOptions
{
    long ChannelID { get; set; }

    long PreviewTemplateID { get; set; }

    bool PublishChannel { get; set; }

    long TemplateID { get; set; }

    long MasterChannelID { get; set; }

    string ChannelName { get; set; }

    string OutputPath { get; set; }

    string OutputName { get; set; }

    int ObjectTypeID { get; set; }

    int DistributionTargetID { get; set; }

    int ChannelGeneratorTaskTimeout { get; set; }

    int EncodingID { get; set; }

    string Module { get; set; }

    int VirtualSlots { get; set; }

    bool VirtualSlotsEnabled { get; set; }

    /// <summary>
    /// Nullable, unlike the other flags here, so it can also be left unset.
    /// </summary>
    bool? RemoveFailedSlots { get; set; }

    BasicTypes.failedVarsCatchMode CatchFailedVarsMode { get; set; }

    string ImageConfiguration { get; set; }

    string ChannelConfiguration { get; set; }

    /// <summary>
    /// A string here, whereas ISlot and IDynamicSlotOverride hold typed token configuration and
    /// settings.
    /// </summary>
    string DynamicTokenConfiguration { get; set; }

    string ContentType { get; set; }

    string TemplateContent { get; set; }

    bool RedirectResponse { get; set; }
}
