/*
 * Holds a base address plus the discovery, token and introspection endpoint values of one
 * authentication setup.
 */
using CALLATIA.Structure.Shared.Data;

namespace CALLATIA.Structure.Shared
{
    public sealed class AuthenticationItemEndpoint : IAuthenticationItemEndpoint
    {
        public string BaseUrl { get; set; }

        public string Discovery { get; set; }

        public string Token { get; set; }

        public string Introspect { get; set; }
    }
}
