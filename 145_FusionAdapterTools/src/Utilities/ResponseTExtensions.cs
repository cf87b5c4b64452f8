/*
 * Converts a REST Response<T> into a Models.Response: the status code and any error are copied,
 * then a non-null content object is folded in by AddToResponse, which may add warnings and typed
 * entries.
 */
using System.Net;
using BELVANIX.CADfusion.API.Exceptions;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;

namespace FusionAdapterTools.Utilities
{
    internal static class ResponseTExtensions
    {
        internal static FusionAdapterTools.Models.Response ToResponse<T>(this Response<T> response)
        {
            var r = new FusionAdapterTools.Models.Response();

            // A null response yields a new Response with default values instead of throwing.
            if (response != null)
            {
                r.HttpStatusCode = response.HttpStatusCode;

                if (response.Error != null)
                {
                    r.SetError(new BELVANIX.CADfusion.API.Models.Error
                    {
                        ErrorCode = response.Error.Code,
                        Description = response.Error.Error,
                    });
                }

                if (response.ContentObject != null)
                {
                    r = response.ContentObject.AddToResponse(r);
                }
            }

            return r;
        }
    }
}
