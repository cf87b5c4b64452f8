#region IMPORTED LIBRARIES

using System;
using System.Collections.Generic;

#endregion

namespace QuaveVik.IQ.Common.Search.Structures
{

    #region CLASS : SearchResult : Base Structure For Data Returned Back From A Caller's Request.

    /// <summary>
    /// Identifies the structure of each result returned from the service that represents a hit
    /// for the caller's request.
    /// Designed for passing around from the search service to the search display page to the
    /// detail presentation page.
    /// </summary> ------------------------------------------------------------------------------------------
    public class SearchResult : ISearchResult
    {
        /// <summary>
        /// Strings start empty rather than null so display code can render them without null
        /// checks. DateUpdated null means no update date is known. SearchDocument stays null until
        /// it is assigned.
        /// </summary>
        public  SearchResult()
        {
            DocumentID = string.Empty;
            DocumentType = string.Empty;
            AgencyCode = string.Empty;
            AgencyName = string.Empty;
            EntityId = string.Empty;
            EntityName = string.Empty;
            ObjectId = string.Empty;
            SourceKey = string.Empty;
            TenantId = string.Empty;
            SourceSystemId = string.Empty;
            SourceSystemName = string.Empty;
            DateUpdated = null;
            Relevance = 0;
            DocumentAsJson = string.Empty;
            HitHighlight = string.Empty;
        }

        public string DocumentID
        {
            get;
            set;
        }
        public string DocumentType
        {
            get;
            set;
        }
        public string AgencyCode
        {
            get;
            set;
        }
        public string AgencyName
        {
            get;
            set;
        }
        public string EntityId
        {
            get;
            set;
        }
        public string EntityName
        {
            get;
            set;
        }
        public string ObjectId
        {
            get;
            set;
        }
        public string SourceKey
        {
            get;
            set;
        }
        public string TenantId
        {
            get;
            set;
        }
        public string SourceSystemId
        {
            get;
            set;
        }
        public string SourceSystemName
        {
            get;
            set;
        }

        public DateTimeOffset? DateUpdated
        {
            get;
            set;
        }
        public decimal Relevance
        {
            get;
            set;
        }
        public string DocumentAsJson
        {
            get;
            set;
        }
        public String HitHighlight
        {
            get;
            set;
        }
        public object SearchDocument
        {
            get;
            set;
        }

        /// <summary>
        /// The object form of the hit, as set in SearchDocument; the caller casts it.
        /// </summary>
        public object AsTyped()
        {
            return SearchDocument;
        }
    }

    #endregion

    #region CLASS Note

    /// <summary>
    /// Identifies a collection of search results.
    /// Designed for passing around from the search service to the search display page to the
    /// detail presentation page.
    /// </summary> 
    public class SearchResultCollection : ISearchResults
    {
        private ICollection<ISearchResult> _SearchResults;

        /// <summary>
        /// Starts as an empty list. The setter can replace it with another collection or with null.
        /// </summary>
        public SearchResultCollection()
        {
            _SearchResults = new List<ISearchResult>();
        }

        /// <summary>
        /// The search results.
        /// </summary>
        public ICollection<ISearchResult> SearchResults
        {
            get
            {
                return _SearchResults;
            }
            set
            {
                _SearchResults = value;
            }
        }
    }

    #endregion


    #region CLASS : AggregateResponse and pieces

    public class AggregateResponseItemDetail : IAggregateResponseItemDetail
    {
        /// <summary>
        /// AggregateDocumentType is not initialised and stays null until set. DisplaySequence
        /// starts at 0.
        /// </summary>
        public AggregateResponseItemDetail()
        {
            AggregateItemDescription = string.Empty;
            AggregateItemCount = 0;
            AggregateType = string.Empty;
            AggregateItemRawValue = string.Empty;
        }

        public string AggregateItemDescription
        {
            get;
            set;
        }

        public string AggregateItemRawValue
        {
            get;
            set;
        }

        /// <summary>
        /// A long, to hold document counts beyond the int range.
        /// </summary>
        public long AggregateItemCount
        {
            get;
            set;
        }

        public string AggregateType
        {
            get;
            set;
        }

        public string AggregateDocumentType
        {
            get;
            set;
        }

        public int DisplaySequence
        {
            get;
            set;
        }
    }

