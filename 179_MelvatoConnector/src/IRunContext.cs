/*
 * Run state contract that holds only a nullable, settable DateTimeOffset.
 */
using System;

namespace Melvato.Connector
{
    public interface IRunContext
    {
        DateTimeOffset? Offset { get; set; }
    }
}
