/*
 * Points at another document by its type and required external id.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    public class MessageDocumentLinkV1
    {
        public DocumentTypeV1 DocumentType { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string DocumentExternalId { get; set; }
    }
}
