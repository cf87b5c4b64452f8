/*
 * Reads and writes Contact records in a file opened through the inherited file-access layer. Each
 * record operation follows the same pattern: the Contact's tRecBuffer is copied into
 * _datFile.Record.ValueRaw, a positioned or keyed file call runs, and the resulting buffer is
 * copied back into the Contact. Every operation stores its result in the shared _btrStatus field.
 * Save reads that field to choose between update and insert, so it depends on which call ran just
 * before it. GetList walks records through a key and stops at the first record whose key fields no
 * longer match the search Contact.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Every public operation overwrites _btrStatus, and that value is then read by Save and by the
    /// lock checks. Because of this, the order of calls on one instance matters.
    /// </summary>
    public class ContactDALC : _BaseDALC
    {
        /// <summary>
        /// COnstructor to open a DAT file using default values.
        /// </summary>
        public ContactDALC() { }

        /// <summary>
        /// Constructor to open a DAT file using custom values.
        /// </summary>
        public ContactDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
        {
            // The constructor relies on the status that OpenFile stores, not on its return value.
            // A missing file becomes FileNotFoundException, and any other status except NoError
            // becomes IOException with the status in the message.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            if (_btrStatus != BtrStatus.NoError)
            {
                // This is checked before the generic failure so that a missing file gets its own
                // exception type.
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                }

                throw new System.IO.IOException(String.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus));
            }
        }

        /// <summary>
        /// Opens the specified DAT using customized settings on this class.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, so the constructor and Save
            // can read it later. The trailing -1 arguments go to the base unchanged.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Determines whether the specified object exists.
        /// </summary>
        public bool Exists(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            // This is the same as Get and has the same side effects. The file is positioned, and
            // commonObject is either filled with the stored record or cleared.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Determines whether record exists and attempts to retrieve into specified parameter.
        /// </summary>
        public bool Get(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            // This reduces the GetEqual status to a bool, so callers cannot tell a missing record
            // from any other failure.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Equal
        /// </summary>
        public BtrStatus GetEqual(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            // The key values are taken from commonObject's current buffer, so the key fields for
            // keyNumber must be set before the call.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// First
        /// </summary>
        public BtrStatus GetFirst(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Greater
        /// </summary>
        public BtrStatus GetGreater(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Greater or equal
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Last
        /// </summary>
        public BtrStatus GetLast(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Less
        /// </summary>
        public BtrStatus GetLess(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Less or equal
        /// </summary>
        public BtrStatus GetLessOrEqual(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets multiple records.  Use keyNumber of -1 to bypass Key matching.  Returns a list of records matching the keyNumber.
        /// </summary>
        public List<QuaveVik.Zalvero.Common.Objects.Contact> GetList(QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber)
        {
            // -1 is the only negative value allowed. It means a full scan on key 0 with no
            // matching.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            
            List<QuaveVik.Zalvero.Common.Objects.Contact> returnValue = new List<QuaveVik.Zalvero.Common.Objects.Contact>();
            bool isValidKey = true;

            // A full scan ignores commonObject, so it may be null in that case only.
            if (keyNumber == -1)
            {
                // The scan starts at the first record in key 0 order and later moves with
                // GetNext(0).
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The caller's buffer provides the starting key value, and the scan begins at the
                // first record not below it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends when the file returns anything but NoError, such as the end of the
            // key, or when a record's key fields stop matching.
            while (_btrStatus == BtrStatus.NoError && isValidKey == true)
            {
                // keyData is only used to read the key fields of the current record and is
                // disposed on each pass. The Contact added to the list comes from GetRecordData
                // instead.
                using (QuaveVik.Zalvero.Common.Objects.Contact keyData = new QuaveVik.Zalvero.Common.Objects.Contact())
                {
                    keyData.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case (-1):
                            {
                                returnValue.Add(GetRecordData());
                                break;
                            }

                        case (0):
                            {
                                // Key 0 matches ContactID after trimming and upper-casing both
                                // sides. For example, " c10 " matches "C10", and the first
                                // ContactID that differs ends the scan.
                                if (keyData.ContactID.Trim().ToUpper() == commonObject.ContactID.Trim().ToUpper())
                                {
                                    returnValue.Add(GetRecordData());
                                }
                                else
                                {
                                    isValidKey = false;
                                }
                                break;
                            }

                        case (1):
                            {
                                // Key 1 first requires RolodexID to match. A different RolodexID
                                // ends the scan.
                                if (keyData.RolodexID.Trim().ToUpper() == commonObject.RolodexID.Trim().ToUpper())
                                {
                                    // A blank ContactNum in the search object matches every
                                    // ContactNum under that RolodexID. A non-blank one, such as
                                    // "2", only keeps records whose ContactNum is "2" and stops at
                                    // the first one that differs.
                                    if (keyData.ContactNum.Trim().ToUpper() != commonObject.ContactNum.Trim().ToUpper()
                                        && !String.IsNullOrEmpty(commonObject.ContactNum.Trim()))
                                    {
                                        isValidKey = false;
                                    }
                                    else
                                    {
                                        returnValue.Add(GetRecordData());
                                    }
                                }
                                else
                                {
                                    isValidKey = false;
                                }
                                break;
                            }
                        // Keys above 1 throw here only once a record has been found. If the
                        // starting GetGreaterOrEqual fails, the method returns an empty list
                        // without throwing.
                        default:
                            {
                                throw new ArgumentException(String.Format("Invalid keyNumber parameter specified.  Key[{0}]", keyNumber));

                            }
                    }
                }
                // This advance also runs after a mismatch has set isValidKey to false. The file is
                // then left on the record after the first mismatching one, and _btrStatus holds
                // that call's result.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            
            return returnValue;
        }

        /// <summary>
        /// Next
        /// </summary>
        public BtrStatus GetNext(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Previous
        /// </summary>
        public BtrStatus GetPrevious(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the record stored in the bookmark.
        /// </summary>
        public BtrStatus GoToBookMark(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject)
        {
            // Without a bookmark, the Contact is not touched and no file call is made.
            if (_datFile.BookmarkIsSet == true)
            {
                // The record is fetched directly by the stored position and key instead of by key
                // value.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                // Setting this status also makes a later Save take the insert path.
                _btrStatus = BtrStatus.InvalidPositioning;
                return _btrStatus;
            }

        }

        /// <summary>
        /// Step first.
        /// </summary>
        public BtrStatus StepFirst(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject)
        {
            // The step methods pass 0 only to fill the parameter. The step cases below ignore
            // keyNumber and move in physical order rather than key order.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Step last.
        /// </summary>
        public BtrStatus StepLast(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Step next.
        /// </summary>
        public BtrStatus StepNext(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Step previous.
        /// </summary>
        public BtrStatus StepPrevious(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the contents of the record and converts into the .NET object.
        /// </summary>
        private QuaveVik.Zalvero.Common.Objects.Contact GetRecordData()
        {
            // Each call builds a new Contact from the current record buffer, so the Contacts in
            // GetList's result do not share an instance.
            QuaveVik.Zalvero.Common.Objects.Contact tempObj = new QuaveVik.Zalvero.Common.Objects.Contact();
            tempObj.tRecBuffer = _datFile.Record.ValueRaw;
            return tempObj;
        }

        /// <summary>
        /// Performs the Btrieve Get Operation.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so that keyed operations can read their search
            // key from it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Only these op codes cause a file call. Any other code makes no call, and the copy or
            // clear below then follows the status left by the previous operation.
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

            // On success commonObject receives the full record that was read. On failure it is
            // cleared, so stale data is not left looking like a found record.
            if (_btrStatus == BtrStatus.NoError)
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
        /// Deletes the current Contact object.
        /// </summary>
        public bool Delete(QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record, which DeleteLast then acts on.
            // Exists also overwrites the caller's Contact with the stored record.
            if (Exists(ref commonObject, keyNumber) == true)
            {
                // The delete runs only after a successful lookup. Any failure, including a record
                // that is not found, gives false.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts a Contact object.
        /// </summary>
        public BtrStatus Insert(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject)
        {
            // The buffer is copied back only on success. A failed insert leaves the Contact with
            // the data the caller supplied.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Updates the record if it exists, otherwise inserts it.
        /// </summary>
        public bool InsertOrUpdate(QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            // The caller's data is copied first because Exists overwrites commonObject. GetEqual
            // replaces it with the stored record or clears it if nothing is found.
            QuaveVik.Zalvero.Common.Objects.Contact tempObject = new QuaveVik.Zalvero.Common.Objects.Contact();
            tempObject.tRecBuffer = commonObject.tRecBuffer;
            // The caller's Contact instance is changed by this lookup, even though it is not
            // passed by ref to this method.
            if (Exists(ref commonObject, keyNumber))
            {
                // The update depends on the position that Exists just set.
                return (Update(ref tempObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tempObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Attempts to save the current record.  If the last operation succeeded the record is updated, otherwise it is inserted and then
        /// a multiple lock is performed.  This method is typically used when the non locked record needs to be displayed
        /// to the user.
        /// </summary>
        public BtrStatus SaveAndLockMulti(QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Attempts to save the current record.  If the last operation succeeded the record is updated, otherwise it is inserted and then
        /// a single lock is performed.  This method is typically used when the non locked record does not need to be displayed
        /// to the user.
        /// </summary>
        public BtrStatus SaveAndLockSingle(QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Updates the contact.
        /// </summary>
        public BtrStatus Update(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update writes the buffer over the currently positioned record, so a successful
            // get or lock must come first on the same instance.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Saves a Contact Object.  This method is private because it is only called through locked methods.
        /// </summary>
        private BtrStatus Save(QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLockBiasForThisCallAndNoIncrement)
        {
            // Only no-lock, single-lock and multi-lock are accepted. Any other op code throws
            // before any file call is made.
            if (lockType != BtrOpCode.NoLockBiasForThisCallAndNoIncrement && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // The buffer is loaded before the branch, so both update and insert write the caller's
            // data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This status belongs to whichever operation ran last on this instance. After a
            // successful get, the record is updated. After a failed get, a failed save, a missing
            // bookmark or any other failure, the record is inserted.
            if (_btrStatus == BtrStatus.NoError)
            {
                // The update path applies no lock, whatever lockType is.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // After a successful insert the new record is locked. The lock call overwrites
                    // _btrStatus, so Save then returns the lock's status rather than the insert's,
                    // and the lock may also throw RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.LockMulti:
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
        /// Locks the current record for multiple use.  Will return TRUE if the lock operation was successful.
        /// </summary>
        public bool LockMultiRecord(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock status is, so commonObject reflects the
            // buffer after the call even if it failed.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When the base reports the record as already locked, this method throws instead of
            // returning false. A false return therefore covers the other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Locks the current record for single use.  Will return TRUE if the lock operation was successful.
        /// </summary>
        public bool LockSingleRecord(ref QuaveVik.Zalvero.Common.Objects.Contact commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // This mirrors the multi-record lock. The record is already locked if this throws, and
            // callers must catch RecordLockedException to tell that case apart from a plain false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }
    }
}
