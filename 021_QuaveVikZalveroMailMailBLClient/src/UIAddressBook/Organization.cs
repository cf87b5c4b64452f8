/*
 * Wraps an OrganizationUIModel together with the groups built for it. The id and name come from
 * the model, and the group list is returned as given. ToString returns the name, so converting the
 * object to a string shows it.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook
{
    public class Organization : IOrganization
    {
        OrganizationUIModel _organization;
        IList<IGroup> _groups;

        /// <summary>
        /// Both arguments are stored as passed. The caller keeps sharing the groups list with this
        /// object.
        /// </summary>
        public Organization(OrganizationUIModel organization, IList<IGroup> groups)
        {
            _organization = organization;
            _groups = groups;
        }

        public override string ToString()
        {
            return Name;
        }

        public Guid OrganizationId
        {
            get
            {
                return _organization.Id;
            }
        }

        public string Name
        {
            get
            {
                return _organization.Name;
            }
        }

        public IList<IGroup> Groups
        {
            get
            {
                return _groups;
            }
        }
    }
}
