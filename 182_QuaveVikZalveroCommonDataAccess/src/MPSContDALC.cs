/*
 * Reads and writes MPSCont records in a keyed DAT file through the _datFile and _btrStatus members
 * inherited from _BaseDALC. Each public operation loads the object's tRecBuffer into
 * _datFile.Record, makes one file call, and keeps the outcome in _btrStatus. On success it copies
 * the record buffer back into the object. Most single-record reads share
 * ExecuteBtrieveGetOperation, while GetList walks forward along a chosen index and filters by
 * field. Because _btrStatus is shared by every call, Save depends on call order: it updates when
 * the previous operation succeeded and inserts otherwise, so a read should come first.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class MPSContDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file; OpenFile is the way to open one afterwards.
        /// </summary>
        public MPSContDALC()
            : base()
        {
        }

        /// <summary>
        /// Opens the file at once and turns a bad status into an exception, so a built instance has
        /// an open file. The parameters come in a different order from OpenFile's and are reordered
        /// in the call below.
        /// </summary>
        public MPSContDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Ok: // We were able to open the file.
                    {
                        break;
                    }
                case BtrStatus.FileNotFound:
                    {
                        // The exception carries the path that was tried.
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default: // Some other error occurred.  (OpenFile() is supposed to throw any others).
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                    }
            }
        }

        /// <summary>
        /// Passes the fixed numeric arguments unchanged to the base OpenFile overload, then stores
        /// and returns the status. It adds no status check of its own, unlike the constructor.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  164, 172, 176,
                                  -1, 145, 153,
                                  157, -1);
            return _btrStatus;
        }


        /// <summary>
        /// Gives the same result as Get, and it changes commonObject. On a hit the buffer becomes
        /// the stored record; on a miss it is cleared, so the caller's search values do not
        /// survive.
        /// </summary>
        public bool Exists(ref MPSCont commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }



        /// <summary>
        /// True for status Ok only; a missing key and any other failure both give false and cannot
        /// be told apart here.
        /// </summary>
        public bool Get(ref MPSCont commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// The values in commonObject's buffer give the key searched for on index keyNumber.
        /// </summary>
        public BtrStatus GetEqual(ref MPSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref MPSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetGreater excludes a record whose key equals the searched value; GetGreaterOrEqual
        /// below includes it.
        /// </summary>
        public BtrStatus GetGreater(ref MPSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref MPSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref MPSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref MPSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref MPSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the records that match commonObject, scanning forward along index keyNumber from
        /// the first key at or above the search value, or every record when keyNumber is -1. A
        /// keyNumber above 3 throws ArgumentException only once a record has been read, so if
        /// positioning finds nothing an empty list comes back instead.
        /// </summary>
        public List<MPSCont> GetList(MPSCont commonObject, short keyNumber)
        {
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            List<MPSCont> tList = new List<MPSCont>();
            // Turns false at the record that ends the scan; that record is not added.
            bool tIsMatch = true;

            // pre-position based on the key being seached for.  This will be useful when the first condition fails to limit more
            // searching than required.
            if (keyNumber == -1)
            {
                //All Records.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Null is refused only on this path, because the -1 path never reads commonObject.
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                // The search object's buffer supplies the starting key, so the scan begins at the
                // first candidate rather than at the start of the index.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }


            // The scan walks forward from the pre-positioned record and stops at the first record
            // that fails a test that ends it; under key 0 a record that fails SSN, InfoType,
            // ContactInfo or PhoneExt is only skipped.
            while (_btrStatus == BtrStatus.Ok && tIsMatch)
            {
                // tAC only gives typed access to the current raw record for the comparisons and is
                // disposed after each pass; list entries come from GetRecordData instead.
                using (MPSCont tAC = new MPSCont())
                {
                    tAC.tRecBuffer = _datFile.Record.ValueRaw;


                    switch (keyNumber)
                    {
                        case -1:
                            {
                                // No comparison is made for -1, so every record the walk reaches
                                // is added.
                                MPSCont tResult = GetRecordData();
                                {   //add all records
                                    tList.Add(tResult);
                                    break;
                                }
                            }
                        case 0:
                            {
                                // The leading field must match after Trim and ToUpper, so a stored
                                // "ab12 " equals a searched "AB12". A blank leading field is no
                                // wildcard, and a mismatch here stops the scan.
                                if (tAC.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                                {
                                    // A CaseType mismatch also sets tIsMatch to false, which ends
                                    // the scan; the other mismatches move on to the next record.
                                    if (tAC.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CaseType.Trim())) { tIsMatch = false; break; }
                                    // An optional field counts only when the search value is not
                                    // blank after Trim. A search SSN of "   " accepts any stored
                                    // SSN, while "123" keeps only records whose SSN trims and
                                    // upper-cases to "123".
                                    if (tAC.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SSN.Trim())) { break; }
                                    if (tAC.InfoType.Trim().ToUpper() != commonObject.InfoType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.InfoType.Trim())) { break; }
                                    if (tAC.ContactInfo.Trim().ToUpper() != commonObject.ContactInfo.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ContactInfo.Trim())) { break; }
                                    if (tAC.PhoneExt.Trim().ToUpper() != commonObject.PhoneExt.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PhoneExt.Trim())) { break; }

                                    MPSCont tResult = GetRecordData();
                                    {   //add all records that met conditions
                                        tList.Add(tResult);
                                        break;
                                    }
                                }
                                else
                                {
                                    tIsMatch = false; break;
                                }
                            }
                        case 1:
                            {
                                // Under key 1 any failed optional test ends the scan instead of
                                // skipping. With stored InfoTypes X, Y, X for one SSN and a search
                                // for X, only the first record is returned.
                                if (tAC.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                                {
                                    if (tAC.InfoType.Trim().ToUpper() != commonObject.InfoType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.InfoType.Trim())) { tIsMatch = false; break; }
                                    if (tAC.ContactInfo.Trim().ToUpper() != commonObject.ContactInfo.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ContactInfo.Trim())) { tIsMatch = false; break; }
                                    if (tAC.PhoneExt.Trim().ToUpper() != commonObject.PhoneExt.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PhoneExt.Trim())) { tIsMatch = false; break; }

                                    MPSCont tResult = GetRecordData();
                                    {   //add all records that met conditions
                                        tList.Add(tResult);
                                        break;
                                    }
                                }
                                else
                                {
                                    tIsMatch = false; break;
                                }
                            }
                        case 2:
                            {

                                // Key 2 uses the same stop-at-first-failure rule as key 1, over
                                // ten optional fields tested in order from CaseType to PhoneExt.
                                if (tAC.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                                {
                                    if (tAC.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CaseType.Trim())) { tIsMatch = false; break; }
                                    if (tAC.CallCreatedDate.Trim().ToUpper() != commonObject.CallCreatedDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CallCreatedDate.Trim())) { tIsMatch = false; break; }
                                    if (tAC.CallCreatedTime.Trim().ToUpper() != commonObject.CallCreatedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CallCreatedTime.Trim())) { tIsMatch = false; break; }
                                    if (tAC.CallCreatedSec.Trim().ToUpper() != commonObject.CallCreatedSec.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CallCreatedSec.Trim())) { tIsMatch = false; break; }
                                    if (tAC.CallCreatedID.Trim().ToUpper() != commonObject.CallCreatedID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CallCreatedID.Trim())) { tIsMatch = false; break; }
                                    if (tAC.CallType.Trim().ToUpper() != commonObject.CallType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CallType.Trim())) { tIsMatch = false; break; }
                                    if (tAC.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SSN.Trim())) { tIsMatch = false; break; }
                                    if (tAC.InfoType.Trim().ToUpper() != commonObject.InfoType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.InfoType.Trim())) { tIsMatch = false; break; }
                                    if (tAC.ContactInfo.Trim().ToUpper() != commonObject.ContactInfo.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ContactInfo.Trim())) { tIsMatch = false; break; }
                                    if (tAC.PhoneExt.Trim().ToUpper() != commonObject.PhoneExt.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PhoneExt.Trim())) { tIsMatch = false; break; }

                                    MPSCont tResult = GetRecordData();
                                    {   //add all records that met conditions
                                        tList.Add(tResult);
                                        break;
                                    }
                                }
                                else
                                {
                                    tIsMatch = false; break;
                                }
                            }
                        case 3:
                            {
                                // Only MPSContGUID is compared, so each record in the run of equal
                                // GUIDs is returned and the first different one stops the scan.
                                if (tAC.MPSContGUID.Trim().ToUpper() == commonObject.MPSContGUID.Trim().ToUpper())
                                {

                                    MPSCont tResult = GetRecordData();
                                    {   //add all records that met conditions
                                        tList.Add(tResult);
                                        break;
                                    }
                                }
                                else
                                {
                                    tIsMatch = false; break;
                                }
                            }
                        default:
                            {
                                // Reached only after positioning found a record, since the loop
                                // body runs only while the status is Ok.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");

                            }
                    }
                }
                // Advancing uses the same index as the positioning, key 0 for the all-records
                // case, so the walk follows that index's order. A non-Ok status ends the loop.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

            }
            return tList;
        }

        /// <summary>
        /// Moves relative to the file's current position on index keyNumber; a failure clears
        /// commonObject, as with the other reads.
        /// </summary>
        public BtrStatus GetNext(ref MPSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref MPSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Rereads the bookmarked record under the key it was saved with. commonObject's buffer is
        /// not loaded first, because the bookmark alone locates the record.
        /// </summary>
        public BtrStatus GoToBookMark(ref MPSCont commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                switch (_btrStatus)
                {
                    case BtrStatus.Ok:
                        {
                            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                            break;
                        }
                    default:
                        {
                            commonObject.tClearRec();
                            break;
                        }
                }
            }
            else
            {
                // Here commonObject is left untouched, unlike the failure branch above, which
                // clears it.
                _btrStatus = BtrStatus.PositionError;   // A record was not positioned on previously in this session.
            }
            return _btrStatus;
        }


        /// <summary>
        /// The four step reads take no key number. The object's buffer is still loaded before the
        /// call and is replaced or cleared after it.
        /// </summary>
        public BtrStatus StepFirst(ref MPSCont commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref MPSCont commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref MPSCont commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref MPSCont commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Gives a new MPSCont built from the current record buffer, so each list entry is its own
        /// object and outlives the per-record tAC.
        /// </summary>
        private MPSCont GetRecordData()
        {
            MPSCont tAC = new MPSCont();
            {
                tAC.tRecBuffer = _datFile.Record.ValueRaw;
                return tAC;
            }
        }

        /// <summary>
        /// Common code to perform most of the get logic operations.
        /// </summary>
        /// <returns>Result of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MPSCont commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so the keyed reads search from its field values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An operation with no case below makes no file call and leaves _btrStatus as the
            // previous call set it. The object is then filled or cleared according to that older
            // status.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetFirst:
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreater:
                    {
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreaterOrEqual:
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLast:
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLess:
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLessOrEqual:
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetNext:
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.GetPrevious:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }
                case BtrOpCode.StepFirst:
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.StepLast:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }
                case BtrOpCode.StepNext:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }
                case BtrOpCode.StepPrevious:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }

            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    {
                        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                        break;
                    }
                default:
                    {
                        // Clearing on any failure means a caller never holds the search values or
                        // a stale record after a miss.
                        commonObject.tClearRec();
                        break;
                    }
            }
            return _btrStatus;
        }

        /// <summary>
        /// DeleteLast is called only after an equal-key read on keyNumber succeeds. A missing
        /// record and a failed delete both give false, and either way commonObject has been
        /// refilled or cleared by that read.
        /// </summary>
        public bool Delete(MPSCont commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// On success the object takes back the buffer as the file holds it after the insert. On
        /// failure the object keeps its own values and only the status tells why.
        /// </summary>
        public BtrStatus Insert(ref MPSCont commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        /// <summary>
        /// tAC receives the caller's buffer before Exists runs, because Exists replaces
        /// commonObject's buffer with the stored record or clears it. The Update or Insert then
        /// works from tAC.
        /// </summary>
        public bool InsertOrUpdate(MPSCont commonObject, short keyNumber = 0)
        {
            MPSCont tAC = new MPSCont();

            tAC.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tAC) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref tAC) == BtrStatus.Ok);
            }

        }


        /// <summary>
        /// Goes through Save; a multi-record lock is taken only when Save inserts.
        /// </summary>
        public BtrStatus SaveAndLockMulti(MPSCont commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertMultiKeyLocked);
        }


        /// <summary>
        /// The same as SaveAndLockMulti, but with a single-record lock.
        /// </summary>
        public BtrStatus SaveAndLockSingle(MPSCont commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertSingleKeyLocked);
        }

        /// <summary>
        /// UpdateRecord takes no key, so the record it changes is set by the file's current
        /// position, which a prior read establishes. On failure the object is left unchanged.
        /// </summary>
        public BtrStatus Update(ref MPSCont commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }



        /// <summary>
        /// Updates or inserts, then optionally locks a newly inserted record.
        /// </summary>
        private BtrStatus Save(MPSCont commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotDefined)
        {
            // NotDefined is the default and means no lock after insert. Any code other than the
            // two insert-lock ones throws.
            if (lockType != BtrOpCode.NotDefined &&
                lockType != BtrOpCode.InsertSingleKeyLocked &&
                lockType != BtrOpCode.InsertMultiKeyLocked)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This checks the status of the previous operation on this instance, not anything done
            // in Save. After a GetEqual returning Ok the record is updated; after a miss it is
            // inserted.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Insert this record!
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.InsertSingleKeyLocked:
                            {
                                // The lock's bool result is unused, but the lock call overwrites
                                // _btrStatus, so Save returns the lock's status. A record already
                                // held elsewhere makes a RecordLockedException pass out of Save.
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.InsertMultiKeyLocked:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }

            return _btrStatus;
        }


        /// <summary>
        /// Loads the object's buffer, locks through index keyNumber, and copies the buffer back
        /// whatever the status. The reads, by contrast, clear the object on failure.
        /// </summary>
        public bool LockMultiRecord(ref MPSCont commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;


            // A record held elsewhere is reported by exception, so false from here means some
            // other non-Ok status.
            if (RecordWasLocked)
            {
                // Give record locked error.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Follows the same steps as LockMultiRecord, but asks the file for a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref MPSCont commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;


            if (RecordWasLocked)
            {
                // Give record locked error.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }
    }
}
