/*
 * Editable model for a MailGroup that keeps field copies of Id, Name and Organization.
 * DtoToUIModel loads the fields, setters change only the fields and call notifyPropertyChanged on
 * a real change, and UIModelToDto writes the fields back into the same DTO and returns it. Edits
 * made through the properties are visible in the DTO only after UIModelToDto.
 */
using System;

using QuaveVik.Zalvero.Dto.AddressBook;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook
{
    public class GroupUIModel : UIModel<MailGroup>
    {
        ////////////////////////////////////////////////////////////////////////
        // Private Variables
        //
        private IAddressBookDtoFactory _dtoFactory;

        private Nullable<Guid> _id;
        private string _name;
        private Nullable<Guid> _organization;

        public GroupUIModel(IAddressBookDtoFactory factory)
        {
            _dtoFactory = factory;

            // Loads a new MailGroup from the factory, so the fields start with whatever
            // NewMailGroup set.
            DtoToUIModel(_dtoFactory.NewMailGroup());
        }

        public GroupUIModel(MailGroup dto)
            : base(dto)
        {
        }

        public Nullable<Guid> Id
        {
            get
            {
                return _id;
            }
            set
            {
                // Lifted nullable comparison: changing between null and a Guid, in either
                // direction, counts as a change and notifies.
                if (value != _id)
                {
                    _id = value;
                    notifyPropertyChanged("Id");
                }
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (value != _name)
                {
                    _name = value;
                    notifyPropertyChanged("Name");
                }
            }
        }

        public Nullable<Guid> Organization
        {
            get
            {
                return _organization;
            }
            set
            {
                // Same nullable comparison as Id, so clearing the organization to null notifies.
                if (value != _organization)
                {
                    _organization = value;
                    notifyPropertyChanged("Organization");
                }
            }
        }

        public override void DtoToUIModel(MailGroup dto)
        {
            // _dto is replaced first, so UIModelToDto later writes into this DTO.
            _dto = dto;
            _id = dto.Id;
            _name = dto.Name;
            _organization = dto.Organization;
        }

        /// <summary>
        /// Copies the three fields into the DTO loaded last and returns that same instance;
        /// unchanged values are written again too.
        /// </summary>
        public override MailGroup UIModelToDto()
        {
            _dto.Id = _id;
            _dto.Name = _name;
            _dto.Organization = _organization;

            return _dto;
        }
    }
}
