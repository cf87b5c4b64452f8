using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access layer component that provides an interface with the InspCtrl data file
    /// </summary>
    public class InspCtrlDALC : QuaveVik.Zalvero.Common.DataAccess._BaseDALC
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InspCtrlDALC" /> class, without an
        /// active loaded file.
        /// </summary>
        public InspCtrlDALC()
            : base()
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InspCtrlDALC" /> class, with the
        /// specified file loaded.  Note that <see cref="T:RecordLockedException" />s are not thrown
        /// when opening in LOCK mode.  You must confirm a successful lock using the <see cref="RecordWasLocked"/> 
        /// property.
        /// </summary>
        /// <param name="datFileName">The path\filename of the DAT file.</param>
        /// <param name="userId">The Advantage Services user id to be used by the timestamp trigger.  
        /// If not specified, the userId will default to Environment.UserName.</param>
        /// <param name="enableTimestamp">Whether or not timestamping will be enabled when updating records.</param>
        /// <param name="accessMode">The <see cref="BtrFileMode"/> the file will be opened in</param>
        /// <param name="cacheTimeout">The amount of time, in seconds, that the file will be in cache.  
        /// Specifying -1 will make the file permanent.</param>
        /// <param name="systemId">The Advantage system id to be used for timestamping records.  If not specified, 
        /// the systemId will default to Environment.UserDomainName.</param>
        /// <exception cref="System.IO.IOException">Thrown when the file cannot be opened.  
        /// <see cref="LastException"/> and <see cref="LastStatus"/> properties will be initialized.</exception>
        /// <exception cref="System.IO.FileNotFoundException">Thrown when the specified file cannot be found.</exception>
        public InspCtrlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {

            // OpenFile records its result in _btrStatus, and the checks below rely on that stored
            // value.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId); 

            // Handle error conditions requiring custom exceptions
            switch (_btrStatus) {
                case BtrStatus.Ok:
                    // Do nothing
                    break;

                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    // Every other non-Ok status is reported as an IOException that names the
                    // status. The status also stays in LastStatus.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
         }

        /// <summary>
        /// Open a data file
        /// </summary>
        /// <param name="datFileName">The data file to open</param>
        /// <param name="accessMode">Specifies if the file is to be opened NORMAL or ACCELERATED</param>
        /// <param name="cacheTimeout">Sets the cache timeout.  0 turns caching off.  -1 makes the file permanent.</param>
        /// <param name="enableTimestamp">Specifies if SQL timestamping is to be disabled.  This is used to disable 
        /// timestamping while updating RPT tables.  Usage of this parameter for non-RPT updates is not recommended.</param>
        /// <param name="userId">The user id to use for timestamping.  If this parameter is blank, the activating user is used.  
        /// Note that 2 blank spaces must be passed in this field for the Btrieve API to treat this otherwise blank field 
        /// as a non-null field.</param>
        /// <param name="systemId">The system id to use for timestamping.  If this parameter is blank, the activating user's 
        /// domain is used.  Note that 2 blank spaces must be passed in this field for the Btrieve API to treat this 
        /// otherwise blank field as a non-null field.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" /> of the operation.</returns>
        public new BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is stored as well as returned, because the constructor's checks and the
            // next Save both read it from _btrStatus.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, 
                userId, systemId,
                285,
                293,
                297,
                -1,
                304,
                312,
                316,
                -1);


            return _btrStatus;
        }

        /// <summary>
        /// Determines whether an InspCtrl record exists based on the values in the commonObject.  The commonObject will 
        /// not be modified and the currency will not be adjusted by using this method.  This is an overloaded method 
        /// that will use '=' for any key that contains a non-default (' ', '*', 0, null, etc.) value for searching.  
        /// If a key contains a key segment = ' ', '*', 0, or null, it will not be used in the search.  Therefore, if 
        /// a default initialized commonObject is passed in, the first found physical record (in key 0, segment 0 order) 
        /// will return true.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to be checked.</param>
        /// <param name="keyNumber">The key to be used for the search.</param>
        /// <returns>Returns true if there are any records matching the specifed parameters, else false.</returns>
        public bool Exists(ref InspCtrl commonObject, short keyNumber = 0)
        {
            // commonObject is passed on by ref. On a hit it is overwritten with the stored record
            // and the file is positioned there; on a miss it is cleared.
            return Get(ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Finds the <see cref="InspCtrl"/> whose key value most closely matches the values in the commonObject.  This is an 
        /// overloaded method that will use '=' for any key that contains a non-default (' ', '*', 0, null, etc.) value 
        /// for searching.  If a key contains a key segment = ' ', '*', 0, or null, it will not be used in the search.  
        /// Therefore, if a default initialized commonObject is passed in, the first found physical record (in key 0 
        /// segment 0 order) will be returned.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to find and return.</param>
        /// <param name="keyNumber">The key to be used for the search.</param>
        /// <returns>Returns true if a match was found, else false.</returns>
        public bool Get(ref InspCtrl commonObject, short keyNumber = 0)
        {
            // Any non-Ok status reads as false, whether the record was not found or the read
            // failed. Check LastStatus to tell the two apart.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Finds the <see cref="InspCtrl"/> whose key value most closely matches the values in the commonObject.  The 
        /// <see cref="InspCtrl"/> will be returned to the commonObject.  This is an overloaded method that will use '=' 
        /// for any key that contains a non-default (' ', '*', 0, null, etc.) value for searching.  If a key contains a 
        /// key segment = ' ', '*', 0, or null, it will not be used in the search.  Therefore, if a default initialized 
        /// commonObject is passed in, the first found physical record (in key 0, segment 0 order) will be returned.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to find and return.</param>
        /// <param name="keyNumber">The key to be used for the search.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" />  of the operation.</returns>
        public BtrStatus GetEqual(ref InspCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Fetches the <see cref="InspCtrl"/> referenced by the first segment of the keyNumber specified on the DAT file 
        /// and returns it in the commonObject.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to find and return.</param>
        /// <param name="keyNumber">The key to be used for the search.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" />  of the operation.</returns>
        public BtrStatus GetFirst(ref InspCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Finds the record based on the keyNumber and keyValue specified in the commonObject.  Then it returns
        /// the contents of the immediately following record in the file based on the keyNumber.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to find and return.</param>
        /// <param name="keyNumber">The key to be used for the search.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" />  of the operation.</returns>
        public BtrStatus GetGreater(ref InspCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Finds the closest greater value based on the keyNumber and keyValue specified in the commonObject.  Then it
        /// returns the contents of the found record. 
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to find and return.</param>
        /// <param name="keyNumber">The key to be used for the search.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" />  of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref InspCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Fetches the <see cref="InspCtrl"/> referenced by the last segment of the keyNumber specified on the DAT file and
        /// returns it in the commonObject.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to find and return.</param>
        /// <param name="keyNumber">The key to be used for the search.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" />  of the operation.</returns>
        public BtrStatus GetLast(ref InspCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Finds the record based on the keyNumber and keyValue specified in the commonObject.  Then it returns
        /// the contents of the immediately preceding record based on the keyNumber specfied. 
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to find and return.</param>
        /// <param name="keyNumber">The key to be used for the search.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" />  of the operation.</returns>
        public BtrStatus GetLess(ref InspCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Finds the record based on the keyNumber and keyValue specified in the commonObject.  Then it returns
        /// the contents of the immediately preceding or equal record based on the keyNumber specfied. 
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to find and return.</param>
        /// <param name="keyNumber">The key to be used for the search.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" />  of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref InspCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of records from the database, based on the specified keyNumber and a starting inspCtrl record.  
        /// If keyNumber = -1, then all of the database records are returned from the first through the last physical 
        /// record.  The commonObject passed in will not have its currency adjusted by this method.
        /// Example: GetList(commonObject, key#);
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to be used for the GetGreaterOrEqual.</param>
        /// <param name="keyNumber">The key to be used for the search.  Use -1 to get all records using GetFirst/GetNext.</param>
        /// <returns>Returns a <see cref="List{InspCtrl}"/> containing all matching records.</returns>
        public List<InspCtrl> GetList(InspCtrl commonObject, short keyNumber) {
            // Only -1 and non-negative key numbers are accepted. Anything lower is rejected before
            // the file is touched.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }
            List<InspCtrl> returnList = new List<InspCtrl>();
            bool repositionRequired = true;

            // Execute the appropriate btrieve operation
            if (keyNumber == -1) {
                // The "get all" path walks key 0 with GetFirst/GetNext, so records come back in
                // key 0 order and commonObject is never read.
                _btrStatus = _datFile.GetFirst(0);
            } else {
                // The null check is only needed here because the "get all" path never reads
                // commonObject.
                if (commonObject == null) {
                    throw new ArgumentNullException("commonObject");
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The search starts at the first record whose key is greater than or equal to the
                // values loaded from commonObject. The segments after the leading one only set
                // where the walk begins.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records come back in key order, so all matches for the leading segment sit together.
            // The loop ends at the first mismatch or at any non-Ok status, which covers end of
            // file and read errors alike. A read error therefore yields a partial list, and its
            // status is left in LastStatus.
            while (_btrStatus == BtrStatus.Ok && repositionRequired) {
                // This scratch record is only used to compare the current record's fields with the
                // filter and is disposed every pass.
                using (InspCtrl inspCtrl = new InspCtrl()) {
                    inspCtrl.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber) {
                        // -1=Get All
                        case -1: {
                            returnList.Add(GetRecordData());
                            break;
                        }
                        // 0=InspectionNum
                        case 0: {
                            // Both sides are trimmed and upper-cased, so padding and case never
                            // break a match. For example, "  ab12" matches "AB12 ".
                            if (inspCtrl.InspectionNum.Trim().ToUpper() == commonObject.InspectionNum.Trim().ToUpper()) {
                                returnList.Add(GetRecordData());
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 1=InspectionType, InspectionNum
                        case 1: {
                            if (inspCtrl.InspectionType.Trim().ToUpper() == commonObject.InspectionType.Trim().ToUpper()) {
                                returnList.Add(GetRecordData());
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 2=CallNum
                        case 2: {
                            if (inspCtrl.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper()) {
                                returnList.Add(GetRecordData());
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 3=ScheduleType, Status, InspectionNum
                        case 3: {
                            if (inspCtrl.ScheduleType.Trim().ToUpper() == commonObject.ScheduleType.Trim().ToUpper()) {
                                // Status narrows the list only when the caller filled it in. For
                                // example, ScheduleType "R" with a blank Status lists every "R"
                                // record. With Status "C", the list stops at the first "R" record
                                // whose Status is not "C", because key 3 sorts Status right after
                                // ScheduleType.
                                if (inspCtrl.Status.Trim().ToUpper() != commonObject.Status.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Status.Trim())) {
                                    repositionRequired = false;
                                } else {
                                    returnList.Add(GetRecordData());
                                }
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 4=Status, ScheduleType, InspectionNum
                        case 4: {
                            if (inspCtrl.Status.Trim().ToUpper() == commonObject.Status.Trim().ToUpper()) {
                                returnList.Add(GetRecordData());
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 5=InspectionGroup, InspectionNum
                        case 5: {
                            if (inspCtrl.InspectionGroup.Trim().ToUpper() == commonObject.InspectionGroup.Trim().ToUpper()) {
                                returnList.Add(GetRecordData());
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 6=Jur, StreetName, SiteNum, StreetNum, InspectionNum
                        case 6: {
                            if (inspCtrl.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper()) {
                                // SiteNum is an optional filter. A blank SiteNum lists every
                                // record for the Jur; a filled one ends the list at the first
                                // record whose SiteNum differs.
                                if (inspCtrl.SiteNum.Trim().ToUpper() != commonObject.SiteNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SiteNum.Trim())) {
                                    repositionRequired = false;
                                } else {
                                    returnList.Add(GetRecordData());
                                }
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 7=CompletedDate, StartedTime, InspectionNum
                        case 7: {
                            if (inspCtrl.CompletedDate.Trim().ToUpper() == commonObject.CompletedDate.Trim().ToUpper()) {
                                // StartedTime narrows the list only when it is non-blank, so a
                                // blank time lists every record with the given CompletedDate.
                                if (inspCtrl.StartedTime.Trim().ToUpper() != commonObject.StartedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StartedTime.Trim())) {
                                    repositionRequired = false;
                                } else {
                                    returnList.Add(GetRecordData());
                                }
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 8=InspectorID, InspectionNum
                        case 8: {
                            if (inspCtrl.InspectorID.Trim().ToUpper() == commonObject.InspectorID.Trim().ToUpper()) {
                                returnList.Add(GetRecordData());
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 9=Disposition, InspectionNum
                        case 9: {
                            if (inspCtrl.Disposition.Trim().ToUpper() == commonObject.Disposition.Trim().ToUpper()) {
                                returnList.Add(GetRecordData());
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 10=PaidYN, CheckNumber, InspectionNum
                        case 10: {
                            if (inspCtrl.PaidYN.Trim().ToUpper() == commonObject.PaidYN.Trim().ToUpper()) {
                                // CheckNumber narrows the list only when it is non-blank, so a
                                // blank CheckNumber lists every record with the given PaidYN.
                                if (inspCtrl.CheckNumber.Trim().ToUpper() != commonObject.CheckNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CheckNumber.Trim())) {
                                    repositionRequired = false;
                                } else {
                                    returnList.Add(GetRecordData());
                                }
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 11=FireDistrict, InspectionNum
                        case 11: {
                            if (inspCtrl.FireDistrict.Trim().ToUpper() == commonObject.FireDistrict.Trim().ToUpper()) {
                                returnList.Add(GetRecordData());
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 12=Jur, StreetNum, StreetName, StreetSuf, InspectionNum
                        case 12: {
                            if (inspCtrl.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper()) {
                                // StreetNum, StreetName and StreetSuf are optional filters checked
                                // in key order, and each is skipped when blank in commonObject.
                                // The first non-blank filter that differs ends the list.
                                if (inspCtrl.StreetNum.Trim().ToUpper() != commonObject.StreetNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetNum.Trim())) {
                                    repositionRequired = false;
                                } else if (inspCtrl.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetName.Trim())) {
                                    repositionRequired = false;
                                } else if (inspCtrl.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetSuf.Trim())) {
                                    repositionRequired = false;
                                } else {
                                    returnList.Add(GetRecordData());
                                }
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 13=SiteNum, InspectionNum
                        case 13: {
                            if (inspCtrl.SiteNum.Trim().ToUpper() == commonObject.SiteNum.Trim().ToUpper()) {
                                returnList.Add(GetRecordData());
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 14=StreetName, InspectionNum
                        case 14: {
                            if (inspCtrl.StreetName.Trim().ToUpper() == commonObject.StreetName.Trim().ToUpper()) {
                                returnList.Add(GetRecordData());
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 15=Location, InspectionNum
                        case 15: {
                            if (inspCtrl.Location.Trim().ToUpper() == commonObject.Location.Trim().ToUpper()) {
                                returnList.Add(GetRecordData());
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 16=ReInspectionOfNum, InspectionNum
                        case 16: {
                            if (inspCtrl.ReInspectionOfNum.Trim().ToUpper() == commonObject.ReInspectionOfNum.Trim().ToUpper()) {
                                returnList.Add(GetRecordData());
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 17=InspectionCompany
                        case 17: {
                            if (inspCtrl.InspectionCompany.Trim().ToUpper() == commonObject.InspectionCompany.Trim().ToUpper()) {
                                returnList.Add(GetRecordData());
                            } else { repositionRequired = false; }
                            break;
                        }
                        // 18=RecurrenceFirstInspectionNum, InspectionDate, InspectionTime, InspectionNum
                        case 18: {
                            if (inspCtrl.RecurrenceFirstInspectionNum.Trim().ToUpper() == commonObject.RecurrenceFirstInspectionNum.Trim().ToUpper()) {
                                // InspectionDate and then InspectionTime are optional filters in
                                // key order. A blank value matches any record; a filled one ends
                                // the list at the first difference.
                                if (inspCtrl.InspectionDate.Trim().ToUpper() != commonObject.InspectionDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.InspectionDate.Trim())) {
                                    repositionRequired = false;
                                } else if (inspCtrl.InspectionTime.Trim().ToUpper() != commonObject.InspectionTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.InspectionTime.Trim())) {
                                    repositionRequired = false;
                                } else {
                                    returnList.Add(GetRecordData());
                                }
                            } else { repositionRequired = false; }
                            break;
                        }
                    // This is reached only once a first record has been read. An unsupported key
                    // number on an empty file, or with nothing at or after the search value,
                    // returns an empty list instead of throwing.
                    default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // This read runs even after a mismatch has ended the list. As a result, the file
                // is left positioned past the mismatched record rather than on the last record
                // listed.
                if (keyNumber == -1) {
                    _btrStatus = _datFile.GetNext(0);
                } else {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Finds the record immediately following the commonObject.  If the data in the commonObject does not match a record 
        /// in the file, currency is lost.  Currency is preserved when this method is called.  The <see cref="InspCtrl"/> will 
        /// be returned in the commonObject.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to find and return.</param>
        /// <param name="keyNumber">The key to be used for the search.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" />  of the operation.</returns>
        public BtrStatus GetNext(ref InspCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Finds the record immediately preceding the commonObject.  If the data in the commonObject does not match a record 
        /// in the file, currency is lost.  Currency is preserved when this method is called.  The <see cref="InspCtrl"/> will 
        /// be returned in the commonObject.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to find and return.</param>
        /// <param name="keyNumber">The key to be used for the search.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" />  of the operation.</returns>
        public BtrStatus GetPrevious(ref InspCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Fetch the <see cref="InspCtrl"/> record that is "bookmarked" and return it to the commonObject.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to find and return.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" />  of the operation.</returns>
        public BtrStatus GoToBookMark(ref InspCtrl commonObject)
        {
            // Without a bookmark there is nothing to fetch. BookmarkNotSet is returned and
            // commonObject is left untouched.
            if (_datFile.BookmarkIsSet)
            {
                // The record is fetched by the saved position and key, which re-establishes
                // currency on that key for later next/previous calls.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed fetch clears commonObject, the same way a failed get does.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.BookmarkNotSet;
            
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the <see cref="InspCtrl"/> with the specified FirstKey and sets currency of the file to that
        /// record. 
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to be used for the search.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" />  of the operation.</returns>
        public BtrStatus StepFirst(ref InspCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Retrieves the <see cref="InspCtrl"/> with the specified LastKey and sets currency of the file to that
        /// record. 
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to be used for the search.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" />  of the operation.</returns>
        public BtrStatus StepLast(ref InspCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Retrieves the next logical <see cref="InspCtrl"/> and sets currency of the file to that record.  If there is not a 
        /// current logical record, nothing is returned.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to be used for the search.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" />  of the operation.</returns>
        public BtrStatus StepNext(ref InspCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Retrieves the previous logical <see cref="InspCtrl"/> and sets currency of the file to that record.  If there is not 
        /// a current logical record, nothing is returned.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to be used for the search.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" />  of the operation.</returns>
        public BtrStatus StepPrevious(ref InspCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        //================================================================================
        // Private Methods
        //================================================================================
        /// <summary>
        /// Get's a collection of data from the currently-activated record and puts it into an <see cref="InspCtrl"/>.
        /// </summary>
        /// <returns>Returns a collection of data.</returns>
        private InspCtrl GetRecordData()
        {
            InspCtrl record = new InspCtrl();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Execute a btrieve operation on the InspCtrl data file and populate the commonObject accordingly.
        /// </summary>
        /// <param name="operation">The <see cref="BtrOpCode" /> to execute.</param>
        /// <param name="commonObject">The <see cref="InspCtrl"/> that will be updated.</param>
        /// <param name="keyNumber">The key to be used for the search.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" />  of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref InspCtrl commonObject, short keyNumber = 0)
        {
            // The get operations read their search key from the record buffer, so commonObject's
            // values must be loaded before the operation runs.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Execute the appropriate btrieve operation
            switch (operation)
            {
                case BtrOpCode.GetEqual:                    _btrStatus = _datFile.GetEqual(keyNumber);                break;
                case BtrOpCode.GetFirst:                    _btrStatus = _datFile.GetFirst(keyNumber);                break;
                case BtrOpCode.GetGreater:                  _btrStatus = _datFile.GetGreater(keyNumber);              break;
                case BtrOpCode.GetGreaterOrEqual:           _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);       break;
                case BtrOpCode.GetLast:                     _btrStatus = _datFile.GetLast(keyNumber);                 break;
                case BtrOpCode.GetLess:                     _btrStatus = _datFile.GetLess(keyNumber);                 break;
                case BtrOpCode.GetLessOrEqual:              _btrStatus = _datFile.GetLessOrEqual(keyNumber);          break;
                case BtrOpCode.GetNext:                     _btrStatus = _datFile.GetNext(keyNumber);                 break;
                case BtrOpCode.GetPrevious:                 _btrStatus = _datFile.GetPrevious(keyNumber);             break;
                // The step operations ignore keyNumber and move by physical position rather than
                // by any key.
                case BtrOpCode.StepFirst:                   _btrStatus = _datFile.StepFirst();                        break;
                case BtrOpCode.StepLast:                    _btrStatus = _datFile.StepLast();                         break;
                case BtrOpCode.StepNext:                    _btrStatus = _datFile.StepNext();                         break;
                case BtrOpCode.StepPrevious:                _btrStatus = _datFile.StepPrevious();                     break;
            }

            // build a return record
            if (_btrStatus == BtrStatus.Ok)
            {
                // On success the caller's object receives the record the engine returned.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any non-Ok status the caller's object is cleared, so the search values it
                // carried are lost after a miss.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Delete the matching physical record and check for a stat 0 condition.
        /// This method will use '=' for any key that contains a non-default (' ', '*', 0, null, etc.) value for searching.  If a key contains a key 
        /// segment = ' ', '*', 0, or null, it will not be used in the search.  Therefore, if a default initialized commonObject is passed in, the 
        /// first physical record matching the specified key number will be deleted.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to locate and delete.</param>
        /// <param name="keyNumber">The key to be used for the search.</param>
        /// <returns>Returns true if successful, else false.</returns>
        public bool Delete(InspCtrl commonObject, short keyNumber = 0)
        {
            // On a miss nothing is deleted and false is returned. commonObject has already been
            // cleared by the failed lookup.
            if (Exists(ref commonObject, keyNumber))
            {
                // The delete runs straight after the successful GetEqual inside Exists, so it acts
                // on the record that lookup found.
                _btrStatus = DeleteLast();

                // Any non-Ok delete status, such as a lock held elsewhere, comes back as false.
                // The status itself stays available in LastStatus.
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Insert the values in the <see cref="InspCtrl"/> passed into the DAT file.  If the file will auto-increment, the 
        /// field will contain the new value upon return from this method.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to Insert.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" /> of the operation.</returns>
        public BtrStatus Insert(ref InspCtrl commonObject)
        {
            // The record buffer carries the values to insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                // Only a successful insert copies the buffer back, which is how an
                // auto-incremented field reaches the caller. On failure commonObject keeps the
                // values that were passed in.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Determine if a record exists that matches the key of this <see cref="InspCtrl"/> and then update or insert it 
        /// accordingly. 
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to be inserted or updated.</param>
        /// <param name="keyNumber">The key to be used for the search.</param>
        /// <returns>Returns true if successful, else false.</returns>
        public bool InsertOrUpdate(InspCtrl commonObject, short keyNumber = 0)
        {
            // Since this class modifies the currency/commonObject, create a temporary object to do the inserting or updating.
            InspCtrl tmpCtrl = new InspCtrl();
            // This step is taken before Exists runs because Exists passes commonObject by ref. Its
            // result replaces commonObject's buffer on a hit and clears it on a miss, so reading
            // from commonObject afterwards would insert or update with the found or blank values
            // instead of the caller's.
            tmpCtrl.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // The GetEqual inside Exists has just positioned the file on the matching record,
                // which the following update relies on. Any file operation placed between the two
                // would change the current record.
                return Update(ref tmpCtrl) == BtrStatus.Ok;
            }
            else
            {
                // On a miss, the original values captured above are inserted as a new record.
                return Insert(ref tmpCtrl) == BtrStatus.Ok;
            }
        }

        /// <summary>
        /// Saves a record and, when it is inserted, locks it with a multi-record lock.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to be updated.</param>
        /// <param name="keyNumber">The key to be used for the operation.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" /> of the operation.</returns>
        public BtrStatus SaveAndLockMulti(InspCtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrLockMulti);
        }

        /// <summary>
        /// Saves a record and, when it is inserted, locks it with a single-record lock.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to be updated.</param>
        /// <param name="keyNumber">The key to be used for the operation.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" /> of the operation.</returns>
        public BtrStatus SaveAndLockSingle(InspCtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrLockSingle);
        }

        /// <summary>
        /// Update the data in the DAT file with the specified commonObject.  The record must have been positioned 
        /// first by using one of the get methods.  If you wish to save an added record, call the 'Insert' method, 
        /// or the 'InsertOrUpdate' method.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to be updated.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" /> of the operation.</returns>
        public BtrStatus Update(ref InspCtrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update applies to the record the file is currently positioned on. A get must
            // have located it first, or the engine reports an error instead of changing a record.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
            {
                // Only a successful update copies the buffer back. On failure commonObject keeps
                // the values that were passed in.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The private implementation of the 'SaveAndLock' method.  If the last operation succeeded, it will update 
        /// the record with the values in 'commonObject', otherwise it will perform an 'Insert' operation and then 
        /// lock the inserted record with the specified lock type.
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to be saved.</param>
        /// <param name="keyNumber">The key to be used for the save operation.</param>
        /// <param name="lockType">The <see cref="BtrOpCode"/> to be used for the lock operation.</param>
        /// <returns>Returns a value indicating the <see cref="BtrStatus" /> of the operation.</returns>
        private BtrStatus Save(InspCtrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.BtrNotSet)
        {
            // The lock type is checked before the file is touched, so an invalid value never
            // causes a half-done save. BtrNotSet is accepted and means no lock is taken.
            if (lockType != BtrOpCode.BtrNotSet && lockType != BtrOpCode.BtrLockSingle && lockType != BtrOpCode.BtrLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // The engine reads the values to update or insert from the record buffer, so they are
            // loaded before either branch.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status left by the previous
            // operation on this instance, not on a fresh lookup. Call this directly after the get
            // that positioned the record: an Ok status updates that record, and any other status,
            // including a not-found from that get, inserts commonObject as a new record.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // Only the insert path locks. An update never takes a lock here, and BtrNotSet
                    // inserts without locking.
                    switch (lockType)
                    {
                        case BtrOpCode.BtrLockSingle:
                            // The lock's status replaces the insert's status, so the value
                            // returned is the lock's result. A lock that throws does so after the
                            // record has already been inserted.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.BtrLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks a record in the database with a multi-record lock
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to be updated.</param>
        /// <param name="keyNumber">The key number on which to base the lock operation.</param>
        /// <returns>Returns true if the record was locked successfully, otherwise false.</returns>
        public bool LockMultiRecord(ref InspCtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, so commonObject reflects the engine's
            // record buffer even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere is reported by throwing rather than by the return value. A
            // false return therefore means another non-Ok status.
            if (RecordWasLocked)
            {
                // The exception carries no file, key or user details. Callers only get the message
                // text.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Locks a record in the database with a single-record lock
        /// </summary>
        /// <param name="commonObject">The <see cref="InspCtrl"/> to be updated.</param>
        /// <param name="keyNumber">The key number on which to base the lock operation.</param>
        /// <returns>Returns true if the record was locked successfully, otherwise false.</returns>
        public bool LockSingleRecord(ref InspCtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            
            // The buffer is copied back whatever the status, so commonObject reflects the engine's
            // record buffer even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere is reported by throwing rather than by the return value. A
            // false return therefore means another non-Ok status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }
    }
}
