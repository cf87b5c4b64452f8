using System;
using System.ComponentModel.DataAnnotations;

using Melvato.Client.Lib.Attributes;
using Melvato.Connector.DTO.Models.Communication;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Request naming a user, a device and an emergency resource to assign the user to.
    /// </summary>
    public class UserAssignmentRequestV1
    {
        [Required]
        public string UserExternalId { get; set; }

        public Guid DeviceId { get; set; }

        [NotEmptyString]
        public string EmergencyResourceExternalId { get; set; }
    }

    /// <summary>
    /// Reply giving a boolean outcome, a message and the user and resource ids involved.
    /// </summary>
    public class UserAssignmentResponseV1 : SourcedPayload
    {
        public bool AssignmentResult { get; set; }

        public string Message { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string UserExternalId { get; set; }

        /// <summary>
        /// The resource that the user assigned to was capability and assigned to.
        /// </summary>
        [NotEmptyString]
        public string EmergencyResourceExternalId { get; set; }

        /// <summary>
        /// Builds a failure reply with only AssignmentResult false and Message set. UserExternalId
        /// and EmergencyResourceExternalId stay null.
        /// </summary>
        public static UserAssignmentResponseV1 Error(string message)
        {
            return new UserAssignmentResponseV1
            {
                AssignmentResult = false,
                Message = message
            };
        }
    }
}
