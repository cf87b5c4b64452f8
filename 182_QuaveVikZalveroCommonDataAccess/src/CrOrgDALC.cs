using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class CrOrgDALC : _BaseDALC
    {
        /// <summary>
        ///     Initializer.
        /// </summary>
        public CrOrgDALC()
        {
        }

        /// <summary>
        ///     Initializer.
        /// </summary>
        /// <param name="datFileName">
        ///     A string containing the name of the DAT file.  This should be a path relative to the root of
        ///     the module in which the DAT file resides.
        /// </param>
        /// <param name="userId">
        ///     (optional) A 32-character string containing the user ID or process ID.  Default is 32 ASCII
        ///     space characters (32 x 0x20).  Smaller values will be padded on the right with ASCII space
        ///     characters.  This value is used by RecordLockType.RecordLocked.
        /// </param>
        /// <param name="enableTimestamp">
        ///     (optional) A boolean value.  When true, the DAT file timestamp is checked on
        ///     each query and updated as needed.  Set to false to prevent update checks.  Default is True.
        /// </param>
        /// <param name="accessMode">(optional) A value from the BtrFileMode enumeration.  Default is Normal.</param>
        /// <param name="cacheTimeout">(optional) The length of time, in seconds, to cache queries.  Default is 3600.</param>
        /// <param name="systemId">
        ///     (optional) A 6-character string containing the ID or abbreviation of the system.  Default
        ///     is ASCII space.  Smaller values will be padded on the right with ASCII space characters.  This
        ///     value is used by RecordLockType.SingleRecordLock.
        /// </param>
        public CrOrgDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile records its result in _btrStatus. A missing file and any other failure
            // raise different exceptions, so callers can tell "not there" apart from "cannot
            // open". The parameterless constructor opens nothing, so OpenFile must be called
            // before any other member.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.OK:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus + "'");
            }
        }

        /// <summary>
        ///     Opens the Btrieve DAT file.
        /// </summary>
        /// <param name="datFileName">
        ///     A string containing the name of the DAT file.  This should be a path relative to the root of
        ///     the module in which the DAT file resides.
        /// </param>
        /// <param name="accessMode">(optional) A value from the BtrFileMode enumeration.  Default is Normal.</param>
        /// <param name="cacheTimeout">(optional) The length of time, in seconds, to cache queries.  Default is 3600.</param>
        /// <param name="enableTimestamp">
        ///     (optional) A boolean value.  When true, the DAT file timestamp is checked on
        ///     each query and updated as needed.  Set to false to prevent update checks.  Default is True.
        /// </param>
        /// <param name="userId">
        ///     (optional) A 32-character string containing the user ID or process ID.  Default is 32 ASCII
        ///     space characters (32 x 0x20).  Smaller values will be padded on the right with ASCII space
        ///     characters.  This value is used by RecordLockType.RecordLocked.
        /// </param>
        /// <param name="systemId">
        ///     (optional) A 6-character string containing the ID or abbreviation of the system.  Default
        ///     is ASCII space.  Smaller values will be padded on the right with ASCII space characters.  This
        ///     value is used by RecordLockType.SingleRecordLock.
        /// </param>
        /// <returns>A value from the BtrStatus enumeration.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ", string systemId = " ")
        {
            // The numeric arguments are passed through unchanged to the base class's OpenFile. The
            // status is also kept in _btrStatus for later checks.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                130, 138, 142, -1, 149, 157, 161, -1);
            return _btrStatus;
        }

        /// <summary>
        ///     Determines if the matching commonObject exists.
        /// </summary>
        /// <param name="commonObject">An instance of a CrOrg.</param>
        /// <param name="keyNumber">
        ///     (optional) A value indicating the key number to use when locating the record.  Default is 0.
        /// </param>
        /// <returns>True if the record exists; otherwise, false.</returns>
        public bool Exists(ref CrOrg commonObject, short keyNumber = 0)
        {
            // Like Get, this overwrites the passed object with the stored record when found and
            // clears it when not, so it is not a read-only check.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Attempts to locate the specific commonObject.
        /// </summary>
        /// <param name="commonObject">An instance of a CrOrg.</param>
        /// <param name="keyNumber">
        ///     (optional) A value indicating the key number to use when locating the record.  Default is 0.
        /// </param>
        /// <returns>True if found; otherwise, false.</returns>
        public bool Get(ref CrOrg commonObject, short keyNumber = 0)
        {
            // Only OK counts as found, so every other status, including errors, reads as "not
            // found".
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.OK;
        }

        /// <summary>
        ///     Sets the parameter commonObject to the first record equal to the current index.
        /// </summary>
        /// <param name="commonObject">A Btrieve record encapsulated in a CrOrg.</param>
        /// <param name="keyNumber">
        ///     (optional) A value indicating the key number to use when locating the record.  Default is 0.
        /// </param>
        /// <returns>A value from the BtrStatus enumeration.</returns>
        [ComVisible(false)]
        public BtrStatus GetEqual(ref CrOrg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        [ComVisible(false)]
        public BtrStatus GetFirst(ref CrOrg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        [ComVisible(false)]
        public BtrStatus GetGreater(ref CrOrg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        [ComVisible(false)]
        public BtrStatus GetGreaterOrEqual(ref CrOrg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        [ComVisible(false)]
        public BtrStatus GetLast(ref CrOrg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        [ComVisible(false)]
        public BtrStatus GetLess(ref CrOrg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        [ComVisible(false)]
        public BtrStatus GetLessOrEqual(ref CrOrg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        ///     Builds a typed list of Cr_Org data of the specified key length.
        /// </summary>
        /// <param name="commonObject">A Cr_Org encapsulating data </param>
        /// <param name="keyNumber">A value indicating the Btrieve keyNumber to use to retrieve the data.  -1 indicates none.</param>
        /// <returns>A typed list of Cr_Org of the type indicated.</returns>
        [ComVisible(false)]
        public List<CrOrg> GetList(CrOrg commonObject, short keyNumber)
        {
            // -1 means "all records in first-to-last order with no key filter", and every other
            // negative value is rejected. For -1, commonObject is never read and may be null.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var result = new List<CrOrg>();
            var qualifies = true;
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // Positioning starts at the first record whose key is greater than or equal to the
                // key held in commonObject.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.OK)
            {
                using (var stored = new CrOrg())
                {
                    stored.tRecBuffer = _datFile.Record.ValueRaw;
                    // Records with equal keys sit next to each other in key order, so the run ends
                    // at the first stored key that differs. A keyNumber above 3 is reported only
                    // once a record has been read, and with no record at or after the search key
                    // the list is simply empty.
                    switch (keyNumber)
                    {
                        case -1:
                            result.Add(GetRecordData());
                            break;
                        case 0: //CROrgGUID - Duplicates are allowed
                            // Both sides are trimmed and upper-cased, so padding and letter case
                            // do not stop a match. For example, "abc  " matches "ABC".
                            if (stored.CrOrgGUID.Trim().ToUpper() == commonObject.CrOrgGUID.Trim().ToUpper())
                            {
                                result.Add(GetRecordData());
                            }
                            else
                            {
                                qualifies = false;
                            }
                            break;
                        case 1: //OrganizationName - Duplicates are allowed
                            if (stored.OrganizationName.Trim().ToUpper() == commonObject.OrganizationName.Trim().ToUpper())
                            {
                                result.Add(GetRecordData());
                            }
                            else
                            {
                                qualifies = false;
                            }
                            break;
                        case 2: //PrincipalPersonGUID - Duplicates are allowed
                            if (stored.PrincipalPersonGUID.Trim().ToUpper() == commonObject.PrincipalPersonGUID.Trim().ToUpper())
                            {
                                result.Add(GetRecordData());
                            }
                            else
                            {
                                qualifies = false;
                            }
                            break;
                        case 3: //Case_Num - Duplicates are allowed
                            if (stored.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                result.Add(GetRecordData());
                            }
                            else
                            {
                                qualifies = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber + "]");
                    }
                }
                //get next
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                // End of file or any read failure ends the list without an exception. The status
                // stays in _btrStatus for the caller to inspect.
                if (_btrStatus != BtrStatus.OK)
                {
                    break;
                }
                // The record that failed to match has already been read and is not added. Checking
                // this after fetching the next record still stops the loop before the next one is
                // examined.
                if (!qualifies)
                {
                    break;
                }
            }

            return result;
        }
        [ComVisible(false)]
        public BtrStatus GetNext(ref CrOrg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        [ComVisible(false)]
        public BtrStatus GetPrevious(ref CrOrg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Grabs an existing bookmark.
        /// </summary>
        /// <param name="commonObject">Stores the bookmark record.</param>
        /// <returns>A Btrieve status indicating the results of the operation.  (BtrStatus.InvalidRecordAddress - if none)</returns>
        [ComVisible(false)]
        public BtrStatus GoToBookMark(ref CrOrg commonObject)
        {
            // Without a bookmark the object is left untouched and InvalidRecordAddress is
            // returned.
            if (_datFile.BookmarkIsSet)
            {
                // The read goes back to the stored address using the key that was current when the
                // bookmark was set, so later Next and Previous calls follow that key.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OK)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }
        [ComVisible(false)]
        public BtrStatus StepFirst(ref CrOrg commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        [ComVisible(false)]
        public BtrStatus StepLast(ref CrOrg commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        [ComVisible(false)]
        public BtrStatus StepNext(ref CrOrg commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        [ComVisible(false)]
        public BtrStatus StepPrevious(ref CrOrg commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        /// <summary>
        ///     Copies the raw bytes of the record to a new record.
        /// </summary>
        /// <returns>A copy of the matching record in the DAT file.</returns>
        /// <remarks>The user must dispose of the return value after use, or adhere to proper garbage collection.</remarks>
        private CrOrg GetRecordData()
        {
            var commonObject = new CrOrg();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CrOrg commonObject, short keyNumber = 0)
        {
            // The object's buffer is loaded first because the key value for the Equal, Greater and
            // Less searches is read from it. Step operations ignore both the buffer's key and
            // keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On success the object receives the record that was found. On any other status it is
            // cleared, so callers cannot mistake stale data for a match.
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        ///     Deletes the current record.
        /// </summary>
        /// <returns>True if delete succeeded; otherwise, false.</returns>
        /// <remarks>
        ///     Deletes the most recently retrieved record from the Btrieve DAT file.
        /// </remarks>
        public bool Delete(CrOrg commonObject, short keyNumber = 0)
        {
            // DeleteLast removes whichever record was retrieved most recently, so the successful
            // lookup in Exists must come right before it. If the key is not found, nothing is
            // deleted and the object is left cleared.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.OK)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        ///     Inserts the record into the Btrieve DAT file.
        /// </summary>
        /// <param name="commonObject">An instance of a CrOrg.</param>
        /// <returns>Btrieve status code indicating success or failure.</returns>
        [ComVisible(false)]
        public BtrStatus Insert(ref CrOrg commonObject)
        {
            // On failure the object keeps the values it was given, because the buffer is copied
            // back only when the insert succeeds.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Determins if a record exists and inserts or updates the record accordingly.
        /// </summary>
        /// <returns>True if insert or update were successful; otherwise, false.</returns>
        public bool InsertOrUpdate(CrOrg commonObject, short keyNumber = 0)
        {
            // Take the copy before Exists, because Exists overwrites the object's buffer with the
            // stored record or clears it when nothing matches. The copy keeps the caller's values,
            // and those are what get written.
            var tmp = new CrOrg();
            tmp.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber)) //update
            {
                // Update relies on the position GetEqual just established inside Exists, so
                // nothing may run between the lookup and this call.
                return (Update(ref tmp) == BtrStatus.OK);
            } //insert
            return (Insert(ref tmp) == BtrStatus.OK);
        }


        /// <summary>
        /// Invokes this entity's Save method with the LockType value set to a multiple record lock.
        /// </summary>
        /// <param name="commonObject">An instance of a CrOrg.</param>
        /// <param name="keyNumber">(optional) The key to use for searching.  Default is 0.</param>
        /// <returns>A value from the BtrStatus enumeration.</returns>
        /// <remarks>If the record being saved is new, the record is automatically locked for multiple record access.</remarks>
        [ComVisible(false)]
        public BtrStatus SaveAndLockMulti(CrOrg commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiNoWaitLock);
        }


        /// <summary>
        /// Invokes this entity's Save method with the LockType value set to RecordLockSingle.
        /// </summary>
        /// <param name="commonObject">An instance of a CrOrg.</param>
        /// <param name="keyNumber">(optional) The key to use for searching.  Default is 0.</param>
        /// <returns>A value from the BtrStatus enumeration.</returns>
        /// <remarks>If the record being saved is new, the record is automatically locked for single record access.</remarks>
        [ComVisible(false)]
        public BtrStatus SaveAndLockSingle(CrOrg commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }


        /// <summary>
        ///     Updates the Btrieve DAT file.
        /// </summary>
        /// <param name="commonObject">An instance of a CrOrg.</param>
        /// <returns>Btrieve status code indicating success or failure.</returns>
        [ComVisible(false)]
        public BtrStatus Update(ref CrOrg commonObject)
        {

            // Like Insert, this copies the buffer back only on success, so a failed update leaves
            // the caller's object unchanged.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        [ComVisible(false)]
        private BtrStatus Save(CrOrg commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotSet)
        {
            // Only no-wait single or multiple locks, or no lock at all, are accepted.
            if (lockType != BtrOpCode.NotSet && lockType != BtrOpCode.SingleNoWaitLock && lockType != BtrOpCode.MultiNoWaitLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // The choice between insert and update rests on the status left by the previous
            // operation on this instance. OK means the last lookup found a record, which is then
            // updated in place, and any other status inserts a new one. Call Get or Exists with
            // the same object just before saving.
            if (_btrStatus != QuaveVik.Zalvero.Common.Enumerations.BtrStatus.OK) //new record, insert it
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.OK)
                {
                    // The lock is taken only after a successful insert. The lock methods overwrite
                    // _btrStatus, so in that case the returned status is the lock's, not the
                    // insert's, and a lock already held elsewhere surfaces as
                    // RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.MultiNoWaitLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.SingleNoWaitLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            else //update
            {
                _btrStatus = _datFile.UpdateRecord();
            }

            return _btrStatus;

        }

        /// <summary>
        ///     Locks a record for editing using a multiple record lock.
        /// </summary>
        /// <param name="commonObject">An instance of a CrOrg.</param>
        /// <param name="keyNumber">
        ///     A value indicating the key number to use when locating the record.
        /// </param>
        /// <returns>True if the record was locked; otherwise, false.</returns>
        /// <remarks>Locks a record.  LockType.MultiRecord.</remarks>
        [ComVisible(false)]
        public bool LockMultiRecord(ref CrOrg commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the outcome. A record held by someone else throws
            // instead of returning false, and false means some other failure status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.OK;
        }

        /// <summary>
        ///     Locks a single record for editing.
        /// </summary>
        /// <param name="commonObject">An instance of a CrOrg.</param>
        /// <param name="keyNumber">
        ///     A value indicating the key number to use when locating the record.
        /// </param>
        /// <returns>True if the record was locked; otherwise, false.</returns>
        /// <remarks>Locks a single record.  LockType.SingleRecord.</remarks>
        [ComVisible(false)]
        public bool LockSingleRecord(ref CrOrg commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the outcome. A record held by someone else throws
            // rather than returning false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.OK;
        }


    }
}
