// Zalvero.Mvvm.Core: messages between view models; a method marked [MediatorMessageSink] receives its message.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Zalvero.Mvvm.Core
{
    [AttributeUsage(AttributeTargets.Method)]
    public class MediatorMessageSinkAttribute : Attribute
    {
        public MediatorMessageSinkAttribute(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
        public Type ParameterType { get; set; }
    }

    public class Mediator
    {
        private static readonly Mediator instance = new Mediator();
        private readonly List<KeyValuePair<string, KeyValuePair<WeakReference, MethodInfo>>> sinks =
            new List<KeyValuePair<string, KeyValuePair<WeakReference, MethodInfo>>>();

        public static Mediator Instance
        {
            get { return instance; }
        }

        /// <summary>Registers every sink method of the colleague (held weakly).</summary>
        public void Register(object colleague)
        {
            foreach (MethodInfo method in colleague.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                foreach (MediatorMessageSinkAttribute sink in method.GetCustomAttributes(typeof(MediatorMessageSinkAttribute), true))
                    lock (sinks)
                        sinks.Add(new KeyValuePair<string, KeyValuePair<WeakReference, MethodInfo>>(sink.Message,
                            new KeyValuePair<WeakReference, MethodInfo>(new WeakReference(colleague), method)));
        }

        public void NotifyColleagues<T>(string message, T parameter)
        {
            List<KeyValuePair<WeakReference, MethodInfo>> targets = new List<KeyValuePair<WeakReference, MethodInfo>>();
            lock (sinks)
            {
                sinks.RemoveAll(s => !s.Value.Key.IsAlive);
                foreach (var s in sinks)
                    if (s.Key == message)
                        targets.Add(s.Value);
            }
            foreach (var t in targets)
            {
                object target = t.Key.Target;
                if (target != null)
                    t.Value.Invoke(target, t.Value.GetParameters().Length == 0 ? null : new object[] { parameter });
            }
        }
    }
}
