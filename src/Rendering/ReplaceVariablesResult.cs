namespace CALLATIA.Structure.Shared.Rendering;

/// <summary> Variable replacement result. </summary>
public struct ReplaceVariablesResult : IOperationResult
{
    /// <summary> Returns if any variable was replaced. </summary>
    public bool IsVariableReplaced { get; set; }

    /// <summary> Returns if the operation succeeded. </summary>
    public bool IsSuccess { get; set; }

    /// <summary> Content in which the variables in Template<see cref="IDataVariable"/> were replaced. </summary>
    public string Content { get; set; }

}
