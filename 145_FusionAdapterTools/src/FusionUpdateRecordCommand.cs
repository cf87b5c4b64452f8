/*
 * Collects calls and units for one update sent to Fusion and turns them into a CompositeMessage
 * holding one UpdateCallMessage per call followed by one UpdateUnitMessage per unit, converted
 * through Conversion. WithCall and WithUnit return the command so additions can be chained before
 * ToMessage or ToSummary.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FusionAdapterTools
{
    internal class FusionUpdateRecordCommand : FusionCommandBase
    {
        private List<Call> m_calls = new List<Call>();
        
        private List<Unit> m_units = new List<Unit>();

        internal FusionUpdateRecordCommand(MessageExchangeReference reference, ILogService logger)
            : base(reference, logger)
        {}

        internal FusionUpdateRecordCommand WithCall(Call call)
        {
            // A call without an Id is refused here; ToSummary reads Id.CadId and Id.FusionId of a
            // lone call.
            if (call.Id == null)
                throw new ArgumentException("call.Id cannot be null.");

            m_calls.Add(call);

            return this;
        }

        internal FusionUpdateRecordCommand WithUnit(Unit unit)
        {
            m_units.Add(unit);
            return this;
        }

        public override CADfusionMessage ToMessage()
        {
            return ToCompositeMessage();
        }

        /// <summary>
        /// Protected so FusionRefreshCommand can reuse it; each call converts the lists again into
        /// new message objects.
        /// </summary>
        protected CompositeMessage ToCompositeMessage()
        {
            var message = new CompositeMessage();

            var messages = new List<CADfusionMessage>();

            foreach(var call in m_calls)
            {
                var create = new UpdateCallMessage();
                create.Call = Conversion.ToCADCallFromCall(call);
                messages.Add(create);
            }

            foreach (var unit in m_units)
            {
                var create = new UpdateUnitMessage();
                create.Unit = Conversion.ToCADUnitFromUnit(unit);
                messages.Add(create);
            }

            message.Messages = messages.ToArray();

            return message;
        }

        public override string ToSummary()
        {
            string summary;

            // One call and no units gives the call line; one unit and no calls gives the unit
            // line; anything else, such as two calls and one unit, gives "Calls: 2 Units: 1", and
            // an empty command gives "Calls: 0 Units: 0".
            if (m_calls.Count == 1 && m_units.Count == 0)
            {
                summary = string.Format("Call {0}, {1} {2}", m_calls.First().Id.CadId, m_calls.First().Id.FusionId, m_calls.First().Nature);
            }
            else if (m_units.Count == 1 && m_calls.Count == 0)
            {
                summary = string.Format("Unit {0}, {1} {2}", m_units.First().Id.CadId, m_units.First().Id.FusionId, m_units.First().Status);
            }
            else
            {
                summary = string.Format("Calls: {0} Units: {1}", m_calls.Count(), m_units.Count());
            }

            return summary;
        }
    }
}
