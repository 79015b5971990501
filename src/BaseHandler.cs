/*
 * Gives handlers a common base holding the app-settings cache, the translations and a SQL
 * connection string read once from that cache at construction.
 */
using CALLATIA.Structure.Shared.Data;
using CALLATIA.Cache.AppSettings.Backend;

using Serilog;

namespace CALLATIA.Structure.Shared;

/// <summary>
/// Base class for handler assemblies
/// </summary>
public class BaseHandler : IBackendAppSettingsCacheConsumer {
    protected ITranslations Translations;
    public IBackendAppSettingsCache? AppSettingsCache { get; set; }
    protected string SqlConnectionString;

    private BaseHandler() { }

    /// <summary>
    /// Normal c'tor.
    /// </summary>
    /// <param name="appSettingsCache">The cache service to use</param>
    public BaseHandler(IBackendAppSettingsCache appSettingsCache, ITranslations translations) {
        this.AppSettingsCache = appSettingsCache;
        this.Translations = translations;

        // With no cache the connection string is set to empty instead of staying null, and the
        // cache lookup below is skipped.
        if(this.AppSettingsCache == null) {
            this.SqlConnectionString = string.Empty;
            return;
        }

        this.SqlConnectionString = AppSettingsCache.GetDefaultConnectionString();
    }
}
