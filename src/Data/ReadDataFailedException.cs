/*
 * Sealed exception whose only content is the message it receives.
 */
namespace CALLATIA.Structure.Shared.Data;

public sealed class ReadDataFailedException : Exception
{
    public ReadDataFailedException(string message) : base(message)
    {
    }
}
