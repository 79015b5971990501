/*
 * Covers two base classes: BasicIDictionaryImplementation, which is built from a given dictionary,
 * and BaseHandler, which takes an app-settings cache. A DispatchProxy implements the cache
 * interface at run time, so calls to it can be counted without a real cache.
 */
using System.Collections;
using System.Reflection;
using CALLATIA.Cache.AppSettings.Backend;
using Xunit;

namespace CALLATIA.Structure.Shared.Tests
{
    public class DictionaryAndHandlerTests
    {
        private sealed class EvenKeysDictionary : BasicIDictionaryImplementation<int, string>
        {
            public EvenKeysDictionary(IDictionary<int, string> source) : base(source) { }

            /// <summary>
            /// Only the generic enumerator is overridden. The test checks that the non-generic
            /// enumerator goes through it too, while Count and ContainsKey do not apply the filter.
            /// </summary>
            public override IEnumerator<KeyValuePair<int, string>> GetEnumerator() => WrappedDictionary.Where(p => p.Key % 2 == 0).GetEnumerator();
        }

        [Fact]
        public void OverriddenEnumeratorServesBothEnumerators()
        {
            var source = new Dictionary<int, string> { [1] = "a", [2] = "b" };
            var dictionary = new EvenKeysDictionary(source);
            // This entry is added after the wrapper is built, and the assertions show the wrapper
            // does not see it. A Count of 2 means keys 1 and 2, so the odd key is still counted.
            source[4] = "c";

            Assert.Equal(new[] { 2 }, dictionary.Select(p => p.Key));
            Assert.Equal(new object[] { new KeyValuePair<int, string>(2, "b") }, ((IEnumerable)dictionary).Cast<object>());
            Assert.Equal(2, dictionary.Count);
            Assert.False(dictionary.ContainsKey(4));
        }

        public class SettingsCache : DispatchProxy
        {
            /// <summary>
            /// Public counter of every call routed through the proxy.
            /// </summary>
            public int Reads;

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                Reads++;
                // Every interface method returns null except GetDefaultConnectionString, which
                // returns a fixed connection string.
                return targetMethod.Name == nameof(IBackendAppSettingsCache.GetDefaultConnectionString) ? "Host=localhost" : null;
            }
        }

        private sealed class Handler : BaseHandler
        {
            /// <summary>
            /// Null is passed as the second base-constructor argument, since only the cache matters
            /// here.
            /// </summary>
            public Handler(IBackendAppSettingsCache cache) : base(cache, null) { }
            public string ConnectionString => SqlConnectionString;
        }

        [Fact]
        public void HandlerReadsTheConnectionStringOnceAtConstruction()
        {
            var cache = DispatchProxy.Create<IBackendAppSettingsCache, SettingsCache>();

            var handler = new Handler(cache);

            Assert.Equal("Host=localhost", handler.ConnectionString);
            // Construction plus one read of ConnectionString add up to a single cache call, so the
            // value is fetched once and kept.
            Assert.Equal(1, ((SettingsCache)(object)cache).Reads);
            // With no cache at all, the connection string is empty rather than null.
            Assert.Equal(string.Empty, new Handler(null).ConnectionString);
        }
    }
}
