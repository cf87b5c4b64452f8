using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// This class handles all Database Access Layer functionality for the RMSCont file.
	/// </summary>
	public class RMSContDALC : _BaseDALC
	{
		#region Constructors

		public RMSContDALC()
		{ } // End RMSContDALC()

		public RMSContDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			BtrStatus file_open_status = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			
			switch (file_open_status)
			{
				case BtrStatus.NO_ERROR:
					{
						break;
					}

				case BtrStatus.FILE_NOT_FOUND:
					{
						throw new FileNotFoundException("Could not find DAT file.", datFileName);
					}

				default:
					{
						// _btrStatus holds the same status that OpenFile just returned.
						throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
					}
			}
		} // End RMSContDALC()

		#endregion Constructors

		#region Public/Protected Members

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 164, 172, 176, -1, 145, 153, 157, -1);

			return _btrStatus;
		}

		public bool Exists(ref RMSCont commonObject, short keyNumber = 0)
		{
			// This reads the matching record into commonObject and makes it current, or clears
			// commonObject on a miss.
			return this.Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// get an equal record
		/// </summary>
		public bool Get(ref RMSCont commonObject, short keyNumber = 0)
		{
			return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NO_ERROR);
		}

		/// <summary>
		/// Get the record equal to the specified Object's data
		/// </summary>
		public BtrStatus GetEqual(ref RMSCont commonObject, short keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GET_EQUAL, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Get the first record in the DAT file.
		/// </summary>
		public BtrStatus GetFirst(ref RMSCont commonObject, short keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GET_FIRST, ref commonObject, keyNumber));
		}//End GetFirst()

		/// <summary>
		/// Performs a greater than operation using the specified keyNumber
		/// </summary>
		public BtrStatus GetGreater(ref RMSCont commonObject, short keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Performs a greater than or equal to operation using the specified keyNumber
		/// </summary>
		public BtrStatus GetGreaterOrEqual(ref RMSCont commonObject, short keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_OR_EQUAL, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Get the last record in the DAT file
		/// </summary>
		public BtrStatus GetLast(ref RMSCont commonObject, short keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GET_LAST, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Performs a less than operation using the specified keyNumber
		/// </summary>
		public BtrStatus GetLess(ref RMSCont commonObject, short keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Performs a less than or equal to operation using the specified keyNumber
		/// </summary>
		public BtrStatus GetLessOrEqual(ref RMSCont commonObject, short keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_OR_EQUAL, ref commonObject, keyNumber));
		}

		public List<RMSCont> GetList(RMSCont commonObject, short keyNumber)
		{
			// Key -1 walks key 0 from its first record and returns every record unfiltered; values
			// below -1 are rejected here.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			var returnValues = new List<RMSCont>();
			var compareResult = true;

			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				// Only the keyed scans read commonObject, so it may be null when keyNumber is -1.
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// The caller's buffer supplies the starting key value, so the scan begins at the
				// first record whose key is at or after it.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;

				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// For keys 0 and 1 the scan stops at the first record that fails a criterion that ends
			// it; under key 0 a failed SSN, InfoType, ContactInfo or PhoneExt only skips the record.
			while (_btrStatus == BtrStatus.NO_ERROR && compareResult)
			{
				using (var tempCommonObject = new RMSCont())
				{
					tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

					// A keyNumber above 1 throws only after a record is read; if positioning fails
					// first, the empty list is returned instead.
					switch (keyNumber)
					{
						case 0:
							// The leading key field must match after trimming and upper-casing;
							// once it differs, the scan has left the range of matching keys.
							if (tempCommonObject.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
							{
								// A blank criterion matches any value; a non-blank CaseType
								// that differs ends the scan, the others skip the record.
								if (((tempCommonObject.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.CaseType.Trim()))))
								{
									compareResult = false;
									break;
								}

								if (((tempCommonObject.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.SSN.Trim()))))
								{
									break;
								}

								if (((tempCommonObject.InfoType.Trim().ToUpper() != commonObject.InfoType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.InfoType.Trim()))))
								{
									break;
								}

								if (((tempCommonObject.ContactInfo.Trim().ToUpper() != commonObject.ContactInfo.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ContactInfo.Trim()))))
								{
									break;
								}
								
								if (((tempCommonObject.PhoneExt.Trim().ToUpper() != commonObject.PhoneExt.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.PhoneExt.Trim()))))
								{
									break;
								}

								returnValues.Add(GetRecordData());
							}
							else
							{
								compareResult = false;
							}
							break;

						case 1:
							// Key 1 leads with SSN, so only the fields after it are checked as
							// optional criteria.
							if (tempCommonObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
							{
								if (((tempCommonObject.InfoType.Trim().ToUpper() != commonObject.InfoType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.InfoType.Trim()))))
								{
									compareResult = false;
									break;
								}

								if (((tempCommonObject.ContactInfo.Trim().ToUpper() != commonObject.ContactInfo.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ContactInfo.Trim()))))
								{
									compareResult = false;
									break;
								}
								
								if (((tempCommonObject.PhoneExt.Trim().ToUpper() != commonObject.PhoneExt.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.PhoneExt.Trim()))))
								{
									compareResult = false;
									break;
								}

								returnValues.Add(GetRecordData());
							}
							else
							{
								compareResult = false;
							}
							break;

						case -1: //Use default order returned from DBMS.
							returnValues.Add(GetRecordData());
							break;

						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// Key -1 advances along key 0, the same path GetFirst(0) started on.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return (returnValues);
		}//End GetList()

		public BtrStatus GetNext(ref RMSCont commonObject, short keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GET_NEXT, ref commonObject, keyNumber));
		}

		public BtrStatus GetPrevious(ref RMSCont commonObject, short keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GET_PREVIOUS, ref commonObject, keyNumber));
		}

		public BtrStatus GoToBookMark(ref RMSCont commonObject)
		{
			// Without a bookmark, BOF_HIT is returned and commonObject is left as it was.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.NO_ERROR)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}

				return (_btrStatus);
			}

			_btrStatus = BtrStatus.BOF_HIT;

			return (_btrStatus);
		}

		public BtrStatus StepFirst(ref RMSCont commonObject)
		{
			// Step operations follow the stored order and take no key number.
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.STEP_FIRST, ref commonObject));
		}// End StepFirst()

		public BtrStatus StepLast(ref RMSCont commonObject)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.STEP_LAST, ref commonObject));
		}// End StepLast()

		public BtrStatus StepNext(ref RMSCont commonObject)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.STEP_NEXT, ref commonObject));
		}

		public BtrStatus StepPrevious(ref RMSCont commonObject)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.STEP_PREVIOUS, ref commonObject));
		}

		#endregion Public/Protected Members

		#region Private Members

		private RMSCont GetRecordData()
		{
			var item = new RMSCont();
			item.tRecBuffer = _datFile.Record.ValueRaw;

			return (item);
		} // End GetRecordData()

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RMSCont commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first so the keyed operations search with its key
			// value.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case BtrOpCode.GET_EQUAL:
					{
						_btrStatus = _datFile.GetEqual(keyNumber);

						break;
					}

				case BtrOpCode.GET_FIRST:
					{
						_btrStatus = _datFile.GetFirst(keyNumber);
						
						break;
					}

				case BtrOpCode.GET_GREATER:
					{
						_btrStatus = _datFile.GetGreater(keyNumber);

						break;
					}

				case BtrOpCode.GET_GREATER_OR_EQUAL:
					{
						_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);

						break;
					}

				case BtrOpCode.GET_LAST:
					{
						_btrStatus = _datFile.GetLast(keyNumber);

						break;
					}

				case BtrOpCode.GET_LESS:
					{
						_btrStatus = _datFile.GetLess(keyNumber);

						break;
					}

				case BtrOpCode.GET_LESS_OR_EQUAL:
					{
						_btrStatus = _datFile.GetLessOrEqual(keyNumber);

						break;
					}

				case BtrOpCode.GET_NEXT:
					{
						_btrStatus = _datFile.GetNext(keyNumber);

						break;
					}

				case BtrOpCode.GET_PREVIOUS:
					{
						_btrStatus = _datFile.GetPrevious(keyNumber);

						break;
					}

				case BtrOpCode.STEP_FIRST:
					{
						_btrStatus = _datFile.StepFirst();

						break;
					}

				case BtrOpCode.STEP_LAST:
					{
						_btrStatus = _datFile.StepLast();

						break;
					}

				case BtrOpCode.STEP_NEXT:
					{
						_btrStatus = _datFile.StepNext();

						break;
					}

				case BtrOpCode.STEP_PREVIOUS:
					{
						_btrStatus = _datFile.StepPrevious();

						break;
					}
			}

			// On failure the object is cleared, so callers never keep stale data from an earlier
			// read.
			if (_btrStatus == BtrStatus.NO_ERROR)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}
			
			return (_btrStatus);
		}  // End ExecuteBtrieveGetOperation()

		#endregion Private Members

		#region Full Document Only Members

		#region Public/Protected Members

		/// <summary>
		/// This method will delete the record from the DAT file that
		/// matches the record associated with the supplied Object.
		/// </summary>
		public bool Delete(RMSCont commonObject, short keyNumber = 0)
		{
			// Exists reads the matching record and makes it current; DeleteLast then removes that
			// record. On a miss, commonObject is cleared and nothing is deleted.
			if (this.Exists(ref commonObject, keyNumber))
			{
				_btrStatus = this.DeleteLast();

				if (_btrStatus == BtrStatus.NO_ERROR)
				{
					return true;
				}
				return false;
			}

			return false;
		}

		public BtrStatus Insert(ref RMSCont commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.NO_ERROR)
			{
				// The buffer is copied back only on success, so a failed insert leaves
				// commonObject untouched.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		public bool InsertOrUpdate(RMSCont commonObject, short keyNumber = 0)
		{
			// The copy is taken before Exists, because Exists overwrites commonObject with the
			// stored record or clears it; the caller's values are written from the copy.
			var tempCommonObject = new RMSCont {tRecBuffer = commonObject.tRecBuffer};

			if (this.Exists(ref commonObject, keyNumber))
			{
				// Update relies on Exists having just made the matching record current.
				return (this.Update(ref tempCommonObject) == BtrStatus.NO_ERROR);
			}

			return (this.Insert(ref tempCommonObject) == BtrStatus.NO_ERROR);
		} // End InsertOrUpdate()

		/// <summary>
		/// This method will update the record if the last Btrieve operation succeeded; otherwise it will
		/// insert the record and, if the insert succeeds, lock it as a MULTI record.
		/// </summary>
		public BtrStatus SaveAndLockMulti(RMSCont commonObject, short keyNumber = 0)
		{
			return (this.Save(commonObject, keyNumber, BtrOpCode.GET_DIRECT_MULTI));
		}

		/// <summary>
		/// This method will update the record if the last Btrieve operation succeeded; otherwise it will
		/// insert the record and, if the insert succeeds, lock it as a SINGLE record.
		/// </summary>
		public BtrStatus SaveAndLockSingle(RMSCont commonObject, short keyNumber = 0)
		{
			return (this.Save(commonObject, keyNumber, BtrOpCode.GET_DIRECT_SINGLE));
		}

		public BtrStatus Update(ref RMSCont commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.UpdateRecord();

			if (_btrStatus == BtrStatus.NO_ERROR)
			{
				// The buffer is copied back only on success, so a failed update leaves
				// commonObject untouched.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}
		#endregion Public/Protected Members

		#region Private Members

		private BtrStatus Save(RMSCont commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.INVALID)
		{
			// INVALID means save without locking; any other opcode besides the two lock reads is
			// rejected.
			if ((lockType != BtrOpCode.INVALID) && (lockType != BtrOpCode.GET_DIRECT_SINGLE) && (lockType != BtrOpCode.GET_DIRECT_MULTI))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The branch follows the status of the previous operation on this instance, so a
			// successful Get must come right before to update that record; any failed status leads
			// to an insert.
			if (_btrStatus == BtrStatus.NO_ERROR)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.NO_ERROR)
				{
					// Only a newly inserted record is locked; the update path takes no lock.
					switch (lockType)
					{
						case BtrOpCode.GET_DIRECT_SINGLE:
							// The lock result is not returned; _btrStatus now holds the lock
							// status, and a held lock throws RecordLockedException.
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.GET_DIRECT_MULTI:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		} // End Save()

		#endregion Private Members

		#region Single Record Locking

		#region Public/Protected Members

		/// <summary>
		/// This method will attempt to lock a record in the MULTI mapped DAT file.  This method
		/// will throw a RecordLockedException if the record is already locked.  This method
		/// will return a boolean reflecting whether or not the lock succeeded.
		/// </summary>
		public bool LockMultiRecord(ref RMSCont commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// The buffer is copied back even when the lock fails, so commonObject reflects
			// whatever the file returned.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held elsewhere throws; any other failure only returns false.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

			return (_btrStatus == BtrStatus.NO_ERROR);
		}

		/// <summary>
		/// This method will attempt to lock a record in the SINGLE mapped DAT file.  This method
		/// will throw a RecordLockedException if the record is already locked.  This method
		/// will return a boolean reflecting whether or not the lock succeeded.
		/// </summary>
		public bool LockSingleRecord(ref RMSCont commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			// The buffer is copied back even when the lock fails, so commonObject reflects
			// whatever the file returned.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

			return (_btrStatus == BtrStatus.NO_ERROR);
		} // End LockSingleRecord()

		#endregion Public/Protected Members

		#endregion Single Record Locking

		#endregion Full Document Only Members
	} // End RMSContDALC
} // End QuaveVik.Zalvero.Common.DataAccess
