namespace CALLATIA.DataTransfer
{
    /// <summary>
    /// Registry of remote data sources; the caller hands an implementation in.
    /// </summary>
    public interface IRemoteDataSourceRegistry<T>
    {
    }
}
