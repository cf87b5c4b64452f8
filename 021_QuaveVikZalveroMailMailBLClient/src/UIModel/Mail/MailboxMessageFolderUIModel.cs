/*
 * Binds the id and name of a MailboxMessageFolder DTO for the UI. The properties read and write
 * the wrapped DTO directly instead of keeping copies, so an edit reaches the DTO at once, with no
 * DtoToUIModel override. The factory constructor starts the model from a new DTO.
 */
using QuaveVik.Zalvero.Dto.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail
{
    public class MailboxMessageFolderUIModel : PassThroughUIModel<MailboxMessageFolder>
    {

        #region members

        private IMailDtoFactory _dtoFactory;

        #endregion

        #region constructors

        /// <summary>
        /// The factory's new DTO is loaded through DtoToUIModel, which this class inherits rather
        /// than overrides.
        /// </summary>
        public MailboxMessageFolderUIModel(IMailDtoFactory factory)
        {
            _dtoFactory = factory;
            DtoToUIModel(_dtoFactory.NewMailboxMessageFolder());
        }

        public MailboxMessageFolderUIModel(MailboxMessageFolder dto) : base(dto)
        {
        }

        #endregion

        #region properties

        public System.Guid MailboxFolderId
        {
            get { return _dto.MailboxFolderId; }
            set
            {
                // Compares against the DTO's current value, so only a real change is written and
                // announced.
                if (value != _dto.MailboxFolderId)
                {
                    _dto.MailboxFolderId = value;
                    notifyPropertyChanged("MailboxFolderId");
                }
            }
        }
        public string Name
        {
            get { return _dto.Name; }
            set
            {
                // String comparison is by content, so assigning an equal name fires no event.
                if (value != _dto.Name)
                {
                    _dto.Name = value;
                    notifyPropertyChanged("Name");
                }
            }
        }


        #endregion
    }
}
