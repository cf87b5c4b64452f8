/*
 * Lets callers stop waiting on a task when a cancellation token fires, without cancelling the task
 * itself. WaitAsync returns the task unchanged if the token can never cancel, and returns a
 * cancelled task if the token is already cancelled. Otherwise it races the task against the task
 * of a CancellationTokenTaskSource. The WhenAny and WhenAll overloads wrap Task.WhenAny and
 * Task.WhenAll and add the cancellable wait where a token is given.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Melvato.Lib.Helpers;

namespace Melvato.Lib.Extensions
{
    public static class TaskExtensions
    {
        public static Task WaitAsync(this Task @this, CancellationToken cancellationToken)
        {
            if (!cancellationToken.CanBeCanceled) return @this;
            if (cancellationToken.IsCancellationRequested) return Task.FromCanceled(cancellationToken);

            return DoWaitAsync(@this, cancellationToken);
        }

        private static async Task DoWaitAsync(Task task, CancellationToken cancellationToken)
        {
            using (var cancelTaskSource = new CancellationTokenTaskSource<object>(cancellationToken))
                await (await Task.WhenAny(task, cancelTaskSource.Task).ConfigureAwait(false)).ConfigureAwait(false);
        }

        public static Task<Task> WhenAny(this IEnumerable<Task> @this, CancellationToken cancellationToken) =>
            Task.WhenAny(@this).WaitAsync(cancellationToken);

        public static Task<Task> WhenAny(this IEnumerable<Task> @this) => Task.WhenAny(@this);

        public static Task WhenAll(this IEnumerable<Task> @this, CancellationToken cancellationToken = default(CancellationToken)) =>
            Task.WhenAll(@this).WaitAsync(cancellationToken);

        public static Task<TResult> WaitAsync<TResult>(this Task<TResult> @this, CancellationToken cancellationToken)
        {
            if (!cancellationToken.CanBeCanceled) return @this;
            if (cancellationToken.IsCancellationRequested) return Task.FromCanceled<TResult>(cancellationToken);

            return DoWaitAsync(@this, cancellationToken);
        }

        private static async Task<TResult> DoWaitAsync<TResult>(Task<TResult> task, CancellationToken cancellationToken)
        {
            using (var cancelTaskSource = new CancellationTokenTaskSource<TResult>(cancellationToken))
                return await (await Task.WhenAny(task, cancelTaskSource.Task).ConfigureAwait(false)).ConfigureAwait(false);
        }

        public static Task<Task<TResult>> WhenAny<TResult>(this IEnumerable<Task<TResult>> @this, CancellationToken cancellationToken) =>
            Task.WhenAny(@this).WaitAsync(cancellationToken);

        public static Task<Task<TResult>> WhenAny<TResult>(this IEnumerable<Task<TResult>> @this) => Task.WhenAny(@this);

        public static Task<TResult[]> WhenAll<TResult>(this IEnumerable<Task<TResult>> @this) => Task.WhenAll(@this);
    }
}
