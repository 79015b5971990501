/*
 * User record for JSON through Newtonsoft.Json. Most properties use lowercase names, FamilyName
 * maps to "lastname", and Email and Password keep their property names. Role and group IDs are
 * held as strings.
 */
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared
{
   public class User
    {

        [JsonProperty(PropertyName = "id")]
        public int ID { get; set; }

        [JsonProperty(PropertyName = "username")]
        public string UserName { get; set; }

        [JsonProperty(PropertyName = "firstname")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "lastname")]
        public string FamilyName { get; set; }

        public string Email { get; set; }

        public string Password { get; set; }

        [JsonProperty(PropertyName = "userRoleIDs")]
        public string UserRoleIDs { get; set; }

        [JsonProperty(PropertyName = "userGroupIDs")]
        public string UserGroupIDs { get; set; }

    }
}
