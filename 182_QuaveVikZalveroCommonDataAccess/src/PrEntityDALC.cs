/*
 * Reads and writes PrEntity records in a keyed record file through the inherited _datFile handle,
 * and keeps the status of the last file operation in _btrStatus. Nearly every method copies the
 * entity's tRecBuffer into _datFile.Record.ValueRaw, runs one file call, and then copies the
 * record back, clears the entity, or leaves it alone, depending on the status. The file position
 * and _btrStatus carry over from one call to the next. Delete and InsertOrUpdate depend on the
 * positioning read done by Exists, and Save chooses between update and insert from whatever status
 * the previous call left. GetList scans a run of records that share a key value and copies each
 * match into a new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class PrEntityDALC : _BaseDALC
	{
		/// <summary>
		/// Names the file's key numbers for GetList: PropertyNumber is 0 and each later name is one
		/// higher, up to ModifiedID at 8. The value -1 is not a file key; it tells GetList to walk
		/// every record in key 0 order.
		/// </summary>
		private enum IndexKeys : short { AllNonDuplicates = -1, PropertyNumber, EntityType, SSN, DOB, BorI, Business, LastName, CreatedID, ModifiedID }
		/// <summary>
		/// Opens no file. The other constructor and OpenFile are the paths shown here that open
		/// one.
		/// </summary>
		public PrEntityDALC()
		{}

        public PrEntityDALC(string datFileName, string userId = " ", bool enableTimestamp = true, 
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its result in _btrStatus, which the switch below reads. A missing
            // file and any other failure status raise different exception types, so callers can
            // tell them apart.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
				case BtrStatus.Okay:            break;
                case BtrStatus.FileNotFound:    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        } // PrEntityDALC


        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", 
            string systemId = " ")
        {
            // Forwards to the inherited overload, adding a fixed list of eight numeric arguments,
            // and keeps the status so the constructor and later callers can inspect it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                367, 375, 360, -1, 
                386, 394, 379, -1);
            return _btrStatus;
        } // OpenFile


		/// <summary>
		/// Same as Get. The entity's buffer is overwritten with the stored record on a hit and
		/// cleared on a miss, and the file stays positioned on the record found, which Delete and
		/// InsertOrUpdate rely on.
		/// </summary>
		public bool Exists(ref PrEntity commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}  // Exists


        public bool Get(ref PrEntity commonObject, short keyNumber = 0)
        {
            // Any status other than Okay, including a plain not-found, gives false, so callers
            // cannot tell a missing record from a file error without reading _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay ? true : false;
        } // Get


        public BtrStatus GetEqual(ref PrEntity commonObject, short keyNumber = 0)
		{
            // The search value is whatever key field is currently in the entity's buffer for the
            // chosen key number.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber); 
        } // GetEqual


        public BtrStatus GetFirst(ref PrEntity commonObject, short keyNumber = 0)
        {
            // GetFirst, GetLast and the other key-based reads below differ only in the operation
            // code. Each loads, searches and then copies back or clears the record in the same
            // way.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        } // GetFirst


        public BtrStatus GetGreater(ref PrEntity commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        } // GetGreater


        public BtrStatus GetGreaterOrEqual(ref PrEntity commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        } // GetGreaterOrEqual


        public BtrStatus GetLast(ref PrEntity commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        } // GetLast


        public BtrStatus GetLess(ref PrEntity commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        } // GetLess


        public BtrStatus GetLessOrEqual(ref PrEntity commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        } // GetLessOrEqual


        /// <summary>
        /// Returns a list of objects that share the specified value for the given key.
        /// </summary>
        public List<PrEntity> GetList(PrEntity commonObject, short keyNumber)
        {
            // Key numbers below -1 are rejected here. A number above 8 throws only once a record
            // has been read; if the first positioning read fails, an empty list comes back without
            // an exception.
            if (keyNumber < (short)IndexKeys.AllNonDuplicates)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<PrEntity> oList = new List<PrEntity>();
            // The loop keeps running while oDone is true, and any field mismatch sets it to false.
            bool oDone = true;

            if (keyNumber == (short) IndexKeys.AllNonDuplicates)
            {
                // For the whole-file walk, commonObject is never read, so it may be null in this
                // case.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The search value comes from the caller's buffer. GetGreaterOrEqual lands on the
                // first record whose key is at least that value, so the loop collects the run of
                // equal keys that follows and stops at the first record that differs.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Okay && oDone)
            {

                // oTempCommon is used only to compare fields and is disposed each pass. The list
                // receives a separate copy made by GetRecordData.
                using (PrEntity oTempCommon = new PrEntity())
                {
                    oTempCommon.tRecBuffer = _datFile.Record.ValueRaw;
                    // Each case compares the trimmed, upper-cased field, so "ab " and "AB" count
                    // as equal.
                    switch ((IndexKeys)keyNumber)
                    {

						case IndexKeys.AllNonDuplicates:
                            oList.Add(GetRecordData());
                            break;

                        case IndexKeys.PropertyNumber:
                            if (oTempCommon.PropertyNumber.Trim().ToUpper() == commonObject.PropertyNumber.Trim().ToUpper())
                            {
								// A non-blank EntityNumber on the caller narrows the match, and
								// the first record with a different EntityNumber ends the whole
								// scan rather than being skipped. For example, PropertyNumber "P1"
								// with EntityNumber "" returns every P1 record, while EntityNumber
								// "3" stops at the first P1 record whose EntityNumber is not "3".
								if ((oTempCommon.EntityNumber.Trim().ToUpper() != commonObject.EntityNumber.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.EntityNumber.Trim()))){ oDone = false; break; }
                                oList.Add(GetRecordData());
                                break;
                            }
                            else 
                            {
                                oDone = false;
                                break;
                            }

                        case IndexKeys.EntityType:
                            if (oTempCommon.EntityType.Trim().ToUpper() == commonObject.EntityType.Trim().ToUpper())
                            {
                                oList.Add(GetRecordData());
                                break;
                            }
                            else 
                            {
                                oDone = false;
                                break;
                            }

                        case IndexKeys.SSN:
                            if (oTempCommon.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                oList.Add(GetRecordData());
                                break;
                            }
                            else 
                            {
                                oDone = false;
                                break;
                            }

                        case IndexKeys.DOB:
                            if (oTempCommon.DOB.Trim().ToUpper() == commonObject.DOB.Trim().ToUpper())
                            {
                                oList.Add(GetRecordData());
                                break;
                            }
                            else 
                            {
                                oDone = false;
                                break;
                            }

                        case IndexKeys.BorI:
                            if (oTempCommon.BorI.Trim().ToUpper() == commonObject.BorI.Trim().ToUpper())
                            {
                                oList.Add(GetRecordData());
                                break;
                            }
                            else 
                            {
                                oDone = false;
                                break;
                            }

                        case IndexKeys.Business:
                            if (oTempCommon.Business.Trim().ToUpper() == commonObject.Business.Trim().ToUpper())
                            {
                                oList.Add(GetRecordData());
                                break;
                            }
                            else 
                            {
                                oDone = false;
                                break;
                            }

                        case IndexKeys.LastName:
                            if (oTempCommon.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper())
                            {
                                oList.Add(GetRecordData());
                                break;
                            }
                            else 
                            {
                                oDone = false;
                                break;
                            }

                        case IndexKeys.CreatedID:
                            if (oTempCommon.CreatedID.Trim().ToUpper() == commonObject.CreatedID.Trim().ToUpper())
                            {
								// CreatedDate and CreatedTime narrow a CreatedID match only when
								// the caller supplies them non-blank, and a mismatch stops the
								// scan in the same way as the EntityNumber check above.
								if ((oTempCommon.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.CreatedDate.Trim()))){ oDone = false; break; }
								if ((oTempCommon.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))){ oDone = false; break; }
                                oList.Add(GetRecordData());
                                break;
                            }
                            else 
                            {
                                oDone = false;
                                break;
                            }

                        case IndexKeys.ModifiedID:
                            if (oTempCommon.ModifiedID.Trim().ToUpper() == commonObject.ModifiedID.Trim().ToUpper())
                            {
								// ModifiedDate and ModifiedTime filter a ModifiedID match by the
								// same rule as the created fields.
								if ((oTempCommon.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))){ oDone = false; break; }
								if ((oTempCommon.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))){ oDone = false; break; }
                                oList.Add(GetRecordData());
                                break;
                            }
                            else 
                            {
                                oDone = false;
                                break;
                            }

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // This read runs even after a mismatch has cleared oDone, so on return the file
                // position and _btrStatus reflect the record after the first non-match, or the
                // end-of-file status.
                if (keyNumber == (short) IndexKeys.AllNonDuplicates)
                {
                    // The whole-file walk advances along key 0, matching the GetFirst(0) that
                    // started it.
                    _btrStatus = _datFile.GetNext(0);
                } 
                else 
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            // An empty list means either that the first read failed or that the first record
            // reached did not match.
            return oList;
        } // GetList


        public BtrStatus GetNext(ref PrEntity commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        } // GetNext


        public BtrStatus GetPrevious(ref PrEntity commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        } // GetPrevious


        public BtrStatus GoToBookMark(ref PrEntity commonObject)
        {
            // When no bookmark is set, commonObject is returned untouched and _btrStatus is set to
            // BookmarkNotSet, without calling the file.
            if (_datFile.BookmarkIsSet)
            {
                // The bookmark and its key number are stored together, so the direct read also
                // restores positioning on that key for later GetNext or GetPrevious calls.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Okay)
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
                _btrStatus = BtrStatus.BookmarkNotSet;
                return _btrStatus;
            }
        } // GotoBookMark


        public BtrStatus StepFirst(ref PrEntity commonObject)
        {
            // Step operations move in physical record order. keyNumber keeps its default and the
            // step calls never use it.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject); 
        } // StepFirst


        public BtrStatus StepLast(ref PrEntity commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        } // StepLast


        public BtrStatus StepNext(ref PrEntity commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        } // StepNext


        public BtrStatus StepPrevious(ref PrEntity commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        } // StepPrevious


        /// <summary>
        /// Gets the data from common object record data store and sends it back to caller.
        /// </summary>
        /// <returns>Record data for the current record being read</returns>
        private PrEntity GetRecordData()
        {
            // A fresh PrEntity for each record keeps list entries from sharing one instance or
            // buffer.
            PrEntity oCommon = new PrEntity();
            oCommon.tRecBuffer = _datFile.Record.ValueRaw;
            return oCommon;
        } // GetRecordData


        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PrEntity commonObject, short keyNumber = 0)
        {
            // Loading the caller's buffer first is what gives the key-based operations their
            // search value. The step operations overwrite it with whatever record they land on.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:                _btrStatus = _datFile.GetEqual(keyNumber); break;
                case BtrOpCode.GetFirst:                _btrStatus = _datFile.GetFirst(keyNumber); break;
                case BtrOpCode.GetGreater:              _btrStatus = _datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GetGreaterOrEqual:       _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.GetLast:                 _btrStatus = _datFile.GetLast(keyNumber); break;
                case BtrOpCode.GetLess:                 _btrStatus = _datFile.GetLess(keyNumber); break;
                case BtrOpCode.GetLessOrEqual:          _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.GetNext:                 _btrStatus = _datFile.GetNext(keyNumber); break;
                case BtrOpCode.GetPrevious:             _btrStatus = _datFile.GetPrevious(keyNumber); break;

                case BtrOpCode.StepFirst:               _btrStatus = _datFile.StepFirst(); break;
                case BtrOpCode.StepLast:                _btrStatus = _datFile.StepLast(); break;
                case BtrOpCode.StepNext:                _btrStatus = _datFile.StepNext(); break;
                case BtrOpCode.StepPrevious:            _btrStatus = _datFile.StepPrevious(); break;
            }

            // On failure the entity is cleared, so any search values the caller put in it are
            // lost; keep a copy if they are needed for a retry.
            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        } // ExecuteBtrieveGetOperation


		/// <summary>
		/// PrEntity is a reference type, so the Exists call overwrites or clears the caller's
		/// object even though it is not passed by ref. DeleteLast runs only after Exists has
		/// positioned the file on the matching record.
		/// </summary>
		public bool Delete(PrEntity commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Okay) { return true; }
				return false;
			} 
			return false;
		} // Delete


        /// <summary>
        /// Method makes an insert attempt with this record.
        /// If the insert fails, duplicated keys in DAT may prevent insertion
        /// method returns 0 or non-zero value indicating success or failure of insert
        /// </summary>
        public BtrStatus Insert(ref PrEntity commonObject)
        {   //  Pass Object protected recordbuffer to _datFile record and write
            // On success the record is copied back, so the caller sees the buffer exactly as the
            // file layer holds it after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Okay) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            return _btrStatus;
        }  // Insert


        /// <summary>
        /// The caller's values are copied into oTempObject before Exists, because Exists overwrites
        /// or clears commonObject. The temp copy is what gets written, and commonObject ends up
        /// holding the old stored record, or a cleared buffer when no record was found.
        /// </summary>
        public bool InsertOrUpdate(PrEntity commonObject, short keyNumber = 0)
        {
            PrEntity oTempObject = new PrEntity();
            oTempObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the record that Exists just positioned on, so no other file call
                // may come between the two.
                return (Update(ref oTempObject) == BtrStatus.Okay) ? true : false;
            }
            return (Insert(ref oTempObject) == BtrStatus.Okay) ? true : false;
        }  // InsertOrUpdate


        public BtrStatus SaveAndLockMulti(PrEntity commonObject, short keyNumber = 0)
        {
            // Locks only a newly inserted record. An update path returns the update status and
            // takes no lock.
            return Save(commonObject, keyNumber, BtrOpCode.InsertAndGetPositionWithMultiLock);
        }  // SaveAndLockMulti


        public BtrStatus SaveAndLockSingle(PrEntity commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertAndGetPositionWithSingleLock);
        }  // SaveAndLockSingle


        /// <summary>
        /// Method makes an update attempt with this record.
        /// Method fails if record has not be read with a lock.
        /// method returns 0 or non-zero value indicating success or failure of update
        /// </summary>
        public BtrStatus Update(ref PrEntity commonObject)
        {
            
            // Writes over the record at the current file position, so a read of the target record
            // must come just before this call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Okay) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            return _btrStatus;
        }  // Update


        /// <summary>
        /// The choice between update and insert depends entirely on _btrStatus from the previous
        /// call. Run a read such as GetEqual on the target record immediately before calling Save;
        /// a failed or missing read leads to an insert.
        /// </summary>
        private BtrStatus Save(PrEntity commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two insert-and-lock codes are accepted; anything else throws
            // before the file is touched.
            if ((lockType != BtrOpCode.None) && 
                (lockType != BtrOpCode.InsertAndGetPositionWithSingleLock) && 
                (lockType != BtrOpCode.InsertAndGetPositionWithMultiLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Okay)
            {// We were successful in reading record, so we should update now
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {// time to try to insert a new record...
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Okay)
                {// Only want to lock if initial creation was successful
                    switch (lockType)
                    {
                        // The lock call overwrites _btrStatus, so when a lock is taken Save
                        // returns the lock status, not the insert status. Either lock method may
                        // also throw RecordLockedException.
                        case BtrOpCode.InsertAndGetPositionWithSingleLock:  LockSingleRecord(ref commonObject, keyNumber); break;
                        case BtrOpCode.InsertAndGetPositionWithMultiLock:   LockMultiRecord(ref commonObject, keyNumber); break;
                    }
                }
            }
            return _btrStatus;
        }  // Save


        /// <summary>
        /// Attepmts to lock record in order to edit.  Returns pass/fail result.
        /// </summary>
        public bool LockMultiRecord(ref PrEntity commonObject, short keyNumber)
        {
            // Pass Object protected recordbuffer to TempFile record and lock
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whatever the status, unlike the read methods, which clear
            // it on failure.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises RecordLockedException instead of returning false. Any
            // other failure status comes back as false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Okay ? true : false;
        } // LockMultiRecord

        /// <summary>
        /// Attepmts to lock record in order to edit.  Returns pass/fail result.
        /// </summary>
        public bool LockSingleRecord(ref PrEntity commonObject, short keyNumber)
        {
            // Pass Object protected recordbuffer to TempFile record and lock
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same load, lock and copy-back sequence as LockMultiRecord, using the single-record
            // lock call.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As in LockMultiRecord, a held record throws, while other failures return false from
            // the status check below.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Okay ? true : false;
        }  // LockSingleRecord

	}  // end PrEntityDALC class

}  // end namespace
