/*
 * Copies an organization dto's Id and Name into fields for binding and writes them back into the
 * same dto on UIModelToDto. Edits stay out of the dto until then.
 */
using Model = QuaveVik.Zalvero.Dto.Security;
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security
{
    public class OrganizationUIModel : UIModel<Model::Organization>
    {
        /// <summary>
        /// Assigned only in the factory constructor.
        /// </summary>
        private Model::ISecurityDtoFactory _dtoFactory;

        private System.Guid _id;
        private string _name;

        public OrganizationUIModel(Model::ISecurityDtoFactory factory)
        {
            _dtoFactory = factory;

            DtoToUIModel(_dtoFactory.NewOrganization());
        }

        public OrganizationUIModel(Model::Organization dto)
            : base(dto)
        {
        }

        /// <summary>
        /// Only Id and Name are copied back; any other dto fields keep whatever they held.
        /// </summary>
        public override Model::Organization UIModelToDto()
        {
            _dto.Id = this._id;
            _dto.Name = this._name;
            return _dto;
        }

        public override void DtoToUIModel(Model::Organization dto)
        {
            _dto = dto;
            _id = dto.Id;
            _name = dto.Name;
        }

        public System.Guid Id
        {
            get
            {
                return _id;
            }
            set
            {
                // Guids compare by value, so setting the same Id again raises no event.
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
    }
}
