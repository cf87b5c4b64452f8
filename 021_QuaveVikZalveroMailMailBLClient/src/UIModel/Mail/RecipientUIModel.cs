/*
 * Pass-through wrapper over a Recipient DTO. Description, Url and RecipientType read from and
 * write to the DTO directly, and each setter calls notifyPropertyChanged only when the value
 * actually changes. MailMessageListItemUIModel builds one of these for each recipient of a
 * message.
 */
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Dto.Mail.Enums;


namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail
{
	public class RecipientUIModel : PassThroughUIModel<Recipient>
	{
		////////////////////////////////////////////////////////////////////////
		// Private Variables
		//
        private IMailDtoFactory _dtoFactory;

		////////////////////////////////////////////////////////////////////////
		// Constructors
		//
        public RecipientUIModel(IMailDtoFactory factory)
		{
            _dtoFactory = factory;
			// Loads a fresh Recipient from the factory through DtoToUIModel.
			DtoToUIModel(_dtoFactory.NewRecipient());
		}

        public RecipientUIModel(Recipient dto)
            : base(dto)
		{
		}

        public string Description
        {
            get { return _dto.Description; }
            set
            {
                // String contents comparison: setting equal text is silent, and null and "" count
                // as different.
                if (value != _dto.Description)
                {
                    _dto.Description = value;
                    notifyPropertyChanged("Description");
                }
            }
        }
        
        /// <summary>
        /// The DTO holds the Dto enum, whose members have the same values; the casts convert by value.
        /// </summary>
        public RecipientTypeUIModel RecipientType
        {
            get { return (RecipientTypeUIModel)_dto.RecipientType; }
            set
            {
                // The comparison is made in the UI enum. Example: if the DTO holds 1 and value is
                // 1, nothing is written and nothing is raised.
                if (value != (RecipientTypeUIModel)_dto.RecipientType)
                {
                    _dto.RecipientType = (RecipientType)value;
                    notifyPropertyChanged("RecipientType");
                }
            }
        }
        
        public string Url
        {
            get { return _dto.Url; }
            set
            {
                // Same string rule as Description: only a real change writes to the DTO and
                // notifies.
                if (value != _dto.Url)
                {
                    _dto.Url = value;
                    notifyPropertyChanged("Url");
                }
            }
        }
	}
}
