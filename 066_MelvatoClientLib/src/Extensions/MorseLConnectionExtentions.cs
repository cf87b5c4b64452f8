/*
 * Client-side helpers over a MorseL IConnection that carry calls in the MelvatoRequest and
 * MelvatoResponse envelope. The two InvokeWrappedAsync methods send the arguments as a single
 * MelvatoRequest and await the reply. They turn a missing reply or an error reply into an
 * exception, and the generic one also unwraps Result. The OnWrapped overloads register handlers
 * for incoming calls, either with the raw request or with its arguments spread out by position.
 */
namespace Melvato.Client.Lib.Extensions
{
    using Communication;
    using Exceptions;
    using MorseL.Client;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Wraps outgoing arguments in a MelvatoRequest, unwraps MelvatoResponse replies, and spreads
    /// incoming request arguments into typed handlers.
    /// </summary>
    public static class MorseLConnectionExtentions
    {
        public static async Task<TData> InvokeWrappedAsync<TData>(this IConnection connection, string method,
            CancellationToken ct,
            params object[] arguments)
        {
            // Null arguments become MelvatoRequest.Empty. A call with no arguments passes an empty
            // array, which Params also maps to Empty.
            var request = arguments != null ? MelvatoRequest.Params(arguments) : MelvatoRequest.Empty;

            // The whole request goes as the single invoke argument, and ct is handed to MorseL so
            // the wait can be cancelled.
            var response = await connection.Invoke<MelvatoResponse<TData>>(method, ct, request);
            if (response == null)
            {
                // A null reply is thrown as a failure rather than returned as default(TData).
                throw new Exception("Invalid response from Melvato");
            }

            if (response.HasError)
            {
                // Errors are checked before the result: the reply's Exception text becomes the
                // message when present, otherwise the message carries ErrorCode.
                throw response.Exception != null
                    ? new Exception(response.Exception)
                    : new Exception($"Error code: {response.ErrorCode}");
            }

            // A reply with no error but HasResult false throws NoResultException holding both
            // request and response, so it can be caught separately from the plain Exception thrown
            // for error replies.
            return !response.HasResult ? throw new NoResultException(request, response) : response.Result;
        }

        /// <summary>
        /// Same null and error checks as the generic overload, but HasResult is not checked and the
        /// whole response is returned for the caller to inspect.
        /// </summary>
        public static async Task<MelvatoResponse> InvokeWrappedAsync(this IConnection connection, string method,
            CancellationToken ct,
            params object[] arguments)
        {
            var request = arguments != null ? MelvatoRequest.Params(arguments) : MelvatoRequest.Empty;

            var response = await connection.Invoke<MelvatoResponse>(method, ct, request);
            if (response == null)
            {
                throw new Exception("Invalid response from Melvato");
            }

            if (response.HasError)
            {
                throw response.Exception != null
                    ? new Exception(response.Exception)
                    : new Exception($"Error code: {response.ErrorCode}");
            }

            return response;
        }

        /// <summary>
        /// The handler receives the MelvatoRequest itself and reads arguments by position with
        /// Get&lt;T&gt;(index), which throws IndexOutOfRangeException when index is not below
        /// Count.
        /// </summary>
        public static void OnWrapped(this IConnection connection, string methodName, Action<MelvatoRequest> handler)
        {
            connection.On<MelvatoRequest>(methodName, handler);
        }

        /// <summary>
        /// Each overload registers for a MelvatoRequest with that many type arguments and passes
        /// Arg1..ArgN to the handler in order.
        /// </summary>
        public static void OnWrapped<T1>(this IConnection connection, string methodName, Action<T1> handler)
        {
            connection.On<MelvatoRequest<T1>>(methodName, (request) =>
            {
                handler(request.Arg1);
            });
        }

        public static void OnWrapped<T1, T2>(this IConnection connection, string methodName, Action<T1, T2> handler)
        {
            connection.On<MelvatoRequest<T1, T2>>(methodName, (request) =>
            {
                handler(request.Arg1, request.Arg2);
            });
        }

        public static void OnWrapped<T1, T2, T3>(this IConnection connection, string methodName, Action<T1, T2, T3> handler)
        {
            connection.On<MelvatoRequest<T1, T2, T3>>(methodName, (request) =>
            {
                handler(request.Arg1, request.Arg2, request.Arg3);
            });
        }

        public static void OnWrapped<T1, T2, T3, T4>(this IConnection connection, string methodName, Action<T1, T2, T3, T4> handler)
        {
            connection.On<MelvatoRequest<T1, T2, T3, T4>>(methodName, (request) =>
            {
                handler(request.Arg1, request.Arg2, request.Arg3, request.Arg4);
            });
        }

        public static void OnWrapped<T1, T2, T3, T4, T5>(this IConnection connection, string methodName, Action<T1, T2, T3, T4, T5> handler)
        {
            connection.On<MelvatoRequest<T1, T2, T3, T4, T5>>(methodName, (request) =>
            {
                handler(request.Arg1, request.Arg2, request.Arg3, request.Arg4, request.Arg5);
            });
        }

        public static void OnWrapped<T1, T2, T3, T4, T5, T6>(this IConnection connection, string methodName, Action<T1, T2, T3, T4, T5, T6> handler)
        {
            connection.On<MelvatoRequest<T1, T2, T3, T4, T5, T6>>(methodName, (request) =>
            {
                handler(request.Arg1, request.Arg2, request.Arg3, request.Arg4, request.Arg5, request.Arg6);
            });
        }

        public static void OnWrapped<T1, T2, T3, T4, T5, T6, T7>(this IConnection connection, string methodName, Action<T1, T2, T3, T4, T5, T6, T7> handler)
        {
            connection.On<MelvatoRequest<T1, T2, T3, T4, T5, T6, T7>>(methodName, (request) =>
            {
                handler(request.Arg1, request.Arg2, request.Arg3, request.Arg4, request.Arg5, request.Arg6, request.Arg7);
            });
        }

        public static void OnWrapped<T1, T2, T3, T4, T5, T6, T7, T8>(this IConnection connection, string methodName, Action<T1, T2, T3, T4, T5, T6, T7, T8> handler)
        {
            connection.On<MelvatoRequest<T1, T2, T3, T4, T5, T6, T7, T8>>(methodName, (request) =>
            {
                handler(request.Arg1, request.Arg2, request.Arg3, request.Arg4, request.Arg5, request.Arg6, request.Arg7, request.Arg8);
            });
        }
    }
}
