/*
 * Reads and writes SSPosAns records in a Btrieve data file through _datFile. A typical call copies
 * the object's tRecBuffer into the file's record buffer and runs one Btrieve operation. On success
 * it copies the buffer back into the object; on failure it clears the object. Almost every call
 * stores its result in _btrStatus, and later calls read that value: Save chooses between update
 * and insert from whatever status the previous call left. Delete and InsertOrUpdate depend on
 * Exists first positioning the file on the matching record.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class SSPosAnsDALC : _BaseDALC
	{
		#region "Constructors"

			/*===============================================================================*

				Public constructors

			 *===============================================================================*/


			public SSPosAnsDALC()
			{
				// no code necessary
			}


			/// <summary>
			/// Opens the file straight away and turns a failed open into an exception. The
			/// parameterless constructor leaves opening to a later OpenFile call.
			/// </summary>
			public SSPosAnsDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
			{
				OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
				// ErrGettingData becomes FileNotFoundException. Any other status besides Success
				// becomes IOException, with the status name in the message.
				switch (_btrStatus)
				{
					case BtrStatus.Success:
						break;
					case BtrStatus.ErrGettingData:
						throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
					default:
						throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
				}
			}

		#endregion


		#region "Btrieve operations"

			/*===============================================================================*

				Btrieve operations

			 *===============================================================================*/

			public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
			{
				// The status is kept in _btrStatus as well as returned, so the constructor's
				// switch and a later Save both see the outcome of the open.
				_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 66, 74, 78, -1, 85, 93, 97, -1);
				return _btrStatus;
			}


			/// <summary>
			/// Behaves exactly like Get. On a hit, commonObject is overwritten with the stored
			/// record and the file stays positioned on it. On a miss, commonObject is cleared.
			/// </summary>
			public bool Exists(ref SSPosAns commonObject, short keyNumber = 0)
			{
				return Get(ref commonObject, keyNumber);
			}


			public bool Get(ref SSPosAns commonObject, short keyNumber = 0)
			{
				// Every status other than Success, including not-found, gives false.
				return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
			}


			public BtrStatus GetEqual(ref SSPosAns commonObject, short keyNumber = 0)
			{
				return ExecuteBtrieveGetOperation(BtrOpCode.GetEq, ref commonObject, keyNumber);
			}


			public BtrStatus GetFirst(ref SSPosAns commonObject, short keyNumber = 0)
			{
				return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
			}


			public BtrStatus GetGreater(ref SSPosAns commonObject, short keyNumber = 0)
			{
				return ExecuteBtrieveGetOperation(BtrOpCode.GetGt, ref commonObject, keyNumber);
			}


			public BtrStatus GetGreaterOrEqual(ref SSPosAns commonObject, short keyNumber = 0)
			{
				return ExecuteBtrieveGetOperation(BtrOpCode.GetGtOrEq, ref commonObject, keyNumber);
			}


			public BtrStatus GetLast(ref SSPosAns commonObject, short keyNumber = 0)
			{
				return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
			}


			public BtrStatus GetLess(ref SSPosAns commonObject, short keyNumber = 0)
			{
				return ExecuteBtrieveGetOperation(BtrOpCode.GetLt, ref commonObject, keyNumber);
			}


			public BtrStatus GetLessOrEqual(ref SSPosAns commonObject, short keyNumber = 0)
			{
				return ExecuteBtrieveGetOperation(BtrOpCode.GetLtOrEq, ref commonObject, keyNumber);
			}


			/// <summary>
			/// Collects consecutive records in key order. keyNumber -1 returns every record in key
			/// 0 order. Keys 0, 1 and 2 start at the first record greater than or equal to
			/// commonObject's key. They keep adding records while the key field matches, ignoring
			/// case and surrounding spaces, and stop at the first record that does not match.
			/// </summary>
			public List<SSPosAns> GetList(SSPosAns commonObject, short keyNumber)
			{
				if (keyNumber < -1)
				{
					throw new ArgumentOutOfRangeException("keyNumber");
				}

				List<SSPosAns> returnList = new List<SSPosAns>();
				bool addCurrentRecord = true;

				if (keyNumber == -1)
				{
					// With -1, commonObject is never read, so it may be null.
					_btrStatus = _datFile.GetFirst(0);
				}
				else
				{
					if (commonObject == null)
					{
						throw new ArgumentNullException("commonObject");
					}

					// Loads the caller's key values into the record buffer so that
					// GetGreaterOrEqual has something to search from.
					_datFile.Record.ValueRaw = commonObject.tRecBuffer;
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
				}

				while (_btrStatus == BtrStatus.Success && addCurrentRecord)
				{
					// tmpCommonObject is used only to read the current record's fields for
					// comparison. GetRecordData builds the separate object that goes into the
					// list.
					using (SSPosAns tmpCommonObject = new SSPosAns())
					{
						tmpCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
						switch (keyNumber)
						{
							// all records
							case -1:
								returnList.Add(GetRecordData());
								break;

							case 0:
								// Example: a caller AnswerID of "a1 " matches a stored "A1", so
								// the record is added.
								if (tmpCommonObject.AnswerID.Trim().ToUpper() == commonObject.AnswerID.Trim().ToUpper())
								{
									returnList.Add(GetRecordData());
								}
								else
								{
									addCurrentRecord = false;
								}
								break;

							case 1:
								if (tmpCommonObject.QuestionID.Trim().ToUpper() == commonObject.QuestionID.Trim().ToUpper())
								{
									returnList.Add(GetRecordData());
								}
								else
								{
									addCurrentRecord = false;
								}
								break;

							case 2:
								if (tmpCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
								{
									// Key 2 compares dates first. If the caller's ModifiedTime is
									// blank, every record on that date is collected. Otherwise the
									// scan stops at the first record whose time differs; for
									// example, caller time "1200" against stored time "1300" ends
									// the list.
									if (tmpCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
									{
										addCurrentRecord = false;
									}
									else
									{
										returnList.Add(GetRecordData());
									}
								}
								else
								{
									addCurrentRecord = false;
								}
								break;

							default:
								throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
						}
					}

					// Advances along the same key used for the search, so the records stay in the
					// order the comparisons assume. A non-success status, such as end of file,
					// ends the loop.
					if (keyNumber == -1)
					{
						_btrStatus = _datFile.GetNext(0);
					}
					else
					{
						_btrStatus = _datFile.GetNext(keyNumber);
					}
				} //_btrStatus

				return returnList;
			}


			public BtrStatus GetNext(ref SSPosAns commonObject, short keyNumber = 0)
			{
				return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
			}


			public BtrStatus GetPrevious(ref SSPosAns commonObject, short keyNumber = 0)
			{
				return ExecuteBtrieveGetOperation(BtrOpCode.GetPrev, ref commonObject, keyNumber);
			}


			/// <summary>
			/// Returns to the bookmarked position by reading directly with the stored bookmark and
			/// its key. With no bookmark set, it returns NotInitialized and leaves commonObject
			/// untouched.
			/// </summary>
			public BtrStatus GoToBookMark(ref SSPosAns commonObject)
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
					_btrStatus = BtrStatus.NotInitialized;
				}

				return _btrStatus;
			}


			public BtrStatus StepFirst(ref SSPosAns commonObject)
			{
				return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
			}


			public BtrStatus StepLast(ref SSPosAns commonObject)
			{
				return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
			}


			public BtrStatus StepNext(ref SSPosAns commonObject)
			{
				return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
			}


			public BtrStatus StepPrevious(ref SSPosAns commonObject)
			{
				return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
			}


			/// <summary>
			/// Copies the file's current record into a new object. It is called only while the file
			/// is positioned on a record that has just been read successfully.
			/// </summary>
			private SSPosAns GetRecordData()
			{
				SSPosAns commonObject = new SSPosAns();
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				return commonObject;
			}


			/// <summary>
			/// Common path for the public get and step methods. The Step operations ignore
			/// keyNumber and move through the file without using a key.
			/// </summary>
			private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SSPosAns commonObject, short keyNumber = 0)
			{
				// The caller's buffer is copied in first because keyed operations such as GetEqual
				// and GetGreater take their search values from the record buffer.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				switch (operation)
				{
						//---- b_getEqual
					case BtrOpCode.GetEq:
						_btrStatus = _datFile.GetEqual(keyNumber);
						break;

					//---- b_getFirst
					case BtrOpCode.GetFirst:
						_btrStatus = _datFile.GetFirst(keyNumber);
						break;

					//---- B_GETGreater
					case BtrOpCode.GetGt:
						_btrStatus = _datFile.GetGreater(keyNumber);
						break;

					//---- b_getGreaterOrEqual
					case BtrOpCode.GetGtOrEq:
						_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
						break;

					//---- b_getLast
					case BtrOpCode.GetLast:
						_btrStatus = _datFile.GetLast(keyNumber);
						break;

					//---- B_GETLESS
					case BtrOpCode.GetLt:
						_btrStatus = _datFile.GetLess(keyNumber);
						break;

					//---- b_getLessOrEqual
					case BtrOpCode.GetLtOrEq:
						_btrStatus = _datFile.GetLessOrEqual(keyNumber);
						break;

					//---- b_getNext
					case BtrOpCode.GetNext:
						_btrStatus = _datFile.GetNext(keyNumber);
						break;

					//---- b_getPrevious
					case BtrOpCode.GetPrev:
						_btrStatus = _datFile.GetPrevious(keyNumber);
						break;

					//---- B_STEPFIRST
					case BtrOpCode.StepFirst:
						_btrStatus = _datFile.StepFirst();
						break;

					//---- B_STEPLAST
					case BtrOpCode.StepLast:
						_btrStatus = _datFile.StepLast();
						break;

					//---- B_STEPNEXT
					case BtrOpCode.StepNext:
						_btrStatus = _datFile.StepNext();
						break;

					//---- B_STEPPREVIOUS
					case BtrOpCode.StepPrevious:
						_btrStatus = _datFile.StepPrevious();
						break;
				}

				// A failed lookup clears the caller's object, key values included. A caller
				// retrying a search must fill the key again.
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

		#endregion


		#region "Btrieve I/U/D"

			/*===============================================================================*

				Btrieve I/U/D

			 *-------------------------------------------------------------------------------*/


			public bool Delete(SSPosAns commonObject, short keyNumber = 0)
			{
				// DeleteLast runs only after Exists has found the record and positioned the file
				// on it. If there is no match, nothing is deleted and the result is false.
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


			public BtrStatus Insert(ref SSPosAns commonObject)
			{
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}

				return _btrStatus;
			}


			public bool InsertOrUpdate(SSPosAns commonObject, short keyNumber = 0)
			{
				// updateCommonObject is filled from commonObject before Exists runs, because
				// Exists overwrites commonObject on a hit and clears it on a miss. The write then
				// uses updateCommonObject.
				SSPosAns updateCommonObject = new SSPosAns();
				updateCommonObject.tRecBuffer = commonObject.tRecBuffer;

				if (Exists(ref commonObject, keyNumber))
				{
					// After a hit the file is positioned on the stored record, and Update writes
					// the caller's values over it.
					return Update(ref updateCommonObject) == BtrStatus.Success;
				}

				return Insert(ref updateCommonObject) == BtrStatus.Success;
			}


			public BtrStatus SaveAndLockMulti(SSPosAns commonObject, short keyNumber = 0)
			{
				// Save reads the status left by the previous call, so the caller should run a
				// lookup such as GetEqual immediately before this.
				return Save(commonObject, keyNumber, BtrOpCode.BGetLockSingleKeyMulti);
			}


			public BtrStatus SaveAndLockSingle(SSPosAns commonObject, short keyNumber = 0)
			{
				return Save(commonObject, keyNumber, BtrOpCode.BGetLockSingleWait);
			}


			public BtrStatus Update(ref SSPosAns commonObject)
			{
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// On success the buffer is copied back, so the caller's object reflects the record
				// as written.
				_btrStatus = _datFile.UpdateRecord(-1);
				if (_btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}

				return _btrStatus;
			}

		#endregion


		#region "Private helpers"

			/*===============================================================================*

				Private helpers

			 *-------------------------------------------------------------------------------*/


			private BtrStatus Save(SSPosAns commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
			{
				// Accepts only None or one of the two lock codes; anything else throws.
				if (lockType != BtrOpCode.None && lockType != BtrOpCode.BGetLockSingleWait && lockType != BtrOpCode.BGetLockSingleKeyMulti)
				{
					throw new ArgumentOutOfRangeException("lockType");
				}

				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// The branch depends on the status from the previous call. If a preceding GetEqual
				// found the record, the record is updated. If it returned not-found, the record is
				// inserted. The requested lock is applied only after a successful insert, never
				// after an update.
				if (_btrStatus == BtrStatus.Success)
				{
					_btrStatus = _datFile.UpdateRecord(-1);
				}
				else
				{
					_btrStatus = _datFile.InsertRecord();
					if (_btrStatus == BtrStatus.Success)
					{
						switch (lockType)
						{
							case BtrOpCode.BGetLockSingleWait:
								LockSingleRecord(ref commonObject, keyNumber);
								break;

							case BtrOpCode.BGetLockSingleKeyMulti:
								LockMultiRecord(ref commonObject, keyNumber);
								break;
						} //lockType
					}
				}

				return _btrStatus;
			}


			public bool LockMultiRecord(ref SSPosAns commonObject, short keyNumber)
			{
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.LockMultiRecord(keyNumber);
				// The buffer is copied back whatever the status, unlike the get methods, which
				// clear the object on failure.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

				// A record already locked elsewhere raises RecordLockedException instead of
				// returning false. Other failures return false.
				if (RecordWasLocked)
				{
					throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
				}

				return _btrStatus == BtrStatus.Success;
			}


			public bool LockSingleRecord(ref SSPosAns commonObject, short keyNumber)
			{
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.LockSingleRecord(keyNumber);
				// Same flow as LockMultiRecord, calling the file's single-record lock instead.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

				if (RecordWasLocked)
				{
					throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
				}

				return _btrStatus == BtrStatus.Success;
			}

		#endregion
	}
}
