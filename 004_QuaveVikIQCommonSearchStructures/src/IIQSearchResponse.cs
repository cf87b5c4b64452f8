/*
 * Extends the search request with its outcome: timing, 64-bit match and shard counts, a nullable
 * timed-out flag, aggregate responses, the results and the synonyms used. One object therefore
 * holds both the request settings and what came back.
 */
using System.Collections.Generic;

namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IIQSearchResponse : IIQSearchRequest
    {
        long SearchTimeInMS { get; set; }
        long NumberOfMatchesFound { get; set; }
        long NumberOfMatchesReturned { get; set; }
        long PageNumberOfReturn { get; set; }
        long NumberOfShardsSearched { get; set; }
        long NumberOfShardsSucceeded { get; set; }
        long NumberOfShardsFailed { get; set; }
        bool? TimedOut { get; set; }
        IAggregateResponse AggregateResponses { get; set; }
        ISearchResults SearchResults { get; set; }
        List<ISynonymResponse> SynonymsUtilized { get; set; }
        string devFullyFormedQuery { get; set; }
        
    }
}
