using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// A client may have one or many statusing 'configurations' that may be applied on a per incident type basis
    /// </summary>
    public class StatusingConfigurationV1
    {
        /// <summary>
        /// The id of the <see cref="CommandFlowV1">CommandFlowV1</see> document that acts as the default command flow.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string DefaultCommandFlowExternalId { get; set; }

        /// <summary>
        /// The id of the command flow that is used with clients in the LSP modifies the default command flow to accommodate the ability to mark incidents as 'self-dispatched'.
        /// </summary>
        public string ClientCreatedIncidentCommandFlowExternalId { get; set; }

        /// <summary>
        /// Provide configuration for command flows, the control the parameters built and processed for a particular status and available commands / transitions commands.
        /// </summary>
        [Required]
        public CommandFlowV1[] CommandFlows { get; set; }
    }
}
