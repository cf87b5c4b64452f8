using System;

namespace QuaveVik.IQ.Common.Search.Structures
{
    /// <summary>
    /// Document CRUD history as it's factually tied to the document and is intended
    /// to be part of the business data residing in the resident searchable engine.
    /// </summary>
    public interface IIQDocumentContributionHistory 
    {
        /// <summary>
        /// Non-nullable int, so an entry never given an id reads as zero.
        /// </summary>
        int StageAuditId { get; set; }

        /// <summary>
        /// Unique identification incorporating the namespace to distinguish value
        /// per contributor and contributing agency
        /// </summary>
        string SourceKey { get; set; }

        /// <summary>
        /// Agency code contributing the data (agency-specific)
        /// </summary>
        string AgencyCode { get; set; }

        /// <summary>
        /// Paired with AgencyCode; SourceKey is the value unique per both.
        /// </summary>
        string ContributorCode { get; set; }
        

        /// <summary>
        /// Server-Side Occurrance Timestamp factually capturing when the 
        /// actions toward the searchable engine and host environment occurred
        /// </summary>
        DateTime? ServerActionTimeStamp { get; set; }

        /// <summary>
        /// ServerActionTimeStamp above is a DateTime with no offset, unlike the DateTimeOffset
        /// fields elsewhere, so write it in one consistent zone.
        /// </summary>
        string IQService { get; set; }

        /// <summary>
        /// Describes the activity that occurred (e.g., UPDATE, ENRICH, CORRECT, etc.)
        /// </summary>
        string ActionTaken { get; set; }

        /// <summary>
        /// Indication of whether any target value was deleted and whether
        /// any new value was added.
        /// </summary>
        string AddOrDeleteFlag { get; set; }
        string ErrorType { get; set; }
        string ErrorMessage { get; set; }
        string LifecycleId { get; set; }
      
    }

}
