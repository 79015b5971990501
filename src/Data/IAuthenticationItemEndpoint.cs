namespace CALLATIA.Structure.Shared.Data
{
    /// <summary>
    /// Interface for Endpoints
    /// </summary>
    /// <remarks>
    /// Only Token is implemented currently. The others can be present in the XML Settings, but ignored.
    /// </remarks>
    public interface IAuthenticationItemEndpoint
    {
        /// <summary>
        /// Authorization server (https://login.microsoftonline.com/{tenantId}/oauth2/v2.0/authorize or https://fqdn/_matrix/client/v3/login)
        /// </summary>
        string BaseUrl { get; set; }

        /// <summary>
        /// Discovery endpoint configuration (optional, if you don't provide it default will be used by AuthenticationServiceImplementation)
        /// (https://login.microsoftonline.com/common/.well-known/openid-configuration)
        /// </summary>
        string Discovery { get; set; }

        /// <summary>
        /// Token introspection verification (optional, if you don't provide it default will be used by AuthenticationServiceImplementation)
        /// </summary>
        string Introspect { get; set; }

        /// <summary>
        /// Token endpoint to request the token (optional, if you don't provide it default will be used by AuthenticationServiceImplementation)
        /// (https://login.microsoftonline.com/{tenantId}/oauth2/token or https://fqdn/_matrix/client/v3/login)
        /// </summary>
        string Token { get; set; }
    }
}
