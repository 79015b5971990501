/*
 * Lets a type be handed the backend app settings cache through a settable property.
 */
using syntax.Cache.AppSettings;
using syntax.StringFx;

namespace CALLATIA.Cache.AppSettings.Backend
{
    public interface IBackendAppSettingsCacheConsumer
    {
        IBackendAppSettingsCache AppSettingsCache { get; set; }
    }
}
