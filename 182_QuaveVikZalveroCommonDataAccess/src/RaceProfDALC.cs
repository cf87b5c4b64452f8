/*
 * Gives typed access to RaceProf records stored in a Btrieve-style DAT file, built on the file
 * handle and status fields inherited from _BaseDALC. Each operation loads the caller's RaceProf
 * buffer into the shared record, runs one file call, stores the result in _btrStatus and, for
 * reads, copies the found record back or clears the caller's object. Because the record buffer,
 * the file position and _btrStatus are shared across calls, the order of calls matters: a lookup
 * positions the file for Delete, Update and locks, and Save branches on whatever status the
 * previous call left. GetList walks the file from a starting key and gathers matching records into
 * new objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class RaceProfDALC : _BaseDALC
    {
        /// <summary>
        /// Opens nothing, so OpenFile must be called before any read or write.
        /// </summary>
        public RaceProfDALC()
        {
        }

        /// <summary>
        /// Opens the file straight away and turns any failed open into an exception, so a
        /// constructed instance always has an open file.
        /// </summary>
        public RaceProfDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
                             int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.IOError:
                    // An IOError status is reported as a missing file; every other non-success
                    // status becomes a generic IOException that carries the status.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(string.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus));
            }
        }

        //  Opens the file and sets the status value with that result
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true,
                                   string userId = " ", string systemId = " ")
        {
            // Passes fixed numeric arguments to the base overload along with the caller's options,
            // and keeps the result in _btrStatus so that later calls can check it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp,
                                   userId, systemId, 123, 131, 135, -1,
                                   104, 112, 116, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get: a GetEqual lookup that also positions the file and replaces or clears
        /// commonObject's buffer.
        /// </summary>
        public bool Exists(ref RaceProf commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref RaceProf commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        public BtrStatus GetEqual(ref RaceProf commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref RaceProf commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref RaceProf commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref RaceProf commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref RaceProf commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref RaceProf commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref RaceProf commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns every record when keyNumber is -1; otherwise starts at the first record whose
        /// key is greater than or equal to commonObject's key, and collects records until one no
        /// longer matches.
        /// </summary>
        public List<RaceProf> GetList(RaceProf commonObject, short keyNumber)
        {
            // -1 is the only negative value allowed; values above 3 are not checked here and fail
            // only inside the loop.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            var objects = new List<RaceProf>();
            bool include = true;

            // No search parameter - get all from file
            if (keyNumber == -1)
            {
                // A full scan ignores commonObject entirely, so it may be null in that case.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // If the first read fails, the loop never runs and an empty list is returned, even for
            // an unsupported keyNumber.
            while (_btrStatus == BtrStatus.NoError && include)
            {
                // tempObject exists only to read fields from the current record for the match
                // test; each object added to the list is a new instance built by GetRecordData.
                using (RaceProf tempObject = new RaceProf())
                {
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            objects.Add(GetRecordData());
                            break;
                        case 0:
                            // Matching trims and uppercases both sides, so a stored " ab1 "
                            // matches a search value of "AB1". The first mismatch ends the scan,
                            // because records are read in key order.
                            if (tempObject.CaseNum.Trim().ToUpper() ==
                               commonObject.CaseNum.Trim().ToUpper())
                            {
                                objects.Add(GetRecordData());
                            }
                            else
                            {
                                include = false;
                            }
                            break;
                        case 1:
                            if (tempObject.CitationNum.Trim().ToUpper() ==
                               commonObject.CitationNum.Trim().ToUpper())
                            {
                                objects.Add(GetRecordData());
                            }
                            else
                            {
                                include = false;
                            }
                            break;
                        // Key 2 needs CallNum to match. Each of the four VehCreate fields must
                        // also match, unless the search value for that field is blank.
                        case 2:
                            if (tempObject.CallNum.Trim().ToUpper() ==
                                commonObject.CallNum.Trim().ToUpper())
                            {
                                // If passed in VehCreateDate is blank, don't include in comparison.
                                if (tempObject.VehCreateDate.Trim().ToUpper() !=
                                    commonObject.VehCreateDate.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.VehCreateDate.Trim()))
                                {
                                    include = false;
                                    // This break leaves the switch without adding the record;
                                    // since include is now false, the loop ends after one more
                                    // GetNext.
                                    break;
                                }
                                // If passed in VehCreateTime is blank, don't include in comparison.
                                if (tempObject.VehCreateTime.Trim().ToUpper() !=
                                    commonObject.VehCreateTime.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.VehCreateTime.Trim()))
                                {
                                    include = false;
                                    break;
                                }
                                // If passed in VehCreateSec is blank, don't include in comparison.
                                if (tempObject.VehCreateSec.Trim().ToUpper() !=
                                    commonObject.VehCreateSec.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.VehCreateSec.Trim()))
                                {
                                    include = false;
                                    break;
                                }
                                // If passed in VehCreateID is blank, don't include in comparison.
                                if (tempObject.VehCreateID.Trim().ToUpper() !=
                                    commonObject.VehCreateID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.VehCreateID.Trim()))
                                {
                                    include = false;
                                    break;
                                }
                                objects.Add(GetRecordData());
                            }
                            else
                            {
                                include = false;
                            }
                            break;
                        // Key 3 needs StopDate to match, and also StopTime unless the search
                        // StopTime is blank.
                        case 3:
                            if (tempObject.StopDate.Trim().ToUpper() ==
                                commonObject.StopDate.Trim().ToUpper())
                            {
                                // If passed in StopTime is blank, don't include in comparison.
                                if (tempObject.StopTime.Trim().ToUpper() !=
                                    commonObject.StopTime.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.StopTime.Trim()))
                                {
                                    include = false;
                                    break;
                                }
                                objects.Add(GetRecordData());
                            }
                            else
                            {
                                include = false;
                            }
                            break;
                        default:
                            // Thrown for keys 4 and above, but only after the first record has
                            // been read.
                            throw new ArgumentException(@"Invalid keyNumber parameter specified." +
                                  "  Key[" + keyNumber + "]");
                    }
                }
                //  Continue to get the rest of the objects while the
                //  search parameters match.
                if (keyNumber == -1) _btrStatus = _datFile.GetNext();
                else _btrStatus = _datFile.GetNext(keyNumber);
            }
            return objects;
        }

        public BtrStatus GetNext(ref RaceProf commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref RaceProf commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record saved by the file's bookmark, using the key stored with it.
        /// </summary>
        public BtrStatus GoToBookMark(ref RaceProf commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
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

            // With no bookmark set, the status is forced to InvalidPositioning and commonObject is
            // left unchanged.
            _btrStatus = BtrStatus.InvalidPositioning;
            return _btrStatus;
        }

        /// <summary>
        /// The Step operations take no key number, so ExecuteBtrieveGetOperation's default key 0 is
        /// passed but never used for them.
        /// </summary>
        public BtrStatus StepFirst(ref RaceProf commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref RaceProf commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref RaceProf commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref RaceProf commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Wraps the current raw record in a new RaceProf, so each list entry holds its own object
        /// rather than sharing tempObject.
        /// </summary>
        private RaceProf GetRecordData()
        {
            RaceProf tmpObject = new RaceProf();
            {
                tmpObject.tRecBuffer = _datFile.Record.ValueRaw;
                return tmpObject;
            }
        }

		/// <summary>
		/// Shared body of every single-record read: the caller's buffer supplies the key values,
		/// and the found record, or a cleared object, goes back to the caller through ref.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RaceProf commonObject, short keyNumber = 0)
		{
			// The buffer must be loaded first, because the Equal, Greater and Less lookups read
			// their key values from the current record.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// An operation missing from this switch makes no file call, and _btrStatus keeps the
			// value from the previous call, which then decides the copy-back below.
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

			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// On any failure the caller's object is cleared, so stale data is never left
				// behind after a miss.
				commonObject.tClearRec();
			}
			return _btrStatus;
		}

        /// <summary>
        /// The record to delete is located by key through GetEqual, and commonObject's buffer takes
        /// the stored record's contents.
        /// </summary>
        public bool Delete(RaceProf commonObject, short keyNumber = 0)
        {
            //  Find it
            if (Exists(ref commonObject, keyNumber))
            {
                // Relies on the GetEqual in Exists being the most recent file operation, since
                // that lookup sets the file position.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError) return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// On success the buffer is copied back, so the caller sees any values the file filled in
        /// during the insert.
        /// </summary>
        public BtrStatus Insert(ref RaceProf commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(RaceProf commonObject, short keyNumber = 0)
        {
            // The caller's data goes into tmpObject before the lookup, because Exists replaces or
            // clears commonObject's buffer. The update or insert therefore writes the caller's
            // values, not the record that was read.
            RaceProf tmpObject = new RaceProf { tRecBuffer = commonObject.tRecBuffer };
            // A successful lookup positions the file on the existing record, which the update then
            // writes over.
            if (Exists(ref commonObject, keyNumber)) return Update(ref tmpObject) == BtrStatus.NoError;
            return Insert(ref tmpObject) == BtrStatus.NoError;
        }

		public BtrStatus SaveAndLockMulti(RaceProf commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
		}

		public BtrStatus SaveAndLockSingle(RaceProf commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
		}

    	/// <summary>
    	/// Writes the buffer over the file's current record, so a successful positioning call such
    	/// as GetEqual should come first.
    	/// </summary>
    	public BtrStatus Update(ref RaceProf commonObject)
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
        /// Updates or inserts depending on the status left by the previous call; NoError, for
        /// example after a successful lookup, leads to an update. Any other status leads to an
        /// insert, which may then be followed by a lock.
        /// </summary>
        private BtrStatus Save(RaceProf commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
			// BtrOpCode.SingleLock  = 200
			// BtrOpCode.MultiLock   = 400

			if ((int)lockType != -1 && (int)lockType != 200 && (int)lockType != 400)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Only a successful insert takes a lock. The update path returns without one,
                    // and a lock type of -1 takes none.
                    switch ((int)lockType)
                    {
						case 200:
                            // The bool result of the lock is discarded; the method returns
                            // _btrStatus, which the lock call has already overwritten.
                            LockSingleRecord(ref commonObject, keyNumber);
							break;
						case 400:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Takes a lock that can be held together with other locks, then copies the record buffer
        /// back to the caller whatever the outcome.
        /// </summary>
        public bool LockMultiRecord(ref RaceProf commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
          
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held by another user causes an exception instead of a false result, so
            // callers must catch RecordLockedException as well as checking the return value.
            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but uses the single-record lock call on the file.
        /// </summary>
        public bool LockSingleRecord(ref RaceProf commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            return _btrStatus == BtrStatus.NoError;
        }
    }
}
