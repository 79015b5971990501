/*
 * Variables found in content: a flat isolated list, lists keyed by slot number, and a flag for a
 * channel slot.
 */
namespace CALLATIA.Structure.Shared.Rendering;

public interface IVariablesExtractionResult
{
    bool ContainsChannelSlot { get; set; }

    IList<string> IsolatedVariables { get; set; }

    IDictionary<int, IList<string>> VariablesPerSlot { get; set; }
}
