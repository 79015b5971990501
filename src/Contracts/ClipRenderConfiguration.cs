/*
 * Data contract for one clip inside a slot, naming it by interface ID, service ID and URL, all
 * optional strings for the data contract serializer.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared.Contracts
{
    /// <summary>
    /// OptOut has Json.NET serialize all public properties rather than only the DataMember ones.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    [DataContract(
        Name = "clip",
        Namespace = "https://schemas.vendor.example/API/2.0/")]
    public sealed class ClipRenderConfiguration
    {
        /// <summary>
        /// InterfaceID
        /// </summary>
        [DataMember(Name = "interfaceId", IsRequired = false, Order = 1)]
        public string InterfaceID { get; set; }

        /// <summary>
        /// ServiceID
        /// </summary>
        [DataMember(Name = "serviceId", IsRequired = false, Order = 2)]
        public string ServiceID { get; set; }

        /// <summary>
        /// Url
        /// </summary>
        [DataMember(Name = "url", Order = 3)]
        public string Url { get; set; }
    }
}
