/*
 * Holds a MailboxMessageStatus DTO, one mailbox's view of a message, as UI-bindable fields.
 * DtoToUIModel copies the mailbox id, address and description, converts the status and recipient
 * type enums by number, and wraps each action and folder in its own UI model. UIModelToDto writes
 * the values back into the same DTO and rebuilds its action and folder lists from the wrappers.
 * Property setters notify only on a real change, and list properties compare by reference.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail
{
    public class MailboxMessageStatusUIModel : UIModel<MailboxMessageStatus>
    {

        #region members

        /// <summary>
        /// Set only by the factory constructor; the DTO constructor leaves it null.
        /// </summary>
        private IMailDtoFactory _dtoFactory;
        private System.Guid _mailboxId;
        private string _address;
        private string _addressDescription;
        private MailboxMessageStatusTypeUIModel _status;
        private RecipientTypeUIModel _recipientType;
        private List<MailboxMessageActionUIModel> _actions;
        private List<MailboxMessageFolderUIModel> _folders;

        #endregion

        #region constructors

        public MailboxMessageStatusUIModel(IMailDtoFactory factory)
        {
            _dtoFactory = factory;
            // A new status starts from the factory's DTO, so its defaults become the starting
            // field values.
            DtoToUIModel(_dtoFactory.NewMailboxMessageStatus());
        }

        public MailboxMessageStatusUIModel(MailboxMessageStatus dto) : base(dto)
        {
        }

        #endregion

        #region methods

        public override void DtoToUIModel(MailboxMessageStatus dto)
        {
            _dto = dto;
            _mailboxId = dto.MailboxId;
            _address = dto.Address;
            _addressDescription = dto.AddressDescription;
            // Both enum casts map by underlying number, so the UI and DTO enums must share values;
            // an unmatched number passes through unchecked.
            _status = (MailboxMessageStatusTypeUIModel)dto.Status;
            _recipientType = (RecipientTypeUIModel)dto.RecipientType;
            // A null Actions or Folders list on the DTO becomes an empty wrapper list, so
            // UIModelToDto always has a list to iterate; after a round trip the DTO holds empty
            // lists instead of null.
            _actions = new List<MailboxMessageActionUIModel>();

            if (dto.Actions != null)
            {
                // Actions are wrapped in their original order, one wrapper per DTO element.
                dto.Actions.ForEach(action => _actions.Add(new MailboxMessageActionUIModel(action)));
            }

            _folders = new List<MailboxMessageFolderUIModel>();

            if (dto.Folders != null)
            {
                // Each folder is wrapped through the DTO constructor of
                // MailboxMessageFolderUIModel, not the factory one.
                dto.Folders.ForEach(folder => _folders.Add(new MailboxMessageFolderUIModel(folder)));
            }
        }


        /// <summary>
        /// Scalars are written back first; the action and folder lists are then replaced with new
        /// lists converted from the wrappers, so wrappers added or removed since loading are
        /// reflected only after this call.
        /// </summary>
        public override MailboxMessageStatus UIModelToDto()
        {
            _dto.MailboxId = _mailboxId;
            _dto.Address = _address;
            _dto.AddressDescription = _addressDescription;
            _dto.Status = (MailboxMessageStatusType)_status;
            _dto.RecipientType = (RecipientType)_recipientType;
            // A fresh list on each call keeps repeated calls from duplicating actions.
            _dto.Actions = new List<MailboxMessageAction>();

            _actions.ForEach(action => _dto.Actions.Add(action.UIModelToDto()));

            _dto.Folders = new List<MailboxMessageFolder>();

            // Folders are converted in wrapper order into a new list, the same way as actions.
            _folders.ForEach(folder => _dto.Folders.Add(folder.UIModelToDto()));

            return _dto;
        }

        #endregion

        #region properties

        public System.Guid MailboxId
        {
            get { return _mailboxId; }
            set
            {
                if (value != _mailboxId)
                {
                    _mailboxId = value;
                    notifyPropertyChanged("MailboxId");
                }
            }
        }
        public string Address
        {
            get { return _address; }
            set
            {
                if (value != _address)
                {
                    _address = value;
                    notifyPropertyChanged("Address");
                }
            }
        }
        public string AddressDescription
        {
            get { return _addressDescription; }
            set
            {
                if (value != _addressDescription)
                {
                    _addressDescription = value;
                    notifyPropertyChanged("AddressDescription");
                }
            }
        }
        public MailboxMessageStatusTypeUIModel Status
        {
            get { return _status; }
            set
            {
                // Enum values compare by number, so reassigning the same status raises nothing.
                if (value != _status)
                {
                    _status = value;
                    notifyPropertyChanged("Status");
                }
            }
        }
        public RecipientTypeUIModel RecipientType
        {
            get { return _recipientType; }
            set
            {
                if (value != _recipientType)
                {
                    _recipientType = value;
                    notifyPropertyChanged("RecipientType");
                }
            }
        }
        public List<MailboxMessageActionUIModel> Actions
        {
            get { return _actions; }
            set
            {
                // List<T> does not overload !=, so this is a reference check: replacing the list
                // is announced, but adding to or removing from it is not.
                if (value != _actions)
                {
                    _actions = value;
                    notifyPropertyChanged("Actions");
                }
            }
        }
        public List<MailboxMessageFolderUIModel> Folders
        {
            get { return _folders; }
            set
            {
                // Same reference check as Actions; edits inside the list raise no event.
                if (value != _folders)
                {
                    _folders = value;
                    notifyPropertyChanged("Folders");
                }
            }
        }


        #endregion
    }
}
