/*
 * Sealed exception that carries only a message, nothing else.
 */
namespace CALLATIA.Structure.Shared.Data;

public sealed class DataAcquisitionFailedException : Exception
{
    public DataAcquisitionFailedException(string message) : base(message)
    {
    }
}
