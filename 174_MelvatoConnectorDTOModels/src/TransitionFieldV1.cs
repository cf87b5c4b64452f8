using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// One input for a transition. DefaultValue and Options are Required, so both must be non-null
    /// even for free-text fields; Options may still be an empty collection. Identifier has no
    /// attribute and may be null, unlike QueryParameterV1.Identifier. An omitted SortOrder is 0, so
    /// such fields sort before positive orders.
    /// </summary>
    public class TransitionFieldV1
    {
        /// <summary>
        /// Unique identifier that can be used to identify the field in anything sent back to the agency
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// The name of the field
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Name { get; set; }

        /// <summary>
        /// Determines whether this field should be displayed
        /// </summary>
        public bool IsDisplayed { get; set; }

        /// <summary>
        /// The sort order for the field. Entered props should be sorted in ascending order (first to last).
        /// </summary>
        public int SortOrder { get; set; }

        /// <summary>
        /// Field can be optionally or required. 
        /// Note that a required field with no default could result in no default (no value) to be sent across the connection API.
        /// </summary>
        public bool IsRequired { get; set; }

        /// <summary>
        /// The type of entry field to use when presenting a user with an input asking for additional data for this field.
        /// </summary>
        public FieldEntryTypeV1 EntryType { get; set; }

        /// <summary>
        /// The type of data to use the value as
        /// </summary>
        public FieldDataTypeV1 DataType { get; set; }

        /// <summary>
        /// The default value for the field upon presenting the entry UI to the user.
        /// </summary>
        [Required]
        public FieldValueV1 DefaultValue { get; set; }

        /// <summary>
        /// The options the user may select from if the EntryTypeV1 is OptionsSelectList or similar
        /// Specified as a collection of <see cref="FieldValueV1">FieldValueV1</see>.
        /// </summary>
        [Required]
        public IEnumerable<FieldValueV1> Options { get; set; }
    }
}
