/*
 * Extends a user group with a store ID, an action, and a message that is read from and written to
 * the JSON "error" field.
 */
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared
{
    public sealed class UserGroupResult : UserGroup
    {
        [JsonProperty(PropertyName = "storeID")]
        public string StoreID { get; set; }

        [JsonProperty(PropertyName = "error")]
        public string Message { get; set; }

        public string Action { get; set; }
    }
}
