/*
 * Holds the original variable text and the current split part, both set by the constructor; as a
 * record, two instances with equal strings compare equal.
 */
namespace CALLATIA.Structure.Shared.Engines;

public record VariableAlternative
{
    public string OriginalPotentiallyPipedVariable { get; set; }

    public string CurrentSplitVariable { get; set; }

    public VariableAlternative(string originalPotentiallyPipedVariable, string currentSplitVariable)
    {
        OriginalPotentiallyPipedVariable = originalPotentiallyPipedVariable;
        CurrentSplitVariable = currentSplitVariable;
    }
}
