using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Melvato.Connector.DTO.Attributes;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// A position document. Permissions is Required, which only rejects null, so an empty
    /// dictionary is accepted when no rules apply.
    /// </summary>
    public class PositionV1 : BaseDocumentModel
    {
        /// <summary>
        /// Required with AllowEmptyStrings false rejects null, empty and whitespace-only strings.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string OwnerAgencyExternalId { get; set; }

        public DocumentTypeV1 Type { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string EmergencyResourceTypeExternalId { get; set; }

        public DisciplineTypeV1 DisciplineType { get; set; }

        /// <summary>
        /// An omitted coordinate fails Required before the coordinate check matters.
        /// </summary>
        [Required]
        [ValidGeoCoordinate]
        public GeoCoordinateV1 Coordinate { get; set; }

        /// <summary>
        /// The priority for position ordering
        /// </summary>
        public int SortOrder { get; set; }

        /// <summary>
        /// Direction is in radians, true degree determined by asset's true north.
        /// </summary>
        public double? Direction { get; set; }

        /// <summary>
        /// Collection of permissions / rules that need to be applied to the position.
        /// </summary>
        [Required]
        public IDictionary<PermissionScenariosV1, PermissionRuleV1> Permissions { get; set; }
    }
}
