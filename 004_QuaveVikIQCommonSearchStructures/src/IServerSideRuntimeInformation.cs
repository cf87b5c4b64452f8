/*
 * Extends ISecureRuntimeInformation with aggregation displays, agency field names, recency boost
 * parameters, synonym folder, extension and list, connection sniffing, a supported document
 * version, search server URLs, a juvenile age limit, supported search methods and an untyped
 * engine instance. Only SearchServerLastKnownGood and LowLevelEngineInstance have setters, so
 * those two can change after setup. The recency decay is decimal, while origin, scale and offset
 * are strings.
 */
using System.Collections.Generic;

namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IServerSideRuntimeInformation : ISecureRuntimeInformation
    {
        List<AggregationItem> AggregationDisplays { get; }
        string FieldNameForAgencyCode { get; }
        string FieldNameForAgencyName { get; }

        string RecencyBoostUponFieldName { get; }
        string RecencyBoostFunctionName { get;  }
        string RecencyBoostOrigin { get; }
        string RecencyBoostScale { get; }
        decimal RecencyBoostDecay { get; }
        string RecencyBoostOffset { get; }

        string SynonymsFolderName { get; }
        string SynonymsFileExtension { get; }
        List<string> SynonymsCollection { get; }
        bool SniffConnectionsIsActive { get; }
        int SniffConnectionsRefreshInterval { get; }
        decimal DocumentVersionSupported { get; }
        List<string> SearchServerURLs { get; }
        int SearchServerLastKnownGood { get; set; }
        int JuvenileStatusEndsAtAge { get; }
        List<IIQSupportedSearchMethod> SupportedSearchMethods { get; }
        object LowLevelEngineInstance { get; set; }
    }
}
