/*
 * Lists operation status codes, exposed by DataContract under the name operationStatusCode. OK is
 * zero, the errors are negative, and Warning is the only positive value.
 */
using System.Runtime.Serialization;

namespace CALLATIA.Structure.Shared.Contracts
{
    [DataContract(Name = "operationStatusCode")]
    public enum OperationStatusCode
    {
        [EnumMember]
        OK = 0,
        [EnumMember]
        Error = -1,
        [EnumMember]
        ServerError = -500,
        [EnumMember]
        ChannelGenerationNullResult = -903,
        [EnumMember]
        ChannelGenerationError = -905,
        [EnumMember]
        PassthroughVariablesReplacementError = -907,
        [EnumMember]
        Warning = 2,
    }
}
