/*
 * A JSON-serializable tree of exception type, message and stack trace. FromException builds it
 * recursively from a live exception, and ToJson serializes it. ConsoleLogDisplayer parses this
 * JSON back to render nested exceptions. Leaf nodes leave InnerExceptions null, and the displayer
 * treats null and empty lists the same way.
 */
using BELVANIX.REST.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BELVANIX.Logging.Types
{
    public class ExceptionData
    {
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
        [JsonProperty("stackTrace")]
        public string StackTrace { get; set; }
        [JsonProperty("innerExceptions")]
        public List<ExceptionData> InnerExceptions { get; set; }

        /// <summary>
        /// Returns null for a null exception. For an aggregate, all of its inner exceptions become
        /// children; otherwise a non-null InnerException becomes the only child.
        /// </summary>
        public static ExceptionData FromException(Exception e)
        {
            if (e == null) return null;

            var result = new ExceptionData();
            result.Type = e.GetType().FullName;
            result.Message = e.Message;
            result.StackTrace = e.StackTrace;

            // The aggregate check comes first because AggregateException.InnerException exposes
            // only the first inner exception, while InnerExceptions keeps every one of them.
            var aggregate = e as AggregateException;

            if (aggregate != null)
                result.InnerExceptions = aggregate.InnerExceptions.Select(FromException).ToList();
            else if (e.InnerException != null)
                result.InnerExceptions = new List<ExceptionData>() { FromException(e.InnerException) };

            return result;
        }

        /// <summary>
        /// JsonIgnore keeps this property from being serialized itself, which would otherwise call
        /// ToJson again while serializing.
        /// </summary>
        [JsonIgnore]
        public string ToJson => Serialization.ToJson(this);
    }
}
