/*
 * Builds an editable credential model from a credential dto, wrapping the nested user in a
 * UserUIModel and each permission in a PermissionUIModel. DtoToUIModel copies the fields and
 * builds these wrappers, and UIModelToDto pushes the wrappers back into the same dto. The User and
 * Permissions setters compare by reference, so replacing either with an equal but distinct object
 * still raises PropertyChanged.
 */
using Model = QuaveVik.Zalvero.Dto.Security;
using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security
{
    public class CredentialUIModel : UIModel<Model::Credential>
    {
        private Model::ISecurityDtoFactory _dtoFactory;

        private UserUIModel _user;
        private System.Guid _id;
        private string _username;
        private List<PermissionUIModel> _permissions;

        public CredentialUIModel(Model::ISecurityDtoFactory factory)
        {
            _dtoFactory = factory;

            DtoToUIModel(_dtoFactory.NewCredential());
        }

        public CredentialUIModel(Model::Credential dto)
            : base(dto)
        {
        }

        public override void DtoToUIModel(Model::Credential dto)
        {
            _dto = dto;
            // dto.User is not null-checked here, and UserUIModel reads its Id and Organizations as
            // soon as it is built.
            _user = new UserUIModel(dto.User);
            _id = dto.Id;
            _username = dto.Username;

            // The list is created on every load, so Permissions is not null after loading. A null
            // dto list just leaves it empty.
            _permissions = new List<PermissionUIModel>();

            if (dto.Permissions != null)
                dto.Permissions.ForEach(p => _permissions.Add(new PermissionUIModel(p)));
        }

        public override Model.Credential UIModelToDto()
        {
            _dto.User = _user.UIModelToDto();
            _dto.Id = _id;
            _dto.Username = _username;

            // Replaces the dto's permission list with a new one rebuilt from the wrappers, so a
            // permission removed from Permissions disappears from the dto. Because
            // PermissionUIModel is pass-through, each entry is the permission dto it wraps.
            _dto.Permissions = new List<Model.Permission>();
            _permissions.ForEach(permission => _dto.Permissions.Add(permission.UIModelToDto()));

            return _dto;
        }

        public UserUIModel User
        {
            get
            {
                return _user;
            }
            set
            {
                if (!ReferenceEquals(value, _user))
                {
                    _user = value;
                    notifyPropertyChanged("User");
                }
            }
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

        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                if (value != _username)
                {
                    _username = value;
                    notifyPropertyChanged("Username");
                }
            }
        }

        public List<PermissionUIModel> Permissions
        {
            get
            {
                return _permissions;
            }
            set
            {
                if (!ReferenceEquals(value, _permissions))
                {
                    _permissions = value;
                    notifyPropertyChanged("Permissions");
                }
            }
        }
    }
}
