/*
 * Severity levels numbered 0 for errors, 1 for warnings and 2 for information.
 */
namespace CALLATIA.Structure.Shared.Tasks;

public enum MessageSeverityType : int
{
    Errors = 0,

    Warnings = 1,

    Information = 2,
}
