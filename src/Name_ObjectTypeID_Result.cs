/*
 * Holds a name and an object type ID, with the ID serialised by Json.NET as "objectTypeID".
 */
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared {
	public class Name_ObjectTypeID_Result {
		public string? Name { get; set;	}

		[JsonProperty(PropertyName = "objectTypeID")]
		public int ObjectTypeID { get; set; }
	}
}
