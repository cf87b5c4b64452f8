/*
 * Sends hub method calls through a MorseL scale-out backplane, either to one connection or to a
 * named group, with each outgoing argument list wrapped in a MelvatoRequest. Each public Send
 * method turns its GUIDs into a group or connection name and logs a Verbose line. It times the
 * call with DateTimeOffset.UtcNow, then logs either an Information line or an Error line with the
 * elapsed seconds, and rethrows on error. All Send methods go through InvokeGroupWrappedAsync or
 * InvokeWrappedAsync, which with DisconnectClientAsync are the only members that touch the
 * backplane. Between calls the class holds only the logger and backplane given to the constructor.
 */
namespace Melvato.Client.Lib.Communication
{
    using MorseL.Scaleout;
    using Serilog;
    using System;
    using System.Threading.Tasks;

    public class MelvatoBackplane : IMelvatoBackplane
    {
        /// <summary>
        /// Public, writable and read afresh on every call, so assigning another logger redirects
        /// all later telemetry from this instance.
        /// </summary>
        public ILogger TelemetryLogger;
        private readonly IBackplane _backplane;

        public MelvatoBackplane(ILogger telemetryLogger, IBackplane backplane)
        {
            TelemetryLogger = telemetryLogger;
            _backplane = backplane;
        }

        /// <summary>
        /// Arguments go through MelvatoRequest.Params, so null or no arguments are sent as
        /// MelvatoRequest.Empty.
        /// </summary>
        public Task InvokeWrappedAsync(string connectionId, string method,
            params object[] arguments)
        {
            return _backplane.InvokeAsync(connectionId, method, MelvatoRequest.Params(arguments));
        }

        /// <summary>
        /// Same wrapping as InvokeWrappedAsync, but the backplane delivers it to every connection
        /// in the group named groupId rather than to one connection id.
        /// </summary>
        public Task InvokeGroupWrappedAsync(string groupId, string method,
            params object[] arguments)
        {
            return _backplane.InvokeGroupAsync(groupId, method, MelvatoRequest.Params(arguments));
        }

        /// <summary>
        /// Addresses the group named by the bare agency GUID string with no suffix, which is a
        /// different group from the agency's ":devices" group used by
        /// SendMessageToCustomerAgencyDevices.
        /// </summary>
        public async Task SendMessageToAllCustomerInterfacesInCustomerAgency(Guid customerAgencyId, string methodName,
            params object[] arguments)
        {
            TelemetryLogger.Verbose("Invoking {Method} at CustomerAgency {CustomerAgencyId}", methodName,
                customerAgencyId);
            // Taken before the try so that both the success log and the error log can report the
            // time spent; duration is logged as TotalSeconds, e.g. 250 ms is logged as 0.25.
            var startTime = DateTimeOffset.UtcNow;
            try
            {
                // arguments is already an object[], so it is forwarded as the params array itself
                // rather than nested as one element inside a new array, and the request holds
                // exactly the caller's values.
                await InvokeGroupWrappedAsync(customerAgencyId.ToString(), methodName, arguments);
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Information(
                    "Invoked {Method} at CustomerAgency {CustomerAgencyId} with duration ({Duration})", methodName,
                    customerAgencyId, duration.TotalSeconds);
            }
            catch (Exception ex)
            {
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Error(ex,
                    "Error invoking {Method} at CustomerAgency {CustomerAgencyId} with duration ({Duration})", methodName,
                    customerAgencyId, duration.TotalSeconds);
                // throw; rethrows the original exception with its stack trace after logging, so
                // callers still see the failure; every Send method below follows the same
                // log-then-rethrow pattern.
                throw;
            }
        }

