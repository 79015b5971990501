/*
 * Accumulates the outcome of an import by folding in other IDataResult instances: success is
 * combined across them, and their error, warning and information messages are appended under
 * matching severity keys.
 */
using System;
using System.Collections.Generic;

namespace CALLATIA.Structure.Shared.Data;

public sealed class DataImportResult
    : IDataResult
{
    public TimeSpan Runtime { get; set; }

    public void AppendDataAcquisitionResult(
        string postType
        , IDataResult resultSource
        , bool disposeResultSource = true)
    {
        if (resultSource == null)
        {
            return;
        }

        // Combined by AND, so one failed source makes the whole import fail, and it stays failed.
        this.IsSuccess = this.IsSuccess && resultSource.IsSuccess;
        // The dictionary indexer throws if a key is absent, so the source must hold all three
        // severity keys.
        this.Messages[$"{MessageSeverityType.Errors}"]
            .AddRange(resultSource.Messages[$"{MessageSeverityType.Errors}"]);
        this.Messages[$"{MessageSeverityType.Warnings}"]
            .AddRange(resultSource.Messages[$"{MessageSeverityType.Warnings}"]);
        this.Messages[$"{MessageSeverityType.Information}"]
            .AddRange(resultSource.Messages[$"{MessageSeverityType.Information}"]);
        
        if(disposeResultSource)
        {
            resultSource = null;
        }
    }

    public bool IsSuccess { get; set; } = true;
    /// <summary>
    /// Keys are the enum names as strings, such as "Errors".
    /// </summary>
    public Dictionary<string, List<string>> Messages { get; set; } =
        new()
        {
            { $"{MessageSeverityType.Errors}", new List<string>() },
            { $"{MessageSeverityType.Warnings}", new List<string>() },
            { $"{MessageSeverityType.Information}", new List<string>() }
        };
}
