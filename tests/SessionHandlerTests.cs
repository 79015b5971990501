/*
 * Tests for SessionHandler, which stores a progress JSON string under a key and returns it with a
 * "lock" object added before the closing brace. It can be backed by a distributed cache or by an
 * ISession. Setting the lock with a section marks it true, and "remove" or
 * RemoveLockSessionVariable clears it. The JSON generator turns the progress values into one JSON
 * object.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Caching.Distributed;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CALLATIA.Structure.Shared.Tests
{
    public class SessionHandlerTests
    {
        /// <summary>
        /// A progress object with one field, so the added "lock" member is easy to see in exact
        /// string matches.
        /// </summary>
        private const string Progress = "{\"totalItems\":3}";

        [Fact]
        public async Task ProgressIsReadBackWithTheLockSplicedIn()
        {
            var handler = new SessionHandler(new MemoryDistributedCache(Options.Create(new MemoryDistributedCacheOptions())));
            handler.SetProgress("progress", Progress);

            // Without a lock the added text holds "locked" as the string "false", with a space
            // after the colon. The match is exact, so any change in spacing breaks it.
            Assert.Equal("{\"totalItems\":3,\"lock\": {\"locked\":\"false\"}}", await handler.GetProgressAsync("progress"));

            handler.SetLockSessionVariable("set", "import");
            var locked = JObject.Parse(await handler.GetProgressAsync("progress"));
            // Once set, "locked" reads as a JSON true and "section" holds the section name that
            // was passed.
            Assert.Equal((true, "import"), ((bool)locked["lock"]["locked"], (string)locked["lock"]["section"]));

            handler.SetLockSessionVariable("remove", "import");
            Assert.EndsWith("{\"locked\":\"false\"}}", await handler.GetProgressAsync("progress"));
            handler.SetLockSessionVariable("set", "import");
            // Setting the lock and then calling RemoveLockSessionVariable gives the same unlocked
            // output as the "remove" action.
            handler.RemoveLockSessionVariable();
            Assert.EndsWith("{\"locked\":\"false\"}}", await handler.GetProgressAsync("progress"));

            handler.SetProgress("", Progress);
            // Nothing can be read back under an empty key. A key that was never set also gives
            // null.
            Assert.Null(await handler.GetProgressAsync(""));
            Assert.Null(await handler.GetProgressAsync("missing"));
        }

        [Fact]
        public void GeneratedProgressIsJsonWithEscapedItem()
        {
            // The span is 1 hour, 5 minutes and 7 seconds and is rendered as "05:07", so the hours
            // are not shown. The quotes and the backslash are escaped so the output parses.
            string json = SessionHandler.GenerateProgressSessionVariableStatic("t", 10, 4, 1, "clips", "say \"hi\"", "i", "s", "site", new TimeSpan(1, 5, 7), "a\\b.csv", "import", "false", 0);

            var progress = JObject.Parse(json);
            Assert.Equal("say \"hi\"", (string)progress["currentItem"]);
            Assert.Equal("a\\b.csv", (string)progress["file"]);
            Assert.Equal("05:07", (string)progress["runtime"]);
            // An instance with a null cache gives the same string, so generating progress never
            // touches the cache.
            Assert.Equal(json, new SessionHandler(null).GenerateProgressSessionVariable("t", 10, 4, 1, "clips", "say \"hi\"", "i", "s", "site", new TimeSpan(1, 5, 7), "a\\b.csv", "import", "false", 0));
        }

        [Fact]
        public void StaticVariantsWorkOnTheSession()
        {
            var session = new DictionarySession();
            SessionHandler.SetProgressStatic(session, "progress", Progress);

            Assert.EndsWith("{\"locked\":\"false\"}}", SessionHandler.GetProgressStatic(session, "progress"));
            SessionHandler.SetLockSessionVariableStatic("set", "export", session);
            Assert.Equal("export", (string)JObject.Parse(SessionHandler.GetProgressStatic(session, "progress"))["lock"]["section"]);
            SessionHandler.RemoveLockSessionVariableStatic(session);
            Assert.EndsWith("{\"locked\":\"false\"}}", SessionHandler.GetProgressStatic(session, "progress"));

            // With a null session, setting does not throw. Reading then gives an empty string
            // rather than the null the cache-backed handler returns.
            SessionHandler.SetProgressStatic(null, "progress", Progress);
            Assert.Equal(string.Empty, SessionHandler.GetProgressStatic(null, "progress"));
        }

        /// <summary>
        /// An in-memory session that keeps raw bytes in a dictionary. Commit and load do nothing,
        /// so values are visible at once.
        /// </summary>
        private sealed class DictionarySession : ISession
        {
            private readonly Dictionary<string, byte[]> values = new();
            public bool IsAvailable => true;
            public string Id => "test";
            public IEnumerable<string> Keys => values.Keys;
            public void Clear() => values.Clear();
            public Task CommitAsync(CancellationToken cancellationToken = default) => Task.CompletedTask;
            public Task LoadAsync(CancellationToken cancellationToken = default) => Task.CompletedTask;
            public void Remove(string key) => values.Remove(key);
            public void Set(string key, byte[] value) => values[key] = value;
            public bool TryGetValue(string key, [NotNullWhen(true)] out byte[] value) => values.TryGetValue(key, out value);
        }
    }
}
