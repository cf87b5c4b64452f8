/*
 * Reads and writes MsgSvcC records in one record file through the inherited _datFile and
 * _btrStatus members. Most operations copy the object's raw buffer (tRecBuffer) into
 * _datFile.Record, run a keyed or stepped file operation, and copy the buffer back when the status
 * is Ok. Every call stores its outcome in _btrStatus, and later calls read it, so call order
 * matters: Save picks update or insert from the status left by whatever ran before it.
 * Single-record reads go through ExecuteBtrieveGetOperation; GetList collects records along a key
 * while the contact fields still match; Delete and InsertOrUpdate first look the record up through
 * Exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Objects              = QuaveVik.Zalvero.Common.Objects;
using Enumerations         = QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Every public read or write here needs a file opened by the second constructor or by
    /// OpenFile, because each one works on _datFile.Record.
    /// </summary>
    public class MsgSvcCDALC : _BaseDALC
    {
        #region constructor(s)

        /// <summary>
        /// Opens nothing, so OpenFile must be called before any other member is used.
        /// </summary>
        public MsgSvcCDALC()
        { }

        /// <summary>
        /// userId comes second here but last in OpenFile; the call below reorders the arguments to
        /// match, so any change to either signature has to keep that mapping.
        /// </summary>
        public MsgSvcCDALC(string datFileName,
                     string userId = " ", bool enableTimestamp = true, Enumerations.BtrFileMode accessMode = Enumerations.BtrFileMode.Normal, int cacheTimeout = -1,
                     string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Turns the status from opening into exceptions, so a constructed instance always has
            // its file open with status Ok.
            switch (_btrStatus)
            {
                case Enumerations.BtrStatus.Ok:
                    break;
                case Enumerations.BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // Any status other than Ok or FileNotFound ends up here, and the message
                    // includes that status name.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion constructor(s)


        /// <summary>
        /// Returns the status rather than throwing, so callers that use the parameterless
        /// constructor must check the result themselves.
        /// </summary>
        public Enumerations.BtrStatus OpenFile(string datFileName,
                                               Enumerations.BtrFileMode accessMode = Enumerations.BtrFileMode.Normal,
                                               int cacheTimeout = -1,
                                               bool enableTimestamp = true,
                                               string userId = " ",
                                               string systemId = " ")
        {
            // The eight trailing values are passed by position, one for each field named beside
            // it, with -1 given for Data and MsgContent; their order must match the base
            // overload's parameter order.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                //non compressable fields:
                134, //ContactID		
                142, //SequenceNumber	
                124, //ServiceID		
                -1,  //Data			
                156, //MsgFrom		
                164, //PhoneNumber	
                146, //SqueNum2		
                -1   //MsgContent		
               );
            return _btrStatus;
        }

        #region BtrieveOperations

        #region Exists(ref)

        /// <summary>
        /// Same lookup as Get, so on success commonObject is overwritten with the stored record,
        /// and on failure it is cleared.
        /// </summary>
        public bool Exists(ref Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            if (Get(ref commonObject, keyNumber))
                return true;
            return false;
        }

        #endregion

        #region Get(ref)

        /// <summary>
        /// True only for status Ok; any other status, including a missing record, gives false, and
        /// the exact code is left in _btrStatus.
        /// </summary>
        public bool Get(ref Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == Enumerations.BtrStatus.Ok;
        }

        #endregion

        #region GetEqual(ref)

        /// <summary>
        /// The key value is taken from the fields already set in commonObject, since
        /// ExecuteBtrieveGetOperation loads that buffer before the lookup.
        /// </summary>
        public Enumerations.BtrStatus GetEqual(ref Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.Get, ref commonObject, keyNumber);
        }

        #endregion

        #region GetFirst(ref)

        public Enumerations.BtrStatus GetFirst(ref Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        #endregion

        #region GetGreater(ref)

        public Enumerations.BtrStatus GetGreater(ref Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        #endregion

        #region GetGreaterOrEqual(ref)

        public Enumerations.BtrStatus GetGreaterOrEqual(ref Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region GetLast(ref)

        public Enumerations.BtrStatus GetLast(ref Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        #endregion

        #region GetLess(ref)

        public Enumerations.BtrStatus GetLess(ref Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        #endregion

        #region GetLessOrEqual(ref)

        public Enumerations.BtrStatus GetLessOrEqual(ref Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region GetList(-)

        /// <summary>
        /// Returns a list of all table objects matching the specified search parameters
        /// </summary>
        /// 
        /// <param name="keyNumber"></param>
        /// <param name="commonObject"></param>
        /// 
        /// <returns></returns>
        public List<Objects.MsgSvcC> GetList(
            Objects.MsgSvcC commonObject, short keyNumber)
        {
            // -1 is allowed as the "whole file" mode below; keys of 3 or higher pass this check
            // and throw later in the loop, but only if a first record was found.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Objects.MsgSvcC> items = new List<Objects.MsgSvcC>();

            // Set to false as soon as a record falls outside the requested range, which ends the
            // loop even though the file status is still Ok.
            bool errorFlag = true;

            // In this mode commonObject is never read, so null is allowed, and the walk runs on
            // key 0 from its first record to its end.
            if (keyNumber == -1)
            {
                //This is a custom operation code.
                //It means the caller wants to get a list of all of the records in the file.
                _btrStatus = _datFile.GetFirst(0);
            }
            else if (commonObject == null)
            {
                throw new ArgumentNullException("commonObject");
            }
            else
            {
                // Positions at the first record whose key is at or after the caller's values; the
                // loop then decides how far the run of matches extends.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Ends when a read fails (for example at the end of the file) or when a record stops
            // matching; an empty list can mean either that no record matched or that the first
            // read failed.
            while (_btrStatus == Enumerations.BtrStatus.Ok && errorFlag)
            {
                // This object is used only for the comparisons and is disposed on each pass;
                // GetRecordData builds a separate object for the list, so the stored items do not
                // share it.
                using (var returnCommonObject = new Objects.MsgSvcC())
                {
                    returnCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            items.Add(GetRecordData());
                            break;
                        // Key 0 matches on ContactID and, if given, SequenceNumber. Comparisons
                        // trim and uppercase both sides, so "abc " equals "ABC". A blank search
                        // SequenceNumber accepts any value, so ContactID "ABC" with SequenceNumber
                        // "" returns every ABC record in key order.
                        case 0:
                            if (returnCommonObject.ContactID.Trim().ToUpper() != commonObject.ContactID.Trim().ToUpper())
                            {
                                errorFlag = false;
                            }
                            else if (returnCommonObject.SequenceNumber.Trim().ToUpper() !=
                                     commonObject.SequenceNumber.Trim().ToUpper()
                                && !string.IsNullOrEmpty(commonObject.SequenceNumber.Trim()))
                            {
                                errorFlag = false;
                            }
                            else
                            {
                                items.Add(GetRecordData());
                            }
                            break;
                        // Key 1 checks only ContactID, so the walk stops at the first record whose
                        // ContactID differs.
                        case 1:
                            if (returnCommonObject.ContactID.Trim().ToUpper() != commonObject.ContactID.Trim().ToUpper())
                            {
                                errorFlag = false;
                            }
                            else
                            {
                                items.Add(GetRecordData());
                            }
                            break;
                        // Key 2 checks ContactID and, when the search value is not blank,
                        // ServiceID, in the same way as key 0 checks SequenceNumber.
                        case 2:
                            if (returnCommonObject.ContactID.Trim().ToUpper() != commonObject.ContactID.Trim().ToUpper())
                            {
                                errorFlag = false;
                            }
                            else if (returnCommonObject.ServiceID.Trim().ToUpper() != commonObject.ServiceID.Trim().ToUpper()
                                && !string.IsNullOrEmpty(commonObject.ServiceID.Trim()))
                            {
                                errorFlag = false;
                            }
                            else
                            {
                                items.Add(GetRecordData());
                            }
                            break;
                        default:
                            throw new ArgumentException(
                                "Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The -1 mode keeps stepping on key 0, the key it started on, so the walk stays in
                // that key's order.
                _btrStatus = keyNumber == -1 ? _datFile.GetNext(0) : _datFile.GetNext(keyNumber);
            }

            return items;
        }

        #endregion

        #region GetNext(ref)

        public Enumerations.BtrStatus GetNext(ref Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        #endregion

        #region GetPrevious(ref)

        public Enumerations.BtrStatus GetPrevious(ref Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        #endregion

        #region GoToBookmark(ref)

        /// <summary>
        /// Uses the position and key saved in _datFile's bookmark, not anything in commonObject;
        /// the object is only written to.
        /// </summary>
        public Enumerations.BtrStatus GoToBookMark(ref Objects.MsgSvcC commonObject)
        {
            // If no bookmark is set, no file read happens and commonObject is left unchanged.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == Enumerations.BtrStatus.Ok)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }

            _btrStatus = Enumerations.BtrStatus.InvalidPositionBlock;
            return _btrStatus;
        }

        #endregion

        #region StepFirst(ref)

        public Enumerations.BtrStatus StepFirst(ref Objects.MsgSvcC commonObject)
        {
            // The step operations take no key number, so records come back in whatever order
            // _datFile steps through them, not in key order.
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.StepFirst, ref commonObject);
        }

        #endregion

        #region StepLast(ref)

        public Enumerations.BtrStatus StepLast(ref Objects.MsgSvcC commonObject)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.StepLast, ref commonObject);
        }

        #endregion

        #region StepNext(ref)

        public Enumerations.BtrStatus StepNext(ref Objects.MsgSvcC commonObject)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.StepNext, ref commonObject);
        }

        #endregion

        #region StepPrevious(ref)

        public Enumerations.BtrStatus StepPrevious(ref Objects.MsgSvcC commonObject)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #region helper functions

        /// <summary>
        /// Wraps the record currently in _datFile in a new object that is not disposed here; the
        /// caller owns it.
        /// </summary>
        private Objects.MsgSvcC GetRecordData()
        {
            var commonObject = new Objects.MsgSvcC();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        #endregion

        #region private Get


        /// <summary>
        /// This function wraps around calls to error handle gets to minimize the amount of duplicate code.
        /// </summary>
        private Enumerations.BtrStatus ExecuteBtrieveGetOperation(
            Enumerations.BtrOpCode operation, ref Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            // Loading the caller's buffer first supplies the key values for the keyed operations;
            // the step operations ignore them.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An opcode not listed here runs no operation and leaves _btrStatus as it was, and
            // that old status still decides the copy or clear below.
            switch (operation)
            {
                case Enumerations.BtrOpCode.Get:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case Enumerations.BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case Enumerations.BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case Enumerations.BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case Enumerations.BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case Enumerations.BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case Enumerations.BtrOpCode.GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case Enumerations.BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case Enumerations.BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case Enumerations.BtrOpCode.StepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case Enumerations.BtrOpCode.StepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case Enumerations.BtrOpCode.StepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                case Enumerations.BtrOpCode.StepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // A failed read clears the caller's object, so the search values it held are lost;
            // callers that need them must keep a copy, as InsertOrUpdate does.
            if (_btrStatus == Enumerations.BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        #endregion

        #endregion BtrieveOperations

        #region CUD

        #region Delete(-)

        /// <summary>
        /// DeleteLast takes no record and runs only right after a successful lookup, so it works on
        /// whatever state that lookup left in the file. A missing record and a failed delete both
        /// return false.
        /// </summary>
        public bool Delete(Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == Enumerations.BtrStatus.Ok)
                    return true;
                return false;
            }
            return false;
        }

        #endregion

        #region Insert(ref)

        public Enumerations.BtrStatus Insert(ref Objects.MsgSvcC commonObject)
        {
            // Unlike the get operations, a failed insert leaves the caller's object as it was
            // instead of clearing it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == Enumerations.BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion

        #region InsertOrUpdate (ref)

        /// <summary>
        /// Checks for the existence of a specified object and either updates it if it does or inserts in if it doesn't.
        /// </summary>
        /// 
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// 
        /// <returns></returns>
        public bool InsertOrUpdate(Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            // The clone keeps the caller's values, because Exists overwrites commonObject with the
            // stored record on a hit and clears it on a miss; the clone, not the original, is what
            // gets written.
            Objects.MsgSvcC commonObjectClone = new Objects.MsgSvcC { tRecBuffer = commonObject.tRecBuffer };

            bool exists = Exists(ref commonObject, keyNumber);

            // The update path depends on the lookup in Exists having just run on the same file;
            // the Boolean result hides the status code, which stays in _btrStatus.
            return exists
                ? Update(ref commonObjectClone) == Enumerations.BtrStatus.Ok
                : Insert(ref commonObjectClone) == Enumerations.BtrStatus.Ok;
        }

        #endregion

        #region SaveAndLockMulti(ref)

        public Enumerations.BtrStatus SaveAndLockMulti(Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            // Passes LockMulti, but the lock is applied only when Save takes its insert path.
            return Save(commonObject, keyNumber, Enumerations.BtrOpCode.LockMulti);
        }

        #endregion

        #region SaveAndLockSingle(ref)

        /// <summary>
        /// Same as SaveAndLockMulti but uses LockSingleRecord; again only an insert is followed by
        /// a lock.
        /// </summary>
        public Enumerations.BtrStatus SaveAndLockSingle(Objects.MsgSvcC commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, Enumerations.BtrOpCode.LockSingle);
        }

        #endregion

        #region Update(ref)

        public Enumerations.BtrStatus Update(ref Objects.MsgSvcC commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Writes back the caller's buffer with the same -1 argument as Save's update path; on
            // success the buffer returned by the file replaces the object's contents.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == Enumerations.BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region private methods

        #region private Save(ref)

        /// <summary>
        /// Writes commonObject and, after an insert, locks it with lockType. The sentinel
        /// BtrOpCode.None means no lock; any value other than that, LockSingle or LockMulti throws
        /// before the file is touched.
        /// </summary>
        private Enumerations.BtrStatus Save(Objects.MsgSvcC commonObject, short keyNumber = 0, Enumerations.BtrOpCode lockType = (Enumerations.BtrOpCode)(-1))
        {
            //If a valid lockType wasn't specified, thrown an exception.
            if (lockType != (Enumerations.BtrOpCode)(-1)
                && lockType != Enumerations.BtrOpCode.LockSingle
                && lockType != Enumerations.BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // The buffer is loaded first so either branch below writes the caller's data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This status comes from the previous call on this instance, for example a GetEqual
            // that found the record, not from a check made here. If Ok, the record is updated;
            // otherwise it is inserted.
            if (_btrStatus == Enumerations.BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else //Not using the value in the ref container, create new one instead
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == Enumerations.BtrStatus.Ok)
                {
                    // The lock methods set _btrStatus themselves, so after an insert the status
                    // returned is the lock's result, and a held record makes them throw
                    // RecordLockedException.
                    switch (lockType)
                    {
                        case Enumerations.BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case Enumerations.BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        #endregion

        #region private Lock

        #region LockMultiRecord

        /// <summary>
        /// Locks the record being referenced exclusively (for updating or deleting or after inserting to prevent deadlocking).
        /// This call depends on the TableCache timeout setting, as the record
        /// will be unlocked after the timeout expires otherwise.  
        /// </summary>
        public bool LockMultiRecord(ref Objects.MsgSvcC commonObject, short keyNumber)
        {
            // The buffer is copied back to the caller whatever the status, so the object reflects
            // the file record even on failure.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // RecordWasLocked is read after _btrStatus is set, so it sees this call's outcome.
            // That case throws instead of returning false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "",
                                                "", 0);
            }
            // False covers every other non-Ok status; only the locked case becomes an exception.
            return _btrStatus == Enumerations.BtrStatus.Ok;
        }

        #endregion

        #region LockSingleRecord

        /// <summary>
        /// Locks the record being referenced exclusively (for updating or deleting or after inserting to prevent deadlocking).
        /// This call depends on the TableCache timeout setting, as the record
        /// will be unlocked after the timeout expires otherwise.  
        /// </summary>
        public bool LockSingleRecord(ref Objects.MsgSvcC commonObject, short keyNumber)
        {
            // Same sequence as LockMultiRecord but calls LockSingleRecord on the file: the buffer
            // goes in, the buffer is always copied back, and the locked case throws.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "",
                                                "", 0);
            }
            return _btrStatus == Enumerations.BtrStatus.Ok;
        }

        #endregion

        #endregion

        #endregion

        #endregion
    }
}
