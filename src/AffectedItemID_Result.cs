/*
 * Wraps a single long ID so it can be returned as one result object.
 */
namespace CALLATIA.Structure.Shared {
	public class AffectedItemID_Result {
		public long AffectedItemID { get; set; }
	}
}
