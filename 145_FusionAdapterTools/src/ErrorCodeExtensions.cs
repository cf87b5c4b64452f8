using System;
using System.Linq;
using System.Reflection;
using BELVANIX.CADfusion.API.Exceptions;
using BELVANIX.CADfusion.API.Models;

// ReSharper disable once CheckNamespace
namespace FusionAdapterTools
{
    /// <summary>
    /// Placed on an enum type, not on its members. Every member then shares one product code, area
    /// code and HTTP status, and only the numeric value tells members apart.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum, AllowMultiple = false)]
    public class ErrorCodeAttribute : Attribute
    {

        /// <summary>
        /// A code for the product that generated an error.
        /// </summary>
        /// <remarks>
        /// <para>
        ///     Implementers should consider this product as a logical grouping, so if there are multiple adapters
        ///         written for the same product, they should all share the same ProductCode.
        /// </para>
        /// <para>
        ///     Implementers can change this value to avoid collision with other adapters.
        /// </para>
        /// </remarks>
        public string ProductCode { get; set; }

        /// <summary>
        /// A code for the final output source of this product, which generates an error.
        /// </summary>
        /// <remarks>
        /// <para>
        ///     Implementers should consider this to be a subset of the ProductCode.
        /// </para>
        /// <para>
        ///     For example, an Enum for this interface would assign "RTS" or "TR" as the area,
        ///         whereas selecting a specific row for the error generation.
        /// </para>
        /// </remarks>
        public string AreaCode { get; set; }


        /// <summary>
        /// The Http Status Code of the outgoing transaction generating the error.
        /// </summary>
        public int HttpStatusCode { get; set; }
    }

    /// <summary>
    /// Reads ErrorCodeAttribute from an error enum's type to build a text code and an HTTP status.
    /// Both are used when the enum is turned into an exception.
    /// </summary>
    public static class ErrorCodeExtensions
    {
        /// <summary>
        /// Gets the string error code of this error.
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public static string ErrorCode(this Enum error)
        {
            // This would only be called of we had a null error.
            if (error == null)
                return null;

            var errorType = error.GetType();
            // The attribute is looked up on the enum type. Every value of one enum therefore gets
            // the same prefix and status.
            var errorCodeAttribute = errorType.GetCustomAttribute<ErrorCodeAttribute>();

            // An enum without the attribute has no code, so an exception built from it carries a
            // null Code.
            if (errorCodeAttribute == null)
                return null;

            //make the error value into a 3 digit, 0 filled, string
            var ecnum = Convert.ToInt32(error).ToString().PadLeft(3, '0');

            // Example: ProductCode "ABC", AreaCode "RTS" and value 7 give "ABC-RTS-007". PadLeft
            // only widens, so 1234 stays "1234". Convert.ToInt32 throws OverflowException for
            // values outside the int range.
            return $"{errorCodeAttribute.ProductCode}-{errorCodeAttribute.AreaCode}-{ecnum}";
        }

        /// <summary>
        /// Gets and int representing the HttpStatusCode related to this error.
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public static int HttpStatusCode(this Enum error)
        {
            //If the source of the error is null, this is not an error at all.
            if (error == null)
                return 200;

            // A null error maps to 200, and an enum without the attribute maps to 500.
            var errorType = error.GetType();
            var errorCodeAttribute = errorType.GetCustomAttribute<ErrorCodeAttribute>();

            // If the attribute is not found, we assume that the raw error type is an internal server error.
            if (errorCodeAttribute == null)
                return 500;

            return errorCodeAttribute.HttpStatusCode;
        }

        #region Extension Overloads
        /// <summary>
        /// Creaes an exception from the specified enum.
        /// </summary>
        /// <param name="error"></param>
        /// <param name="description"></param> 
        /// <returns></returns>
        public static CADErrorWithHttpStatusCodeException Exception(this Enum error, string description)
        {
            // No original message is attached to the error.
            return Exception(error, description, null);
        }

        /// <summary>
        /// Creates an exception from the specified enum.
        /// </summary>
        /// <param name="error"></param>
        /// <param name="description"></param> 
        /// <param name="originalMessage"></param> 
        /// <returns></returns>
        internal static CADErrorWithHttpStatusCodeException Exception(this Enum error, string description, CompositeMessage originalMessage)
        {
            // A null error still produces an exception, with a null Code and status 200.
            return new CADErrorWithHttpStatusCodeException(new CADErrorMessage
            {
                Code = error.ErrorCode(),
                Description = description,
                Message = originalMessage,
            }, error.HttpStatusCode());
        }
        #endregion
    }
}
