/*
 * Reads and writes ChemRID records through the record file held in `_datFile` by copying each
 * object's raw buffer (`tRecBuffer`) into the file's record buffer before a call and back out
 * after it. Single-record reads all go through `ExecuteBtrieveGetOperation`, which maps an
 * operation code to the matching file call and then either refills or clears the object. Every
 * operation stores its result in the shared `_btrStatus` field, and `Save` branches on that field.
 * So the outcome of whichever call ran last decides whether `Save` updates or inserts. `Delete`
 * and `InsertOrUpdate` run a key lookup first and then act on the record it located.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Works on one `_datFile` and one `_btrStatus`, so calls on the same instance depend on each
    /// other's order and position.
    /// </summary>
    public class ChemRIDDALC : _BaseDALC
    {
        /// <summary>Initializes a new instance of the <see cref="ChemRIDDALC"/> class.</summary>
	    public ChemRIDDALC()
        {
        }

        /// <exception cref="FileNotFoundException">If unable to find DAT file.</exception>
        /// <exception cref="IOException">If unable to open file for any other reason.</exception> 
        public ChemRIDDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
        {
            // The overload below sets `_btrStatus`, which the switch turns into exceptions, so a
            // constructed instance always has its file open.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

	        switch (_btrStatus)
	        {
		        case BtrStatus.Success:
			        break;
		        case BtrStatus.FileNotFound:
			        throw new FileNotFoundException("Could not find DAT file.", datFileName);
		        default:
                    // Any status other than `Success` or `FileNotFound` ends up here, and the
                    // message carries the raw status.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
	        }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes eight trailing -1 arguments to the base overload and keeps the status so
            // later calls and `Save` can see it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

            return _btrStatus;
        }

        /// <summary>Determines whether ChemRID table contains a record with the specified NOAA.</summary>
        /// <param name="commonObject">ChemRID commonObject to check for.</param>
        /// <param name="keyNumber">Number of index to use for search.  Default is 0 - NOAA.</param>
        /// <returns>true if ChemRID table record exists with the specified (NOAA) value; otherwise, false.</returns>
        public bool Exists(ref ChemRID commonObject, Int16 keyNumber = 0)
        {
	        // Not a read-only check: it performs a `GetEqual`, so on success `commonObject` is
	        // overwritten with the stored record, and on failure it is cleared.
	        return Get(ref commonObject, keyNumber);
        }

		public bool Get(ref ChemRID commonObject, Int16 keyNumber = 0)
		{
			// Only `Success` counts as found, so any other status, including errors that are not
			// "not found", gives false.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}

        public BtrStatus GetEqual(ref ChemRID commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref ChemRID commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref ChemRID commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref ChemRID commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref ChemRID commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref ChemRID commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref ChemRID commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <exception cref="ArgumentException">If invalid KeyNumber argument specified.</exception>
        /// <exception cref="ArgumentNullException">If ChemRID commonObject argument is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">keyNumber parameter value is out of range and was not specifically handled in the code.</exception> 
        public List<ChemRID> GetList(ChemRID commonObject, Int16 keyNumber)
        {
            // -1 means every record in key 0 order, and values below -1 are rejected here. Keys
            // above 0 pass this check but throw at the default case only once a record is read, so
            // an empty result returns an empty list without throwing.
            if (keyNumber < -1)
	        {
		        throw new ArgumentOutOfRangeException("keyNumber");
	        }

	        List<ChemRID> list = new List<ChemRID>();
            bool keyIsOkay = true;

			if (keyNumber == -1)
	        {
		        // With -1 the search object is never read, so `commonObject` may be null on this
		        // path.
		        _btrStatus = _datFile.GetFirst(0);
	        }
	        else
	        {
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

                // Seeding the buffer with the search values makes `GetGreaterOrEqual` start at the
                // first record whose key is not below `commonObject`'s.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
		        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
	        }

	        while (_btrStatus == BtrStatus.Success)
	        {
		        // `foundObject` is disposed each pass and is only used for comparing fields. List
		        // entries come from `GetRecordData` so they outlive this block.
		        using (ChemRID foundObject = new ChemRID())
		        {
			        foundObject.tRecBuffer = _datFile.Record.ValueRaw;
			        
			        switch (keyNumber)
			        {
				        case -1:
					        list.Add(GetRecordData());
					        break;

                        case 0:
                            // NOAA is compared trimmed and case-insensitively, while Table and Seq
                            // filter only when non-blank in `commonObject`. Example: searching
                            // NOAA "ab", Table "", Seq "2" adds a record "AB ", "X", "2". The
                            // first record with NOAA "AB" but Seq "3" ends the scan instead of
                            // being skipped.
                            if (foundObject.NOAA.Trim().ToUpper() == commonObject.NOAA.Trim().ToUpper())
                            {
                                if (foundObject.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Table.Trim()))
                                {
                                    keyIsOkay = false;
                                }
                                else if (foundObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    keyIsOkay = false;
                                }
                                else
							    {
								    list.Add(GetRecordData());
							    }
                            }
                            else
                            {
                                keyIsOkay = false;
                            }
                            break;

				        default:
					        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
			        }
		        }

		        // The file advances before `keyIsOkay` is checked, so after a break both the
		        // position and `_btrStatus` reflect the record after the mismatch.
		        if (keyNumber == -1)
		        {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
		        {
			        _btrStatus = _datFile.GetNext(keyNumber);
		        }

                // The loop also stops when `GetNext` returns any non-success status, such as
                // reaching the end of the file.
                if (!keyIsOkay)
                {
                    break;
                }
	        }

	        // The list is never null; it is empty when the first read fails or the first record
	        // does not match.
	        return list;
        }

        public BtrStatus GetNext(ref ChemRID commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref ChemRID commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref ChemRID commonObject)
        {
            // Reads the record saved with the bookmark using the key it was saved with. Without a
            // bookmark `commonObject` is left unchanged, not cleared.
            if (_datFile.BookmarkIsSet)
            {
		        _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
		
		        if (_btrStatus == BtrStatus.Success)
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
		        _btrStatus = BtrStatus.BookmarkIsNull;

                return _btrStatus;
            }
        }

        public BtrStatus StepFirst(ref ChemRID commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref ChemRID commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref ChemRID commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref ChemRID commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private ChemRID GetRecordData()
        {
            ChemRID chemRID = new ChemRID();
            // Each call builds a new object from the current buffer, so list entries do not share
            // one instance.
            chemRID.tRecBuffer = _datFile.Record.ValueRaw;

            return chemRID;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ChemRID commonObject, Int16 keyNumber = 0)
        {
            // The copy comes first so key-based reads search on `commonObject`'s key values. The
            // step operations ignore `keyNumber`.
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
			
			// A failed read clears the object, so callers should test the returned status rather
			// than the object's fields.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
        }

        public bool Delete(ChemRID commonObject, Int16 keyNumber = 0)
        {
	        // The lookup overwrites or clears the caller's object, and `DeleteLast` follows right
	        // after it. False covers both "not found" and "delete failed".
	        if (Exists(ref commonObject, keyNumber))
	        {
		        _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
		        return false;
	        }
	        return false;
        }

        public BtrStatus Insert(ref ChemRID commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Unlike the reads, a failed insert leaves the object as passed; only success copies
            // the buffer back.
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(ChemRID commonObject, Int16 keyNumber = 0)
        {
	        // The copy is taken before `Exists` because that lookup overwrites or clears
	        // `commonObject`, so `_chemRID` keeps the caller's values to write. When the record is
	        // found, `Update` writes those values right after the lookup located it.
	        ChemRID _chemRID = new ChemRID();
			_chemRID.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref _chemRID) == BtrStatus.Success;
            }

            return Insert(ref _chemRID) == BtrStatus.Success;
        }

        public BtrStatus SaveAndLockMulti(ChemRID commonObject, Int16 keyNumber = 0)
		{
			// Passes a lock type to `Save`, which only locks when it inserts; see the comment
			// there.
			return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
		}

        public BtrStatus SaveAndLockSingle(ChemRID commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
		}

        public BtrStatus Update(ref ChemRID commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On failure the object keeps its values, and the status is left in `_btrStatus` for a
            // following `Save` to branch on.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        private BtrStatus Save(ChemRID commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoOp)
		{
			// Only `NoOp` and the two no-wait lock codes are allowed; anything else throws before
			// the file is touched.
			if (lockType != BtrOpCode.NoOp &&
				lockType != BtrOpCode.SingleNoWaitLock &&
				lockType != BtrOpCode.MultipleNoWaitLock)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// No lookup happens here: a `Success` left by the previous call means update, and any
			// other status means insert. Example: after `GetEqual` returns a not-found status,
			// `SaveAndLockSingle` inserts and then locks. After a successful read it updates
			// without locking.
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.Success)
				{
					// A locking failure can throw after the insert has already succeeded.
					switch (lockType)
					{
						case BtrOpCode.SingleNoWaitLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.MultipleNoWaitLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;

						default:
							break;
					}
				}
			}

			return _btrStatus;
		}

        /// <exception cref="RecordLockedException">Record could not be locked.</exception>
        public bool LockMultiRecord(ref ChemRID commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so the caller sees what the lock call
            // left in the record.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // `RecordWasLocked` comes from the base class; when true, the call throws instead of
            // returning false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <exception cref="RecordLockedException">Record could not be locked.</exception>
		public bool LockSingleRecord(ref ChemRID commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Same steps as `LockMultiRecord`, using the single-record lock.
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
			}

			return _btrStatus == BtrStatus.Success;
		}
    }
}
