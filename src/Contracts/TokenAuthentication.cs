/*
 * Credentials contract holding a user ID and password as required strings; the data contract
 * serializer fails on input lacking either.
 */
using System.Runtime.Serialization;

namespace CALLATIA.Structure.Shared.Contracts
{
    [DataContract(
        Namespace = "https://schemas.vendor.example/API/2.0/")]
    public sealed class TokenAuthentication
    {
        /// <summary>
        /// UserID
        /// </summary>
        [DataMember(Name = "userID", IsRequired = true, Order = 1)]
        public string UserID { get; set; }

        /// <summary>
        /// Password
        /// </summary>
        [DataMember(Name = "password", IsRequired = true, Order = 2)]
        public string Password { get; set; }
    }
}
