/*
 * Reads and writes address-book data (mail groups, contacts and their addresses) through a
 * repository built from one connection string. Most calls go to stored procedures with name-keyed
 * parameter dictionaries, and each returned DataTable row is mapped onto a DTO, skipping any
 * column that holds a database null. Several public overloads pass into one private worker that
 * takes nullable ids, so the procedure receives null for each filter the caller did not supply. A
 * second repository supplies user records when a contact's owning user or a user's name is needed.
 * GetContactByOrgGroupContacts builds a flat organization/group list with inline SQL, and expands
 * nested groups through GetContactsForGroup using a set of visited group ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Common.Data;

namespace QuaveVik.Zalvero.Mail.Data.ContactAccess
{
    /// <summary>
    /// Holds two repositories for its lifetime that the methods share, so one instance serves one
    /// connection string; Dispose releases the references when the instance is no longer needed.
    /// </summary>
    internal class ContactData : IDisposable
    {
        /// <summary>
        /// Used for all group, contact and address procedures and for the inline SQL queries;
        /// assigned once in the constructor.
        /// </summary>
        private IRepository _mailRepository;
        /// <summary>
        /// Used only to resolve user records: the owning user of a loaded contact and the user name
        /// sent with a saved address.
        /// </summary>
        private MailUserRepository _mailUserRep;

        internal ContactData(string connectionString)
        {
            DatabaseHelperFactory helperFactory = new DatabaseHelperFactory();

            // The factory picks the repository implementation from the RepositoryType argument;
            // both repositories receive the same connection string, so they read the same
            // database.
            this._mailRepository = helperFactory.GetDataRepository(connectionString, RepositoryType.Pervasive);
            this._mailUserRep = new MailUserRepository(connectionString);
        }

        #region Get/Set Contact And Group List
        /// <summary>
        /// Lists the members of one mail group by passing the group's id to the group-list
        /// procedure and mapping MailGroupID and DisplayName from each row; an empty result gives
        /// an empty list, never null.
        /// </summary>
        internal List<GroupListItem> GetMailGroupList(MailGroup group, Guid accessUserID)
        {
            List<GroupListItem> groupCollection = new List<GroupListItem>();

            Dictionary<string, Object> paraMeterCollection = new Dictionary<string, Object>();
            paraMeterCollection.Add("MailGroupID", group.Id);

            DataTable resultTable = this._mailRepository.FetchDataTableSP("USP_GroupListGroups_SEL", paraMeterCollection);

            // Create for each result row a new GroupItem and add it to the GroupCollection
            foreach (DataRow row in resultTable.Rows)
            {
                // Each row gets a fresh item, so a null column leaves that property at the item's
                // default rather than carrying a value over from the previous row.
                GroupListItem groupItem = new GroupListItem();
                if (!DBNullHelper.IsDBNull(row["MailGroupID"]))
                    groupItem.Id = (Guid)row["MailGroupID"];
                if (!DBNullHelper.IsDBNull(row["DisplayName"]))
                    groupItem.DisplayName = row["DisplayName"].ToString();
                groupCollection.Add(groupItem);
            }

            return groupCollection;
        }

        /// <summary>
        /// Same shape as the group overload, but it lists the mail groups of an organization, and
        /// the display text comes from the Description column instead of DisplayName.
        /// </summary>
        internal List<GroupListItem> GetMailGroupList(Organization organization, Guid accessUserID)
        {
            List<GroupListItem> groupCollection = new List<GroupListItem>();

            Dictionary<string, Object> paraMeterCollection = new Dictionary<string, Object>();
            paraMeterCollection.Add("OrganizationId", organization.Id);

            DataTable resultTable = this._mailRepository.FetchDataTableSP("USP_MailGroupList_SEL", paraMeterCollection);

            // Create for each result row a new GroupItem and add it to the GroupCollection
            foreach (DataRow row in resultTable.Rows)
            {
                GroupListItem groupItem = new GroupListItem();
                if (!DBNullHelper.IsDBNull(row["MailGroupID"]))
                    groupItem.Id = (Guid)row["MailGroupID"];
                if (!DBNullHelper.IsDBNull(row["Description"]))
                    groupItem.DisplayName = row["Description"].ToString();
                groupCollection.Add(groupItem);
            }
            return groupCollection;
        }

        internal List<ContactListItem> GetMailContactList(Guid accessUserId)
        {
            // Sends null for both the organization and the group filter.
            return GetMailContactList(null, null, accessUserId);
        }

        internal List<ContactListItem> GetMailContactList(MailGroup group, Guid accessUserId)
        {
            // Filters by group only; group must not be null because its Id is read before the
            // call.
            return GetMailContactList(null, group.Id, accessUserId);
        }

        internal List<ContactListItem> GetMailContactList(Organization organization, Guid accessUserId)
        {
            // Filters by organization only; organization must not be null because its Id is read
            // before the call.
            return GetMailContactList(organization.Id, null, accessUserId);
        }

        /// <summary>
        /// Worker for the three public overloads. Both keys are always added, with null for an
        /// unused filter, so the procedure always receives the same parameter set. For example, the
        /// organization overload sends OrganizationID set to that id and MailGroupID set to null.
        /// </summary>
        private List<ContactListItem> GetMailContactList(Guid? organizationId, Guid? groupId, Guid accessUserId)
        {
            List<ContactListItem> mailContactCollection = new List<ContactListItem>();

            Dictionary<string, Object> paraMeterCollection = new Dictionary<string, Object>();
            paraMeterCollection.Add("MailGroupID", groupId);
            paraMeterCollection.Add("OrganizationID", organizationId);

            // The column names read below must exist in the procedure's result, because the
            // DataRow name indexer throws ArgumentException for an unknown column.
            DataTable resultTable = this._mailRepository.FetchDataTableSP("USP_ContactList_SEL", paraMeterCollection);

            // Create for each result row a new Contact and add it to the ContactCollection
            foreach (DataRow row in resultTable.Rows)
            {
                ContactListItem contact = new ContactListItem();
                if (!DBNullHelper.IsDBNull(row["ContactID"]))
                    contact.Id = (Guid)row["ContactID"];
                if (!DBNullHelper.IsDBNull(row["DisplayName"]))
                    contact.DisplayName = row["DisplayName"].ToString();

                // A PrimaryAddress object is created only when ContactAddressID is present; the
                // URL and description assignments below write into that object.
                if (!DBNullHelper.IsDBNull(row["ContactAddressID"]))
                {
                    contact.PrimaryAddress = new Address((Guid)row["ContactAddressID"]);
                }
                if (!DBNullHelper.IsDBNull(row["AddressURL"]))
                    contact.PrimaryAddress.Url = row["AddressURL"].ToString();
                if (!DBNullHelper.IsDBNull(row["AddressURLDescription"]))
                    contact.PrimaryAddress.Description = row["AddressURLDescription"].ToString();

                mailContactCollection.Add(contact);
            }

            return mailContactCollection;
        }

        /// <summary>
        /// Returns one flat AddressList entry per row of a parameterless procedure; the row-count
        /// check only skips the loop, so an empty table still yields an empty list.
        /// </summary>
        internal List<AddressList> GetAddressList()
        {
            List<AddressList> mailContactCollection = new List<AddressList>();

            DataTable resultTable = this._mailRepository.FetchDataTableSP("USP_GetAddressList_SEL");

            // Create for each result row a new Contact and add it to the ContactCollection
            if (resultTable.Rows.Count > 0)
            {
                foreach (DataRow row in resultTable.Rows)
                {
                    // Description and AddressURL are cast directly to string, so when not null
                    // those columns must come back as text or the cast throws
                    // InvalidCastException.
                    AddressList contact = new AddressList();
                    if (!DBNullHelper.IsDBNull(row["ContactID"]))
                        contact.ContactId = (Guid)row["ContactID"];
                    if (!DBNullHelper.IsDBNull(row["Description"]))
                        contact.Description = (string)row["Description"];
                    if (!DBNullHelper.IsDBNull(row["AddressURL"]))
                        contact.Url = (string)row["AddressURL"];
                    mailContactCollection.Add(contact);
                }
            }

            return mailContactCollection;
        }

        internal MailGroup GetGroup(Guid mailGroupId, Guid accessUserId)
        {
            // Looks up a group by id only; name and organization are sent as null.
            return GetGroup(mailGroupId, null, null, accessUserId);
        }

        internal MailGroup GetGroup(String mailGroupName, Guid organizationId, Guid accessUserId)
        {
            // Looks up a group by name within one organization; the id is sent as null.
            return GetGroup(null, mailGroupName, organizationId, accessUserId);
        }

        /// <summary>
        /// Returns a MailGroup filled from the first row only. When the table is null or empty, the
        /// caller gets a freshly constructed MailGroup with its default values rather than null, so
        /// callers must tell "not found" apart by inspecting the fields.
        /// </summary>
        private MailGroup GetGroup(Guid? mailGroupId, String mailGroupName, Guid? organizationId, Guid accessUserId)
        {
            MailGroup mailGroupReturn = new MailGroup();

            Dictionary<string, Object> paraMeterCollection = new Dictionary<string, Object>();
            paraMeterCollection.Add("MailGroupID", mailGroupId);
            paraMeterCollection.Add("MailGroupName", mailGroupName);
            paraMeterCollection.Add("OrganizationId", organizationId);

            DataTable results = this._mailRepository.FetchDataTableSP("USP_MailGroup_GET", paraMeterCollection);

            if (results != null && results.Rows.Count > 0)
            {
                DataRow row = null;

                if (!DBNullHelper.IsDBNull(results.Rows[0]))
                    row = results.Rows[0];

                if (row != null)
                {
                    if (!DBNullHelper.IsDBNull(row["MailGroupID"]))
                        mailGroupReturn.Id = (Guid)row["MailGroupID"];
                    if (!DBNullHelper.IsDBNull(row["Description"]))
                        mailGroupReturn.Name = row["Description"].ToString();
                    if (!DBNullHelper.IsDBNull(row["OrganizationId"]))
                        mailGroupReturn.Organization = (Guid)row["OrganizationId"];
                    // Status is unboxed as int, so the column must be a 32-bit integer; any other
                    // numeric type would throw InvalidCastException.
                    if (!DBNullHelper.IsDBNull(row["Status"]))
                        mailGroupReturn.Status = (int)row["Status"];
                }
            }

            return mailGroupReturn;
        }

        /// <summary>
        /// Sends every group field plus a UTC modification stamp to the save procedure, then
        /// returns true once the call has returned; the string the procedure hands back is not
        /// inspected.
        /// </summary>
        internal bool SaveGroup(MailGroup group, Guid modifiedUserID)
        {
            Dictionary<string, Object> paraMeterCollection = new Dictionary<string, Object>();
            paraMeterCollection.Add("MailGroupID", group.Id);
            paraMeterCollection.Add("Description", group.Name);
            paraMeterCollection.Add("OrganizationID", group.Organization);
            paraMeterCollection.Add("Status", group.Status);
            // Converting local DateTime.Now to universal time gives the same instant as
            // DateTime.UtcNow.
            paraMeterCollection.Add("ModifiedTimeUTC", DateTime.Now.ToUniversalTime());
            paraMeterCollection.Add("ModifiedUserID", modifiedUserID);

            string groupId = this._mailRepository.ExecuteReturnStringSP("USP_MailGroup_SAV", paraMeterCollection);
            return true;
        }

        /// <summary>
        /// Unlike the save methods, this method returns the repository's success flag, so it can
        /// return false.
        /// </summary>
        internal bool RemoveFromGroup(Guid GroupID, Guid ItemId, Guid modifiedUserID)
        {
            Dictionary<string, Object> paraMeterCollection = new Dictionary<string, Object>();
            paraMeterCollection.Add("MailGroupID", GroupID);
            paraMeterCollection.Add("ItemID", ItemId);
            paraMeterCollection.Add("ModifiedUserID", modifiedUserID);

            return this._mailRepository.ExecuteSuccessSP("USP_MailGroupListRemove_UPD", paraMeterCollection);
        }

        /// <summary>
        /// ItemType tells what ItemId refers to. GetContactsForGroup treats 1 as a contact and 2 as
        /// a nested group, and it ignores any other code when expanding groups. organizationId may
        /// be null and is passed through as given.
        /// </summary>
        internal bool AddToGroup(Guid GroupId, Guid ItemId, Int32 ItemType, Guid? organizationId, Guid modifiedUserId)
        {
            Dictionary<string, Object> paraMeterCollection = new Dictionary<string, Object>();
            paraMeterCollection.Add("MailGroupID", GroupId);
            paraMeterCollection.Add("ItemID", ItemId);
            paraMeterCollection.Add("ItemType", ItemType);
            paraMeterCollection.Add("OrganizationID", organizationId);
            paraMeterCollection.Add("ModifiedUserID", modifiedUserId);

            string groupId = this._mailRepository.ExecuteReturnStringSP("USP_MailGroupList_ADD", paraMeterCollection);
            return true;
        }
        #endregion

        #region Manage Contacts
        /// <summary>
        /// Saves the contact fields keyed by ContactID. mailContact.User must be set because its Id
        /// is read. The method returns true after the procedure call.
        /// </summary>
        internal bool SaveContact(Contact mailContact, Guid userId)
        {
            Dictionary<string, Object> paraMeterCollection = new Dictionary<string, Object>();
            paraMeterCollection.Add("ContactID", mailContact.Id);
            paraMeterCollection.Add("UserID", mailContact.User.Id);
            paraMeterCollection.Add("DisplayName", mailContact.DisplayName);
            paraMeterCollection.Add("LastName", mailContact.LastName);
            paraMeterCollection.Add("FirstName", mailContact.FirstName);
            paraMeterCollection.Add("MiddleName", mailContact.MiddleName);
            paraMeterCollection.Add("NamePrefix", mailContact.PrefixName);
            paraMeterCollection.Add("NameSuffix", mailContact.SuffixName);
            paraMeterCollection.Add("Status", mailContact.Status);
            paraMeterCollection.Add("ModifiedTimeUTC", DateTime.Now.ToUniversalTime());
            paraMeterCollection.Add("ModifiedUserID", userId);

            string id = this._mailRepository.ExecuteReturnStringSP("USP_Contact_SAV", paraMeterCollection);

            return true;
        }

        /// <summary>
        /// Saves the given address as the contact's primary, active address. The user record is
        /// fetched first because its UserName is sent as URLUser. Status 1 matches the Status = 1
        /// filters that the read queries further down apply.
        /// </summary>
        internal bool SaveAddress(Guid contactID, Guid userID, Address mailAddress, Guid modifiedUserId)
        {
            User user = this._mailUserRep.GetUser(userID, modifiedUserId);

            Dictionary<string, Object> paraMeterCollection = new Dictionary<string, Object>();
            paraMeterCollection.Add("ContactID", contactID);
            paraMeterCollection.Add("AddressURL", mailAddress.Url);
            paraMeterCollection.Add("Description", mailAddress.Description);
            paraMeterCollection.Add("IsPrimaryAddress", true);
            paraMeterCollection.Add("Status", 1); // Indicates an active status
            paraMeterCollection.Add("ModifiedUserID", userID);
            // The scheme is fixed, so every address saved through this method is stored as a
            // mailto address.
            paraMeterCollection.Add("URLScheme", "mailto:");
            paraMeterCollection.Add("URLUser", user.UserName);

            string id = this._mailRepository.ExecuteReturnStringSP("USP_AddressByURL_SAV", paraMeterCollection);

            return true;
        }

        /// <summary>
        /// Loads one contact, by contact id or by user id plus organization, from the first
        /// returned row. A second query then reads all of that contact's addresses. Each address
        /// with a non-null ContactAddressID goes into Addresses, and rows flagged primary also
        /// produce PrimaryAddress. Finally the owning user is resolved. With no rows, the caller
        /// receives a new empty Contact, not null.
        /// </summary>
        private Contact GetAContact(Guid? userID, Guid? contactID, Guid? OrganizationId, Guid accessUserId)
        {
            Contact mailContactReturn = new Contact();

            Dictionary<string, Object> paraMeterCollection = new Dictionary<string, Object>();
            paraMeterCollection.Add("ContactID", contactID);
            paraMeterCollection.Add("UserID", userID);
            paraMeterCollection.Add("OrganizationId", OrganizationId);

            DataTable results = this._mailRepository.FetchDataTableSP("USP_Contact_GET", paraMeterCollection);

            if (results.Rows.Count > 0)
            {
                foreach (DataRow row in results.Rows)
                {
                    if (!DBNullHelper.IsDBNull(row["ContactID"]))
                        mailContactReturn.Id = (Guid)row["ContactID"];
                    if (!DBNullHelper.IsDBNull(row["NamePrefix"]))
                        mailContactReturn.PrefixName = (string)row["NamePrefix"];
                    if (!DBNullHelper.IsDBNull(row["LastName"]))
                        mailContactReturn.LastName = (string)row["LastName"];
                    if (!DBNullHelper.IsDBNull(row["FirstName"]))
                        mailContactReturn.FirstName = (string)row["FirstName"];
                    if (!DBNullHelper.IsDBNull(row["MiddleName"]))
                        mailContactReturn.MiddleName = (string)row["MiddleName"];
                    if (!DBNullHelper.IsDBNull(row["NameSuffix"]))
                        mailContactReturn.SuffixName = (string)row["NameSuffix"];
                    if (!DBNullHelper.IsDBNull(row["DisplayName"]))
                        mailContactReturn.DisplayName = (string)row["DisplayName"];
                    if (!DBNullHelper.IsDBNull(row["Status"]))
                        mailContactReturn.Status = (int)row["Status"];

                    // Addresses is set to a new list before it is filled, so a contact with no
                    // address rows ends up with an empty list rather than null.
                    mailContactReturn.Addresses = new List<Address>();

                    Dictionary<string, Object> c1 = new Dictionary<string, Object>();
                    c1.Add("ContactID", (Guid)row["ContactID"]);

                    // One extra procedure call per loaded contact, keyed on the contact row's
                    // ContactID.
                    DataTable resultContact = this._mailRepository.FetchDataTableSP("USP_ContactAddress_SEL", c1);

                    if (resultContact.Rows.Count > 0)
                    {
                        foreach (DataRow contactRow in resultContact.Rows)
                        {
                            Address contactAddress = null;

                            if (!DBNullHelper.IsDBNull(contactRow["ContactAddressID"]))
                                contactAddress = new Address((Guid)contactRow["ContactAddressID"]);
                            if (contactAddress != null)
                            {
                                // The address is added before its fields are set; because the list
                                // holds the same object, the later assignments still show in
                                // Addresses.
                                mailContactReturn.Addresses.Add(contactAddress);
                                if (!DBNullHelper.IsDBNull(contactRow["AddressURL"]))
                                    contactAddress.Url = (string)contactRow["AddressURL"];
                                if (!DBNullHelper.IsDBNull(contactRow["Description"]))
                                    contactAddress.Description = (string)contactRow["Description"];
                                if (!DBNullHelper.IsDBNull(contactRow["ContactID"]))
                                    contactAddress.ContactId = (Guid)contactRow["ContactID"];
                                if (!DBNullHelper.IsDBNull(contactRow["IsPrimaryAddress"]))
                                    contactAddress.IsPrimary = (bool)contactRow["IsPrimaryAddress"];
                                // PrimaryAddress is a separate Address instance with copied
                                // fields, not the object stored in Addresses, so editing one does
                                // not change the other. If several rows are flagged primary, the
                                // last one processed replaces the earlier ones.
                                if ((bool)contactRow["IsPrimaryAddress"]) // If it is the primary
                                {
                                    if (!DBNullHelper.IsDBNull(contactRow["ContactAddressID"]))
                                        mailContactReturn.PrimaryAddress = new Address((Guid)contactRow["ContactAddressID"]);
                                    if (!DBNullHelper.IsDBNull(contactRow["AddressURL"]))
                                        mailContactReturn.PrimaryAddress.Url = (string)contactRow["AddressURL"];
                                    if (!DBNullHelper.IsDBNull(contactRow["Description"]))
                                        mailContactReturn.PrimaryAddress.Description = (string)contactRow["Description"];
                                    if (!DBNullHelper.IsDBNull(contactRow["ContactID"]))
                                        mailContactReturn.PrimaryAddress.ContactId = (Guid)contactRow["ContactID"];
                                    mailContactReturn.PrimaryAddress.IsPrimary = true;
                                }
                            }
                        }
                    }
                    // The user lookup passes the caller's access id through to the user
                    // repository.
                    if (!DBNullHelper.IsDBNull(row["UserID"]))
                        mailContactReturn.User = this._mailUserRep.GetUser((Guid)row["UserID"], accessUserId);

                    // on first encounter break!, THERE SHOULD BE ONLY ONE!!!
                    break;
                }
            }

            return mailContactReturn;
        }

        internal Contact GetContact(Guid contactID, Guid accessUserId)
        {
            // Lookup by contact id; user and organization are sent as null.
            return GetAContact(null, contactID, null, accessUserId);
        }

        internal Contact GetContactByUserId(Guid userID, Guid OrganizationID, Guid accessUserId)
        {
            // Lookup of the contact linked to a user within an organization; the contact id is
            // sent as null.
            return GetAContact(userID, null, OrganizationID, accessUserId);
        }

        /// <summary>
        /// Maps an address URL to a contact in two steps: the procedure returns the owning
        /// ContactID, then GetContact loads the full contact with its addresses and user. Only the
        /// first row is considered. When no row matches, or its ContactID is null, a new empty
        /// Contact is returned.
        /// </summary>
        internal Contact GetContactByAddressID(String addressURL, Guid accessUserId)
        {
            Contact mailContactReturn = new Contact();

            Dictionary<string, Object> paraMeterCollection = new Dictionary<string, Object>();
            paraMeterCollection.Add("AddressURL", addressURL);

            DataTable resultManager = this._mailRepository.FetchDataTableSP("USP_GetContactID_SEL", paraMeterCollection);

            if (resultManager.Rows.Count > 0)
            {
                foreach (DataRow row in resultManager.Rows)
                {
                    if (!DBNullHelper.IsDBNull(row["ContactID"]))
                        mailContactReturn = GetContact((Guid)row["ContactID"], accessUserId);
                    break; //Should only be one
                }
            }
            return mailContactReturn;
        }
        
        /// <summary>
        /// Builds a flat list for organization and group views. The first pass adds every active
        /// contact that has an active primary type-1 address in an active organization, with
        /// MailGroupID set to Guid.Empty and an empty GroupName. The second pass adds the expanded
        /// members of each active mail group, labelled with that group's id and description.
        /// Duplicates are skipped with List.Contains, which relies on the item type's Equals.
        /// </summary>
        internal List<OrgGroupContactListItem> GetContactByOrgGroupContacts(Guid accessUserId)
        {
            List<OrgGroupContactListItem> OrgGroupContactCollection = new List<OrgGroupContactListItem>();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Select Distinct ");
            sb.AppendLine("       Organization.OrganizationID,");
            sb.AppendLine("       Organization.DisplayNameShort,");
            sb.AppendLine("       Organization.DisplayNameLong,");
            sb.AppendLine("       Contact.ContactID,");
            sb.AppendLine("       Contact.DisplayName,");
            sb.AppendLine("       ContactAddress.ContactAddressID,");
            sb.AppendLine("       ContactAddress.AddressURL,");
            sb.AppendLine("       ContactAddress.Description");
            sb.AppendLine("From   Contact");
            sb.AppendLine("       Inner Join ContactAddress");
            sb.AppendLine("             On  ContactAddress.ContactID = Contact.ContactID");
            sb.AppendLine("                 And ContactAddress.IsPrimaryAddress = 1");
            sb.AppendLine("                 And ContactAddress.AddressType = 1");
            sb.AppendLine("                 And ContactAddress.Status = 1");
            sb.AppendLine("       Inner Join Organization");
            sb.AppendLine("             On Contact.OrganizationID = Organization.OrganizationID");
            sb.AppendLine("                And Organization.Status = 1");
            sb.AppendLine("Where  Contact.Status = 1");
            sb.AppendLine("Order By Organization.OrganizationID, Contact.ContactID, ContactAddress.ContactAddressID;");

            // The first query is ordered by organization, contact and address id, and that order
            // fixes the order of the first part of the list.
            DataTable OrgGroupTable = this._mailRepository.FetchDataTableSQL(sb.ToString());
            foreach (DataRow row in OrgGroupTable.Rows)
            {
                OrgGroupContactListItem orgGroupContact = new OrgGroupContactListItem();

                if (!DBNullHelper.IsDBNull(row["OrganizationID"]))
                    orgGroupContact.OrganizationID = row["OrganizationID"].ToString() != String.Empty ? (Guid)row["OrganizationID"] : Guid.Empty;
                if (!DBNullHelper.IsDBNull(row["DisplayNameShort"]))
                    orgGroupContact.OrgNameShort = row["DisplayNameShort"].ToString() != String.Empty ? (String)row["DisplayNameShort"] : String.Empty;
                if (!DBNullHelper.IsDBNull(row["DisplayNameLong"]))
                    orgGroupContact.OrgNameLong = row["DisplayNameLong"].ToString() != String.Empty ? (String)row["DisplayNameLong"] : String.Empty;
                // Rows from the first pass belong to no group, marked by Guid.Empty and an empty
                // name; group-labelled entries come only from the second pass.
                orgGroupContact.MailGroupID = Guid.Empty;
                orgGroupContact.GroupName = String.Empty;
                if (!DBNullHelper.IsDBNull(row["ContactID"]))
                    orgGroupContact.ContactID = row["ContactID"].ToString() != String.Empty ? (Guid)row["ContactID"] : Guid.Empty;
                if (!DBNullHelper.IsDBNull(row["DisplayName"]))
                    orgGroupContact.DisplayName = row["DisplayName"].ToString() != String.Empty ? (String)row["DisplayName"] : String.Empty;
                if (!DBNullHelper.IsDBNull(row["ContactAddressID"]))
                    orgGroupContact.ContactAddressURLID = row["ContactAddressID"].ToString() != String.Empty ? (Guid)row["ContactAddressID"] : Guid.Empty;
                if (!DBNullHelper.IsDBNull(row["AddressURL"]))
                    orgGroupContact.AddressURL = row["AddressURL"].ToString() != String.Empty ? (String)row["AddressURL"] : String.Empty;
                if (!DBNullHelper.IsDBNull(row["Description"]))
                    orgGroupContact.AddressURLDescription = row["Description"].ToString() != String.Empty ? (String)row["Description"] : String.Empty;

                if (!OrgGroupContactCollection.Contains(orgGroupContact))
                    OrgGroupContactCollection.Add(orgGroupContact);
            }

            sb = new StringBuilder();
            sb.AppendLine("Select MailGroup.OrganizationID, ");
            sb.AppendLine("       MailGroup.MailGroupID,");
            sb.AppendLine("       MailGroup.Description");
            sb.AppendLine("From   MailGroup");
            sb.AppendLine("Where  MailGroup.Status = 1");
            sb.AppendLine("Order By MailGroup.OrganizationID, MailGroup.MailGroupID;");

            // Reads every active mail group across all organizations, ordered by organization and
            // group id. That order sets the order in which group entries are appended after the
            // contact entries.
            DataTable MailGroupTable = this._mailRepository.FetchDataTableSQL(sb.ToString());
            // Each group is expanded through the public overload, which starts a fresh visited
            // set, so a contact reached through two top-level groups can appear once under each
            // group's label.
            foreach(DataRow row in MailGroupTable.Rows)
            {
                Guid GroupId = Guid.Empty;
                String GroupDescription = String.Empty;

                if (!DBNullHelper.IsDBNull(row["MailGroupID"]))
                    GroupId = row["MailGroupID"].ToString() != String.Empty ? (Guid)row["MailGroupID"] : Guid.Empty;
                if (!DBNullHelper.IsDBNull(row["Description"]))
                    GroupDescription = row["Description"].ToString() != String.Empty ? (String)row["Description"] : String.Empty;

                // GroupId is passed twice: once as the group to expand, and once as the label
                // stamped on every contact found, including contacts found in nested groups.
                foreach (OrgGroupContactListItem addGroupContacts in GetContactsForGroup(GroupId, GroupId, GroupDescription))
                {
                    if (!OrgGroupContactCollection.Contains(addGroupContacts))
                        OrgGroupContactCollection.Add(addGroupContacts);
                }
            }
            return OrgGroupContactCollection;
        }

        /// <summary>
        /// Starts expansion with an empty visited set. useThisGroupGuid and useThisGroupDescription
        /// become the MailGroupID and GroupName of every returned item, whichever nested group the
        /// contact was found in.
        /// </summary>
        internal List<OrgGroupContactListItem> GetContactsForGroup(Guid groupId, Guid useThisGroupGuid, String useThisGroupDescription)
        {
            return GetContactsForGroup(groupId, useThisGroupGuid, useThisGroupDescription, new HashSet<Guid>());
        }

        /// <summary>
        /// Recursive worker. expandedGroups is shared along the whole call chain, so a group is
        /// expanded at most once per top-level call. For example, if A contains B and B contains A,
        /// expanding A visits B, finds A already in the set and returns empty instead of recursing
        /// forever.
        /// </summary>
        private List<OrgGroupContactListItem> GetContactsForGroup(Guid groupId, Guid useThisGroupGuid, String useThisGroupDescription, HashSet<Guid> expandedGroups)
        {
            List<OrgGroupContactListItem> returnCollection = new List<OrgGroupContactListItem>();
            // A group already expanded in this call chain is not expanded again.
            if (!expandedGroups.Add(groupId))
                return returnCollection;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Select MailGroupList.ItemID,");
            sb.AppendLine("       ItemType");
            sb.AppendLine("From   MailGroupList");
            sb.AppendLine("Where  Status = 1");
            // Only active entries of the given group are read; ItemType then decides how each
            // ItemID is handled below.
            sb.AppendFormat("     And MailGroupID = '{0}'", groupId.ToString());
            sb.AppendLine();

            DataTable groupListTable = this._mailRepository.FetchDataTableSQL(sb.ToString());
            foreach(DataRow row in groupListTable.Rows)
            {
                // ItemType is compared through its text form, so any numeric column type that
                // prints as 1 or 2 matches; rows with other values are skipped.
                if (row["ItemType"].ToString() == "1") //Contact
                {
                    OrgGroupContactListItem newContact = GetSingleContactForGroup((Guid)row["ItemID"], useThisGroupGuid, useThisGroupDescription);
                    // Items whose AddressURL is still null are left out, which happens when the
                    // contact query returned no row or the URL column was null.
                    if (newContact.AddressURL != null && !returnCollection.Contains(newContact))
                        returnCollection.Add(newContact);
                }
                else if (row["ItemType"].ToString() == "2") //Group (recursive call)
                {
                    // The nested group's members are merged into this list, still carrying the
                    // top-level label, and the same visited set is passed on.
                    foreach (OrgGroupContactListItem newContact in GetContactsForGroup((Guid)row["ItemID"], useThisGroupGuid, useThisGroupDescription, expandedGroups))
                    {
                        if (!returnCollection.Contains(newContact))
                            returnCollection.Add(newContact);
                    }
                }
            }

            return returnCollection;
        }

        /// <summary>
        /// Loads one contact with its active primary type-1 address and active organization, and
        /// labels it with the supplied group id and name. Because of the inner joins, a contact
        /// without such an address or organization yields no row, and the freshly constructed item
        /// is returned with only its default values.
        /// </summary>
        internal OrgGroupContactListItem GetSingleContactForGroup(Guid contactID, Guid useThisGroupGuid, String useThisGroupDescription)
        {
            OrgGroupContactListItem orgGroupContact = new OrgGroupContactListItem();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Select Organization.OrganizationID,");
            sb.AppendLine("       Organization.DisplayNameShort,");
            sb.AppendLine("       Organization.DisplayNameLong,");
            sb.AppendLine("       Contact.ContactID,");
            sb.AppendLine("       Contact.DisplayName,");
            sb.AppendLine("       ContactAddress.ContactAddressID,");
            sb.AppendLine("       ContactAddress.AddressURL,");
            sb.AppendLine("       ContactAddress.Description");
            sb.AppendLine("From   Contact");
            sb.AppendLine("       Inner Join ContactAddress");
            sb.AppendLine("              On ContactAddress.ContactID = Contact.ContactID");
            sb.AppendLine("                 And ContactAddress.IsPrimaryAddress = 1");
            sb.AppendLine("                 And ContactAddress.AddressType = 1");
            sb.AppendLine("                 And ContactAddress.Status = 1");
            sb.AppendLine("       Inner Join Organization");
            sb.AppendLine("             On Contact.OrganizationID = Organization.OrganizationID");
            sb.AppendLine("                And Organization.Status = 1");
            sb.AppendLine("Where  Contact.Status = 1");
            sb.AppendFormat("       And Contact.ContactID = '{0}'", contactID.ToString());
            sb.AppendLine();

            DataTable contactRow = this._mailRepository.FetchDataTableSQL(sb.ToString());
            if (contactRow != null && contactRow.Rows.Count > 0)
            {
                // A new item is built for each row and replaces the previous one, so if the joins
                // produce several rows the last row is returned.
                foreach (DataRow row in contactRow.Rows) //SHOULD ONLY BE ONE
                {
                    orgGroupContact = new OrgGroupContactListItem();

                    if (!DBNullHelper.IsDBNull(row["OrganizationID"]))
                        orgGroupContact.OrganizationID = row["OrganizationID"].ToString() != String.Empty ? (Guid)row["OrganizationID"] : Guid.Empty;
                    if (!DBNullHelper.IsDBNull(row["DisplayNameShort"]))
                        orgGroupContact.OrgNameShort = row["DisplayNameShort"].ToString() != String.Empty ? (String)row["DisplayNameShort"] : String.Empty;
                    if (!DBNullHelper.IsDBNull(row["DisplayNameLong"]))
                        orgGroupContact.OrgNameLong = row["DisplayNameLong"].ToString() != String.Empty ? (String)row["DisplayNameLong"] : String.Empty;
                    orgGroupContact.MailGroupID = useThisGroupGuid;
                    orgGroupContact.GroupName = useThisGroupDescription;
                    if (!DBNullHelper.IsDBNull(row["ContactID"]))
                        orgGroupContact.ContactID = row["ContactID"].ToString() != String.Empty ? (Guid)row["ContactID"] : Guid.Empty;
                    if (!DBNullHelper.IsDBNull(row["DisplayName"]))
                        orgGroupContact.DisplayName = row["DisplayName"].ToString() != String.Empty ? (String)row["DisplayName"] : String.Empty;
                    if (!DBNullHelper.IsDBNull(row["ContactAddressID"]))
                        orgGroupContact.ContactAddressURLID = row["ContactAddressID"].ToString() != String.Empty ? (Guid)row["ContactAddressID"] : Guid.Empty;
                    if (!DBNullHelper.IsDBNull(row["AddressURL"]))
                        orgGroupContact.AddressURL = row["AddressURL"].ToString() != String.Empty ? (String)row["AddressURL"] : String.Empty;
                    if (!DBNullHelper.IsDBNull(row["Description"]))
                        orgGroupContact.AddressURLDescription = row["Description"].ToString() != String.Empty ? (String)row["Description"] : String.Empty;
                }
            }
            return orgGroupContact;
        }
        #endregion

        #region Contact Address
        /// <summary>
        /// Checks whether an address URL is free for the given contact. The result is true when no
        /// row comes back, when returned ContactIDs are null, or when the URL's owner is that same
        /// contact. The first row owned by a different contact gives false and ends the loop. For
        /// example, with a URL owned by contact A, asking for A gives true and asking for B gives
        /// false.
        /// </summary>
        internal bool IsAddressAvailable(String addressURL, Guid ContactId, Guid accessUserId)
        {
            bool bEmailAddressAvailable = true;

            Dictionary<string, Object> paraMeterCollection = new Dictionary<string, Object>();
            paraMeterCollection.Add("AddressURL", addressURL);

            DataTable resultManager = this._mailRepository.FetchDataTableSP("USP_GetContactID_SEL", paraMeterCollection);

            if (resultManager.Rows.Count > 0)
            {
                foreach (DataRow row in resultManager.Rows)
                {
                    if (!DBNullHelper.IsDBNull(row["ContactID"]))
                    {
                        if ((Guid)row["ContactID"] == ContactId)
                            bEmailAddressAvailable = true;
                        else
                        {
                            bEmailAddressAvailable = false;
                            break; //Should only be one
                        }
                    }
                }
            }
            
            return bEmailAddressAvailable;
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Only clears the two references and calls nothing on the repositories; a second call has
        /// no further effect.
        /// </summary>
        public void Dispose()
        {
            if (this._mailRepository != null)
                this._mailRepository = null;
            if (this._mailUserRep != null)
                this._mailUserRep = null;
        }
        #endregion
    }
}
