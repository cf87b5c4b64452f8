/*
 * Editable contact model that keeps its own field copy of each Contact value it maps and syncs in
 * both directions. DtoToUIModel loads the fields and wraps every address, plus the primary
 * address, in AddressUIModel instances. UIModelToDto writes the fields back into the same DTO and
 * rebuilds its Addresses list from the wrapped models. Setters change only the fields and call
 * notifyPropertyChanged when the value differs, so edits to names and the id reach the DTO only
 * when UIModelToDto runs. Status is never read from or written to the DTO; it exists only in this
 * model.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Dto.AddressBook;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook
{
    public class ContactUIModel : UIModel<Contact>
    {
        ////////////////////////////////////////////////////////////////////////
        // Private Variables
        //
        private IAddressBookDtoFactory _dtoFactory;

        /// <summary>
        /// Nullable, so the contact can have no id. The setter's lifted comparison treats null and
        /// a value as different.
        /// </summary>
        private Nullable<Guid> _id;
        private string _lastName;
        private string _displayName;
        /// <summary>
        /// Holds one AddressUIModel per DTO address, in the DTO's order. UIModelToDto rebuilds the
        /// DTO's list from it.
        /// </summary>
        private List<AddressUIModel> _addresses;
        private string _firstName;
        private string _middleName;
        private string _prefixName;
        private string _suffixName;
        /// <summary>
        /// Kept separate from _addresses. Even if the DTO's primary address also appears in
        /// Addresses, it gets its own wrapper.
        /// </summary>
        private AddressUIModel _primaryAddress;

        /// <summary>
        /// Starts at 0 in every new instance. Neither DtoToUIModel nor UIModelToDto touches it, so
        /// reloading keeps the current value and it never reaches the DTO.
        /// </summary>
        private int _status;

        public ContactUIModel(IAddressBookDtoFactory factory)
        {
            _dtoFactory = factory;

            // The new DTO comes from the factory and is loaded like any other, so the fields start
            // with whatever NewContact put there.
            DtoToUIModel(_dtoFactory.NewContact());
        }

        public ContactUIModel(Contact dto)
            : base(dto)
        {
        }

        public override void DtoToUIModel(Contact dto)
        {
            // _dto is replaced first, so a later UIModelToDto writes into this DTO.
            _dto = dto;
            _id = dto.Id;
            _lastName = dto.LastName;
            _displayName = dto.DisplayName;
            // A fresh list is made on each load. A null dto.Addresses gives an empty list, so
            // _addresses is never null right after loading.
            _addresses = new List<AddressUIModel>();
            if (dto.Addresses != null)
            {
                // Each DTO address gets its own AddressUIModel; the order is preserved.
                dto.Addresses.ForEach(a => _addresses.Add(new AddressUIModel(a)));
            }
            _firstName = dto.FirstName;
            _middleName = dto.MiddleName;
            _prefixName = dto.PrefixName;
            _suffixName = dto.SuffixName;
            _primaryAddress = new AddressUIModel(dto.PrimaryAddress);
        }

        /// <summary>
        /// Writes every field back into the DTO that was loaded last and returns that same
        /// instance, not a copy.
        /// </summary>
        public override Contact UIModelToDto()
        {
            _dto.Id = _id;
            _dto.LastName = _lastName;
            _dto.DisplayName = _displayName;
            // The DTO's Addresses is replaced by a new list each time. Example: with _addresses
            // empty, the DTO gets an empty list, not null. If the Addresses setter was given null,
            // the ForEach below throws.
            _dto.Addresses = new List<Address>();
            _addresses.ForEach(address =>
            {
                _dto.Addresses.Add(address.UIModelToDto());
            });
            _dto.FirstName = _firstName;
            _dto.MiddleName = _middleName;
            _dto.PrefixName = _prefixName;
            _dto.SuffixName = _suffixName;
            // PrimaryAddress must be non-null here.
            _dto.PrimaryAddress = _primaryAddress.UIModelToDto();

            return _dto;
        }

        public Nullable<Guid> Id
        {
            get
            {
                return _id;
            }
            set
            {
                // Lifted nullable comparison. Example: going from null to any Guid, or from a Guid
                // to null, notifies. Going from null to null, or from a Guid to the same Guid, is
                // silent.
                if (value != _id)
                {
                    _id = value;
                    notifyPropertyChanged("Id");
                }
            }
        }

        public string LastName
        {
            get 
            { 
                return _lastName; 
            }
            set 
            {
                if (value != _lastName)
                {
                    _lastName = value;
                    notifyPropertyChanged("LastName");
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
        /// Only replacing the whole list notifies. Adding or removing items on the returned list
        /// changes the model silently, and the change still reaches the DTO on UIModelToDto.
        /// </summary>
        public List<AddressUIModel> Addresses
        {
            get
            {
                return _addresses;
            }
            set
            {
                if (value != _addresses)
                {
                    _addresses = value;
                    notifyPropertyChanged("Addresses");
                }
            }
        }

        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                if (value != _firstName)
                {
                    _firstName = value;
                    notifyPropertyChanged("FirstName");
                }
            }
        }

        public string MiddleName
        {
            get
            {
                return _middleName;
            }
            set
            {
                if (value != _middleName)
                {
                    _middleName = value;
                    notifyPropertyChanged("MiddleName");
                }
            }
        }

        public string PrefixName
        {
            get
            {
                return _prefixName;
            }
            set
            {
                if (value != _prefixName)
                {
                    _prefixName = value;
                    notifyPropertyChanged("PrefixName");
                }
            }
        }

        public string SuffixName
        {
            get
            {
                return _suffixName;
            }
            set
            {
                if (value != _suffixName)
                {
                    _suffixName = value;
                    notifyPropertyChanged("SuffixName");
                }
            }
        }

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

        public int Status
        {
            get
            {
                return _status;
            }
            set
            {
                // Only a real change of value notifies; as with every setter here, nothing reaches
                // the DTO.
                if (value != _status)
                {
                    _status = value;
                    notifyPropertyChanged("Status");
                }
            }
        }
    }
}
