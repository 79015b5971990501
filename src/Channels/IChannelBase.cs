/*
 * Declares the settings every channel carries: identity, output paths, publishing and
 * update-frequency switches, slots, templates, encoding and rendering state. It also declares the
 * content-type accessors and a separate cache-control contract. IChannel extends this contract,
 * and the render result and cache control are reached through its properties.
 */
using CALLATIA.Structure.Shared.DynamicTokens;
using CALLATIA.Structure.Shared.Inheritance;
using CALLATIA.Structure.Shared.Slots;
using CALLATIA.Structure.Shared.Templates;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Channels
{
    /// <summary>
    /// MemberSerialization.OptOut makes Newtonsoft.Json include members by default and skip only
    /// those marked JsonIgnore.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public interface IChannelBase
    {
        bool Active { get; set; }
        string ChannelName { get; set; }
        int DistributionTargetID { get; set; }
        string DynamicLanguageID { get; set; }
        long ID { get; set; }
        long MasterChannelID { get; set; }
        bool IsSubchannel { get; set; }
        string Module { get; set; }
        int ObjectTypeID { get; set; }
        int OriginalUpdateFrequency { get; set; }
        string OutputName { get; set; }
        string OutputPath { get; set; }
        string ParentChannelOutputPath { get; set; }
        string RootChannelOutputPath { get; set; }
        bool PublishChannel { get; set; }
        /// <summary>
        /// These two switches are nullable, so each can hold null as well as true and false.
        /// </summary>
        bool? RemoveFailedSlots { get; set; }
        bool? PreviewTemplateInclusion { get; set; }
        int RenderErrorCount { get; set; }
        int? UpdateFrequency { get; set; }
        string VersionFolder { get; set; }
        string VersionFolderSub { get; set; }
        int VirtualSlots { get; set; }
        bool VirtualSlotsEnabled { get; set; }
        IList<ISlot> Slots { get; set; }
        IChannelCacheControl CacheControl { get; set; }
        IDynamicClipOverrides DynamicClipPropertyOverrides { get; set; }
        IChannelRenderResult RenderResult { get; set; }
        IList<long> SubchannelIDs { get; set; }
        ITemplate PreviewTemplate { get; set; }
        ITemplate Template { get; set; }
        IDynamicTemplateConfiguration DynamicTemplateConfiguration { get; set; }
        Encoding Encoding { get; set; }
        IDynamicTokenSettings<IDynamicTokenSettingsToken> DynamicTokenSettings { get; set; }
        /// <summary>
        /// No setter is declared, so through this interface the value can only change via the
        /// SetContentType overloads.
        /// </summary>
        string ContentType { get; }

        string GetContentType();
        void SetContentType(string contentType);
        void SetContentType(int objectTypeID, string subType);
        /// <summary>
        /// The last two overloads take the object type either as an int ID or as the objectType
        /// enum, each paired with a sub type string.
        /// </summary>
        void SetContentType(objectType objectType, string subType);
    }

    public interface IChannelCacheControl
    {
        bool IsCached { get; set; }
        bool IsFromCache { get; set; }
        /// <summary>
        /// The three Use* flags are nullable, unlike IsCached and IsFromCache.
        /// </summary>
        bool? UseChannelCache { get; set; }
        bool? UseClipCache { get; set; }
        bool? UseSlotCache { get; set; }
    }
}
