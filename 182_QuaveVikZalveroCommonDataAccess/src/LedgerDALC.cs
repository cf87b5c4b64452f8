using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Ledger data access over a single keyed record file. Every operation stores its status in
    /// _btrStatus, and later calls such as Save depend on that stored value.
    /// </summary>
    public class LedgerDALC : _BaseDALC
    {
        #region Constructors
        /// <summary>
        /// No file is opened here. OpenFile must succeed before any get, step, list or write method
        /// is used on this instance.
        /// </summary>
        public LedgerDALC() : base()
        {
        }
        #endregion
        #region Constructors
        public LedgerDALC(
                string datFileName,
                string userId = " ",
                bool enableTimestamp = true,
                BtrFileMode accessMode = BtrFileMode.ReadOnly,
                int cacheTimeout = -1,
                string systemId = " ") : base()
        {
            // Opening happens inside the constructor, so an instance built this way is either open
            // or never returned. A missing file raises FileNotFoundException. Any other non-Ok
            // status raises IOException with the status in the message.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;

                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        #region Data Access Methods
        /// <summary>
        /// Opens a named file with the specified access mode, cache timeout, and timestamp settings.  Returns the status of the operation.
        /// </summary>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.ReadOnly,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            // The fixed numeric arguments go to the base overload unchanged. The result is also
            // kept in _btrStatus, which Save later reads to choose between update and insert.
            _btrStatus = OpenFile(datFileName,
                                  accessMode,
                                  cacheTimeout,
                                  enableTimestamp,
                                  userId,
                                  systemId,
                                  108,
                                  116,
                                  120,
                                  -1,
                                  127,
                                  135,
                                  139,
                                  -1);
            return _btrStatus;
        }
        /// <summary>
        /// Determines if the specified record/row exists
        /// </summary>
        /// <returns>True or False if the record is found</returns>
        public bool Exists(ref Ledger commonObject, short keyNumber = 0)
        {
            // This is not a side-effect-free check: commonObject receives the stored record on a
            // hit and is cleared on a miss.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Tries to get an exact match of the first available record/row
        /// </summary>
        /// <param name="commonObject">Object to populate with retrieved data</param>
        /// <param name="keyNumber">Specified index key id, or primary by default</param>
        /// <returns>True or False if the record is found</returns>
        public bool Get(ref Ledger commonObject, short keyNumber = 0)
        {
            // Only BtrStatus.Ok counts as found. Every other status, including errors unrelated to
            // a miss, returns false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }
        
        /// <summary>
        /// Gets an exact match of the first available record/row
        /// </summary>
        /// <param name="commonObject">Object to populate with retrieved data</param>
        /// <param name="keyNumber">Specified index key id, or primary by default</param>
        /// <returns>btrieve result code of the operation</returns>
        public BtrStatus GetEqual(ref Ledger commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first available record/row
        /// </summary>
        /// <param name="commonObject">Object to populate with retrieved data</param>
        /// <param name="keyNumber">Specified index key id, or primary by default</param>
        /// <returns>btrieve result code of the operation</returns>
        public BtrStatus GetFirst(ref Ledger commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first available record/row which is greater than the value specified
        /// </summary>
        /// <param name="commonObject">Object to populate with retrieved data</param>
        /// <param name="keyNumber">Specified index key id, or primary by default</param>
        /// <returns>btrieve result code of the operation</returns>
        public BtrStatus GetGreater(ref Ledger commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first available record/row which is greater than or equal the value specified
        /// </summary>
        /// <param name="commonObject">Object to populate with retrieved data</param>
        /// <param name="keyNumber">Specified index key id, or primary by default</param>
        /// <returns>btrieve result code of the operation</returns>
        public BtrStatus GetGreaterOrEqual(ref Ledger commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last available record/row
        /// </summary>
        /// <param name="commonObject">Object to populate with retrieved data</param>
        /// <param name="keyNumber">Specified index key id, or primary by default</param>
        /// <returns>btrieve result code of the operation</returns>
        public BtrStatus GetLast(ref Ledger commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first available record/row which is less than the value specified
        /// </summary>
        /// <param name="commonObject">Object to populate with retrieved data</param>
        /// <param name="keyNumber">Specified index key id, or primary by default</param>
        /// <returns>btrieve result code of the operation</returns>
        public BtrStatus GetLess(ref Ledger commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first available record/row which is less than or equal the value specified
        /// </summary>
        /// <param name="commonObject">Object to populate with retrieved data</param>
        /// <param name="keyNumber">Specified index key id, or primary by default</param>
        /// <returns>btrieve result code of the operation</returns>
        public BtrStatus GetLessOrEqual(ref Ledger commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<Ledger> GetList(
                Ledger commonObject,
                short keyNumber)
        {
            // -1 lists every record and ignores commonObject, which may then be null. Values below
            // -1 are rejected. Values of 0 and above seek from the key value held in commonObject.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Ledger> result = new List<Ledger>();
            bool continueLooping = true;

            if (keyNumber == -1) // Get all data
            {
                // With no key argument the scan follows the file's default ordering, and GetNext
                // below follows it too.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The seek value comes from commonObject's buffer, which is why a null object is
                // rejected for keyed listing.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok && continueLooping)
            {
                using (Ledger currentRow = new Ledger())
                {
                    currentRow.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        // Return all available data:
                        case -1:
                            result.Add(GetRecordData());
                            break;

                        // Return matching LedgerCode:
                        case 0: 
                            // The match trims and upper-cases both sides, so "ab " matches "AB".
                            // The scan stops at the first record whose code differs, so only the
                            // run that starts at the seek position is returned.
                            if (currentRow.LedgerCode.Trim().ToUpper() == commonObject.LedgerCode.Trim().ToUpper())
                            {
                                result.Add(GetRecordData());
                            }
                            else
                            {
                                continueLooping = false;
                            }
                            break;

                        default:
                            // Any key other than -1 or 0 throws only once a record has been read.
                            // If the initial seek fails, an empty list is returned and no
                            // exception is raised.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                
                // Get the next Row:
                if (keyNumber == -1)
                {
                    // all data
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    // Iteration continues along the same key used for the seek, so the order
                    // matches the GetGreaterOrEqual positioning.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the next available record/row
        /// </summary>
        /// <param name="commonObject">Object to populate with retrieved data</param>
        /// <param name="keyNumber">Specified index key id, or primary by default</param>
        /// <returns>btrieve result code of the operation</returns>
        public BtrStatus GetNext(ref Ledger commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous available record/row
        /// </summary>
        /// <param name="commonObject">Object to populate with retrieved data</param>
        /// <param name="keyNumber">Specified index key id, or primary by default</param>
        /// <returns>btrieve result code of the operation</returns>
        public BtrStatus GetPrevious(ref Ledger commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses a previously saved database bookmark to return a specific record
        /// </summary>
        /// <param name="commonObject">Object to populate with retrieved data</param>
        /// <returns>Btrieve result code of the operation</returns>
        public BtrStatus GoToBookMark(ref Ledger commonObject)
        {
		    // With no bookmark set, no file call is made and commonObject is left as it was.
		    if(_datFile.BookmarkIsSet)
            {
			    _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
			    if(_btrStatus == BtrStatus.Ok)
                {
				    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
				    // A failed direct read clears the caller's object, matching the behaviour of
				    // the keyed get operations.
				    commonObject.tClearRec();
                }

			    return _btrStatus;
		    }
		    
            // This status is also kept in _btrStatus, so a following Save takes the insert branch.
            _btrStatus = BtrStatus.DBBookmarkAlreadySet_NotSetBefore;
		    return _btrStatus;
	    }

        /// <summary>
        /// Gets the first scanned record
        /// </summary>
        /// <param name="commonObject">Object to populate with retrieved data</param>
        /// <returns>btrieve result code of the operation</returns>
        public BtrStatus StepFirst(ref Ledger commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last scanned record
        /// </summary>
        /// <param name="commonObject">Object to populate with retrieved data</param>
        /// <returns>btrieve result code of the operation</returns>
        public BtrStatus StepLast(ref Ledger commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next scanned record
        /// </summary>
        /// <param name="commonObject">Object to populate with retrieved data</param>
        /// <returns>btrieve result code of the operation</returns>
        public BtrStatus StepNext(ref Ledger commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous scanned record
        /// </summary>
        /// <param name="commonObject">Object to populate with retrieved data</param>
        /// <returns>btrieve result code of the operation</returns>
        public BtrStatus StepPrevious(ref Ledger commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Grabs the current record within the file buffer and returns a standalone instance of the appropriate objecy
        /// </summary>
        private Ledger GetRecordData()
        {
            Ledger result = new Ledger();
            result.tRecBuffer = _datFile.Record.ValueRaw;
            return result;
        }

        /// <summary>
        /// Executes the operations specified and returns the expected object.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Ledger commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so keyed operations search on the values it
            // holds. The Step operations issue no key argument.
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

                // An unlisted operation issues no file call. The copy-or-clear below then acts on
                // whatever status the previous operation left.
                default:
                    break;
            }

            // On any non-Ok status the caller's object is cleared, so its search values are lost.
            // For example, a GetNext that reaches the end leaves an empty record.
            if(_btrStatus == BtrStatus.Ok)
			    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
		    else
			    commonObject.tClearRec();
		    return _btrStatus;
        }       
        #endregion

        #region Common/Special Methods

        /// <summary>
        /// Deletes the record specified, after verifying that it exists
        /// </summary>
        public bool Delete(Ledger commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject's buffer with the stored record, or clears it, before
            // the delete is issued. The caller sees that change because the object itself is
            // shared.
            if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if(_btrStatus == BtrStatus.Ok)
					return true;
				else
					return false;
			}
			else
			{
				return false;
			}
        }
        /// <summary>
        /// Inserts the record specified for the first time
        /// </summary>
        public BtrStatus Insert(ref Ledger commonObject)
        {
            // Insert does not clear the caller's object on failure. It keeps the values it was
            // given, unlike the get operations.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates the record if it exists, otherwise inserts it
        /// </summary>
        public bool InsertOrUpdate(Ledger commonObject, short keyNumber = 0)
        {
            // The buffer is copied first because Exists overwrites commonObject with the stored
            // record, or clears it on a miss. The update or insert therefore writes the caller's
            // original values, not what the lookup left behind.
            Ledger localObj = new Ledger();
            localObj.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Exists has just positioned on the stored record, which the update then replaces
                // with the caller's values.
                return (Update(ref localObj) == BtrStatus.Ok);
            }
            
            return (Insert(ref localObj) == BtrStatus.Ok);
        }

        /// <summary>
        /// Saves the record while locking the accessed record
        /// </summary>
        public BtrStatus SaveAndLockMulti(Ledger commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Saves the record while locking the accessed record
        /// </summary>
        public BtrStatus SaveAndLockSingle(Ledger commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Updates the provided record with the changes specified
        /// </summary>
        public BtrStatus Update(ref Ledger commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            // On failure the caller's object keeps its unsaved values so the update can be
            // retried.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates or inserts the record provided
        /// </summary>
        private BtrStatus Save(
                Ledger commonObject,
                short keyNumber = 0,
                BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means "no lock". Any value other than it, LockSingle or LockMulti is
            // rejected before the file is touched.
            if (lockType != BtrOpCode.None &&
                lockType != BtrOpCode.LockSingle &&
                lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert depends on the status left by the previous
            // operation on this instance, not on the record passed in. A successful get or lock
            // just before the call leads to an update; any other preceding status leads to an
            // insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock is only taken after a successful insert. The update branch never
                    // locks, whatever lockType is.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;

                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Lock the current record in preparation to save/edit
        /// </summary>
        /// <returns>True if record was locked, or false if not</returns>
        public bool LockMultiRecord(ref Ledger commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, unlike the get operations, which
            // clear the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked is true an exception is thrown instead of false being returned.
            // A false return therefore means some other non-Ok status.
            if (RecordWasLocked)
            {
                // The exception carries empty strings and zero because no file or record detail is
                // available at this point.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }
        /// <summary>
        /// Lock the current record in preparation to save/edit
        /// </summary>
        /// <returns>True if record was locked, or false if not</returns>
        public bool LockSingleRecord(ref Ledger commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        #endregion
    }
}
