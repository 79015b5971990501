/*
 * Adds an optional log text to the inherited list of item IDs.
 */
namespace CALLATIA.Structure.Shared;

public sealed class SlotModificationResult : AffectedItemID_List_Result {	
	public string? Log { get; set; }
}
