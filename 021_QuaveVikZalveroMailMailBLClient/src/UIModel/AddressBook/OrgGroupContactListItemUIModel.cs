/*
 * Flat row model joining organization, mail group, contact and contact address data, with a field
 * copy of each of the ten DTO values. DtoToUIModel loads all ten fields and UIModelToDto writes
 * all ten back into the same DTO instance. Unlike the other models in this namespace, the setters
 * assign without comparing and never call notifyPropertyChanged. Changes made through them are
 * therefore neither announced nor written to the DTO until UIModelToDto runs. OrgGroupContact
 * wraps this model and forwards every property read to it.
 */
using System;

using QuaveVik.Zalvero.Dto.AddressBook;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook
{
    public class OrgGroupContactListItemUIModel : UIModel<OrgGroupContactListItem>
    {
        ////////////////////////////////////////////////////////////////////////
        // Private Variables
        //
        private IAddressBookDtoFactory _dtoFactory;

        private Guid _organizationID;
        private string _orgNameShort;
        private string _orgNameLong;
        private Guid _mailGroupID;
        private string _groupName;
        private Guid _contactID;
        private string _displayName;
        private Guid _contactAddressURLID;
        private string _addressURL;
        private string _addressURLDescription;

        public OrgGroupContactListItemUIModel(IAddressBookDtoFactory factory)
        {
            // Set only by this constructor; it stays null when the model is built from an existing
            // DTO.
            _dtoFactory = factory;

            // Loads a fresh DTO from the factory into all ten fields.
            DtoToUIModel(_dtoFactory.NewOrgGroupContactListItem());
        }

        public OrgGroupContactListItemUIModel(OrgGroupContactListItem dto)
            : base(dto)
        {
        }

        public Guid OrganizationID
        {
            get { return _organizationID; }
            // This is a plain setter: there is no change check and no notification. The value
            // reaches the DTO only through UIModelToDto.
            set { _organizationID = value; }
        }

        public string OrgNameShort
        {
            get { return _orgNameShort; }
            set { _orgNameShort = value; }
        }

        public string OrgNameLong
        {
            get { return _orgNameLong; }
            set { _orgNameLong = value; }
        }

        public Guid MailGroupID
        {
            get { return _mailGroupID; }
            set { _mailGroupID = value; }
        }

        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        public Guid ContactID
        {
            get { return _contactID; }
            set { _contactID = value; }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public Guid ContactAddressURLID
        {
            get { return _contactAddressURLID; }
            set { _contactAddressURLID = value; }
        }

        public string AddressURL
        {
            get { return _addressURL; }
            set { _addressURL = value; }
        }

        public string AddressURLDescription
        {
            get { return _addressURLDescription; }
            set { _addressURLDescription = value; }
        }

        /// <summary>
        /// Copies every field, in the order they are declared, into the DTO loaded last and returns
        /// that same instance. Nothing is compared, so unchanged values are written again.
        /// </summary>
        public override OrgGroupContactListItem UIModelToDto()
        {
            _dto.OrganizationID = _organizationID;
            _dto.OrgNameShort = _orgNameShort;
            _dto.OrgNameLong = _orgNameLong;
            _dto.MailGroupID = _mailGroupID;
            _dto.GroupName = _groupName;
            _dto.ContactID = _contactID;
            _dto.DisplayName = _displayName;
            _dto.ContactAddressURLID = _contactAddressURLID;
            _dto.AddressURL = _addressURL;
            // Ends the copy; all ten values have been written, so the DTO now matches the model as
            // a whole.
            _dto.AddressURLDescription = _addressURLDescription;

            return _dto;
        }

        public override void DtoToUIModel(OrgGroupContactListItem dto)
        {
            // _dto is replaced before the fields are copied, so a later UIModelToDto writes into
            // this DTO.
            _dto = dto;
            _organizationID = dto.OrganizationID;
            _orgNameShort = dto.OrgNameShort;
            _orgNameLong = dto.OrgNameLong;
            _mailGroupID = dto.MailGroupID;
            _groupName = dto.GroupName;
            _contactID = dto.ContactID;
            _displayName = dto.DisplayName;
            _contactAddressURLID = dto.ContactAddressURLID;
            _addressURL = dto.AddressURL;
            // After this line every field mirrors the DTO. Values set earlier through the
            // properties are overwritten without notice.
            _addressURLDescription = dto.AddressURLDescription;
        }
    }
}
