namespace CALLATIA.DataTransfer.Common
{
    /// <summary>
    /// Marks an object that is transferred between the back end and its clients.
    /// </summary>
    public interface IDataTransferObject
    {
    }
}
