/*
 * Pair of hooks, one that registers services into a collection and one that works with a service
 * provider.
 */
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Melvato.Connector
{
    public interface IInterfaceStartup
    {
        void ConfigureServices(IServiceCollection services);
        void Configure(IServiceProvider provider);
    }
}
