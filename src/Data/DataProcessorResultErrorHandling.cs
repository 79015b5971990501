/*
 * Enumerates how a data processor error is handled, with None as zero.
 */
namespace CALLATIA.Structure.Shared.Data
{
    public enum DataProcessorResultErrorHandling
    {
        None = 0,
        IgnoreError_ProceedProcess = 1,
        IgnoreError_ExitProcess = 2,
        TreatWarningAsError = 3,
    }
}
