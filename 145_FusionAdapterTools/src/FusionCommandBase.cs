/*
 * Common base for commands sent to Fusion: it holds the logger and the message exchange reference,
 * and leaves building the outgoing message and its short log summary to subclasses.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;
using System;

namespace FusionAdapterTools
{
    internal abstract class FusionCommandBase : IFusionCommand
    {
        protected ILogService Logger { get; private set; }

        internal FusionCommandBase(MessageExchangeReference reference, ILogService logger)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");

            Logger = logger;

            if(reference == null)
            {
                // A missing reference is allowed and only logged as a warning, unlike a missing
                // logger.
                Logger.LogWarning("No MessageExchangeReference provided.");
            }

            Reference = reference;
        }

        public MessageExchangeReference Reference { get; private set; }

        public abstract CADfusionMessage ToMessage();

        public abstract string ToSummary();
        
    }
}
