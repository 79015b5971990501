using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CALLATIA.Structure.Shared {
	/// <summary>
	/// A class to bundle all basic boilerplate Idictionary -> Dictionary pass-through methods <br />
	/// Usage sample: <br />
	/// public class SomeDictionary : BasicIDictionaryImplementation&lt;string, string&gt; { ..YOUR STUFF.. }
	/// </summary>
	/// <typeparam name="TKey">wraped map key type</typeparam>
	/// <typeparam name="TValue">wraped map value type</typeparam>
	public class BasicIDictionaryImplementation<TKey, TValue> : IDictionary<TKey, TValue> {
		/// <summary>
		/// Every virtual member below forwards to this map. Subclasses can replace it or override
		/// single members to add behaviour.
		/// </summary>
		protected IDictionary<TKey, TValue> WrappedDictionary;

		/// <summary>
		/// default c'tor
		/// </summary>
		public BasicIDictionaryImplementation() {
			WrappedDictionary = new Dictionary<TKey, TValue>();
		}

		/// <param name="capacity">The initial number of elements that the BasicIDictionaryImplementation can contain.</param>
		public BasicIDictionaryImplementation(int capacity) {
			WrappedDictionary = new Dictionary<TKey, TValue>(capacity);
		}

		/// <param name="comparer">The System.Collections.Generic.IEqualityComparer&lt;T&gt; implementation to use when comparing keys, or null to use the default System.Collections.Generic.EqualityComparer&lt;T&gt; for the type of the key.</param>
		public BasicIDictionaryImplementation(IEqualityComparer<TKey> comparer) {
			WrappedDictionary = new Dictionary<TKey, TValue>(comparer);
		}

		/// <param name="capacity">The initial number of elements that the BasicIDictionaryImplementation can contain.</param>
		/// <param name="comparer">The System.Collections.Generic.IEqualityComparer&lt;T&gt; implementation to use when comparing keys, or null to use the default System.Collections.Generic.EqualityComparer&lt;T&gt; for the type of the key.</param>		
		public BasicIDictionaryImplementation(int capacity, IEqualityComparer<TKey> comparer) {
			WrappedDictionary = new Dictionary<TKey, TValue>(capacity, comparer);
		}

		/// <param name="dictionary">The System.Collections.Generic.IDictionary&lt;TKey, TValue&gt; whose elements are copied to the new BasicIDictionaryImplementation.</param>
		public BasicIDictionaryImplementation(IDictionary<TKey, TValue> dictionary) {
			// Copies the entries, so later changes to the source dictionary are not seen here.
			WrappedDictionary = new Dictionary<TKey, TValue>(dictionary);
		}

		/// <param name="dictionary">The System.Collections.Generic.IDictionary&lt;TKey, TValue&gt; whose elements are copied to the new BasicIDictionaryImplementation.</param>
		/// <param name="comparer">The System.Collections.Generic.IEqualityComparer&lt;T&gt; implementation to use when comparing keys, or null to use the default System.Collections.Generic.EqualityComparer&lt;T&gt; for the type of the key.</param>
		public BasicIDictionaryImplementation(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer) {
			WrappedDictionary = new Dictionary<TKey, TValue>(dictionary, comparer);
		}

		public virtual void Add(TKey key, TValue value) {
			WrappedDictionary.Add(key, value);
		}

		public virtual bool ContainsKey(TKey key) {
			return WrappedDictionary.ContainsKey(key);
		}

		/// <summary>
		/// The key and value collections come straight from the wrapped map.
		/// </summary>
		public virtual ICollection<TKey> Keys {
			get { return WrappedDictionary.Keys; }
		}

		public virtual bool Remove(TKey key) {
			return WrappedDictionary.Remove(key);
		}

		public virtual bool TryGetValue(TKey key, out TValue value) {
			return WrappedDictionary.TryGetValue(key, out value);
		}

		public virtual ICollection<TValue> Values {
			get { return WrappedDictionary.Values; }
		}

		/// <summary>
		/// The getter throws KeyNotFoundException for a missing key. The setter adds or overwrites.
		/// </summary>
		public virtual TValue this[TKey key] {
			get { return WrappedDictionary[key]; }
			set { WrappedDictionary[key] = value; }
		}

		public virtual void Add(KeyValuePair<TKey, TValue> item) {
			WrappedDictionary.Add(item);
		}

		public virtual void Clear() {
			WrappedDictionary.Clear();
		}

		public virtual bool Contains(KeyValuePair<TKey, TValue> item) {
			return WrappedDictionary.Contains(item);
		}

		public virtual void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) {
			WrappedDictionary.CopyTo(array, arrayIndex);
		}

		public virtual int Count {
			get { return WrappedDictionary.Count; }
		}

		public virtual bool IsReadOnly {
			get { return WrappedDictionary.IsReadOnly; }
		}

		public virtual bool Remove(KeyValuePair<TKey, TValue> item) {
			return WrappedDictionary.Remove(item);
		}

		public virtual IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() {
			return WrappedDictionary.GetEnumerator();
		}

		/// <summary>
		/// The non-generic enumerator routes through the virtual generic one, so overrides apply to
		/// both.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}
	}
}
