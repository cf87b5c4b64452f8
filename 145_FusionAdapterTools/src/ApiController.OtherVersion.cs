// Members of ApiController (and its pieces) written against another version of the CADfusion models, like
// ApiController.ResultCodeModels.cs: each repeats a member built in ApiController.cs and its other pieces or names types that version
// had (Outgoing*/Publish* events, TransferResponse, ...). Moved here from the file named above each one; this file
// stays out of the build (FusionAdapterTools.csproj).

// from ApiController.IncomingCallsAndResourceRequests.cs
        /// <summary>
        /// Sends a cancel, deny or grant response to an adapter implementing ISendResourceRequests.
        /// Other response types are rejected as NotImplemented.
        /// </summary>
        public async Task<ResourceRequest> ResourceRequestResponse(ResourceRequestResponseEventArgs e)
        {
            var message = e.Message;
            message.MessageExchangeReference = Logger.NewMessageExchangeReference("Resource request response", LogContextType.Input);
            if (LogMessageExchangeEnabled)
            {
                Logger.LogHttpTransmission(message.MessageExchangeReference, TransmissionDirection.Outgoing, e.RawMessage);
            }

            var subscriber = m_vendorAdapter as ISendResourceRequests; // adapter is sender terminal, thus "send" resource requests, not "send resource request responses"
            if (subscriber == null)
            {
                throw InternalServerErrors.NotImplemented.Exception("Adapter does not implement ISendResourceRequests interface", new CompositeMessage
                {
                    MessageExchangeReference = message.MessageExchangeReference,
                    Messages = new Message[] { message }
                });
            }

            // The conversion runs before the type switch, so it also runs for a type that ends in
            // the default throw.
            var update = Conversion.ToResourceRequestResponse(message.ResourceRequestResponse);

            switch (message.ResourceRequestResponse.ResponseType)
            { 
                case ResourceRequestResponseType.RequestCancelled:
                    // A cancellation passes only the request id, while denial and grant get the
                    // whole converted response.
                    await RunVendorCodeSafely(() => subscriber.YourRequestCancelled(update.RequestId), message, "ISendResourceRequests.YourRequestCancelled");
                    break;
                case ResourceRequestResponseType.RequestDenied:
                    await RunVendorCodeSafely(() => subscriber.YourRequestDenied(update), message, "ISendResourceRequests.YourRequestDenied");
                    break;
                case ResourceRequestResponseType.RequestGranted:
                    await RunVendorCodeSafely(() => subscriber.YourRequestGranted(update), message, "ISendResourceRequests.YourRequestGranted");
                    break;
                default:
                    throw InternalServerErrors.NotImplemented.Exception("Unknown resource request response type", new CompositeMessage
                    {
                        MessageExchangeReference = message.MessageExchangeReference,
                        Messages = new Message[] { message }
                    });
            }

            // The same converted request is returned for every handled response type.
            return update.Request;
        }


// from ApiController.PublishAsyncAndOutgoingRequests.cs
        public async Task RespondToResourceRequestAsync(Id requestId, BelvanixRequestResponse response, MessageExchangeReference reference)
        {
            // No result is returned, so on failure the caller gets nothing back beyond completion.
            await SafelyExecuteServiceMethod(async () =>
            {
                await SendCommand<CompositeResponseMessage>(FusionCommands.ResourceRequestResponseCommand(requestId, response, reference, Logger));
            });
        }

        public async Task<ResourceRequestMessageResponse> SendOutgoingUnitRequestAsync(OutgoingUnitRequest request, MessageExchangeReference reference)

// from ApiController.PublishAsyncAndOutgoingRequests.cs
        public async Task<ResourceRequestMessageResponse> SendOutgoingCapabilityRequestAsync(OutgoingCapabilityRequest request, MessageExchangeReference reference)
        {
            var resourceRequestMessageResponse = await SafelyExecuteServiceMethod(async () =>
            {
                var compositeResponseMessage = await SendCommand<ResourceRequestResponseMessage>(FusionCommands.ResourceRequestCommand(request, reference, Logger));
                var response = (IFusionResponse)compositeResponseMessage;
                var messageResponse = response.ResourceRequestMessageResponses.FirstOrDefault(r => r != null && r.RequestId != null && request != null && request.RequestId != null && r.RequestId.CadId == request.RequestId.CadId);
                return new ResourceRequestMessageResponse(response, messageResponse);
            }, response => new ResourceRequestMessageResponse(response, null));

            return resourceRequestMessageResponse;
        }

        public async Task RespondToCallTransferRequestAsync(Id requestId, TransferResponse response, MessageExchangeReference reference)
        {
            await SafelyExecuteServiceMethod(async () =>
            {
                await SendCommand<CompositeResponseMessage>(FusionCommands.CallTransferResponseCommand(requestId, response, reference, Logger));
            });
        }

        public async Task<ResourceRequestMessageResponse> SendOutgoingTeamTransferRequestAsync(TeamTransferRequest request, MessageExchangeReference reference)

