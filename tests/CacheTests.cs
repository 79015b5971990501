/*
 * Exercises TypedMemoryCache and the static repository caches: listing keys, plain and conditional
 * sets, load-once lookups, and Clear, which returns the removed keys and swaps a new empty cache
 * into the repository. A last test covers ApiConfigurationCache keeping the first value stored
 * under a key.
 */
using System.Collections.Concurrent;
using CALLATIA.Cache.Rendering;
using CALLATIA.Structure.Shared.Cache;
using Microsoft.Extensions.Caching.Memory;
using Xunit;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Tests
{
    public class CacheTests
    {
        [Fact]
        public void ListGivesTheHeldKeysUpToTheLimit()
        {
            var cache = new TypedMemoryCache<string>("TestCache", 0);
            cache.Set("a", "1");
            cache.Set("b", "2");
            cache.Set("c", "3");

            // A limit of 0 lists every key in no set order, hence the sort; a limit of 2 stops
            // after two of the three.
            Assert.Equal(new[] { "a", "b", "c" }, cache.List(0).OrderBy(k => k));
            Assert.Equal(2, cache.List(2).Count());
        }

        [Fact]
        public void GetAndSetGiveHitsAndMisses()
        {
            var cache = new TypedMemoryCache<string>("TestCache", 2);
            cache.Set("a", () => "1");
            // SetIfNotPresent leaves "a" as the factory set it and only adds "b".
            cache.SetIfNotPresent("a", "other");
            cache.SetIfNotPresent("b", "2");

            Assert.Equal("1", cache.Get("a"));
            Assert.Equal("2", cache.Get("b"));
            Assert.Null(cache.Get("missing"));
            // The out form reports a miss as false with a null value.
            Assert.False(cache.Get("missing", out string missing));
            Assert.Null(missing);
        }

        [Fact]
        public void GetOrSetLoadsOnceAndIsTrueOnlyOnAHit()
        {
            var cache = new TypedMemoryCache<string>("TestCache", 0);
            int loads = 0;

            Assert.False(cache.GetOrSet("a", () => (++loads).ToString(), out string first));
            // The second call finds the cached value, so the loader runs once and both results are
            // "1".
            Assert.True(cache.GetOrSet("a", () => (++loads).ToString(), out string second));

            Assert.Equal(("1", "1", 1), (first, second, loads));
        }

        [Fact]
        public void ClearRegeneratesTheRepositoryCaches()
        {
            var images = ImageRepository.Cache;
            images.Set("logo", new byte[] { 1 });
            images.Set("icon", new byte[] { 2 });

            // Clear(0) returns the keys it removed and replaces ImageRepository.Cache, so the old
            // reference is no longer the repository's cache.
            var cleared = images.Clear(0);

            Assert.Equal(new[] { "icon", "logo" }, cleared.OrderBy(k => k));
            Assert.NotSame(images, ImageRepository.Cache);
            Assert.Equal((0, "ImageCache", 0), (ImageRepository.Cache.GetCount(), ImageRepository.Cache.Name, ImageRepository.Cache.DebugLevel));
            // The replacement keeps the name ImageCache, starts empty and shares the entry options
            // object of the cache it replaced.
            Assert.Same(images.DefaultMemoryCacheEntryOptions, ImageRepository.Cache.DefaultMemoryCacheEntryOptions);

            var tokens = DynamicTokenConfigurationRepository.Cache;
            tokens.Clear();
            Assert.NotSame(tokens, DynamicTokenConfigurationRepository.Cache);
            Assert.Equal("DynamicTokenConfigurationCache", DynamicTokenConfigurationRepository.Cache.Name);
        }

        [Fact]
        public void OtherRepositoriesCannotBeCleared()
        {
            // Assert.Throws matches the type exactly, so each of these three must throw a plain
            // Exception.
            Assert.Throws<Exception>(() => ChannelRepository.Cache.Clear());
            Assert.Throws<Exception>(() => ClipRepository.Cache.Clear(0));
            Assert.Throws<Exception>(() => ObjectReferenceRepository.Cache.Clear());
        }

        [Fact]
        public void ApiConfigurationCacheKeepsTheFirstGroup()
        {
            var cache = new ApiConfigurationCache();
            var first = new ConcurrentDictionary<int, ApiMethod>();

            // TryAdd succeeds only for a new key, so the first dictionary stays stored, and an
            // unknown key throws on the indexer.
            Assert.True(cache.TryAdd("api", first));
            Assert.False(cache.TryAdd("api", new ConcurrentDictionary<int, ApiMethod>()));

            Assert.True(cache.ContainsKey("api"));
            Assert.Same(first, cache["api"]);
            Assert.Throws<KeyNotFoundException>(() => cache["other"]);
        }
    }
}
