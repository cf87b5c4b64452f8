/*
 * Packs a transition field's identifier, name, data type, entry type and sort order into one
 * TransitionFieldV1 through a single static call.
 */
using System.Collections.Generic;
using Melvato.Connector.DTO.Models;

namespace QuaveVik.Zalvero.FieldOps.Melvato {
    public static class TransitionFieldExtensions {
        public static TransitionFieldV1 Field(string identifier, string name, FieldDataTypeV1 dataType,
            FieldEntryTypeV1 entryType, int sortOrder, bool isRequired = false,
            FieldValueV1 defaultValue = null, IEnumerable<FieldValueV1> options = null)
        {
            // Every field built here has IsDisplayed set to true, and any optional argument left
            // out makes the field not required, with null DefaultValue and Options.
            var field = new TransitionFieldV1
            {
                Identifier = identifier,
                Name = name,
                DataType = dataType,
                EntryType = entryType,
                SortOrder = sortOrder,
                IsDisplayed = true,
                DefaultValue = defaultValue,
                IsRequired = isRequired,
                Options = options
            };
            return field;
        }
    }
}
