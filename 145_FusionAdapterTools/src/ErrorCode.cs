/*
 * Holds the library's product code and its error enumerations. Each enum carries an ErrorCode
 * attribute that combines the shared product code with an area code, and some also carry an HTTP
 * status code. Together the product code, the area code and a member's numeric value distinguish
 * one error from another, so member values should stay stable once in use.
 */
using System;
using BELVANIX.Logging.Data;

namespace FusionAdapterTools
{
    /// <summary>
    /// Every ErrorCode attribute below refers to this constant, so changing it changes the product
    /// part of all of them.
    /// </summary>
    static class Products
    {
        internal const String FusionAdapterTools = "FAT";
    }

    [ErrorCode(ProductCode = Products.FusionAdapterTools, AreaCode = "GEN")]
    enum SDKError
    {
        /// <summary>
        /// Numbering starts at 1 and later members count up from it, so HeartbeatOverdue is 2 and
        /// HeartbeatNullStatus is 7; inserting a member in the middle would renumber those after
        /// it.
        /// </summary>
        MissingErrorHandler = 1,
        HeartbeatOverdue,
        MissingSnapshotAction,
        MissingToken,
        MissingSecret,
        MissingUrl,
        HeartbeatNullStatus
    }

    [ErrorCode(ProductCode = Products.FusionAdapterTools, AreaCode = "WARN")]
    enum Warnings
    {
        AuthenticationDisabled = 1
    }

    [ErrorCode(ProductCode = Products.FusionAdapterTools, AreaCode = "CCF")]
    enum ApiControllerConfigurationErrors
    {
        /// <summary>
        /// Values here are explicit, so reordering these members leaves their numbers unchanged.
        /// </summary>
        TokenMissing = 1,
        SecretMissing = 2,
        UriMissing = 3,
        PollHeartbeatNotImplemented = 4,
        PollSnapshotNotImplemented = 5
    }

    /// <summary>
    /// In the 400, 401 and 404 areas the HttpStatusCode equals the area code.
    /// </summary>
    [ErrorCode(ProductCode = Products.FusionAdapterTools, AreaCode = "400", HttpStatusCode = 400)]
    enum BadRequestErrors
    {
        InvalidContentType = 1,
        ParseError
    }

    [ErrorCode(ProductCode = Products.FusionAdapterTools, AreaCode = "401", HttpStatusCode = 401)]
    enum UnauthorizedErrors
    {
        NotAuthenticated = 1,
        TimeSyncError
    }

    [ErrorCode(ProductCode = Products.FusionAdapterTools, AreaCode = "404", HttpStatusCode = 404)]
    enum NotFoundErrors
    {
        NoRoute = 1,
        UnknownMessage
    }

    /// <summary>
    /// Internal server errors and the implementation errors below both map to HTTP 500 and differ
    /// only in area code.
    /// </summary>
    [ErrorCode(ProductCode = Products.FusionAdapterTools, AreaCode = "INT", HttpStatusCode = 500)]
    enum InternalServerErrors
    {
        UnhandledException = 1,
        NotImplemented,
        OperationTimedOut
    }

    [ErrorCode(ProductCode = Products.FusionAdapterTools, AreaCode = "IMP", HttpStatusCode = 500)]
    enum ImplementationErrors
    {
        NoResponseCall = 1,
        ResponseCallNoBelvanixId,
        ResponseCallNoCadId,
        ResponseHumanAcknowledgement,
        NoResponseUnit,
        NoNonIncidentMessage
    }

    [ErrorCode(ProductCode = Products.FusionAdapterTools, AreaCode = "CRT")]
    enum ApiControllerRuntimeErrors
    {
        UnhandledException = 1,
        HeartbeatOverdue,
        PollHeartbeatReturnedNullTask,
        PollHeartbeatReturnedNullStatus,
        PollHeartbeatException,
        SendRequestException,
        SendRequestError,
        PollSnapshotReturnedNull,

        /// <summary>
        /// The numbering jumps here: the members above run from 1 to 8, Exception is 50,
        /// UserException is 100, and the logging errors continue at 101, 102 and 103.
        /// </summary>
        Exception = 50,
        UserException = 100,
        
        LogFileInitializationError = 101,
        LogError,
        LogMessageExchangeError
    }

    [ErrorCode(ProductCode = Products.FusionAdapterTools, AreaCode = "TEST")]
    internal enum TestErrors
    {
        HeartbeatTestNullResponseObject = 1

    }
}

namespace FusionAdapterTools.Models
{
    /// <summary>
    /// Products resolves here because Models is nested inside the FusionAdapterTools namespace.
    /// </summary>
    [ErrorCode(ProductCode = Products.FusionAdapterTools, AreaCode = "CFR")]
    internal enum FusionResponseErrors
    {
        TaskIsNull = 1,
        TaskIsCanceled,
        TaskNotCompleted,
        ExceptionOccurred,
        ServerHttpStatusError,
        ClientHttpStatusError,
        InvalidHttpStatus,
        HttpStatusNotReturned
    }
}
