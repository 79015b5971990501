/*
 * Base class that stores members the data contract serializer does not recognize in ExtensionData,
 * so they survive a round trip.
 */
using System.Runtime.Serialization;

namespace CALLATIA.Structure.Shared.Contracts
{
    [DataContract(Namespace = "https://schemas.vendor.example/API/2.0/")]
    public class TExtensibleDataObject : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
