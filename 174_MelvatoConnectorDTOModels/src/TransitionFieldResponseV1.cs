/*
 * A single user-supplied answer to a transition field, carrying an identifier, a required name, a
 * declared data type and a required FieldValueV1. Value.To(DataType) turns the stored token into a
 * typed object.
 */
using System.ComponentModel.DataAnnotations;

using Melvato.Connector.DTO.Models.Communication;

namespace Melvato.Connector.DTO.Models
{
    public class TransitionFieldResponseV1 : SourcedPayload
    {
        public string TransitionFieldIdentifier { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string TransitionFieldName { get; set; }

        public FieldDataTypeV1 DataType { get; set; }

        [Required]
        public FieldValueV1 Value { get; set; }
    }
}
