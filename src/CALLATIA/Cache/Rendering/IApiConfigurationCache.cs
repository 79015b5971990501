/*
 * Contract for a string-keyed store whose values are concurrent dictionaries mapping integer keys
 * to ApiMethod entries, with lookup, indexer and add-if-absent.
 */
using System.Collections.Concurrent;
using static CALLATIA.Structure.Shared.BasicTypes;
using Serilog;

namespace CALLATIA.Cache.Rendering
{
    /// <summary>
    /// Interface for managing API configurations
    /// </summary>
    public interface IApiConfigurationCache
    {
        bool ContainsKey(string key);
        ConcurrentDictionary<int, ApiMethod> this[string index] { get; set; }
        bool TryAdd(string key, ConcurrentDictionary<int, ApiMethod> value);
    }
}
