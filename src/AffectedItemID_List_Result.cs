/*
 * Wraps a settable list of long IDs so it can be returned as one result object.
 */
using System.Collections.Generic;

namespace CALLATIA.Structure.Shared {
	public class AffectedItemID_List_Result {
		public List<long> AffectedItemIDs { get; set; }
	}
}
