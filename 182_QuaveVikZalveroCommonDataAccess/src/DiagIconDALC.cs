using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	///   Database Access Layer Class (Diag_Icons)						
	/// </summary>
	public class DiagIconDALC : _BaseDALC
	{
		#region Constructors

		/// <summary>
		/// Opens nothing, so OpenFile must be called before any read or write.
		/// </summary>
		public DiagIconDALC()
		{

		}

		/// <summary>
		///   Constructs an new instance of the DataAccess DiagIconDALC object.
		/// </summary>
		/// <param name="datFileName">
		///   Specifies the fileName of the .DAT file.
		/// </param>
		public DiagIconDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Only Success leaves a usable object. A missing file throws FileNotFoundException,
			// and every other open failure throws IOException with the status in the message.
			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;

				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Opens a file for read or write.  The file automatically store the specified time and user name with any record change.
		/// When Exclusive Mode is selected, make sure the file is closed by calling Close() prior to leaving the program.  If the computer
		/// reboots without closing the file, you'll have to run PERVERT utility to clean the file.
		/// </summary>
		/// <param name="datFileName">
		/// Path and name of the file to be opened.
		/// </param>
		/// <param name="accessMode">
		/// Specifies the type of file access configuration: Normal (default), Accelerated, Exclusive (Read/Write exclusive lock).
		/// </param>
		/// <param name="cacheTimeout">
		/// Performance optimized caching of reads. Pre-Fetch data bytes to be kept in RAM.  Must be a multiple of 64.
		/// The Accelerated Mode will automatically default to 16384 when this property is set to zero. Use the IsCached property to check
		/// the file mode.  Find the optimal buffer size for each file for the most flexible file layouts using the pervert.exe utility.
		/// </param>
		/// <param name="enableTimestamp">
		/// Set to True, the current date and time will be stored in the common timestamp fields of the record.
		/// Default is TimeStamped.
		/// </param>
		/// <param name="userId">
		/// UserId variable to be stored with each record change.  The BaseDATFile will set this to the current UserId automatically.  Each
		/// UserId must have a unique value.
		/// </param>
        /// <param name="systemId">
        /// SystemId variable used to identify the computer on a common database.
        /// </param>
		/// <returns>
		/// Success = 0, FileNotFound = 12, InvalidPermissions = 46, InvalidPath = 47 and so forth...
		/// </returns>
        /// <remarks>
        /// Default File Timeout:
        ///     Set to -1:
        ///         This dalc object will attempt to load the timeout from the applicaiton.exe.config file.
        ///     Set to 0:
        ///         Never timeout.
        ///     Set to greater than zero (0):
        ///         Set File Timeout to default value for this DALC.  This value will be overridden if
        ///         it is set outside this constructor.  Btrieve 6.15 uses file size multiplied by
        ///         the timeout value.
        /// </remarks>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The result is kept in _btrStatus as well as returned. The constructor switches on
			// it, and a Save right after a successful open takes the update path.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
				153,
				161,
				165,
				-1,
				172,
				180,
				184,
				-1);
			return _btrStatus;
		}

		/// <summary>
		/// Check for existence of the current Common Object value in the DAT file.
		/// </summary>
		/// <param name="commonObject">
		/// Common object that holds the current Common Object values that will be used to search the DAT file.  Any
		/// unspecified values will be treated as '*' when searching the DAT file.
		/// </param>
		/// <param name="keyNumber">
		/// Index to use when doing search operation on DAT file.
		/// </param>
		/// <returns>
		/// True if the current Common Object existing matching record, false otherwise.
		/// </returns>
		public bool Exists(ref DiagIcon commonObject, short keyNumber = 0)
		{
			// A hit replaces commonObject with the stored record and a miss clears it, so the
			// object never comes back as it was passed in.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the current Common Object using searchByKey to look up Common Object data in the DAT file.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to hold the retrieved data.
		/// </param>
		/// <param name="keyNumber">
		/// Index to use when doing search operation on DAT file.
		/// </param>
		public bool Get(ref DiagIcon commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject,keyNumber) == BtrStatus.Success;
		}

		/// <summary>
		/// Gets an existing Common Object using searchByKey to look up Common Object data in the DAT file.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to hold the retrieved data.
		/// </param>
		/// <param name="keyNumber">
		/// Index to use when doing search operation on DAT file.
		/// </param>
		public BtrStatus GetEqual(ref DiagIcon commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first Common Object using searchByKey to look up Common Object data in the DAT file.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to hold the retrieved data.
		/// </param>
		/// <param name="keyNumber">
		/// Index to use when doing search operation on DAT file.
		/// </param>
		public BtrStatus GetFirst(ref DiagIcon commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the Common Object that is greater than the current Common Object using searchByKey to look up Common Object data in the DAT file.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to hold the retrieved data.
		/// </param>
		/// <param name="keyNumber">
		/// Index to use when doing search operation on DAT file.
		/// </param>
		public BtrStatus GetGreater(ref DiagIcon commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the Common Object that is greater than or equal to the current Common Object using searchByKey to look up Common Object data in the DAT file.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to hold the retrieved data.
		/// </param>
		/// <param name="keyNumber">
		/// Index to use when doing search operation on DAT file.
		/// </param>
		public BtrStatus GetGreaterOrEqual(ref DiagIcon commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the last Common Object using searchByKey to look up Common Object data in the DAT file.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to hold the retrieved data.
		/// </param>
		/// <param name="keyNumber">
		/// Index to use when doing search operation on DAT file.
		/// </param>
		public BtrStatus GetLast(ref DiagIcon commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the Common Object that is less than the current Common Object using searchByKey to look up Common Object data in the DAT file.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to hold the retrieved data.
		/// </param>
		/// <param name="keyNumber">
		/// Index to use when doing search operation on DAT file.
		/// </param>
		public BtrStatus GetLess(ref DiagIcon commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the Common Object that is less than or equal to the current Common Object using searchByKey to look up Common Object data in the DAT file.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to hold the retrieved data.
		/// </param>
		/// <param name="keyNumber">
		/// Index to use when doing search operation on DAT file.
		/// </param>
		public BtrStatus GetLessOrEqual(ref DiagIcon commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets a List of all Common Objects that match the data in the supplied Common Object on the given key.
		/// Keep the number of objects under a reasonable amount for the computer.
		/// </summary>
		/// <param name="commonObject">
		/// Common object used to search the DAT file.  Any blank field is treated as a '*' (wild) during the search.  Set the
		/// needed field to the value to be used during the search.
		/// </param>
		/// <param name="keyNumber">
		/// Key/index number to use when searching list.  Use key -1 to return a list of all Common Object records.
		/// </param>
		public List<DiagIcon> GetList(DiagIcon commonObject, short keyNumber)
		{
			// -1 is the all-records value; anything lower is rejected before any read.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<DiagIcon> lstResult = new List<DiagIcon>();
			bool blnKeepRecord = true;
			// Key -1 walks the whole file in key 0 order with no filtering, and commonObject may
			// be null in this case only.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				// Positions at the first record at or after the supplied key value. The loop then
				// walks forward and stops at the first record that fails the filter, which relies
				// on matching records being adjacent in key order.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.Success && blnKeepRecord)
			{
				using (DiagIcon dalcKeyValues = new DiagIcon())
				{
					dalcKeyValues.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							lstResult.Add(GetRecordData());
							break;

						case 0:
							// The leading key field must match exactly after trimming and
							// upper-casing, so a blank LibraryName matches only records whose
							// LibraryName is blank. Only the later fields act as wildcards when
							// blank in commonObject.
							if (dalcKeyValues.LibraryName.Trim().ToUpper() == commonObject.LibraryName.Trim().ToUpper())
							{
								// Any non-blank field that differs ends the whole walk, not just
								// this record, and that record is not added. For example,
								// LibraryName "A" with Category "X" stops at the first "A" record
								// whose Category is not "X".
								if (dalcKeyValues.Category.Trim().ToUpper() != commonObject.Category.Trim().ToUpper()
									&& !String.IsNullOrEmpty(commonObject.Category.Trim()))
								{
									blnKeepRecord = false;
									// break leaves the switch, not the while loop; blnKeepRecord
									// is what ends the loop.
									break;
								}
							
								if (dalcKeyValues.SubCategory.Trim().ToUpper() != commonObject.SubCategory.Trim().ToUpper()
									&& !String.IsNullOrEmpty(commonObject.SubCategory.Trim()))
								{
									blnKeepRecord = false;
									break;
								}
							
								if (dalcKeyValues.Name.Trim().ToUpper() != commonObject.Name.Trim().ToUpper()
									&& !String.IsNullOrEmpty(commonObject.Name.Trim()))
								{
									blnKeepRecord = false;
									break;
								}
							
								if (dalcKeyValues.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()
									&& !String.IsNullOrEmpty(commonObject.Seq.Trim()))
								{
									blnKeepRecord = false;
									break;
								}
							
								lstResult.Add(GetRecordData());
							}
							else
							{
								blnKeepRecord = false;
							}
							break;

						case 1:
							// Key 1 follows the same rule with ModifiedDate as the leading field
							// and ModifiedTime as the only wildcard field.
							if (dalcKeyValues.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								if (dalcKeyValues.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()
									&& !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									blnKeepRecord = false;
									break;
								}
							
								lstResult.Add(GetRecordData());
							}
							else
							{
								blnKeepRecord = false;
							}
							break;

						// Keys other than -1, 0 and 1 throw only once a record has been read. If
						// the first read fails, the method returns an empty list instead.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// Key -1 is not an index, so the walk continues on key 0, matching the GetFirst(0)
				// that started it.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return lstResult;
		}

		/// <summary>
		/// Gets the next Common Object using searchByKey to look up Common Object data in the DAT file.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to hold the retrieved data.
		/// </param>
		/// <param name="keyNumber">
		/// Index to use when doing search operation on DAT file.
		/// </param>
		public BtrStatus GetNext(ref DiagIcon commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the previous Common Object using searchByKey to look up Common Object data in the DAT file.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to hold the retrieved data.
		/// </param>
		/// <param name="keyNumber">
		/// Index to use when doing search operation on DAT file.
		/// </param>
		public BtrStatus GetPrevious(ref DiagIcon commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the Common Object at the last remembered position.  Luck would have it that the read buffer still contains the record when the bookmark is reset.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to hold the retrieved data.
		/// </param>
		public BtrStatus GoToBookMark(ref DiagIcon commonObject)
		{
			// Without a bookmark, commonObject is left unchanged and InvalidPosition is returned.
			if (_datFile.BookmarkIsSet)
			{
				// Reads directly at the remembered position using the stored bookmark key. On
				// failure commonObject is cleared, as in the other reads.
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
		
			_btrStatus = BtrStatus.InvalidPosition;
			return _btrStatus;
		}

		/// <summary>
		/// Gets the first Common Object using without using indices.  Perform a sequential search through the dat file.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to hold the retrieved data.
		/// </param>
		public BtrStatus StepFirst(ref DiagIcon commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Gets the last Common Object using without using indices.  Perform a sequential search through the dat file.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to hold the retrieved data.
		/// </param>
		public BtrStatus StepLast(ref DiagIcon commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Gets the next Common Object using without using indices.  Perform a sequential search through the dat file.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to hold the retrieved data.
		/// </param>
		public BtrStatus StepNext(ref DiagIcon commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Gets the previous Common Object using without using indices.  Perform a sequential search through the dat file.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to hold the retrieved data.
		/// </param>
		public BtrStatus StepPrevious(ref DiagIcon commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#region Private Methods

		/// <summary>
		/// Builds a new DiagIcon from the record buffer at the current file position.
		/// </summary>
		private DiagIcon GetRecordData()
		{
			DiagIcon dalcResult = new DiagIcon();
			dalcResult.tRecBuffer = _datFile.Record.ValueRaw;
			return dalcResult;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DiagIcon commonObject, short keyNumber = 0)
		{
			// The caller's buffer goes into the file record first, and the Get operations search
			// from it. The Step operations take no key, so keyNumber has no effect for them.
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

			// On any status other than Success, commonObject is cleared with tClearRec, so the
			// search values the caller supplied are lost. Keep a copy if they are needed after a
			// miss.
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

		#endregion

		#region Database Write Methods
		/// <summary>
		/// Deletes the current Common Object in the DAT file.
		/// </summary>
		/// <param name="commonObject">
		/// Common Object to delete.
		/// </param>
		/// <param name="keyNumber">
		/// Use this key to lookup the record from the DAT file.  The desired key must exist in the supplied
		/// commonObject before.
		/// </param>
		/// <returns>
		/// True if the record was deleted, False else.
		/// </returns>
		/// <remarks>
		/// The record must have beem locked before calling this method
		/// </remarks>		
		public bool Delete(DiagIcon commonObject, short keyNumber = 0)
		{
			//prevent deletion of a record that doesnt exist

				if (Exists(ref commonObject, keyNumber))
				{
					// DeleteLast acts right after the lookup Exists has just done, so no other
					// file call may come in between. A failed lookup returns false without calling
					// it.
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

		/// <summary>
		/// Commits the contents of the current Common Object to the DAT file.  Record lock is released after Common Object is inserted.
		/// </summary>
		/// <param name="commonObject">
		/// Common Object to commit to the DAT file.
		/// </param>
		public BtrStatus Insert(ref DiagIcon commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success)
			{
				// The buffer is read back only on success, so the caller sees the record as the
				// file layer left it after the write. On failure commonObject keeps its values.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// If the current Common Object exists in the DAT file, then do an update, else do an insert.
		/// </summary>
		/// <param name="commonObject">
		/// Common Object to commit to the DAT file.
		/// </param>
		/// <param name="keyNumber">
		/// Use this key to lookup the record from the DAT file.  The desired key must exist in the supplied
		/// commonObject before.
		/// </param>
		/// <returns>
		/// True if the Common Object was updated or inserted, False otherwise.
		/// </returns>
		public bool InsertOrUpdate(DiagIcon commonObject, short keyNumber = 0)
		{
			// The caller's values are held in a separate object because Exists overwrites
			// commonObject with the stored record, or clears it when nothing matches. objTemp
			// keeps what is to be written.
			DiagIcon objTemp = new DiagIcon();
			objTemp.tRecBuffer = commonObject.tRecBuffer;
			if (Exists( ref commonObject, keyNumber))
			{
				// Update writes at the position the lookup just reached, so no other file call may
				// come between Exists and Update.
				return (Update(ref objTemp) == BtrStatus.Success);
			}
			return  (Insert (ref objTemp) == BtrStatus.Success);
		}

		/// <summary>
		/// Insert to the DAT file the contents of the Common Object if that Common Object does not
		/// exists in DAT file.  If the Common Object exists, it is updated.  Lock all records
		/// having the same key/index as Common Object parameter to prevent record changes.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to save into the DAT file.
		/// </param>
		/// <param name="keyNumber">
		/// Index to use when doing search operation on DAT file.
		/// </param>
		public BtrStatus SaveAndLockMulti(DiagIcon commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockMulti);
		}

		/// <summary>
		/// Insert to the DAT file the contents of the Common Object if that Common Object does not
		/// exists in DAT file.  If the Common Object exists, it is updated.  Lock all records
		/// having all the same Key/Index as the Common Object parameter to prevent record changes.
		/// </summary>
		/// <param name="commonObject">
		/// Common object to save into the DAT file.
		/// </param>
		/// <param name="keyNumber">
		/// Index to use when doing search operation on DAT file.
		/// </param>
		public BtrStatus SaveAndLockSingle(DiagIcon commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockSingle);
		}

		/// <summary>
		/// Updates the current Common Object in DAT file.  Record lock is released after record is updated.
		/// </summary>
		/// <param name="commonObject">
		/// Common Object to commit to the DAT file.
		/// </param>
		public	BtrStatus Update(ref DiagIcon commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Like Insert, the buffer is read back only on success; the write goes to the current
			// file position, so the record must have been reached by a read first.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		#region Private Database Write Methods

		private BtrStatus Save(DiagIcon commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None and the two save-and-lock codes are accepted; any other operation code is
			// rejected before the file is touched.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.SaveAndLockSingle && lockType != BtrOpCode.SaveAndLockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The branch is picked by the status left by the previous call on this instance, not
			// by a fresh lookup. Success means update the record at the current file position, and
			// anything else means insert, so callers position on the record first, for example
			// with Get or GetEqual.
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					// Locks are requested only after a successful insert; the update path takes
					// none. If a lock call throws RecordLockedException, the new record has
					// already been written.
					switch (lockType)
					{
						case BtrOpCode.SaveAndLockSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.SaveAndLockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// Locks multiple records that have the same key value and the key is specified by the key number
		/// with specified commonObject.
		/// </summary>
		/// <param name="commonObject">
		/// Common Object to lock.
		/// </param>
		/// <param name="keyNumber">
		/// Index number used to search records, and lock
		/// is placed on all records that are found.
		/// </param>
		public bool LockMultiRecord(ref DiagIcon commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// The buffer is read back before this check, so commonObject reflects the lock attempt
			// even when the exception is thrown. When RecordWasLocked is set the method throws;
			// other failures only return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
			}
			return _btrStatus == BtrStatus.Success;
		}

		/// <summary>
		/// Locks only the record specified by the commonObject parameter, not any other records with duplicate keys.
		/// </summary>
		/// <param name="commonObject">
		/// Common Object to lock.
		/// </param>
		/// <param name="keyNumber">
		/// Use to identify the Common Object, if needed for BTRV call.
		/// </param>
		public bool LockSingleRecord(ref DiagIcon commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// Same rule as LockMultiRecord: throw when RecordWasLocked is set, otherwise report
			// Success as true.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
			}
			return _btrStatus == BtrStatus.Success;
		}
		#endregion

		#endregion
	}
}
