/*
 * Data contract returned by the channel generator: the output file as a Base64 string plus an
 * operation status, both marked required for the data contract serializer.
 */
using CALLATIA.Structure.Shared.Contracts;
using System.Runtime.Serialization;

namespace CALLATIA.Structure.Shared.Contracts
{
    [DataContract(
        Namespace = "https://schemas.vendor.example/API/2.0/")]
    public sealed class ChannelGeneratorResult
    {
        /// <summary>
        /// Output file as Base64
        /// </summary>
        [DataMember(Name = "result", IsRequired = true, Order = 1)]
        public string Result { get; set; }

        /// <summary>
        /// Task result status
        /// </summary>
        [DataMember(Name = "operationStatus", IsRequired = true, Order = 2)]
        public OperationStatusDetail Status { get; set; }
    }
}
