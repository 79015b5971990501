using Newtonsoft.Json;
using Serilog;
using syntax.Cache.AppSettings;
using syntax.CollectionFx;
using syntax.DbFx;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CALLATIA.Structure.Shared.Data;

/// <summary>
/// Expected call order: AddOptionsProperty for each extra option, then GenerateOptions, then
/// GetDataAsync with the generated Options. GenerateOptionsResult.IsSuccess reports whether the
/// option count matches the expected count, so callers can check it before loading. The data source
/// registry may be null, so implementations that need a database must handle its absence.
/// </summary>
public interface IDataImporter
{
    /// <summary>
    /// Add a specific option to an option collection. This will modify the options collection prior to GenerateOptions.
    /// </summary>
    /// <param name="optionName">Name of the option to add. Must match the name expected in GenerateOptions.</param>
    /// <param name="optionValue">Value to assign to this option.</param>
    /// <param name="options">Reference to the options collection</param>
    /// <returns>true if successful, else false</returns>
    /// <remarks>
    /// Execution of this method will modify <c>options</c> data. Be sure to call BEFORE GenerateOptions.
    ///</remarks>
    bool AddOptionsProperty(string optionName, object optionValue, ref IDictionary<string, object> options);

    /// <summary>
    /// Adds or normalizes all options required in GetData.
    /// </summary>
    /// <param name="inputOptions">Parameter options, if any. Provided from appsettings or other configuration sources.</param>
    /// <returns>A data dictionary comprised of all of the provided options and default options as necessary.</returns>
    GenerateOptionsResult GenerateOptions
    (IDictionary<string, object>? inputOptions);

    /// <summary>
    /// Performs data load operation based on the options that are expected.
    /// </summary>
    /// <param name="dataSourceRegistry">Registry of the database sources available to the loader.</param>
    /// <param name="httpClientFactory">Factory for the HTTP clients used by the loader.</param>
    /// <param name="options">Parameter data to drive the loader.</param>
    /// <returns>Result of the load operation and any messages that might have resulted.
    /// </returns>
    Task<DataImportResult> GetDataAsync
    (IDataSourceRegistry<System.Data.Common.DbDataSource>? dataSourceRegistry
        , System.Net.Http.IHttpClientFactory httpClientFactory
        , IDictionary<string, object>? options);
}
