/*
 * Holds a channel-slot flag, a list of isolated variables and variable lists per slot; both
 * collections start null.
 */
namespace CALLATIA.Structure.Shared.Rendering;

public class VariablesExtractionResult : IVariablesExtractionResult
{
    public bool ContainsChannelSlot { get; set; }

    public IList<string> IsolatedVariables { get; set; }

    public IDictionary<int, IList<string>> VariablesPerSlot { get; set; }
}
