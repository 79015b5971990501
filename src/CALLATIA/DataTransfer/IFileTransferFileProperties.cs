namespace CALLATIA.DataTransfer
{
    /// <summary>
    /// Properties of a file handed to a file transfer.
    /// </summary>
    public interface IFileTransferFileProperties
    {
    }
}
