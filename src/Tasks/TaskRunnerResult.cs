/*
 * Accumulates the result of a task run: overall success, log file paths, runtime, and messages
 * grouped under error, warning and information keys. Another result can be merged in, which
 * combines the success flags and appends the other result's messages.
 */
using System;
using System.Collections.Generic;

namespace CALLATIA.Structure.Shared.Tasks
{
    public class TaskRunnerResult : ITaskRunnerResult
    {
        public bool IsSuccess { get; set; } = true;

        public List<string> LogFilePaths { get; set; } = new List<string>();

        public TimeSpan Runtime { get; set; }

        /// <summary>
        /// The keys are the enum names as strings, so every instance starts with all three lists
        /// present and the merge can index them directly.
        /// </summary>
        public Dictionary<string, List<string>> Messages { get; set; } = new Dictionary<string, List<string>>
        {
            { $"{MessageSeverityType.Errors}", new List<string>() },
            { $"{MessageSeverityType.Warnings}", new List<string>() },
            { $"{MessageSeverityType.Information}", new List<string>() }
        };

        public void AppendDataAcquisitionResult(ITaskRunnerResult resultSource, bool disposeResultSource =  true)
        {
            if (resultSource == null)
                return;

            // The merged result stays successful only if both were successful, so one failure
            // marks the whole result as failed.
            IsSuccess = IsSuccess && resultSource.IsSuccess;

            // The source must contain all three keys, or the indexer throws. LogFilePaths and
            // Runtime are not merged.
            Messages[$"{MessageSeverityType.Errors}"].AddRange(resultSource.Messages[$"{MessageSeverityType.Errors}"]);
            Messages[$"{MessageSeverityType.Warnings}"].AddRange(resultSource.Messages[$"{MessageSeverityType.Warnings}"]);
            Messages[$"{MessageSeverityType.Information}"].AddRange(resultSource.Messages[$"{MessageSeverityType.Information}"]);

            if (disposeResultSource)
                resultSource = null;
        }
    }
}
