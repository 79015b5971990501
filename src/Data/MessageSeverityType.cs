/*
 * Severities whose names, converted to strings, key the result message dictionaries.
 */
namespace CALLATIA.Structure.Shared.Data;

public enum MessageSeverityType
{
    Errors = 0,
    Warnings = 1,
    Information = 2,
}
