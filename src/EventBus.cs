/*
 * Routes IEvent messages to static subscribers, keyed by the generic argument T used at the call
 * rather than the event's runtime type. Handler objects are kept as Listener<T> entries in a
 * per-type list, and Action<T> callbacks are merged into one multicast DelegateListener per type.
 * Either Subscribe returns a Listener token that the non-generic Unsubscribe turns back into the
 * matching typed removal. Dispatch notifies handler objects first, in subscription order, then the
 * delegate chain. All state is static, so every EventBus instance shares it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenvoVan.Core {
    public class EventBus {
        private static Dictionary<Type, List<Listener>> _listenerMap;
        /// <summary>
        /// One entry per event type whose eventHandler holds every subscribed Action&lt;T&gt; as a
        /// single multicast delegate; the entry is dropped once the last action is removed.
        /// </summary>
        private static Dictionary<Type, DelegateListener> _delegateListeners;
        

        public interface IEventHandler<T> where T : IEvent {
            void OnNotify(T message);
        }

        /// <summary>
        /// The dynamic argument lets the runtime choose Unsubscribe&lt;T&gt;(Action&lt;T&gt;) or
        /// UnsubscribeHandler&lt;T&gt;, taking T from the object's actual type; a null token
        /// returns false.
        /// </summary>
        public static bool Unsubscribe(Listener listener) {
            if (listener is DelegateListener delegateListener) {
                return Unsubscribe((dynamic)delegateListener.eventHandler);
            }
            return listener != null && UnsubscribeHandler((dynamic)listener);
        }

        private static bool UnsubscribeHandler<T>(Listener<T> listener) where T : IEvent {
            return Unsubscribe(listener.eventHandler);
        }

        public class Listener {
            public readonly Type eventType;

            public Listener(Type inEventType) {
                this.eventType = inEventType;
            }
        }


        /// <summary>
        /// The same instance subscribed again (matched by reference) only logs an error and returns
        /// the existing Listener&lt;T&gt;, so it is still notified once per Dispatch.
        /// </summary>
        public static Listener Subscribe<T>(IEventHandler<T> handler) where T : IEvent {
            if (!_listenerMap.ContainsKey(typeof(T))) {
                _listenerMap.Add(typeof(T), new List<Listener>());
            }

            var listenerList = _listenerMap[typeof(T)];
            foreach (var e in listenerList) {
                var l = e as Listener<T>;
                if (l != null) {
                    if (l.eventHandler == handler) {
                        Log.Error($"duplicate Subscribe Event {typeof(T)})");
                        return l;
                    }
                }
            }

            var listener = new Listener<T>(typeof(T), handler);
            listenerList.Add(listener);
            return listener;
        }


        /// <summary>
        /// On the first subscription for T, the stored and the returned DelegateListener are
        /// separate objects holding the same action; either works as a token because removal goes
        /// by the action. A handler already in the chain returns null.
        /// </summary>
        public static Listener Subscribe<T>(Action<T> handler) where T : IEvent {
            DelegateListener result = new DelegateListener(typeof(T), handler);

            if (!_delegateListeners.ContainsKey(typeof(T))) {
                _delegateListeners.Add(typeof(T), new DelegateListener(typeof(T), handler));
            } else {
                var dlistener = _delegateListeners[typeof(T)];
                var action = dlistener.eventHandler as Action<T>;
                if (action != null && !action.GetInvocationList().Contains(handler)) {
                    dlistener.eventHandler = Delegate.Combine(action, handler);
                }
                else {
                    return null;
                }
            }
            return result;
        }

        public static bool Unsubscribe<T>(IEventHandler<T> eventHandler) where T : IEvent {
            if (eventHandler == null) {
                return false;
            }

            if (_listenerMap.ContainsKey(typeof(T))) {
                var listenerList = _listenerMap[typeof(T)];
                var removed = false;
                for (int i = 0; i < listenerList.Count; i++) {
                    var l = listenerList[i] as Listener<T>;
                    if (l != null) {
                        if (l.eventHandler == eventHandler) {
                            listenerList.RemoveAt(i);
                            removed = true;
                            break;
                        }
                    }
                }

                // Dropping the empty list keeps ContainsKey meaning at least one handler object
                // exists.
                if (listenerList.Count == 0) {
                    _listenerMap.Remove(typeof(T));
                }

                // True only when this handler was found and removed.
                return removed;
            }

            return false;
        }
        
        public static bool Unsubscribe<T>(Action<T> eventHandler) where T : IEvent {
            if (eventHandler == null) {
                return false;
            }

            if (_delegateListeners.ContainsKey(typeof(T))) {
                var dlistener = _delegateListeners[typeof(T)];
                if (dlistener != null && dlistener.eventHandler != null &&
                    dlistener.eventHandler.GetInvocationList().Contains(eventHandler)) {
                    // Delegate.Remove returns null when no action is left, which signals dropping
                    // T's entry instead of keeping an empty DelegateListener.
                    var remaining = Delegate.Remove(dlistener.eventHandler, eventHandler);
                    if (remaining == null) {
                        _delegateListeners.Remove(typeof(T));
                    } else {
                        dlistener.eventHandler = remaining;
                    }

                    return true;
                }
            }

            return false;
        }


        public static void Dispatch<T>(T evt) where T : IEvent {
   
            if (_listenerMap.ContainsKey(typeof(T))) {
                var list = _listenerMap[typeof(T)];
                // Walks a copy, so a handler may subscribe or unsubscribe the same type during
                // dispatch.
                foreach (var listener in list.ToArray()) {
                    var dispatcher = listener as Listener<T>;
                    dispatcher?.eventHandler.OnNotify(evt);
                }
            }

            if (_delegateListeners.ContainsKey(typeof(T))) {
                // Delegates are immutable, so this local holds the chain as it is now; actions
                // added or removed during Invoke take effect on the next Dispatch.
                var dispatcher = _delegateListeners[typeof(T)].eventHandler as Action<T>;
                dispatcher?.Invoke(evt);
            }
        }
        
        /// <summary>
        /// Captures evt in a closure queued on SDKUtil.MainThreadTask, which later calls Dispatch
        /// with the same T.
        /// </summary>
        public static void DispatchInMainThread<T>(T evt) where T : IEvent {
            SDKUtil.MainThreadTask.Enqueue(() => Dispatch(evt), true);
        }    
        
        public class Listener<T> : Listener where T : IEvent {
            public readonly IEventHandler<T> eventHandler;

            public Listener(Type inEventType, IEventHandler<T> inEventHandler) : base(inEventType) {
                eventHandler = inEventHandler;
            }
        }

        public class DelegateListener : Listener {
            public Delegate eventHandler;

            public DelegateListener(Type inEventType, Delegate inEventHandler) : base(inEventType) {
                eventHandler = inEventHandler;
            }
        }

        public EventBus() {
            _eventQueue = new List<IEvent>();
        }

        private List<IEvent> _eventQueue;

        static EventBus() {
            if (_listenerMap == null) {
                _listenerMap = new Dictionary<Type, List<Listener>>();
            }

            if (_delegateListeners == null) {
                _delegateListeners = new Dictionary<Type, DelegateListener>();
            }
        }
    }
}
