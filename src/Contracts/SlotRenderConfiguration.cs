/*
 * One slot of a channel render, holding its clips in order; ChannelRenderConfiguration walks these
 * clips when flattening slots.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared.Contracts
{
    [JsonObject(MemberSerialization.OptOut)]
    [DataContract(
        Name = "slot",
        Namespace = "https://schemas.vendor.example/API/2.0/")]
    public sealed class SlotRenderConfiguration : TExtensibleDataObject
    {
        /// <summary>
        /// Clips
        /// </summary>
        [DataMember(Name = "clips", Order = 3)]
        public List<ClipRenderConfiguration> Clips { get; set; }     
    }
}
