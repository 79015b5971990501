using Newtonsoft.Json;


namespace CALLATIA.Structure.Shared
{
    /// <summary>
    /// Class containing a result from user group (foldergroup) create action.
    /// </summary>
    public class UserGroup
    {
        /// <summary>
        /// Gets or sets the ID of the newly created user group.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long ID { get; set; }

        /// <summary>
        /// Gets or sets the ID of the parent user group.
        /// </summary>
        [JsonProperty(PropertyName = "parentID")]
        public long ParentID { get; set; }

        /// <summary>
        /// Gets or sets the name of the user group.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the alias of the user group.
        /// </summary>
        public string Alias { get; set; }

        /// <summary>
        /// Gets or sets the description of the user group .
        /// </summary>
        public string Description { get; set; }

    }
}
