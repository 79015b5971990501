using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Net.Http;
using struc = CALLATIA.Structure.Shared;

namespace CALLATIA.Structure.Shared.Data
{
    /// <summary>
    /// Settings are keyed by connection ID and held in a concurrent dictionary, because tokens may
    /// be requested from parallel render tasks.
    /// </summary>
    public interface IApiTokenInMemoryClient
    {
        /// <summary>
        /// Dictionary to store API settings
        /// </summary>
        /// <remarks>
        /// Dictionary(int connectionID, AuthenticationItem settings as stored in the repo)
        /// Implemented in Rendering to be able to populate the necessary values at startup time
        /// </remarks>
        ConcurrentDictionary<int, AuthenticationItem> AuthSettingsByConnection { get; set; }

        IHttpClientFactory HttpClientFactory { get; }

        /// <summary>
        /// Looks up the connection's settings in AuthSettingsByConnection to obtain a token.
        /// </summary>
        Task<string> GetApiToken(int connectionId);
    }
}
