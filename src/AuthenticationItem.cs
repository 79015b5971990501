/*
 * Carries the settings for one authentication setup: scheme, flow and mode, a client factory ID,
 * client credentials, grant type, requested scopes, and the endpoint addresses held in an
 * AuthenticationItemEndpoint.
 */
using System.Collections.Generic;
using CALLATIA.Structure.Shared.Data;

namespace CALLATIA.Structure.Shared
{
    public sealed class AuthenticationItem : IAuthenticationItem
    {
        public BasicTypes.AuthenticationScheme AuthenticationScheme { get; set; }

        public BasicTypes.AuthenticationFlow AuthenticationFlow { get; set; }

        public BasicTypes.AuthenticationMode AuthenticationMode { get; set; }

        public string ClientFactoryId { get; set; }

        public string Client_id { get; set; }

        public string Client_secret { get; set; }

        public string Grant_type { get; set; }

        /// <summary>
        /// Null unless assigned, because nothing here creates the list.
        /// </summary>
        public List<string> Scopes { get; set; }

        public AuthenticationItemEndpoint Endpoint { get; set; }
    }
}
