/*
 * Loads contacts, groups and situations through MessageDAL, turns situations into recipient lists,
 * and sends one message by splitting its contacts' services into per-service batches. SendMessage
 * first validates on the calling thread, reloading each contact's transmission mode and services,
 * then groups recipients by service and fills the shared myServiceMessages queue. A
 * BackgroundWorker drains that queue through the remote tunnel client over SMTP or SMPP. Each
 * result becomes a MessageStatus that ProgressChanged adds to _MessageStatusCollection and raises
 * through PagingStatusChanged. When the worker finishes, the whole collection is logged through
 * the DAL. Diagnostic lines go to a text file only when a marker file sits beside the application
 * at construction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using Zalvero.DataModel.Message;
using Zalvero.DataModel.Common;
using QuaveVik.Zalvero.Common;
using Zalvero.DataAccess.Message;
using System.Data;
using System.Collections;
using Zalvero.Business.Message.PagingProxy;
using Zalvero.RemoteMessage.Client.Service;
using System.ComponentModel;
using System.Linq;
using Zalvero.DataModel.Message.Enums;
using System.ServiceModel;
using System.IO;

namespace Zalvero.Business.Message
{
    /// <summary>
    /// One instance owns one MessageDAL, built in the constructor and disposed in Dispose. Statuses
    /// from every SendMessage call on the instance accumulate in the same _MessageStatusCollection,
    /// which the shown code only ever adds to.
    /// </summary>
    public class MessageBusiness : IDisposable
    {

        /// <summary>
        /// Subscribers get a PagingStatusEventArgs built around a single MessageStatus, one per
        /// validation error, per service result, and for the start and finish of sending.
        /// </summary>
        public delegate void PagingStatusChangedEventHandler(object sender, PagingStatusEventArgs e);
        /// <summary>
        /// Validation and setup statuses are raised on the thread that called SendMessage. Worker
        /// results and the final status come from ProgressChanged and RunWorkerCompleted, which
        /// BackgroundWorker posts to the synchronization context captured by RunWorkerAsync, or to
        /// pool threads when there is none.
        /// </summary>
        public event PagingStatusChangedEventHandler PagingStatusChanged;

        #region Private Variables

            /// <summary>
            /// A new worker is created by each SendMessage call that produced at least one batch;
            /// the field holds the most recent one.
            /// </summary>
            private BackgroundWorker _Worker;
            /// <summary>
            /// Collects every status reported for the current message, including worker results.
            /// RunWorkerCompleted hands the whole collection to LogMessage, and SendMessage stops
            /// before sending whenever it is non-empty after validation.
            /// </summary>
            private Collection<MessageStatus> _MessageStatusCollection = new Collection<MessageStatus>();
            /// <summary>
            /// Set at the start of SendMessage. The worker reads it again when queueing follow-up
            /// batches, so it has to stay the same message until sending ends.
            /// </summary>
            private Zalvero.DataModel.Message.Message _ThisPagingMessage;

            /// <summary>
            /// Batches waiting to be sent. SendMessage fills it on the calling thread before the
            /// worker starts. After that only DoWork dequeues batches and enqueues follow-ups, and
            /// RunWorkerCompleted reads its count.
            /// </summary>
            private Queue<ServiceMessage> myServiceMessages = new Queue<ServiceMessage>();


            /// <summary>
            /// Passed unchanged to every MessageDAL this class creates, in the constructor and in
            /// MakeBasicServiceMessage.
            /// </summary>
            private QuasaLin _quasaLin;
            /// <summary>
            /// Serves all lookups, the final LogMessage call and Dispose.
            /// </summary>
            private MessageDAL myMessageDAL;
            /// <summary>
            /// Created when the instance is constructed and shared by both protocol branches of
            /// DoWork for every batch.
            /// </summary>
            private RemoteMessageTunnelServiceClient pagingProxy = new RemoteMessageTunnelServiceClient();

            private Boolean _disposed;

            /// <summary>
            /// Read only through WriteItSpecial; it is turned on once in the constructor and never
            /// turned off.
            /// </summary>
            private bool doSpecialLogging = false;
            /// <summary>
            /// Holds formatted log lines that have not yet been written to the file; WriteItSpecial
            /// keeps it at no more than 501 entries.
            /// </summary>
            private Queue specialLoggingQueue = new Queue();

        #endregion

        #region Constructors And Destructors


            /// <summary>
            /// Both contactParameters and its User must be non-null, because the DAL is built from
            /// the user's server and database names. The marker file is checked only here, so
            /// creating or deleting it later does not change an existing instance.
            /// </summary>
            public MessageBusiness(QuasaLin quasaLin, ContactParameters contactParameters)
            {
                // Only the file's existence matters; its contents are never read.
                if (File.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DoSpecialLogging.ON")))
                {
                    this.doSpecialLogging = true;
                }
                this._quasaLin = quasaLin;
                this.myMessageDAL = new MessageDAL(contactParameters.User.ServerName, contactParameters.User.DatabaseName, this._quasaLin);
            }

        #endregion

        #region Public Methods
            /// <summary>
            /// The parameter is not used. Any DAL failure is wrapped in a new Exception with this
            /// fixed message, and the original exception becomes its inner exception.
            /// </summary>
            public List<ContactForPages> GetContacts(ContactParameters contactParameters)
            {
                List<ContactForPages> currentContactList = null;
                try
                {
                    currentContactList = myMessageDAL.GetActiveContactList();
                }
                catch (Exception ex)
                {
                    throw new Exception("Failed to obtain and process ContactList in MessageBusiness.", ex);
                }

                return currentContactList;
            }

            /// <summary>
            /// The parameter is not used. DAL exceptions propagate unchanged, because the catch
            /// only rethrows.
            /// </summary>
            public List<Group> GetGroups(ContactParameters contactParameters)
            {
                List<Group> groupList = null;
                try
                {
                    groupList = myMessageDAL.GetGroupList();
                }
                catch (Exception)
                {
                    throw;
                }

                return groupList;
            }

            /// <summary>
            /// Reads members of contactParameters.GroupID and keeps only contacts that have at
            /// least one service row. Each member row costs one extra GetContactServices query. A
            /// null DataSet gives an empty list. Column 0 is the contact ID, column 1 the display
            /// name and column 2 the member's status in the group.
            /// </summary>
            public List<ContactForPages> GetGroupContacts(ContactParameters contactParameters)
            {
                DataSet currentContactList = null;
                List<ContactForPages> associatedContactList = null;
                try
                {
                    currentContactList = myMessageDAL.GetGroupContacts(contactParameters.GroupID);
                    associatedContactList = new List<ContactForPages>();

                    if (currentContactList != null)
                    {
                        foreach (DataRow newRow in currentContactList.Tables[0].Rows)
                        {
                            // The contact ID is trimmed before the lookup, so padded database
                            // values still match.
                            DataSet contactService = myMessageDAL.GetContactServices(newRow["ContactID"].ToString().Trim());
                            if ((contactService != null) && (contactService.Tables[0].Rows.Count > 0))
                            {
                                ContactForPages newMessageContact = new ContactForPages();
                                newMessageContact.ID = newRow["ContactID"].ToString().Trim();
                                newMessageContact.DisplayName = newRow[1].ToString().Trim();
                                // GroupStatus is filled only when the new object already carries a
                                // dictionary. The group key is added only when it is missing, so
                                // an existing value for this group is kept.
                                if (newMessageContact.GroupStatus != null)
                                {
                                    String groupSelectedActive = String.Empty;
                                    if (!newMessageContact.GroupStatus.TryGetValue(contactParameters.GroupID, out groupSelectedActive))
                                    {
                                        newMessageContact.GroupStatus.Add(contactParameters.GroupID, newRow[2].ToString().Trim());
                                    }
                                }
                                associatedContactList.Add(newMessageContact);
                                newMessageContact = null;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return associatedContactList;
            }

            /// <summary>
            /// Column 3 of the GetContact row is skipped here, while GetMessageContactDetail reads
            /// it as the transmission mode. A null DataSet returns an object with default fields. A
            /// table with no rows makes Rows[0] throw, and that exception reaches the caller.
            /// </summary>
            public ContactForPages GetContactDetail(ContactParameters contactParameters)
            {
                ContactForPages messageContact = null;
                DataSet myDataSet = null;

                try
                {
                    messageContact = new ContactForPages();
                    myDataSet = myMessageDAL.GetContact(contactParameters.ContactID);

                    if (myDataSet != null)
                    {
                        DataRow personalRow = myDataSet.Tables[0].Rows[0];
                        messageContact.ID = (personalRow[0]).ToString().Trim();
                        messageContact.OfficerID = (personalRow[1]).ToString().Trim();
                        messageContact.DisplayName = (personalRow[2]).ToString().Trim();
                        messageContact.PorF = (personalRow[4]).ToString().Trim();
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return messageContact;
            }

            /// <summary>
            /// Returns an empty MessageContact, with no ID and no services, unless both the contact
            /// query and the services query return at least one row. SendMessage detects this case
            /// through Services.Count being zero. Unlike GetContactDetail, the ID and name here are
            /// not trimmed.
            /// </summary>
            public MessageContact GetMessageContactDetail(ContactParameters contactParameters)
            {
                MessageContact messageContact = null;
                DataSet myDataSet = null;
                DataSet myContactServices = null;

                try
                {
                    messageContact = new MessageContact();
                    myDataSet = myMessageDAL.GetContact(contactParameters.ContactID);
                    myContactServices = myMessageDAL.GetContactServices(contactParameters.ContactID);

                    if (myDataSet == null) return messageContact;
                    if (myDataSet.Tables[0].Rows.Count == 0) return messageContact;
                    if (myContactServices == null) return messageContact;
                    if (myContactServices.Tables[0].Rows.Count == 0) return messageContact;

                    DataRow personalRow = myDataSet.Tables[0].Rows[0];
                    messageContact.ID = personalRow[0].ToString();
                    messageContact.OfficerID = personalRow[1].ToString();
                    messageContact.DisplayName = personalRow[2].ToString();

                    // The code is compared untrimmed. Only an exact "C" selects
                    // ConcurrentServices; "S", a blank and any other value, including a padded "C
                    // ", fall back to SequentialService.
                    string transMode = personalRow[3].ToString();
                    switch (transMode)
                    {
                        case "C":
                            messageContact.TransmissionMode = MessageTransmissionModeType.ConcurrentServices;
                            break;
                        case "S":
                            messageContact.TransmissionMode = MessageTransmissionModeType.SequentialService;
                            break;
                        default:
                            messageContact.TransmissionMode = MessageTransmissionModeType.SequentialService;
                            break;
                    }

                    // Services are added in the order the DAL returns them. That order matters
                    // later: MakeListOfServices takes only the first service of a
                    // ConcurrentServices contact.
                    foreach (DataRow serviceRow in myContactServices.Tables[0].Rows)
                    {
                        MessageContactService newService = new MessageContactService();
                        // int.Parse throws FormatException on a blank or non-numeric sequence
                        // value. That exception propagates out of this method.
                        newService.SequenceNumber = int.Parse(serviceRow[0].ToString());
                        newService.ID = serviceRow[1].ToString().Trim();
                        newService.UserID = serviceRow[2].ToString().Trim();
                        newService.UserPassword = serviceRow[3].ToString().Trim();
                        messageContact.Services.Add(newService);
                        newService = null;
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return messageContact;
            }

            /// <summary>
            /// Uses only the single exclusive situation the DAL finds for these parameters and
            /// returns true when there is one. Contacts listed directly for that situation and
            /// members of its groups are resolved through GetContactDetail and appended to
            /// autoPageParams.Recipients, which is not cleared first. When no situation is found,
            /// neither InitiatePage nor IsSituationAutomatic is changed.
            /// </summary>
            public bool GetAutoPageContactIds(ref NewPageParameters autoPageParams, UserCredential userParams)
            {
                Collection<String> autoContactList = null;
                List<Situation> situationFound = null;
                Situation exclusiveSituationFound = null;
                bool isSituationExclusive = false;

                try
                {
                    autoContactList = new Collection<String>();
                    situationFound = new List<Situation>();

                    exclusiveSituationFound = myMessageDAL.GetSituationExclusive(autoPageParams);
                    if (exclusiveSituationFound != null)
                    {
                        if (exclusiveSituationFound.IsAutomatic)
                        {
                            autoPageParams.IsSituationAutomatic = true;
                        }
                        else
                        {
                            autoPageParams.IsSituationAutomatic = false;
                        }
                        situationFound.Add(exclusiveSituationFound);
                        isSituationExclusive = true;
                    }

                    // situationFound was created just above, so this test always passes. At most
                    // one situation can be in it, so InitiatePage is set exactly when an exclusive
                    // situation was found.
                    if (situationFound != null)
                    {
                        if (situationFound.Count == 1)
                        {
                            autoPageParams.InitiatePage = true;
                        }

                        foreach (Situation situation in situationFound)
                        {
                            // Column 0 of each row is a contact ID. Collection.Contains keeps each
                            // ID once, in order of first appearance.
                            DataSet situationTask = myMessageDAL.GetAutoContacts(situation.ID);
                            if (situationTask != null)
                            {
                                if ((situationTask.Tables[0] != null) && (situationTask.Tables[0].Rows != null) && (situationTask.Tables[0].Rows.Count > 0))
                                {
                                    foreach (DataRow contactRow in situationTask.Tables[0].Rows)
                                    {
                                        string autoContactId = contactRow[0].ToString().Trim();
                                        if (!autoContactList.Contains(autoContactId))
                                        {
                                            autoContactList.Add(autoContactId);
                                        }
                                    }
                                }
                            }

                            DataSet situationAutoTask = myMessageDAL.GetAutoGroups(situation.ID);
                            if (situationAutoTask != null)
                            {
                                if ((situationAutoTask.Tables[0] != null) && (situationAutoTask.Tables[0].Rows != null) && (situationAutoTask.Tables[0].Rows.Count > 0))
                                {
                                    foreach (DataRow groupRow in situationAutoTask.Tables[0].Rows)
                                    {
                                        string autoGroupId = groupRow[0].ToString().Trim();
                                        // Each group listed for the situation is expanded into its
                                        // members with one query per group.
                                        DataSet groupContactList = myMessageDAL.GetGroupContacts(autoGroupId);
                                        if (groupContactList != null)
                                        {
                                            if ((groupContactList.Tables != null) && (groupContactList.Tables[0].Rows != null) && (groupContactList.Tables[0].Rows.Count > 0))
                                            {
                                                foreach (DataRow groupContactRow in groupContactList.Tables[0].Rows)
                                                {
                                                    try
                                                    {
                                                        // Only members whose column 2 is exactly "N" after
                                                        // trimming are left out. The comparison is
                                                        // case-sensitive, so "n", "Y" or a blank status are
                                                        // all kept.
                                                        if (String.Compare(groupContactRow[2].ToString().Trim(), "N") != 0)
                                                        {
                                                            string autoGroupContactId = groupContactRow[0].ToString().Trim();
                                                            if (!autoContactList.Contains(autoGroupContactId))
                                                            {
                                                                autoContactList.Add(autoGroupContactId);
                                                            }
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {
                                                        throw;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Recipients keep the collection's order: direct situation contacts first,
                    // then group members in query order. Each ID costs one GetContact query.
                    foreach (String autoContactId in autoContactList)
                    {
                        ContactParameters autoContactParam = new ContactParameters();
                        autoContactParam.ContactID = autoContactId;
                        autoContactParam.User = userParams;
                        ContactForPages autoPageContact = GetContactDetail(autoContactParam);
                        autoPageParams.Recipients.Add(autoPageContact);
                    }

                    return isSituationExclusive;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    myMessageDAL = null;
                    autoContactList = null;
                    situationFound = null;
                    exclusiveSituationFound = null;
                }
            }

            /// <summary>
            /// Takes the merged situation list and keeps only the automatic situations. Their
            /// direct contacts and group members go into autoPageParams.Recipients, deduplicated.
            /// Returns the ID of the last automatic situation in list order, or an empty string
            /// when there is none. IsSituationAutomatic is set to true only when one is found, and
            /// is left as it was otherwise.
            /// </summary>
            public String GetNonExclusiveAutoPageContactIds(ref NewPageParameters autoPageParams, UserCredential userParams)
            {
                Collection<String> autoContactList = null;
                List<Situation> situationFound = null;
                List<Situation> AutoSituationFound = new List<Situation>();
                String situationID = String.Empty;

                try
                {
                    autoContactList = new Collection<String>();
                    situationFound = new List<Situation>();

                    situationFound = myMessageDAL.GetSituationMerged(autoPageParams);
                    if (situationFound != null)
                    {
                        if (situationFound.Count >= 1)
                        {
                            // Iterates over a copy made by ToList, so the DAL's list itself is not
                            // enumerated.
                            foreach (Situation exclusiveSituation in situationFound.ToList<Situation>())
                            {
                                if (exclusiveSituation.IsAutomatic)
                                {
                                    situationID = exclusiveSituation.ID;
                                    autoPageParams.IsSituationAutomatic = true;
                                    AutoSituationFound.Add(exclusiveSituation);
                                }
                            }
                        }
                    }

                    // Example: three merged situations, one automatic, give InitiatePage true and
                    // that one situation's ID as the result. With no automatic situation,
                    // InitiatePage keeps its previous value.
                    if (AutoSituationFound.Count >= 1)
                    {
                        autoPageParams.InitiatePage = true;
                    }

                    foreach (Situation autoSituation in AutoSituationFound)
                    {
                        DataSet situationAutoTask = myMessageDAL.GetAutoContacts(autoSituation.ID);
                        if (situationAutoTask != null)
                        {
                            if ((situationAutoTask.Tables[0] != null) && (situationAutoTask.Tables[0].Rows != null) && (situationAutoTask.Tables[0].Rows.Count > 0))
                            {
                                foreach (DataRow contactRow in situationAutoTask.Tables[0].Rows)
                                {
                                    string autoContactId = contactRow[0].ToString().Trim();
                                    if (!autoContactList.Contains(autoContactId))
                                    {
                                        autoContactList.Add(autoContactId);
                                    }
                                }
                            }
                        }

                        DataSet myAutoGroupTask = myMessageDAL.GetAutoGroups(autoSituation.ID);
                        if (myAutoGroupTask != null)
                        {
                            if ((myAutoGroupTask.Tables[0] != null) && (myAutoGroupTask.Tables[0].Rows != null) && (myAutoGroupTask.Tables[0].Rows.Count > 0))
                            {
                                foreach (DataRow groupRow in myAutoGroupTask.Tables[0].Rows)
                                {
                                    string autoPageGroupId = groupRow[0].ToString().Trim();
                                    DataSet groupContactList = myMessageDAL.GetGroupContacts(autoPageGroupId);
                                    if (groupContactList != null)
                                    {
                                        if ((groupContactList.Tables != null) && (groupContactList.Tables[0].Rows != null) && (groupContactList.Tables[0].Rows.Count > 0))
                                        {
                                            foreach (DataRow groupContactRow in groupContactList.Tables[0].Rows)
                                            {
                                                try
                                                {
                                                    if (String.Compare(groupContactRow[2].ToString().Trim(), "N") != 0)
                                                    {
                                                        string autoContactId = groupContactRow[0].ToString().Trim();
                                                        if (!autoContactList.Contains(autoContactId))
                                                        {
                                                            autoContactList.Add(autoContactId);
                                                        }
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                    throw;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    foreach (String autoContactId in autoContactList)
                    {
                        ContactParameters autoContactParam = new ContactParameters();
                        autoContactParam.ContactID = autoContactId;
                        autoContactParam.User = userParams;
                        ContactForPages autoPageContact = GetContactDetail(autoContactParam);
                        autoPageParams.Recipients.Add(autoPageContact);
                    }

                    return situationID;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    myMessageDAL = null;
                    autoContactList = null;
                    situationFound = null;
                    AutoSituationFound = null;
                }
            }


            /// <summary>
            /// The same expansion as GetNonExclusiveAutoPageContactIds, but it keeps only
            /// situations whose IsAutomatic is false. It sets IsSituationAutomatic to false when at
            /// least one is found and returns the last such situation's ID, or an empty string.
            /// </summary>
            public String GetNonExclusiveManualPageContactIds(ref NewPageParameters autoPageParams, UserCredential userParams)
            {
                Collection<String> autoContactList = null;
                List<Situation> situationFound = null;
                List<Situation> ManualSituationFound = new List<Situation>();
                String situationID = String.Empty;

                try
                {
                    autoContactList = new Collection<String>();
                    situationFound = new List<Situation>();

                    situationFound = myMessageDAL.GetSituationMerged(autoPageParams);
                    if (situationFound != null)
                    {
                        if (situationFound.Count >= 1)
                        {
                            foreach (Situation exclusiveSituation in situationFound.ToList<Situation>())
                            {
                                if (!exclusiveSituation.IsAutomatic)
                                {
                                    situationID = exclusiveSituation.ID;
                                    autoPageParams.IsSituationAutomatic = false;
                                    ManualSituationFound.Add(exclusiveSituation);
                                }
                            }
                        }
                    }

                    if (ManualSituationFound.Count >= 1)
                    {
                        autoPageParams.InitiatePage = true;
                    }

                    foreach (Situation autoSituation in ManualSituationFound)
                    {
                        DataSet situationAutoTask = myMessageDAL.GetAutoContacts(autoSituation.ID);
                        if (situationAutoTask != null)
                        {
                            if ((situationAutoTask.Tables[0] != null) && (situationAutoTask.Tables[0].Rows != null) && (situationAutoTask.Tables[0].Rows.Count > 0))
                            {
                                foreach (DataRow contactRow in situationAutoTask.Tables[0].Rows)
                                {
                                    string autoContactId = contactRow[0].ToString().Trim();
                                    if (!autoContactList.Contains(autoContactId))
                                    {
                                        autoContactList.Add(autoContactId);
                                    }
                                }
                            }
                        }

                        DataSet myAutoGroupTask = myMessageDAL.GetAutoGroups(autoSituation.ID);
                        if (myAutoGroupTask != null)
                        {
                            if ((myAutoGroupTask.Tables[0] != null) && (myAutoGroupTask.Tables[0].Rows != null) && (myAutoGroupTask.Tables[0].Rows.Count > 0))
                            {
                                foreach (DataRow groupRow in myAutoGroupTask.Tables[0].Rows)
                                {
                                    string autoPageGroupId = groupRow[0].ToString().Trim();
                                    DataSet groupContactList = myMessageDAL.GetGroupContacts(autoPageGroupId);
                                    if (groupContactList != null)
                                    {
                                        if ((groupContactList.Tables != null) && (groupContactList.Tables[0].Rows != null) && (groupContactList.Tables[0].Rows.Count > 0))
                                        {
                                            foreach (DataRow groupContactRow in groupContactList.Tables[0].Rows)
                                            {
                                                try
                                                {
                                                    if (String.Compare(groupContactRow[2].ToString().Trim(), "N") != 0)
                                                    {
                                                        string autoContactId = groupContactRow[0].ToString().Trim();
                                                        if (!autoContactList.Contains(autoContactId))
                                                        {
                                                            autoContactList.Add(autoContactId);
                                                        }
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                    throw;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    foreach (String autoContactId in autoContactList)
                    {
                        ContactParameters autoContactParam = new ContactParameters();
                        autoContactParam.ContactID = autoContactId;
                        autoContactParam.User = userParams;
                        ContactForPages autoPageContact = GetContactDetail(autoContactParam);
                        autoPageParams.Recipients.Add(autoPageContact);
                    }

                    return situationID;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    myMessageDAL = null;
                    autoContactList = null;
                    situationFound = null;
                    ManualSituationFound = null;
                }
            }

            /// <summary>
            /// Setup runs synchronously and sending runs on a BackgroundWorker, so the method
            /// usually returns before any batch is sent. Results arrive only through
            /// PagingStatusChanged. Every exception raised before RunWorkerAsync is turned into a
            /// status by the outer catch, so callers never see one.
            /// </summary>
            public void SendMessage(Zalvero.DataModel.Message.Message myMessage)
            {
            try
                {
                    this._ThisPagingMessage = myMessage;

                    // An empty text does not return at once. Recipient and service checks still
                    // run, and each adds its own status. The stop happens at the
                    // _MessageStatusCollection check further down.
                    if (String.IsNullOrEmpty(this._ThisPagingMessage.Text))
                {
                    MessageStatus myMessageStatus = new MessageStatus();
                    myMessageStatus.MessageID = this._ThisPagingMessage.ID;
                    myMessageStatus.DateTime = DateTime.Now;
                    myMessageStatus.Source = this.ToString();
                    myMessageStatus.Status = MessageStatusType.ErrorMessageRequired;
                    myMessageStatus.SeverityLevel = MessageStatusSeverityType.Error;
                    myMessageStatus.Description = "The message is empty.";
                    _MessageStatusCollection.Add(myMessageStatus);

                    if (PagingStatusChanged != null)
                    {
                        PagingStatusChanged(this, new PagingStatusEventArgs(myMessageStatus));
                    }
                    WriteItSpecial("SendMessage", "The message is empty.");
                }

                // A null Contacts collection is not handled here: the exception goes to the outer
                // catch and is reported as an unexpected preparation error.
                if (this._ThisPagingMessage.Contacts.Count == 0)
                {
                    MessageStatus myMessageStatus = new MessageStatus();
                    myMessageStatus.MessageID = this._ThisPagingMessage.ID;
                    myMessageStatus.DateTime = DateTime.Now;
                    myMessageStatus.Source = this.ToString();
                    myMessageStatus.Status = MessageStatusType.ErrorRecipientRequired;
                    myMessageStatus.SeverityLevel = MessageStatusSeverityType.Error;
                    myMessageStatus.Description = "One or more recipients is required.";
                    _MessageStatusCollection.Add(myMessageStatus);
                    if (PagingStatusChanged != null)
                    {
                        PagingStatusChanged(this, new PagingStatusEventArgs(myMessageStatus));
                    }
                    WriteItSpecial("SendMessage", "One or more recipients is required.");
                }

                // Each contact's transmission mode and services are reloaded from the database,
                // whatever the caller supplied. The reloaded services are appended to the
                // contact's existing Services list, which is not cleared.
                foreach (var iMessageContact in this._ThisPagingMessage.Contacts)
                {
                    MessageContact messageContact = new MessageContact();
                    ContactParameters pageContactParam = new ContactParameters();
                    pageContactParam.ContactID = iMessageContact.ID;
                    pageContactParam.User = this._ThisPagingMessage.User;
                    messageContact = GetMessageContactDetail(pageContactParam);
                    iMessageContact.TransmissionMode = messageContact.TransmissionMode;
                    foreach (MessageContactService newService in messageContact.Services)
                    {
                        iMessageContact.Services.Add(newService);
                    }
                    // This error goes to the message's own Status list, not to
                    // _MessageStatusCollection, so it does not stop the send. Example: with three
                    // contacts and one of them without services, one error is recorded and the
                    // other two are still batched.
                    if (iMessageContact.Services.Count == 0)
                    {
                        MessageStatus myMessageStatus = new MessageStatus();
                        myMessageStatus.MessageID = this._ThisPagingMessage.ID;
                        myMessageStatus.DateTime = DateTime.Now;
                        myMessageStatus.Source = this.ToString();
                        myMessageStatus.Status = MessageStatusType.ErrorGeneralServiceRequired;
                        myMessageStatus.SeverityLevel = MessageStatusSeverityType.Error;
                        myMessageStatus.Description = String.Format("One or more Services required for Contact ({0})", iMessageContact.ID);
                        this._ThisPagingMessage.Status.Add(myMessageStatus);
                        WriteItSpecial("SendMessage", String.Format("One or more Services required for Contact ({0})", iMessageContact.ID));
                    }
                }

                // Reached with entries only when the text was empty or there were no recipients,
                // or when statuses from an earlier SendMessage call on this instance remain in the
                // collection.
                if (_MessageStatusCollection.Count > 0)
                    return;             

                // This only writes a log line with the text and the recipient count, and only when
                // special logging is on. The message is still sent normally.
                if ((this._ThisPagingMessage.User.UserId.ToUpper().Trim() == "TESTER"))
                {
                    WriteItSpecial("SendMessage", "Message was sent to " + this._ThisPagingMessage.Contacts.Count.ToString() + " Contacts. Text sent by user TESTER is " + this._ThisPagingMessage.Text);
                }

                // Batches are cut per service at MaximumMessagePerSession recipients. Example: a
                // limit of 2 and five recipients give batches of 2, 2 and 1. The limit is checked
                // for equality after each add, so a limit of zero or less never matches and every
                // recipient goes into one batch.
                var pagingsList = MakeListOfServices(this._ThisPagingMessage.Contacts);
                foreach (string pagingServiceID in pagingsList.Keys)
                {
                    ServiceMessage newServiceMessage = MakeBasicServiceMessage(pagingServiceID, this._ThisPagingMessage);
                    foreach (ServiceMessageRecipient newServMesgRecip in pagingsList[pagingServiceID])
                    {
                        newServiceMessage.Recipient.Add(newServMesgRecip);
                        if (newServiceMessage.Recipient.Count == newServiceMessage.MaximumMessagePerSession)
                        {
                            myServiceMessages.Enqueue(newServiceMessage);
                            // A fresh ServiceMessage costs another service-details query through a
                            // new MessageDAL.
                            newServiceMessage = MakeBasicServiceMessage(pagingServiceID, this._ThisPagingMessage);
                        }
                    }
                    // A batch is queued only when it holds at least one recipient, so every queued
                    // batch is non-empty.
                    if (newServiceMessage.Recipient.Count > 0)
                    {
                        myServiceMessages.Enqueue(newServiceMessage);
                    }
                }

                // Note that "begun" is announced before the worker is created. If RunWorkerAsync
                // later fails, no finish status follows.
                if (myServiceMessages.Count > 0)
                {
                    MessageStatus myMessageStatus = new MessageStatus();
                    myMessageStatus.MessageID = this._ThisPagingMessage.ID;
                    myMessageStatus.DateTime = DateTime.Now;
                    myMessageStatus.Source = this.ToString();
                    myMessageStatus.Status = MessageStatusType.InformationBegun;
                    myMessageStatus.SeverityLevel = MessageStatusSeverityType.Informational;
                    myMessageStatus.Description = "Starting to send your messages(s).";
                    _MessageStatusCollection.Add(myMessageStatus);
                    if (PagingStatusChanged != null)
                    {
                        PagingStatusChanged(this, new PagingStatusEventArgs(myMessageStatus));
                    }
                }
                else
                {
                    MessageStatus myMessageStatus = new MessageStatus();
                    myMessageStatus.MessageID = this._ThisPagingMessage.ID;
                    myMessageStatus.DateTime = DateTime.Now;
                    myMessageStatus.Source = this.ToString();
                    myMessageStatus.Status = MessageStatusType.ErrorGeneralServiceRequired;
                    myMessageStatus.SeverityLevel = MessageStatusSeverityType.Error;
                    myMessageStatus.Description = "MESSAGE NOT SENT -- EMPTY SERVICE PAGE LIST.";
                    _MessageStatusCollection.Add(myMessageStatus);
                    if (PagingStatusChanged != null)
                    {
                        PagingStatusChanged(this, new PagingStatusEventArgs(myMessageStatus));
                    }
                    WriteItSpecial("SendMessage", "MESSAGE NOT SENT -- EMPTY SERVICE PAGE LIST.");
                }

                if (this.myServiceMessages.Count == 0)
                {
                    return;
                }

                // Cancellation is turned off, so once started the worker drains the queue,
                // including follow-up batches, unless DoWork throws.
                _Worker = new BackgroundWorker();
                _Worker.WorkerReportsProgress = true;
                _Worker.WorkerSupportsCancellation = false;
                // Runs on a thread-pool thread. It dequeues batches and enqueues follow-ups on
                // myServiceMessages, which the calling thread filled before the start, and it
                // sends statuses back only through ReportProgress.
                _Worker.DoWork += (s, args) =>
                {
                    // Each call of SmtpToGenericStatus or SmppToGenericStatus overwrites this
                    // flag, so it always describes the status just mapped.
                    Boolean processMultipleSend = false;

                    MessageStatus resultMsgStatus = new MessageStatus();

                    // Follow-up batches enqueued at the end of an iteration keep this loop
                    // running, so it ends only when no failed ConcurrentServices contact has a
                    // next service left.
                    while (this.myServiceMessages.Count > 0)
                    {

                        ServiceMessage myServiceMessage = myServiceMessages.Dequeue();
                        List<MessageStatus> failedStatuses = new List<MessageStatus>();
                        // The protocol comes from the service details and is compared exactly. A
                        // batch with any other value, including one whose service details were not
                        // found, produces no status and is silently dropped.
                        if (myServiceMessage.Protocol == "SMTP")
                        {
                            List<SmtpMessageStatus> smtpResults = null;
                            // Replaces the batch's plain text with the header-formatted body that
                            // MessageToEMailFormat builds. The batch holds at least one recipient,
                            // which that method needs.
                            myServiceMessage.MessageText = MessageToEMailFormat(myServiceMessage);
                            try
                            {
                                smtpResults = pagingProxy.SendMessagePageSMTP(myServiceMessage);
                            }
                            catch (EndpointNotFoundException)
                            {
                                smtpResults = new List<SmtpMessageStatus>();
                                foreach (ServiceMessageRecipient recipient in myServiceMessage.Recipient)
                                {
                                    SmtpMessageStatus serviceStatus = new SmtpMessageStatus();
                                    serviceStatus.DateTime = DateTime.Now;
                                    serviceStatus.ContactID = recipient.ContactID;
                                    serviceStatus.Status = SmtpMessageStatusType.ErrorGeneralServiceRequired;
                                    serviceStatus.Description = string.Format("Unable to connect to {0} Paging Server.", "ZALVERO");
                                    serviceStatus.Source = this.ToString();
                                    smtpResults.Add(serviceStatus);
                                    WriteItSpecial("SendMessage", String.Format("Unable to connect to {0} Paging Server.", "ZALVERO"));
                                }
                            }
                            catch (Exception ex)
                            {
                                smtpResults = new List<SmtpMessageStatus>();
                                SmtpMessageStatus serviceStatus = new SmtpMessageStatus();
                                serviceStatus.DateTime = DateTime.Now;
                                serviceStatus.ContactID = "Unknown";
                                serviceStatus.Status = SmtpMessageStatusType.Unknown;
                                serviceStatus.Description = string.Format("Unexpected error from service - {0}", ex.Message);
                                serviceStatus.Source = this.ToString();
                                smtpResults.Add(serviceStatus);
                                WriteItSpecial("SendMessage", String.Format("Unexpected error from service - {0}", ex.Message));
                            }

                            foreach (SmtpMessageStatus smtpStatus in smtpResults)
                            {
                                // A new object is created for each result, so the instance handed
                                // to ReportProgress and kept in failedStatuses is not changed by
                                // later iterations.
                                resultMsgStatus = new MessageStatus();

                                resultMsgStatus.ContactID = smtpStatus.ContactID;
                                resultMsgStatus.DateTime = smtpStatus.DateTime;
                                resultMsgStatus.Description = smtpStatus.Description;
                                resultMsgStatus.MessageID = smtpStatus.MessageID;
                                resultMsgStatus.ServiceAddress = myServiceMessage.Address;
                                resultMsgStatus.ServiceID = myServiceMessage.ServiceID;
                                resultMsgStatus.ServicePort = myServiceMessage.Port.ToString();
                                resultMsgStatus.ServiceProtocol = myServiceMessage.Protocol.ToString();
                                resultMsgStatus.ServiceReturnAddress = myServiceMessage.SenderReturnAddress;
                                resultMsgStatus.Source = smtpStatus.Source;
                                SmtpToGenericStatus(smtpStatus, ref resultMsgStatus, ref processMultipleSend);
                                foreach (ServiceMessageRecipient recipient in myServiceMessage.Recipient)
                                {
                                    if (recipient.ContactID == smtpStatus.ContactID)
                                    {
                                        // SendMode was produced by TransmissionMode.ToString(),
                                        // either in MakeListOfServices or for a follow-up, so
                                        // Enum.Parse turns it back into the same member.
                                        resultMsgStatus.ContactSendMode = (MessageTransmissionModeType)Enum.Parse(typeof(MessageTransmissionModeType), recipient.SendMode);
                                        resultMsgStatus.ServiceSeqNumber = recipient.SeqNumber;
                                        break;
                                    }
                                }
                                // The percentage is always 0. Only the UserState carries data, and
                                // the ProgressChanged handler casts it back to MessageStatus.
                                _Worker.ReportProgress(0, resultMsgStatus);
                                if (processMultipleSend)
                                {
                                    failedStatuses.Add(resultMsgStatus);
                                }
                            }
                        }
                        else if (myServiceMessage.Protocol == "SMPP")
                        {
                            List<SmppMessageStatus> smppResults = null;
                            // Only EndpointNotFoundException is caught for SMPP. Any other
                            // exception leaves DoWork and ends the loop, so the batches still
                            // queued are not sent. BackgroundWorker then passes the exception to
                            // RunWorkerCompleted, which reports it as an error status and logs.
                            try
                            {
                                smppResults = pagingProxy.SendMessagePageSMPP(myServiceMessage);
                            }
                            catch (EndpointNotFoundException)
                            {
                                // The 9000 code set here is the case that SmppToGenericStatus maps
                                // to ErrorGeneralServiceRequired with a "Could not connect"
                                // description, replacing the description written in this block.
                                smppResults = new List<SmppMessageStatus>();
                                foreach (ServiceMessageRecipient recipient in myServiceMessage.Recipient)
                                {
                                    SmppMessageStatus serviceStatus = new SmppMessageStatus();
                                    serviceStatus.DateTime = DateTime.Now;
                                    serviceStatus.ContactID = recipient.ContactID;
                                    serviceStatus.SmppMessaegIdentifier = String.Empty;
                                    serviceStatus.SmppMessageStatusCode = SmppMessageStatusType.ProtocolError;
                                    serviceStatus.CommandStatusCode = 9000;
                                    serviceStatus.Description = string.Format("Send page failed, unable to connect to {0} Paging Server.", "ZALVERO");
                                    serviceStatus.Source = this.ToString();
                                    smppResults.Add(serviceStatus);
                                    WriteItSpecial("SendMessage", String.Format("Send page failed, unable to connect to {0} Paging Server.", "ZALVERO"));
                                }
                            }

                            foreach (SmppMessageStatus smppStatus in smppResults)
                            {
                                // Reset for each result, so a failure from the previous status
                                // cannot carry over to this one.
                                processMultipleSend = false;
                                resultMsgStatus = new MessageStatus();

                                resultMsgStatus.DateTime = smppStatus.DateTime;
                                resultMsgStatus.Description = smppStatus.Description;
                                resultMsgStatus.MessageID = smppStatus.MessageID;
                                resultMsgStatus.ServiceAddress = myServiceMessage.Address;
                                resultMsgStatus.ServiceID = myServiceMessage.ServiceID;
                                resultMsgStatus.ServicePort = myServiceMessage.Port.ToString();
                                resultMsgStatus.ServiceProtocol = myServiceMessage.Protocol;
                                resultMsgStatus.ServiceReturnAddress = myServiceMessage.SenderReturnAddress;
                                resultMsgStatus.Source = smppStatus.Source;
                                SmppToGenericStatus(smppStatus, ref resultMsgStatus, ref processMultipleSend);

                                foreach (ServiceMessageRecipient recipient in myServiceMessage.Recipient)
                                {
                                    if (recipient.ContactID == smppStatus.ContactID)
                                    {
                                        resultMsgStatus.ContactSendMode = (MessageTransmissionModeType)Enum.Parse(typeof(MessageTransmissionModeType), recipient.SendMode);
                                        resultMsgStatus.ServiceSeqNumber = recipient.SeqNumber;
                                        // Unlike the SMTP branch, ContactID is copied only when a
                                        // recipient matches. An SMPP result for an unknown contact
                                        // keeps the default ContactID and cannot trigger a
                                        // follow-up.
                                        resultMsgStatus.ContactID = smppStatus.ContactID;
                                        break;
                                    }
                                }
                                _Worker.ReportProgress(0, resultMsgStatus);
                                if (processMultipleSend)
                                {
                                    failedStatuses.Add(resultMsgStatus);
                                }
                            }
                        }
                        // Every status of this batch that counted as failed and came from a
                        // ConcurrentServices contact queues a follow-up for that contact.
                        foreach (MessageStatus failedStatus in failedStatuses.Where(f => f.ContactSendMode == MessageTransmissionModeType.ConcurrentServices))
                        {
                            // Follow-ups try the contact's service with the next sequence number.
                            // Example: a ConcurrentServices contact whose first-listed service has
                            // SequenceNumber 1, and who also has services 2 and 3, is first sent
                            // only through 1. If that fails, 2 is queued; if 2 fails, 3 is queued.
                            // A failure on 3 finds no service 4 and the chain ends.
                            foreach (MessageContact iMessageContact in this._ThisPagingMessage.Contacts)
                            {
                                if (iMessageContact.ID == failedStatus.ContactID)
                                {
                                    // ServiceSeqNumber was copied from the matched recipient. A
                                    // non-numeric value makes int.Parse throw, which ends DoWork
                                    // with an error.
                                    int seqNumber = int.Parse(failedStatus.ServiceSeqNumber) + 1;
                                    foreach (MessageContactService iMessContactService in iMessageContact.Services)
                                    {
                                        if (iMessContactService.SequenceNumber == seqNumber)
                                        {
                                            // Each follow-up is built on the worker thread, with
                                            // its own service-details query, and holds only this
                                            // one recipient.
                                            ServiceMessage anotherServiceMessage = MakeBasicServiceMessage(iMessContactService.ID, this._ThisPagingMessage);
                                            ServiceMessageRecipient anotherServiceMessageRecipient = new ServiceMessageRecipient();
                                            anotherServiceMessageRecipient.ContactID = iMessageContact.ID;
                                            anotherServiceMessageRecipient.UserID = iMessContactService.UserID;
                                            anotherServiceMessageRecipient.SendMode = iMessageContact.TransmissionMode.ToString();
                                            anotherServiceMessageRecipient.SeqNumber = iMessContactService.SequenceNumber.ToString();
                                            anotherServiceMessage.Recipient.Add(anotherServiceMessageRecipient);
                                            myServiceMessages.Enqueue(anotherServiceMessage);
                                        }
                                    }
                                }
                            }
                        }
                    }
                };
                // Runs through the worker's captured synchronization context, not on the DoWork
                // thread. Worker results are added to the shared collection here, in the order
                // they were reported.
                _Worker.ProgressChanged += (s, args) =>
                {
                    MessageStatus newMessageStatus = (MessageStatus)args.UserState;
                    _MessageStatusCollection.Add(newMessageStatus);
                    if (this.PagingStatusChanged != null)
                    {
                        this.PagingStatusChanged.Invoke(this, new PagingStatusEventArgs(newMessageStatus));
                    }
                };
                // Always adds one final status and then logs the message together with the whole
                // status collection. Any exception in this handler is only written to the special
                // log, so it never reaches the synchronization context.
                _Worker.RunWorkerCompleted += (s, args) =>
                {
                    try
                    {
                        MessageStatus myMessageStatus = new MessageStatus();
                        if (this._ThisPagingMessage != null)
                        {
                            myMessageStatus.MessageID = this._ThisPagingMessage.ID;
                        }
                        else
                        {
                            WriteItSpecial("SendMessage", "_ThisPagingMessage.ID is Null");
                        }
                        myMessageStatus.DateTime = DateTime.Now;
                        myMessageStatus.Source = this.ToString();
                        // The finish status reuses InformationBegun; only its description tells it
                        // apart from the start status.
                        myMessageStatus.Status = MessageStatusType.InformationBegun;
                        myMessageStatus.SeverityLevel = MessageStatusSeverityType.Informational;
                        myMessageStatus.Description = "Finished sending message(s).";
                        if (args.Error != null)
                        {
                            myMessageStatus.Status = MessageStatusType.Unknown;
                            myMessageStatus.SeverityLevel = MessageStatusSeverityType.Error;
                            // The count is taken after the failing batch was dequeued, so it
                            // counts only batches never attempted. Example: with four batches
                            // queued and an exception while sending the second, "2 batch(es) not
                            // sent" is reported.
                            myMessageStatus.Description = string.Format("Sending stopped by an unexpected error; {0} batch(es) not sent - {1}", this.myServiceMessages.Count, args.Error.Message);
                            WriteItSpecial("_Worker.DoWork", "Error: " + args.Error.ToString());
                        }
                        if (this._MessageStatusCollection != null)
                        {
                            _MessageStatusCollection.Add(myMessageStatus);
                        }
                        else
                        {
                            WriteItSpecial("SendMessage", "_MessageStatusCollection is Null");
                        }
                        if (PagingStatusChanged != null)
                        {
                            PagingStatusChanged(this, new PagingStatusEventArgs(myMessageStatus));
                        }

                        if (this.myMessageDAL != null)
                        {
                            // myMessage is the SendMessage parameter, captured by this lambda, and
                            // the same object as _ThisPagingMessage. The log therefore covers this
                            // call's message with every status collected so far.
                            this.myMessageDAL.LogMessage(myMessage, this._MessageStatusCollection);
                        }
                        else
                        {
                            WriteItSpecial("SendMessage", "myMessageDAL is Null");
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteItSpecial("_Worker.RunWorkerCompleted", "Error: " + ex.ToString());
                    }
                };
                // If the worker fails to start, the failure is only written to the special log. No
                // status is raised and LogMessage is not called.
                try
                {
                    _Worker.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    WriteItSpecial("_Worker.RunWorkerAsync", "Error: " + ex.ToString());
                }
            }
            catch (Exception ex)
            {
                // Every exception during setup ends here. It is reported as an error status
                // through PagingStatusChanged, and the caller sees no exception.
                WriteItSpecial("SendMessage", "Error: " + ex.ToString());
                MessageStatus errorStatus = new MessageStatus();
                if (this._ThisPagingMessage != null)
                {
                    errorStatus.MessageID = this._ThisPagingMessage.ID;
                }
                errorStatus.DateTime = DateTime.Now;
                errorStatus.Source = this.ToString();
                errorStatus.Status = MessageStatusType.Unknown;
                errorStatus.SeverityLevel = MessageStatusSeverityType.Error;
                errorStatus.Description = string.Format("Unexpected error while preparing the message(s) - {0}", ex.Message);
                // Adding here also makes the collection non-empty, which matters for the check
                // before sending in any later SendMessage call on this instance.
                _MessageStatusCollection.Add(errorStatus);
                if (PagingStatusChanged != null)
                {
                    PagingStatusChanged(this, new PagingStatusEventArgs(errorStatus));
                }
            }

            }

        #endregion

        #region Private Methods

            /// <summary>
            /// Builds a list of recipients for each service. A SequentialService contact appears
            /// under every one of its services; a ConcurrentServices contact appears only under its
            /// first-listed service, and later ones are reached through follow-ups. Example: A
            /// sequential with S1 and S2, and B concurrent with S2 and S3, give S1:[A] and
            /// S2:[A,B]. Keys are kept sorted with the default string comparer, so batches go out
            /// in service-ID order.
            /// </summary>
            private SortedList<string, List<ServiceMessageRecipient>> MakeListOfServices(ObservableCollection<MessageContact> pageContacts)
            {
                SortedList<string, List<ServiceMessageRecipient>> pageServices = new SortedList<string, List<ServiceMessageRecipient>>();
                foreach (MessageContact iMessageContact in pageContacts)
                {
                    foreach (MessageContactService iMessageContactService in iMessageContact.Services)
                    {
                        if (!pageServices.ContainsKey(iMessageContactService.ID))
                        {
                            List<ServiceMessageRecipient> newServiceMessageRecipietList = new List<ServiceMessageRecipient>();
                            pageServices.Add(iMessageContactService.ID, newServiceMessageRecipietList);
                        }
                        ServiceMessageRecipient newServiceMessageRecipiet = new ServiceMessageRecipient();
                        newServiceMessageRecipiet.ContactID = iMessageContact.ID;
                        newServiceMessageRecipiet.UserID = iMessageContactService.UserID;
                        newServiceMessageRecipiet.SendMode = iMessageContact.TransmissionMode.ToString();
                        newServiceMessageRecipiet.SeqNumber = iMessageContactService.SequenceNumber.ToString();
                        pageServices[iMessageContactService.ID].Add(newServiceMessageRecipiet);
                        // The break comes after the first service is added, so a concurrent
                        // contact gets exactly one recipient entry here, at the sequence number of
                        // that service.
                        if (iMessageContact.TransmissionMode == MessageTransmissionModeType.ConcurrentServices)
                        {
                            break;
                        }
                    }
                }
                return pageServices;
            }

            /// <summary>
            /// Opens its own MessageDAL for the page's server and database and reads service
            /// details from fixed columns 2 to 12 of the first row. When no row is found, only the
            /// IDs, text, subject and an empty recipient list are set. DoWork then drops such a
            /// batch because its Protocol matches neither branch.
            /// </summary>
            private ServiceMessage MakeBasicServiceMessage(string serviceID, Zalvero.DataModel.Message.Message thisPage)
            {
                MessageDAL myDAL = new MessageDAL(thisPage.User.ServerName, thisPage.User.DatabaseName, this._quasaLin);
                ServiceMessage thisServiceMessage = new ServiceMessage();
                thisServiceMessage.Recipient = new List<ServiceMessageRecipient>();

                thisServiceMessage.ServiceID = serviceID;
                thisServiceMessage.MessageID = thisPage.ID;
                thisServiceMessage.MessageText = thisPage.Text;
                thisServiceMessage.Subject = thisPage.Subject;

                DataSet serviceData = myDAL.GetServiceDetails(serviceID);
                if (((serviceData != null) && (serviceData.Tables[0].Rows.Count > 0)))
                {
                    DataRow serviceDetail = serviceData.Tables[0].Rows[0];
                    thisServiceMessage.Protocol = (serviceDetail[2]).ToString();
                    thisServiceMessage.AccountName = (serviceDetail[3]).ToString();
                    thisServiceMessage.AccountPassword = (serviceDetail[4]).ToString();
                    thisServiceMessage.Address = (serviceDetail[5]).ToString();
                    // Port and maximum length use int.Parse, so a blank or non-numeric value
                    // throws. During setup the outer catch of SendMessage reports it; inside a
                    // follow-up it ends DoWork with an error.
                    thisServiceMessage.Port = int.Parse(serviceDetail[6].ToString());
                    thisServiceMessage.IsSSLRequired = ZalveroStringToBool(serviceDetail[7].ToString());
                    thisServiceMessage.IsLongMessageSupported = ZalveroStringToBool(serviceDetail[8].ToString());
                    thisServiceMessage.MaximumMessageLength = int.Parse(serviceDetail[9].ToString());
                    // Column 11 supplies both the sender domain and the return address, each only
                    // when the page's own value is null or empty.
                    if (String.IsNullOrEmpty(thisPage.SenderDomain))
                    {
                        thisServiceMessage.SenderDomain = EMailDomainFromAddress(serviceDetail[11].ToString());
                    }
                    if (String.IsNullOrEmpty(thisPage.SenderReturnAddress))
                    {
                        thisServiceMessage.SenderReturnAddress = serviceDetail[11].ToString();
                    }
                    // A blank column 12 means no per-session limit. int.MaxValue is never reached
                    // in practice, so all of the service's recipients go into one batch.
                    if (serviceDetail[12].ToString().Trim() != string.Empty)
                    {
                        thisServiceMessage.MaximumMessagePerSession = int.Parse(serviceDetail[12].ToString());
                    }
                    else
                    {
                        thisServiceMessage.MaximumMessagePerSession = int.MaxValue;
                    }
                }
                return thisServiceMessage;
            }

            /// <summary>
            /// Looks only at the first character: "Yes", "y" and "True" give true; "N", "0" and "
            /// Y", with its leading space, give false. An empty string gives false. A null value
            /// throws at the Length check.
            /// </summary>
            private Boolean ZalveroStringToBool(string value)
            {
                if (value.Length == 0) return false;
                string tmpValue = value.Substring(0, 1);
                if ((tmpValue == "Y") ||
                    (tmpValue == "y") ||
                    (tmpValue == "T") ||
                    (tmpValue == "t"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Returns everything after the first '@'. Example: "user@host" gives "host". A string
            /// ending in "@" gives an empty string, and one without "@" also gives an empty string.
            /// </summary>
            private string EMailDomainFromAddress(string eMailAddress)
            {
                string emailDomain = string.Empty;
                int index = eMailAddress.IndexOf("@");
                if (index >= 0)
                {
                    emailDomain = eMailAddress.Substring(index += 1);
                }
                return emailDomain;
            }

            /// <summary>
            /// Builds a text with To, From and Subject headers, then a blank line, then the trimmed
            /// body prefixed with "~~". A batch with more than one recipient gets the literal
            /// "&lt;Recipient list&gt;" as its To value instead of any address.
            /// </summary>
            private string MessageToEMailFormat(ServiceMessage serviceMessage)
            {
                string addressList;
                if (serviceMessage.Recipient.Count > 1)
                {
                    addressList = "<Recipient list>";
                }
                else
                {
                    // Recipient[0] exists because every queued batch holds at least one recipient.
                    addressList = serviceMessage.Recipient[0].UserID;
                }

                string posibleCellAddress = serviceMessage.MessageText.Trim();

                return
                    string.Format("To: {0}\r\nFrom: {1}\r\nSubject: {2}\r\n\r\n~~{3}"
                    , addressList
                    , serviceMessage.SenderReturnAddress
                    , serviceMessage.Subject
                    , posibleCellAddress);
            }

            /// <summary>
            /// Every branch sets sendMsgFailed; only MessageSent counts as success.
            /// ErrorGeneralServiceRequired sets only the severity, so Status keeps whatever value
            /// the MessageStatus already had.
            /// </summary>
            private void SmtpToGenericStatus(SmtpMessageStatus smtpStatus, ref MessageStatus newStatus, ref Boolean sendMsgFailed)
            {
                switch (smtpStatus.Status)
                {
                    case SmtpMessageStatusType.MessageSent:
                        newStatus.Status = MessageStatusType.Accepted;
                        newStatus.SeverityLevel = MessageStatusSeverityType.Informational;
                        sendMsgFailed = false;
                        break;
                    case SmtpMessageStatusType.ErrorSmtpUnexpectedMsgRelay:
                        newStatus.Status = MessageStatusType.ErrorUnexpectedMessageRelay;
                        newStatus.SeverityLevel = MessageStatusSeverityType.Warning;
                        sendMsgFailed = true;
                        break;
                    case SmtpMessageStatusType.ErrorSmtpNoUserMailbox:
                        newStatus.Status = MessageStatusType.ErrorInvalidDestinationAddress;
                        newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                        sendMsgFailed = true;
                        break;
                    case SmtpMessageStatusType.ErrorSmtpServiceNotAvailable:
                        newStatus.Status = MessageStatusType.ErrorInvalidRemoteService;
                        newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                        sendMsgFailed = true;
                        break;
                    case SmtpMessageStatusType.ErrorSmtpSyntaxError:
                        newStatus.Status = MessageStatusType.ErrorContactIDRequired;
                        newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                        sendMsgFailed = true;
                        break;
                    case SmtpMessageStatusType.ErrorSmtpRemoteServiceError:
                        newStatus.Status = MessageStatusType.ErrorInvalidRemoteServiceClientSystemConfig;
                        newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                        sendMsgFailed = true;
                        break;
                    case SmtpMessageStatusType.ErrorGeneralServiceRequired:
                        newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                        sendMsgFailed = true;
                        break;
                    default:
                        newStatus.Status = MessageStatusType.Unknown;
                        newStatus.SeverityLevel = MessageStatusSeverityType.Unknown;
                        sendMsgFailed = true;
                        break;
                }
            }

            /// <summary>
            /// Delivered, Accepted and Enroute count as success; every other code counts as
            /// failure. Scheduled shares the ProtocolError path, so it is also decided by
            /// CommandStatusCode, and every case of that inner switch fails.
            /// </summary>
            private void SmppToGenericStatus(SmppMessageStatus smppStatus, ref MessageStatus newStatus, ref Boolean sendMsgFailed)
            {
                switch (smppStatus.SmppMessageStatusCode)
                {
                    case SmppMessageStatusType.Delivered:
                    case SmppMessageStatusType.Accepted:
                        newStatus.Status = MessageStatusType.Accepted;
                        newStatus.SeverityLevel = MessageStatusSeverityType.Informational;
                        sendMsgFailed = false;
                        break;
                    case SmppMessageStatusType.Enroute:
                        newStatus.Status = MessageStatusType.Envelopedates;
                        newStatus.SeverityLevel = MessageStatusSeverityType.Informational;
                        sendMsgFailed = false;
                        break;
                    case SmppMessageStatusType.Scheduled:
                    case SmppMessageStatusType.ProtocolError:
                        // Most cases replace the service's description with a fixed text. The
                        // 10001 case keeps the description that came with the result.
                        switch (smppStatus.CommandStatusCode)
                        {
                            case 10:
                                newStatus.Status = MessageStatusType.ErrorInvalidRemoteServiceClientSystemConfig;
                                newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                                newStatus.Description = "SMPP Invalid Source Address";
                                sendMsgFailed = true;
                                break;
                            case 11:
                                newStatus.Status = MessageStatusType.ErrorInvalidRemoteServiceClientSystemConfig;
                                newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                                newStatus.Description = "SMPP Invalid Destination Address";
                                sendMsgFailed = true;
                                break;
                            case 12:
                                newStatus.Status = MessageStatusType.ErrorInvalidRemoteServiceClientSystemConfig;
                                newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                                newStatus.Description = "SMPP Invalid Message ID to query status";
                                sendMsgFailed = true;
                                break;
                            case 13:
                                newStatus.Status = MessageStatusType.ErrorInvalidRemoteServiceClientSystemConfig;
                                newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                                newStatus.Description = "SMPP Bind failed (configuration error likely)";
                                sendMsgFailed = true;
                                break;
                            case 14:
                                newStatus.Status = MessageStatusType.ErrorInvalidRemoteServiceClientSystemConfig;
                                newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                                newStatus.Description = "SMPP Bind failed (password error)";
                                sendMsgFailed = true;
                                break;
                            case 9000:
                                newStatus.Status = MessageStatusType.ErrorGeneralServiceRequired;
                                newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                                newStatus.Description = string.Format("Could not connect to {0} Paging Service", "ZALVERO");
                                sendMsgFailed = true;
                                break;
                            case 10001:
                                newStatus.Status = MessageStatusType.ErrorInvalidRemoteServiceClientSystemConfig;
                                newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                                sendMsgFailed = true;
                                break;
                            default:
                                newStatus.Status = MessageStatusType.ErrorInvalidRemoteServiceClientSystemConfig;
                                newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                                // The code is printed in hexadecimal after a literal "X": a
                                // CommandStatusCode of 255 gives "XFF", followed by a trailing
                                // space.
                                newStatus.Description = string.Format("Unexpected remote service SMPP error, Command Status = X{0:X} ", smppStatus.CommandStatusCode);
                                sendMsgFailed = true;
                                break;
                        }
                        break;
                    case SmppMessageStatusType.Deleted:
                        newStatus.Status = MessageStatusType.ErrorUnexpectedMessageStatus;
                        newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                        newStatus.Description = "Unexpected message status - Deleted";
                        sendMsgFailed = true;
                        break;
                    case SmppMessageStatusType.Expired:
                        newStatus.Status = MessageStatusType.ErrorUnexpectedMessageStatus;
                        newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                        newStatus.Description = "Unexpected message status - Expired";
                        sendMsgFailed = true;
                        break;
                    case SmppMessageStatusType.Rejected:
                        newStatus.Status = MessageStatusType.ErrorUnexpectedMessageStatus;
                        newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                        newStatus.Description = "Unexpected message status - Rejected";
                        sendMsgFailed = true;
                        break;
                    case SmppMessageStatusType.Skipped:
                        newStatus.Status = MessageStatusType.ErrorUnexpectedMessageStatus;
                        newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                        newStatus.Description = "Unexpected message status - Skipped";
                        sendMsgFailed = true;
                        break;
                    case SmppMessageStatusType.Undeliverable:
                        newStatus.Status = MessageStatusType.ErrorUnexpectedMessageStatus;
                        newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                        newStatus.Description = "Unexpected message status - Undeliverable";
                        sendMsgFailed = true;
                        break;
                    default:
                        newStatus.Status = MessageStatusType.ErrorUnexpectedMessageStatus;
                        newStatus.SeverityLevel = MessageStatusSeverityType.Error;
                        // The outer default prints the enum's numeric value, so a status code that
                        // has no named case still shows up in the text.
                        newStatus.Description = string.Format("Unexpected message status code - {0}", (int)smppStatus.SmppMessageStatusCode);
                        sendMsgFailed = true;
                        break;
                }
            }

            /// <summary>
            /// A null exception, or one with an empty message, gives an empty string instead of
            /// throwing.
            /// </summary>
            private string GetExceptionMessage(Exception ex)
            {
                string exceptionMessage = string.Empty;
                if (ex != null)
                {
                    if (!string.IsNullOrEmpty(ex.Message))
                    {
                        exceptionMessage = ex.Message;
                    }
                }
                return exceptionMessage;
            }

            /// <summary>
            /// Collects only the inner exceptions, from outermost to innermost; the exception
            /// passed in is not included. Exception.ToString already contains the inner chain, so
            /// with A wrapping B wrapping C the result is B's text, which includes C, followed by
            /// C's text again. A null argument throws.
            /// </summary>
            private string GetExceptionSummary(Exception ex)
            {
                StringBuilder summary = new StringBuilder();
                while (ex.InnerException != null)
                {
                    summary.AppendLine(ex.InnerException.ToString());
                    ex = ex.InnerException;
                }
                return summary.ToString();
            }
        #endregion

        #region Private IDispose Implementation

            /// <summary>
            /// Disposes the DAL and tells the garbage collector to skip finalization for this
            /// object.
            /// </summary>
            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// The disposing flag is not consulted. The DAL is disposed at most once, because the
            /// field is cleared and _disposed blocks repeat calls.
            /// </summary>
            protected internal void Dispose(Boolean disposing)
            {
                if (!this._disposed)
                {
                    if (this.myMessageDAL != null)
                    {
                        this.myMessageDAL.Dispose();
                        this.myMessageDAL = null;
                    }
                }
                this._disposed = true;
            }
        #endregion

        #region Special Logging
            /// <summary>
            /// Adds this class's module tag to the line before passing it to the public overload.
            /// </summary>
            private void WriteItSpecial(string thisMethod, string thisText)
            {
                string thisModule = " :: (MessageBusiness) - ";
                WriteItSpecial(thisModule, thisMethod, thisText);
            }

            /// <summary>
            /// Does nothing unless the marker file existed at construction. Otherwise it appends a
            /// timestamped line with the machine name to a queue, then appends up to 500 queued
            /// lines to PagingLogSpecial.txt in the application base directory.
            /// </summary>
            public void WriteItSpecial(string thisModule, string thisMethod, string thisText)
            {
                if (doSpecialLogging)
                {
                    // The oldest line is dropped once more than 500 are waiting, which keeps the
                    // queue at no more than 501 lines after the enqueue.
                    if (specialLoggingQueue.Count > 500)
                    {
                        specialLoggingQueue.Dequeue();
                    }

                    specialLoggingQueue.Enqueue(DateTime.Now.ToString() + " " + "[" + Environment.MachineName + "]" + thisModule + thisMethod + " --> " + thisText);
                    try
                    {
                        using (StreamWriter myPagingLog = new StreamWriter((System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PagingLogSpecial.txt")), true))
                        {
                            // Lines are dequeued only as they are written. If the file cannot be
                            // opened, every line stays queued and is retried on the next call.
                            // Lines written before a failure partway through are not written
                            // again.
                            for (int i = 500; i > 0; i--)
                            {
                                if (specialLoggingQueue.Count < 1)
                                {
                                    break;
                                }
                                myPagingLog.WriteLine(((string)specialLoggingQueue.Dequeue()));
                            }
                        }
                    }
                    catch (System.IO.IOException)
                    {
                        // Do nothing.  Logging is just freaking out on some systems.
                    }
                    catch (Exception)
                    {
                        // Do nothing.  Logging is just freaking out on some systems.
                    }
                }
            }
        #endregion
    }
}
