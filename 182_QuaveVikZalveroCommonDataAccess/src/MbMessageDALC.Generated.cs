using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// ------------------------------------------------------------------------
	/// <summary>
	/// Database Access Layer Component for Class MbMessage.
	/// </summary>
	/// ------------------------------------------------------------------------
	public class MbMessageDALC : _BaseDALC
	{
		/// ------------------------------------------------------------------------
		/// <summary>
		/// Constructor for creating an instance of this DAL Component.
		/// </summary>
		/// ------------------------------------------------------------------------
		public MbMessageDALC()
		{
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Constructor for creating a data access layer component that opens
		///     a Btrieve file.
		/// </summary>
		/// <param name="datFileName">
		///     The name of the Btrieve database file to be opened.
		/// </param>
		/// <param name="userId">
		///     Id of the user accessing the database.
		/// </param>
		/// <param name="enableTimestamp">
		///     Whether to enable timestamps for the user and system or not.
		///     Default is true.
		/// </param>
		/// <param name="accessMode">
		///     The mode the database file should be opened in (Normal, Accelerated, Read-Only, ... ).
		///     Defaults to Normal (0).
		/// </param>
		/// <param name="cacheTimeout">
		///     Specifies whether or not to use a cache when loading the Btrieve database file.
		///     If set to -1 (the default), the AccessableDatabase uses a cache of unlimited
		///     size.
		///     If set to 0, no caching will be used for the database.
		///     A value greater than 0 specifies that the cache will be used and this value
		///     is the default life span cache items.
		/// </param>
		/// <param name="systemId">
		///     Id of the system the user is accessing the database from.
		/// </param>
		/// ------------------------------------------------------------------------
		public MbMessageDALC(string datFileName,
			string userId = " ",
			bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			string systemId = " ")
		{
			// OpenFile stores its status in _btrStatus, and the switch below reads that field.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// A failed open throws, so a constructed instance always has its file open.
			// FileNotFound gets its own exception type, and every other status is reported through
			// IOException with the status text.
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
				{
					break;
				}

				case BtrStatus.FileNotFound:
				{
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				}

				default:
				{
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
				}
			}
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		/// Open a Btrieve data file.
		/// </summary>
		/// <param name="datFileName">
		///     The name of the Btrieve database file to be opened.
		/// </param>
		/// <param name="accessMode">
		///     The mode the database file should be opened in (Normal, Accelerated, Read-Only, ... ).
		///     Defaults to Normal (0).
		/// </param>
		/// <param name="cacheTimeout">
		///     Specifies whether or not to use a cache when loading the Btrieve database file.
		///     If set to -1 (the default), the AccessableDatabase uses a cache of unlimited
		///     size.
		///     If set to 0, no caching will be used for the database.
		///     A value greater than 0 specifies that the cache will be used and this value
		///     is the default life span cache items.
		/// </param>
		/// <param name="enableTimestamp">
		///     Whether to enable timestamps for the user and system or not.
		///     Default is true.
		/// </param>
		/// <param name="userId">
		///     Id of the user accessing the database.
		/// </param>
		/// <param name="systemId">
		///     Id of the system the user is accessing the database from.
		/// </param>
		/// ------------------------------------------------------------------------
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The status is kept in _btrStatus as well as returned, because the constructor and
			// Save decide on that field.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			return _btrStatus;
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Tests to see if a record exists in the database file based on the primary key.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage with values set that will be used for the Exist operation.
		/// </param>
        /// <param name="keyNumber">
        ///     Key number that will be used to perform the Exist operation.  The default is
        ///     0, which is usually the key number of the Primary key.
        /// </param>
        /// ------------------------------------------------------------------------
        public bool Exists(ref MbMessage commonObject, short keyNumber = 0)
		{
			// On success commonObject is overwritten with the stored record, and the file is
			// positioned on it.
			return Get(ref commonObject, keyNumber);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets a record from the database file and fills the MbMessage with the data.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage to be filled from database file.
		///     The MbMessage keys should have the appropriate values set, which
		///     will be used for the Get operation.
		/// </param>
        /// <param name="keyNumber">
        ///     Key number that will be used to perform the Get operation.  The default is
        ///     0, which is usually the key number of the Primary key.
        /// </param>
        /// ------------------------------------------------------------------------
        public bool Get(ref MbMessage commonObject, short keyNumber = 0)
		{
			// Every status other than NoError becomes false. _btrStatus keeps the actual status
			// for a caller that needs to know why.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets a record from the database file and fills the MbMessage with the data.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage to be filled from database file.
		///     The MbMessage keys should have the appropriate values set, which
		///     will be used for the Get operation.
		/// </param>
        /// <param name="keyNumber">
        ///     Key number that will be used to perform the Get operation.  The default is
        ///     0, which is usually the key number of the Primary key.
        /// </param>
        /// ------------------------------------------------------------------------
        public BtrStatus GetEqual(ref MbMessage commonObject, short keyNumber = 0)
		{
			// A missing key returns a status other than NoError, and commonObject is left as
			// passed.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets a record from the database file and fills the MbMessage with the data.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage to be filled from database file.
		///     The MbMessage keys should have the appropriate values set, which
		///     will be used for the Get operation.
		/// </param>
        /// <param name="keyNumber">
        ///     Key number that will be used to perform the Get operation.  The default is
        ///     0, which is usually the key number of the Primary key.
        /// </param>
        /// ------------------------------------------------------------------------
        public BtrStatus GetFirst(ref MbMessage commonObject, short keyNumber = 0)
		{
			// The values in commonObject do not affect which record is returned.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets a record from the database file and fills the MbMessage with the data.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage to be filled from database file.
		///     The MbMessage keys should have the appropriate values set, which
		///     will be used for the Get operation.
		/// </param>
        /// <param name="keyNumber">
        ///     Key number that will be used to perform the Get operation.  The default is
        ///     0, which is usually the key number of the Primary key.
        /// </param>
        /// ------------------------------------------------------------------------
        public BtrStatus GetGreater(ref MbMessage commonObject, short keyNumber = 0)
		{
			// The key values in commonObject set the search start.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets a record from the database file and fills the MbMessage with the data.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage to be filled from database file.
		///     The MbMessage keys should have the appropriate values set, which
		///     will be used for the Get operation.
		/// </param>
        /// <param name="keyNumber">
        ///     Key number that will be used to perform the Get operation.  The default is
        ///     0, which is usually the key number of the Primary key.
        /// </param>
        /// ------------------------------------------------------------------------
        public BtrStatus GetGreaterOrEqual(ref MbMessage commonObject, short keyNumber = 0)
		{
			// The key values in commonObject set the search start.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets a record from the database file and fills the MbMessage with the data.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage to be filled from database file.
		///     The MbMessage keys should have the appropriate values set, which
		///     will be used for the Get operation.
		/// </param>
        /// <param name="keyNumber">
        ///     Key number that will be used to perform the Get operation.  The default is
        ///     0, which is usually the key number of the Primary key.
        /// </param>
        /// ------------------------------------------------------------------------
        public BtrStatus GetLast(ref MbMessage commonObject, short keyNumber = 0)
		{
			// The values in commonObject do not affect which record is returned.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets a record from the database file and fills the MbMessage with the data.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage to be filled from database file.
		///     The MbMessage keys should have the appropriate values set, which
		///     will be used for the Get operation.
		/// </param>
        /// <param name="keyNumber">
        ///     Key number that will be used to perform the Get operation.  The default is
        ///     0, which is usually the key number of the Primary key.
        /// </param>
        /// ------------------------------------------------------------------------
        public BtrStatus GetLess(ref MbMessage commonObject, short keyNumber = 0)
		{
			// The key values in commonObject set the search start.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets a record from the database file and fills the MbMessage with the data.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage to be filled from database file.
		///     The MbMessage keys should have the appropriate values set, which
		///     will be used for the Get operation.
		/// </param>
        /// <param name="keyNumber">
        ///     Key number that will be used to perform the Get operation.  The default is
        ///     0, which is usually the key number of the Primary key.
        /// </param>
        /// ------------------------------------------------------------------------
        public BtrStatus GetLessOrEqual(ref MbMessage commonObject, short keyNumber = 0)
		{
			// The key values in commonObject set the search start.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets a list of objects based on the key passed in.
		///     If a keyNumber of -1 is sent in, then all the objects
		///     are pulled from the database and an empty list is
		///     returned if something went wrong.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage with values set that will be used for the Get List operation.
		/// </param>
		/// <param name="keyNumber">
		///     Key number that will be used to perform the Get List operation.  The default is
		///     0, which is usually the key number of the Primary key.
		/// </param>
		/// ------------------------------------------------------------------------
		public List<MbMessage> GetList(MbMessage commonObject, short keyNumber)
		{
			// -1 selects a full walk, and 0 and up select a key. Anything lower is rejected before
			// the file is touched.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<MbMessage> tempList = new List<MbMessage>();

			// With -1 the walk follows key 0 from its first record, and commonObject is ignored,
			// so it may be null only in this case.
			if (keyNumber == -1)
			{
				// Key 0 is used here so the full walk never depends on the caller's object.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// The start position is taken from the caller's record buffer, so its key fields
				// have to be set.
				_datFile.Record.ValueByteArray = commonObject.RecordByteArray;
				// The walk starts at the first record whose key is at or above the caller's key
				// value. GetNext then runs to the end of that key, so the list holds every record
				// from that point on, not only equal matches.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop ends on the first status other than NoError, whether that is the end of the
			// key or an error. A failure part way returns the records read so far, and _btrStatus
			// keeps the status that ended the loop. If the first read fails, the list is empty.
			while (_btrStatus == BtrStatus.NoError)
			{
				MbMessage tempObj = new MbMessage();
				{
					tempObj.RecordByteArray = _datFile.Record.ValueByteArray;

					// Each list entry gets its record data from the current record buffer, one
					// entry per record read.
					tempList.Add(tempObj);

					if (keyNumber == -1)
					{
						_btrStatus = _datFile.GetNext(0);
					}
					else
					{
						// GetNext has to use the same key that positioned the walk, or the order
						// would switch to another index.
						_btrStatus = _datFile.GetNext(keyNumber);
					}
				}
			}

			return tempList;
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets a record from the database file and fills the MbMessage with the data.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage to be filled from database file.
		///     The MbMessage keys should have the appropriate values set, which
		///     will be used for the Get operation.
		/// </param>
        /// <param name="keyNumber">
        ///     Key number that will be used to perform the Get operation.  The default is
        ///     0, which is usually the key number of the Primary key.
        /// </param>
        /// ------------------------------------------------------------------------
        public BtrStatus GetNext(ref MbMessage commonObject, short keyNumber = 0)
		{
			// Next follows the key used by the read that set the current position. Passing another
			// key number leads to an error status or a different order.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets a record from the database file and fills the MbMessage with the data.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage to be filled from database file.
		///     The MbMessage keys should have the appropriate values set, which
		///     will be used for the Get operation.
		/// </param>
        /// <param name="keyNumber">
        ///     Key number that will be used to perform the Get operation.  The default is
        ///     0, which is usually the key number of the Primary key.
        /// </param>
        /// ------------------------------------------------------------------------
        public BtrStatus GetPrevious(ref MbMessage commonObject, short keyNumber = 0)
		{
			// Previous follows the key used by the read that set the current position. Passing
			// another key number leads to an error status or a different order.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets the last retrieved record using the GetDirect command with the bookmark being the
		///     the physical offset of the record.  An error status will be returned if
		///     the bookmark is not set.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage to be filled from database file.
		/// </param>
		/// ------------------------------------------------------------------------
		public BtrStatus GoToBookMark(ref MbMessage commonObject)
		{
			// Without a bookmark there is no read, and commonObject stays as it was.
			if (_datFile.BookmarkIsSet)
			{
				// The bookmark and its key are read back together, so the record returns under the
				// key it was marked with.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.NoError)
				{
					// commonObject is filled only when the direct read succeeds.
					commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
				}

				return _btrStatus;
			}

			// InvalidPositioning is stored as well as returned, so later checks of _btrStatus see
			// the same result as the caller.
			_btrStatus = BtrStatus.InvalidPositioning;
			return _btrStatus;
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets a record from the database file and fills the MbMessage with the data.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage to be filled from database file.
		///     The MbMessage keys should have the appropriate values set, which
		///     will be used for the Step operation.
		/// </param>
        /// ------------------------------------------------------------------------
        public BtrStatus StepFirst(ref MbMessage commonObject)
		{
			// Reads start from the physical beginning of the file, whatever values commonObject
			// holds.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets a record from the database file and fills the MbMessage with the data.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage to be filled from database file.
		///     The MbMessage keys should have the appropriate values set, which
		///     will be used for the Step operation.
		/// </param>
        /// ------------------------------------------------------------------------
        public BtrStatus StepLast(ref MbMessage commonObject)
		{
			// Reads start from the physical end of the file, whatever values commonObject holds.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets a record from the database file and fills the MbMessage with the data.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage to be filled from database file.
		///     The MbMessage keys should have the appropriate values set, which
		///     will be used for the Step operation.
		/// </param>
        /// ------------------------------------------------------------------------
        public BtrStatus StepNext(ref MbMessage commonObject)
		{
			// Moves to the next record in physical order after the current position, and needs an
			// earlier read to have set that position.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Gets a record from the database file and fills the MbMessage with the data.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage to be filled from database file.
		///     The MbMessage keys should have the appropriate values set, which
		///     will be used for the Step operation.
		/// </param>
        /// ------------------------------------------------------------------------
        public BtrStatus StepPrevious(ref MbMessage commonObject)
		{
			// Moves to the previous record in physical order from the current position, and needs
			// an earlier read to have set that position.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Fill a MbMessage with the data in the record buffer.
		/// </summary>
		/// <returns>A new MbMessage instance populated with the data retrieved from the DB.</returns>
		/// ------------------------------------------------------------------------
		private MbMessage GetRecordData()
		{
			MbMessage returnValue = new MbMessage();
			returnValue.RecordByteArray = _datFile.Record.ValueByteArray;
			return returnValue;
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Perform a btrieve get operation based on the parameters passed in.
		/// </summary>
		/// <param name="operation">Btrieve operation to be performed.</param>
		/// <param name="commonObject">
		///     The CommonObject with the data used in the operation
		///     and data returned when the operation is finished.
		/// </param>
		/// <param name="keyNumber">
		///     Key number that will be used to perform the operation.  The default is
		///     0, which is usually the key number of the Primary key.
		/// </param>
		/// ------------------------------------------------------------------------
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MbMessage commonObject, short keyNumber = 0)
		{
			// Get operations take the search key from the record buffer, so the caller's values
			// are loaded before the call. First, Last and Step still overwrite the buffer and
			// ignore these values.
			_datFile.Record.ValueByteArray = commonObject.RecordByteArray;

			switch (operation)
			{
				case BtrOpCode.GetEqual:
				{
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				}

				case BtrOpCode.GetFirst:
				{
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				}

				case BtrOpCode.GetGreater:
				{
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				}

				case BtrOpCode.GetGreaterOrEqual:
				{
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				}

				case BtrOpCode.GetLast:
				{
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				}

				case BtrOpCode.GetLess:
				{
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				}

				case BtrOpCode.GetLessOrEqual:
				{
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				}

				case BtrOpCode.GetNext:
				{
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				}

				case BtrOpCode.GetPrevious:
				{
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
				}

				// Step operations move in physical record order and take no key number.
				case BtrOpCode.StepFirst:
				{
					_btrStatus = _datFile.StepFirst();
					break;
				}

				case BtrOpCode.StepLast:
				{
					_btrStatus = _datFile.StepLast();
					break;
				}

				case BtrOpCode.StepNext:
				{
					_btrStatus = _datFile.StepNext();
					break;
				}

				case BtrOpCode.StepPrevious:
				{
					_btrStatus = _datFile.StepPrevious();
					break;
				}
			}

			// commonObject changes only when the read succeeds. On any failure it keeps the values
			// the caller passed in.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
			}

			return _btrStatus;
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Perform a Delete operation on the database.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage that will be deleted from the database file.
		/// </param>
		/// <param name="keyNumber">
		///     Key number that will be used to perform the Delete operation.  The default is
		///     0, which is usually the key number of the Primary key.
		/// </param>
		/// ------------------------------------------------------------------------
		public bool Delete(MbMessage commonObject, short keyNumber = 0)
		{
			// Exists leaves the found record as the current position, and DeleteLast removes that
			// current record. Any call placed between the two would change which record is
			// deleted.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.NoError)
				{
					return true;
				}
			}

			// False covers both a record that is not found and a failed delete. _btrStatus tells
			// the two apart.
			return false;
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Perform an Insert operation on the database.
		/// </summary>
		/// <param name="commonObject">The MbMessage to be inserted in the database.</param>
		/// ------------------------------------------------------------------------
		public BtrStatus Insert(ref MbMessage commonObject)
		{
			_datFile.Record.ValueByteArray = commonObject.RecordByteArray;
			// The insert does not depend on the current position, so no read is needed first.
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.NoError)
			{
				// The object takes back the buffer only on success. A failed insert leaves the
				// caller's values untouched.
				commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
			}

			return _btrStatus;
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Perform an Insert or Update operation on the database, depending on whether
		///     a record with the same primary key exists or not.  If there is a record in the
		///     database with the same primary key then the update operation is done,
		///     otherwise the insert operation is done.
		/// </summary>
		/// <param name="commonObject">The MbMessage to be inserted or updated in the database.</param>
        /// <param name="keyNumber">
        ///     Key number that will be used to perform the Exists operation.  The default is
        ///     0, which is usually the key number of the Primary key.
        /// </param>
        /// ------------------------------------------------------------------------
        public bool InsertOrUpdate(MbMessage commonObject, short keyNumber = 0)
		{
			MbMessage recordObject = new MbMessage();
			// This is taken before Exists runs, because Exists can replace commonObject's record
			// data with the stored record.
			recordObject.tRecBuffer = commonObject.tRecBuffer;

			// Exists reads the stored record into commonObject when it is found, and it makes that
			// record the current position. Update and Insert below write from recordObject, which
			// was given the caller's record buffer before that read.
			if (Exists(ref commonObject, keyNumber))
			{
				// The update applies to the record that Exists just positioned on. No other call
				// may run on this component between the two.
				return (Update(ref recordObject) == BtrStatus.NoError);
			}
			else
			{
				// Insert also writes recordObject, which holds the caller's values.
				return (Insert(ref recordObject) == BtrStatus.NoError);
			}
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Save the MbMessage object by performing an Update operation if a record
		///     already exists in the database.  Otherwise an Insert operation
		///     will be done.  If the database is successfully updated,
		///     then the record in the Database is locked for editing.  
		///     This method locks the Multi Record.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage with values set that will be used for the Save
		///     operation.
		/// </param>
		/// <param name="keyNumber">
		///     Key number to be used for locking the record in the database.  The default value
		///     is '0' which is the primary key, unless there's no primary key and then use the
		///	    next key in line.
		/// </param>
		/// ------------------------------------------------------------------------
		public BtrStatus SaveAndLockMulti(MbMessage commonObject, short keyNumber = 0)
		{
			// The lock is taken only when Save's insert succeeds, and it uses the given key
			// number.
			return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Save the MbMessage object by performing an Update operation if a record
		///     already exists in the database.  Otherwise an Insert operation
		///     will be done.  If the database is successfully updated,
		///     then the record in the Database is locked for editing.  
		///     This method locks the Single Record.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage with values set that will be used for the Save
		///     operation.
		/// </param>
		/// <param name="keyNumber">
		///     Key number to be used for locking the record in the database.  The default value
		///     is '0' which is the primary key, unless there's no primary key and then use the
		///	    next key in line.
		/// </param>
		/// ------------------------------------------------------------------------
		public BtrStatus SaveAndLockSingle(MbMessage commonObject, short keyNumber = 0)
		{
			// The lock is taken only when Save's insert succeeds, and it uses the given key
			// number.
			return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Perform an Update operation on the database.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage with values set that will be used for the Update
		///     operation.
		/// </param>
		/// ------------------------------------------------------------------------
		public BtrStatus Update(ref MbMessage commonObject)
		{
			_datFile.Record.ValueByteArray = commonObject.RecordByteArray;
			// Update rewrites the record at the current position, so a Get on the record has to
			// come first.
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.NoError)
			{
				// The object is refreshed from the buffer only on success, so it holds whatever
				// the update left there.
				commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
			}

			return _btrStatus;
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Save the MbMessage object by performing an Update operation if a record
		///     already exists in the database.  Otherwise an Insert operation
		///     will be done.
		///     If the database is successfully updated or inserted then
		///     the record is locked depending if the lock type that is specified.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage with values set that will be used for the Save
		///     operation.
		/// </param>
		/// <param name="keyNumber">
		///     Key number to be used for locking the record in the database.  The default value
		///     is '0' which is the primary key, unless there's no primary key and then use the
		///	    next key in line.
		/// </param>
		/// <param name="lockType">
		///     The record locking operation to perform after the record is inserted or updated.
		/// </param>
		/// ------------------------------------------------------------------------
		private BtrStatus Save(MbMessage commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Normal)
		{
			// Only Normal, SingleLock and MultiLock are accepted. Normal means no lock is taken.
			if ((lockType != BtrOpCode.Normal) && (lockType != BtrOpCode.SingleLock) && (lockType != BtrOpCode.MultiLock))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			// Update or Insert the record
			_datFile.Record.ValueByteArray = commonObject.RecordByteArray;
			// The status left by the previous operation on this component picks the path: NoError
			// updates the current record, and any other status inserts. So the Get or Exists that
			// reads this record has to be the last call made on this component before Save.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				// The insert path covers a missing record and any earlier error status alike.
				_btrStatus = _datFile.InsertRecord();

				// Lock the record if the insert operation succeeds and the locking parameter is different than Normal.
				if (_btrStatus == BtrStatus.NoError)
				{
					// The outcome of the lock is not folded into the returned status, which stays
					// the insert's status. A lock conflict surfaces as RecordLockedException.
					switch (lockType)
					{
						case BtrOpCode.SingleLock:
						{
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						}

						case BtrOpCode.MultiLock:
						{
							LockMultiRecord(ref commonObject, keyNumber);
							break;
						}
					}
				}
			}

			// Callers see the status of the update or the insert.
			return _btrStatus;
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Lock the last record retrieved from the db, which is stored in
		///     the commonObject.
		///     Allows other workstations to only read this record from the db.
		///     This method locks the Multi Record.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage with values set that will be locked for exclusive use.
		/// </param>
		/// <param name="keyNumber">
		///     Key number to be used for locking the record in the database.
		/// </param>
		/// ------------------------------------------------------------------------
		public bool LockMultiRecord(ref MbMessage commonObject, short keyNumber)
		{
			// The lock call takes its key from the record buffer, so the object's values are
			// loaded first.
			_datFile.Record.ValueByteArray = commonObject.RecordByteArray;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// A record or file already held elsewhere raises RecordLockedException rather than
			// returning false. False is left for other failing statuses.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.NoError;
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		///     Lock the last record retrieved from the db, which is stored in
		///     the commonObject.
		///     Allows other workstations to only read this record from the db.
		///     This method locks the Single Record.
		/// </summary>
		/// <param name="commonObject">
		///     The MbMessage with values set that will be locked for exclusive use.
		/// </param>
		/// <param name="keyNumber">
		///     Key number to be used for locking the record in the database.
		/// </param>
		/// ------------------------------------------------------------------------
		public bool LockSingleRecord(ref MbMessage commonObject, short keyNumber)
		{
			// The lock call takes its key from the record buffer, so the object's values are
			// loaded first.
			_datFile.Record.ValueByteArray = commonObject.RecordByteArray;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			// A record or file already held elsewhere raises RecordLockedException rather than
			// returning false. False is left for other failing statuses.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.NoError;
		}
	}
}
