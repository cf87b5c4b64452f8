/*
 * Exposes a permission dto's UserRight and Setting strings for binding, reading and writing the
 * dto directly through the pass-through base, so changes are in the dto at once.
 */
using Model = QuaveVik.Zalvero.Dto.Security;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security
{
    public class PermissionUIModel : PassThroughUIModel<Model::Permission>
    {
        private Model::ISecurityDtoFactory _dtoFactory;

        public PermissionUIModel(Model::ISecurityDtoFactory factory)
        {
            _dtoFactory = factory;

            DtoToUIModel(_dtoFactory.NewPermission());
        }

        /// <summary>
        /// CredentialUIModel builds one of these for each permission dto through this constructor,
        /// wrapping the dto itself.
        /// </summary>
        public PermissionUIModel(Model::Permission dto)
            : base(dto)
        {
        }

        public string UserRight
        {
            get
            {
                return _dto.UserRight;
            }
            set
            {
                // Compares string contents, so setting an identical string raises no
                // PropertyChanged.
                if (value != _dto.UserRight)
                {
                    _dto.UserRight = value;
                    notifyPropertyChanged("UserRight");
                }
            }
        }

        public string Setting
        {
            get
            {
                return _dto.Setting;
            }
            set
            {
                if (value != _dto.Setting)
                {
                    _dto.Setting = value;
                    notifyPropertyChanged("Setting");
                }
            }
        }
    }
}
