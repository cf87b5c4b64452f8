/*
 * Wraps an opened data file so that Breath1 records can be read, listed, written and locked
 * through each record's tRecBuffer. Each keyed get or step goes through
 * ExecuteBtrieveGetOperation. That method loads the caller's buffer as the search value, runs the
 * operation, then either fills the object with the found record or clears it. Every call stores
 * its status in the shared _btrStatus. Save reads that field to choose between update and insert,
 * so the call made just before it decides what it does. Delete, InsertOrUpdate and Update likewise
 * need an earlier get to have positioned the file on the matching record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class Breath1DALC : _BaseDALC
    {
		#region FileMgt

		public Breath1DALC()
		{
		}

		public Breath1DALC(String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId = " ")
		{
			// OpenFile records its status in _btrStatus, which the switch below turns into an
			// exception unless it is Ok.
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch( _btrStatus )
			{
				case BtrStatus.Ok:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
		{
			// Forwards to the base overload with a fixed set of numeric arguments for this record
			// type. The result is kept in _btrStatus so the constructor and later calls can read
			// it.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 230, 238, 242, -1, 249, 257, 261, -1);

			return _btrStatus;
		}
		#endregion

		#region Data Retrieval Methods

		/// <summary>
		/// Gives the same answer as Get. When a match is found it also leaves the file positioned
		/// on that record, and Delete and InsertOrUpdate rely on that position.
		/// </summary>
		public bool Exists(ref Breath1 commonObject, Int16 keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		///  Возвращает первую запись, которая совпадает со значением поиска.
		///  Это идентично выполнению метода GetEqual.
		/// </summary>
		public bool Get(ref Breath1 commonObject, Int16 keyNumber = 0)
		{
			// True only for status Ok. Any other status, including not found, gives false, and
			// commonObject is then cleared.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
		}

		public BtrStatus GetEqual(ref Breath1 commonObject, Int16 keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
			return _btrStatus;
		}

		public BtrStatus GetFirst(ref Breath1 commonObject, Int16 keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
			return _btrStatus;
		}

		public BtrStatus GetGreater(ref Breath1 commonObject, Int16 keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
			return _btrStatus;
		}

		public BtrStatus GetGreaterOrEqual(ref Breath1 commonObject, Int16 keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
			return _btrStatus;
		}

		public BtrStatus GetLast(ref Breath1 commonObject, Int16 keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
			return _btrStatus;
		}

		public BtrStatus GetLess(ref Breath1 commonObject, Int16 keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
			return _btrStatus;
		}

		public BtrStatus GetLessOrEqual(ref Breath1 commonObject, Int16 keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
			return _btrStatus;
		}

        /// <summary>
		///  Retrieves a collection of objects for multiple rows based on the key and initial commonObject passed in.
		///  Passing -1 for keynumber indicates a scan of the entire file.
		///  The commonObject parameter may be left null in a scan of the file.
		/// </summary>
  		public List<Breath1> GetList(Breath1 commonObject, Int16 keyNumber)
        {
			// Only -1 and key 0 produce a list. Values below -1 are rejected here; keys above 0
			// reach the default case inside the loop.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<Breath1> list = new List<Breath1>();

			// Becomes false at the first record whose key no longer matches, which ends the loop.
			Boolean doMatchCheck = true;

            if (keyNumber == -1)
            {
                // A full scan walks key 0 from its first record and needs no search value, so
                // commonObject may be null.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// The caller's buffer is the search value, so the scan starts at the first record
				// whose key is greater than or equal to it.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

			// The loop also ends when GetNext returns anything other than Ok, for example past the
			// last record.
			while (_btrStatus == BtrStatus.Ok && doMatchCheck)
			{
				// compObject is used only for the comparison and is disposed at the end of this
				// block. Each list entry is therefore built as a separate object by GetRecordData.
				using (Breath1 compObject = GetRecordData())
                {
                    switch (keyNumber)
                    {
                        case -1:
                        {
                            list.Add(GetRecordData());
                            break;
                        }
                        case 0:
                        {
                            // Comparison ignores case and surrounding spaces. For example, a
                            // search value " ab12" matches a stored "AB12 ", and the first record
                            // with a different ArrestNum stops the list.
                            if (compObject.ArrestNum.Trim().ToUpper() == commonObject.ArrestNum.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                doMatchCheck = false;
                            }
                            break;
                        }
                        default:
                        {
                             // With a key above 0, this throws on the first record found. If
                             // GetGreaterOrEqual finds nothing, the loop never runs and an empty
                             // list is returned.
                             throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }
                    }

				    if (keyNumber == -1)
				    {
                        _btrStatus = _datFile.GetNext(0);
				    }
				    else
				    {
				       _btrStatus = _datFile.GetNext(keyNumber);
				    }
                }
             }

			  return list;
		   }

		public BtrStatus GetNext(ref Breath1 commonObject, Int16 keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
			return _btrStatus;
		}

		public BtrStatus GetPrevious(ref Breath1 commonObject, Int16 keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
			return _btrStatus;
		}

		// Instead of re-executing a search, re-retrieve the record based on the bookmark
		public BtrStatus GoToBookMark(ref Breath1 commonObject)
		{
			// With no bookmark set, commonObject is left unchanged and InvalidPosition is
			// returned.
			if ( _datFile.BookmarkIsSet)
			{
                // Fetches the record by the stored bookmark under the key that was active when it
                // was set, instead of searching again by key value.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Ok)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
			}
			else
			{
				_btrStatus = BtrStatus.InvalidPosition;
			}

			return _btrStatus;
		}

		public BtrStatus StepFirst(ref Breath1 commonObject)
        {
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
			return _btrStatus;
		}

		public BtrStatus StepLast(ref Breath1 commonObject)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
			return _btrStatus;
		}

		public BtrStatus StepNext(ref Breath1 commonObject)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
			return _btrStatus;
		}

		public BtrStatus StepPrevious(ref Breath1 commonObject)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
			return _btrStatus;
		}

		/// <summary>
		/// Builds a new Breath1 holding the buffer of the record the file is currently on.
		/// </summary>
		private Breath1 GetRecordData()
		{
			Breath1 breath1 = new Breath1 {tRecBuffer = _datFile.Record.ValueRaw};
			return breath1;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Breath1 commonObject, Int16 keyNumber = 0)
		{
			// Loads the caller's buffer first, so keyed gets search with the key values already
			// set in commonObject.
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
				default:
					break;
			}
			// On success the object receives the found record. On any failure it is cleared, so
			// callers must check the status before using its fields.
			if (_btrStatus == BtrStatus.Ok)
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

		#region Data Mangt Methods

		/// <summary>
		/// Delete removes only an existing match. Exists first positions the file on it and sets
		/// commonObject's buffer to the stored record. DeleteLast then acts on that position. False
		/// means either that no match was found or that the delete failed.
		/// </summary>
		public Boolean Delete(Breath1 commonObject, Int16 keyNumber = 0 )
		{
			if (this.Exists(ref commonObject, keyNumber))
			{
				_btrStatus = this.DeleteLast();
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

		public BtrStatus Insert(ref Breath1 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Ok)
			{
				// The buffer is written back only on success, so after a failed insert the
				// caller's object keeps its values.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		public Boolean InsertOrUpdate(Breath1 commonObject, Int16 keyNumber = 0)
		{
			// Exists sets commonObject's buffer to the stored record or clears it. The values to
			// write are therefore assigned to commonObject2 first, and the update or insert uses
			// that object.
			Breath1 commonObject2 = new Breath1();
			commonObject2.tRecBuffer = commonObject.tRecBuffer;
			if (this.Exists(ref commonObject, keyNumber))
			{
				// Exists has just positioned the file on the matching record, which is the one
				// this update rewrites.
				return (this.Update(ref commonObject2) == BtrStatus.Ok);
			}
			else
			{
				return (this.Insert(ref commonObject2) == BtrStatus.Ok);
			}	
		}

		public BtrStatus SaveAndLockMulti(Breath1 commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
		}

		public BtrStatus SaveAndLockSingle(Breath1 commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
		}

		public BtrStatus Update(ref Breath1 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Rewrites the current record, so a get that found the record must come before this
			// call, as in InsertOrUpdate.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		private BtrStatus Save(Breath1 commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
	        // Only None, single-record and multi-record locks are accepted; any other opcode
	        // throws before the file is touched.
	        if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleRecord && lockType != BtrOpCode.LockMultiRecord)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Decides on the status left by the previous call rather than searching here. A caller
			// should run a get such as GetEqual on the same key just before Save: Ok leads to an
			// update, any other status to an insert.
			if (_btrStatus == BtrStatus.Ok) // Record found, do an update
			{
			   _btrStatus = _datFile.UpdateRecord(-1);
			}
			else // Record not found, do an insert
			{
				_btrStatus = _datFile.InsertRecord();

		        // A lock is taken only after a successful insert, not after an update. The lock
		        // method's boolean result is not used, so only _btrStatus and a
		        // RecordLockedException report its outcome.
		        if (_btrStatus == BtrStatus.Ok)
				{
					switch (lockType)
					{
						case BtrOpCode.LockSingleRecord:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockMultiRecord:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
						default:
							break;
					}
				}
			}
			return _btrStatus;
		}

		#endregion

		#region LockMethods

		public Boolean LockMultiRecord(ref Breath1 commonObject, Int16 keyNumber )
		{
			// The buffer supplies the key value for the lock. It is then returned to commonObject
			// whatever the status, unlike the get methods, which clear it on failure.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record or file already in use raises RecordLockedException instead of returning
			// false. False is returned only for other non-Ok statuses.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			return (_btrStatus == BtrStatus.Ok);
		}

		public Boolean LockSingleRecord(ref Breath1 commonObject, Int16 keyNumber)
		{
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Works like LockMultiRecord but requests a single-record lock. The same buffer
            // handling and the same exception on an already-locked record apply.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			return (_btrStatus == BtrStatus.Ok);
		}
		#endregion

	}
}
