/*
 * Wraps a mail folder dto for data binding: every property reads from and writes to the wrapped
 * dto directly, so edits land in the dto at once, and UIModelToDto from the pass-through base
 * returns that same object. A setter raises PropertyChanged only when the new value differs from
 * the stored one, so assigning an equal value is silent. An instance comes either from the dto
 * factory, which supplies a fresh dto, or from an existing dto, which is wrapped rather than
 * copied.
 */
using DtoModel = QuaveVik.Zalvero.Dto.Mail;
using System;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail
{
    public class MailboxFolderUIModel : PassThroughUIModel<DtoModel::MailboxFolder>
    {
        /// <summary>
        /// Set only by the factory constructor. An instance built from an existing dto leaves it
        /// null, and nothing else in this class reads it.
        /// </summary>
        private DtoModel::IMailDtoFactory _dtoFactory;

        public MailboxFolderUIModel(DtoModel::IMailDtoFactory factory)
        {
            _dtoFactory = factory;

            // Installs the fresh dto. Without this call _dto would stay at default(T), and every
            // property would work against that default.
            DtoToUIModel(_dtoFactory.NewMailboxFolder());
        }

        /// <summary>
        /// The base constructor calls DtoToUIModel, which stores this exact dto, so later setters
        /// change the caller's object.
        /// </summary>
        public MailboxFolderUIModel(DtoModel::MailboxFolder dto)
            : base(dto)
        {
        }

        public Guid OrganizationId
        {
            get
            {
                return _dto.OrganizationId;
            }
            set
            {
                // Equality guard: setting OrganizationId to the Guid it already holds writes
                // nothing and raises no event. Every setter below follows the same pattern.
                if (_dto.OrganizationId != value)
                {
                    _dto.OrganizationId = value;
                    // The string must match the property name exactly, or bindings listening for
                    // OrganizationId will not refresh. The same holds for each setter below.
                    notifyPropertyChanged("OrganizationId");
                }
            }
        }

        public string LongName
        {
            get
            {
                return _dto.LongName;
            }
            set
            {
                // String != compares contents, not references, so assigning an equal string built
                // elsewhere raises no event. Null to null also counts as unchanged.
                if (_dto.LongName != value)
                {
                    _dto.LongName = value;
                    notifyPropertyChanged("LongName");
                }
            }
        }

        public Int32 SiblingPosition
        {
            get
            {
                return _dto.SiblingPosition;
            }
            set
            {
                if (_dto.SiblingPosition != value)
                {
                    _dto.SiblingPosition = value;
                    notifyPropertyChanged("SiblingPosition");
                }
            }
        }

        public Int32 Status
        {
            get
            {
                return _dto.Status;
            }
            set
            {
                if (_dto.Status != value)
                {
                    _dto.Status = value;
                    notifyPropertyChanged("Status");
                }
            }
        }

        public Guid UserIdModified
        {
            get
            {
                return _dto.UserIdModified;
            }
            set
            {
                if (_dto.UserIdModified != value)
                {
                    _dto.UserIdModified = value;
                    notifyPropertyChanged("UserIdModified");
                }
            }
        }

        public Guid Id
        {
            get
            {
                return _dto.Id;
            }
            set
            {
                if (_dto.Id != value)
                {
                    _dto.Id = value;
                    notifyPropertyChanged("Id");
                }
            }
        }

        public Guid MailboxId
        {
            get
            {
                return _dto.MailboxId;
            }
            set
            {
                if (_dto.MailboxId != value)
                {
                    _dto.MailboxId = value;
                    notifyPropertyChanged("MailboxId");
                }
            }
        }

        public Guid ParentMailboxFolderId
        {
            get
            {
                return _dto.ParentMailboxFolderId;
            }
            set
            {
                if (_dto.ParentMailboxFolderId != value)
                {
                    _dto.ParentMailboxFolderId = value;
                    notifyPropertyChanged("ParentMailboxFolderId");
                }
            }
        }

        public string Name
        {
            get
            {
                return _dto.Name;
            }
            set
            {
                if (_dto.Name != value)
                {
                    _dto.Name = value;
                    notifyPropertyChanged("Name");
                }
            }
        }

        public Int32 UnReadCount
        {
            get
            {
                return _dto.UnReadCount;
            }
            set
            {
                if (_dto.UnReadCount != value)
                {
                    _dto.UnReadCount = value;
                    notifyPropertyChanged("UnReadCount");
                }
            }
        }

        public Int32 MessageCount
        {
            get
            {
                return _dto.MessageCount;
            }
            set
            {
                if (_dto.MessageCount != value)
                {
                    _dto.MessageCount = value;
                    notifyPropertyChanged("MessageCount");
                }
            }
        }

        /// <summary>
        /// The dto holds the Dto enum, whose members have the same values; the casts convert by value.
        /// </summary>
        public Enums.MailFolderTypeUIModel FolderType
        {
            get
            {
                // Example: a dto FolderType whose underlying value is 3 reads back as the UI enum
                // member with value 3. A number that has no matching member still casts and yields
                // an unnamed enum value.
                return (Enums.MailFolderTypeUIModel)_dto.FolderType;
            }
            set
            {
                // The comparison is done after casting to the dto enum, so only a real change in
                // underlying value raises FolderType.
                if (_dto.FolderType != (MailFolderType)value)
                {
                    _dto.FolderType = (MailFolderType)value;
                    notifyPropertyChanged("FolderType");
                }
            }
        }
    }
}
