/*
 * Exposes a Task<T> that never gets a result and only ever ends as canceled, when the given token
 * is canceled. If the token is already canceled, the task is canceled immediately and no
 * registration is made, so _registration stays null. Dispose removes the registration.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Melvato.Lib.Helpers
{
    public sealed class CancellationTokenTaskSource<T> : IDisposable
    {
        private readonly IDisposable _registration;
        public CancellationTokenTaskSource(CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                Task = System.Threading.Tasks.Task.FromCanceled<T>(cancellationToken);
            }
            else
            {
                var tcs = new TaskCompletionSource<T>();
                _registration = cancellationToken.Register(
                    () => tcs.TrySetCanceled(cancellationToken), useSynchronizationContext: false);
                Task = tcs.Task;
            }
        }
        public Task<T> Task { get; private set; }
        public void Dispose()
        {
            _registration?.Dispose();
        }
    }
}
