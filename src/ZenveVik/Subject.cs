/*
 * Keeps listeners in one list that each Unsubscriber shares and removes its own listener from on
 * Dispose. Subclasses call Notify to send a value.
 */
using System;
using System.Collections.Generic;

namespace ZenveVik
{
    /// <summary>
    /// Pushes each notified value to every listener that is subscribed at that moment.
    /// </summary>
    public class Subject<T>
    {
        private readonly List<Action<T>> listeners = new List<Action<T>>();

        /// <summary>
        /// Disposing the unsubscriber removes the listener.
        /// </summary>
        public virtual void AddListener(Action<T> listener, out IDisposable unsubscriber)
        {
            listeners.Add(listener);
            // Adding the same delegate twice keeps two entries, and each Dispose removes only the
            // first match.
            unsubscriber = new Unsubscriber(listeners, listener);
        }

        public bool HasListeners()
        {
            return listeners.Count > 0;
        }

        protected void Notify(T value)
        {
            // Notify loops over a copy, so a listener that subscribes or disposes during the call
            // doesn't break the loop. Such changes take effect from the next Notify.
            foreach (Action<T> listener in listeners.ToArray())
                listener(value);
        }

        private class Unsubscriber : IDisposable
        {
            private readonly List<Action<T>> listeners;
            private readonly Action<T> listener;

            public Unsubscriber(List<Action<T>> listeners, Action<T> listener)
            {
                this.listeners = listeners;
                this.listener = listener;
            }

            public void Dispose()
            {
                listeners.Remove(listener);
            }
        }
    }
}
