/*
 * Plain data classes for a case service. Create and update requests carry a list of fields, each
 * with a name, display name and value. Responses return either a case id and link, a case's status
 * with CAD caller and incident fields plus timestamps, or a transcript of timed messages. The
 * classes hold data only, with no validation or conversion.
 */
using System.Collections.Generic;

namespace Quavevik.Zalvero.Mps.Interface.APCO.Models
{
    public class CaseStatusField
    {
        public string displayName { get; set; }
        public string value { get; set; }
    }
    
    public class CaseField
    {
        public string name { get; set; }
        public string displayName { get; set; }
        public string value { get; set; }
    }

    public class CaseCreateRequest
    {
        /// <summary>
        /// The list starts empty so callers can add fields at once. The setter can still replace
        /// it, including with null.
        /// </summary>
        public CaseCreateRequest()
        {
            cadFields = new List<CaseField>();
        }

        public List<CaseField> cadFields { get; set; }
    }

    public class CaseCreateResponse
    {
        public string caseId { get; set; }
        public string href { get; set; }
    }

    public class CaseStatus
    {
        /// <summary>
        /// Each status field pairs a display name with a value. Any of them may be null, since
        /// nothing sets them by default.
        /// </summary>
        public CaseStatusField cadId { get; set; }
        public CaseStatusField cadUser { get; set; }
        public CaseStatusField callerName { get; set; }
        public CaseStatusField callerPhone { get; set; }
        public CaseStatusField incidentLocation { get; set; }
        public CaseStatusField incidentLocationDetail { get; set; }
        public CaseStatusField incidentDescription { get; set; }
    }
    public class CaseStatusResponse
    {
        public CaseStatus cad { get; set; }
        public string caseStatus { get; set; }
        public string callTakerUsername { get; set; }
        /// <summary>
        /// Times are kept as raw strings, with the zone in timeZone. Nothing here parses them.
        /// </summary>
        public string createTime { get; set; }
        public string updateTime { get; set; }
        public string timeZone { get; set; }
    }

    public class CaseTranscriptField
    {
        public string createTime { get; set; }
        public string transcriptMessage { get; set; }
    }

    public class CaseTranscriptResponse
    {
        public CaseTranscriptResponse()
        {
            transcript = new List<CaseTranscriptField>();
        }

        public List<CaseTranscriptField> transcript { get; set; }
        public string caseId { get; set; }
    }

    public class CaseUpdateRequest
    {
        public CaseUpdateRequest()
        {
            cadFields = new List<CaseField>();
        }

        public List<CaseField> cadFields { get; set; }
    }

    public class CaseUpdateResponse
    {
        public CaseUpdateResponse()
        {
        }
        public string Response { get; set; }
    }
}
