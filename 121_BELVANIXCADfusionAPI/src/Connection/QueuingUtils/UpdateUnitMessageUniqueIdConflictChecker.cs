/*
 * Reports a conflict when an UpdateUnitMessage's unit shares its UniqueId with a unit in the set;
 * other message types never conflict.
 */
using BELVANIX.CADfusion.API.Models;
using System.Collections.Generic;
using System.Linq;

namespace BELVANIX.CADfusion.API.Connection.QueuingUtils
{
    public class UpdateUnitMessageUniqueIdConflictChecker : IMessageConflictChecker<CADfusionMessageWithSendInformation>
    {
        public bool ConflictsWithAny(CADfusionMessageWithSendInformation messageToCheck, IEnumerable<CADfusionMessageWithSendInformation> messagesToCheckAgainst)
        {
            // Null inputs give no conflict instead of throwing.
            if (messageToCheck == null || messagesToCheckAgainst == null)
            {
                return false;
            }
            var unitMessageToCheck = messageToCheck.Message as UpdateUnitMessage;

            var messagesToCheckAgainstAsUnits = messagesToCheckAgainst.Select(m => m.Message).OfType<UpdateUnitMessage>();

            // A non-unit message, or one without a unit, has no UniqueId to compare, so it
            // conflicts with nothing.
            if (unitMessageToCheck == null || unitMessageToCheck.Unit == null)
            {
                return false;
            }

            // Example: checking unit id 7 against units 3 and 7 yields true; against unit 3 only,
            // false. Entries with a null Unit are skipped.
            var result = messagesToCheckAgainstAsUnits.Where(message => message != null && message.Unit != null).Any(message => unitMessageToCheck.Unit.UniqueId == message.Unit.UniqueId);
            return result;
        }
    }
}
