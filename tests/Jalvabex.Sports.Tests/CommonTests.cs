/*
 * Tests for shared infrastructure. Ioc builds a class from the [Resolve] attribute on an
 * interface. The exception center routes each exception to the handler registered for the closest
 * matching type. CacheManager keeps loaded values in CacheStorage and removes them from its
 * storage again. StreamExtensions reads text from a stream. The cache tests share the process-wide
 * CacheStorage.Instance, so each one awaits the one-time Init and uses fresh GUID keys to stay
 * apart from other tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jalvabex.Sports.Common.Cache;
using Jalvabex.Sports.Common.Exceptions;
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Server.Common.CustomExceptions;
using Jalvabex.Sports.Storage.Universal.Common.Imp;
using Xunit;

namespace Jalvabex.Sports.Tests
{
    /// <summary>
    /// The attribute names the concrete class Ioc builds for this interface.
    /// </summary>
    [Resolve(typeof(Greeter))]
    public interface IGreeter
    {
        string Greet();
    }

    public class Greeter : IGreeter
    {
        public string Greet()
        {
            return "hi";
        }
    }

    /// <summary>
    /// Has no Resolve attribute, so Ioc cannot build it.
    /// </summary>
    public interface IUnresolved
    {
    }

    class RecordingHandler : IExceptionHandler
    {
        public RecordingHandler(Type type, List<string> log)
        {
            ExceptionType = type;
            Log = log;
        }

        public Type ExceptionType { get; private set; }

        List<string> Log { get; set; }

        /// <summary>
        /// Logs its own handled type, so the log's order shows which handler took each exception.
        /// </summary>
        public void Handle(Exception exception)
        {
            Log.Add(ExceptionType.Name);
        }
    }

    public class CommonTests
    {
        [Fact]
        public void IocCreatesTheResolvedClassAndFailsClearlyWithoutOne()
        {
            Assert.Equal("hi", Ioc<IGreeter>.Create().Greet());
            // Create builds a new object on every call, while Instance keeps returning one shared
            // object.
            Assert.NotSame(Ioc<IGreeter>.Create(), Ioc<IGreeter>.Create());
            Assert.Same(Ioc<IGreeter>.Instance, Ioc<IGreeter>.Instance);

            var error = Assert.Throws<ArgumentException>(() => Ioc<IUnresolved>.Create());
            Assert.Contains("IUnresolved", error.Message);
        }

        [Fact]
        public void ExceptionCenterPicksTheMostSpecificHandler()
        {
            var log = new List<string>();
            var center = Ioc<IExceptionCenter>.Create();
            center.AddHandler(new RecordingHandler(typeof(Exception), log));
            center.AddHandler(new RecordingHandler(typeof(NetworkBrokenException), log));

            // The NetworkBrokenException handler takes this exception rather than the general
            // Exception handler; the InvalidOperationException below falls through to the
            // Exception handler.
            Assert.True(center.Handle(new NetworkBrokenNotFoundException()));
            Assert.True(center.Handle(new InvalidOperationException()));
            Assert.Equal(new[] { "NetworkBrokenException", "Exception" }, log);

            // A second handler for an already registered type is rejected, and so is a handler for
            // a type that is not an exception.
            Assert.Throws<ArgumentException>(() => center.AddHandler(new RecordingHandler(typeof(Exception), log)));
            Assert.Throws<ArgumentException>(() => center.AddHandler(new RecordingHandler(typeof(string), log)));
        }

        [Fact]
        public void ExceptionCenterReportsAnUnhandledType()
        {
            var center = Ioc<IExceptionCenter>.Create();
            center.AddHandler(new RecordingHandler(typeof(NetworkBrokenException), new List<string>()));

            // Handle returns false when no registered handler matches the exception.
            Assert.False(center.Handle(new InvalidOperationException()));
        }

        /// <summary>
        /// Static, so Init runs once for the class, and every cache test awaits the same task
        /// before using the cache.
        /// </summary>
        static readonly Task cacheReady = CacheStorage.Instance.Init(new CacheStorageSaverImp());

        [Fact]
        public async Task CacheReturnsTheStoredValueForTheSameKeyAndLoadsAgainForAnother()
        {
            await cacheReady;
            var calls = 0;
            Func<Task<string>> loader = () => Task.FromResult("value" + (++calls));
            var key = new List<string> { Guid.NewGuid().ToString() };
            var otherKey = new List<string> { Guid.NewGuid().ToString() };

            Assert.Equal("value1", await CacheManager.Cache(loader, null, null, key));
            Assert.Equal("value1", await CacheManager.Cache(loader, null, null, key));
            Assert.Equal("value2", await CacheManager.Cache(loader, null, null, otherKey));
            // The same key paired with a different third argument counts as a new entry, so the
            // loader runs a third time.
            Assert.Equal("value3", await CacheManager.Cache(loader, null, new List<string> { "page 2" }, key));
            Assert.Equal(3, calls);
        }

        [Fact]
        public async Task CacheLoadsAValueTypeOnceAndDeletesRemovedEntriesFromStorage()
        {
            await cacheReady;
            var calls = 0;
            var key = new List<string> { Guid.NewGuid().ToString() };

            Assert.Equal(1, await CacheManager.Cache(() => Task.FromResult(++calls), null, null, key));
            Assert.Equal(1, await CacheManager.Cache(() => Task.FromResult(++calls), null, null, key));

            // Entries are found by list reference, so the test looks up its own key list object.
            var guid = CacheStorage.Instance.Caches.Single(c => c.CackeKey.Keys == key).Guid;
            Assert.True(await Stored(guid, true));
            CacheManager.RemoveCache(keys => keys == key);
            Assert.True(await Stored(guid, false));
        }

        static async Task<bool> Stored(Guid guid, bool expected)
        {
            // Polls up to 50 times, 20 ms apart (about one second), because the stored GUIDs may
            // change only after the cache call has returned.
            for (int i = 0; i < 50 && new CacheStorageSaverImp().LoadStorageCacheGuids().Contains(guid) != expected; i++)
            {
                await Task.Delay(20);
            }
            return new CacheStorageSaverImp().LoadStorageCacheGuids().Contains(guid) == expected;
        }

        [Fact]
        public async Task ReadStringAsyncReadsFromThePositionToTheEnd()
        {
            var stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes("## abc"));
            stream.Position = 3;

            // Reading starts at the current position, not at 0: from position 3 of "## abc" it
            // returns "abc".
            Assert.Equal("abc", await Jalvabex.Sports.Common.Extensions.StreamExtensions.ReadStringAsync(stream));
        }
    }
}
