using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess{
	///<summary>
	///Provides data access methods for manipulation of a SbmtAMS.DAT data file.
	///</summary>
	public class SbmtAMSDALC : _BaseDALC{


		/// <summary>
		///Creates and initializes a new SbmtAMSDALC object to manage access to a SbmtAMS.DAT data file
		///</summary>
		public SbmtAMSDALC()
		{
		}

		/// <summary>
		///Creates and initializes a new SbmtAMSDALC object to manage access to a SbmtAMS.DAT data file
		///</summary>
		/// <param name="datFileName">The path to the .DAT file that is to be opened.</param>
		/// <param name="userId">Optional UserId to be logged on modified records</param>
		/// <param name="enableTimestamp">Optional setting used to enable/disable the storage of last accessed date/time meta-data on each record.</param>
		/// <param name="accessMode">Btrieve OpenFileReadOnly or ValidateOnly enumeration value specifying how the specified SbmtAMS.DAT .DAT file is to be opened.</param>
		/// <param name="cacheTimeout">The Btrieve cache timeout.  A value of 0 or less will clear the cache of the .LK(s) and only data will be cached.  A value of -1 specifies that cache at all levels.  Any positive number specifies that all .LK(s) are to be cached indefinitely.</param>
		/// <param name="systemId">Optional home site acronym to be logged on modified records</param>
		///<exception cref="System.IO.IOException">Thrown if the SbmtAMS.DAT .DAT File is unable to be opened for any reason.</exception>
		public SbmtAMSDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWriteOrCreateIfNotExists, int cacheTimeout = -1, string systemId = " " )
		{
			// The open status is checked here because a failed open leaves the object unusable,
			// and throwing stops it from being handed out.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			if (_btrStatus != BtrStatus.OK) {
				// A missing file gets its own exception type so callers can tell it apart.
				// FileNotFoundException derives from IOException, so a single IOException handler
				// still catches both.
				if (_btrStatus == BtrStatus.FileNotFound) {
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				}
				throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}


		/// <summary>
		///Opens a SbmtAMS.DAT .DAT file
		///</summary>
		/// <param name="datFileName">The path to the .DAT file that is to be opened.</param>
		/// <param name="accessMode">Btrieve OpenFileReadOnly or ValidateOnly enumeration value specifying how the specified SbmtAMS.DAT .DAT file is to be opened.</param>
		/// <param name="cacheTimeout">The Btrieve cache timeout.  A value of 0 or less will clear the cache of the .LK(s) and only data will be cached.  A value of -1 specifies that cache at all levels.  Any positive number specifies that all .LK(s) are to be cached indefinitely.</param>
		/// <param name="enableTimestamp">Optional setting used to enable/disable the storage of last accessed date/time meta-data on each record.</param>
		/// <param name="userId">Optional UserId to be logged on modified records</param>
		/// <param name="systemId">Optional home site acronym to be logged on modified records</param>
		///<returns>The BtrStatus that resulted from the attempt to open the SbmtAMS.DAT .DAT file(s).</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWriteOrCreateIfNotExists, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " " )
		{
			// The result is kept in _btrStatus as well as returned, because the constructor reads
			// that field after the call.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 93, 101, 105, -1, 112, 120, 124,  -1);
			return _btrStatus;
		}




		/// <summary>
		///Indicates whether a record identified by the specified QuaveVik.Zalvero.Common.Objects.SbmtAMS objects key fields already exists.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		public bool Exists(ref SbmtAMS commonObject, short keyNumber =  0)
		{
			// This is a full read, not just a test. On a hit commonObject is replaced with the
			// stored record, and on a miss it is cleared. The file position and _btrStatus change
			// the same way as with GetEqual.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		///Retrieves the equal value for the specified QuaveVik.Zalvero.Common.Objects.SbmtAMS object.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		public bool Get(ref SbmtAMS commonObject, short keyNumber = 0)
		{
			// Only success is reported. The exact status is left in _btrStatus for callers that
			// need to tell "not found" from other errors.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.OK;
		}

		/// <summary>
		///Retrieves the equal value for the specified QuaveVik.Zalvero.Common.Objects.SbmtAMS object.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		public BtrStatus GetEqual(ref SbmtAMS commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}


		/// <summary>
		///Retrieves the first SbmtAMS that has ties to the specified commonObject.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		public BtrStatus GetFirst(ref SbmtAMS commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		///Retrieves the next greater value for the specified QuaveVik.Zalvero.Common.Objects.SbmtAMS object.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		public BtrStatus GetGreater(ref SbmtAMS commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		///Retrieves the greater of equal value for the specified QuaveVik.Zalvero.Common.Objects.SbmtAMS object.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		public BtrStatus GetGreaterOrEqual(ref SbmtAMS commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///Retrieves the last SbmtAMS that has ties to the specified commonObject.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		public BtrStatus GetLast(ref SbmtAMS commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		///Retrieves the next lesser value for the specified QuaveVik.Zalvero.Common.Objects.SbmtAMS object.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		public BtrStatus GetLess(ref SbmtAMS commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		///Retrieves the  lesser or equal value for the specified QuaveVik.Zalvero.Common.Objects.SbmtAMS object.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		public BtrStatus GetLessOrEqual(ref SbmtAMS commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///Retrieves a list of SbmtAMS objects that match the specified SbmtAMS object's keyNumber field values.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when commonObject is null</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">Thrown when keyNumber is less than -1</exception>
		/// <exception cref="System.ArgumentException">Thrown when keyNumber does not exist</exception>
		public List<SbmtAMS> GetList(SbmtAMS commonObject, short keyNumber)
		{
			if (keyNumber < -1) {
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			// An empty list means no match or a failed first read. The cause is left in
			// _btrStatus.
			List<SbmtAMS> list = new List<SbmtAMS>();
			bool isMatch = true;

			// With -1 every record is returned in key 0 order, with no filtering, and commonObject
			// may be null. For any other key commonObject must not be null.
			if (keyNumber == -1) {
				// Start with the first record in the file for all records
				_btrStatus = _datFile.GetFirst(0);
			} else {
				if (commonObject == null) {
					throw new ArgumentNullException("commonObject");
				}
				// Start with a greater than or equal to the key fields passed in for keys 0 - 6
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// The start key is read from the record buffer, so the caller's buffer must be
				// loaded before GetGreaterOrEqual.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			// Only the unbroken run of records from the start position is returned. The first
			// record that fails any test ends the scan, even if later records on the same key
			// would match. Example: for key 1 with SubmissionType "A" and TransactionStatus "X",
			// records A/X, A/X, A/Y, A/X return two items. The third A/X is never read.
			while (_btrStatus == BtrStatus.OK && isMatch) {
				// Retrieve the data for the current record
				using (SbmtAMS loadedCommonObject = new SbmtAMS()) {
					loadedCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
					// Test to see if the loaded record is a match for the search criteria
					switch (keyNumber) {
						case -1:
							// The object built here reflects the record the file is positioned on
							// now, so it must be built before the next GetNext moves the position.
							list.Add(GetRecordData());
							break;
						case 0:
							if (loadedCommonObject.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper()) {
								list.Add(GetRecordData());
							} else {
								isMatch = false;
							}
							break;
						case 1:
							if (loadedCommonObject.SubmissionType.Trim().ToUpper() == commonObject.SubmissionType.Trim().ToUpper()) {
								// A blank secondary field in commonObject acts as a wildcard.
								// Example: with TransactionStatus blank, every record whose
								// SubmissionType matches is returned. All comparisons ignore case
								// and surrounding spaces, so " a" matches "A".
								if (loadedCommonObject.TransactionStatus.Trim().ToUpper() != commonObject.TransactionStatus.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.TransactionStatus.Trim())) {
									isMatch = false;
								} else {
									list.Add(GetRecordData());
								}
							} else {
								isMatch = false;
							}
							break;
						case 2:
							if (loadedCommonObject.SubmissionDate.Trim().ToUpper() == commonObject.SubmissionDate.Trim().ToUpper()) {
								if (loadedCommonObject.SubmissionTime.Trim().ToUpper() != commonObject.SubmissionTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SubmissionTime.Trim())) {
									isMatch = false;
								} else {
									list.Add(GetRecordData());
								}
							} else {
								isMatch = false;
							}
							break;
						case 3:
							if (loadedCommonObject.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper()) {
								if (loadedCommonObject.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedTime.Trim())) {
									isMatch = false;
								} else {
									list.Add(GetRecordData());
								}
							} else {
								isMatch = false;
							}
							break;
						case 4:
							if (loadedCommonObject.AdminKey.Trim().ToUpper() == commonObject.AdminKey.Trim().ToUpper()) {
								if (loadedCommonObject.AdminType.Trim().ToUpper() != commonObject.AdminType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.AdminType.Trim())) {
									isMatch = false;
								} else if (loadedCommonObject.SubmissionType.Trim().ToUpper() != commonObject.SubmissionType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SubmissionType.Trim())) {
									isMatch = false;
								} else if (loadedCommonObject.TransactionType.Trim().ToUpper() != commonObject.TransactionType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.TransactionType.Trim())) {
									isMatch = false;
								} else {
									list.Add(GetRecordData());
								}
							} else {
								isMatch = false;
							}
							break;
						case 5:
							if (loadedCommonObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper()) {
								if (loadedCommonObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim())) {
									isMatch = false;
								} else if (loadedCommonObject.SubmissionType.Trim().ToUpper() != commonObject.SubmissionType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SubmissionType.Trim())) {
									isMatch = false;
								} else if (loadedCommonObject.TransactionStatus.Trim().ToUpper() != commonObject.TransactionStatus.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.TransactionStatus.Trim())) {
									isMatch = false;
								} else {
									list.Add(GetRecordData());
								}
							} else {
								isMatch = false;
							}
							break;
						case 6:
							if (loadedCommonObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper()) {
								if (loadedCommonObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim())) {
									isMatch = false;
								} else if (loadedCommonObject.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedDate.Trim())) {
									isMatch = false;
								} else if (loadedCommonObject.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedTime.Trim())) {
									isMatch = false;
								} else {
									list.Add(GetRecordData());
								}
							} else {
								isMatch = false;
							}
							break;
						// A keyNumber above 6 throws only after a record has been read. If the
						// file is empty or GetGreaterOrEqual finds nothing, an empty list is
						// returned instead.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key["+keyNumber+"]");
					}
				}

				// The walk must stay on the key used to start it. Key -1 started on key 0, so it
				// continues on key 0.
				if (keyNumber == -1) {
					_btrStatus = _datFile.GetNext(0);
				} else {
					// Retrieve the next record in the file for the specified key.
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return list;
		}




		/// <summary>
		///Retrieves the next value for the specified QuaveVik.Zalvero.Common.Objects.SbmtAMS object.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		public BtrStatus GetNext(ref SbmtAMS commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		///Retrieves the previous value for the specified QuaveVik.Zalvero.Common.Objects.SbmtAMS object.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		public BtrStatus GetPrevious(ref SbmtAMS commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		///Retrieves the value of the BookMark.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		public BtrStatus GoToBookMark(ref SbmtAMS commonObject)
		{
			// Without a bookmark nothing is read and commonObject is left unchanged.
			// NotAPositionBlock is stored and returned so callers can tell this case from a failed
			// read.
			if (_datFile.BookmarkIsSet) {
				// The bookmark's own key is reused, so later GetNext and GetPrevious calls
				// continue on that key.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.OK) {
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				} else {
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			_btrStatus = BtrStatus.NotAPositionBlock;
			return _btrStatus;
		}

		/// <summary>
		///Retrieves the first value for the specified QuaveVik.Zalvero.Common.Objects.SbmtAMS object.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		public BtrStatus StepFirst(ref SbmtAMS commonObject)
		{
			// Step operations return records in physical order, not key order. They are meant for
			// full scans where order does not matter.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		///Retrieves the last value for the specified QuaveVik.Zalvero.Common.Objects.SbmtAMS object.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		public BtrStatus StepLast(ref SbmtAMS commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		///Retrieves the next physical record for the specified QuaveVik.Zalvero.Common.Objects.SbmtAMS object.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		public BtrStatus StepNext(ref SbmtAMS commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		///Retrieves the previous physical record for the specified QuaveVik.Zalvero.Common.Objects.SbmtAMS object.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		public BtrStatus StepPrevious(ref SbmtAMS commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private SbmtAMS GetRecordData()
        {
            SbmtAMS commonObject = new SbmtAMS();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }


		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SbmtAMS commonObject, short keyNumber =  0)
        {
            // Get operations take their key value from the record buffer, so the caller's buffer
            // is loaded before every operation. The Step operations ignore both the buffer and
            // keyNumber and move in physical order.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode not listed here runs no file operation. _btrStatus then keeps the value
            // left by the previous call, and that value decides what happens to commonObject.
            switch (operation) {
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
            // On failure the object is cleared rather than left holding its search values. Callers
            // cannot reuse it as a key for a follow-up search without reloading it.
            if (_btrStatus == BtrStatus.OK) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        /// <summary>
        ///Deletes the specified commonObject from the database.
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
        public bool Delete(SbmtAMS commonObject, short keyNumber = 0)
        {
			// Exists positions the file on the matched record, so DeleteLast must follow it with
			// no other file operation in between. On a miss nothing is deleted and false is
			// returned. Either way commonObject is overwritten or cleared by the lookup.
			if (Exists(ref commonObject, keyNumber)) {
				_btrStatus = DeleteLast();
            	return _btrStatus == BtrStatus.OK;
			}
			return false;
        }

        /// <summary>
        ///Inserts the specified commonObject into the database.
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
        public BtrStatus Insert(ref SbmtAMS commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // On failure the caller's object keeps its own values, unlike a failed Get, which
            // clears it. On success it takes the buffer as stored, including any fields filled in
            // on insert.
            if (_btrStatus == BtrStatus.OK) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        ///Inserts a record if a non-existent key is specified, otherwise an Update is performed.
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
        public bool InsertOrUpdate(SbmtAMS commonObject, short keyNumber = 0)
        {
			// tmpCommonObject takes the caller's field values before Exists runs. Exists
			// overwrites commonObject with the stored record on a hit, or clears it on a miss.
			// Update or Insert then writes the values taken here. Afterwards the caller's object
			// holds the pre-update stored record or a cleared record, not the saved values.
			SbmtAMS tmpCommonObject = new QuaveVik.Zalvero.Common.Objects.SbmtAMS();
			tmpCommonObject.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber)) {
				return Update(ref tmpCommonObject) == BtrStatus.OK;
			}
			return Insert(ref tmpCommonObject) == BtrStatus.OK;
        }

		/// <summary>
		///Saves this record and proceeds to lock the rest of the data file while still holding a lock only on this record.  The LockMultiRecord method will need to be called to release the data file locks.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		/// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Thrown when RecordWasLocked attribute is set to true</exception>
		public BtrStatus SaveAndLockMulti(SbmtAMS commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithMultiAndLock);
		}

		/// <summary>
		///Saves the current record and stops any existing record locks at the end of this call.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		/// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Thrown when RecordWasLocked attribute is set to true</exception>
		public BtrStatus SaveAndLockSingle(SbmtAMS commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithSingleAndLock);
		}




		/// <summary>
		///Updates the record to match the fields of the specified commonObject.
		/// </summary>
		///<param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		public BtrStatus Update(ref SbmtAMS commonObject)
		{
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update acts on the record the file is currently positioned on. A Get or lock call
            // for the same record must come first, or the update does not apply to the intended
            // record.
            _btrStatus = _datFile.UpdateRecord(-1);
            // As with Insert, a failed update leaves the caller's values in place so they can be
            // retried.
            if (_btrStatus == BtrStatus.OK) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
		}

		/// <summary>
		///Saves the current record and stops any existing record locks at the end of this call.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param> 
		/// <param name="lockType">The QuaveVik.Zalvero.Common.Enumeration.BtrOpCode being used for lock.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">Thrown when lockType is not valid type: LockSingle, LockMulti, or no lock needed.</exception>
		/// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Thrown when RecordWasLocked attribute is set to true</exception>
		private BtrStatus Save(SbmtAMS commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{	
            // The default lockType of BtrOpCode.None means no lock. Any opcode other than that or
            // the two GetEqual lock codes is rejected before the record buffer is touched.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.GetEqualWithSingleAndLock) && (lockType != BtrOpCode.GetEqualWithMultiAndLock)) {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether Save updates or inserts depends on the status left by whatever operation ran
            // just before it, not on a lookup made here. An OK status from an earlier read means
            // the record the file is positioned on is overwritten. Any other status means a new
            // record is inserted. A lock is taken only on the insert path, and only after the
            // insert succeeds.
            if (_btrStatus == BtrStatus.OK) {
                _btrStatus = _datFile.UpdateRecord(-1);
            } else {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.OK) {
                    switch (lockType) {
                        case BtrOpCode.GetEqualWithSingleAndLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualWithMultiAndLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
		}

		/// <summary>
		///Locks the record in anticipation for updates.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		public bool LockMultiRecord(ref SbmtAMS commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// This takes a multi-record lock. Other records stay locked until they are released,
			// which no method in this class does.
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the outcome, so a failed lock can leave
            // commonObject holding whatever the file returned.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A locked record or file raises RecordLockedException instead of returning false.
			// Callers must catch it, and false covers only other failures.
			if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.OK;
		}
		/// <summary>
		///Locks the record in anticipation for updates.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.SbmtAMS object containing the FieldValues of the key fields.</param>
		/// <param name="keyNumber">Btrieve Key Number that is to be used to determine existence of the data in question.</param>
		public bool LockSingleRecord(ref SbmtAMS commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// This takes a single-record lock. Save calls it only after a successful insert, so an
			// exception raised here comes after the record has already been written.
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.OK;
		}
	}
}
