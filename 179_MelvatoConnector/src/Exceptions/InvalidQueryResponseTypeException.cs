using Melvato.Connector.DTO.Models;
using System;

namespace Melvato.Connector.Exceptions
{
    /// <summary>
    /// Thrown when the query response does not match what we are expecting
    /// </summary>
    public class InvalidQueryResponseTypeException : Exception
    {
        public QueryRequestV1 QueryRequest { get; }

        /// <summary>
        /// The message reads both properties of queryRequest, so a null argument throws while the
        /// message is being built.
        /// </summary>
        public InvalidQueryResponseTypeException(QueryRequestV1 queryRequest)
            : base($"Invalid requested query {queryRequest.RequestedResponseType} for {queryRequest.RequestId}")
        {
            QueryRequest = queryRequest;
        }
    }
}
