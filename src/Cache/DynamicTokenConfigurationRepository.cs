/*
 * Holds the process-wide cache of dynamic token configurations; the setter is public so clearing
 * the cache can swap in a fresh instance under the same name.
 */
using CALLATIA.Structure.Shared.DynamicTokens;

namespace CALLATIA.Structure.Shared.Cache
{
    public static class DynamicTokenConfigurationRepository
    {
        public static TypedMemoryCache<IDynamicTokenConfiguration<IDynamicTokenConfigurationToken>> Cache { get; set; } =
            new TypedMemoryCache<IDynamicTokenConfiguration<IDynamicTokenConfigurationToken>>("DynamicTokenConfigurationCache", 0/*debugLevel*/);
    }
}