        /// <summary>
        /// customerAgencyId is used only to form the group name; the log entries record just the
        /// interface id.
        /// </summary>
        public async Task SendMessageToCustomerInterface(Guid customerAgencyId, Guid customerInterfaceId,
            string methodName, params object[] arguments)
        {
            TelemetryLogger.Verbose("Invoking {Method} at Interface {CustomerInterfaceId}", methodName,
                customerInterfaceId);
            var startTime = DateTimeOffset.UtcNow;
            try
            {
                // The group name is the two GUID strings joined by a colon;
                // SendMessageToCustomerDevice and SendMessageToCustomerUser build names of the
                // same agency:id shape, so the second GUID alone decides which group is reached.
                await InvokeGroupWrappedAsync($"{customerAgencyId}:{customerInterfaceId}", methodName,
                    arguments);
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Information(
                    "Invoked {Method} at Interface {CustomerInterfaceId} with duration ({Duration})",
                    methodName,
                    customerInterfaceId, duration.TotalSeconds);
            }
            catch (Exception ex)
            {
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Error(ex,
                    "Error invoking {Method} at Interface {CustomerInterfaceId} with duration ({Duration})",
                    methodName,
                    customerInterfaceId, duration.TotalSeconds);
                throw;
            }
        }

        public async Task SendMessageToCustomerAgencyDevices(Guid customerAgencyId, string methodName, params object[] arguments)
        {
            TelemetryLogger.Verbose("Invoking {Method} at Devices for {CustomerAgencyId}", methodName,
                customerAgencyId);
            var startTime = DateTimeOffset.UtcNow;
            try
            {
                // Uses the shared helper so the name matches any name built elsewhere with
                // BuildGroupNameForAllDevicesInCustomerAgency; an agency GUID g gives "g:devices".
                var groupName = BuildGroupNameForAllDevicesInCustomerAgency(customerAgencyId);
                await InvokeGroupWrappedAsync(groupName, methodName, arguments);
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Information(
                    "Invoked {Method} at Devices for {CustomerAgencyId} with duration ({Duration})", methodName,
                    customerAgencyId, duration.TotalSeconds);
            }
            catch (Exception ex)
            {
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Error(ex,
                    "Error invoking {Method} at Devices for {CustomerAgencyId} with duration ({Duration})", methodName,
                    customerAgencyId,
                    duration.TotalSeconds);
                throw;
            }
        }

        /// <summary>
        /// Not scoped by agency: the group name is device:user, with the device GUID first, so
        /// swapping the two arguments targets a different group.
        /// </summary>
        public async Task SendMessageToDeviceUserPair(Guid customerDeviceId, Guid customerUserId, string methodName,
            params object[] arguments)
        {
            TelemetryLogger.Verbose("Invoking {Method} for device {CustomerDeviceId} and user {CustomerUserId}",
                methodName,
                customerDeviceId, customerUserId);
            var startTime = DateTimeOffset.UtcNow;
            try
            {
                await InvokeGroupWrappedAsync($"{customerDeviceId}:{customerUserId}", methodName, arguments);
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Information(
                    "Invoked {Method} for device {CustomerDeviceId} and user {CustomerUserId} with duration ({Duration})",
                    methodName,
                    customerDeviceId, customerUserId, duration.TotalSeconds);
            }
            catch (Exception ex)
            {
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Error(ex,
                    "Error invoking {Method} for device {CustomerDeviceId} and user {CustomerUserId} with duration ({Duration})",
                    methodName,
                    customerDeviceId, customerUserId, duration.TotalSeconds);
                throw;
            }
        }

        /// <summary>
        /// Targets one connection rather than a group; the Guid is converted with ToString(), the
        /// same form DisconnectClientAsync uses for a connection id.
        /// </summary>
        public async Task SendMessageToConnectionId(Guid connectionId, string methodName, params object[] arguments)
        {
            TelemetryLogger.Verbose("Invoking {Method} for connection {ConnectionId}", methodName, connectionId);
            var startTime = DateTimeOffset.UtcNow;
            try
            {
                await InvokeWrappedAsync(connectionId.ToString(), methodName, arguments);
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Information(
                    "Invoked {Method} for connection {ConnectionId} with duration ({Duration})", methodName,
                    connectionId, duration.TotalSeconds);
            }
            catch (Exception ex)
            {
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Error(ex,
                    "Error invoking {Method} for connection {ConnectionId} with duration ({Duration})",
                    methodName, connectionId, duration.TotalSeconds);
                throw;
            }
        }

