using System;

namespace BELVANIX.REST.Utility
{
    // Event argument wrapper class
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T obj)
        {
            InnerObject = obj;
        }

        // Our passed object, access it however you like
        public T InnerObject { get; private set; }
    }

    public static class EventExtensions
    {
        /// <summary>
        /// Invokes an event.
        /// </summary>
        /// <param name="eventToFire">The event to fire.</param>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        /// <returns>
        /// True if the event was fired. False if there are no subscribers.
        /// </returns>
        public static bool InvokeEvent<T>(this EventHandler<T> eventToFire, object sender, T args) where T : EventArgs
        {
            EventHandler<T> localEvent = eventToFire;

            if (localEvent != null)
            {
                localEvent(sender, args);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Invokes an event.
        /// </summary>
        /// <param name="eventToFire">The event to fire.</param>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        /// <returns>
        /// True if the event was fired. False if there are no subscribers.
        /// </returns>
        public static bool InvokeEvent(this EventHandler eventToFire, object sender, EventArgs args)
        {
            EventHandler localEvent = eventToFire;

            if (localEvent != null)
            {
                localEvent(sender, args);
                return true;
            }
            return false;
        }
    }


}
