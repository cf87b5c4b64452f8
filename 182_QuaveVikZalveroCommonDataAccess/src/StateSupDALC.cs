/*
 * Reads and writes StateSup records in a Btrieve data file through the shared _datFile handle and
 * the _btrStatus field inherited from _BaseDALC. Most calls follow one pattern: copy the caller's
 * tRecBuffer into _datFile.Record, run one file operation, store the status, then copy the result
 * back or clear the caller's record. GetList loops over the file to collect records, either every
 * record or those whose key-0 fields match. Save, Delete and InsertOrUpdate depend on the position
 * and status left by an earlier read, so the read must come first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class StateSupDALC : _BaseDALC
	{
		public StateSupDALC()
		{
		}

		/// <summary>
		/// Opens the file at once. Success leaves the object ready, a missing file raises
		/// FileNotFoundException, and any other status raises IOException naming that status.
		/// </summary>
		public StateSupDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.Success:
					//everything is fine!
					break;

				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		#region "Btrieve Actions"

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Calls the longer base overload, passing -1 for its eight trailing arguments, and
			// keeps the result in _btrStatus for later calls.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

			return _btrStatus;
		}

		/// <summary>
		/// Same as Get. A successful match also positions the file and replaces commonObject's
		/// buffer, which Delete relies on.
		/// </summary>
		public bool Exists(ref StateSup commonObject, Int16 keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref StateSup commonObject, Int16 keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		public BtrStatus GetEqual(ref StateSup commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref StateSup commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref StateSup commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref StateSup commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref StateSup commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref StateSup commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref StateSup commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// A keyNumber of -1 returns every record in key-0 order. A keyNumber of 0 starts at the
		/// first key greater than or equal to commonObject's key and keeps records while
		/// IncidentNum matches and, if ExposureNum is non-blank, ExposureNum matches too. The
		/// string comparisons ignore case and surrounding spaces.
		/// </summary>
		public List<StateSup> GetList(StateSup commonObject, Int16 keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<StateSup> results = new List<StateSup>();

			bool matchFound = true;

			// commonObject is only checked for null on the matching path, so a null object is
			// allowed when keyNumber is -1.
			if (keyNumber == -1)
			{
				//Get all records.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				//Get all matching records.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop stops at the first failed read, such as the end of the file, or at the
			// first record that does not match. An empty file or no key at or above the search
			// gives an empty list.
			while ((_btrStatus == BtrStatus.Success) && (matchFound))
			{
				// foundObject is only used for the comparison and is disposed each pass. The
				// stored copy comes from GetRecordData, which builds a fresh StateSup that
				// outlives the loop.
				using (StateSup foundObject = new StateSup())
				{
					foundObject.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							results.Add(GetRecordData());
							break;

						case 0:
							// Example: a search for incident "a1 " with a blank ExposureNum keeps
							// "A1"/"01" and "A1"/"02", then stops at "A2". With ExposureNum "01",
							// it stops at "A1"/"02".
							if (foundObject.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
							{
								//Incident numbers match.

								if ((foundObject.ExposureNum.Trim().ToUpper() != commonObject.ExposureNum.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ExposureNum.Trim())))
								{
									matchFound = false;
									// This break only leaves the switch. The loop then ends
									// because matchFound is false.
									break;
								}

								results.Add(GetRecordData());
							}
							else
							{
								matchFound = false;
							}
							break;

						// A key other than -1 or 0 throws only after the first read succeeds. If
						// nothing is found, an empty list is returned instead.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}

					// Each next read uses the same key as the first read, so the loop follows that
					// key's order.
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

			return results;
		}

		public BtrStatus GetNext(ref StateSup commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref StateSup commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Goes back to the stored bookmark. If no bookmark is set, it returns InvalidPosition and
		/// leaves commonObject unchanged.
		/// </summary>
		public BtrStatus GoToBookMark(ref StateSup commonObject)
		{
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
				_btrStatus = BtrStatus.InvalidPosition;
				return _btrStatus;
			}
		}

		public BtrStatus StepFirst(ref StateSup commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		public BtrStatus StepLast(ref StateSup commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		public BtrStatus StepNext(ref StateSup commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		public BtrStatus StepPrevious(ref StateSup commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		private StateSup GetRecordData()
		{
			StateSup retObject = new StateSup();
			retObject.tRecBuffer = _datFile.Record.ValueRaw;

			return retObject;
		}

		/// <summary>
		/// The caller's buffer is loaded first because Get operations read their search key from
		/// the record. On failure the caller's record is cleared, so it never keeps stale data
		/// after a miss.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref StateSup commonObject, Int16 keyNumber = 0)
		{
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

				// Step operations ignore keyNumber and move in the file's physical order rather
				// than key order.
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

		#region "Btrieve Updates"

		/// <summary>
		/// Deletes by first finding the record with an equal-key read. DeleteLast is only reached
		/// when that read succeeds; otherwise the result is false.
		/// </summary>
		public Boolean Delete(StateSup commonObject, Int16 keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();

				if (_btrStatus == BtrStatus.Success)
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

		public BtrStatus Insert(ref StateSup commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		public Boolean InsertOrUpdate(StateSup commonObject, Int16 keyNumber = 0)
		{
			// tRecord is loaded from the caller's buffer before Exists runs, because Exists
			// replaces commonObject's buffer with the stored record or clears it when nothing
			// matches.
			StateSup tRecord = new StateSup();
			tRecord.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref tRecord) == BtrStatus.Success);
			}
			else
			{
				return (Insert(ref tRecord) == BtrStatus.Success);
			}
		}

		public BtrStatus SaveAndLockMulti(StateSup commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		public BtrStatus SaveAndLockSingle(StateSup commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		public BtrStatus Update(ref StateSup commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// The choice between update and insert depends on the status left in _btrStatus by the
		/// last operation, so call a Get or Exists immediately before SaveAndLockSingle or
		/// SaveAndLockMulti.
		/// </summary>
		private BtrStatus Save(StateSup commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			switch (lockType)
			{
				case BtrOpCode.None:
				case BtrOpCode.LockSingle:
				case BtrOpCode.LockMulti:
					//They are what they are.
					break;

				default:
					throw new ArgumentOutOfRangeException("lockType");
			}

			// The buffer is loaded before the status check so both branches write the caller's
			// values.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			if (_btrStatus == BtrStatus.Success)
			{
				//Original record exists.
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				//No original record exists.
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.Success)
				{
					// A lock is only taken after a successful insert. The update branch does not
					// lock.
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							//Single locked record.
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.LockMulti:
							//Multiple locked records.
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		public Boolean LockMultiRecord(ref StateSup commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// The buffer is copied back before the locked check, so the caller holds whatever the
			// lock read returned even when the exception is thrown.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// RecordWasLocked is a base-class flag that reflects the status just stored. When it
			// is set, an exception is thrown instead of returning false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}

		public Boolean LockSingleRecord(ref StateSup commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			// Same order as LockMultiRecord: copy the record back first, then throw if it was
			// already locked, otherwise report success as a bool.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}
		#endregion
		#endregion
	}
}
