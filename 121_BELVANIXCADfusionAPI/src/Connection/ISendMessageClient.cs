/*
 * Low-level contract for sending CADfusion messages in asynchronous and blocking forms. Each form
 * either returns the generic CADfusionMessage response or types the reply as a caller-chosen T,
 * which must have a parameterless constructor.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using BELVANIX.REST.Utility;
using System.Threading.Tasks;

namespace BELVANIX.CADfusion.API.Connection
{
    public interface ISendMessageClient : ICanLogMessage
    {
        /// <summary>
        /// When callers omit them, patternName defaults to an empty string and format to the enum's
        /// default value.
        /// </summary>
        Task<Response<CADfusionMessage>> SendCADfusionMessage(CADfusionMessage message, string patternName = "", MessageSerializationFormat format = default(MessageSerializationFormat));

        Response<CADfusionMessage> SendCADfusionMessageSynchronously(CADfusionMessage message, string patternName = "", MessageSerializationFormat format = default(MessageSerializationFormat));

        Task<Response<T>> SendCADfusionMessage<T>(CADfusionMessage message, string patternName = "", MessageSerializationFormat format = default(MessageSerializationFormat)) where T : new();

        Response<T> SendCADfusionMessageSynchronously<T>(CADfusionMessage message, string patternName = "", MessageSerializationFormat format = default(MessageSerializationFormat)) where T : new();
    }
}
