using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using DotNet.Collections;
using Melvato.Client.Lib.Json;
using Melvato.Connector.DTO.Models;
using Melvato.Lib;
using Serilog;

namespace Melvato.Connector
{
    /// <summary>
    /// Default implementation of the <see cref="IInterface{TRunContext}"/> interface.
    /// </summary>
    /// <typeparam name="TRunContext">Custom type of <see cref="IRunContext"/>, defaults to
    /// <see cref="RunContext"/>.</typeparam>
    public partial class DefaultInterface<TRunContext> : IInterface<TRunContext>, IInterfaceInternalDelegate, IDisposable
        where TRunContext : class, IRunContext, new()
    {
        #region Public and private methods and operators

        /// <summary>
        /// The tick routine body encapsulated into one asynchronous process, covering taking a copy of polled entities
        /// from the endpoint, diff them to the incoming patch, and pushing any new updates back to the endpoint.
        /// </summary>
        /// <returns>The update procedure wrapped in a task.</returns>
        [SuppressMessage("ReSharper", "FunctionComplexityOverflow")]
        private async Task UpdateAsync()
        {
            this.Logger.Debug("Engaging Interface update loop");

            // The loop also ends by itself once the connection drops or cancellation is requested,
            // so the checks between steps only make it react sooner than the next cycle.
            while (this._connection.IsConnected && !this._overallCancellationTokenSource.IsCancellationRequested)
            {
                // The tracer is disposed even when a break leaves the block, so the cycle trace is
                // closed on every exit path.
                using (Melvato.Lib.LoggerExtensions.Tracer(this.Logger, "Interface update cycle"))
                {
                    // Does a round trip to the endpoint to ensure serviceability.
                    await this._connection.Ping();

                    // ReSharper disable once InvertIf
                    if (this.CheckIfDisconnectedOrCancelled())
                    {
                        // Every break leaves the whole loop, not just this cycle, and skips the
                        // delay and the reset of the recovery attempts counter below. A cycle cut
                        // short therefore never counts as successful.
                        break;
                    }

                    // Ticks the tick delegate if configured.
                    await this.InterfaceDelegate.UpdateAsync();

                    #region Push document types one by one.

                    // ReSharper disable once InvertIf
                    if (this.CheckIfDisconnectedOrCancelled())
                    {
                        break;
                    }

                    // Reference documents go first and in this fixed order, so later documents in
                    // the cycle can refer to records already pushed.
                    await this.PushSimpleDocuments<FilterConfigurationV1>();

                    // ReSharper disable once InvertIf
                    if (this.CheckIfDisconnectedOrCancelled())
                    {
                        break;
                    }

                    await this.PushSimpleDocuments<AgencyV1>();

                    // ReSharper disable once InvertIf
                    if (this.CheckIfDisconnectedOrCancelled())
                    {
                        break;
                    }

                    await this.PushSimpleDocuments<Jurisdiction1V1>();

                    // ReSharper disable once InvertIf
                    if (this.CheckIfDisconnectedOrCancelled())
                    {
                        break;
                    }

                    await this.PushSimpleDocuments<Jurisdiction2V1>();

                    // ReSharper disable once InvertIf
                    if (this.CheckIfDisconnectedOrCancelled())
                    {
                        break;
                    }

                    await this.PushSimpleDocuments<Jurisdiction3V1>();

                    // ReSharper disable once InvertIf
                    if (this.CheckIfDisconnectedOrCancelled())
                    {
                        break;
                    }

                    await this.PushSimpleDocuments<StatusV1>();

                    // ReSharper disable once InvertIf
                    if (this.CheckIfDisconnectedOrCancelled())
                    {
                        break;
                    }

                    await this.PushSimpleDocuments<PriorityV1>();

                    // ReSharper disable once InvertIf
                    if (this.CheckIfDisconnectedOrCancelled())
                    {
                        break;
                    }

                    await this.PushSimpleDocuments<EmergencyResourceTypeV1>();

                    #endregion

                    // ReSharper disable once InvertIf
                    if (this.CheckIfDisconnectedOrCancelled())
                    {
                        break;
                    }

                    // Update emergency resources before personnels and users because the first two depends on their
                    // linked resource records identifiers.

                    // We need the ID sequence numbers for later.
                    var erIdMap = await this.PushEmergencyResourcesUpdatesAsync();

                    // Update personnels
                    if (this.CheckIfDisconnectedOrCancelled())
                    {
                        // From here on, any break discards erIdMap before the final linked
                        // resources push. Linked emergency resources are therefore sent only by a
                        // cycle that runs to completion.
                        break;
                    }

                    await this.PushSimpleDocuments<UserV1>();

                    #region Push regular document types.

                    // ReSharper disable once InvertIf
                    if (this.CheckIfDisconnectedOrCancelled())
                    {
                        break;
                    }

                    await this.PushIncidentUpdatesAsync();

                    // ReSharper disable once InvertIf
                    if (this.CheckIfDisconnectedOrCancelled())
                    {
                        break;
                    }

                    await this.PushPositionsUpdatesAsync();

                    // ReSharper disable once InvertIf
                    if (this.CheckIfDisconnectedOrCancelled())
                    {
                        break;
                    }

                    // Transitions and commands are pushed only when SyncTransitions is enabled.
                    // When it is off, no check is made here, and the next check comes after the
                    // global configurations.
                    if (this.Configuration.IsInterfaceFeatureEnabled(InterfaceFeatureV1.SyncTransitions))
                    {
                        await this.PushSimpleDocuments<TransitionV1>();

                        // ReSharper disable once InvertIf
                        if (this.CheckIfDisconnectedOrCancelled())
                        {
                            break;
                        }

                        await this.PushSimpleDocuments<CommandV1>();

                        // ReSharper disable once InvertIf
                        if (this.CheckIfDisconnectedOrCancelled())
                        {
                            break;
                        }
                    }

                    // Query specifications are pushed if either QueriedPush or QueriedPull is
                    // enabled. The feature check is passed as a method group predicate to Any.
                    if (Enumerable.Any(
                          new[]
                          {
                              InterfaceFeatureV1.QueriedPush, InterfaceFeatureV1.QueriedPull
                          }, this.Configuration.IsInterfaceFeatureEnabled))
                    {
                        // Get query specification to allow complete custom querying.
                        await this.PushSimpleDocuments<QuerySpecificationV1>();

                        // ReSharper disable once InvertIf
                        if (this.CheckIfDisconnectedOrCancelled())
                        {
                            break;
                        }
                    }

                    // Push global configuration updates
                    await this.PushGlobalConfigurationsAsync();

                    // ReSharper disable once InvertIf
                    if (this.CheckIfDisconnectedOrCancelled())
                    {
                        break;
                    }

                    // Message center documents are skipped entirely unless Messaging is enabled.
                    // Global configurations above are pushed regardless of features.
                    if (this.Configuration.IsInterfaceFeatureEnabled(InterfaceFeatureV1.Messaging))
                    {
                        // Push message center document types.
                        await this.PushMessageCenterDocumentsAsync();

                        // ReSharper disable once InvertIf
                        if (this.CheckIfDisconnectedOrCancelled())
                        {
                            break;
                        }
                    }

                    // Push linked emergency resources last because the tick should pass all the dependencies to Melvato in the
                    // previous steps.
                    await this.PushLinkedEmergencyResourcesAsync(erIdMap);

                    #endregion
                }

                // Logs only the entry count per cache key, not the cached fingerprints themselves.
                this.Logger.Verbose(
                  "Deduping cache sizes: {@Sizes}",
                  this._dedupeFingerprintCache.ToDictionary(x => x.Key, x => x.Value.Count));

                // The interval is logged in seconds as a double, e.g. 2500 ms prints as 2.5.
                this.Logger.Debug("Sleeping for {0}s...", this._updateIntervalInMilliseconds / 1000.0);
                // The delay takes no cancellation token. A cancellation requested while sleeping
                // is noticed only by the loop condition after the full interval has elapsed.
                await Task.Delay(this._updateIntervalInMilliseconds);

                // Resets recover attempts counter once an update loop is successful.
                this._recoverAttempts = this.Configuration.MaxRecoverAttempts;
            }
        }
        #endregion
    }
}
