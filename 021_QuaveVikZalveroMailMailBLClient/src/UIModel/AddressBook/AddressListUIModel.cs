/*
 * Edits an AddressList DTO in place. Each property reads from and writes to the wrapped _dto
 * directly, with no field copy of its own. A setter calls notifyPropertyChanged with the
 * property's name only when the new value differs from the DTO's. The factory constructor asks the
 * factory for a fresh AddressList and loads it through DtoToUIModel, while the other constructor
 * hands an existing DTO to the base class.
 */
using System;

using QuaveVik.Zalvero.Dto.AddressBook;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook
{
    public class AddressListUIModel : PassThroughUIModel<AddressList>
    {
        ////////////////////////////////////////////////////////////////////////
        // Private Variables
        //
        private IAddressBookDtoFactory _dtoFactory;

        public AddressListUIModel(IAddressBookDtoFactory factory)
        {
            // Set only by this constructor; it stays null when the model is built from an existing
            // DTO.
            _dtoFactory = factory;

            DtoToUIModel(_dtoFactory.NewAddressList());
        }

        public AddressListUIModel(AddressList dto)
            : base(dto)
        {
        }

        public string Description
        {
            get
            {
                return _dto.Description;
            }
            set
            {
                // String != compares contents, so assigning an equal string writes nothing and
                // raises nothing. Null and "" count as different values.
                if (value != _dto.Description)
                {
                    _dto.Description = value;
                    notifyPropertyChanged("Description");
                }
            }
        }

        public string Url
        {
            get
            {
                return _dto.Url;
            }
            set
            {
                if (value != _dto.Url)
                {
                    _dto.Url = value;
                    notifyPropertyChanged("Url");
                }
            }
        }

        public Guid ContactId
        {
            get
            {
                return _dto.ContactId;
            }
            set
            {
                // Guid != compares by value, so assigning the same id again is silent.
                if (value != _dto.ContactId)
                {
                    _dto.ContactId = value;
                    notifyPropertyChanged("ContactId");
                }
            }
        }
    }
}
