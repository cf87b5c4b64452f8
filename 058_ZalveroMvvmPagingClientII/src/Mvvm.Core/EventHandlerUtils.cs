// Zalvero.Mvvm.Core: a handler that holds its target weakly and unhooks itself once the target is gone.
using System;
using System.Reflection;

namespace Zalvero.Mvvm.Core
{
    public static class EventHandlerUtils
    {
        public static EventHandler<TArgs> MakeWeak<TArgs>(EventHandler<TArgs> handler, Action<EventHandler<TArgs>> unregister)
            where TArgs : EventArgs
        {
            if (handler.Target == null)
                return handler;
            WeakReference target = new WeakReference(handler.Target);
            MethodInfo method = handler.Method;
            EventHandler<TArgs> weak = null;
            weak = (sender, e) =>
            {
                object t = target.Target;
                if (t != null)
                    method.Invoke(t, new object[] { sender, e });
                else if (unregister != null)
                {
                    unregister(weak);
                    unregister = null;
                }
            };
            return weak;
        }
    }
}
