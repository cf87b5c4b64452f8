/*
 * Pass-through wrapper over a GroupListItem DTO. Id and DisplayName read from and write to the DTO
 * directly, and a setter calls notifyPropertyChanged only when the value actually changes. Group
 * in the UI address book takes its display name from this model.
 */
using System;

using QuaveVik.Zalvero.Dto.AddressBook;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook
{
	public class GroupListItemUIModel : PassThroughUIModel<GroupListItem>
	{
		////////////////////////////////////////////////////////////////////////
		// Private Variables
		//
		private IAddressBookDtoFactory _dtoFactory;

		public GroupListItemUIModel(IAddressBookDtoFactory factory)
		{
			_dtoFactory = factory;

			// Loads the fresh DTO from the factory through DtoToUIModel, so the properties read
			// from it at once.
			DtoToUIModel(_dtoFactory.NewGroupListItem());
		}

		public GroupListItemUIModel(GroupListItem dto)
			: base(dto)
		{
		}

        public Guid Id
        {
            get
            {
                return _dto.Id;
            }
            set
            {
                // Guid comparison by value: setting the current id again writes nothing and raises
                // nothing.
                if (value != _dto.Id)
                {
                    _dto.Id = value;
                    notifyPropertyChanged("Id");
                }
            }
        }

        public string DisplayName
        {
            get
            {
                return _dto.DisplayName;
            }
            set
            {
                // String contents comparison: null and "" count as different, while an equal
                // string is silent.
                if (value != _dto.DisplayName)
                {
                    _dto.DisplayName = value;
                    notifyPropertyChanged("DisplayName");
                }
            }
        }
	}
}
