/*
 * RunTask takes an options dictionary, database and remote data source registries and an optional
 * cancellation token, and returns an ITaskRunnerResult. GenerateOptions and AddOptionsProperty
 * work on option dictionaries.
 */
using syntax.DbFx;
using System.Data.Common;
using CALLATIA.DataTransfer;

namespace CALLATIA.Structure.Shared.Tasks;

public interface ITaskRunner
{
    /// <summary>
    /// Receives the options by ref, so the method can replace the caller's dictionary reference.
    /// </summary>
    bool AddOptionsProperty(string optionName, object optionValue, ref IDictionary<string, object> options);

    TaskOptionsGenerationStatus GenerateOptions(IDictionary<string, object> inputOptions);

    Task<ITaskRunnerResult> RunTask(IDataSourceRegistry<DbDataSource> dataSourceRegistry,
        IRemoteDataSourceRegistry<RemoteDataSource> remoteDataSourceRegistry,
        IDictionary<string, object> options,
        CancellationToken? ct = default);
}
