namespace BELVANIX.CADfusion.API.Connection.QueuingUtils
{
    using System.Collections.Generic;
    using System.Linq;

    using BELVANIX.CADfusion.API.Models;

    /// <summary>
    /// A conflict means a call or unit update with the same unique id is already in the batch.
    /// Other message types never conflict.
    /// </summary>
    public class CADfusionMessageUniqueIdConflictChecker : IMessageConflictChecker<CADfusionMessageWithSendInformation>
    {
        public bool ConflictsWithAny(CADfusionMessageWithSendInformation messageToCheck, IEnumerable<CADfusionMessageWithSendInformation> messagesToCheckAgainst)
        {
            if (messageToCheck != null)
            {
                var asUpdateCallMessage = messageToCheck.Message as UpdateCallMessage;
                if (asUpdateCallMessage != null)
                {
                    // Only compare against other call updates
                    var uniqueIdComparer = new UpdateCallMessageUniqueIdConflictChecker();
                    // Filtering out nulls first is required, because the call checker reads
                    // Message from every element, so a null element would throw.
                    return uniqueIdComparer.ConflictsWithAny(
                        messageToCheck,
                        messagesToCheckAgainst.Where(message => message != null && message.Message is UpdateCallMessage));                    
                }

                var asUpdateUnitMessage = messageToCheck.Message as UpdateUnitMessage;
                if (asUpdateUnitMessage != null)
                {
                    // Only compare against other unit updates
                    var uniqueIdComparer = new UpdateUnitMessageUniqueIdConflictChecker();
                    return uniqueIdComparer.ConflictsWithAny(
                        messageToCheck,
                        messagesToCheckAgainst.Where(message => message != null && message.Message is UpdateUnitMessage));
                }
            }

            // No match found, so no conflict
            return false;
        }
    }
}
