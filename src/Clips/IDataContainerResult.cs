/*
 * Pairs a success flag with the data processor result that one data container produced.
 */
using CALLATIA.Structure.Shared.Data;

namespace CALLATIA.Structure.Shared.Clips
{
    public interface IDataContainerResult
    {
        bool Success { get; set; }
        IDataProcessorResult DataProcessorResult { get; set; }
    }
}
