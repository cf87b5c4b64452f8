/*
 * Adds context properties to each Serilog event: a per-instance log id, plus the stack, customer
 * interface id and agency id when they are set. When one of these is unset, any property of that
 * name already on the event is removed instead. Callers can change the properties between log
 * calls to change what later events carry.
 */
using Melvato.Connector.DTO.Models;
using Serilog.Core;
using Serilog.Events;
using System;

namespace Melvato.Connector
{
    public class CustomerInformationLogEventEnricher : ILogEventEnricher
    {
        /// <summary>
        /// Set once per enricher instance, so every event this instance enriches gets the same
        /// LogId.
        /// </summary>
        public Guid LogId { get; } = Guid.NewGuid();

        public string Stack { get; set; }

        /// <summary>Customer Interface id if known at enrichment time.</summary>
        public Guid? CustomerInterfaceId { get; set; }

        /// <summary>Customer agency if known at enrichment time.</summary>
        public CustomerAgencyV1 CustomerAgency { get; set; }

        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            logEvent.AddOrUpdateProperty(propertyFactory.CreateProperty("LogId", LogId));

            if (string.IsNullOrWhiteSpace(Stack))
                logEvent.RemovePropertyIfPresent("Stack");
            else
            {
                // Passing false turns off destructuring, so the value is stored as a plain scalar.
                var stackProperty = propertyFactory.CreateProperty("Stack", Stack, false);
                logEvent.AddOrUpdateProperty(stackProperty);
            }

            if (!CustomerInterfaceId.HasValue)
                logEvent.RemovePropertyIfPresent("CustomerInterfaceId");
            else
            {
                var customerInterfaceIdProperty = propertyFactory.CreateProperty("CustomerInterfaceId", CustomerInterfaceId, false);
                logEvent.AddOrUpdateProperty(customerInterfaceIdProperty);
            }

            if (CustomerAgency == null)
                logEvent.RemovePropertyIfPresent("CustomerAgencyId");
            else
            {
                // Only the agency's id is written to the event, not the whole agency object.
                var customerAgencyIdProperty = propertyFactory.CreateProperty("CustomerAgencyId", CustomerAgency.CustomerAgencyId, false);
                logEvent.AddOrUpdateProperty(customerAgencyIdProperty);
            }
        }
    }
}
