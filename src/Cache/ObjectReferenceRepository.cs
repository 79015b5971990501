/*
 * Holds the process-wide cache of string-to-string dictionaries, using TypedMemoryCache's default
 * 30-minute sliding expiration and no debug logging.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Caching.Memory;
using syntax.Cache.AppSettings;

namespace CALLATIA.Structure.Shared.Cache
{
    public static class ObjectReferenceRepository
    {
        public static TypedMemoryCache<Dictionary<string, string>> Cache { get; private set; } =
            new TypedMemoryCache<Dictionary<string, string>>("ObjectReferenceCache", 0/*debugLevel*/);
    }
}
