/*
 * Describes one attachment: its content as a string, a name, two descriptions, an optional upload
 * time and a flag requesting deletion.
 */
using System;

namespace QuaveVik.IQ.Common.Mapping.Structures
{
    public class IQAttachment
    {
        public string AttachmentAsString { get; set; }
        public bool AttachmentDeletionRequest { get; set; }
        public string AttachmentName { get; set; }
        public string ShortDescription { get; set; }
        public string LongDescription { get; set; }
        /// <summary>
        /// Nullable, so an attachment can exist without an upload time.
        /// </summary>
        public DateTimeOffset? UploadedTimeStamp { get; set; }

        public IQAttachment()
        {
            // New attachments start with no deletion requested.
            AttachmentDeletionRequest = false;
        }
    }
}
