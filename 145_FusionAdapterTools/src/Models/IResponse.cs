/*
 * Base response shape: an optional HTTP status code, a set of warnings and a single error.
 * IResponseWithAdditionalInfo adds a nested IFusionResponse to it.
 */
using System;
using System.Collections.Generic;
using BELVANIX.CADfusion.API.Models;
using Newtonsoft.Json;

namespace FusionAdapterTools.Models
{
    public interface IResponse
    {
        Int32? HttpStatusCode { get; }

        IEnumerable<Error> Warnings { get; }

        Error Error { get; }
    }

    public interface IResponseWithAdditionalInfo: IResponse
    {
        IFusionResponse FusionResponseAdditionalInfo { get; }
    }
}
