/*
 * Pass-through wrapper over a Sender DTO exposing Description and Url. Each setter writes straight
 * to the DTO and calls notifyPropertyChanged only on a real change. MailMessageListItemUIModel
 * wraps each message's sender in one of these.
 */
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;


namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail
{
	public class SenderUIModel : PassThroughUIModel<Sender>
	{
		////////////////////////////////////////////////////////////////////////
		// Private Variables
		//
        private IMailDtoFactory _dtoFactory;

		////////////////////////////////////////////////////////////////////////
		// Constructors
		//
        public SenderUIModel(IMailDtoFactory factory)
		{
            _dtoFactory = factory;
			// Gets a new Sender from the factory and loads it through DtoToUIModel.
			DtoToUIModel(_dtoFactory.NewSender());
		}

        public SenderUIModel(Sender dto)
            : base(dto)
		{
		}

        public string Description
        {
            get { return _dto.Description; }
            set
            {
                // String contents comparison: null and "" count as different, and equal text is
                // silent.
                if (value != _dto.Description)
                {
                    _dto.Description = value;
                    notifyPropertyChanged("Description");
                }
            }
        }

        public string Url
        {
            get { return _dto.Url; }
            set
            {
                // Ordinal string comparison: a change of case alone counts as a change and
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
