/*
 * Edits one address DTO in place. Url, Description and ContactId read from and write to _dto
 * directly, and a setter calls notifyPropertyChanged with the property's name only when the value
 * actually differs. ContactUIModel, ContactListItemUIModel and the UI address book classes wrap or
 * read addresses through this model.
 */
using System;
using QuaveVik.Zalvero.Dto.AddressBook;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook
{
    public class AddressUIModel : PassThroughUIModel<QuaveVik.Zalvero.Dto.AddressBook.Address>
    {
        ////////////////////////////////////////////////////////////////////////
        // Private Variables
        //
        private IAddressBookDtoFactory _dtoFactory;

        /// <summary>
        /// Passes id to the factory's NewAddress, so the new DTO starts with that id, and then
        /// loads the result through DtoToUIModel.
        /// </summary>
        public AddressUIModel(Guid id, IAddressBookDtoFactory factory)
        {
            _dtoFactory = factory;

            DtoToUIModel(_dtoFactory.NewAddress(id));
        }

        public AddressUIModel(Address dto)
            : base(dto)
        {
        }

        /// <summary>
        /// Contact.DisplayName places this value inside the angle brackets after the contact's
        /// name.
        /// </summary>
        public string Url
        {
            get
            {
                return _dto.Url;
            }
            set
            {
                // String contents comparison: setting the same text again raises nothing, and a
                // change of case alone counts as a change.
                if (value != _dto.Url)
                {
                    _dto.Url = value;
                    notifyPropertyChanged("Url");
                }
            }
        }

        /// <summary>
        /// AddressOnlyContact shows this value as its DisplayName and matches search text against
        /// it exactly.
        /// </summary>
        public string Description
        {
            get
            {
                return _dto.Description;
            }
            set
            {
                if (value != _dto.Description)
                {
                    _dto.Description = value;
                    notifyPropertyChanged("Description");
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
                if (value != _dto.ContactId)
                {
                    _dto.ContactId = value;
                    notifyPropertyChanged("ContactId");
                }
            }
        }
    }
}
