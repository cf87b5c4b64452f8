/*
 * Wraps a WCF address book service client so UI code can read and change contacts, groups,
 * organizations and address lists as UI models. The constructor builds and opens a proxy through
 * the factory. A Faulted or Closed event from that proxy arms a five-second timer, whose tick
 * tears the proxy down and builds a new one, while an Opened event disarms the timer. The proxy
 * field and the reconnect flag are shared between callers and the timer's callback. Every public
 * call checks the proxy state, sends the credential converted to a DTO, and turns any exception
 * into a null or false result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Timers;

using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.WcfClient;
using QuaveVik.Zalvero.Dto.Security;
using AddressListUIModel = QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook.AddressListUIModel;

namespace QuaveVik.Zalvero.Mail.MailBLClient.Business {
    public class AddressBookBusiness : IAddressBookBusiness, IDisposable {
        /// <summary>
        /// Kept so StartProxy can build a fresh client on every reconnect; it stays null when the
        /// constructor gets a null factory.
        /// </summary>
        private IWcfProxyFactory _proxyFactory;
        /// <summary>
        /// Replaced on each StartProxy, so callers must not hold on to it; it is null after
        /// CloseProxy and until CreateProxy runs again.
        /// </summary>
        private AddressBookServiceContractClient _proxy;
        /// <summary>
        /// Converted with UIModelToDto on every service call, so changes to this object show up in
        /// later requests.
        /// </summary>
        private CredentialUIModel _credential;
        /// <summary>
        /// Guards against arming the timer twice when one failure raises both Faulted and Closed.
        /// </summary>
        private bool _isInReconnect = false;
        /// <summary>
        /// The interval is 5000 ms, so a rebuild starts about five seconds after the first failure
        /// event; the timer is disabled until OnProxyClosed or OnProxyFaulted enables it.
        /// </summary>
        private Timer _reconnectTimer = new System.Timers.Timer(5000);

        #region Initialize (Create, Open, Close)

        public AddressBookBusiness(IWcfProxyFactory proxyFactory, CredentialUIModel credential) {
            _credential = credential;

            // Hooked before StartProxy runs so that a failure during the first open can already
            // schedule a rebuild.
            _reconnectTimer.Elapsed += new ElapsedEventHandler(OnProxyReconnectTimerElapsed);

            // With a null factory no proxy is built; every public call then throws on _proxy.State
            // inside its try and returns null or false.
            if (proxyFactory != null) {
                _proxyFactory = proxyFactory;
                StartProxy();
            }
        }

        /// <summary>
        /// Handlers are attached right after creation so that the open in OpenProxy already reports
        /// Opened, Faulted or Closed back to this class.
        /// </summary>
        private void CreateProxy() {
            _proxy = _proxyFactory.newAddressBookProxy();

            ((ICommunicationObject)_proxy).Faulted += OnProxyFaulted;
            ((ICommunicationObject)_proxy).Opened += OnProxyOpened;
            ((ICommunicationObject)_proxy).Closed += OnProxyClosed;
        }

        /// <summary>
        /// A WCF client in the Created state opens its channel on the first operation call, so the
        /// Ping serves as the open; its failure is swallowed here and left to the Faulted or Closed
        /// handlers to schedule a rebuild.
        /// </summary>
        private void OpenProxy() {
            if (_proxy.State == CommunicationState.Created) {
                try {
                    _proxy.Ping();
                } catch {}
            }
        }

        /// <summary>
        /// Handlers are removed before Abort because Abort moves the client to Closed and raises
        /// Closed; if still attached, OnProxyClosed would set the flag and re-arm the timer, and
        /// every rebuild would schedule another one.
        /// </summary>
        private void CloseProxy() {
            if (_proxy != null) {
                ((ICommunicationObject)_proxy).Faulted -= OnProxyFaulted;
                ((ICommunicationObject)_proxy).Opened -= OnProxyOpened;
                ((ICommunicationObject)_proxy).Closed -= OnProxyClosed;

                _proxy.Abort();

                if (_proxy != null) _proxy = null;
            }
        }

        /// <summary>
        /// Order matters: the timer is stopped and the flag cleared first, then the old client is
        /// dropped, a new one is created and pinged. Called from the constructor and from the
        /// timer's tick.
        /// </summary>
        private void StartProxy() {
            _reconnectTimer.Enabled = false;
            _isInReconnect = false;

            CloseProxy();
            CreateProxy();
            OpenProxy();
        }

        /// <summary>
        /// Only drops the current client; it does not stop the timer or clear the reconnect flag.
        /// </summary>
        private void StopProxy() {
            CloseProxy();
        }

        #endregion

        #region Proxy Events

        /// <summary>
        /// A successful open ends the reconnect cycle, so a later failure can arm the timer again.
        /// </summary>
        protected void OnProxyOpened(object sender, EventArgs e) {
            _isInReconnect = false;
            _reconnectTimer.Enabled = false;
        }

        /// <summary>
        /// Same rule as OnProxyFaulted: only the first failure event since the last open or rebuild
        /// arms the timer.
        /// </summary>
        protected void OnProxyClosed(object sender, EventArgs e) {
            if (!_isInReconnect) {
                _isInReconnect = true;
                _reconnectTimer.Enabled = true;
            }
        }

        protected void OnProxyFaulted(object sender, EventArgs e) {
            // The flag stays set until OnProxyOpened or StartProxy clears it, so only the first
            // Closed or Faulted after an open or a rebuild arms the timer.
            if (!_isInReconnect) {
                _isInReconnect = true;
                _reconnectTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on each timer tick; StartProxy disables the timer first, so one failure leads to
        /// one rebuild unless the new client fails again.
        /// </summary>
        private void OnProxyReconnectTimerElapsed(object sender, ElapsedEventArgs e) {
            StartProxy();
        }
        #endregion

        public event Events.ProxyErrorEventHandler ProxyError {
            add { }
            remove { }
        }

        #region Get Methods

        /// <summary>
        /// Runs the service call only while the proxy is Opened or Created, the latter relying on
        /// WCF's open on first call; in any other state, or on any exception, the result stays
        /// null.
        /// </summary>
        public ContactUIModel GetContact(Guid contactId) {
            ContactUIModel model = null;
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    model = new ContactUIModel(_proxy.GetContact(contactId, _credential.UIModelToDto()));
                }
            }
            catch (Exception) { }

            return model;
        }

        public ContactUIModel GetCredentialContact() {
            ContactUIModel model = null;
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    model = new ContactUIModel(_proxy.GetCredentialContact(_credential.UIModelToDto()));
                }
            }
            catch (Exception) { }

            return model;
        }

        /// <summary>
        /// Passes the URL as given; a null or unknown URL is handled only by the service, and any
        /// exception gives null.
        /// </summary>
        public ContactUIModel GetContactByURL(string url) {
            ContactUIModel model = null;
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    model = new ContactUIModel(_proxy.GetContactByURL(url, _credential.UIModelToDto()));
                }
            }
            catch (Exception) { }

            return model;
        }

        /// <summary>
        /// Maps each returned item to a UI model in the same order, for example three items give a
        /// three-element list. An empty service list gives an empty list, while a null list, a
        /// proxy that is not Opened or Created, or an exception gives null.
        /// </summary>
        public List<ContactListItemUIModel> GetContactList() {
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    List<ContactListItem> contacts = _proxy.GetContactList(_credential.UIModelToDto());
                    if (contacts != null) {
                        List<ContactListItemUIModel> contactUIModels = new List<ContactListItemUIModel>();
                        contacts.ForEach((ContactListItem item) => { contactUIModels.Add(new ContactListItemUIModel(item)); });
                        return contactUIModels;
                    }
                }
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Same state check and mapping as GetContactList, so callers must tell null (no answer)
        /// apart from an empty list (no groups).
        /// </summary>
        public List<GroupListItemUIModel> GetGroupList() {
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    List<GroupListItem> groups = _proxy.GetGroupList(_credential.UIModelToDto());
                    if (groups != null) {
                        List<GroupListItemUIModel> groupUIModels = new List<GroupListItemUIModel>();
                        groups.ForEach((GroupListItem item) => { groupUIModels.Add(new GroupListItemUIModel(item)); });
                        return groupUIModels;
                    }
                }
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Both this and GetGroupListByOrganization pass the ID unchecked; Guid.Empty is sent to
        /// the service as it is.
        /// </summary>
        public List<GroupListItemUIModel> GetGroupListByGroup(Guid groupID) {
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    List<GroupListItem> groups = _proxy.GetGroupListByGroup(groupID, _credential.UIModelToDto());
                    if (groups != null) {
                        List<GroupListItemUIModel> groupUIModels = new List<GroupListItemUIModel>();
                        groups.ForEach((GroupListItem item) => { groupUIModels.Add(new GroupListItemUIModel(item)); });
                        return groupUIModels;
                    }
                }
            }
            catch (Exception) { }

            return null;
        }

        public List<GroupListItemUIModel> GetGroupListByOrganization(Guid organizationID) {
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    List<GroupListItem> groups = _proxy.GetGroupListByOrganization(organizationID, _credential.UIModelToDto());
                    if (groups != null) {
                        List<GroupListItemUIModel> groupUIModels = new List<GroupListItemUIModel>();
                        groups.ForEach((GroupListItem item) => { groupUIModels.Add(new GroupListItemUIModel(item)); });
                        return groupUIModels;
                    }
                }
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// The locals are named groups, but they hold address lists mapped one to one into
        /// AddressListUIModel.
        /// </summary>
        public List<AddressListUIModel> GetAddressList() {
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    List<AddressList> groups = _proxy.GetAddressList(_credential.UIModelToDto());
                    if (groups != null) {
                        List<AddressListUIModel> groupUIModels = new List<AddressListUIModel>();
                        groups.ForEach((AddressList item) => { groupUIModels.Add(new AddressListUIModel(item)); });
                        return groupUIModels;
                    }
                }
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Null on failure and an empty list when the service returns none, as in the other list
        /// methods.
        /// </summary>
        public List<OrganizationUIModel> GetOrganizations() {
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    List<Organization> organizations = _proxy.GetOrganizations(_credential.UIModelToDto());
                    if (organizations != null) {
                        List<OrganizationUIModel> organizationUIModels = new List<OrganizationUIModel>();
                        organizations.ForEach((Organization item) => { organizationUIModels.Add(new OrganizationUIModel(item)); });
                        return organizationUIModels;
                    }
                }
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Same mapping as GetContactList, filtered on the service side by the group ID.
        /// </summary>
        public List<ContactListItemUIModel> GetContactsByGroup(Guid groupId) {
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    List<ContactListItem> contacts = _proxy.GetContactsByGroup(groupId, _credential.UIModelToDto());
                    if (contacts != null) {
                        List<ContactListItemUIModel> contactUIModels = new List<ContactListItemUIModel>();
                        contacts.ForEach((ContactListItem item) => { contactUIModels.Add(new ContactListItemUIModel(item)); });
                        return contactUIModels;
                    }
                }
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Same mapping as GetContactList, filtered on the service side by the organization ID.
        /// </summary>
        public List<ContactListItemUIModel> GetContactsByOrganization(Guid organizationId) {
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    List<ContactListItem> contacts = _proxy.GetContactsByOrganization(organizationId, _credential.UIModelToDto());
                    if (contacts != null) {
                        List<ContactListItemUIModel> contactUIModels = new List<ContactListItemUIModel>();
                        contacts.ForEach((ContactListItem item) => { contactUIModels.Add(new ContactListItemUIModel(item)); });
                        return contactUIModels;
                    }
                }
            }
            catch (Exception) { }

            return null;
        }

        #endregion

        #region Create, Modify, Delete

        /// <summary>
        /// Overwrites the caller's group.Organization with the signed-in user's organization before
        /// conversion, so the passed object is changed even when the call then fails. A null User
        /// or Organization throws inside the try and gives false.
        /// </summary>
        public bool CreateGroup(GroupUIModel group) {
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    group.Organization = _credential.User.Organization.Id;
                    return _proxy.ModifyGroup(group.UIModelToDto(), ModifyGroupType.Add, _credential.UIModelToDto());
                }
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Sends the same ModifyGroup call as CreateGroup with ModifyGroupType.Remove, after the
        /// same organization overwrite.
        /// </summary>
        public bool DeleteGroup(GroupUIModel group) {
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    group.Organization = _credential.User.Organization.Id;
                    return _proxy.ModifyGroup(group.UIModelToDto(), ModifyGroupType.Remove, _credential.UIModelToDto());
                }
            }
            catch (Exception) { }
            return false;
        }


        /// <summary>
        /// Returns the service's own bool; false also covers a proxy that is not Opened or Created
        /// and any exception, so callers cannot tell these cases apart.
        /// </summary>
        public bool AddContactToGroup(Guid contactID, Guid groupID) {
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    return _proxy.ModifyContactWithinGroup(contactID, groupID, ModifyGroupType.Add, _credential.UIModelToDto());
                }
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Mirror of AddContactToGroup using ModifyGroupType.Remove with the same IDs.
        /// </summary>
        public bool RemoveContactFromGroup(Guid contactID, Guid groupID) {
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    return _proxy.ModifyContactWithinGroup(contactID, groupID, ModifyGroupType.Remove, _credential.UIModelToDto());
                }
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// The first ID names the group that receives the second; the service decides what happens
        /// on duplicates or cycles.
        /// </summary>
        public bool AddGroupToGroup(Guid exisitngGroupID, Guid addedGroupID) {
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    return _proxy.ModifyGroupWithinGroup(exisitngGroupID, addedGroupID, ModifyGroupType.Add, _credential.UIModelToDto());
                }
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// The condition reduces to the state being Opened, so unlike the other calls a proxy still
        /// in Created returns false without contacting the service.
        /// </summary>
        public bool RemoveGroupFromGroup(Guid exisitngGroupID, Guid removedGroupID) {
            try {
                if (_proxy.State == CommunicationState.Opened && (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created)) {
                    return _proxy.ModifyGroupWithinGroup(exisitngGroupID, removedGroupID, ModifyGroupType.Remove, _credential.UIModelToDto());
                }
            }
            catch (Exception) { }
            return false;
        }
        #endregion

        #region Disposable Methods.

        /// <summary>
        /// Unhooks the timer before disposing it so later ticks no longer call StartProxy, then
        /// drops Closed and Faulted handlers before Abort so the abort does not arm a rebuild.
        /// </summary>
        public void Dispose() {
            _reconnectTimer.Elapsed -= OnProxyReconnectTimerElapsed;
            _reconnectTimer.Dispose();

            if (_proxy != null) {
                ((ICommunicationObject)_proxy).Closed -= OnProxyClosed;
                ((ICommunicationObject)_proxy).Faulted -= OnProxyFaulted;
                _proxy.Abort();
            }
        }

        #endregion

        /// <summary>
        /// Same mapping rules as the other list methods: null on failure or a null answer,
        /// otherwise one UI model per returned item in order.
        /// </summary>
        public List<OrgGroupContactListItemUIModel> GetContactByOrgGroupContacts() {
            try {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == CommunicationState.Created) {
                    List<OrgGroupContactListItem> contacts = _proxy.GetContactByOrgGroupContacts(_credential.UIModelToDto());
                    if (contacts != null) {
                        List<OrgGroupContactListItemUIModel> contactUIModels = new List<OrgGroupContactListItemUIModel>();
                        contacts.ForEach((OrgGroupContactListItem item) => { contactUIModels.Add(new OrgGroupContactListItemUIModel(item)); });
                        return contactUIModels;
                    }
                }
            }
            catch (Exception) { }

            return null;
        }
    }
}
