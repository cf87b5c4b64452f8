/*
 * Holds a contact list row as field copies rather than pass-through properties. DtoToUIModel
 * copies Id and DisplayName into fields and wraps the primary address in an AddressUIModel.
 * UIModelToDto writes the fields back into the same DTO instance. Id and DisplayName edited
 * through the setters therefore reach the DTO only when UIModelToDto is called. Contact in the UI
 * address book reads DisplayName and PrimaryAddress from this model.
 */
using System;

using QuaveVik.Zalvero.Dto.AddressBook;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook
{
    public class ContactListItemUIModel : UIModel<ContactListItem>
    {
        ////////////////////////////////////////////////////////////////////////
        // Private Variables
        //
        private IAddressBookDtoFactory _dtoFactory;

        private Guid _id;
        private string _displayName;
        private AddressUIModel _primaryAddress;

        public ContactListItemUIModel(IAddressBookDtoFactory factory)
        {
            _dtoFactory = factory;

            DtoToUIModel(_dtoFactory.NewContactListItem());
        }

        public ContactListItemUIModel(ContactListItem dto)
            : base(dto)
        {
        }

        /// <summary>
        /// Unlike Id and DisplayName, the primary address is wrapped in a new AddressUIModel rather
        /// than copied as a value.
        /// </summary>
        public override void DtoToUIModel(ContactListItem dto)
        {
            // _dto is replaced first, so a later UIModelToDto writes into this DTO and not into
            // one loaded earlier.
            _dto = dto;
            _id = dto.Id;
            _displayName = dto.DisplayName;
            _primaryAddress = new AddressUIModel(dto.PrimaryAddress);
        }

        /// <summary>
        /// Writes into the DTO that was loaded last and returns that same instance. PrimaryAddress
        /// receives whatever the address model's UIModelToDto returns.
        /// </summary>
        public override ContactListItem UIModelToDto()
        {
            _dto.Id = _id;
            _dto.DisplayName = _displayName;
            // PrimaryAddress must be non-null here; if the setter was given null, this line
            // throws.
            _dto.PrimaryAddress = _primaryAddress.UIModelToDto();

            return _dto;
        }

        public Guid Id
        {
            get
            {
                return _id;
            }
            set
            {
                // Guid comparison by value, so setting the current id again raises nothing.
                if (value != _id)
                {
                    _id = value;
                    notifyPropertyChanged("Id");
                }
            }
        }

        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                if (value != _displayName)
                {
                    _displayName = value;
                    notifyPropertyChanged("DisplayName");
                }
            }
        }

        /// <summary>
        /// If this is replaced with another AddressUIModel, UIModelToDto writes the new model's DTO
        /// as the primary address.
        /// </summary>
        public AddressUIModel PrimaryAddress
        {
            get
            {
                return _primaryAddress;
            }
            set
            {
                if (value != _primaryAddress)
                {
                    _primaryAddress = value;
                    notifyPropertyChanged("PrimaryAddress");
                }
            }
        }
    }
}
