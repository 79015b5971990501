/*
 * Status returned with an operation: a required OperationStatusCode plus optional message and
 * detail text. The DefaultValue attributes are metadata only and leave Message and Detail null
 * until set.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace CALLATIA.Structure.Shared.Contracts
{
    [DataContract(
        Namespace = "https://schemas.vendor.example/API/2.0/")]
    public sealed class OperationStatusDetail
    {
        /// <summary>
        /// Code
        /// </summary>
        [DataMember(Name = "code", IsRequired = true, Order = 1)]
        public OperationStatusCode Code { get; set; }

        /// <summary>
        /// Message
        /// </summary>
        [DefaultValue("")]
        [DataMember(Name = "message", IsRequired = false, Order = 2)]
        public string Message { get; set; }

        /// <summary>
        /// Detail
        /// </summary>
        [DefaultValue("")]
        [DataMember(Name = "detail", IsRequired = false, Order = 3)]
        public string Detail { get; set; }
    }
}
