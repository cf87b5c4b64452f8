#region IMPORTED LIBRARIES

using System;
using System.Linq;
using System.Text;
using QuaveVik.IQ.Common.Core;
using System.Collections.Generic;

#endregion

namespace QuaveVik.IQ.Common.Search.Structures
{

    #region CLASS : IQSearchRequest : Aggregate all the possible search parameters together.

    /// <summary>
    /// This class identifies the collection of parameters that make up a request
    /// for data. This includes key words, passto the service, search/filter criteria, and 
    /// which columns of data are to be summarized (specifically identified).
    /// Designed for passing around from the search service to the search display page to the
    /// detail presentation page and back again.
    /// </summary> 
    public class IQSearchRequest : IIQSearchRequest
    {
        private ICollection<string> _IndicesToQuery;
        private ICollection<string> _IndicesToBoost;
        private IAggregateRequests _AggregateRequests;
        private IAggregateResultFilters _AggregateResultFilters;
        private IDocumentTypesToQuery _DocumentTypesToQuery;
        private eCDPSearchSecurity _cdpSearchSecurityLevel;

        /// <summary>
        /// Applies only the fixed defaults. The other constructor adds tenant and user preferences
        /// on top of them.
        /// </summary>
        public IQSearchRequest()
        {
            InitializeInstance();
        }

        /// <summary>
        /// runtimeInformation is read directly, so it must not be null.
        /// </summary>
        public IQSearchRequest(ISecureRuntimeInformation runtimeInformation)
        {
            InitializeInstance(runtimeInformation);
        }
        

        #region AUDITING SECTION

        public bool AuditAllActivities
        {
            get;
            set;
        }

        public StringBuilder AuditLogHistory
        {
            get;
            set;
        }

        /// <summary>
        /// Writes only when AuditAllActivities is true.
        /// </summary>
        public void AuditLogEntry(string newEntry)
        {
            if(AuditAllActivities)
            {
                AddAuditLogEntry(string.Empty, newEntry);
            }
        }

        /// <summary>
        /// Writes every entry whether or not AuditAllActivities is set. A null or empty list writes
        /// nothing.
        /// </summary>
        public void AuditLogEntries(List<string> newEntries)
        {
            if(newEntries!=null && newEntries.Count()>0)
            {
                foreach(string entry in newEntries)
                {
                    AddAuditLogEntry(string.Empty, entry);
                }
            }
        }

        /// <summary>
        /// Writes only when AuditAllActivities is true. The prefix is the local time formatted with
        /// the current culture.
        /// </summary>
        public void AuditLogTimeStampEntry(string newEntry)
        {
            if(AuditAllActivities)
            {
                AddAuditLogEntry(DateTime.Now.ToString(), newEntry);
            }
        }
        /// <summary>
        /// Untimed entries are indented by five spaces; timed ones are prefixed with "time : ". For
        /// example, "     text" versus "&lt;now&gt; : text". AuditLogHistory must be non-null here.
        /// InitializeInstance creates it, but the public setter can replace it.
        /// </summary>
        private void AddAuditLogEntry(string dateTime, string entry)
        {
            AuditLogHistory.AppendLine((string.IsNullOrEmpty(dateTime)? string.Join("", Enumerable.Repeat(" ", 5)) : dateTime + " : ") + entry);
        }

        #endregion


        #region IIQSearchRequest INTERFACE : Search/Filter Criteria Passed To The Service

        /// <summary>
        /// The user's search terms. Can be simple terms or very complex iq-supported
        /// verbs that 
        /// </summary> 
        public string SearchTerms
        {
            get;
            set;
        }

        /// <summary>
        /// The page number of results desired by the user.
        /// </summary>
        public int PageFrom
        {
            get;
            set;
        }

        /// <summary>
        /// The number of results for return included in each page.
        /// </summary>
        public int PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// This value is ignored unless the caller also selects a certain Analyzer. Then this value
        /// becomes 'true' | 'false' to make it eligible to utilize synonyms on selected fields.
        /// - Sent to the IQ service. Synonyms are only supported when a user selects the appropriate analyzer.
        /// </summary>
        public bool? UtilizeSynonyms
        {
            get;
            set;
        }
        /// <summary>
        /// If 'onfirm' search response, specifies settings related to whether hit highlight should be applied, as 
        /// well as whether particular matches occur for the user's search.
        /// - Sent to the IQ service. The highlight function can only be applied to the entire hit, so a specific
        /// search can be utilized to determine whether a hit does occur for a particular wildcard, complete term, or
        /// phrase. If a hit doesn't occur, that portion of the hitted term doesn't get highlighted.
        /// </summary>
        public bool? UtilizeHitHighlighting
        {
            get;
            set;
        }
        /// <summary>
        /// Choices are AND or OR. The user can over-ride this default on the request
        /// screen if not enabled on the admin screen.
        /// - Sent to the IQ Service. This operator is applied between all 'query'
        /// components of the overall defined search terms.
        /// </summary>
        public string AndOrOperatorDefault
        {
            get;
            set;
        }
        /// <summary>
        /// If boosting is enabled for any fields on the admin page, this setting comes into play and terms
        /// entered earlier in the search terms carry more weight in the overall search results.
        /// _If _a _boost _weight _isn't _specified _in _Admin_Search_Preferences.aspx,_Elastcs_defaults_to_10,_like_this_and_a‐redundant value in the repository
        /// can be specified (as the repository defines a default itself, also a value of 10)
        /// "bubbling_up":{"type":"integer","index":"analyzed","search_analyzer":"code","analyzer":"code","_boost":10},
        /// _The _admin _page_restricts_fields_that_can_be_boosted_to_fields_with_"_boost_"_already_specified
        /// in the index specification. It is computed from the order in which the supported match/query functions as
        /// evaluated, based upon the user's search terms, so there isn't necessarily a 'term-by-term' assignment
        /// made by a user. The service figures it out.
        /// </summary> ------------------------------------------------------------------------------------------
        public bool? BoostTermsByEntrySequence
        {
            get;set;
        }
        /// <summary>
        /// If recency boosting is identified in the repository, use this value passed in as a means of overriding the
        /// default.
        /// - The IQ service will obey this parameter's value, trumping any default in the repository. Not persisted.
        /// </summary>
        public bool? BoostMoreRecentData
        {
            get;
            set;
        }
        /// <summary>
        /// When passed to the service, the user's search terms are run through a lowercase function to insure they are
        /// properly formed as they will compare to what elastic has converted data to prior to indexing.
        /// </summary>
        public bool ConvertSearchTermsToLowercase
        {
            get;
            set;
        }
        #endregion

