/*
 * Key/value pair of strings passed along with a render request; both members are required, so the
 * data contract serializer rejects input lacking either.
 */
using System.Runtime.Serialization;

namespace CALLATIA.Structure.Shared.Contracts
{
    [DataContract(
        Name = "var",
        Namespace = "https://schemas.vendor.example/API/2.0/")]
    public sealed class DynamicPassthroughVariable
    {
        /// <summary>
        /// Key
        /// </summary>
        [DataMember(Name = "key", IsRequired = true, Order = 1)]
        public string Key { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        [DataMember(Name = "value", IsRequired = true, Order = 2)]
        public string Value { get; set; }
    }
}
