using System;
using System.Collections.Concurrent;
using System.Threading;

namespace FenvoVan.Core
{
    public static class SDKUtil
    {
        /// <summary>
        /// Actions for the main thread, the thread that first used this queue; the game's main loop
        /// calls Update once a frame to run them.
        /// </summary>
        public static class MainThreadTask
        {
            private static readonly int _mainThreadId = Thread.CurrentThread.ManagedThreadId;
            private static readonly ConcurrentQueue<Action> _actions = new ConcurrentQueue<Action>();

            /// <summary>
            /// forceQueue false runs the action at once when called on the main thread.
            /// </summary>
            public static void Enqueue(Action action, bool forceQueue)
            {
                if (!forceQueue && Thread.CurrentThread.ManagedThreadId == _mainThreadId)
                {
                    action();
                    return;
                }
                _actions.Enqueue(action);
            }

            /// <summary>
            /// Runs the queued actions in the order they were queued.
            /// </summary>
            public static void Update()
            {
                while (_actions.TryDequeue(out var action))
                {
                    action();
                }
            }
        }
    }
}
