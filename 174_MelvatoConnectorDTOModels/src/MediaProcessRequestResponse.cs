/*
 * Reports a media processing outcome as a result type plus an optional message, built through the
 * shared Success instance or the Retry and Error factories.
 */
namespace Melvato.Connector.DTO.Models
{
    public class MediaProcessRequestResponse
    {
        /// <summary>
        /// Success is a single shared instance whose Message stays null.
        /// </summary>
        public static readonly MediaProcessRequestResponse Success = new MediaProcessRequestResponse { MediaProcessResultType = MediaProcessResultType.Success };

        public string Message { get; set; }

        public MediaProcessResultType MediaProcessResultType { get; set; }

        /// <summary>
        /// Retry and Error each return a new instance carrying the given message unchanged,
        /// including null.
        /// </summary>
        public static MediaProcessRequestResponse Retry(string message)
        {
            return new MediaProcessRequestResponse {
                MediaProcessResultType = MediaProcessResultType.Retry,
                Message = message,
            };
        }

        public static MediaProcessRequestResponse Error(string message)
        {
            return new MediaProcessRequestResponse {
                MediaProcessResultType = MediaProcessResultType.Error,
                Message = message,
            };
        }
    }
}
