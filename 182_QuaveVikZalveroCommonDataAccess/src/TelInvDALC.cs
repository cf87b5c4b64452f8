using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data Access Layer Component responsible for processing methods for the TelInv business layer object.
	/// </summary>
	public class TelInvDALC : _BaseDALC
	{
		#region Constructors

		/// <summary>
		/// Creates an instance of the class
		/// </summary>
		public TelInvDALC()
		{
			//No Implementation to be started in the default Constructor
		}

		public TelInvDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			//Open the file
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			//Check the status of the returned value.  If its file not found, throw an exception.  If its not a success code, throw an exception.
			switch (this._btrStatus)
			{
				// Any status other than success stops construction with an exception, so an
				// instance built this way always has its file open. FILE_NOT_FOUND gets its own
				// exception type, which carries the file name.
				case BtrStatus.SUCCESS:
					break;
				case BtrStatus.FILE_NOT_FOUND:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
			}
		}

		#endregion Constructors

		#region Public Methods

		/// <summary>
		/// Opens the specified file
		/// </summary>
		/// <param name="datFileName">The DAT file to open</param>
		/// <param name="accessMode">The Btrieve access mode to use when opening the file.</param>
		/// <param name="cacheTimeout">The time, in seconds, that cached records are kept in memory waiting to be committed to the DAT file.</param>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The status is kept in _btrStatus so the constructor, and later Save, can act on it.
			this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 224, 232, 236, -1, 243, 251, 255, -1);
			return this._btrStatus;
		}

		/// <summary>
		/// Exists the specified common object.
		/// </summary>
		/// <param name="commonObject">The object being checked to see if it exists.</param>
		/// <param name="keyNumber">The index of the Btrieve key to use.</param>
		/// <returns>
		///   <c>true</c> if the record exists in the file; otherwise, <c>false</c>.
		/// </returns>
		public bool Exists(ref TelInv commonObject, short keyNumber = 0)
		{
			// This is a full read, not a probe. The object is replaced by the stored record when
			// found, or cleared when not.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record that has a key value equal to this object's key value
		/// </summary>
		/// <param name="commonObject">The <see cref="TelInv" /> object containing the key to use when getting a record from the Btrieve DAT file</param>
		/// <param name="keyNumber">The index of the Btrieve key to use.</param>
		/// <returns>
		///   <c>true</c> if the item was found; otherwise <c>false</c>
		/// </returns>
		public bool Get(ref TelInv commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.SUCCESS);
		}

		/// <summary>
		/// Gets the record that has a key value equal to this object's key value
		/// </summary>
		/// <param name="commonObject">The <see cref="TelInv" /> object containing the key to use when getting a record from the Btrieve DAT file</param>
		/// <param name="keyNumber">The index of the Btrieve key to use.</param>
		/// <returns>The status of the operation.</returns>
		public BtrStatus GetEqual(ref TelInv commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GET_EQUAL, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record in the DAT file using the specified key number.
		/// </summary>
		/// <param name="commonObject">The <see cref="TelInv" /> object containing the key to use when getting a record from the Btrieve DAT file</param>
		/// <param name="keyNumber">The index of the Btrieve key to use.</param>
		/// <returns>The status of the operation.</returns>
		public BtrStatus GetFirst(ref TelInv commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GET_FIRST, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record that has a key value greater than the key value of this object.
		/// </summary>
		/// <param name="commonObject">The <see cref="TelInv" /> object containing the key to use when getting a record from the Btrieve DAT file</param>
		/// <param name="keyNumber">The index of the Btrieve key to use.</param>
		/// <returns>The status of the operation.</returns>
		public BtrStatus GetGreater(ref TelInv commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GET_GREATER, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record that has a key value greater than or equal in value to the key value of this object.
		/// </summary>
		/// <param name="commonObject">The <see cref="TelInv" /> object containing the key to use when getting a record from the Btrieve DAT file</param>
		/// <param name="keyNumber">The index of the Btrieve key to use.</param>
		/// <returns>The status of the operation.</returns>
		public BtrStatus GetGreaterOrEqual(ref TelInv commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GET_GTEQ, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the last record in the DAT file using the specified key number.
		/// </summary>
		/// <param name="commonObject">The <see cref="TelInv" /> object containing the key to use when getting a record from the Btrieve DAT file</param>
		/// <param name="keyNumber">The index of the Btrieve key to use.</param>
		/// <returns>The status of the operation.</returns>
		public BtrStatus GetLast(ref TelInv commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GET_LAST, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record that has a key value less than the key value of this object.
		/// </summary>
		/// <param name="commonObject">The <see cref="TelInv" /> object containing the key to use when getting a record from the Btrieve DAT file</param>
		/// <param name="keyNumber">The index of the Btrieve key to use.</param>
		/// <returns>The status of the operation.</returns>
		public BtrStatus GetLess(ref TelInv commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GET_LESS, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record that has a key value less than or equal in value to the key value of this object.
		/// </summary>
		/// <param name="commonObject">The <see cref="TelInv" /> object containing the key to use when getting a record from the Btrieve DAT file</param>
		/// <param name="keyNumber">The index of the Btrieve key to use.</param>
		/// <returns>The status of the operation.</returns>
		public BtrStatus GetLessOrEqual(ref TelInv commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GET_LTEQ, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the list.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		public List<TelInv> GetList(TelInv commonObject, short keyNumber)
		{
			//Check for any key number less than -1 (will always fail)
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			List<TelInv> resultList = new List<TelInv>();

			bool addRecord = true;
			// A keyNumber of -1 reads every record in key 0 order from the first one, and
			// commonObject is not used, so it may be null.
			if (keyNumber == -1)
			{
				_btrStatus = this._datFile.GetFirst(0);
			}
			else
			{
				if (ReferenceEquals(commonObject, null))
					throw new ArgumentNullException("commonObject");

				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// Reading starts at the first key greater than or equal to the caller's key, read
				// from the record buffer.
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop stops on the first non-success status or once addRecord is cleared. An
			// empty file, or no key at or above the start, returns an empty list.
			while (_btrStatus == BtrStatus.SUCCESS && addRecord)
			{
				// This object is used only to compare the current record's fields against the
				// caller's.
				using (TelInv recordValue = new TelInv())
				{
					recordValue.tRecBuffer = this._datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							resultList.Add(GetRecordData());
							break;
						case 0:
							//SA01
							if (recordValue.InvestigativeNum.Trim().ToUpper() == commonObject.InvestigativeNum.Trim().ToUpper())
							{
								// A blank Seq returns every entry of the investigation. A
								// non-blank Seq also ends the walk at the first record whose Seq
								// differs, again ignoring case and spaces.
								if (recordValue.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
								{
									addRecord = false;
								}
								else
								{
									resultList.Add(GetRecordData());
								}
							}
							else
							{
								addRecord = false;
							}
							break;

						// Keys other than -1 and 0 throw only once a first record has been read.
						// If no record is found at the start, an empty list comes back instead.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				if (keyNumber == -1)
				{
					_btrStatus = this._datFile.GetNext(0);
				}
				else
				{
					_btrStatus = this._datFile.GetNext(keyNumber);
				}
			}

			return resultList;
		}

		/// <summary>
		/// Gets the record following the current record using the specified key.
		/// </summary>
		/// <param name="commonObject">The <see cref="TelInv" /> object containing the key to use when getting a record from the Btrieve DAT file</param>
		/// <param name="keyNumber">The index of the Btrieve key to use.</param>
		/// <returns>The status of the operation.</returns>
		public BtrStatus GetNext(ref TelInv commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GET_NEXT, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record preceding the current record using the specified key.
		/// </summary>
		/// <param name="commonObject">The <see cref="TelInv" /> object containing the key to use when getting a record from the Btrieve DAT file</param>
		/// <param name="keyNumber">The index of the Btrieve key to use.</param>
		/// <returns>The status of the operation.</returns>
		public BtrStatus GetPrevious(ref TelInv commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GET_PREVIOUS, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record represented by the current bookmark value
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns></returns>
		public BtrStatus GoToBookMark(ref TelInv commonObject)
		{
			// With no bookmark set, the status is KEY_IS_NULL and commonObject is left unchanged.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = this._datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (this._btrStatus == BtrStatus.SUCCESS)
				{
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return this._btrStatus;
			}

			this._btrStatus = BtrStatus.KEY_IS_NULL;
			return this._btrStatus;
		}

		/// <summary>
		/// Executes the StepFirst operation
		/// </summary>
		/// <param name="commonObject">The <see cref="TelInv" /> object that receives the record read from the Btrieve DAT file</param>
		public BtrStatus StepFirst(ref TelInv commonObject)
		{
			// StepFirst ignores keys and goes to the first record in physical order.
			return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.STEP_FIRST, ref commonObject, 0);
		}

		/// <summary>
		/// Executes the StepLast operation
		/// </summary>
		/// <param name="commonObject">The <see cref="TelInv" /> object that receives the record read from the Btrieve DAT file</param>
		public BtrStatus StepLast(ref TelInv commonObject)
		{
			return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.STEP_LAST, ref commonObject, 0);
		}

		/// <summary>
		/// Executes the StepNext operation
		/// </summary>
		/// <param name="commonObject">The <see cref="TelInv" /> object that receives the record read from the Btrieve DAT file</param>
		public BtrStatus StepNext(ref TelInv commonObject)
		{
			return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.STEP_NEXT, ref commonObject, 0);
		}

		/// <summary>
		/// Executes the StepPrevious operation
		/// </summary>
		/// <param name="commonObject">The <see cref="TelInv" /> object that receives the record read from the Btrieve DAT file</param>
		public BtrStatus StepPrevious(ref TelInv commonObject)
		{
			return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.STEP_PREVIOUS, ref commonObject, 0);
		}

		#endregion Public Methods

		#region Private Methods

		private TelInv GetRecordData()
		{
			TelInv recordValue = new TelInv();
			recordValue.tRecBuffer = this._datFile.Record.ValueRaw;
			return recordValue;
		}

		/// <summary>
		/// Executes the specified btrieve operation and updates the common object provided with the status of the record after the method executes
		/// </summary>
		/// <param name="operation">The btrieve operation to execute</param>
		/// <param name="commonObject">The common object</param>
		/// <param name="keyNumber">The index of the Btrieve key to use.</param>
		/// <returns></returns>
		private BtrStatus ExecuteBtrieveGetOperation(Enumerations.BtrOpCode operation, ref TelInv commonObject, short keyNumber = 0)
		{
			// The key for the equal, greater and less searches is read from the record buffer, so
			// the object's buffer is copied in first.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// An operation not listed here leaves _btrStatus as the previous call set it, and that
			// status decides the result below.
			switch (operation)
			{
				case Enumerations.BtrOpCode.GET_EQUAL:
					this._btrStatus = this._datFile.GetEqual(keyNumber);
					break;

				case Enumerations.BtrOpCode.GET_FIRST:
					this._btrStatus = this._datFile.GetFirst(keyNumber);
					break;

				case Enumerations.BtrOpCode.GET_GREATER:
					this._btrStatus = this._datFile.GetGreater(keyNumber);
					break;

				case Enumerations.BtrOpCode.GET_GTEQ:
					this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
					break;

				case Enumerations.BtrOpCode.GET_LAST:
					this._btrStatus = this._datFile.GetLast(keyNumber);
					break;

				case Enumerations.BtrOpCode.GET_LESS:
					this._btrStatus = this._datFile.GetLess(keyNumber);
					break;

				case Enumerations.BtrOpCode.GET_LTEQ:
					this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
					break;

				case Enumerations.BtrOpCode.GET_NEXT:
					this._btrStatus = this._datFile.GetNext(keyNumber);
					break;

				case Enumerations.BtrOpCode.GET_PREVIOUS:
					this._btrStatus = this._datFile.GetPrevious(keyNumber);
					break;

				// Step operations move in physical order, so keyNumber is not used.
				case Enumerations.BtrOpCode.STEP_FIRST:
					this._btrStatus = this._datFile.StepFirst();
					break;

				case Enumerations.BtrOpCode.STEP_LAST:
					this._btrStatus = this._datFile.StepLast();
					break;

				case Enumerations.BtrOpCode.STEP_NEXT:
					this._btrStatus = this._datFile.StepNext();
					break;

				case Enumerations.BtrOpCode.STEP_PREVIOUS:
					this._btrStatus = this._datFile.StepPrevious();
					break;
			}

			// On success the object takes the record that was read. On any failure it is cleared,
			// so the key values the caller put in are lost.
			if (this._btrStatus == BtrStatus.SUCCESS)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}
			return this._btrStatus;
		}

		#endregion Private Methods

		#region Operations for Altering Records

		/// <summary>
		/// Deletes a record from the database.
		/// </summary>
		/// <param name="commonObject">The object containing the key of the record being deleted.</param>
		/// <param name="keyNumber">The key number to use to locate the record.</param>
		/// <returns>
		///   <c>true</c> if the record was deleted; otherwise <c>false</c>
		/// </returns>
		public bool Delete(TelInv commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				// This runs only after Exists has just found and positioned on the record, so it
				// depends on that lookup succeeding.
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.SUCCESS)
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

		/// <summary>
		/// Inserts the specified common object.
		/// </summary>
		/// <param name="commonObject">The object to insert into the database.</param>
		/// <returns>The status of the insert operation.</returns>
		public BtrStatus Insert(ref TelInv commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.InsertRecord();

			// On failure commonObject keeps the values passed in, unlike the get methods, which
			// clear it.
			if (this._btrStatus == BtrStatus.SUCCESS)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		}

		/// <summary>
		/// Inserts the record into the database if it doesn't exist or updates it if it does exist.
		/// </summary>
		/// <param name="commonObject">The object to insert into the database.</param>
		/// <param name="keyNumber">The key number to use to locate the record.</param>
		/// <returns>
		///   <c>true</c> if the record was inserted or updated; otherwise <c>false</c>
		/// </returns>
		public bool InsertOrUpdate(TelInv commonObject, short keyNumber = 0)
		{
			// The caller's values are taken into tempObject before Exists runs. Exists overwrites
			// commonObject with the stored record when found and clears it when not, so Update and
			// Insert then write tempObject instead.
			TelInv tempObject = new TelInv();
			tempObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref tempObject) == BtrStatus.SUCCESS);
			}
			else
			{
				return (Insert(ref tempObject) == BtrStatus.SUCCESS);
			}
		}

		/// <summary>
		/// Saves and performs a lock on multiple records unless the file is closed and another repeated call to the Save function causes a lock on multiple records.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		/// <exception cref="QuaveVik.Zalvero.Common.Objects.RecordLockedException">Record or file is  in use and cannot be locked for editing.</exception>
		public BtrStatus SaveAndLockMulti(TelInv commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, Enumerations.BtrOpCode.UPDATE_MULTI_RECORD_LOCK);
		}

		/// <summary>
		/// Saves and performs a lock on a single record unless the file is closed and another repeated call to the Save function causes a lock on a single record.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		/// <exception cref="QuaveVik.Zalvero.Common.Objects.RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
		public BtrStatus SaveAndLockSingle(TelInv commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, Enumerations.BtrOpCode.UPDATE_SINGLE_RECORD_LOCK);
		}

		/// <summary>
		/// Updates the specified common object.
		/// </summary>
		/// <param name="commonObject">The object to update in the database.</param>
		/// <returns>The status of the update operation.</returns>
		public BtrStatus Update(ref TelInv commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// UpdateRecord acts on the record the last get positioned on. A get on this file has
			// to come first, as InsertOrUpdate does through Exists.
			this._btrStatus = this._datFile.UpdateRecord(-1);

			if (this._btrStatus == BtrStatus.SUCCESS)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		}

		private BtrStatus Save(TelInv commonObject, short keyNumber = 0, Enumerations.BtrOpCode lockType = (Enumerations.BtrOpCode)(-1))
		{
			// A lockType of -1 means save without locking. Any other value must be one of the two
			// lock codes, or ArgumentOutOfRangeException is thrown before anything is written.
			if ((int)lockType != -1)
			{
				if (new Enumerations.BtrOpCode[] { Enumerations.BtrOpCode.UPDATE_SINGLE_RECORD_LOCK, Enumerations.BtrOpCode.UPDATE_MULTI_RECORD_LOCK }.Contains(lockType) == false)
					throw new ArgumentOutOfRangeException("lockType");
			}

			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The choice between update and insert rests on the status left by the previous call
			// on this instance, not on a fresh lookup. A successful get just before means update;
			// any other status, including a failed get, means insert.
			if (this._btrStatus == Enumerations.BtrStatus.SUCCESS)
			{
				this._btrStatus = this._datFile.UpdateRecord(-1);
			}
			else
			{
				this._btrStatus = this._datFile.InsertRecord();

				if (this._btrStatus == BtrStatus.SUCCESS)
				{
					// Locking happens only after a successful insert. The update branch never
					// locks, whatever lockType is.
					switch (lockType)
					{
						case Enumerations.BtrOpCode.UPDATE_SINGLE_RECORD_LOCK:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case Enumerations.BtrOpCode.UPDATE_MULTI_RECORD_LOCK:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return this._btrStatus;
		}

		#endregion Operations for Altering Records

		#region Record Lock Methods

		/// <summary>
		/// Locks the multi record.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		/// <exception cref="QuaveVik.Zalvero.Common.Objects.RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
		public bool LockMultiRecord(ref TelInv commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The record buffer is copied back to the object whatever status the lock returned.
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			// A locked record or file is reported by throwing, not through the return value. Any
			// other failure returns false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return this._btrStatus == BtrStatus.SUCCESS;
		}

		/// <summary>
		/// Locks the single record in the Btrieve DAT file for editing
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number to use when locking the record.</param>
		/// <returns></returns>
		/// <exception cref="QuaveVik.Zalvero.Common.Objects.RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
		public bool LockSingleRecord(ref TelInv commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return this._btrStatus == BtrStatus.SUCCESS;
		}

		#endregion Record Lock Methods
	}
}
