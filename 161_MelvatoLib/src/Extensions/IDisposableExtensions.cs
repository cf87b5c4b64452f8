/*
 * Tracks named disposables for debugging and logs, on a timer, how many are held under each name.
 * The first Watch call decides under a lock whether tracking is on. Missing options or a Period
 * below 1 switch it off for good; otherwise that call creates the table and the timer. Later calls
 * only add entries, and the timer callback counts them by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Melvato.Lib.Helpers;
using Serilog;

namespace Melvato.Lib.Extensions
{
    public static class IDisposableExtensions
    {
        private static readonly object Lock = new object();
        private static WeakTable<IDisposable, string> _disposables;
        private static Timer _watchDog;
        /// <summary>
        /// Null until the first Watch call settles it. True disables tracking, and false means the
        /// table and the timer exist.
        /// </summary>
        private static bool? _skip;

        public static TDisposable Watch<TDisposable>(this TDisposable disposable,
            DebugOptions configuration, string name)
            where TDisposable : IDisposable
        {
            if (_skip == true)
            {
                return disposable;
            }

            if (!_skip.HasValue)
            {
                lock (Lock)
                {
                    if (configuration == null)
                    {
                        _skip = true;
                        return disposable;
                    }

                    if (configuration?.Disposables == null)
                    {
                        _skip = true;
                        return disposable;
                    }

                    if (configuration.Disposables.Period < 1)
                    {
                        _skip = true;
                        return disposable;
                    }

                    _disposables = new WeakTable<IDisposable, string>();
                    // Period serves as both the first delay and the repeat interval of the timer.
                    _watchDog = new Timer(InterrogateDisposables, null, configuration.Disposables.Period,
                        configuration.Disposables.Period);
                    _skip = false;
                }
            }

            _disposables.Add(disposable, name);
            return disposable;
        }

        private static void InterrogateDisposables(object state)
        {
            var disposables = _disposables.ToList();
            Log.Logger.Debug("Disposables: {Count} total", disposables.Count);
            // Counts entries per name. For example, three entries named "db" and one named "http"
            // log db: 3 and http: 1.
            var dict = new Dictionary<string, int>();
            foreach (var disposable in disposables)
            {
                if (!dict.ContainsKey(disposable.Value))
                {
                    dict.Add(disposable.Value, 1);
                    continue;
                }

                dict[disposable.Value] = dict[disposable.Value] + 1;
            }

            foreach (var kr in dict)
            {
                Log.Logger.Debug("\t- {Key}: {Value}", kr.Key, kr.Value);
            }
        }
    }
}
