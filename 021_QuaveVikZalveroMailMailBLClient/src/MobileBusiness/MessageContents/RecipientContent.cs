/*
 * Holds a recipient's description, type and URL in serializable form. It copies them from a
 * RecipientUIModel and can rebuild one with GetRecipientUIModel.
 */
using System;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Dto.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.MessageContents
{
    [Serializable]
    public class RecipientContent
    {
        #region Fields

        private string _description;
        private RecipientTypeUIModel _recipientType;
        private string _url;

        #endregion

        #region Constructor

        public RecipientContent() { }

        /// <summary>
        /// The recipient must be non-null, because its fields are read directly.
        /// </summary>
        public RecipientContent(RecipientUIModel recipient)
        {
            _description = recipient.Description;
            _recipientType = recipient.RecipientType;
            _url = recipient.Url;
        }

        #endregion

        #region Properties
        

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        
        public RecipientTypeUIModel RecipientType
        {
            get { return _recipientType; }
            set { _recipientType = value; }
        }
        
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
	
        #endregion

        #region Methods

        /// <summary>
        /// The result is built over a new, empty Recipient DTO, so only these three fields are
        /// populated.
        /// </summary>
        public RecipientUIModel GetRecipientUIModel()
        {
            RecipientUIModel recipientUIModel = new RecipientUIModel(new Recipient());
            recipientUIModel.Description = _description;
            recipientUIModel.RecipientType = _recipientType;
            recipientUIModel.Url = _url;
            return recipientUIModel;
        }	    
        
        #endregion

    }
}
