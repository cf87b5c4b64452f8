/*
 * Holds a switch for document deduping and one cache capacity per document kind, with defaults
 * from 20 to 10,000 entries; InterfaceConfiguration creates one by default and marks it Required.
 */
namespace Melvato.Connector.DTO.Models
{
    public class DocumentDedupeCacheSettings
    {
        /// <summary>
        /// Deduping starts enabled; these properties carry no validation attributes, so zero or
        /// negative capacities pass DataAnnotations checks here.
        /// </summary>
        public bool EnableDocumentDeduping { get; set; } = true;
        public int IncidentCacheCapacity { get; set; } = 1_000;
        public int EmergencyResourceCacheCapacity { get; set; } = 10_000;
        public int Jurisdiction1CacheCapacity { get; set; } = 100;
        public int Jurisdiction2CacheCapacity { get; set; } = 25;
        public int Jurisdiction3CacheCapacity { get; set; } = 25;
        public int PositionCacheCapacity { get; set; } = 10_000;
        public int AgencyCacheCapacity { get; set; } = 1_000;
        public int UserCacheCapacity { get; set; } = 10_000;
        public int FilterConfigurationCacheCapacity { get; set; } = 25;
        public int StatusCacheCapacity { get; set; } = 25;
        public int PriorityCacheCapacity { get; set; } = 25;
        public int EmergencyResourceTypeCacheCapacity { get; set; } = 25;
        public int CaseCacheCapacity { get; set; } = 100;
        public int CommandCacheCapacity { get; set; } = 250;
        public int TransitionCacheCapacity { get; set; } = 250;
        public int GlobalConfigurationCacheCapacity { get; set; } = 25;
        public int MessageCacheCapacity { get; set; } = 250;
        public int QuerySpecificationCacheCapacity { get; set; } = 100;
        public int InterconnectedCadConfigurationCacheCapacity { get; set; } = 20;
    }
}
