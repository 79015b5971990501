namespace CALLATIA.DataTransfer.Common
{
    /// <summary>
    /// Marks a transferred object that may be sorted.
    /// </summary>
    public interface ISortableDataTransferObject
    {
    }
}
