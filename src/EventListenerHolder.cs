/*
 * Collects the tokens from EventBus.Subscribe so ClearUp can unsubscribe them all at once;
 * subclasses override SubscribeEvents to register. Null tokens from refused duplicates are stored
 * too and just make Unsubscribe return false.
 */
using System;
using System.Collections.Generic;

namespace FenvoVan.Core {
    public class EventListenerHolder {
        private List<EventBus.Listener> _listeners;

        public virtual void SubscribeEvents() {
        }

        public void ClearUp() {
            if (_listeners == null) {
                return;
            }

            foreach (var listener in _listeners) {
                EventBus.Unsubscribe(listener);
            }

            _listeners.Clear();
        }

        public void SubscribeEvent<T>(Action<T> actionHandler) where T : IEvent {
            _listeners ??= new List<EventBus.Listener>();
            _listeners.Add(EventBus.Subscribe(actionHandler));
        }


        
    }
}
