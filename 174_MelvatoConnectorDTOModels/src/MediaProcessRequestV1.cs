/*
 * Describes a media item to process: ids for the media, agency, document, user and device, an
 * encryption key, optional checksum, type details and entry time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
    public class MediaProcessRequestV1
    {
        [RequiredAndNotDefault]
        public Guid MediaId { get; set; }

        /// <summary>
        /// Optional; no validation attribute applies.
        /// </summary>
        public Guid? LinkedMediaId { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string ExternalAgencyId { get; set; }

        public DocumentTypeV1 DocumentType { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string ExternalDocumentId { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string ExternalUserId { get; set; }

        public string DeviceName { get; set; }

        /// <summary>
        /// Nullable but still marked RequiredAndNotDefault.
        /// </summary>
        [RequiredAndNotDefault]
        public Guid? DeviceId { get; set; }

        public string Description { get; set; }

        public string Comments { get; set; }

        /// <summary>
        /// Required here fails only when the array is null.
        /// </summary>
        [Required]
        public byte[] EncryptionKey { get; set; }

        /// <summary>
        /// Optional; no attribute checks it.
        /// </summary>
        public byte[] Md5Checksum { get; set; }

        public MediaTypeV1 MediaType { get; set; }

        public string FileExtension { get; set; }

        public bool HasFile { get; set; }

        [RequiredAndNotDefault]
        public DateTimeOffset TimeEntered { get; set; }
    }
}