    public class AggregateResponseItem :IAggregateResponseItem
    {
        /// <summary>
        /// Details starts as an empty list. DisplaySequence starts at 0.
        /// </summary>
        public AggregateResponseItem()
        {
            AggregateDescription = string.Empty;
            AggregateDetails = new List<IAggregateResponseItemDetail>();
            AggregateUponField = string.Empty;
            AggregateOfDocumentType = string.Empty;
        }


        public string AggregateDescription
        {
            get;
            set;
        }

        public List<IAggregateResponseItemDetail> AggregateDetails
        {
            get;
            set;
        }

        public string AggregateUponField
        {
            get;
            set;
        }

        public string AggregateOfDocumentType
        {
            get;
            set;
        }
        public int DisplaySequence
        {
            get;
            set;
        }
    }

    public class AggregateResponseHeader : IAggregateResponseHeader
    {
        /// <summary>
        /// Set independently of the body. Nothing here derives it from
        /// AggregateResponseItems.Count, so whoever fills the response must keep the two in step.
        /// </summary>
        public int NumberOfAggregatesReturned
        {
            get;
            set;
        }
    }

    public class AggregateResponseBody : IAggregateResponseBody
    {
        public AggregateResponseBody()
        {
            AggregateResponseItems = new List<IAggregateResponseItem>();
        }

        public List<IAggregateResponseItem> AggregateResponseItems
        {
            get;
            set;
        }

    }

    public class AggregateResponse : IAggregateResponse
    {
        /// <summary>
        /// Header and body are created eagerly, so a fresh response never has null parts.
        /// </summary>
        public AggregateResponse()
        {
            ResponseHeader = new AggregateResponseHeader();
            ResponseBody = new AggregateResponseBody();
        }

        public IAggregateResponseHeader ResponseHeader
        {
            get;
            set;
        }

        public IAggregateResponseBody ResponseBody
        {
            get;
            set;
        }
    }

    #endregion

    #region CLASS : IQSearchResponse : Wraps up the Search Request and Response

    /// <summary>
    /// The response from the Service Layer to a user normal documents search request
    ///  -or-
    /// Returns to confirm search packet was accpeted
    /// Returned from the Search service to the calling application.
    /// </summary> ------------------------------------------------------------------------------------------
    public class IQSearchResponse : IQSearchRequest, IIQSearchResponse
    {
        /// <summary>
        /// The base IQSearchRequest constructor runs first, so a response also carries every
        /// request field with its defaults: PageSize 10, "AND", lowercase on, empty collections.
        /// Initialize then sets the result fields.
        /// </summary>
        public IQSearchResponse()
        {
            Initialize();
        }

        /// <summary>
        /// If the search request had aggregate requests, this collection contains a koll of aggregate results
        /// to be returned to the caller also.
        /// </summary> ------------------------------------------------------------------------------------------
        public IAggregateResponse AggregateResponses
        {
            get;
            set;
        }

        /// <summary>
        /// The actual search results
        /// </summary> ------------------------------------------------------------------------------------------
        public ISearchResults SearchResults
        {
            get;
            set;
        }

        /// <summary>
        /// If a search term included a synonym request, return results and which synonym was actually utilzied
        /// in the search so caller can display in results.
        /// </summary> ------------------------------------------------------------------------------------------
        public List<ISynonymResponse> SynonymsUtilized
        {
            get;
            set;
        }
        
        /// <summary>
        /// The total number of matches/hits/records/documents that match the search criteria (sent to Elastic)
        /// </summary> ------------------------------------------------------------------------------------------
        public long NumberOfMatchesFound
        {
            get;
            set;
        }

        /// <summary>
        /// The total number of matches/hits/records/documents returned from the service on this particular request.
        /// This will equal the requested number of results to return (stored in the base class) unless there were fewer matches
        /// than requested (the match count previous) and remaining entries in the page are empty.
        /// </summary> 
        public long NumberOfMatchesReturned
        {
            // For example, with 23 matches and a page size of 10, the last page returns 3.
            get;
            set;
        }

