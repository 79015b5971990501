using System.Collections.Generic;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Data
{
    /// <summary>
    /// Interface for OauthToken
    /// </summary>
    public interface IAuthenticationItem
    {
        /// <summary>
        /// Authentication scheme (Ex: Oauth, Basic, Custom)
        /// </summary>
        AuthenticationScheme AuthenticationScheme { get; set; }

        /// <summary>
        /// Authentication flow (ClientCredential, Code, Code+PKCE, Implicit, None)
        /// </summary>
        /// <remarks>Currently only ClientCredential is implemented</remarks>
        AuthenticationFlow AuthenticationFlow { get; set; }

        /// <summary>
        /// Authentication mode (Static, Dynamic)
        /// </summary>
        AuthenticationMode AuthenticationMode { get; set; }

        /// <summary>
        /// Client id for third party credentials
        /// </summary>
        string Client_id { get; set; }

        /// <summary>
        /// Client secret for third party credentials
        /// </summary>
        string Client_secret { get; set; }

        /// <summary>
        /// Authentication endpoint
        /// </summary>
        AuthenticationItemEndpoint Endpoint { get; set; }

        /// <summary>
        /// Grant type (authorization_code, client_credentials, refresh_token, password, urn:ietf:params:oauth:grant-type:token-exchange)
        /// </summary>
        string Grant_type { get; set; }

        /// <summary>
        /// Scopes are optional, but valid only in Oauth AuthenticationScheme
        /// </summary>
        List<string> Scopes { get; set; }
    }
}