// from ApiController.PublishAsyncAndOutgoingRequests.cs
        public async Task PublishNonIncidentAsync(NonIncidentUpdate nonIncidentUpdate, MessageExchangeReference reference)
        {
            await SafelyExecuteServiceMethod(async () =>
            {
                await SendCommand<CompositeResponseMessage>(FusionCommands.UpdateCommand(reference, Logger).WithNonIncidentUpdate(nonIncidentUpdate));
            });
        }

        public async Task PublishIncidentReportAsync(IncidentReportUpdate incidentReportUpdate, MessageExchangeReference reference)
        {
            await SafelyExecuteServiceMethod(async () =>
            {
                await SendCommand<CompositeResponseMessage>(FusionCommands.UpdateCommand(reference, Logger).WithIncidentReportUpdate(incidentReportUpdate));
            });
        }

        public async Task PublishErrorAsync(ErrorUpdate errorUpdate, MessageExchangeReference reference)
        {
            await SafelyExecuteServiceMethod(async () =>
            {
                await SendCommand<CompositeResponseMessage>(FusionCommands.UpdateCommand(reference, Logger).WithError(errorUpdate));
            });
        }

        public async Task RefreshAsync(string requestToken)

// from ApiController.cs
            m_cadfusionClient.OnCreateCallAsync = CadfusionClientOnOnCreateCall;
            m_cadfusionClient.OnUpdateCallAsync = CadfusionClientOnOnUpdateCall;
            m_cadfusionClient.OnUpdateUnitAsync = CadfusionClientOnOnUpdateUnit;
            m_cadfusionClient.OnResourceRequestAsync = CadfusionClientOnOnResourceRequest;
            m_cadfusionClient.OnResourceRequestResponseAsync = CadfusionClientOnOnResourceRequestResponse;
            m_cadfusionClient.OnNonIncidentNotificationMessageAsync = CadfusionClientOnNonIncidentNotificationMessageAsync;

// from ApiController.cs
        /// <summary>
        /// This method listens for non incident messages from CADfusion and handles them by invoking the required
        /// method of the vender adapter
        /// </summary>
        private async Task<NonIncidentNotificationMessage> CadfusionClientOnNonIncidentNotificationMessageAsync(NonIncidentEventArgs arg) {
            var reference = Logger.NewMessageExchangeReference("Incoming non incident for passing to vendor adapter",LogContextType.FusionAdapterTools);
            GuardRefreshRequest(reference);
            var refreshAdapter = m_vendorAdapter as ISendNonIncidentMessagesAsync;
            if (refreshAdapter != null) {
                Logger.LogDebug("Invoking ISendNonIncidentMessagesAsync.SendNonIncidentNotificationAsync");
                var result = await refreshAdapter.SendNonIncidentNotificationAsync(arg, reference);
                Logger.LogDebug("ISendNonIncidentMessagesAsync.SendNonIncidentNotificationAsync Complete");

                return result;
            }
            Logger.LogErrorWithCode(InvokeErrors.IncorrectMethodToInvoke.ErrorCode(), "Cannot invoke method on vendor adapter, method could not be found on IRefresh", arg.GetType());
            // The caller receives null when the adapter does not implement
            // ISendNonIncidentMessagesAsync.
            return null;
        }

