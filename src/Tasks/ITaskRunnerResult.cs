/*
 * A task's outcome: success, runtime, message lists grouped under string keys, and log file paths.
 */
namespace CALLATIA.Structure.Shared.Tasks;

public interface ITaskRunnerResult
{
    bool IsSuccess { get; set; }

    TimeSpan Runtime { get; set; }

    Dictionary<string, List<string>> Messages { get; set; }

    List<string> LogFilePaths { get; set; }
}
