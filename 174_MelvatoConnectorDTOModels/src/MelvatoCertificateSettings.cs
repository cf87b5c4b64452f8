/*
 * Holds the certificate file path and passphrase and turns them into an X509Certificate2 on
 * demand.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography.X509Certificates;

namespace Melvato.Connector.DTO.Models
{
    public class MelvatoCertificateSettings
    {
        [Required]
        public string CertificatePath { get; set; }

        public string CertificatePassphrase { get; set; }

        /// <summary>
        /// Each read loads a new certificate from disk; JsonIgnore keeps it out of JSON
        /// serialization.
        /// </summary>
        [JsonIgnore]
        public X509Certificate2 Certificate => new X509Certificate2(CertificatePath, CertificatePassphrase);
    }
}
