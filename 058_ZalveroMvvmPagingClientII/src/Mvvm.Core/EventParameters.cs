// Zalvero.Mvvm.Core: what a view hands its view model's command when a control event fires.
using System;

namespace Zalvero.Mvvm.Core
{
    public class EventParameters
    {
        public EventParameters(object sender, EventArgs eventArgs)
        {
            Sender = sender;
            EventArgs = eventArgs;
        }

        public object Sender { get; private set; }
        public EventArgs EventArgs { get; private set; }
    }
}
