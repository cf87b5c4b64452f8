/*
 * Defines a search request: the terms, paging, document types, switches for synonyms,
 * highlighting, lowercasing and boosting, a default and/or operator, aggregate requests, result
 * filters and a security level. It also carries an audit log as a StringBuilder, with three
 * methods for appending entries.
 */
using System.Collections.Generic;
using System.Text;

namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IIQSearchRequest 
    {
        bool AuditAllActivities { get; set; }
        StringBuilder AuditLogHistory { get; set; }

        void AuditLogEntry(string newEntry);
        void AuditLogEntries(List<string> newEntries);
        void AuditLogTimeStampEntry(string newEntry);

        IDocumentTypesToQuery DocumentTypesToQuery { get; set; }
        string UserId { get; set; }
        int PageFrom { get; set; }
        int PageSize { get; set; }
        /// <summary>
        /// These switches are nullable, so an unset choice stays distinct from an explicit false.
        /// </summary>
        bool? UtilizeSynonyms { get; set; }
        bool? UtilizeHitHighlighting { get; set; }
        string AndOrOperatorDefault { get; set; }
        bool? BoostTermsByEntrySequence { get; set; }
        bool? BoostMoreRecentData { get; set; }
        bool ConvertSearchTermsToLowercase { get; set; }
        string SearchTerms { get; set; } 
        IAggregateRequests AggregateRequests { get; set; }
        IAggregateResultFilters AggregateResultFilters { get; set; }
        eCDPSearchSecurity SearchSecurityLevel { get; set; }
    }
}
