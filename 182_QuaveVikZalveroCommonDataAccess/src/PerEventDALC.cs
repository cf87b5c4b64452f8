/*
 * Provides keyed read, write and lock access to PerEvent records in a DAT file, using the file
 * handle and status inherited from _BaseDALC. Every operation moves data through one shared record
 * buffer: the caller's PerEvent buffer is copied into _datFile.Record, the file operation runs,
 * and on success the buffer is copied back into the object. Each call stores its result in the
 * shared _btrStatus field, and some methods read it later, so Save chooses between update and
 * insert from whatever status the previous call left. A file must be opened, either by the
 * parameterised constructor or by OpenFile, before any other method is used; the parameterless
 * constructor opens nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class PerEventDALC : _BaseDALC
    {


        #region " Connection Methods "
        
        /// <summary>
        /// This is the constructor for creating an instance class of PerEventDALC
        /// </summary>
        public PerEventDALC()
        {
        }

        /// <summary>
        /// This constructor opens the DAT file upon class creation
        /// </summary>
        public PerEventDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The constructor takes userId before enableTimestamp, unlike OpenFile, so the
            // arguments are reordered here. OpenFile also stores the status that the switch below
            // reads.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only NoError lets construction finish. A missing file becomes FileNotFoundException
            // and any other status becomes IOException carrying that status, so an object built
            // this way always has an open file.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        
        /// <summary>
        /// This is the method helping in opening a given DAT file
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes a fixed list of numeric arguments to the base overload along with the
            // caller's options. The result is kept in _btrStatus as well as returned, so later
            // status checks see the outcome of the open.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 65, 73, 77, -1, 84, 92, 96, -1);
            return _btrStatus;
        }

        #endregion // " Connection Methods "

        #region " GET Bool Methods "

        /// <summary>
        /// Same as Get: it does a GetEqual lookup, so on success the object's buffer is replaced
        /// with the stored record and on failure it is cleared, and the file position moves to the
        /// found record.
        /// </summary>
        public bool Exists(ref PerEvent commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// True only for NoError. Any other status, including not found, gives false; the two can
        /// be told apart only by reading the stored status.
        /// </summary>
        public bool Get(ref PerEvent commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }
        
        #endregion // " GET Bool Methods "

        #region " GET BtrStatus Methods "

        /// <summary>
        /// The object's buffer supplies the search values for the chosen key;
        /// ExecuteBtrieveGetOperation writes the result back into it.
        /// </summary>
        public BtrStatus GetEqual(ref PerEvent commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref PerEvent commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref PerEvent commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref PerEvent commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref PerEvent commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref PerEvent commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetLessOrEqual(ref PerEvent commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// This routine retrieves the list of PerEvent records matching the given key
        /// </summary>
        /// <param name="keyNumber">Key number to use using GET NEXT. (-1 = no key).</param>
        public List<PerEvent> GetList(PerEvent commonObject, short keyNumber)
        {
            // -1 means a full pass over the file; anything lower is rejected before the file is
            // touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var objectList = new List<PerEvent>();

            var isSame = true;
            // With no key the walk starts at the first record and commonObject is never read, so
            // it may be null. With a key, the object's buffer is loaded as the search value and
            // must be present.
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

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positions at the first record whose key is not below the search value, so the
                // loop that follows starts at the first possible match.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop stops on the first non-NoError status, such as end of file, or on the first
            // record that no longer matches. This relies on matching records being adjacent in key
            // order.
            while (_btrStatus == BtrStatus.NoError && isSame)
            {
                // The working record exists only to compare fields and is disposed on each pass;
                // the objects added to the list are separate copies built by GetRecordData.
                using (var workingRecord = new PerEvent())
                {
                    workingRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            objectList.Add(GetRecordData());
                            break;
                        // Fields are compared trimmed and upper-cased, so case and padding are
                        // ignored. ID must always match, while a blank Category or Seq in the
                        // search object matches anything. For example, ID "A1" with blank Category
                        // and Seq collects every adjacent record with ID A1, while Category "X"
                        // stops at the first A1 record in another category.
                        case 0: // PerEventKey0  => ID + Category + Seq
                            if (workingRecord.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper())
                            {
                                isSame = false;
                            }
                            else if (workingRecord.Category.Trim().ToUpper() != commonObject.Category.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Category.Trim()))
                            {
                                isSame = false;
                            }
                            else if (workingRecord.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
                            {
                                isSame = false;
                            }
                            else
                            {
                                objectList.Add(GetRecordData());
                            }
                            break;
                        case 1: // PerEventKey1  => EventDate 
                            if (workingRecord.EventDate.Trim().ToUpper() != commonObject.EventDate.Trim().ToUpper())
                            {
                                isSame = false;
                            }
                            else
                            {
                                objectList.Add(GetRecordData());
                            }
                            break;
                        case 2: // PerEventKey2  => RenewalDate
                            if (workingRecord.RenewalDate.Trim().ToUpper() != commonObject.RenewalDate.Trim().ToUpper())
                            {
                                isSame = false;
                            }
                            else
                            {
                                objectList.Add(GetRecordData());
                            }
                            break;
                        // This is reached only after a record has been read. An unsupported key
                        // number whose first positioning fails therefore returns an empty list
                        // instead of throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                
                // Advances along the same path used to start: physical order without a key, key
                // order otherwise.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // An empty list means nothing matched or the first read failed; the final status stays
            // in _btrStatus.
            return objectList;
        }
        
        /// <summary>
        /// GetNext and GetPrevious move from the position left by the previous keyed operation on
        /// the same key, so they are meaningful only after a GetEqual, GetFirst or similar call.
        /// </summary>
        public BtrStatus GetNext(ref PerEvent commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref PerEvent commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This routine handles returning the record data using the current bookmark.
        /// </summary>
        public BtrStatus GoToBookMark(ref PerEvent commonObject)
        {
            // The bookmark is kept by the file object. When none is set, the object is left
            // untouched and InvalidPosition is stored and returned.
            if (_datFile.BookmarkIsSet)
            {
                // Reads directly at the bookmarked position with the key saved alongside it,
                // without loading the object's current buffer first.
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
                _btrStatus = BtrStatus.InvalidPosition;
                return _btrStatus;
            }
        }
        
        /// <summary>
        /// Step operations move in physical order and ignore keys, so 0 is passed only to fill the
        /// parameter.
        /// </summary>
        public BtrStatus StepFirst(ref PerEvent commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref PerEvent commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }
        
        public BtrStatus StepNext(ref PerEvent commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }
        
        public BtrStatus StepPrevious(ref PerEvent commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }
        
        #endregion " GET BtrStatus Methods "
                
        #region " Private Get 'Helper' Methods "
        
        /// <summary>
        /// This routine helps take the record data from the record buffer to fill the PerEvent object
        /// </summary>
        private PerEvent GetRecordData()
        {
            // A new object is built per record so that list entries share a buffer neither with
            // the working record nor with each other.
            var thisCommonObject = new PerEvent();
            thisCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return thisCommonObject;
        }
        #endregion
        
        #region " Private - GET helper methods "

        /// <summary>
        /// This helper routine for GET operations encapsulates the returned record actions for the GET command.
        /// </summary>
        /// <param name="operation">The GET or STEP operation to perform</param>
        /// <param name="commonObject">The object whose record buffer is used as the key and filled with the result</param>
        /// <param name="keyNumber">The key number to use for GET operations; default "0"</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PerEvent commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because keyed operations take their search value
            // from the record buffer.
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

            // On failure the object is cleared rather than left holding the search values, so a
            // caller cannot mistake its own input for a found record.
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

        #endregion

        #region " INS, UPD, DEL BtrStatus Methods "

        /// <summary>
        /// Exists performs the lookup that positions the file on the record, and DeleteLast runs
        /// only after that succeeds, so the order matters. commonObject is overwritten by the
        /// lookup even though it is not passed by ref.
        /// </summary>
        public bool Delete(PerEvent commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }

                return false;
            }
            return false;
        }


        /// <summary>
        /// On failure the caller's buffer is left as sent, unlike the Get methods, which clear it.
        /// </summary>
        public BtrStatus Insert(ref PerEvent commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        
        public bool InsertOrUpdate(PerEvent commonObject, short keyNumber = 0)
        {
            // The buffer is copied before Exists runs because the lookup overwrites commonObject
            // with the stored record or clears it. The copy keeps the caller's new values for the
            // write.
            var updateObject = new PerEvent();
            updateObject.tRecBuffer = commonObject.tRecBuffer;

            // The lookup also positions the file on the existing record, which the update that
            // follows acts on.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref updateObject) == BtrStatus.NoError;
            }

            return Insert(ref updateObject) == BtrStatus.NoError;
        }
        
        /// <summary>
        /// This is the overloaded method to save any object
        /// </summary>
        public BtrStatus SaveAndLockMulti(PerEvent commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLocking);
        }

        /// <summary>
        /// This is the overloaded method to save any object
        /// </summary>
        public BtrStatus SaveAndLockSingle(PerEvent commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLocking);
        }
        
        /// <summary>
        /// Like Insert, the buffer is copied back only on success.
        /// </summary>
        public BtrStatus Update(ref PerEvent commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// This is the private, overloaded method to save any object
        /// </summary>
        /// <param name="lockType">The kind of lock to place on a newly inserted record</param>
        private BtrStatus Save(PerEvent commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Normal)
        {
            // Only Normal and the two no-wait lock codes are accepted; any other code throws
            // before the file is touched.
            if (lockType != BtrOpCode.Normal && lockType != BtrOpCode.SingleNoWaitLocking && lockType != BtrOpCode.MultipleNoWaitLocking)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // If the status is good we need to do an update
            if (_btrStatus == BtrStatus.NoError)
            {
                // No lookup happens here. The choice rests on the status left by the caller's
                // previous operation, so a successful GetEqual just before means update, and any
                // failing status means insert.
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Insert here

                _btrStatus = _datFile.InsertRecord();

                // Lock the record on the file...
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locking happens only after a successful insert, and Normal locks nothing.
                    // The lock methods' return value is ignored here, but a lock conflict can
                    // still throw RecordLockedException out of Save.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLocking:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultipleNoWaitLocking:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;                        
                    }
                }
            }

            return _btrStatus;
        }
        
        #endregion // " INS, UPD, DEL BtrStatus Methods "

        #region "Public Record Locking Methods"

        /// <summary>
        /// The buffer is copied back whatever the outcome, so after a failed attempt the object
        /// holds whatever the record buffer then contains.
        /// </summary>
        public bool LockMultiRecord(ref PerEvent commonObject, short keyNumber)
        {
            // Load the data from the object into the record:
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Attempt to lock the record
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // Get the data from the record to be returned:
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // If our record is locked we need to throw a RecordLocked exception
            if (RecordWasLocked)
            {
                // Thrown when the base class reports a lock conflict; the status from the attempt
                // is already stored in _btrStatus at this point.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // Return if we were successful or not
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Same sequence as LockMultiRecord but with a single-record lock. A conflict throws
        /// instead of returning false, so false means some other failure.
        /// </summary>
        public bool LockSingleRecord(ref PerEvent commonObject, short keyNumber)
        {
            // Load the data from the object into the record:
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Attempt to lock the record
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Get the data from the record to be returned:
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // If our record is locked we need to throw a RecordLocked exception
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // Return if we were successful or not
            return _btrStatus == BtrStatus.NoError;
        }
        
        #endregion // "Public Record Locking Methods"
    }
}
