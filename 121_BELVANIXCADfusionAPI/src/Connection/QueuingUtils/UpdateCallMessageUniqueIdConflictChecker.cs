/*
 * Reports a conflict only when the checked message wraps an UpdateCallMessage with a Call, and
 * some UpdateCallMessage in the other messages has a Call with the same UniqueId; everything else
 * counts as no conflict.
 */
namespace BELVANIX.CADfusion.API.Connection.QueuingUtils
{
    using System.Collections.Generic;
    using System.Linq;

    using BELVANIX.CADfusion.API.Models;

    public class UpdateCallMessageUniqueIdConflictChecker : IMessageConflictChecker<CADfusionMessageWithSendInformation>
    {
        public bool ConflictsWithAny(CADfusionMessageWithSendInformation messageToCheck, IEnumerable<CADfusionMessageWithSendInformation> messagesToCheckAgainst)
        {
            if (messageToCheck == null || messagesToCheckAgainst == null)
            {
                return false;
            }

            var callMessageToCheck = messageToCheck.Message as UpdateCallMessage;
            // This is deferred. When it is enumerated, messages that are not an
            // UpdateCallMessage are skipped.
            var updateCallMessagesToCheckAgainst = messagesToCheckAgainst.Select(m => m.Message).OfType<UpdateCallMessage>();

            // A message that is not a call update, or has no Call, never conflicts, so it can join
            // any batch.
            if (callMessageToCheck == null || callMessageToCheck.Call == null)
            {
                return false;
            }

            // Call updates in the other messages that have no Call are skipped instead of
            // compared.
            return updateCallMessagesToCheckAgainst.Where(message => message != null && message.Call != null).Any(message => callMessageToCheck.Call.UniqueId == message.Call.UniqueId);
        }
    }
}
