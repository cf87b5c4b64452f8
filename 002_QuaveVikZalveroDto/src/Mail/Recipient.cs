/*
 * One addressee of a mail message as a data contract: a description, a URL and a RecipientType
 * that marks it as To, Cc, Bcc or the sender.
 */
using System.Runtime.Serialization;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Dto.Mail
{
    [DataContract(Name = "Recipient")]
    public class Recipient
    {
        #region Fields

        private string _description;
        /// <summary>
        /// Not set by the constructor, so it starts as RecipientType.Unknown, the enum's 0 value.
        /// </summary>
        private RecipientType _recipientType;
        private string _url;
        #endregion

        #region Constructors

        /// <summary>
        /// Strings start empty rather than null; deserialization does not run this constructor, so
        /// absent members stay null.
        /// </summary>
        public Recipient()
        {
            _description = string.Empty;
            _url = string.Empty;
        }

        #endregion Constructors

        #region Properties

        [DataMember(Name = "Description")]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [DataMember(Name = "RecipientType")]
        public RecipientType RecipientType
        {
            get { return _recipientType; }
            set { _recipientType = value; }
        }

        [DataMember(Name = "Url")]
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        #endregion Properties
    }
}
