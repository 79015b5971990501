/*
 * Carries a processing status with its message and generated content, error handling entries keyed
 * by status, and data rows as name-to-value dictionaries; both collections start empty.
 */
namespace CALLATIA.Structure.Shared.Data;

public class DataProcessorResult : IDataProcessorResult
{
    public BasicTypes.clipStatus Status { get; set; }
    public string StatusMessage { get; set; }
    public string ClipRenderGeneratedContent { get; set; }
    public Dictionary<BasicTypes.clipStatus, DataProcessorResultErrorHandling> ErrorHandling { get; set; } = new Dictionary<BasicTypes.clipStatus, DataProcessorResultErrorHandling>();
    public List<IDictionary<string, object>> Data { get; set; } = new List<IDictionary<string, object>>();
}
