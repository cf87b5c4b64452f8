/*
 * Internal contract for a command that converts itself to a CADfusionMessage, gives a text summary
 * and exposes its exchange reference.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST.Models;

namespace FusionAdapterTools
{
    internal interface IFusionCommand
    {
        CADfusionMessage ToMessage();

        string ToSummary();

        MessageExchangeReference Reference { get; }
    }
}
