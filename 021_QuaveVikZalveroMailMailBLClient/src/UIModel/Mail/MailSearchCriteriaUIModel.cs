/*
 * Converts a MailSearchCriteria DTO into fields a search form can edit and back again.
 * DtoToUIModel copies the dates and text, converts the SearchIn enum and every send action type by
 * number, and takes the three id and address lists by reference. UIModelToDto writes the fields
 * into the same DTO and refills its send action list in place. Unlike the other UI models here,
 * the setters raise no change notifications.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail
{
    public class MailSearchCriteriaUIModel : UIModel<MailSearchCriteria>
    {

        #region members

        private IMailDtoFactory _dtoFactory;
        private System.Nullable<System.DateTime> _startDate;
        private System.Nullable<System.DateTime> _endDate;
        private string _searchText;
        private SearchInUIModel _searchIn;
        private List<SendActionTypeUIModel> _sendActionTypes;
        private List<System.Guid> _mailboxFolderIds;
        private List<string> _senderUrls;
        private List<string> _recipientUrls;

        #endregion

        #region constructors

        public MailSearchCriteriaUIModel(IMailDtoFactory factory)
        {
            _dtoFactory = factory;
            DtoToUIModel(_dtoFactory.NewMailSearchCriteria());
        }

        public MailSearchCriteriaUIModel(MailSearchCriteria dto)
            : base(dto)
        {
        }

        #endregion

        #region methods

        public override void DtoToUIModel(MailSearchCriteria dto)
        {
            _dto = dto;
            _startDate = dto.StartDate;
            _endDate = dto.EndDate;
            _searchText = dto.SearchText;
            _searchIn = (SearchInUIModel)dto.SearchIn;
            // Each send action type is cast by number into a new list; a null DTO list gives an
            // empty list, so UIModelToDto can always call ForEach on it.
            _sendActionTypes = new List<SendActionTypeUIModel>();

            if (dto.SendActionTypes != null)
            {
                dto.SendActionTypes.ForEach(type => _sendActionTypes.Add((SendActionTypeUIModel)type));
            }

            // These three lists are shared with the DTO rather than copied, so adding a folder id
            // through MailboxFolderIds changes the DTO's list at once, and a null list on the DTO
            // stays null here.
            _mailboxFolderIds = dto.MailboxFolderIds;
            _senderUrls = dto.SenderUrls;
            _recipientUrls = dto.RecipientUrls;
        }

        public override MailSearchCriteria UIModelToDto()
        {
            _dto.StartDate = _startDate;
            _dto.EndDate = _endDate;
            _dto.SearchText = _searchText;
            _dto.SearchIn = (SearchIn)_searchIn;

            // The DTO's existing list instance is reused when present rather than replaced, so
            // other holders of that list see the new contents.
            if (_dto.SendActionTypes == null)
            {
                _dto.SendActionTypes = new List<SendActionType>();
            }

            // Clearing before refilling stops repeated calls from stacking duplicates: a DTO list
            // of [A, B] with a UI list of [C] ends as [C].
            if (_dto.SendActionTypes.Count > 0)
            {
                _dto.SendActionTypes.Clear();
            }

            _sendActionTypes.ForEach(type => _dto.SendActionTypes.Add((SendActionType)type));
            
            // These assignments give the DTO back the same list objects it already shares, unless
            // a setter swapped in different ones.
            _dto.MailboxFolderIds = _mailboxFolderIds;
            _dto.SenderUrls = _senderUrls;
            _dto.RecipientUrls = _recipientUrls;

            return _dto;
        }

        #endregion

        #region properties

        /// <summary>
        /// This and the setters below assign without comparing and raise no change notification, so
        /// bound views won't refresh when they change.
        /// </summary>
        public System.Nullable<System.DateTime> StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }
        public System.Nullable<System.DateTime> EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }
        public string SearchText
        {
            get { return _searchText; }
            set { _searchText = value; }
        }
        public SearchInUIModel SearchIn
        {
            get { return _searchIn; }
            set { _searchIn = value; }
        }
        public List<SendActionTypeUIModel> SendActionTypes
        {
            get { return _sendActionTypes; }
            set { _sendActionTypes = value; }
        }
        public List<System.Guid> MailboxFolderIds
        {
            get { return _mailboxFolderIds; }
            set { _mailboxFolderIds = value; }
        }
        public List<string> SenderUrls
        {
            get { return _senderUrls; }
            set { _senderUrls = value; }
        }
        public List<string> RecipientUrls
        {
            get { return _recipientUrls; }
            set { _recipientUrls = value; }
        }


        #endregion
    }
}
