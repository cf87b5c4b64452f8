/*
 * Decides whether one message with send information conflicts with any message in a given set.
 */
using BELVANIX.CADfusion.API.Models;
using System.Collections.Generic;

namespace BELVANIX.CADfusion.API.Connection.QueuingUtils
{
    public interface IMessageConflictChecker<T> where T : CADfusionMessageWithSendInformation
    {
        bool ConflictsWithAny(T messageToCheck, IEnumerable<T> messagesToCheckAgainst);
    }
}
