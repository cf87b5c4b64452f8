/*
 * Mirrors a MailMessageAction DTO as UI-bindable fields that raise change notifications when
 * edited. DtoToUIModel copies the DTO's values into private fields, converting the action type
 * enum and wrapping the user in a UserUIModel. Edits then go through the property setters, and
 * UIModelToDto writes the fields back into the same DTO instance that was last loaded. The factory
 * constructor gets a fresh DTO from IMailDtoFactory and loads it, so a new action starts from
 * whatever defaults the factory supplies.
 */
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail
{
    public class MailMessageActionUIModel : UIModel<MailMessageAction>
    {

        #region members

        private IMailDtoFactory _dtoFactory;
        private MailMessageActionTypeUIModel _actionType;
        private System.DateTime _actionTimeUTC;
        private UserUIModel _user;
        private string _description;

        #endregion

        #region constructors

        /// <summary>
        /// Stores the factory before loading, so the factory's fresh DTO becomes _dto; this
        /// overload passes no DTO to the base constructor.
        /// </summary>
        public MailMessageActionUIModel(IMailDtoFactory factory)
        {
            _dtoFactory = factory;
            DtoToUIModel(_dtoFactory.NewMailMessageAction());
        }

        public MailMessageActionUIModel(MailMessageAction dto)
            : base(dto)
        {
        }

        #endregion

        #region methods

        public override void DtoToUIModel(MailMessageAction dto)
        {
            _dto = dto;
            // The cast between the DTO enum and the UI enum maps by underlying number, not by
            // name, so both enums need matching values; a number with no named member is kept as
            // is, without error.
            _actionType = (MailMessageActionTypeUIModel)dto.ActionType;
            _actionTimeUTC = dto.ActionTimeUTC;
            _user = new UserUIModel(dto.User);
            _description = dto.Description;
        }

        public override MailMessageAction UIModelToDto()
        {
            // The writes go into the DTO held since the last DtoToUIModel call, so the caller gets
            // that same object back, not a new one.
            _dto.ActionType = (MailMessageActionType)_actionType;
            _dto.ActionTimeUTC = _actionTimeUTC;
            _dto.User = _user.UIModelToDto();
            _dto.Description = _description;

            return _dto;
        }

        #endregion

        #region properties

        public MailMessageActionTypeUIModel ActionType
        {
            get { return _actionType; }
            set
            {
                // Only a changed value is stored and announced, so assigning the current value
                // again fires no event.
                if (value != _actionType)
                {
                    _actionType = value;
                    notifyPropertyChanged("ActionType");
                }
            }
        }
        public System.DateTime ActionTimeUTC
        {
            get { return _actionTimeUTC; }
            set
            {
                if (value != _actionTimeUTC)
                {
                    _actionTimeUTC = value;
                    notifyPropertyChanged("ActionTimeUTC");
                }
            }
        }
        public UserUIModel User
        {
            get { return _user; }
            set
            {
                if (value != _user)
                {
                    _user = value;
                    notifyPropertyChanged("User");
                }
            }
        }
        public string Description
        {
            get { return _description; }
            set
            {
                if (value != _description)
                {
                    _description = value;
                    notifyPropertyChanged("Description");
                }
            }
        }


        #endregion
    }
}
