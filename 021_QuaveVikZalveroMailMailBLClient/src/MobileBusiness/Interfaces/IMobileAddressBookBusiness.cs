using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces {
    /// <summary>
    /// Interface for the address functionality on the mobile device
    /// </summary>
    public interface IMobileAddressBookBusiness {

        /// <summary>
        /// Returns the sender object associated with this device
        /// </summary>
        /// <returns></returns>
        SenderUIModel GetSender();

        /// <summary>
        /// Returns all the contacts on this mobile device.
        /// </summary>
        /// <returns></returns>
        List<ContactListItemUIModel> GetContactList();

        /// <summary>
        /// Returns all the Organization information
        /// </summary>
        /// <returns></returns>
        List<OrganizationUIModel> GetOrganizations();

        /// <summary>
        /// Returns all the groups accessible by this mobile device and the logged in mailbox
        /// </summary>
        /// <returns></returns>
        List<GroupListItemUIModel> GetGroupList();
    }
}
