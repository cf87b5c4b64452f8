// Zalvero.Mvvm.Core: services the view models resolve by interface type.
using System;
using System.Collections.Generic;

namespace Zalvero.Mvvm.Core
{
    public class ServiceProvider
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public void Add(Type serviceType, object service)
        {
            lock (services)
                services[serviceType] = service;
        }

        public T Resolve<T>()
        {
            lock (services)
            {
                object service;
                if (!services.TryGetValue(typeof(T), out service))
                    throw new InvalidOperationException("No service registered for " + typeof(T).FullName);
                return (T)service;
            }
        }
    }
}