        /// <summary>
        /// The group name is the fixed string GlobalDevicesGroup, which is also passed as the log
        /// property value so the entries carry the group name.
        /// </summary>
        public async Task SendMessageToGlobalConnectedDevicesGroup(string methodName, params object[] arguments)
        {
            TelemetryLogger.Verbose("Invoking {Method} for connection {GlobalDevicesGroup}", methodName,
                "GlobalDevicesGroup");
            var startTime = DateTimeOffset.UtcNow;
            try
            {
                await InvokeGroupWrappedAsync("GlobalDevicesGroup", methodName, arguments);
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Information(
                    "Invoked {Method} for connection {GlobalDevicesGroup} with duration ({Duration})", methodName,
                    "GlobalDevicesGroup", duration.TotalSeconds);
            }
            catch (Exception ex)
            {
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Error(ex,
                    "Error invoking {Method} for connection {GlobalDevicesGroup} with duration ({Duration})",
                    methodName, "GlobalDevicesGroup", duration.TotalSeconds);
                throw;
            }
        }

        public async Task SendMessageToCustomerDevice(Guid customerAgencyId, Guid customerDeviceId, string methodName, params object[] arguments)
        {
            TelemetryLogger.Verbose("Invoking {Method} for connection {CustomerAgencyId}:{CustomerDeviceId}", methodName,
                customerAgencyId,
                customerDeviceId);
            var startTime = DateTimeOffset.UtcNow;
            try
            {
                // The group name is agency:device, built the same way as the interface and user
                // group names.
                await InvokeGroupWrappedAsync($"{customerAgencyId}:{customerDeviceId}",
                    methodName,
                    arguments);
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Information(
                    "Invoked {Method} for connection {CustomerAgencyId}:{CustomerDeviceId} with duration ({Duration})",
                    methodName, customerAgencyId, customerDeviceId, duration.TotalSeconds);
            }
            catch (Exception ex)
            {
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Error(ex,
                    "Error invoking {Method} for connection {CustomerAgencyId}:{CustomerDeviceId} with duration ({Duration})",
                    methodName, customerAgencyId, customerDeviceId, duration.TotalSeconds);
                throw;
            }
        }

        /// <summary>
        /// The group name is agency:user; the log entries show both ids in that same order.
        /// </summary>
        public async Task SendMessageToCustomerUser(Guid customerAgencyId, Guid userId, string methodName, params object[] arguments)
        {
            TelemetryLogger.Verbose("Invoking {Method} for user {CustomerAgencyId}:{UserId}", methodName, customerAgencyId,
                userId);
            var startTime = DateTimeOffset.UtcNow;
            try
            {
                await InvokeGroupWrappedAsync($"{customerAgencyId}:{userId}", methodName,
                    arguments);
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Information(
                    "Invoked {Method} for user {CustomerAgencyId}:{UserId} with duration ({Duration})", methodName,
                    customerAgencyId, userId, duration.TotalSeconds);
            }
            catch (Exception ex)
            {
                var duration = DateTimeOffset.UtcNow - startTime;
                TelemetryLogger.Error(ex,
                    "Error invoking {Method} for user {CustomerAgencyId}:{UserId} with duration ({Duration})", methodName,
                    customerAgencyId, userId, duration.TotalSeconds);
                throw;
            }
        }


        /// <summary>
        /// Removes the connection through the backplane with no logging or timing, unlike the Send
        /// methods.
        /// </summary>
        public async Task DisconnectClientAsync(Guid connectionId)
        {
            await _backplane.DisconnectClientAsync(connectionId.ToString());
        }

        /// <summary>
        /// Appends the literal suffix ":devices" to the agency GUID's string form;
        /// SendMessageToCustomerAgencyDevices depends on it, so changing the suffix changes which
        /// group those messages reach.
        /// </summary>
        public string BuildGroupNameForAllDevicesInCustomerAgency(Guid customerAgencyId)
        {
            return customerAgencyId.ToString() + ":devices";
        }
    }
}
