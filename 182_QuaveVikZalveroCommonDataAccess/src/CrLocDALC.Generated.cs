#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Wraps one open data file. Every operation leaves its result in _btrStatus, and Save and the
    /// constructor rely on that stored status.
    /// </summary>
    public class CrLocDALC : _BaseDALC
    {
        #region "Constructors"

        /// <summary>
        /// No file is opened here, so OpenFile must be called before any record operation.
        /// </summary>
        public CrLocDALC()
            : base()
        {
        }

        public CrLocDALC(string datFileName,
                             string userId = " ",
                             bool enableTimestamp = true,
                             BtrFileMode accessMode = BtrFileMode.Normal,
                             int cacheTimeout = -1,
                             string systemId = " ")
            : base()
        {
            // So, it should throw a FileNotFoundException:  http://msdn.microsoft.com/en-us/library/system.io.filenotfoundexception.aspx
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile leaves its result in _btrStatus. A missing file maps to
            // FileNotFoundException, and any other status other than OK maps to IOException naming
            // that status.
            switch (_btrStatus)
            {
                case BtrStatus.OK: break;
                case BtrStatus.FILE_NOT_FOUND: throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default: throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }

        }

        #endregion

        #region "Open Methods"

        /// <summary>Opens the DAT file.</summary>
        /// <returns>BtrStatus result of the open operation.</returns>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            // The status is stored as well as returned, because the constructor and Save both read
            // _btrStatus afterwards.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #endregion

        #region "Query/Count Methods"

        /// <summary>Determine if the commonObject exits.</summary>
        /// <param name="keyNumber">Key number of a 'get' method.</param>
        /// <returns>True, if commonObject exists; otherwise, false.</returns>
        public bool Exists(ref CrLoc commonObject, Int16 keyNumber = 0)
        {
            // A miss also clears commonObject, as any failed get does.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>Gets the result of an OpCode.GET</summary>
        /// <param name="keyNumber">Key number of a 'get' method.</param>
        /// <returns>True, if result is BtrStatus.OK; otherwise, false.</returns>
        public bool Get(ref CrLoc commonObject, Int16 keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.OK);
        }

        /// <summary>Gets the BtrStatus result of an OpCode.EQUAL operation.</summary>
        /// <param name="keyNumber">The key number to use when getting the record.</param>
        /// <returns>BtrStatus result of the OpCode.EQUAL operation.</returns>
        public BtrStatus GetEqual(ref CrLoc commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_EQUAL, ref commonObject, keyNumber);
        }

        /// <summary>Gets the BtrStatus result of an OpCode.FIRST operation.</summary>
        /// <param name="keyNumber">The key number to use when getting the record.</param>
        /// <returns>BtrStatus result of an OpCode.FIRST operation.</returns>
        public BtrStatus GetFirst(ref CrLoc commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_FIRST, ref commonObject, keyNumber);
        }

        /// <summary>Gets the BtrStatus result of an OpCode.GREATER operation.</summary>
        /// <param name="keyNumber">The key number to use when getting the record.</param>
        /// <returns>BtrStatus result of an OpCode.GREATER operation.</returns>
        public BtrStatus GetGreater(ref CrLoc commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER, ref commonObject, keyNumber);
        }

        /// <summary>Gets the BtrStatus result of an OpCode.GREATER_OR_EQUAL operation.</summary>
        /// <param name="keyNumber">The key number to use when getting the record.</param>
        /// <returns>BtrStatus result of an OpCode.GREATER_OR_EQUAL operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref CrLoc commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_OR_EQUAL, ref commonObject, keyNumber);
        }

        /// <summary>Gets the BtrStatus result of an OpCode.LAST operation.</summary>
        /// <param name="keyNumber">The key number to use when getting the record.</param>
        /// <returns>BtrStatus result of an OpCode.LAST operation.</returns>
        public BtrStatus GetLast(ref CrLoc commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_LAST, ref commonObject, keyNumber);
        }

        /// <summary>Gets the BtrStatus result of an OpCode.LESS operation.</summary>
        /// <param name="keyNumber">The key number to use when getting the record.</param>
        /// <returns>BtrStatus result of an OpCode.LESS operation.</returns>
        public BtrStatus GetLess(ref CrLoc commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS, ref commonObject, keyNumber);
        }

        /// <summary>Gets the BtrStatus result of an OpCode.LESS_OR_EQUAL operation.</summary>
        /// <param name="keyNumber">The key number to use when getting the record.</param>
        /// <returns>BtrStatus result of an OpCode.LESS_OR_EQUAL operation.</returns>
        public BtrStatus GetLessOrEqual(ref CrLoc commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_OR_EQUAL, ref commonObject, keyNumber);
        }

        /// <summary>Get list of db rows given specified key number.</summary>
        /// <param name="keyNumber">Key number to traverse 'get' list.</param>
        /// <returns>List&lt;CrLoc&gt; collection.</returns>
        public List<CrLoc> GetList(CrLoc commonObject,  Int16 keyNumber)
        {
            // Valid values are -1 for a full scan and 0 to 2 for the keys handled below. A key
            // above 2 only throws once a row has been read, so an empty result returns an empty
            // list instead.
            if (keyNumber < (short)-1)
            {
                throw new System.ArgumentOutOfRangeException("keyNumber");
            }

            List<CrLoc> list = new List<CrLoc>();
            bool searchRow = true;

            // using a key number = -1  will iterate the entire file and return all the data
            //  regardless of what 'commonObject' is
            if (keyNumber == (short)-1)
            {
                _btrStatus = _datFile.GetFirst((short)0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new System.ArgumentNullException( "commonObject");
                }

                // The search values are loaded into the record buffer so GetGreaterOrEqual
                // positions on the first row whose key is at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Rows come back in key order, so matching rows are contiguous, and the first row that
            // does not match ends the scan.
            while (_btrStatus.Equals(BtrStatus.OK) && searchRow)
            {
                using ( CrLoc rowObject = new CrLoc())
                {
                    rowObject.tRecBuffer = _datFile.Record.ValueRaw; 
                    switch (keyNumber)
                    {
                        case 0: // ObjectGUID
                            // Comparisons ignore case and surrounding whitespace. The break here
                            // leaves only the switch; clearing searchRow is what stops the loop.
                            if (rowObject.ObjectGUID.Trim().ToUpper() != commonObject.ObjectGUID.Trim().ToUpper())
                            {
                                searchRow = false;
                                break;
                            }
                                                              
                            // Each further field filters only when commonObject has a non-blank
                            // value for it. A mismatch on any of them ends the whole scan rather
                            // than skipping the row.
                            if (rowObject.LocationReferenceType.Trim().ToUpper() != commonObject.LocationReferenceType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.LocationReferenceType.Trim()))
                            {
                                searchRow = false;
                                break;
                            }
                                                              
                            if (rowObject.RelativeLocationYN.Trim().ToUpper() != commonObject.RelativeLocationYN.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.RelativeLocationYN.Trim()))
                            {
                                searchRow = false;
                                break;
                            }
                                                              
                            if (rowObject.RelLocRefPointCode.Trim().ToUpper() != commonObject.RelLocRefPointCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.RelLocRefPointCode.Trim()))
                            {
                                searchRow = false;
                                break;
                            }
                                                              
                            if (rowObject.OrderIndex.Trim().ToUpper() != commonObject.OrderIndex.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.OrderIndex.Trim()))
                            {
                                searchRow = false;
                                break;
                            }
                                                              
                            list.Add(GetRecordData());
                            break;
                        case 1: // LocationID
                            if (rowObject.LocationID.Trim().ToUpper() != commonObject.LocationID.Trim().ToUpper())
                            {
                                searchRow = false;
                                break;
                            }
                             
                            list.Add(GetRecordData());
                            break;
                        case 2: // CaseNum
                            if (rowObject.CaseNum.Trim().ToUpper() != commonObject.CaseNum.Trim().ToUpper())
                            {
                                searchRow = false;
                                break;
                            }
                             
                            list.Add(GetRecordData());
                            break;
                        case -1:
                            list.Add(GetRecordData());
                            break;
                        default:
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                } // end Using statement

                // This runs once more even after a mismatch, so _btrStatus after the loop reflects
                // that extra read.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext((short)0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext( keyNumber );
                }
            }

            return list;
        }

        /// <summary>Gets the BtrStatus result of an OpCode.GET_NEXT operation.</summary>
        /// <param name="keyNumber">The key number to use when getting the record.</param>
        /// <returns>BtrStatus result of an OpCode.GET_NEXT operation.</returns>
        public BtrStatus GetNext(ref CrLoc commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_NEXT, ref commonObject, keyNumber);
        }

        /// <summary>Gets the BtrStatus result of an OpCode.GET_PREVIOUS operation.</summary>
        /// <param name="keyNumber">The key number to use when getting the record.</param>
        /// <returns>BtrStatus result of an OpCode.GET_PREVIOUS operation.</returns>
        public BtrStatus GetPrevious(ref CrLoc commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_PREVIOUS, ref commonObject, keyNumber);
        }

        /// <summary>Gets the BtrStatus result of an OpCode.GO_TO_BOOKMARK operation.</summary>
        /// <returns>BtrStatus result of an OpCode.GO_TO_BOOKMARK operation.</returns>
        public BtrStatus GoToBookMark(ref CrLoc commonObject)
        {
            // Without a bookmark, neither the file position nor commonObject changes, and only the
            // status is set.
            if (_datFile.BookmarkIsSet)
            {
                // The record is fetched directly from the bookmark, with BookmarkKey as the key to
                // read it by.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OK)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed fetch clears commonObject, the same as the get methods.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.BOOKMARK_NOT_SET_FOR_THE_FILE;
                return _btrStatus;
            }
        }

        /// <summary>Gets the BtrStatus result of an OpCode.STEP_FIRST operation.</summary>
        /// <returns>BtrStatus result of an OpCode.STEP_FIRST operation.</returns>
        public BtrStatus StepFirst(ref CrLoc commonObject)
        {
            // Step operations take no key and walk the file in physical order, so the 0 passed
            // here is not used.
            return ExecuteBtrieveGetOperation( BtrOpCode.STEP_FIRST, ref commonObject, 0 );
        }

        /// <summary>Gets the BtrStatus result of an OpCode.STEP_LAST operation.</summary>
        /// <returns>BtrStatus result of an OpCode.STEP_LAST operation.</returns>
        public BtrStatus StepLast(ref CrLoc commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_LAST, ref commonObject, 0);
        }

        /// <summary>Gets the BtrStatus result of an OpCode.STEP_NEXT operation.</summary>
        /// <returns>BtrStatus result of an OpCode.STEP_NEXT operation.</returns>
        public BtrStatus StepNext(ref CrLoc commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_NEXT, ref commonObject, 0);
        }

        /// <summary>Gets the BtrStatus result of an OpCode.STEP_PREVIOUS operation.</summary>
        /// <returns>BtrStatus result of an OpCode.STEP_PREVIOUS operation.</returns>
        public BtrStatus StepPrevious(ref CrLoc commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_PREVIOUS, ref commonObject, 0);
        }

        /// <summary>Copies the current record buffer to a new CrLoc.</summary>
        /// <returns>CrLoc.</returns>
        private CrLoc GetRecordData()
        {
            CrLoc rowData = new CrLoc();
            rowData.tRecBuffer = _datFile.Record.ValueRaw;

            return rowData;
        }

        /// <summary>Executes 'get' and series of 'get' methods.</summary>
        /// <returns>BtrStatus result of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CrLoc commonObject, Int16 keyNumber = 0)
        {
            // Get operations take their key values from the record buffer, so commonObject is
            // loaded into it first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Every caller passes one of the listed opcodes. Any other value would leave
            // _btrStatus as the previous call set it.
            switch (operation)
            {
                case BtrOpCode.GET_EQUAL: // executes _datFile.GetEqual(keyNumber)
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GET_FIRST: // executes _datFile.GetFirst(keyNumber)
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GET_GREATER: // executes _datFile.GetGreater(keyNumber)
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GET_GREATER_OR_EQUAL: // executes _datFile.GetGreaterOrEqual(keyNumber)
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GET_LAST: // executes _datFile.GetLast(keyNumber)
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GET_LESS: // executes _datFile.GetLess(keyNumber)
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GET_LESS_OR_EQUAL: // executes _datFile.GetLessOrEqual(keyNumber)
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GET_NEXT: // executes _datFile.GetNext(keyNumber)
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GET_PREVIOUS: // executes _datFile.GetPrevious(keyNumber)
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.STEP_FIRST: // executes _datFile.StepFirst()
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.STEP_LAST: // executes _datFile.StepLast()
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.STEP_NEXT: // executes _datFile.StepNext()
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.STEP_PREVIOUS: // executes _datFile.StepPrevious()
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }// end switch

            // On failure commonObject is cleared, so the caller's search values are lost after a
            // miss or an end-of-file.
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

        #endregion

        #region "Update/Delete/Insert Methods"

        /// <summary>Deletes the commonObject</summary>
        /// <param name="keyNumber">Key number of a 'get' method to be used when determining if record exists.</param>
        /// <returns>True, if deletion successful; otherwise false.</returns>
        public bool Delete(CrLoc commonObject, Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast runs straight after the Exists lookup, so it works from the position
                // that lookup left. Another file call in between would move it.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.OK)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>Gets the BtrStatus value of an insert.</summary>
        /// <returns>BtrStatus result of an Insert operation.</returns>
        public BtrStatus Insert(ref CrLoc commonObject)
        {
            // On failure commonObject keeps the caller's values, unlike the get methods, which
            // clear it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>Perform insert, or update based on existence of the commonObject.</summary>
        /// <param name="keyNumber">The key number to use when determining if the record exists.</param>
        /// <returns>True, if save was successful; otherwise, false.</returns>
        public bool InsertOrUpdate(CrLoc commonObject, Int16 keyNumber = 0)
        {
            CrLoc _internalObject = new CrLoc();
            _internalObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists overwrites commonObject with the stored record on a match and clears it on a
            // miss. The caller's values were therefore copied into _internalObject first, and that
            // copy is what gets saved.
            if (Exists(ref commonObject, keyNumber))
            {
                // Update runs straight after the Exists lookup, so it acts on the record that
                // lookup just found.
                return (Update(ref _internalObject) == BtrStatus.OK);
            }
            else
            {
                return (Insert(ref _internalObject) == BtrStatus.OK);
            }
		}

		/// <summary>Performs a save and leaves the record locked using BtrOpCode.GET_KEY_LOCK_MULTIPLE.</summary>
		/// <param name="keyNumber">The key number to use when locking the record.</param>
		/// <returns>BtrStatus result of save operation.</returns>
		public BtrStatus SaveAndLockMulti(CrLoc commonObject, Int16 keyNumber = 0)
		{
			// A GET_KEY_LOCK_MULTIPLE lock is only applied when the save ends up inserting.
			return Save(commonObject, keyNumber, BtrOpCode.GET_KEY_LOCK_MULTIPLE);
		}

		/// <summary>Performs a save and leaves the record locked using BtrOpCode.GET_KEY_LOCK_SINGLE.</summary>
		/// <param name="keyNumber">The key number to use when locking the record.</param>
		/// <returns>BtrStatus result of save operation.</returns>
		public BtrStatus SaveAndLockSingle(CrLoc commonObject, Int16 keyNumber = 0)
		{
			// A GET_KEY_LOCK_SINGLE lock is only applied when the save ends up inserting.
			return Save(commonObject, keyNumber, BtrOpCode.GET_KEY_LOCK_SINGLE);
        }

        /// <summary>Updates the specified record</summary>
        /// <returns>BtrStatus result of update</returns>
        public BtrStatus Update(ref CrLoc commonObject)
        {
            // Needs the record to be current, as after a successful get. On failure commonObject
            // keeps the caller's values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>Perform insert, or update based on the last operation's status.</summary>
        /// <param name="keyNumber">The key number to use when locking the record.</param>
        /// <param name="lockType">The type of record locking to be performed when saving the record.</param>
        /// <returns>BtrStatus result of save operation.</returns>
        private BtrStatus Save(CrLoc commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.INVALID_OPERATION)
        {
            // INVALID_OPERATION means save without locking. Any other opcode than the two lock
            // types is rejected before the file is touched.
            if (lockType != BtrOpCode.INVALID_OPERATION && lockType != BtrOpCode.GET_KEY_LOCK_SINGLE && lockType != BtrOpCode.GET_KEY_LOCK_MULTIPLE)
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }
            
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this updates or inserts depends only on the status left by the previous
            // operation on this instance. A lookup must directly precede Save: OK means the record
            // was found and is current, and anything else means insert.
            if (_btrStatus == BtrStatus.OK)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.OK)
				{
					// A lock is only taken after a successful insert; the update path takes none.
					// The lock call sets _btrStatus, so the lock's status is what gets returned.
					switch (lockType)
					{
						case BtrOpCode.GET_KEY_LOCK_SINGLE:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.GET_KEY_LOCK_MULTIPLE:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
						default:
							break;
					}
				}

            }
            return _btrStatus;
		}

		public bool LockMultiRecord(ref CrLoc commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// The buffer is copied back whatever the status, so commonObject holds what the lock
			// call left in the record.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// When RecordWasLocked is set, the condition is raised as RecordLockedException rather
			// than returned as false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.OK);
		}

		public bool LockSingleRecord(ref CrLoc commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			// The buffer is copied back whatever the status, so commonObject holds what the lock
			// call left in the record.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// When RecordWasLocked is set, the condition is raised as RecordLockedException rather
			// than returned as false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.OK);
		}

        #endregion

    }
}
