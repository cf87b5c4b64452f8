/*
 * The originator of a mail message, with a description and a URL as contract members; unlike
 * Recipient it has no RecipientType.
 */
using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.Mail
{
    [DataContract(Name = "Sender")]
    public class Sender
    {
        #region Fields

        private string _description;
        private string _url;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Both strings start empty, but deserialization skips this constructor.
        /// </summary>
        public Sender()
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

        [DataMember(Name = "Url")]
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        #endregion Properties
    }
}
