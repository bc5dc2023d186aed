using System.Collections.Generic;
using Xunit;

namespace FenvoVan.Core.Tests
{
    public class EventBusTests
    {
        [Fact]
        public void DispatchInMainThreadWaitsForUpdate()
        {
            var received = new List<string>();
            EventBus.Subscribe<EventConfigFetchFailed>(evt => received.Add(evt.failMessage));

            EventBus.DispatchInMainThread(new EventConfigFetchFailed("first"));
            EventBus.DispatchInMainThread(new EventConfigFetchFailed("second"));
            Assert.Empty(received);

            SDKUtil.MainThreadTask.Update();

            Assert.Equal(new[] { "first", "second" }, received);
        }
    }
}
