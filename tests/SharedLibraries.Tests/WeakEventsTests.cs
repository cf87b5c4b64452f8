using System;
using System.Collections.Generic;
using System.Threading;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using Xunit;
using MessagingSubscriber = QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces.IEventBoardSubscriber;

namespace SharedLibraries.Tests
{
    public class WeakEventsTests
    {
        private class Subscriber : IEventBoardSubscriber
        {
            public readonly List<EventArgs> Received = new List<EventArgs>();
            public static int Calls;

            public void EventBoard_EventPosted(object sender, EventArgs e)
            {
                Interlocked.Increment(ref Calls);
                Received.Add(e);
            }
        }

        private class MessagingListener : MessagingSubscriber
        {
            public object Sender;

            public void EventBoard_EventPosted(object sender, EventArgs e)
            {
                Sender = sender;
                if (e is UnhandledExceptionEventArgs) throw new InvalidOperationException();
            }
        }

        [Fact]
        public void StateBoardDeliversToStateAndMessagingSubscribersAtOnce()
        {
            var board = new EventBoard();
            var state = new Subscriber();
            var messaging = new MessagingListener();
            board.AddSubscriber(state);
            board.AddSubscriber(messaging);

            var posted = new EventArgs();
            board.PostEvent(this, posted);

            Assert.Same(posted, Assert.Single(state.Received));
            Assert.Same(this, messaging.Sender);
        }

        [Fact]
        public void SubscriberThatThrowsDoesNotEndThePostForLaterOnes()
        {
            var board = new EventBoard();
            var first = new MessagingListener();
            var later = new Subscriber();
            board.AddSubscriber(first);
            board.AddSubscriber(later);

            board.PostEvent(this, new UnhandledExceptionEventArgs(new object(), false));

            Assert.Single(later.Received);
        }

        [Fact]
        public void BoardDoesNotKeepASubscriberAlive()
        {
            var board = new EventBoard();
            // Made and subscribed on a thread that ends, so no stack slot keeps it.
            var thread = new Thread(() => board.AddSubscriber(new Subscriber()));
            thread.Start();
            thread.Join();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            int before = Subscriber.Calls;
            board.PostEvent(this, EventArgs.Empty);
            Assert.Equal(before, Subscriber.Calls);
        }
    }
}
