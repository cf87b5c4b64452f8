/*
 * Reads messaging setup from record files and writes logs of sent messages. The setup covers
 * contacts, services, groups and automatic situations. Each file is reached through a DALC object
 * built from a _quasaLin.DataFilePath path and the logged-in ID. The contact and group-contact
 * DALCs and the lookup manager are created in the constructor and shared by calls until Dispose;
 * the other DALCs are opened inside a call and closed or disposed before it returns. After the
 * first GetActiveContactList call, contact records are cached in memory, and GetContactRecord then
 * reads that cache instead of the file. Results come back either as single-table DataSets of
 * string columns built by createDataSet, or as lists of model objects. Most failures are rethrown
 * as a plain Exception whose message names the method, with the cause as InnerException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Linq;
using Zalvero.DataModel.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Business.Common;
using Zalvero.DataModel.Message;
using System.IO;


namespace Zalvero.DataAccess.Message
{
    /// <summary>
    /// Holds open file handles for contacts and group contacts, so a caller should Dispose it when
    /// finished. The finalizer releases the same objects if the caller does not.
    /// </summary>
    public class MessageDAL : IDisposable
    {

        /// <summary>
        /// Column names used in the DataSets that the Get methods return. Callers read row values
        /// by these strings, so changing a value changes the column name a caller has to look up.
        /// </summary>
        public const string cAccountFromAddress = @"AccountFromAddress";
        public const string cAccountName = @"AccountName";
        public const string cAccountPassword = @"AccountPassword";
        public const string cActiveYN = @"ActiveYN";
        public const string cAddress = @"Address";
        public const string cAorI = @"AorI";
        public const string cAutomaticSendYN = @"AutomaticSendYN";
        public const string cBarracks = @"Barracks";
        public const string cCallReason = @"CallReason";
        public const string cContactGrpStat = @"ContactGrpStat";
        public const string cContactID = @"ContactID";
        public const string cContactName = @"ContactName";
        public const string cCreatedDate = @"CreatedDate";
        public const string cCreatedID = @"CreatedID";
        public const string cCreatedTime = @"CreatedTime";
        public const string cDescription = @"Description";
        public const string cDisplayName = @"DisplayName";
        public const string cExclusiveYN = @"ExclusiveYN";
        public const string cFD = @"FD";
        public const string cGroupID = @"GroupID";
        public const string cId = @"ID";
        public const string cJur = @"Jur";
        public const string cLongMessagesYN = @"LongMessagesYN";
        public const string cMaximumMsgLength = @"MaximumMsgLength";
        public const string cModifiedDate = @"ModifiedDate";
        public const string cModifiedID = @"ModifiedID";
        public const string cModifiedTime = @"ModifiedTime";
        public const string cMsgPerSession = @"MsgPerSession";
        public const string cOfficerID = @"OfficerID";
        public const string cPagingID = @"PagingID";
        public const string cPorF = @"PorF";
        public const string cPort = @"Port";
        public const string cProtocol = @"Protocol";
        public const string cSendMode = @"SendMode";
        public const string cSequenceNumber = @"SequenceNumber";
        public const string cServiceID = @"ServiceID";
        public const string cStiteNumber = @"SiteNumber";
        public const string cSRA = @"SRA";
        public const string cSslRequired = @"SslRequired";
        public const string cTroop = @"Troop";
        public const string cUserID = @"UserID";
        public const string cUserPassword = @"UserPassword";
        /// <summary>
        /// Source of the data file paths, the logged-in ID used to open every DALC, and the
        /// department agency code read in the constructor.
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// Contact file handle, opened once in the constructor. GetActiveContactList uses it to
        /// fill the cache, and GetContactRecord reads through it while the cache is still empty.
        /// </summary>
        private MsgCntctDALC msgCntctDALC;
        /// <summary>
        /// Group-contact file handle, opened once in the constructor and shared by GetGroupContacts
        /// and GetGroupList.
        /// </summary>
        private MsgGrpCDALC msgGrpCDALC;
        /// <summary>
        /// Set at the end of Dispose(bool), so a second call skips the release block.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Turned on in the constructor when a marker file exists in the application base
        /// directory; otherwise it stays false.
        /// </summary>
        bool doSpecialLogging = false;

        /// <summary>
        /// Reads code tables. Group IDs and their descriptions come from its "MG" table under the
        /// agency code.
        /// </summary>
        LookupDataManager _lookupDataManager;

        private Queue specialLoggingQueue = new Queue();

        /// <summary>
        /// Builds the shared handles in a fixed order: contacts, group contacts, lookup manager,
        /// then the agency code. Any exception from opening a file or reading the agency here
        /// reaches the caller unwrapped, because the constructor catches nothing.
        /// </summary>
        public MessageDAL(string databaseHost, string databaseName, QuasaLin quasaLin)
        {
            // Only the presence of the marker file matters; its contents are never read.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DoSpecialLogging.ON")))
            {
                doSpecialLogging = true;
            }

            _quasaLin = quasaLin;
            msgCntctDALC = new MsgCntctDALC(_quasaLin.DataFilePath("MSGCNTCT"), _quasaLin.LoggedInID, true);
            msgGrpCDALC = new MsgGrpCDALC(_quasaLin.DataFilePath("MSGGRPC"), _quasaLin.LoggedInID, true);
            _lookupDataManager = new LookupDataManager(_quasaLin);
            // Overwrites the empty default set by the field initializer. Every later lookup call
            // passes this agency code, so a group lookup only sees codes for this agency.
            _agencyCode = _quasaLin.GetDepartmentAgency();
        }

        // Implement IDisposable.
        public void Dispose()
        {
            // Releases the shared handles first, then tells the GC that the finalizer no longer
            // needs to run for this instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes each of the three shared objects that is still non-null and nulls it. A
        /// repeated call, or a later finalizer run, therefore finds nothing to release. The same
        /// release runs whether the call comes from Dispose or from the finalizer.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (msgCntctDALC != null)
                {
                    msgCntctDALC.Dispose();
                    msgCntctDALC = null;
                }
                if (_lookupDataManager != null) { _lookupDataManager.Dispose(); _lookupDataManager = null; }
                if (msgGrpCDALC != null)
                {
                    msgGrpCDALC.Dispose();
                    msgGrpCDALC = null;
                }
            }
            _disposed = true;
        }

        /// <summary>
        /// Runs only when Dispose was not called first, because Dispose suppresses finalization.
        /// </summary>
        ~MessageDAL()
        {
            Dispose(false);
        }

        /// <summary>
        /// Full contact list from the last cache load. GetActiveContactList iterates over it.
        /// </summary>
        List<MsgCntct> msgCntCtList = new List<MsgCntct>();
        /// <summary>
        /// Contacts keyed by ContactID exactly as it is stored. GetContactRecord pads lookup IDs to
        /// 10 characters to match these keys. Once filled, the cache is never reloaded for the life
        /// of this instance, so contact edits made later are not seen.
        /// </summary>
        Dictionary<string, MsgCntct> msgCntCtInMemory = new Dictionary<string, MsgCntct>();

        /// <summary>
        /// Returns each contact whose ActiveYN is "Y" and that has at least one active service link
        /// to an active service. A contact is listed once even when several services qualify. For
        /// example, take contact A with links to S1 (link "N") and S2 (link "Y"), where MSGSVC
        /// marks S2 "Y": the S1 link is skipped, S2 passes, A is added, and the loop breaks. The
        /// result is an empty list, never null.
        /// </summary>
        public List<ContactForPages> GetActiveContactList()
        {
            MsgSvcC msgSvcC = null;
            MsgSvcCDALC msgSvcCDALC = null;
            MsgSvc msgSvc = null;
            MsgSvcDALC msgSvcDALC = null;
            List<MsgSvc> msgSvcList = null;
            List<ContactForPages> thisContactList = new List<ContactForPages>();

            try
            {
                MsgCntct paramMsgCntct = new MsgCntct();
                // Passed to GetList with -1 to fetch the contact records. The returned list is
                // treated as the full set and cached.
                paramMsgCntct.ContactID = "";

                //using an in memory dictionary because these files sometimes take seconds to open.
                if (msgCntCtInMemory.Count == 0)
                {
                    msgCntCtList = msgCntctDALC.GetList(paramMsgCntct, -1);
                    msgCntCtInMemory = msgCntCtList.ToDictionary(x => x.ContactID);
                }
                
                // With no contacts, the service files are never opened and the empty list is
                // returned.
                if (msgCntCtList.Count > 0)
                {
                    try
                    {
                        msgSvcC = new MsgSvcC();
                        // Both service files are opened per call. The finally block closes them
                        // whether the loop completes or throws.
                        msgSvcCDALC = new MsgSvcCDALC(_quasaLin.DataFilePath("MSGSVCC"), _quasaLin.LoggedInID, true);
                        msgSvc = new MsgSvc();
                        msgSvcDALC = new MsgSvcDALC(_quasaLin.DataFilePath("MSGSVC"), _quasaLin.LoggedInID, true);

                        Dictionary<string, string> svcDictionary = new Dictionary<string, string>();

                        // Clears the parameter record before GetList with -1, so the service list
                        // read is not narrowed by leftover field values.
                        msgSvc.tClearRec();
                        msgSvcList = msgSvcDALC.GetList(msgSvc, -1);

                        if (msgSvcList.Count > 0)
                        {
                            foreach (MsgSvc svc in msgSvcList)
                            {
                                // Maps each ServiceID, untrimmed, to its ActiveYN. A duplicate
                                // ServiceID makes Add throw, and that surfaces as the wrapped
                                // exception below.
                                svcDictionary.Add(svc.ServiceID, svc.ActiveYN);
                            }
                        }
                        
                        foreach (MsgCntct cntct in msgCntCtList)
                        {
                            // ActiveYN is compared here without trimming, so only a value that is
                            // exactly "Y" counts.
                            if (cntct.ActiveYN == "Y")
                            {
                                // With an empty service map, no service can be active, so no
                                // contact qualifies and the list stays empty.
                                if (svcDictionary.Count > 0)
                                {
                                    // The parameter record is reused for every contact, so it is
                                    // cleared before the next ContactID is set. This keeps fields
                                    // from the previous contact out of the query.
                                    msgSvcC.tClearRec();
                                    msgSvcC.ContactID = cntct.ContactID;
                                    foreach (MsgSvcC svcc in msgSvcCDALC.GetList(msgSvcC, 0))
                                    {
                                        // ContainsKey guards the indexer, so a link to a ServiceID
                                        // missing from MSGSVC is skipped instead of throwing
                                        // KeyNotFoundException.
                                        if (svcc.ActiveYN == "Y" && svcDictionary.ContainsKey(svcc.ServiceID) && svcDictionary[svcc.ServiceID] == "Y")
                                        {
                                            ContactForPages thisContactForPages = new ContactForPages();
                                            thisContactForPages.ID = cntct.ContactID;
                                            thisContactForPages.DisplayName = cntct.DisplayName.Trim();
                                            thisContactList.Add(thisContactForPages);
                                            thisContactForPages = null;
                                            // Stops at the first qualifying service so the contact
                                            // is added only once.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure inside the service work, including the duplicate-key case,
                        // is wrapped here. The outer catch then wraps it again, so callers see the
                        // MsgCntct message outermost with this one as its inner exception.
                        throw new Exception("Error opening MsgSvcC DALC in GetContactServices", e);
                    }
                    finally
                    {
                        // Closes the files with CloseFile instead of Dispose. These DALCs are
                        // created fresh on each call, so nothing carries over to the next one.
                        if (msgSvcCDALC != null) msgSvcCDALC.CloseFile();
                        if (msgSvcDALC != null) msgSvcDALC.CloseFile();
                        msgSvcC = null;
                        msgSvcCDALC = null;
                    }
                }

            }
            catch (Exception e)
            {
                throw new Exception("Error opening MsgCntct DALC in GetActiveContactList", e);
            }
            return thisContactList;
           
        }

        /// <summary>
        /// Returns one ContactID column listing the contacts tied to an automatic situation. The
        /// DataSet is returned even when no rows match, so the method never returns null.
        /// </summary>
        public DataSet GetAutoContacts(string paramAutoID)
        {

            List<string> lstColumns = new List<string>();
            lstColumns.Add(cContactID);
            DataSet testDataSet = createDataSet(lstColumns);

            try
            {
                using (MsgAutCDALC msgAutCDALC = new MsgAutCDALC(_quasaLin.DataFilePath("MSGAUTC"), _quasaLin.LoggedInID, true))
                {
                    MsgAutC paramMsgAutC = new MsgAutC();
                    paramMsgAutC.AutoID = paramAutoID;
                    // Rows returned by GetList with 1 are filtered again by the trimmed comparison
                    // below. Only rows whose AutoID equals the argument, ignoring surrounding
                    // spaces, reach the result.
                    foreach (MsgAutC thisContact in msgAutCDALC.GetList(paramMsgAutC, 1))
                    {
                        if (thisContact.AutoID.Trim() == paramAutoID.Trim())
                        {
                            DataRow thisRow = testDataSet.Tables[0].NewRow();
                            thisRow[cContactID] = thisContact.ContactID.Trim();
                            testDataSet.Tables[0].Rows.Add(thisRow);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error opening MsgAutC DALC in GetAutoContacts", e);
            }
            return testDataSet;
        }

        /// <summary>
        /// Same pattern as GetAutoContacts, applied to the group file: one GroupID column holding
        /// the groups tied to the automatic situation.
        /// </summary>
        public DataSet GetAutoGroups(string paramAutoID)
        {
            List<string> lstColumns = new List<string>();
            lstColumns.Add(cGroupID);
            DataSet testDataSet = createDataSet(lstColumns);

            try
            {
                using (MsgAutGDALC msgAutGDALC = new MsgAutGDALC(_quasaLin.DataFilePath("MSGAUTG"), _quasaLin.LoggedInID, true))
                {
                    MsgAutG paramMsgAutG = new MsgAutG();
                    paramMsgAutG.AutoID = paramAutoID;
                    // Only rows whose trimmed AutoID equals the trimmed argument are copied out;
                    // the others are skipped.
                    foreach (MsgAutG thisGroup in msgAutGDALC.GetList(paramMsgAutG, 1))
                    {
                        if (thisGroup.AutoID.Trim() == paramAutoID.Trim())
                        {
                            DataRow thisRow = testDataSet.Tables[0].NewRow();
                            thisRow[cGroupID] = thisGroup.GroupID.Trim();
                            testDataSet.Tables[0].Rows.Add(thisRow);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error opening MsgAutG DALC in GetAutoGroups", e);
            }
            return testDataSet;
        }

        /// <summary>
        /// Returns a one-row DataSet for the contact, or null when no record is found. Callers must
        /// tell null (unknown contact) apart from a DataSet. The record comes from the cache when
        /// it is loaded and from the contact file otherwise.
        /// </summary>
        public DataSet GetContact(string contactID)
        {
            List<string> lstColumns = new List<string>();
            lstColumns.Add(cContactID);
            lstColumns.Add(cOfficerID);
            lstColumns.Add(cDisplayName);
            lstColumns.Add(cSendMode);
            lstColumns.Add(cPorF);
            DataSet testDataSet = createDataSet(lstColumns);

            try
            {

                // Whether this reads the cache or the file depends on whether GetActiveContactList
                // has already run on this instance.
                MsgCntct thisContact = GetContactRecord(contactID);

                if (thisContact != null)
                {
                    DataRow thisRow = testDataSet.Tables[0].NewRow();
                    thisRow[cContactID] = thisContact.ContactID.Trim();
                    thisRow[cOfficerID] = thisContact.OfficerID.Trim();
                    thisRow[cDisplayName] = thisContact.DisplayName.Trim();
                    thisRow[cSendMode] = thisContact.SendMode.Trim();
                    thisRow[cPorF] = thisContact.PorF.Trim();
                    testDataSet.Tables[0].Rows.Add(thisRow);
                }
                else
                {
                    // A missing contact gives null, not an empty table.
                    testDataSet = null;
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error opening MsgCntct DALC in GetContact", e);
            }
            return testDataSet;
        }

        /// <summary>
        /// Returns the active services for a contact with their credentials. The result is null
        /// when the contact does not exist, and an empty-table DataSet when the contact exists but
        /// is inactive. Each row needs both an active link in MSGSVCC and an active record in
        /// MSGSVC. For example, a link to S3 whose MSGSVC record is "N" is dropped, and a link to a
        /// ServiceID with no MSGSVC record fails the Get and is dropped.
        /// </summary>
        public DataSet GetContactServices(string contactID)
        {
            List<string> lstColumns = new List<string>();
            lstColumns.Add(cSequenceNumber);
            lstColumns.Add(cServiceID);
            lstColumns.Add(cUserID);
            lstColumns.Add(cUserPassword);
            DataSet testDataSet = createDataSet(lstColumns);

            try
            {

                MsgCntct thisContact = GetContactRecord(contactID);

                if (thisContact != null)
                {
                    if (thisContact.ActiveYN.Trim() == "Y")
                    {
                        MsgSvcC msgSvcC = null;
                        MsgSvcCDALC msgSvcCDALC = null;
                        MsgSvc msgSvc = null;
                        MsgSvcDALC msgSvcDALC = null;
                        try
                        {
                            msgSvcC = new MsgSvcC();
                            msgSvcCDALC = new MsgSvcCDALC(_quasaLin.DataFilePath("MSGSVCC"), _quasaLin.LoggedInID, true);
                            msgSvc = new MsgSvc();
                            msgSvcDALC = new MsgSvcDALC(_quasaLin.DataFilePath("MSGSVC"), _quasaLin.LoggedInID, true);


                            msgSvcC.tClearRec();
                            // The search key is the trimmed ID, and each returned row is checked
                            // again with trimmed values before use.
                            msgSvcC.ContactID = contactID.Trim();
                            foreach (MsgSvcC thisSvc in msgSvcCDALC.GetList(msgSvcC, 0))
                            {
                                if (thisSvc.ContactID.Trim() == contactID.Trim())
                                {
                                    if (thisSvc.ActiveYN.Trim() == "Y")
                                    {
                                        // msgSvc is reused as the Get target. Clearing it first
                                        // stops fields from the previous service from remaining
                                        // when the next read fills it.
                                        msgSvc.tClearRec();
                                        msgSvc.ServiceID = thisSvc.ServiceID.Trim();
                                        // On success, Get fills msgSvc with the stored record, so
                                        // the ActiveYN checked next belongs to the service just
                                        // read.
                                        if (msgSvcDALC.Get(ref msgSvc, 0))
                                        {
                                            if (msgSvc.ActiveYN.Trim() == "Y")
                                            {
                                                DataRow thisRow = testDataSet.Tables[0].NewRow();
                                                thisRow[cSequenceNumber] = thisSvc.SequenceNumber.Trim();
                                                thisRow[cServiceID] = thisSvc.ServiceID.Trim();
                                                thisRow[cUserID] = thisSvc.UserID.Trim();
                                                thisRow[cUserPassword] = thisSvc.UserPassword.Trim();
                                                testDataSet.Tables[0].Rows.Add(thisRow);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // This message is wrapped again by the outer catch, the same way as in
                            // GetActiveContactList.
                            throw new Exception("Error opening MsgSvcC DALC in GetContactServices", e);
                        }
                        finally
                        {
                            if (msgSvcCDALC != null) msgSvcCDALC.CloseFile();
                            if (msgSvcDALC != null) msgSvcDALC.CloseFile();
                            msgSvcC = null;
                            msgSvcCDALC = null;
                        }
                    }
                }
                else
                {
                    // The null return is reserved for an unknown contact; an inactive contact
                    // falls through and returns the empty DataSet instead.
                    testDataSet = null;
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error opening MsgCntct DALC in GetContactServices", e);
            }
            return testDataSet;
        }

        /// <summary>
        /// Lists the contacts in a group. The group-contact rows come from the shared handle, and
        /// each contact is looked up through GetContactRecord. A member is listed only when its
        /// contact record exists and is active. The membership's own ActiveYN goes into
        /// ContactGrpStat, so inactive memberships still appear, with "N". An unknown group yields
        /// an empty table.
        /// </summary>
        public DataSet GetGroupContacts(string GroupID)
        {
            List<string> lstColumns = new List<string>();
            lstColumns.Add(cContactID);
            lstColumns.Add(cContactName);
            lstColumns.Add(cContactGrpStat);
            DataSet testDataSet = createDataSet(lstColumns);

            try
            {
                MsgGrpC paramMsgGrpC = new MsgGrpC();
                paramMsgGrpC.GroupID = GroupID.Trim();

                // Uses the handle opened in the constructor, so this method does not open or close
                // any file.
                List<MsgGrpC> msgGrpCList = msgGrpCDALC.GetList(paramMsgGrpC, 0);

                try
                {
                    
                    foreach (MsgGrpC thisGrpContact in msgGrpCList)
                    {
                        // Rows from GetList with 0 are kept only when their trimmed GroupID equals
                        // the trimmed argument.
                        if (thisGrpContact.GroupID.Trim() == GroupID.Trim())
                        {
                            // The ContactID is passed as stored. In cache mode GetContactRecord
                            // pads it to 10 characters before the dictionary lookup.
                            MsgCntct thisContact = GetContactRecord(thisGrpContact.ContactID);

                            if (thisContact != null)
                            {
                                if (thisContact.ActiveYN.Trim() == "Y")
                                {
                                    DataRow thisRow = testDataSet.Tables[0].NewRow();
                                    thisRow[cContactID] = thisContact.ContactID.Trim();
                                    thisRow[cContactName] = thisContact.DisplayName.Trim();
                                    // The membership flag is copied as-is; membership rows are not
                                    // filtered on it.
                                    thisRow[cContactGrpStat] = thisGrpContact.ActiveYN.Trim();
                                    testDataSet.Tables[0].Rows.Add(thisRow);
                                }
                            }

                        }
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("Error with MsgCntct DALC in GetGroupContacts", e);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error opening MsgGrpC DALC in GetGroupContacts", e);
            }

            return testDataSet;
        }

        /// <summary>
        /// Returns the description of a group code from the "MG" lookup table, or an empty string
        /// for a blank ID. The Trim runs before the try, so a null GroupID throws
        /// NullReferenceException unwrapped.
        /// </summary>
        public string GetGroupDetail(string GroupID)
        {
            string groupDescription = string.Empty;

            GroupID = GroupID.Trim();

            // Whitespace-only input is trimmed to empty above and returns "" without a lookup
            // call.
            if (string.IsNullOrWhiteSpace(GroupID)) return groupDescription;


            try
            {
                // The code is looked up in the NameAndId table "MG" under the agency code read at
                // construction.
                groupDescription = _lookupDataManager.GetDescriptionFromCode(LookupTableType.NameAndId, "MG", GroupID, _agencyCode);
            }
            catch (Exception e)
            {
                throw new Exception("Error calling lookupDataManager.GetDescriptionFromCode with table 'MG' and code '" + GroupID + "' in GetGroupDetail", e);
            }
            return groupDescription;
        }

        /// <summary>
        /// Builds the list of groups to offer. A group is included only when its "MG" lookup code
        /// has AorI "A" and at least one of its membership rows has ActiveYN "Y". For example, take
        /// code G1 with AorI "A" and member rows ("N", "Y"): G1 is added once, with its
        /// description. A code whose members are all "N", or that has no member rows, is left out.
        /// A null lookup result gives an empty list.
        /// </summary>
        public List<Group> GetGroupList()
        {
            List<Group> thisGroupList = new List<Group>();

            try
            {
                MsgGrpC thisMsgGrpC = new MsgGrpC();

                // The lookup result is null-checked below; a null collection gives an empty list
                // instead of an exception.
                var msgGrpCodesCollection = _lookupDataManager.GetLookupRecords(LookupTableType.NameAndId, "MG", _agencyCode);

                if (msgGrpCodesCollection != null)
                {
                    foreach (Mpscodes thisMpsCode in msgGrpCodesCollection)
                    {
                        // Set before AorI and KeyCode are read, so the comparisons below work on
                        // the record as this setting presents it.
                        thisMpsCode.AutoTrimFields = true;
                        if (thisMpsCode.AorI == "A")
                        {
                            // The parameter record is shared across codes and cleared each time,
                            // so only the new GroupID drives the query.
                            thisMsgGrpC.tClearRec();
                            thisMsgGrpC.GroupID = thisMpsCode.KeyCode;
                            List<MsgGrpC> msgGrpCList = msgGrpCDALC.GetList(thisMsgGrpC, 1);
                            if (msgGrpCList.Count > 0)
                            {
                                foreach (MsgGrpC thisGroup in msgGrpCList)
                                {
                                    if (thisGroup.ActiveYN == "Y")
                                    {
                                        Group addGroup = new Group();
                                        addGroup.ID = thisMpsCode.KeyCode;
                                        // Each added group triggers a second lookup through
                                        // GetGroupDetail to fetch its description.
                                        addGroup.DisplayName = GetGroupDetail(addGroup.ID);
                                        thisGroupList.Add(addGroup);
                                        addGroup = null;
                                        // One active member is enough, and breaking here stops the
                                        // group from being added twice.
                                        break;
                                    }
                                }
                            }
                            msgGrpCList = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error opening MsgGrp DALC in GetGroupList", e);
            }
            return thisGroupList;
        }

        /// <summary>
        /// Returns one row with the full settings of a service, including account credentials, or
        /// null when the ServiceID is not found. The file is opened and disposed within the call.
        /// </summary>
        public DataSet GetServiceDetails(string ServiceID)
        {
            List<string> lstColumns = new List<string>();
            lstColumns.Add(cServiceID);
            lstColumns.Add(cDisplayName);
            lstColumns.Add(cProtocol);
            lstColumns.Add(cAccountName);
            lstColumns.Add(cAccountPassword);
            lstColumns.Add(cAddress);
            lstColumns.Add(cPort);
            lstColumns.Add(cSslRequired);
            lstColumns.Add(cLongMessagesYN);
            lstColumns.Add(cMaximumMsgLength);
            lstColumns.Add(cActiveYN);
            lstColumns.Add(cAccountFromAddress);
            lstColumns.Add(cMsgPerSession);
            DataSet testDataSet = createDataSet(lstColumns);
            try
            {
                using (MsgSvcDALC msgSvcDALC = new MsgSvcDALC(_quasaLin.DataFilePath("MSGSVC"), _quasaLin.LoggedInID, true))
                {

                    MsgSvc paramMsgSvc = new MsgSvc();
                    paramMsgSvc.ServiceID = ServiceID;
                    // On success, Get overwrites paramMsgSvc with the stored record, and the row
                    // below is filled from that record.
                    if (msgSvcDALC.Get(ref paramMsgSvc, 0))
                    {
                        DataRow thisRow = testDataSet.Tables[0].NewRow();
                        thisRow[cServiceID] = paramMsgSvc.ServiceID.Trim();
                        thisRow[cDisplayName] = paramMsgSvc.DisplayName.Trim();
                        thisRow[cProtocol] = paramMsgSvc.Protocol.Trim();
                        thisRow[cAccountName] = paramMsgSvc.AccountName.Trim();
                        thisRow[cAccountPassword] = paramMsgSvc.AccountPassword.Trim();
                        thisRow[cAddress] = paramMsgSvc.Address.Trim();
                        thisRow[cPort] = paramMsgSvc.Port.Trim();
                        // The SslRequired column is filled from the record's SSLRequiredYN field.
                        thisRow[cSslRequired] = paramMsgSvc.SSLRequiredYN.Trim();
                        thisRow[cLongMessagesYN] = paramMsgSvc.LongMessagesYN.Trim();
                        thisRow[cMaximumMsgLength] = paramMsgSvc.MaximumMsgLength.Trim();
                        thisRow[cActiveYN] = paramMsgSvc.ActiveYN.Trim();
                        thisRow[cAccountFromAddress] = paramMsgSvc.AccountFromAddress.Trim();
                        thisRow[cMsgPerSession] = paramMsgSvc.MsgPerSession.Trim();
                        testDataSet.Tables[0].Rows.Add(thisRow);
                    }
                    else
                    {
                        testDataSet = null;
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error opening MsgSvc DALC in GetServiceDetails", e);
            }
            return testDataSet;
        }

        /// <summary>
        /// Finds the single exclusive situation for a call and returns the first match in a fixed
        /// priority order. The order is: call reason with jurisdiction and site, then call reason
        /// with FD, then call reason with SRA, then call reason with jurisdiction and a blank site.
        /// A candidate must be a MSGAUTCR row with the same call reason whose MSGAUTO record is
        /// active and exclusive. A match also sets myParams.IsSituationAutomatic. The result is
        /// null for an empty call reason, an empty MSGAUTCR, or no match.
        /// </summary>
        public Situation GetSituationExclusive(NewPageParameters myParams)
        {
            if (string.IsNullOrEmpty(myParams.CallReason)) return null;

            MsgAutCR paramMsgAutCR = new MsgAutCR();
            List<MsgAutCR> thisMsgAutCRList = new List<MsgAutCR>();

            try
            {
                using (MsgAutoDALC msgAutoDALC = new MsgAutoDALC(_quasaLin.DataFilePath("MSGAUTO"), _quasaLin.LoggedInID, true))
                {
                    MsgAuto thisMsgAuto = new MsgAuto();
                    try
                    {
                        using (MsgAutCRDALC msgAutCRDALC = new MsgAutCRDALC(_quasaLin.DataFilePath("MSGAUTCR"), _quasaLin.LoggedInID, true))
                        {
                            // GetList with -1 on a fresh parameter record; every check below scans
                            // this list.
                            thisMsgAutCRList = msgAutCRDALC.GetList(paramMsgAutCR, -1);
                        }
                        // Returning here still disposes msgAutoDALC through the enclosing using.
                        if (thisMsgAutCRList.Count < 1) return null;
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Error opening MsgAutC DALC in GetSituationExclusive", e);
                    }

                    // All three call fields must be present. When the site is missing, the
                    // jurisdiction-only check at the end can still match, but only a row with a
                    // blank SiteNumber.
                    if (!string.IsNullOrEmpty(myParams.CallReason) && !string.IsNullOrEmpty(myParams.CallJurisdictionCode) && !string.IsNullOrEmpty(myParams.CallSiteNumber))
                    {
                        //See if CallReason, Jurisdiction and Site correspond to Exclusive
                        using (MsgAutSTDALC msgAutSTDALC = new MsgAutSTDALC(_quasaLin.DataFilePath("MSGAUTST"), _quasaLin.LoggedInID, true))
                        {
                            MsgAutST paramMsgAutST = new MsgAutST();
                            foreach (MsgAutCR thisCR in thisMsgAutCRList)
                            {
                                if (thisCR.CallReason.Trim() == myParams.CallReason.Trim())
                                {
                                    thisMsgAuto.tClearRec();
                                    thisMsgAuto.ID = thisCR.AutoID.Trim();
                                    // && short-circuits, so the flags are read only after Get has
                                    // filled thisMsgAuto for this AutoID.
                                    if (msgAutoDALC.Get(ref thisMsgAuto, 0) &&
                                        thisMsgAuto.ActiveYN.Trim() == "Y" &&
                                        thisMsgAuto.ExclusiveYN.Trim() == "Y")
                                    {
                                        try
                                        {
                                            paramMsgAutST.tClearRec();
                                            paramMsgAutST.AutoID = thisCR.AutoID.Trim();
                                            foreach (MsgAutST thisST in msgAutSTDALC.GetList(paramMsgAutST, 1))
                                            {
                                                if (thisST.AutoID.Trim() == thisCR.AutoID.Trim() &&
                                                    thisST.Jur.Trim() == myParams.CallJurisdictionCode.Trim() &&
                                                    thisST.SiteNumber.Trim() == myParams.CallSiteNumber.Trim())
                                                {
                                                    //Found the only viable exlusive situation
                                                    Situation foundExclusiveSituation = new Situation();
                                                    foundExclusiveSituation.Description = thisMsgAuto.Description.Trim();
                                                    foundExclusiveSituation.ID = thisMsgAuto.ID.Trim();
                                                    foundExclusiveSituation.IsActive = true;
                                                    // AutomaticSendYN goes through DbStringToBool, so
                                                    // values such as "Y", "T" or "1" all mean automatic.
                                                    foundExclusiveSituation.IsAutomatic = DbStringToBool(thisMsgAuto.AutomaticSendYN.ToString());
                                                    // This changes the caller's parameter object as well
                                                    // as filling the returned Situation.
                                                    myParams.IsSituationAutomatic = foundExclusiveSituation.IsAutomatic;
                                                    foundExclusiveSituation.IsExclusive = DbStringToBool(thisMsgAuto.ExclusiveYN.ToString());
                                                    return foundExclusiveSituation;
                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            // Every catch nested inside this method is itself
                                            // inside the outer try. The caller therefore sees the
                                            // MsgAuto message outermost, with this one as its
                                            // inner exception.
                                            throw new Exception("Error opening MsgAutST DALC in GetSituationExclusive", e);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //See if CallReason and FD correspond to Exclusive
                    if (!string.IsNullOrEmpty(myParams.CallReason) && !string.IsNullOrEmpty(myParams.CallFD))
                    {
                        // Second priority: used only when no jurisdiction-and-site match returned
                        // earlier.
                        using (MsgAutFDDALC msgAutFDDALC = new MsgAutFDDALC(_quasaLin.DataFilePath("MSGAUTFD"), _quasaLin.LoggedInID, true))
                        {
                            MsgAutFD paramMsgAutFD = new MsgAutFD();
                            foreach (MsgAutCR thisCR in thisMsgAutCRList)
                            {
                                if (thisCR.CallReason.Trim() == myParams.CallReason.Trim())
                                {
                                    thisMsgAuto.tClearRec();
                                    thisMsgAuto.ID = thisCR.AutoID.Trim();
                                    if (msgAutoDALC.Get(ref thisMsgAuto, 0) &&
                                        thisMsgAuto.ActiveYN.Trim() == "Y" &&
                                        thisMsgAuto.ExclusiveYN.Trim() == "Y")
                                    {
                                        try
                                        {
                                            paramMsgAutFD.tClearRec();
                                            paramMsgAutFD.AutoID = thisCR.AutoID.Trim();
                                            foreach (MsgAutFD thisFD in msgAutFDDALC.GetList(paramMsgAutFD, 1))
                                            {
                                                // Requires the FD row to belong to this AutoID and
                                                // to equal the call's FD after trimming.
                                                if (thisFD.AutoID.Trim() == thisCR.AutoID.Trim() &&
                                                    thisFD.FD.Trim() == myParams.CallFD.Trim())
                                                {
                                                    //Found the only viable exlusive situation
                                                    Situation foundExclusiveSituation = new Situation();
                                                    foundExclusiveSituation.Description = thisMsgAuto.Description.Trim();
                                                    foundExclusiveSituation.ID = thisMsgAuto.ID.Trim();
                                                    foundExclusiveSituation.IsActive = true;
                                                    foundExclusiveSituation.IsAutomatic = DbStringToBool(thisMsgAuto.AutomaticSendYN.ToString());
                                                    myParams.IsSituationAutomatic = foundExclusiveSituation.IsAutomatic;
                                                    foundExclusiveSituation.IsExclusive = DbStringToBool(thisMsgAuto.ExclusiveYN.ToString());
                                                    return foundExclusiveSituation;
                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            throw new Exception("Error opening MsgAutFD DALC in GetSituationExclusive", e);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //See if CallReason and SRA correspond to Exclusive
                    if (!string.IsNullOrEmpty(myParams.CallReason) && !string.IsNullOrEmpty(myParams.CallSra))
                    {
                        // Third priority: runs only when the site and FD checks found nothing.
                        using (MsgAutSRDALC msgAutSRDALC = new MsgAutSRDALC(_quasaLin.DataFilePath("MSGAUTSR"), _quasaLin.LoggedInID, true))
                        {
                            MsgAutSR paramMsgAutSR = new MsgAutSR();
                            foreach (MsgAutCR thisCR in thisMsgAutCRList)
                            {
                                if (thisCR.CallReason.Trim() == myParams.CallReason.Trim())
                                {
                                    thisMsgAuto.tClearRec();
                                    thisMsgAuto.ID = thisCR.AutoID.Trim();
                                    if (msgAutoDALC.Get(ref thisMsgAuto, 0) &&
                                        thisMsgAuto.ActiveYN.Trim() == "Y" &&
                                        thisMsgAuto.ExclusiveYN.Trim() == "Y")
                                    {
                                        try
                                        {
                                            paramMsgAutSR.tClearRec();
                                            paramMsgAutSR.AutoID = thisCR.AutoID.Trim();
                                            foreach (MsgAutSR thisSR in msgAutSRDALC.GetList(paramMsgAutSR, 1))
                                            {
                                                // The SRA must equal the call's SRA after trimming;
                                                // a blank SRA row does not count as a wildcard here.
                                                if (thisSR.AutoID.Trim() == thisCR.AutoID.Trim() &&
                                                    thisSR.SRA.Trim() == myParams.CallSra.Trim())
                                                {
                                                    //Found the only viable exlusive situation
                                                    Situation foundExclusiveSituation = new Situation();
                                                    foundExclusiveSituation.Description = thisMsgAuto.Description.Trim();
                                                    foundExclusiveSituation.ID = thisMsgAuto.ID.Trim();
                                                    foundExclusiveSituation.IsActive = true;
                                                    foundExclusiveSituation.IsAutomatic = DbStringToBool(thisMsgAuto.AutomaticSendYN.ToString());
                                                    myParams.IsSituationAutomatic = foundExclusiveSituation.IsAutomatic;
                                                    foundExclusiveSituation.IsExclusive = DbStringToBool(thisMsgAuto.ExclusiveYN.ToString());
                                                    return foundExclusiveSituation;
                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            throw new Exception("Error opening MsgAutSR DALC in GetSituationExclusive", e);
                                        }
                                    }
                                }
                            }
                        }
                    }


                    //See if CallReason and Jurisdiction correspond to Exclusive with generic Site
                    if (!string.IsNullOrEmpty(myParams.CallReason) && !string.IsNullOrEmpty(myParams.CallJurisdictionCode))
                    {
                        // Last priority: the jurisdiction must match and the row's SiteNumber must
                        // be blank. For example, a call with Jur "J1" and site "5" that found no
                        // exact site row can still match a row with Jur "J1" and site "".
                        MsgAutST paramMsgAutST = new MsgAutST();
                        using (MsgAutSTDALC msgAutSTDALC = new MsgAutSTDALC(_quasaLin.DataFilePath("MSGAUTST"), _quasaLin.LoggedInID, true))
                        {
                            foreach (MsgAutCR thisCR in thisMsgAutCRList)
                            {
                                if (thisCR.CallReason.Trim() == myParams.CallReason.Trim())
                                {
                                    thisMsgAuto.tClearRec();
                                    thisMsgAuto.ID = thisCR.AutoID.Trim();
                                    if (msgAutoDALC.Get(ref thisMsgAuto, 0) &&
                                        thisMsgAuto.ActiveYN.Trim() == "Y" &&
                                        thisMsgAuto.ExclusiveYN.Trim() == "Y")
                                    {
                                        try
                                        {
                                            paramMsgAutST.tClearRec();
                                            paramMsgAutST.AutoID = thisCR.AutoID.Trim();
                                            foreach (MsgAutST thisST in msgAutSTDALC.GetList(paramMsgAutST, 1))
                                            {
                                                if (thisST.AutoID.Trim() == thisCR.AutoID.Trim() &&
                                                    thisST.Jur.Trim() == myParams.CallJurisdictionCode.Trim() &&
                                                    thisST.SiteNumber.Trim() == string.Empty)
                                                {
                                                    //Found the only viable exlusive situation
                                                    Situation foundExclusiveSituation = new Situation();
                                                    foundExclusiveSituation.Description = thisMsgAuto.Description.Trim();
                                                    foundExclusiveSituation.ID = thisMsgAuto.ID.Trim();
                                                    foundExclusiveSituation.IsActive = true;
                                                    foundExclusiveSituation.IsAutomatic = DbStringToBool(thisMsgAuto.AutomaticSendYN.ToString());
                                                    myParams.IsSituationAutomatic = foundExclusiveSituation.IsAutomatic;
                                                    foundExclusiveSituation.IsExclusive = DbStringToBool(thisMsgAuto.ExclusiveYN.ToString());
                                                    return foundExclusiveSituation;
                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            throw new Exception("Error opening MsgAutST DALC in GetSituationExclusive", e);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // Catches errors from opening MSGAUTO and every rethrown inner error, so every
                // failure in this method surfaces under this message.
                throw new Exception("Error opening MsgAuto DALC in GetSituationExclusive", e);
            }

            return null;
        }

        /// <summary>
        /// Collects every active non-exclusive situation that fits the call. Stages are tested in
        /// order: call reason, then jurisdiction/site, then SRA, then FD. A later stage is tested
        /// only when the earlier ones matched. Each stage needs at least one active row for the
        /// AutoID whose value equals the call's value or is blank, so a blank value acts as a
        /// wildcard. An automation with no rows in any one of the files is excluded. The result is
        /// an empty list when nothing fits.
        /// </summary>
        public List<Situation> GetSituationMerged(NewPageParameters myParams)
        {
            List<Situation> thisSituationList = new List<Situation>();
            bool isCallReasonMatch = false;
            bool isSRAMatch = false;
            bool isJurMatch = false;
            bool isFDMatch = false;

            MsgAuto paramMsgAuto = new MsgAuto();
            MsgAutoDALC msgAutoDALC = null;
            try
            {
                // The five files are opened one after another, each with its own message naming
                // the file that failed to open.
                msgAutoDALC = new MsgAutoDALC(_quasaLin.DataFilePath("MSGAUTO"), _quasaLin.LoggedInID, true);
            }
            catch (Exception e)
            {
                throw new Exception("Error opening MsgAuto DALC in GetSituationMerged", e);
            }

            MsgAutCR paramMsgAutCR = new MsgAutCR();
            MsgAutCRDALC msgAutCRDALC = null;
            try
            {
                msgAutCRDALC = new MsgAutCRDALC(_quasaLin.DataFilePath("MSGAUTCR"), _quasaLin.LoggedInID, true);
            }
            catch (Exception e)
            {
                throw new Exception("Error opening MsgAutCR DALC in GetSituationMerged", e);
            }

            MsgAutSR paramMsgAutSR = new MsgAutSR();
            MsgAutSRDALC msgAutSRDALC = null;
            try
            {
                msgAutSRDALC = new MsgAutSRDALC(_quasaLin.DataFilePath("MSGAUTSR"), _quasaLin.LoggedInID, true);
            }
            catch (Exception e)
            {
                throw new Exception("Error opening MsgAutSR DALC in GetSituationMerged", e);
            }

            MsgAutST paramMsgAutST = new MsgAutST();
            MsgAutSTDALC msgAutSTDALC = null;
            try
            {
                msgAutSTDALC = new MsgAutSTDALC(_quasaLin.DataFilePath("MSGAUTST"), _quasaLin.LoggedInID, true);
            }
            catch (Exception e)
            {
                throw new Exception("Error opening MsgAutST DALC in GetSituationMerged", e);
            }

            MsgAutFD paramMsgAutFD = new MsgAutFD();
            MsgAutFDDALC msgAutFDDALC = null;
            try
            {
                msgAutFDDALC = new MsgAutFDDALC(_quasaLin.DataFilePath("MSGAUTFD"), _quasaLin.LoggedInID, true);
            }
            catch (Exception e)
            {
                throw new Exception("Error opening MsgAutFD DALC in GetSituationMerged", e);
            }

            // Only a finally guards the main loop, so exceptions raised during matching, such as a
            // null myParams field reaching a Trim, reach the caller unwrapped.
            try
            {
            //first find all active and mergable situations
            paramMsgAuto.tClearRec();
            foreach (MsgAuto thisMsgAuto in msgAutoDALC.GetList(paramMsgAuto, -1))
            {
                // ExclusiveYN must be exactly "N" after trimming; a blank or any other value
                // leaves the situation out of the merge.
                if (thisMsgAuto.ActiveYN.Trim() != "Y" || thisMsgAuto.ExclusiveYN.Trim() != "N") continue;
                // The flags are reset for each situation so that a match from the previous one
                // cannot carry over.
                isCallReasonMatch = false;
                isSRAMatch = false;
                isJurMatch = false;
                isFDMatch = false;
                paramMsgAutCR.tClearRec();
                paramMsgAutCR.AutoID = thisMsgAuto.ID.Trim();
                foreach (MsgAutCR thisMsgCr in msgAutCRDALC.GetList(paramMsgAutCR, 1))
                {
                    if (thisMsgCr.ActiveYN.Trim() == "Y")
                    {
                        // A blank CallReason on an active row matches any call reason.
                        if (thisMsgCr.CallReason.Trim() == myParams.CallReason.Trim() ||
                            thisMsgCr.CallReason.Trim() == string.Empty)
                        {
                            isCallReasonMatch = true;
                            break;
                        }
                    }
                }
                if (isCallReasonMatch)
                {
                    paramMsgAutST.tClearRec();
                    paramMsgAutST.AutoID = thisMsgAuto.ID.Trim();
                    foreach (MsgAutST thisMsgSt in msgAutSTDALC.GetList(paramMsgAutST, 1))
                    {
                        if (thisMsgSt.ActiveYN.Trim() == "Y")
                        {
                            // Taken together, these three tests accept an active row when its Jur
                            // equals the call's or is blank and its SiteNumber equals the call's
                            // or is blank. For example, with a call of J1/5: the row (J1, "")
                            // passes the first test, ("", 5) passes the second, and (J1, 5) passes
                            // the third. The row (J2, 5) fails all three.
                            if (thisMsgSt.Jur.Trim() == myParams.CallJurisdictionCode.Trim() ||
                                thisMsgSt.Jur.Trim() == string.Empty)
                            {
                                if (thisMsgSt.SiteNumber.Trim() == string.Empty)
                                {
                                    isJurMatch = true;
                                    break;
                                }
                            }
                            if (thisMsgSt.SiteNumber.Trim() == myParams.CallSiteNumber.Trim() ||
                                thisMsgSt.SiteNumber.Trim() == string.Empty)
                            {
                                if (thisMsgSt.Jur.Trim() == string.Empty)
                                {
                                    isJurMatch = true;
                                    break;
                                }
                            }
                            if (thisMsgSt.Jur.Trim() == myParams.CallJurisdictionCode.Trim() ||
                                thisMsgSt.Jur.Trim() == string.Empty)
                            {
                                if (thisMsgSt.SiteNumber.Trim() == myParams.CallSiteNumber.Trim() ||
                                    thisMsgSt.SiteNumber.Trim() == string.Empty)
                                {
                                    isJurMatch = true;
                                }
                            }
                        }
                        // Stops at the first accepted row, including one accepted by the third
                        // test, which does not break on its own.
                        if (isJurMatch) break;
                    }
                }
                if (isCallReasonMatch)
                {
                    if (isJurMatch)
                    {
                        paramMsgAutSR.tClearRec();
                        paramMsgAutSR.AutoID = thisMsgAuto.ID.Trim();
                        foreach (MsgAutSR thisMsgAutSR in msgAutSRDALC.GetList(paramMsgAutSR, 1))
                        {
                            if (thisMsgAutSR.ActiveYN.Trim() == "Y")
                            {
                                // An active row with a blank SRA accepts every call SRA.
                                if (thisMsgAutSR.SRA.Trim() == myParams.CallSra.Trim() ||
                                    thisMsgAutSR.SRA.Trim() == string.Empty)
                                {
                                    isSRAMatch = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                if (isCallReasonMatch)
                {
                    if (isJurMatch)
                    {
                        if (isSRAMatch)
                        {
                            paramMsgAutFD.tClearRec();
                            paramMsgAutFD.AutoID = thisMsgAuto.ID.Trim();
                            foreach (MsgAutFD thisMsgAutFD in msgAutFDDALC.GetList(paramMsgAutFD, 1))
                            {
                                if (thisMsgAutFD.ActiveYN.Trim() == "Y")
                                {
                                    // An active row with a blank FD accepts every call FD; the FD
                                    // stage is the final condition for inclusion.
                                    if (thisMsgAutFD.FD.Trim() == myParams.CallFD.Trim() ||
                                        thisMsgAutFD.FD.Trim() == string.Empty)
                                    {
                                        isFDMatch = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                if (isCallReasonMatch)
                {
                    if (isJurMatch)
                    {
                        if (isSRAMatch)
                        {
                            if (isFDMatch)
                            {
                                Situation thisSituation = new Situation();
                                thisSituation.ID = thisMsgAuto.ID.Trim();
                                thisSituation.Description = thisMsgAuto.Description.Trim();
                                thisSituation.IsAutomatic = DbStringToBool(thisMsgAuto.AutomaticSendYN.Trim());
                                // Overwritten for each added situation, so after the loop the
                                // caller's flag holds the AutomaticSendYN of the last situation
                                // added.
                                myParams.IsSituationAutomatic = DbStringToBool(thisMsgAuto.AutomaticSendYN.Trim());
                                thisSituation.IsActive = true;
                                thisSituation.IsExclusive = false;
                                thisSituationList.Add(thisSituation);
                            }
                        }
                    }
                }
            }
            }
            finally
            {
                // Disposes all five files whether the loop completes or throws.
                if (msgAutoDALC != null) msgAutoDALC.Dispose();
                if (msgAutCRDALC != null) msgAutCRDALC.Dispose();
                if (msgAutSRDALC != null) msgAutSRDALC.Dispose();
                if (msgAutSTDALC != null) msgAutSTDALC.Dispose();
                if (msgAutFDDALC != null) msgAutFDDALC.Dispose();
            }

            
            return thisSituationList;
        }

        /// <summary>
        /// Writes a sent message as one MSGPAGE header record plus one MSGPAGES record per status
        /// entry. It returns false if the header insert or any status insert does not return
        /// SUCCESS. Status inserts stop at the first failure, and rows already written are not
        /// removed. An empty status collection writes only the header and returns true.
        /// </summary>
        public bool LogMessage(Zalvero.DataModel.Message.Message thisMessage, System.Collections.ObjectModel.Collection<MessageStatus> thisStatusCollection)
        {
            try
            {

                using (MsgPageDALC msgPageDALC = new MsgPageDALC(_quasaLin.DataFilePath("MSGPAGE"), _quasaLin.LoggedInID, true, BtrFileMode.INP, -1, " "))
                {
                    MsgPage paramMsgPage = new MsgPage();
                    paramMsgPage.tClearRec();
                    paramMsgPage.MessageID = thisMessage.ID.ToString();
                    paramMsgPage.MessageType = thisMessage.Type.ToString();
                    // CreateTime is split into three text fields using the patterns yyyyMMdd, HHmm
                    // and ss. For example, a time of 09:05:07 is stored as "0905" and "07".
                    paramMsgPage.MsgCreateDate = thisMessage.CreateTime.ToString(@"yyyyMMdd");
                    paramMsgPage.MsgCreateTime = thisMessage.CreateTime.ToString(@"HHmm");
                    paramMsgPage.MsgCreateSeconds = thisMessage.CreateTime.ToString(@"ss");
                    paramMsgPage.OfficerID = thisMessage.User.UserId.ToString();
                    paramMsgPage.Subject = string.Empty;
                    paramMsgPage.VarPortion = thisMessage.Text.ToString();
                    // Status rows are written only after the header insert succeeds, so a status
                    // never exists without its header.
                    if (msgPageDALC.Insert(ref paramMsgPage) == BtrStatus.SUCCESS)
                    {
                        try
                        {
                            using (MsgPageSDALC msgPageSDALC = new MsgPageSDALC(_quasaLin.DataFilePath("MSGPAGES"), _quasaLin.LoggedInID, true, BtrFileMode.INP, -1, " "))
                            {
                                MsgPageS paramMsgPageS = new MsgPageS();
                                foreach (MessageStatus thisStatus in thisStatusCollection)
                                {
                                    // The record is reused for every status, so clearing it keeps
                                    // values from the previous status out of the next insert.
                                    paramMsgPageS.tClearRec();
                                    paramMsgPageS.MessageID = thisMessage.ID.ToString();
                                    paramMsgPageS.ContactID = thisStatus.ContactID.ToString();
                                    paramMsgPageS.ContactSendMode = thisStatus.ContactSendMode.ToString();
                                    paramMsgPageS.SeverityLevel = thisStatus.SeverityLevel.ToString();
                                    paramMsgPageS.StatusDate = thisStatus.DateTime.ToString(@"yyyyMMdd");
                                    paramMsgPageS.StatusTime = thisStatus.DateTime.ToString(@"HHmm");
                                    paramMsgPageS.StatusSeconds = thisStatus.DateTime.ToString(@"ss");
                                    paramMsgPageS.Source = thisStatus.Source.ToString();
                                    paramMsgPageS.StatusCode = thisStatus.Status.ToString();
                                    paramMsgPageS.ServiceID = thisStatus.ServiceID.ToString();
                                    paramMsgPageS.ServiceSeqNumber = thisStatus.ServiceSeqNumber.ToString();
                                    paramMsgPageS.ServiceProtocol = thisStatus.ServiceProtocol.ToString();
                                    paramMsgPageS.ServiceAddress = thisStatus.ServiceAddress.ToString();
                                    paramMsgPageS.ServicePort = thisStatus.ServicePort.ToString();
                                    paramMsgPageS.ServiceReturnAddress = thisStatus.ServiceReturnAddress.ToString();
                                    paramMsgPageS.VarPortion = thisStatus.Description.ToString();
                                    // Returning here still disposes msgPageSDALC and msgPageDALC
                                    // through their using blocks.
                                    if (msgPageSDALC.Insert(ref paramMsgPageS) != BtrStatus.SUCCESS)  return false;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Wrapped again by the outer catch, so the MsgPage message is
                            // outermost.
                            throw new Exception("Error with MsgPageS DALC in LogMessage", e);
                        }
                    }
                    else
                    {
                        return false;
                    }

                }
            }
            catch (Exception e)
            {
                throw new Exception("Error with MsgPage DALC in LogMessage", e);
            }
            return true;
        }

        #region Private Helper methods
        #region GetContactRecord
        /// <returns>MsGCntctObject</returns>
        private MsgCntct GetContactRecord(string contactID)
        {
            MsgCntct thisContact = null;

            if (msgCntCtInMemory.Count > 0)
            {
                // TryGetValue leaves thisContact null on a miss, which callers treat as an unknown
                // contact.
                msgCntCtInMemory.TryGetValue(contactID.PadRight(10), out thisContact);
            }
            else
            {
                thisContact = new MsgCntct();
                thisContact.ContactID = contactID;
                
                // On success, Get fills thisContact with the stored record. On failure the partly
                // built object is discarded so that null is returned.
                if (!msgCntctDALC.Get(ref thisContact, 0))
                {
                    thisContact = null;
                }
            }
            return thisContact;
        }
        #endregion
        #region DbStringToBool
        /// <summary>
        /// Interprets a flag field. The value is trimmed and upper-cased, then compared with Y,
        /// YES, TRUE, T, 1 and -1. For example, " y " becomes "Y" and gives true, while "N", "" or
        /// "2" give false. A null value throws at the Trim.
        /// </summary>
        private bool DbStringToBool(string value)
        {
            string x = value.Trim().ToUpper();
            if (x == "Y") return true;
            if (x == "YES") return true;
            if (x == "TRUE") return true;
            if (x == "T") return true;
            if (x == "1") return true;
            if (x == "-1") return true;
            return false;
        }
        #endregion
        #region createDataSet
        /// <summary>
        /// Creates a DataSet with one table whose columns are all strings, named in list order.
        /// Callers fill it through Tables[0]. An empty list yields a table with no columns. A
        /// repeated name makes Columns.Add throw DuplicateNameException.
        /// </summary>
        DataSet createDataSet(List<string> columnList)
        {
            DataSet dataSet = new DataSet();
            DataTable dataTable = dataSet.Tables.Add();

            if (columnList.Count > 0)
            {
                foreach (string thisColumn in columnList)
                {
                    dataTable.Columns.Add(thisColumn, Type.GetType(@"System.String"));
                }
            }
            return dataSet;
        }
        #endregion
        #endregion
        /// <summary>
        /// Stays empty until the constructor assigns it from _quasaLin. Every lookup call passes
        /// it.
        /// </summary>
        private string _agencyCode = string.Empty;
    }
}
