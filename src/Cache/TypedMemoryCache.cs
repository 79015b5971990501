using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using Microsoft.Extensions.Caching.Memory;
using Serilog;
using CALLATIA.Structure.Shared.DynamicTokens;
using CALLATIA.Structure.Shared.Clips;
using CALLATIA.Structure.Shared.Channels;

namespace CALLATIA.Structure.Shared.Cache
{
    /// <summary>
    /// Types of cache expiration available
    /// </summary>
    public enum ExpirationStrategy
    {
        Absolute,
        Sliding
    }

    /// <summary>
    /// Generic interface implementing operations used by the TypedMemoryCache class
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface ITypedMemoryCache<T>
        where T : class
    {
        string Name { get; }
        int DebugLevel { get; }
        void Clear();
        IEnumerable<string> Clear(int returnLimit);
        void DisposeAndRegenerate(ITypedMemoryCache<T> cache);
        T Get(string key);
        bool Get(string key, out T returnItem);
        IEnumerable<string> List(int returnLimit);
        void SetIfNotPresent(string key, T cacheItem);
    }

    /// <summary>
    /// Typed in-memory cache
    /// </summary>
    public class TypedMemoryCache<T> : MemoryCache, ITypedMemoryCache<T>
    where T : class
    {
        private readonly object oLock;

        // The default policy used to cache something if no policy is provided
        public MemoryCacheEntryOptions DefaultMemoryCacheEntryOptions { get; private set; }
        public int DebugLevel { get; private set; }
        public string Name { get; private set; }

        public TypedMemoryCache(string name, int debugLevel, NameValueCollection nvc = null, MemoryCacheEntryOptions policy = null) : base(new MemoryCacheOptions())
        {
            // Set a default cache entry policy
            DefaultMemoryCacheEntryOptions = policy ?? CreateCacheItemPolicy(ExpirationStrategy.Sliding, 0, 30, 0);
            this.DebugLevel = debugLevel;
            this.Name = name;
            this.oLock = new object();
        }

        /// <summary>
        /// Absolute expiry is computed now, so a shared policy object expires every entry using it
        /// at the same moment, however late the entry was added.
        /// </summary>
        public static MemoryCacheEntryOptions CreateCacheItemPolicy(ExpirationStrategy expirationStrategy, int hours, int minutes, int seconds)
        {
            switch (expirationStrategy)
            {
                case ExpirationStrategy.Sliding:
                    // create the cache entry options with a sliding expiration
                    return new MemoryCacheEntryOptions { SlidingExpiration = new TimeSpan(hours, minutes, seconds) };
                default:
                    // create the cache entry options with an absolute expiration relative to the current time
                    return new MemoryCacheEntryOptions { AbsoluteExpiration = DateTimeOffset.UtcNow.Add(new TimeSpan(hours, minutes, seconds)) };
            }
        }

        public T Get(string key)
        {
            // Check if the item exist in cache
            this.TryGetValue(key, out T returnItem);
            // Hits and misses are only logged when DebugLevel is 2 or higher.
            if (this.DebugLevel > 1)
            {
                Log.Information("{0}: \"{1}\" -> {2}{3}", Name, key, ((returnItem == null) ? "MISS" : "HIT"), string.Empty);
            }

            return returnItem;
        }

        public bool Get(string key, out T returnItem)
        {
            this.TryGetValue(key, out returnItem);
            if (this.DebugLevel > 1)
            {
                Log.Information("{0}: \"{1}\" -> {2}{3}", Name, key, ((returnItem == null) ? "MISS" : "HIT"), string.Empty);
            }

            // A stored null and a missing key both return false.
            return (returnItem != null);
        }

        /// <summary>
        /// Sets the cached value
        /// </summary>
        /// <param name="key">The cache key to set</param>
        /// <param name="cacheItem">The value to be stored as a <code>cacheItem</code> object</param>
        /// <param name="policy">A memory cache entry policy can be optionally provided to determine the expiration of the entry</param>
        public void Set(string key, T cacheItem, MemoryCacheEntryOptions policy = null)
        {
            // Use the default policy if none is supplied
            policy = policy ?? DefaultMemoryCacheEntryOptions;


            if (this.DebugLevel > 1)
            {
                Log.Information("{0}: \"{1}\" -> {2}{3}", Name, key, "SET", string.Empty);
            }

            // Locking it probably prevents multiple simultaneous requests to the db 
            // if you were to have say a proper web app
            lock (oLock)
            {
                // Store data in the cache
                CacheExtensions.Set(this, key, cacheItem, policy);
            }
        }

        public void Set(string key, Func<T> getData, MemoryCacheEntryOptions policy = null)
        {
            if (this.DebugLevel > 1)
            {
                Log.Information("{0}: \"{1}\" -> {2}", this.Name, key, "SET");
            }

            // getData runs inside the lock, so a slow loader blocks other writers. The nested Set
            // takes the same lock again, which is allowed because Monitor is re-entrant.
            lock (this.oLock)
            {
                this.Set(key, getData(), policy);
            }
        }

        /// <summary>
        /// Keeps an existing entry. Otherwise it stores cacheItem with the cache's own defaults,
        /// not DefaultMemoryCacheEntryOptions.
        /// </summary>
        public void SetIfNotPresent(string key, T cacheItem)
        {
            // Try to retrieve from the cache
            this.GetOrCreate(key, cacheEntry => cacheItem);
        }

        /// <summary>
        /// Double-checked: the first Get avoids the lock, and the second stops a concurrent caller
        /// from loading the same key again. Returns true only on a cache hit.
        /// </summary>
        public bool GetOrSet(string key, Func<T> getData, out T returnData, MemoryCacheEntryOptions policy = null)
        {
            if (this.Get(key, out returnData)) return true;

            // Locking it probably prevents multiple simultaneous requests to the db 
            // if you were to have say a proper web app
            lock (oLock)
            {
                if (this.Get(key, out returnData)) return true;

                // If not found, retrieve the data from the GetData function
                returnData = getData();

                // Store the updated returnItem in the cache
                this.Set(key, returnData, policy);
            }
            return false;
        }

        public IEnumerable<string> List(int returnLimit)
        {
            return Keys.OfType<string>().Take((returnLimit > 0) ? returnLimit : Int32.MaxValue).ToList();
        }

        #region Regular data cache
        /// <summary>
        /// Generic ObjectReferenceRepository Clear() method: Checks the type of the respective cache and calls the app specific
        /// ClearCache-functions accordingly
        /// </summary>
        public void Clear()
        {
            DisposeAndRegenerate(this);
        }

        public int GetCount()
        {
            return Count;
        }


        /// <summary>
        /// Captures the listed keys before clearing. A returnLimit of zero or below means no limit.
        /// </summary>
        public IEnumerable<string> Clear(int returnLimit)
        {
            var returnItem = List(returnLimit).ToList();
            // This instance is disposed only when it is the one currently held by its repository.
            DisposeAndRegenerate(this);
            return returnItem.Take(Math.Min(returnItem.Count, (returnLimit > 0) ? returnLimit : Int32.MaxValue));
        }
        #endregion

        /// <summary>
        /// Clears the respective cache by disposing it and generating a new cache object
        /// </summary>
        /// <param name="cache"></param>
        public void DisposeAndRegenerate(ITypedMemoryCache<T> cache)
        {
            switch (cache.Name)
            {
                case "ImageCache":
                    {
                        var oldCache = ImageRepository.Cache;
                        ImageRepository.Cache = new TypedMemoryCache<byte[]>(oldCache.Name, debugLevel: oldCache.DebugLevel, policy: oldCache.DefaultMemoryCacheEntryOptions);
                        oldCache.Dispose();
                        break;
                    }
                case "DynamicTokenConfigurationCache":
                    {
                        var oldCache = DynamicTokenConfigurationRepository.Cache;
                        DynamicTokenConfigurationRepository.Cache = new TypedMemoryCache<IDynamicTokenConfiguration<IDynamicTokenConfigurationToken>>(oldCache.Name, debugLevel: oldCache.DebugLevel, policy: oldCache.DefaultMemoryCacheEntryOptions);
                        oldCache.Dispose();
                        break;
                    }
                default:
                    throw new Exception("MemCache: Clear procedure not implementend for Repository " + cache.Name);
            }
        }
    }
}
