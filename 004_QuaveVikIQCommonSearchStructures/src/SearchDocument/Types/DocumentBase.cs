/*
 * Gives search documents their base JSON shape: tags, the shared Common header, and attachments
 * that Newtonsoft.Json writes only when there is at least one.
 */
using System.Collections.Generic;
using System.Linq;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class DocumentBase
    {

        #region Complex Properties

        [JsonProperty("_otags")]
        public ICollection<TagValue> Tags
        {
            get;
            set;
        }

        [JsonProperty("_ocommon")]
        public Common Common
        {
            get;
            set;
        }

        #endregion

        #region Associations

        [JsonProperty("_nattachments")]
        public ICollection<Attachment> Attachments
        {

            get;
            set;

        }
        /// <summary>
        /// Newtonsoft.Json calls this before writing Attachments. A null list gives null == true,
        /// which is false, and an empty list also gives false, so both leave out _nattachments.
        /// Reading JSON still fills the property.
        /// </summary>
        public bool ShouldSerializeAttachments()
        {

            return Attachments?.Any() == true;

        }

        #endregion

    }
}
