namespace CALLATIA.DataTransfer
{
    /// <summary>
    /// A data source reached over a remote connection.
    /// </summary>
    public class RemoteDataSource
    {
    }
}
