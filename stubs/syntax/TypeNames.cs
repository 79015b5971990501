// Stand-in for the maker's framework: types that the library only names, with no members called.
namespace syntax.ObjectFx
{
    public interface IObjectTree<T>
    {
    }
}

namespace syntax.Cache.AppSettings
{
    public interface IAppSettingsCache
    {
    }
}

namespace syntax.Net.Web
{
    public interface IWebClientResultDetail
    {
    }

    public class WebClientParameters
    {
    }
}

namespace syntax.Net.Resilience
{
    public interface IResiliencePolicyRegistry
    {
    }
}

namespace syntax.Security.Authorization
{
    public interface IHttpTokenService
    {
    }
}
