/*
 * Wraps a single string name so it can be returned as one result object.
 */
namespace CALLATIA.Structure.Shared {
	public class AffectedItemName_Result {
		public string AffectedItemName { get; set; }
	}
}
