using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Threading.Tasks;
using syntax.Cache.AppSettings;
using syntax.DbFx;
using syntax.StringFx;
using syntax.Net.Web;
using System.Data.Common;

namespace CALLATIA.Cache.AppSettings.Backend
{
    /// <summary>
    /// Backend-Specific app settings (register data sources, etc.)
    /// </summary>
    public interface IBackendAppSettingsCache : IBackendAppSettingsCacheBase, IAppSettingsCache
    {
        /// <summary>
        /// Gets (builds) a WebProxy instance if web proxy setting is configured
        /// </summary>
        WebProxy GetProxy();

        /// <summary>
        /// Gets all Web Client URL Configurations
        /// </summary>
        Task<Dictionary<string, Dictionary<string, WebClientParameters>>> GetWebClientConnectionParametersAsync();

        /// <summary>
        /// Get platform settings from remote repository (i.e. SmartStorageFx), and serialize to appSettings.json @ dynamicSettings
        /// </summary>
        Task<string> GetRemoteAndSerializeAsync<T>(string cacheKey, string collectionTypeName, string valueTypeName);
    }

    /// <summary>
    /// Backend-Specific app settings (register data sources, etc.)
    /// </summary>
    public interface IBackendAppSettingsCacheBase : IAppSettingsCache
    {
        /// <summary>
        /// Gets the registry of db data sources
        /// </summary>
        public IDataSourceRegistry<DbDataSource> DataSourceRegistry { get; }

        /// <summary>
        /// Returns explicitly configured (pad.sqlConnectionString) or implicitly configured (Data Source) connection string
        /// </summary>
        string GetDefaultConnectionString();

        /// <summary>
        /// Returns connection string either configured in dynamic settings (pad.connectionStrings) or 
        /// Uses the specified connection string in pad.sqlConnectionStrings if found, otherwise falls back to Azure Smart Storage Fx retrieval
        /// For fallbackConnectionStringName the default connection string can also be specified explicity or implicitly
        /// In all cases NULL should not be returned, if potentially there are two connection strings with the same name
        /// </summary>
        string GetConnectionString(string envOrKeyOrConnectionStringName, string fallbackConnectionStringName = null);

        /// <summary>
        /// Returns remote connection provider
        /// </summary>
        string GetConnectionProvider(string connectionName, string envOrKeyOrConnectionStringName, string fallbackConnectionStringName = null);

        /// <summary>
        /// Returns remote connection provider
        /// </summary>
        string GetConnectionProvider(string connectionName, string sqlConnectionString);

        /// <summary>
        /// Returns explicitly configured (pad.sqlConnectionString) or implicitly configured (Data Source) connection string settings
        /// </summary>
        ConnectionStringSettings GetDefaultConnectionStringSettings();

        /// <summary>
        /// Returns connection settings either configured in dynamic settings (pad.connectionStrings) or 
        /// Uses the specified connection string in pad.sqlConnectionStrings if found, otherwise falls back to Azure Smart Storage Fx retrieval
        /// For fallbackConnectionStringName the default connection string settings can also be specified explicitly
        /// </summary>
        ConnectionStringSettings GetConnectionStringSettings(string envOrKeyOrConnectionStringName, string fallbackConnectionStringName = null);

        /// <summary>
        /// Reads a cached list by key.
        /// </summary>
        IList<T> GetList<T>(string cacheKey);

        Task<IDictionary<TKey, TValue>> GetDictionaryAsync<TKey, TValue>(string cacheKey);

        Task<IDictionary<TKey1, Dictionary<TKey2, TValue>>> GetDictionaryAsync<TKey1, TKey2, TValue>(string cacheKey);

        Task<IDictionary<TKey1, Dictionary<TKey2, Dictionary<TKey3, TValue>>>> GetDictionaryAsync<TKey1, TKey2, TKey3, TValue>(string cacheKey);
        /// <summary>
        /// The deepest level is a List, so this one overload returns several values per four-part
        /// key.
        /// </summary>
        Task<IDictionary<TKey1, Dictionary<TKey2, Dictionary<TKey3, Dictionary<TKey4, List<TValue>>>>>> GetDictionaryAsync<TKey1, TKey2, TKey3, TKey4, TValue>(string cacheKey);
    }
}
