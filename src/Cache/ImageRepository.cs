/*
 * Process-wide cache of image bytes whose default policy is empty options, so entries do not
 * expire unless a policy is passed per call.
 */
using Microsoft.Extensions.Caching.Memory;

namespace CALLATIA.Structure.Shared.Cache
{
    public static class ImageRepository
    {
        public static TypedMemoryCache<byte[]> Cache { get; set; } =
            new TypedMemoryCache<byte[]>("ImageCache", 0/*debugLevel*/, null, new MemoryCacheEntryOptions());
    }
}
