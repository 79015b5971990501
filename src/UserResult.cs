/*
 * Extends User with result data: preferred role and group IDs, login provider, last activity,
 * creation and modification times, store, customer, action, error message and success flag. It can
 * be built empty or copied from an existing User.
 */
using Newtonsoft.Json;
using System;

namespace CALLATIA.Structure.Shared
{
    public sealed class UserResult : User
    {
        #region Resultproperties

        [JsonProperty(PropertyName = "userRolePreferredID")]
        public long UserRolePreferredID { get; set; }

        [JsonProperty(PropertyName = "userGroupPreferredID")]
        public long UserGroupPreferredID { get; set; }

        /// <summary>
        /// JsonIgnore takes precedence, so the JsonProperty name has no effect and this value is
        /// neither read nor written in JSON.
        /// </summary>
        [JsonIgnore]
        [JsonProperty(PropertyName = "delegatedLoginProviderID")]
        public string DelegatedLoginProviderID { get; set; }

        public string DelegatedLoginProviderName { get; set; }

        public string LastLogin { get; set; }

        public string LastAction { get; set; }

        [JsonIgnore]
        public string LastActionOnChannel { get; set; }

        [JsonIgnore]
        public string LastActionOnClip { get; set; }

        [JsonIgnore]
        public string LastActionOnTemplate { get; set; }

        public DateTime CreatedDate { get; set; }

        public DateTime ModifiedDate { get; set; }

        [JsonProperty(PropertyName = "storeID")]
        public string StoreID { get; set; }

        public string PmGroup { get; set; }

        [JsonProperty(PropertyName = "customerID")]
        public string CustomerID { get; set; }

        public string Action { get; set; }

        [JsonProperty(PropertyName = "error")]
        public string Message { get; set; }

        public bool Success { get; set; }

        #endregion

        #region Constructors

        public UserResult() { }

        /// <summary>
        /// Copies ID, names, email, and role and group IDs, but not Password. Every result property
        /// keeps its default value. A null user throws on the first access.
        /// </summary>
        public UserResult(User user)
        {
            ID = user.ID;
            UserName = user.UserName;
            FirstName = user.FirstName;
            FamilyName = user.FamilyName;
            Email = user.Email;
            UserRoleIDs = user.UserRoleIDs;
            UserGroupIDs = user.UserGroupIDs;
        }

        #endregion

    }
}