        /// <summary>
        /// Elastic Search reply value identifying how long ES took to return the request. On premise, this time usually
        /// represents about half the time of the overall IQ service call. Cloud is different, based upon user's distance
        /// and network latencies.
        /// </summary> 
        public long SearchTimeInMS
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates if the server waiting for results and responses from all shards elapsed the (100ms default) time limit.
        /// </summary> 
        public bool? TimedOut
        {
            get;
            set;
        }
        /// <summary>
        /// The total number of shards against which requests are performed (should always be identified
        /// and equal the total number of shards.
        /// </summary>
        public long NumberOfShardsSearched
        {
            get;
            set;
        }
        /// <summary>
        /// The number of shards that returned results whether or not yielded a hit/matchh
        /// </summary>
        public long NumberOfShardsSucceeded
        {
            get;
            set;
        }
        /// <summary>
        /// The number of shards that were considered un-responsive
        /// Potential Issues: 
        ///    1. Service was actually offline; no queries were partially returned
        ///    2. Was the Elastc Query even valid / properly formed?
        /// </summary> 
        public long NumberOfShardsFailed
        {
            get;
            set;
        }
        /// <summary>
        /// The number of the page returned to the caller (from the service), compared with the original
        /// request for the same value.
        /// </summary> 
        public long PageNumberOfReturn
        {
            get;
            set;
        }

        /// <summary>
        /// Only populated per client request via AppSettingsConfiguration.config file value.
        /// </summary> 
        public string devFullyFormedQuery
        {
            get;
            set;
        }
       
        #region Private Utility Methods
        /// <summary>
        /// Counters start at 0 and collections start empty. TimedOut starts as false, not null, so
        /// a fresh response reads as "did not time out".
        /// </summary>
        private void Initialize()
        {
            NumberOfMatchesFound = 0;
            NumberOfMatchesReturned = 0;
            SearchTimeInMS = 0;
            PageNumberOfReturn = 0;
            TimedOut = false;
            NumberOfShardsSearched = 0;
            NumberOfShardsSucceeded = 0;
            NumberOfShardsFailed = 0;
            AggregateResponses = new AggregateResponse();
            SearchResults = new SearchResultCollection();
            SynonymsUtilized = new List<ISynonymResponse>();
            // Kept empty, not null, when the query text is not requested.
            devFullyFormedQuery = string.Empty;
        }
        #endregion
    }

    #endregion

    #region CLASS Note

    /// <summary>
    /// SynonymsUtilized is a single string per search term, not a list.
    /// </summary>
    public class SynonymResponse : ISynonymResponse
    {
        public string SearchTerm
        {
            get;
            set;
        }

        public string SynonymsUtilized
        {
            get;
            set;
        }
    }

    #endregion

    #region CLASS : IQDocumentSearchResult

    /// <summary>
    /// Echoes the request's UserId, FieldName and FieldValue so the caller can pair the response
    /// with its request. With no constructor, the strings and TimedOut start as null.
    /// </summary>
    public class IQDocumentSearchResponse : IIQDocumentSearchResponse
    {
        public string UserId
        {
            get;
            set;
        }
        public string FieldValue
        {
            get;
            set;
        }

        public string FieldName
        {
            get;
            set;
        }

        public object DocumentResult
        {
            get;
            set;
        }

        /// <summary>
        /// Elastic Search reply value identifying how long ES took to return the request. On premise, this time usually
        /// represents about half the time of the overall IQ service call. Cloud is different, based upon user's distance
        /// and network latencies.
        /// </summary> 
        public long SearchTimeInMS
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates if the server waiting for results and responses from all shards elapsed the (100ms default) time limit.
        /// </summary> 
        public bool? TimedOut
        {
            get;
            set;
        }
    }

    #endregion

    #region CLASS : IQDocumentContributionHistory

    /// <summary>
    /// With no constructor, every string and ServerActionTimeStamp starts as null. A null timestamp
    /// means the time is not known.
    /// </summary>
    public class IQDocumentContributionHistory : IIQDocumentContributionHistory
    {
        public int StageAuditId
        {
            get;
            set;
        }

        public string SourceKey
        {
            get;
            set;
        }

        public string AgencyCode
        {
            get;
            set;
        }

        public string ContributorCode
        {
            get;
            set;
        }

        public DateTime? ServerActionTimeStamp
        {
            get;
            set;
        }

        public string IQService
        {
            get;
            set;
        }

        public string ActionTaken
        {
            get;
            set;
        }

        public string AddOrDeleteFlag
        {
            get;
            set;
        }

        public string ErrorType
        {
            get;
            set;
        }

        public string ErrorMessage
        {
            get;
            set;
        }

        public string LifecycleId
        {
            get;
            set;
        }
        
    }

    #endregion
}
