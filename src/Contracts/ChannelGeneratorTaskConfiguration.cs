/*
 * Request contract for a channel generation task: the distribution target, optional output name,
 * path and locale, the channels to render and pass-through variables. Channels and variables use
 * the names "channels" and "variables" in both data contract and Json.NET form. Deriving from
 * TExtensibleDataObject keeps members the data contract serializer does not recognize in
 * ExtensionData. The DefaultValue on Locale is metadata only and leaves the property null until it
 * is set.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared.Contracts
{
    /// <summary>
    /// OptOut makes Json.NET serialize every public property, instead of the opt-in behavior it
    /// would otherwise take from the DataContract attribute.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    [DataContract(
        Name = "channelGeneratorTaskConfiguration",
        Namespace = "https://schemas.vendor.example/API/2.0/")]
    public sealed class ChannelGeneratorTaskConfiguration : TExtensibleDataObject
    {
        /// <summary>
        /// DistributionTargetID
        /// </summary>
        [DataMember(Name = "distributionTargetId", IsRequired = true, Order = 1)]
        public int DistributionTargetID { get; set; }

        /// <summary>
        /// OutputName
        /// </summary>
        [DataMember(Name = "outputName", IsRequired = false, Order = 2)]
        public string OutputName { get; set; }
 
        /// <summary>
        /// OutputPath
        /// </summary>
        [DataMember(Name = "outputPath", IsRequired = false, Order = 3)]
        public string OutputPath { get; set; }

        /// <summary>
        /// Locale
        /// </summary>
        [DefaultValue("de-DE")]
        [DataMember(Name = "locale", IsRequired = false, Order = 4)]
        public string Locale { get; set; }

        /// <summary>
        /// ChannelRenderConfiguration
        /// </summary>
        [JsonProperty(PropertyName = "channels")]
        [DataMember(Name = "channels", IsRequired = true, Order = 5)]
        public List<ChannelRenderConfiguration> ChannelRenderConfigurations { get; set; }

        /// <summary>
        /// DynamicVariables
        /// </summary>
        [JsonProperty(PropertyName = "variables")]
        [DataMember(Name = "variables", IsRequired = false, Order = 6)]
        public List<DynamicPassthroughVariable> DynamicVariables { get; set; }
    }
}
