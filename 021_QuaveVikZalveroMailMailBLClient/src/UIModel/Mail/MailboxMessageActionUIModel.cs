/*
 * Holds a message action for binding by copying the dto's fields into private fields. DtoToUIModel
 * fills them from a dto, the setters change only these copies, and UIModelToDto writes them back
 * into the same dto and returns it. Until UIModelToDto is called, edits are not visible in the
 * dto. Setters raise PropertyChanged only on a real change.
 */
using DtoModel = QuaveVik.Zalvero.Dto.Mail;
using Enums = QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using System;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail
{
    public class MailboxMessageActionUIModel : UIModel<DtoModel::MailboxMessageAction>
    {
        /// <summary>
        /// Set only by the factory constructor; it stays null when the instance is built from an
        /// existing dto.
        /// </summary>
        private DtoModel::IMailDtoFactory _dtoFactory;

        private Enums::MailboxMessageActionTypeUIModel _actionType;
        private DateTime _actionTimeUTC;
        private string _userName;
        private string _description;

        public MailboxMessageActionUIModel(DtoModel::IMailDtoFactory factory)
        {
            _dtoFactory = factory;

            DtoToUIModel(_dtoFactory.NewMailboxMessageAction());
        }

        public MailboxMessageActionUIModel(DtoModel::MailboxMessageAction dto)
            : base(dto)
        {
        }

        public override void DtoToUIModel(DtoModel::MailboxMessageAction dto)
        {
            _dto = dto;
            // The action type is converted by underlying value from the dto enum to the UI enum.
            // The reverse cast happens in UIModelToDto.
            _actionType = (Enums::MailboxMessageActionTypeUIModel)dto.ActionType;
            _actionTimeUTC = dto.ActionTimeUTC;
            _userName = dto.UserName;
            _description = dto.Description;
        }

        /// <summary>
        /// Overwrites the dto held since DtoToUIModel rather than creating a new one, so anyone
        /// holding that dto sees the changes.
        /// </summary>
        public override DtoModel::MailboxMessageAction UIModelToDto()
        {
            _dto.ActionType = (MailboxMessageActionType)_actionType;
            _dto.ActionTimeUTC = _actionTimeUTC;
            _dto.UserName = _userName;
            _dto.Description = _description;
            return _dto;
        }

        public Enums.MailboxMessageActionTypeUIModel ActionType
        {
            get
            {
                return _actionType;
            }
            set
            {
                if (value != _actionType)
                {
                    _actionType = value;
                    notifyPropertyChanged("ActionType");
                }
            }
        }

        public DateTime ActionTimeUTC
        {
            get
            {
                return _actionTimeUTC;
            }
            set
            {
                // DateTime != compares ticks only, so a value with the same ticks but a different
                // Kind counts as unchanged and raises no event.
                if (value != _actionTimeUTC)
                {
                    _actionTimeUTC = value;
                    notifyPropertyChanged("ActionTimeUTC");
                }
            }
        }

        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                if (value != _userName)
                {
                    _userName = value;
                    notifyPropertyChanged("UserName");
                }
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (value != _description)
                {
                    _description = value;
                    notifyPropertyChanged("Description");
                }
            }
        }
    }
}
