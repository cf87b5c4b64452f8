/*
 * Pairs a media id with a download URI and an expiry time, all three carrying validation
 * attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
    public class MediaDownloadKeyV1
    {
        [RequiredAndNotDefault]
        public Guid MediaId { get; set; }

        /// <summary>
        /// Required fails only on a null Uri.
        /// </summary>
        [Required]
        public Uri DownloadUri { get; set; }

        [RequiredAndNotDefault]
        public DateTime ExpiresOn { get; set; }
    }
}