// from ApiController.cs
        /// <summary>
        /// Entry point for Publisher adapters, run() invokes methods on classes base interface depending on the adapter
        /// type. The ICAD interface and its methods will be invoked periodically. The IRefresh interface methods will
        /// be invoked at start-up or whenever refresh is requested..
        /// </summary>
        [SuppressMessage("ReSharper", "AsyncVoidEventHandlerMethod")]
        internal async Task Run(CancellationToken cancellationToken = default(CancellationToken)) {

            // If the vendor adapter supports IRefresh - register a refreshrequested event
            if (m_vendorAdapter is IRefresh) {
                ((IRefresh)m_vendorAdapter).OnRefreshRequested += CadfusionAdapterOnRefreshRequested;
            }

            // If the vendor adapter supports IPollSnapshot register the request snapshot event
            if (m_vendorAdapter is IPollSnapshot) {
                // This is an async event handler, so the raiser cannot observe its exceptions. If
                // PollSnapshot throws, FireCompletionEvent is never called for that request.
                m_cadfusionAdapter.OnSendSnapshot += async (s, arg) => {
                    var reference = Logger.NewMessageExchangeReference("Polling snapshot", LogContextType.FusionAdapterTools);
                    var getSnapshotTask = await ((IPollSnapshot) m_vendorAdapter).PollSnapshot(reference);
                    var snapshot = getSnapshotTask;
                    arg.FireCompletionEvent(snapshot);
                };
            }

            // Get the subscriber interface, initialize and subscribe to its ICAD events
            if (m_vendorAdapter is IDispatcher) {
                SubscribeToCADfusionClient();
            }

            // The handlers above are attached before Initialize, so events raised during
            // initialization already reach them. The startup refresh follows Initialize.
            m_cadfusionAdapter.Initialize(cancellationToken);

            if (RefreshOnStartup) {
                m_cadfusionAdapter.Refresh(m_cadfusionAdapter.Logger.NewMessageExchangeReference("Refreshing on start-up", LogContextType.FusionAdapterTools));
            }
            // Run blocks until cancellation. Cancelling signals the wait handle, so either wait
            // returns at once. The 1-second wait under a debugger only shortens each cycle. Stop
            // is called only after cancellation.
            if (!Debugger.IsAttached) {
                while(!cancellationToken.IsCancellationRequested) {
                    cancellationToken.WaitHandle.WaitOne(60000);
                }
            } else {
                while(!cancellationToken.IsCancellationRequested) {
                    cancellationToken.WaitHandle.WaitOne(1000);
                }
            }
            m_cadfusionAdapter.Stop();
        }

        /// <summary>
        /// This method listens for heartbeats from CADfusion and handles them by invoking the required
        /// methods of the vender adapter and answering with the system status
        /// </summary>
        private async Task RestClientOnOnHeartbeatReceived(HeartbeatEventArgs heartbeatEventArgs) {
            // Heartbeats addressed to another client id are ignored without any reply.
            if (!m_vendorAdapter.Id.Equals(heartbeatEventArgs.MessageContext.ClientId)) {
                return;
            }
            var reference = Logger.NewMessageExchangeReference("Heartbeat received",LogContextType.FusionAdapterTools);
            GuardRefreshRequest(reference);
            var receiveHeartbeats = m_vendorAdapter as IReceiveHeartbeats;
            if (receiveHeartbeats != null) {
                Logger.LogDebug("Invoking IReceiveHeartbeats.OnReceiveHeartbeat");
                await receiveHeartbeats.OnReceiveHeartbeat(heartbeatEventArgs, reference);
                Logger.LogDebug("IReceiveHeartbeats.OnReceiveHeartbeat Complete");
                // The reply heartbeat is always sent at least 60 seconds after the vendor adapter
                // has handled the incoming one, and the status is polled only after that wait.
                await Task.Delay(MillisecondsToWaitForVendorAdapterResponse);
                Logger.LogDebug("Wait cycle complete from IReceiveHeartbeats.OnReceiveHeartbeat");
                var pollSystemStatus = m_vendorAdapter as IPollSystemStatus;
                if (pollSystemStatus != null) {
                    Logger.LogDebug("Invoking IPollSystemStatus.PollSystemStatus");
                    SystemStatus systemStatus = await pollSystemStatus.PollSystemStatus(reference);
                    Logger.LogDebug("IPollSystemStatus.PollSystemStatus Complete");
                    // A null status, or an adapter without IPollSystemStatus, falls through to a
                    // reply with Status.NA and empty text.
                    if (systemStatus != null) {
                        await SendHeartbeat(systemStatus, null, null, reference);
                        return;
                    }
                } 
                Logger.LogWarningWithCode(ResponseErrors.PollStatusMethodNotFound.ErrorCode(), "System status not available for returning heartbeat.  Entire vendor product may not be online, hung, or not-responsive", Status.NA.ToString());
                await SendHeartbeat(new SystemStatus(Status.NA, string.Empty), null, null, reference);
            } else {
                Logger.LogErrorWithCode(InvokeErrors.IncorrectMethodToInvoke.ErrorCode(), "Cannot invoke method on vendor adapter, method could not be found on IReceiveHeartbeats", heartbeatEventArgs.GetType());
            }
        }

