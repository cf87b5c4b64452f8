/*
 * Reduces a Task<IFusionResponse> to an Error. The checks run in a fixed order, and only a
 * finished, non-canceled, non-faulted task yields the response's own Error, so IsSuccessful is
 * true exactly when that Error is null.
 */
using System.Threading.Tasks;
using BELVANIX.CADfusion.API.Models;

namespace FusionAdapterTools.Models
{
    public static class FusionResponseTaskExtensions
    {
        public static bool IsSuccessful(this Task<IFusionResponse> task)
        {
            return task.ErrorCode() == null;
        }

        public static Error ErrorCode(this Task<IFusionResponse> task)
        {
            if (task == null)
                return new Error { ErrorCode = FusionResponseErrors.TaskIsNull.ErrorCode(), Description = "Task is null" };

            // This runs before any later check, so a task that is still running is reported here
            // and Result is never read on it, since reading Result would block until it finished.
            if (!task.IsCompleted)
                return new Error { ErrorCode = FusionResponseErrors.TaskNotCompleted.ErrorCode(), Description = "Task has not yet completed" };

            if (task.IsCanceled)
                return new Error { ErrorCode = FusionResponseErrors.TaskIsCanceled.ErrorCode(), Description = "Task is canceled" };

            // A fault is reported with the same ExceptionOccurred code whichever of these two
            // checks sees it.
            if (task.Exception != null)
                return new Error { ErrorCode = FusionResponseErrors.ExceptionOccurred.ErrorCode(), Description = "Unhandled exception completing task" };

            if (task.IsFaulted)
                return new Error { ErrorCode = FusionResponseErrors.ExceptionOccurred.ErrorCode(), Description = "Task is faulted" };

            return task.Result.Error;
        }
    }
}
