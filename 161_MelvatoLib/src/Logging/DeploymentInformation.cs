/*
 * Holds the deployment identifiers that the enricher copies into log events.
 */
namespace Melvato.Lib.Logging
{
    public class DeploymentInformation
    {
        public string? StackId { get; set; }
        public string? StackName { get; set; }
        public string? ServerName { get; set; }
    }
}