        #region IIQSearchRequest INTERFACE : Criteria Used To Name/Match ES Index and User For Auditing

        /// <summary>
        /// Optional but Desirable. Used for auditing purposes and provides some limited user security.
        /// If not passed, and user id is returned from the authentication process, that is used.
        /// </summary> ------------------------------------------------------------------------------------------
        public string UserId
        {
            get;
            set;
        }
        #endregion


        #region IIQSearchRequest INTERFACE : Details Regarding Aggregate Functionality

        /// <summary>
        /// A collection of variable/aggregating details on a variable for aggregating.
        /// </summary> ------------------------------------------------------------------------------------------
        public IAggregateRequests AggregateRequests
        {
            get
            {
                return _AggregateRequests;
            }
            set
            {
                _AggregateRequests = value;
            }
        }
        public IAggregateResultFilters AggregateResultFilters
        {
            get
            {
                return _AggregateResultFilters;
            }
            set
            {
                _AggregateResultFilters = value;
            }
        }
        #endregion

        #region IIQSearchRequest INTERFACE : Details Regarding Limiting Search Scope

        /// <summary>
        /// A collection of document types to be queried. Optional. If the caller doesn't specify this collection,
        /// the service assumes all document types are eligible to be queried.
        /// </summary> ------------------------------------------------------------------------------------------
        public IDocumentTypesToQuery DocumentTypesToQuery
        {
            get
            {
                return _DocumentTypesToQuery;
            }
            set
            {
                _DocumentTypesToQuery = value;
            }
        }
        /// <summary>
        /// Wraps up a values related to a particular user's security setting to allow, limit, and hide otherwise
        /// accessible information.
        /// </summary> ------------------------------------------------------------------------------------------
        public eCDPSearchSecurity SearchSecurityLevel
        {
            get
            {
                return _cdpSearchSecurityLevel;
            }
            set
            {
                _cdpSearchSecurityLevel = value;
            }
        }
        #endregion

        #region Alternative Constructor : Allow class to be auto-populated with some session/tenant info.
        //  Because the user's preferences and security settings won't change between searches if the user doesn't
        //  re-authenticate, these values can be the same between each search sent to the service.  This
        //  reduces some of the operations phase work to build for a given search.

        private void InitializeInstance(ISecureRuntimeInformation runtimeInformation)
        {
            // The base defaults must run first so that the runtime values overwrite them. Fields
            // not copied here keep the base defaults: audit settings, lowercase conversion,
            // collections and security level.
            InitializeInstance();

            // Replaces the fixed PageSize of 10 with the tenant's default.
            PageSize = runtimeInformation.DefaultPageSize;
            AndOrOperatorDefault = runtimeInformation.AndOrOperatorDefault;
            BoostTermsByEntrySequence = runtimeInformation.BoostTermsByEntrySequence;
            BoostMoreRecentData = runtimeInformation.RecencyBoostFeatureIsActive;
            UtilizeHitHighlighting = runtimeInformation.UtilizeHitHighlighting;
            UtilizeSynonyms = runtimeInformation.UtilizeSynonyms;
        }
        
        /// <summary>
        /// Creates empty collection objects so consumers can add to them without null checks.
        /// Synonym, highlight and boost flags are left null here, which means "not specified" when
        /// the parameterless constructor is used.
        /// </summary>
        private void InitializeInstance()
        {
            PageFrom = 0;
            PageSize = 10;

            AndOrOperatorDefault = "AND";

            AuditAllActivities = false;
            // Needed before any audit entry is written, since AddAuditLogEntry appends to it
            // unconditionally.
            AuditLogHistory = new StringBuilder();

            ConvertSearchTermsToLowercase = true;

            _IndicesToBoost = new List<string>();
            _IndicesToQuery = new List<string>();

            _AggregateRequests = new AggregateRequests();
            _AggregateResultFilters = new AggregateResultFilters();
            _DocumentTypesToQuery = new DocumentTypesToQuery();
            // The security level starts at tenant-wide search unless the caller changes it.
            SearchSecurityLevel = eCDPSearchSecurity.cdp_TenantSearch;
        }
      
        #endregion
    }

    #endregion

    #region CLASS : IQDocumentSearchRequest

    /// <summary>
    /// Requests one document by a single field and value.
    /// </summary>
    public class IQDocumentSearchRequest : IIQDocumentSearchRequest, IIQAbstractFullDocumentRequest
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
        
        public IQDocumentSearchRequest()
        {
            UserId = string.Empty;
            // "_id" is the Elasticsearch document identifier field, so by default only FieldValue
            // needs to be set.
            FieldName = "_id";
            FieldValue = string.Empty;
        }

    }

    #endregion
}
