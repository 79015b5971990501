using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace CALLATIA.Structure.Shared.Contracts
{
    /// <summary>
    /// The token reply. ExpirationDate does not go over the wire directly; it is carried as the
    /// formatted string in ExpirationDateString.
    /// </summary>
    [DataContract(
        Namespace = "https://schemas.vendor.example/API/2.0/")]
    public sealed class JwtAccessToken
    {
        /// <summary>
        /// Token
        /// </summary>
        [DataMember(Name = "token", IsRequired = true, Order = 1)]
        public string Token { get; set; }

        /// <summary>
        /// Issuer
        /// </summary>
        [DataMember(Name = "issuer", IsRequired = true, Order = 2)]
        public string Issuer { get; set; }

        /// <summary>
        /// expirationDate
        /// </summary>
        [IgnoreDataMember]
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// ExpirationDate
        /// </summary>
        [DataMember(Name = "expirationDate", IsRequired = true, Order = 3)]
        private string ExpirationDateString { get; set; }

        /// <summary>
        /// Success
        /// </summary>
        [DataMember(Name = "success", IsRequired = false, Order = 4)]
        public bool Success { get; set; }

        /// <summary>
        /// Message
        /// </summary>
        [DataMember(Name = "message", IsRequired = false, Order = 5)]
        public string Message { get; set; }

        /// <summary>
        /// Fills the wire string just before serialization. A missing date is sent as an empty
        /// string, because the member is required and cannot be left out.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            if (!ExpirationDate.HasValue)
            {
                this.ExpirationDateString = "";
                return;
            }
            // Always invariant culture and in UTC. For example, 2024-03-05 14:07:09 UTC is written
            // as "2024-03-05T14:07:09Z"; a local or unspecified date is converted to UTC first.
            this.ExpirationDateString = ExpirationDate.Value.ToUniversalTime().ToString(
                "yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Runs after deserialization and turns the wire string back into ExpirationDate. An empty
        /// or missing string yields null.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            if (string.IsNullOrEmpty(this.ExpirationDateString))
            {
                this.ExpirationDate = null;
                return;
            }
            // Accepts only this exact format, read as UTC. Any other text throws a FormatException
            // during deserialization.
            this.ExpirationDate = DateTime.ParseExact(
                this.ExpirationDateString, "yyyy-MM-ddTHH:mm:ssZ",
                CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
        }
    }
}
