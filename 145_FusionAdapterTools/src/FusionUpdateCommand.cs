/*
 * Collects call and unit updates into one batch through chained With methods. ToMessage turns each
 * update into its own update message inside a single CompositeMessage. Call updates come before
 * unit updates in the array, each group in the order it was added. ToSummary chooses one of three
 * wordings depending on how many of each kind were added.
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
    class FusionUpdateCommand : FusionCommandBase
    {
        /// <summary>
        /// Both lists start empty and only grow. A command with no updates yields a
        /// CompositeMessage whose Messages array is empty.
        /// </summary>
        List<CallUpdate> m_callUpdates = new List<CallUpdate>();
        List<UnitUpdate> m_unitUpdates = new List<UnitUpdate>();


        internal FusionUpdateCommand(MessageExchangeReference reference, ILogService logger)
            :base(reference, logger)
        {
        }


        /// <summary>
        /// Add a CallUpdate to the command to be sent to CADfusion
        /// </summary>
        /// <param name="callUpdate"></param>
        /// <returns></returns>
        internal FusionUpdateCommand WithCallUpdate(CallUpdate callUpdate)
        {
            // ToSummary reads CallId.CadId for a lone call update, so CallId is required up front.
            if(callUpdate.CallId == null)
            {
                throw new ArgumentException("callUpdate.CallId cannot be null.");
            }
            m_callUpdates.Add(callUpdate);
            // Returning this allows chaining, for example new FusionUpdateCommand(r,
            // l).WithCallUpdate(a).WithUnitUpdate(b).
            return this;
        }


        /// <summary>
        /// Add a Unit Update to the command to be sent to CADfusion
        /// </summary>
        /// <param name="unitUpdate"></param>
        /// <returns></returns>
        internal FusionUpdateCommand WithUnitUpdate(UnitUpdate unitUpdate)
        {
            // Unit updates are stored without any check on UnitId.
            m_unitUpdates.Add(unitUpdate);
            return this;
        }


        public override CADfusionMessage ToMessage()
        {
            CompositeMessage toReturn = new CompositeMessage();
            List<CADfusionMessage> lstMessages = new List<CADfusionMessage>();
            foreach(CallUpdate update in m_callUpdates)
            {
                UpdateCallMessage msg = new UpdateCallMessage();
                msg.Call = Conversion.ToCADCallFromCallUpdate(update);
                lstMessages.Add(msg);
            }

            foreach(UnitUpdate update in m_unitUpdates)
            {
                UpdateUnitMessage msg = new UpdateUnitMessage();
                msg.Unit = Conversion.ToCADUnitFromUnitUpdate(update);
                lstMessages.Add(msg);
            }

            toReturn.Messages = lstMessages.ToArray();
            return toReturn;
        }

        public override string ToSummary()
        {
            string toReturn;
            // Example: one call update carrying three comment updates and no unit updates gives
            // "Call Update <CadId>, <FusionId> Comments: 3". Two call updates and one unit update
            // fall through to "Call Updates: 2 Unit Updates: 1".
            if(m_callUpdates.Count == 1 && m_unitUpdates.Count == 0)
            {
                int numComments = 0;
                CallUpdate update = m_callUpdates.First();
                if(update.CommentUpdates != null)
                {
                    numComments = update.CommentUpdates.Count();
                }
                toReturn = string.Format("Call Update {0}, {1} Comments: {2}", update.CallId.CadId, update.CallId.FusionId, numComments);

            }
            else if (m_unitUpdates.Count == 1 && m_callUpdates.Count == 0)
            {
                // IsCadUpdate and IsAvlUpdate each add their tag or an empty string, so an update
                // with both flags prints "CAD AVL" after the ids.
                toReturn = string.Format("Unit Update {0}, {1} {2} {3}", m_unitUpdates.First().UnitId.CadId, m_unitUpdates.First().UnitId.FusionId,
                    m_unitUpdates.First().IsCadUpdate?"CAD":"", m_unitUpdates.First().IsAvlUpdate?"AVL":"");
            }
            else
            {
                toReturn = string.Format("Call Updates: {0} Unit Updates: {1}", m_callUpdates.Count, m_unitUpdates.Count);
            }
            return toReturn;
        }
    }
}
