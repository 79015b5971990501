// Stand-in for the maker's framework (namespace syntax.CollectionFx): the dictionary helper that the
// library calls, and nothing else.
namespace syntax.CollectionFx
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// A new dictionary with keys and values swapped; a value that occurs twice throws ArgumentException.
        /// </summary>
        public static Dictionary<TValue, TKey> InvertDictionary<TKey, TValue>(this IDictionary<TKey, TValue> dictionary)
        {
            var inverted = new Dictionary<TValue, TKey>();
            foreach (KeyValuePair<TKey, TValue> pair in dictionary)
                inverted.Add(pair.Value, pair.Key);
            return inverted;
        }
    }
}
