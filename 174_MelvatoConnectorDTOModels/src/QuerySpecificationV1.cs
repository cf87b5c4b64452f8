using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Represents a single query that can be sent to external agencies (e.g. Warrant query)
    /// </summary>
    public class QuerySpecificationV1 : BaseDocumentModel
    {
        /// <summary>
        /// The display name / type for the query (e.g. Warrant query)
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Name { get; set; }

        /// <summary>
        /// (OPTIONAL) description for the query (e.g. Warrant query to a remote agency JMS system)
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Category and SubCategory are enums; an omitted value deserializes to zero.
        /// </summary>
        public QueryCategoryV1 Category { get; set; }

        public QuerySubCategoryV1 SubCategory { get; set; }

        /// <summary>
        /// The interface has the option of specifying what fields they need the agency to specify in a query (e.g. name, date of birth, etc)
        /// If specified, this is the Melvato's UI CAD clients know what perameters to gather from the user in preparation for query execution.
        /// </summary>
        public IReadOnlyCollection<QueryParameterV1> Fields { get; set; }

        /// <summary>
        /// A mapping of permission scenarios to associated rule. If the user does not have the specified permission, this feature will not be avaliable to the end user within Melvato's UI.
        /// </summary>
        public IReadOnlyDictionary<PermissionScenariosV1, PermissionRuleV1> Permissions { get; set; }

        /// <summary>
        /// May be null; no attribute requires it to be present or non-empty.
        /// </summary>
        public IReadOnlyCollection<QueryResponseTypeV1> SupportedResponseTypes { get; set; }

        /// <summary>
        /// These four grouping strings carry no attribute, so null and empty values are accepted
        /// and kept apart from Name and Category.
        /// </summary>
        public string QueryTypeGroupKey { get; set; }

        public string QueryTypeName { get; set; }

        public string QuerySubTypeName { get; set; }

        public string QuerySubTypeGroupKey { get; set; }
    }
}
