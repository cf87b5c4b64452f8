/*
 * Maps a user dto to bindable fields and reduces the dto's organization collection to a single
 * OrganizationUIModel taken from its first entry. UIModelToDto writes Id and UserName back, and
 * adds the organization to the dto only when the dto's collection is empty.
 */
using Model = QuaveVik.Zalvero.Dto.Security;
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security
{
    public class UserUIModel : UIModel<Model::User>
    {
        private Model::ISecurityDtoFactory _dtoFactory;

        private System.Guid _id;
        private string _userName;
        private OrganizationUIModel _organization;

        public UserUIModel(Model::ISecurityDtoFactory factory)
        {
            _dtoFactory = factory;

            DtoToUIModel(_dtoFactory.NewUser());
        }

        public UserUIModel(Model::User dto)
            : base(dto)
        {
        }

        public override void DtoToUIModel(Model::User dto)
        {
            _dto = dto;
            _id = dto.Id;
            _userName = dto.UserName;

            // as of 7/21/2014, the d4.security service only returns one here
            foreach (Model::Organization organizationDto in dto.Organizations)
            {
                // Takes only the first organization. With an empty collection, _organization keeps
                // its previous value, which is null for a new instance. A null collection throws
                // in the foreach.
                _organization = new OrganizationUIModel(organizationDto);
                break;
            }
        }

        /// <summary>
        /// An organization already present in the dto is left as it is, so replacing Organization
        /// on the model does not change a dto that loaded one. Example: a user loaded with one
        /// organization has a Count of 1, so nothing is added.
        /// </summary>
        public override Model::User UIModelToDto()
        {
            _dto.Id = this._id;
            _dto.UserName = this._userName;

            // as of 7/21/2014, the d4.security service only returns one here
            if (_dto.Organizations.Count == 0 && this._organization != null)
                _dto.Organizations.Add(this._organization.UIModelToDto());

            return _dto;
        }

        public System.Guid Id
        {
            get
            {
                return _id;
            }
            set
            {
                if (value != _id)
                {
                    _id = value;
                    notifyPropertyChanged("Id");
                }
            }
        }

        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                if (value != _userName)
                {
                    _userName = value;
                    notifyPropertyChanged("UserName");
                }
            }
        }

        public OrganizationUIModel Organization
        {
            get
            {
                return _organization;
            }
            set
            {
                if (!ReferenceEquals(value, _organization))
                {
                    _organization = value;
                    notifyPropertyChanged("Organization");
                }
            }
        }
    }
}
