/*
 * Keeps a thread-safe map from string keys to inner maps of int to ApiMethod, offering lookup,
 * add-if-absent and indexed read and overwrite.
 */
using System.Collections.Concurrent;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Cache.Rendering;

public sealed class ApiConfigurationCache : IApiConfigurationCache
{
    private readonly ConcurrentDictionary<string, ConcurrentDictionary<int, ApiMethod>> Repository;

    public ApiConfigurationCache()
    {
        Repository = new ConcurrentDictionary<string, ConcurrentDictionary<int, ApiMethod>>();
    }

    public bool ContainsKey(string key)
    {
        return Repository.ContainsKey(key);
    }

    public bool TryAdd(string key, ConcurrentDictionary<int, ApiMethod> value)
    {
        // Returns false and keeps the existing inner map when the key is already present.
        return Repository.TryAdd(key, value);
    }

    public ConcurrentDictionary<int, ApiMethod> this[string index]
    {
        // Throws KeyNotFoundException for an absent key, so check ContainsKey or use TryAdd first.
        get { return Repository[index]; }
        // Inserts the key or replaces its inner map without any check.
        set { Repository[index] = value; }
    }
}
