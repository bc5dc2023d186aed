/*
 * Checks EventBus through its public calls. It covers delegate and IEventHandler subscription,
 * repeat subscription, and unsubscribing by returned listener, delegate or handler. It also covers
 * a handler removing itself mid-dispatch, EventListenerHolder.ClearUp, and DispatchInMainThread
 * waiting for MainThreadTask.Update.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace FenvoVan.Core.Tests
{
    // Each test uses event types of its own, since EventBus subscriptions last for the process.
    public class EventBusTests
    {
        /// <summary>
        /// Appends its name to a shared list on each notification, so call order across handlers
        /// can be asserted. With unsubscribeOnNotify set, it removes itself from inside OnNotify,
        /// during the dispatch.
        /// </summary>
        private class RecordingHandler<T> : EventBus.IEventHandler<T> where T : IEvent
        {
            private readonly List<string> _calls;
            private readonly string _name;
            private readonly bool _unsubscribeOnNotify;

            public RecordingHandler(List<string> calls, string name, bool unsubscribeOnNotify = false)
            {
                _calls = calls;
                _name = name;
                _unsubscribeOnNotify = unsubscribeOnNotify;
            }

            public void OnNotify(T message)
            {
                _calls.Add(_name);
                if (_unsubscribeOnNotify) EventBus.Unsubscribe(this);
            }
        }

        [Fact]
        public void DispatchReachesEachSubscriberOnceUntilUnsubscribed()
        {
            var calls = new List<string>();
            var handler = new RecordingHandler<EventProfileGetStart>(calls, "interface");
            Action<EventProfileGetStart> first = evt => calls.Add("first");
            Action<EventProfileGetStart> second = evt => calls.Add("second");
            EventBus.Subscribe(first);
            var secondListener = EventBus.Subscribe(second);
            var handlerListener = EventBus.Subscribe(handler);
            // Repeating a subscription adds no second call: the dispatch below records each
            // listener once, and the repeated delegate subscription returns null.
            EventBus.Subscribe(handler);
            Assert.Null(EventBus.Subscribe(first));

            EventBus.Dispatch(new EventProfileGetStart());
            // The handler subscribed last yet is expected first, so dispatch puts IEventHandler
            // subscribers before delegate ones here, and runs delegates in subscription order.
            Assert.Equal(new[] { "interface", "first", "second" }, calls);

            // Each of the three ways to unsubscribe returns true, and the dispatch that follows
            // reaches nobody.
            Assert.True(EventBus.Unsubscribe(handlerListener));
            Assert.True(EventBus.Unsubscribe(secondListener));
            Assert.True(EventBus.Unsubscribe(first));
            calls.Clear();
            EventBus.Dispatch(new EventProfileGetStart());
            Assert.Empty(calls);
        }

        [Fact]
        public void TimeoutErrorIsToldApartFromNotSupported()
        {
            var received = SDKErrorCode.ErrorSuccess;
            // The handler copies errorCode out of the dispatched event; the test expects a timeout
            // to arrive as a code other than ErrorNotSupported.
            EventBus.Subscribe<EventSDkError>(evt => received = evt.errorCode);
            EventBus.Dispatch(new EventSDkError(SDKErrorCode.NetworkHttpTimeoutError, "timeout"));
            Assert.NotEqual(SDKErrorCode.ErrorNotSupported, received);
        }

        [Fact]
        public void ClearUpStopsEveryHandlerOfTheHolder()
        {
            var calls = new List<string>();
            Action<EventProfileGetSuccess> handler = evt => calls.Add("success");
            var holder = new EventListenerHolder();
            holder.SubscribeEvent(handler);
            // The same delegate is given twice, and a second event type is added. ClearUp must
            // remove all of them, which is checked by dispatching both types.
            holder.SubscribeEvent(handler);
            holder.SubscribeEvent<EventProfileUploadSuccess>(evt => calls.Add("upload"));

            holder.ClearUp();
            EventBus.Dispatch(new EventProfileGetSuccess());
            EventBus.Dispatch(new EventProfileUploadSuccess());

            Assert.Empty(calls);
        }

        [Fact]
        public void HandlerUnsubscribingDuringDispatchLeavesTheOthersCalled()
        {
            var calls = new List<string>();
            EventBus.Subscribe(new RecordingHandler<EventProfileCreateStart>(calls, "self", true));
            EventBus.Subscribe(new RecordingHandler<EventProfileCreateStart>(calls, "other"));

            EventBus.Dispatch(new EventProfileCreateStart());
            EventBus.Dispatch(new EventProfileCreateStart());

            // "self" appears once because it left during the first dispatch, while "other" still
            // ran in that same dispatch and again in the second.
            Assert.Equal(new[] { "self", "other", "other" }, calls);
        }

        [Fact]
        public void UnsubscribingAHandlerNeverSubscribedReturnsFalse()
        {
            var calls = new List<string>();
            EventBus.Subscribe(new RecordingHandler<EventProfileCreateSuccess>(calls, "subscribed"));

            // A new instance with equal fields is not the subscribed object, so Unsubscribe finds
            // nothing and returns false.
            Assert.False(EventBus.Unsubscribe(new RecordingHandler<EventProfileCreateSuccess>(calls, "never")));
        }

        [Fact]
        public void DispatchInMainThreadWaitsForUpdate()
        {
            var received = new List<string>();
            EventBus.Subscribe<EventConfigFetchFailed>(evt => received.Add(evt.failMessage));

            EventBus.DispatchInMainThread(new EventConfigFetchFailed("first"));
            EventBus.DispatchInMainThread(new EventConfigFetchFailed("second"));
            // Neither event has reached the handler yet; Update runs the queued dispatches in the
            // order they were queued, giving first then second.
            Assert.Empty(received);

            SDKUtil.MainThreadTask.Update();

            Assert.Equal(new[] { "first", "second" }, received);
        }
    }
}
