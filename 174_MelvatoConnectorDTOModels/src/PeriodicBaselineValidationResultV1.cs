/*
 * Result record pairing one document type with two external id arrays, unknown and stale.
 */
namespace Melvato.Connector.DTO.Models
{
    public class PeriodicBaselineValidationResultV1
    {
        public DocumentTypeV1 DocumentType { get; set; }

        public string[] UnknownDocumentExternalIds { get; set; }

        public string[] StaleDocumentExternalIds { get; set; }
    }
}
