/*
 * Returned by IEngine.ReplaceVariablesAsync; reports success, whether a variable was replaced, and
 * the resulting content.
 */
namespace CALLATIA.Structure.Shared.Rendering;

public interface IOperationResult
{
    bool IsVariableReplaced { get; set; }

    bool IsSuccess { get; set; }

    string Content { get; set; }
}
