using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using System;
using System.Collections.Generic;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// This is a generated class please do not edit.  Any changes will be lost during regeneration.
	/// Last Generated: 03/03/2016 2:02:36 PM
	/// </summary>
	///
	public class PatientVDALC : _BaseDALC
	{
#region DAL Functions

		/// <summary>
		/// Instantiates a new object without opening a file.
		/// </summary>
		public PatientVDALC()
		{
		}

		/// <summary>
		/// Instantiates a new File object and opens the underlying .dat file with the provided file name.
		/// </summary>
		///
		/// <param name="datFileName">The name of the file to open.</param>
		/// <param name="userId">The unique id of the user that is accessing this file.</param>
		/// <param name="enableTimestamp">When this parameter is true if the file has timestamps applied to its records they will be updated whenever the record is altered.</param>
		/// <param name="accessMode">The mode that each record operation should be opened with.</param>
		/// <param name="cacheTimeout">The number of milliseconds to wait between checks against the cached object.</param>
		/// <param name="systemId">The unique id for identifying the system variables storage space.</param>
		public PatientVDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString()+"'");
			}
		}

		/// <summary>
		/// Opens a Btrieve file based off of the data in this WrappedBtrieveFile object.
		/// </summary>
		///
		/// <param name="accessMode">The mode that each record operation should be opened with.</param>
		/// <param name="cacheTimeout">The number of milliseconds to wait between checks against the cached object.</param>
		/// <param name="enableTimestamp">When this parameter is true if the file has timestamps applied to its records they will be updated whenever the record is altered.</param>
		/// <param name="userId">The unique id of the user that is accessing this file.</param>
		/// <param name="systemId">The unique id for identifying the system variables storage space.</param>
		/// <returns>Returns the BtrStatus of the operation.</returns>
		public BtrStatus OpenFile(
			string datFileName,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			bool enableTimestamp = true,
			string userId = " ",
			string systemId = " "
		)
		{

			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout,  enableTimestamp, userId, systemId, 62 , 70 , 74 , -1 , 81 , 89 , 93 , -1);

			return _btrStatus;
		}

		/// <summary>
		/// Gets the record from the datafile that matches the searchKey's keyNumber value.
		/// </summary>
		///
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public bool Exists(ref PatientV commonObject, short keyNumber=0)
		{
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetEqual operation and returns the resulting success or failure of the operation.
		/// </summary>
		/// <param name="commonObject">The search criteria used when performing the operation and where the resulting data is stored.</param>
		/// <param name="keyNumber">The key number that is used in the operation.</param>
		/// <returns>
		/// Returns true if the Btrieve operation returned 0, false if the Btrieve operation returned an error code.
		/// </returns>
		public bool Get(ref PatientV commonObject, short keyNumber=0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}

		#region Wrapper Functions

		/// <summary>
		/// Performs a GetEqual operation.
		/// </summary>
		/// <param name="commonObject">The search criteria used when performing the operation and where the resulting data is stored.</param>
		/// <param name="keyNumber">The key number that is used in the operation.</param>
		/// <returns>Returns the BtrStatus of the operation.</returns>
		public BtrStatus GetEqual(ref PatientV commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetFirst operation.
		/// </summary>
		/// <param name="commonObject">The search criteria used when performing the operation and where the resulting data is stored.</param>
		/// <param name="keyNumber">The key number that is used in the operation.</param>
		/// <returns>Returns the BtrStatus of the operation.</returns>
		public BtrStatus GetFirst(ref PatientV commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetGreater operation.
		/// </summary>
		/// <param name="commonObject">The search criteria used when performing the operation and where the resulting data is stored.</param>
		/// <param name="keyNumber">The key number that is used in the operation.</param>
		/// <returns>Returns the BtrStatus of the operation.</returns>
		public BtrStatus GetGreater(ref PatientV commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetGreaterOrEqual operation.
		/// </summary>
		/// <param name="commonObject">The search criteria used when performing the operation and where the resulting data is stored.</param>
		/// <param name="keyNumber">The key number that is used in the operation.</param>
		/// <returns>Returns the BtrStatus of the operation.</returns>
		public BtrStatus GetGreaterOrEqual(ref PatientV commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetLast operation.
		/// </summary>
		/// <param name="commonObject">The search criteria used when performing the operation and where the resulting data is stored.</param>
		/// <param name="keyNumber">The key number that is used in the operation.</param>
		/// <returns>Returns the BtrStatus of the operation.</returns>
		public BtrStatus GetLast(ref PatientV commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetLess operation.
		/// </summary>
		/// <param name="commonObject">The search criteria used when performing the operation and where the resulting data is stored.</param>
		/// <param name="keyNumber">The key number that is used in the operation.</param>
		/// <returns>Returns the BtrStatus of the operation.</returns>
		public BtrStatus GetLess(ref PatientV commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetLessOrEqual operation.
		/// </summary>
		/// <param name="commonObject">The search criteria used when performing the operation and where the resulting data is stored.</param>
		/// <param name="keyNumber">The key number that is used in the operation.</param>
		/// <returns>Returns the BtrStatus of the operation.</returns>
		public BtrStatus GetLessOrEqual(ref PatientV commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves a list of sorted objects starting with the first matching record.
		/// </summary>
		/// <param name="commonObject">The bounding object to use when retrieving the sorted list.</param>
		/// <param name="keyNumber">The keyNumber to retrieve records with.</param>
		/// <returns>Returns a list of sorted objects. If Btrieve encountered an error then the list will contain all of the records that were successfully retrieved.</returns>
		public List<PatientV> GetList(
			PatientV commonObject,
			short keyNumber
		)
		{
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			PatientV record;
			var list = new List<PatientV>();
			var isValid = true;

			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.NoError && isValid)
			{
				using (record = new PatientV())
				{
					record.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						//Get all records
						case -1:
							list.Add(this.GetRecordData());
							break;
						case 0:
							if (record.PatientNum.Trim().ToUpper() != commonObject.PatientNum.Trim().ToUpper())
							{
								isValid = false;
								break;
							}

							if (record.PatientSeq.Trim().ToUpper() != commonObject.PatientSeq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PatientSeq.Trim()))
							{
								isValid = false;
								break;
							}

							if (record.Field.Trim().ToUpper() != commonObject.Field.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Field.Trim()))
							{
								isValid = false;
								break;
							}

							if (record.Value.Trim().ToUpper() != commonObject.Value.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Value.Trim()))
							{
								isValid = false;
								break;
							}

							list.Add(this.GetRecordData());

							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext(0);
				else
					_btrStatus = _datFile.GetNext(keyNumber);

			}

			return list;
		}


		/// <summary>
		/// Performs a GetNext operation using the commonObject as the current position indicator and the keyNumber as the key to traverse.
		/// </summary>
		/// <param name="commonObject">The search criteria used when performing the operation and where the resulting data is stored.</param>
		/// <param name="keyNumber">The key number that is used in the operation.</param>
		/// <returns>Returns the BtrStatus of the operation.</returns>
		public BtrStatus GetNext(ref PatientV commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetPrevious operation using the commonObject as the current position indicator and the keyNumber as the key to traverse.
		/// </summary>
		/// <param name="commonObject">The search criteria used when performing the operation and where the resulting data is stored.</param>
		/// <param name="keyNumber">The key number that is used in the operation.</param>
		/// <returns>Returns the BtrStatus of the operation.</returns>
		public BtrStatus GetPrevious(ref PatientV commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves a record from the data store using the specified bookmark.
		/// </summary>
		///
		/// <param name="commonObject">The common object that will be loaded with the data in the bookmark.</param>
		///
		/// <returns>Returns the error code that was produced as a result of the operation.</returns>
		public BtrStatus GoToBookMark(ref PatientV commonObject)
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
			else
			{
				_btrStatus = BtrStatus.InvalidPosition;
				return _btrStatus;
			}
		}

		/// <summary>
		/// Performs a StepFirst operation.
		/// </summary>
		/// <param name="commonObject">The search criteria used when performing the operation and where the resulting data is stored.</param>
		/// <returns>Returns the BtrStatus of the operation.</returns>
		public BtrStatus StepFirst(ref PatientV commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Performs a StepLast operation.
		/// </summary>
		/// <param name="commonObject">The search criteria used when performing the operation and where the resulting data is stored.</param>
		/// <returns>Returns the BtrStatus of the operation.</returns>
		public BtrStatus StepLast(ref PatientV commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Performs a StepNext operation.
		/// </summary>
		/// <param name="commonObject">The search criteria used when performing the operation and where the resulting data is stored.</param>
		/// <returns>Returns the BtrStatus of the operation.</returns>
		public BtrStatus StepNext(ref PatientV commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Performs a StepPrevious operation.
		/// </summary>
		/// <param name="commonObject">The search criteria used when performing the operation and where the resulting data is stored.</param>
		/// <returns>Returns the BtrStatus of the operation.</returns>
		public BtrStatus StepPrevious(ref PatientV commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private PatientV GetRecordData()
		{
			var commonObject = new PatientV();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return commonObject;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PatientV commonObject, short keyNumber = 0)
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
				commonObject.tClearRec();
			}
			return _btrStatus;
		}

		/// <summary>
		/// Attempts to delete a record from the data store that matches the commonObject value.  This function will use the keyNumber to remove records that are sorted by the key number
		/// in the event their are multiple records with the same data but sorted differently.
		/// </summary>
		/// <param name="commonObject">The object specifying the record to delete.  The Btrieve position is modified by this function.</param>
		/// <param name="keyNumber">The key number to use when performing the operation.</param>
		/// <returns>Returns true if the operation was successful; otherwise false.</returns>
		public bool Delete(
			PatientV commonObject,
			short keyNumber = 0
			)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				return (_btrStatus == BtrStatus.NoError);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Inserts the commonObject into the datafile.  The position of the DatFile object on this instance is the inserted position.
		/// </summary>
		///
		/// <param name="commonObject">The object to insert into the datafile.</param>
		///
		/// <returns>Returns the error code that was produced as a result of the operation.</returns>
		public BtrStatus Insert(ref PatientV commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Executes an insert if the record doesn't exist or an update if the record does.  The primary key is used to determine if the record exists.
		/// </summary>
		///
		/// <param name="commonObject">The object to insert or update into the datafile.</param>
		/// <param name="keyNumber">The key to use to determine if the record exists.</param>
		///
		/// <returns>Returns true if the operation was successful; otherwise false.</returns>
		public bool InsertOrUpdate(
			PatientV commonObject,
			short keyNumber = 0
		)
		{
			var workingCopy = new PatientV();
			workingCopy.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
				return Update(ref workingCopy) == BtrStatus.NoError;
			return Insert(ref workingCopy) == BtrStatus.NoError;
		}

		/// <summary>
		/// Saves the commonObject to the datafile.  As part of the operation all of the record positions belonging to this PatientVDALC will be locked.
		/// </summary>
		///
		/// If the record doesn't exist it will be inserted.  If the record does exist it will be updated.
		///
		/// <param name="commonObject">The object to save.</param>
		/// <param name="keyNumber">The key to use when determining if the record exists.  This value isn't used to lock or insert the record.</param>
		/// <returns>Returns the error code that was produced as a result of the operation.</returns>
		public BtrStatus SaveAndLockMulti(PatientV commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdate_MultipleWait);
		}

		/// <summary>
		/// Saves the commonObject to the datafile.  As part of the operation this record will be locked.
		/// </summary>
		///
		/// If the record doesn't exist it will be inserted.  If the record does exist it will be updated.
		///
		/// <param name="commonObject">The object to save.</param>
		/// <param name="keyNumber">The key to use when determining if the record exists.  This value isn't used to lock or insert the record.</param>
		/// <returns>Returns the error code that was produced as a result of the operation.</returns>
		public BtrStatus SaveAndLockSingle(PatientV commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdate_LockSingleWait);
		}

		/// <summary>
		/// Updates the record in the datafile with the data held in the commonObject.  The position of the commonObject isn't altered during the operation.
		/// </summary>
		///
		/// <param name="commonObject">The object to update.</param>
		///
		/// <returns>Returns the error code that was produced as a result of the operation.</returns>
		public BtrStatus Update(ref PatientV commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		private BtrStatus Save(PatientV commonObject, short keyNumber = 0, BtrOpCode lockType = ( BtrOpCode )( -1 ))
		{
			if (lockType != ( BtrOpCode )( -1 ) && lockType != BtrOpCode.InsertOrUpdate_LockSingleWait && lockType != BtrOpCode.InsertOrUpdate_MultipleWait)
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.NoError)
				{
					switch (lockType)
					{
						case BtrOpCode.InsertOrUpdate_LockSingleWait:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.InsertOrUpdate_MultipleWait:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// This method will lock the record on the file for a multiple record lock.
		/// </summary>
		/// <returns>Returns true if the lock was successful otherwise false.</returns>
		public bool LockMultiRecord(ref PatientV commonObject, short keyNumber)
		{
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.NoError;
		}

		/// <summary>
		/// This method will lock the record on the file for a single record lock.
		/// </summary>
		/// <returns>Returns true if the lock was successful otherwise false.</returns>
		public bool LockSingleRecord(ref PatientV commonObject, short keyNumber)
		{
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.NoError;
		}

		#endregion

#endregion
	}
}
