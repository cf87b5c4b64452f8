using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for PcrNarr records in one keyed DAT file. Each instance keeps the file position
    /// and the last status in _btrStatus, so the result of one call can change what the next call
    /// does.
    /// </summary>
    public class PcrNarrDALC : _BaseDALC
    {
        /// <summary>
        /// Default constructor.  Provided so that this class can be used normally inside of
        /// a using statement.
        /// </summary>
        public PcrNarrDALC()
        {
            
        }

        /// <summary>
        /// Opens the DAT file and sets it to the AccessMode specified.
        /// </summary>
        /// <param name="datFileName">The file to open.</param>
        /// <param name="accessMode">Access mode you want to open the DAT file in.</param>
        /// <param name="cacheTimeout">The length of the timeout for the DAT file cache.</param>
        /// <param name="enableTimestamp">Indicates whether the DAT file supports timestamps.</param>
        /// <param name="userId">ID of the current user accessing the file.</param>
        /// <param name="systemId">ID of the current system accessing the file.</param>
        public PcrNarrDALC(string datFileName,
                        string userId = " ",
                        bool enableTimestamp = true,
                        BtrFileMode accessMode = BtrFileMode.RO,
                        int cacheTimeout = -1,
                        string systemId = " ")
        {
            // currently open the DAT file during construction.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Success leaves the object ready for use. A missing file raises
            // FileNotFoundException, and any other status raises IOException naming the file and
            // the status.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Opens the DAT file and sets it to the AccessMode specified.
        /// </summary>
        /// <param name="datFileName">The file to open.</param>
        /// <param name="accessMode">Access mode you want to open the DAT file in.</param>
        /// <param name="cacheTimeout">The length of the timeout for the DAT file cache.</param>
        /// <param name="enableTimestamp">Indicates whether the DAT file supports timestamps.</param>
        /// <param name="userId">ID of the current user accessing the file.</param>
        /// <param name="systemId">ID of the current system accessing the file.</param>
        /// <returns>Btreive status code resulting from the open attempt.</returns>
        public BtrStatus OpenFile(string datFileName,
                                 BtrFileMode accessMode = BtrFileMode.RO,
                                 int cacheTimeout = -1,
                                 bool enableTimestamp = true,
                                 string userId = " ",
                                 string systemId = " ")
        {
            // The status is stored in _btrStatus as well as returned, so the constructor and later
            // calls such as Save can read it.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 26, 34, 38, -1, 45, 53, 57, 64);
            return _btrStatus;
        }

        /// <summary>
        /// Deprecated.  Recommend converting to call Get passing just the Common object.
        /// 
        /// Checks to see if the object matching the passed in key exists.  Will pull the first
        /// matching Common object so use this when you first want to see if there is already a
        /// record in the DAT file for the Common object that you want to check.
        /// </summary>
        /// <param name="commonObject">Common object to use when searching for records.</param>
        /// <returns>True if a matching object exists, false otherwise.</returns>
        public bool Exists(ref PcrNarr commonObject,
							short keyNumber = 0)
        {
            // Same result as Get: true only on Success. commonObject is replaced by the stored
            // record or cleared.
            return Get(ref commonObject, keyNumber);
        }


        /// <summary>
        /// Gets an object that has a matching key field value.
        /// </summary>
        /// <param name="commonObject">Object to set to the first record that matches or is less
        /// based on the key number passed in.</param>
        /// <param name="keyNumber">Key number to be used when selecting a record.</param>
        /// <returns>True if a record is returned.  False otherwise.</returns>
        public bool Get(ref PcrNarr commonObject,
							short keyNumber = 0)
        {
            // Any status other than Success, including real errors and not-found, becomes false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Get a common object equal to the key field value of the passed common object.
        /// </summary>
        /// <param name="commonObject">Object to set to the first record that matches or is less
        /// based on the key number passed in.</param>
        /// <param name="keyNumber">Key number to be used when selecting a record.</param>
        /// <returns>Btreive status code resulting from the get attempt.</returns>
        public BtrStatus GetEqual(ref PcrNarr commonObject,
							short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first instance of a Common object based on the key number passed in.
        /// </summary>
        /// <param name="commonObject">Object to set to the first record queried.</param>
        /// <param name="keyNumber">Key number to be used when selecting a record.</param>
        /// <returns>Btreive status code resulting from the get attempt.</returns>
        public BtrStatus GetFirst(ref PcrNarr commonObject,
							short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a Common Object greater than the key field value of the passed common object.
        /// </summary>
        /// <param name="commonObject">Object to set to the first record that matches or is less
        /// based on the key number passed in.</param>
        /// <param name="keyNumber">Key number to be used when selecting a record.</param>
        /// <returns>Btreive status code resulting from the get attempt.</returns>
        public BtrStatus GetGreater(ref PcrNarr commonObject,
							short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a Common object greater or equal to the key field value of the passed common object.
        /// </summary>
        /// <param name="commonObject">Object to set to the first record that matches or is less
        /// based on the key number passed in.</param>
        /// <param name="keyNumber">Key number to be used when selecting a record.</param>
        /// <returns>Btreive status code resulting from the get attempt.</returns>
        public BtrStatus GetGreaterOrEqual(ref PcrNarr commonObject,
							short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last instance of a Common object based on the key number passed in.
        /// </summary>
        /// <param name="commonObject">Object to set to the first record queried.</param>
        /// <param name="keyNumber">Key number to be used when selecting a record.</param>
        /// <returns>Btreive status code resulting from the get attempt.</returns>
        public BtrStatus GetLast(ref PcrNarr commonObject,
							short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a Common Object less than the key field value of the passed common object.
        /// </summary>
        /// <param name="commonObject">Object to set to the first record that matches or is less
        /// based on the key number passed in.</param>
        /// <param name="keyNumber">Key number to be used when selecting a record.</param>
        /// <returns>Btreive status code resulting from the get attempt.</returns>
        public BtrStatus GetLess(ref PcrNarr commonObject,
							short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a Common Object less than or equal to the key field value of the passed common object.
        /// </summary>
        /// <param name="commonObject">Object to set to the first record that matches or is less
        /// based on the key number passed in.</param>
        /// <param name="keyNumber">Key number to be used when selecting a record.</param>
        /// <returns>Btreive status code resulting from the get attempt.</returns>
        public BtrStatus GetLessOrEqual(ref PcrNarr commonObject,
							short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets all common objects matching key values.
        /// </summary>
        /// <param name="commonObject">Table object to use when retrieving records.  Not used when keyNumber is -1.</param>
        /// <param name="keyNumber">Key number.</param>
        /// <returns>List of records meeting search criteria.  If searching for record(s) by 
        /// PcrNum (Key 0), the NarrType property can be specified in the search as an additional search parameter.  </returns>
        /// <remarks>
        /// Besides indicating a specific key number, you can also pass a value of -1 for a keyNumber
        /// which will tell the method to read all records in the DAT file and put them in the List
        /// that is being returned.
        /// </remarks>
        public List<PcrNarr> GetList(PcrNarr commonObject,
							short keyNumber)
        {
            //  -1 used to indicate that we want all records in the return List.
            if (keyNumber < -1)
            {
                // -1 indicates that no key number was specified ... get all records
                // any negative number besides -1 is an invalid parameter value.
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var commonObjects = new List<PcrNarr>();
            var narrTypeFound = true; // Used to indicate if records with matching NarrType were found (used when keyNumber = 0 only).

            // A value of -1 reads every record in key 0 order. In that case commonObject is
            // ignored and may be null.
            if (keyNumber == -1)
            {
				//	We want to get all Common
				_btrStatus = _datFile.GetFirst(0);				
            }
            else
            {
                // A null search object is rejected only when a key is given, because the key
                // values are read from it.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
				
                // Loads the caller's key values into the record buffer so that GetGreaterOrEqual
                // can position on them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
				
            while (_btrStatus == BtrStatus.Success && narrTypeFound)
            {
                // Each record is read into a temporary object that is disposed at the end of the
                // iteration. Only the objects from GetRecordData are added to the list.
                using (var common = new PcrNarr())
                {
                    common.tRecBuffer = _datFile.Record.ValueRaw;

                    // If the commonObject parameter is not null, compare the keyfield of the retrieved Common to the commonObject
                    // passed in.  For these comparisons, trim and check upper case strings, and make sure the current key number we are going against
                    // matches the string passed in.
                    if (keyNumber == -1)
                    {
                        // No key number was specified.  Get the record and move on!
						var addCommon = GetRecordData();
						{
						    commonObjects.Add(addCommon);							
						}
                    }
                    else
                    {
                        switch (keyNumber)
                        {
							case 0:                               
							   	// Matching ignores case and surrounding blanks, so "ab12 " matches
							   	// "AB12". The scan starts at the first key greater than or equal
							   	// to the search value, and the first PcrNum that differs ends it.
							   	if (common.PcrNum.Trim().ToUpper() == commonObject.PcrNum.Trim().ToUpper())
                                {
                                    // Additional check - if NarrType is populated, look for records with the PcrNum and matching NarrType
                                    if ((common.NarrType.Trim().ToUpper() != commonObject.NarrType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.NarrType.Trim())))
                                    {
                                        // PcrNum matched, but NarrType didn't ... quit looping through the records.
                                        narrTypeFound = false;
                                        // This break leaves only the switch, not the while loop.
                                        // The loop then ends through narrTypeFound, but only after
                                        // the GetNext below has run once more and stored its
                                        // status in _btrStatus.
                                        break;
                                    }
                                    else
                                    {
                                        // This is a match, get the data ...
										var addCommon = GetRecordData();
										{
											commonObjects.Add(addCommon);
										}
                                    }
                                }
                                else
                                {
                                    // This 'appears' to be the last record that matches ... quit looping through the records
                                    narrTypeFound = false;
                                    break;
                                }

                                break;

                            default:
                                // Only key 0 and -1 are supported here. Any other key throws only
                                // once a record has been found, so an empty result for that key
                                // returns an empty list with no exception.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");

                        }  // end switch
                    }  // end else
                }  // end using
				
                // Go to the next record in the DAT file to get
                // set up for the next iteration of the loop.
                if (keyNumber == -1)
                {
                    // No key number was passed ... get all records in the order they appear in the
                    // key path that was used when the table was opened.  This is for getting all records in the file.
					_btrStatus = _datFile.GetNext(0);
                }
                else
                {
					// Moving forward on the same key as the initial search keeps the scan in that
					// key's order.
					_btrStatus = _datFile.GetNext(keyNumber);
                }
            }
				
            // An empty list means no record matched or the first read failed. No error status is
            // raised to the caller.
            return commonObjects;
        }

        /// <summary>
        /// Gets the next record in the table based on the key ordering of the currently
        /// open table.
        /// </summary>
        /// <param name="commonObject">Object to set to the next record.  Object that the caller passes in
        /// will be modified to contain data of the record just retrieved from the DAT file.</param>
        /// <param name="keyNumber">Key number to be used when selecting a record.</param>
        /// <returns>Btreive status code resulting from the get attempt.</returns>
        public BtrStatus GetNext(ref PcrNarr commonObject,
							short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record in the table based on the key order of the currently
        /// open table.
        /// </summary>
        /// <param name="commonObject">Object to set to the previous record.  Object that the caller passes in
        /// will be modified to contain data of the record just retrieved from the DAT file.</param>
        /// <param name="keyNumber">Key number to be used when selecting a record.</param>
        /// <returns>Btreive status code resulting from the get attempt.</returns>
        public BtrStatus GetPrevious(ref PcrNarr commonObject,
							short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the currently bookmarked record on the currently open DAT file.  This is
        /// used as part of an API component of our DAT file infrastructure.  It is not
        /// intended that users will use this method unless they really know what they are
        /// doing with the ControlObject class and them adding in bookmarks as well.
        /// </summary>
        /// <param name="commonObject">Object to set to the previous record.  Object that the caller passes in
        /// will be modified to contain data of the record just retrieved from the DAT file.</param>
        /// <returns>Btreive status code resulting from the get attempt.</returns>
        public BtrStatus GoToBookMark(ref PcrNarr commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // Reads the record stored at the bookmark, using the key that was saved together
                // with it.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed bookmark read clears the caller's object, as the other gets do.
                    commonObject.tClearRec();
                }
            }
            else
            {
                // With no bookmark set, no file call is made and commonObject is left untouched.
                _btrStatus = BtrStatus.BookmarkNotProvided;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record in the table based on the current key.
        /// </summary>
        /// <param name="commonObject">Object to set to the first record.  Object that the caller passes in
        /// will be modified to contain data of the record just retrieved from the DAT file.</param>
        /// <returns>Btreive status code resulting from the get attempt.</returns>
        public BtrStatus StepFirst(ref PcrNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last record in the table based on the current key.
        /// </summary>
        /// <param name="commonObject">Object to set to the last record.  Object that the caller passes in
        /// will be modified to contain data of the record just retrieved from the DAT file.</param>
        /// <returns>Btreive status code resulting from the get attempt.</returns>
        public BtrStatus StepLast(ref PcrNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next record in the table based on the current key.
        /// </summary>
        /// <param name="commonObject">Object to set to the next record.  Object that the caller passes in
        /// will be modified to contain data of the record just retrieved from the DAT file.</param>
        /// <returns>Btreive status code resulting from the get attempt.</returns>
        public BtrStatus StepNext(ref PcrNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record in the table based on the key order of the currently
        /// open table.
        /// </summary>
        /// <param name="commonObject">Object to set to the previous record.  Object that the caller passes in
        /// will be modified to contain data of the record just retrieved from the DAT file.</param>
        /// <returns>Btreive status code resulting from the get attempt.</returns>
        public BtrStatus StepPrevious(ref PcrNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Creates a Common object from the current record buffer of the DAT file.
        /// </summary>
        /// <returns>Common object holding the record retrieved from the DAT file.</returns>
        private PcrNarr GetRecordData()
        {
			// The object is built from the current record buffer of the open file, which is
			// whatever the last read left there.
			var common = new PcrNarr();
			{
				common.tRecBuffer = _datFile.Record.ValueRaw;			
				return common;
			}
        }

        /// <summary>
        /// Gets a record from the DAT file.
        /// </summary>
        /// <param name="operation">Operation to perform on the DAT file.</param>
        /// <param name="commonObject">Common object that is used to send data to the
        /// DAT file and get data back.</param>
        /// <param name="keyNumber">Key number to be used when selecting a record.</param>
        /// <returns>Btreive status code resulting from the get attempt.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,
                                                     ref PcrNarr commonObject,
                                                     short keyNumber = 0)
        {
            // The caller's buffer goes in first because the key-based operations read their search
            // values from it. The Step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation not listed here makes no file call, and the status left by the previous
            // call is what gets evaluated below.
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
            }  // end switch
			
            // On success the caller's object receives the found record. On any failure it is
            // cleared, so stale data from a previous read never survives a failed get.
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


        public bool Delete(PcrNarr commonObject,
							short keyNumber = 0)
        {
            // Exists runs GetEqual on keyNumber, so DeleteLast acts only after a match was found.
            // As a side effect, commonObject is overwritten with the stored record, or cleared
            // when there is no match.
            if (Exists(ref commonObject, keyNumber))
            {
                // The delete status is kept in _btrStatus, so callers can inspect why false was
                // returned.
                if ((_btrStatus = DeleteLast()) == BtrStatus.Success)
                {
                    // Delete succeeded ... return true.
                    return true;
                }
            }

            // We couldn't delete the record ... returning false.
            return false;
        }

        /// <summary>
        /// Inserts a new record into the DAT file that is not a currently existing record.
        /// </summary>
        /// <param name="commonObject">Object containing the data that you want inserted into
        /// the DAT file.</param>
        /// <returns>Btreive status code resulting from the insert attempt.</returns>
        public BtrStatus Insert(ref PcrNarr commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // On success the object reflects the buffer as the insert left it. On failure
                // commonObject keeps the caller's data and is not cleared.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Deprecated.  Recommend using SaveAndLock*() methods instead.
        /// 
        /// Insert a new record or update an existing record based on a key match.
        /// </summary>
        /// <param name="commonObject">Object to insert or update.</param>
        /// <param name="keyNumber">Key for checking existence.</param>
        /// <returns>True if the insert/update succeeds, false otherwise.</returns>
        public bool InsertOrUpdate(PcrNarr commonObject,
							short keyNumber = 0)
        {
			// Exists below overwrites commonObject's buffer with the stored record, or clears it
			// when nothing matches. The copy in u keeps the caller's data so that this data is
			// what gets written.
			var u = new PcrNarr();
			u.tRecBuffer = commonObject.tRecBuffer;
			
			if(Exists(ref commonObject, keyNumber))
			{
				// Update writes through the current file position, which the successful GetEqual
				// in Exists has just set.
				return Update(ref u) == BtrStatus.Success;
			}
			
			// The copy is inserted because Exists has cleared commonObject after finding no match.
			return Insert(ref u) == BtrStatus.Success;
        }


        /// <summary>
        /// Performs a save operation where a multi lock will be obtained on an insert.
        /// </summary>
        /// <param name="commonObject">Common object to save to the DAT file.</param>
		/// <param name="keyNumber">Key number to use when locking a record</param>
        /// <returns>Btreive status code resulting from the save attempt.</returns>
        public BtrStatus SaveAndLockMulti(PcrNarr commonObject,
							short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.ExtendedMultiLock);
        }

        /// <summary>
        /// Performs a save operation where a single lock will be obtained on an insert.
        /// </summary>
        /// <param name="commonObject">Common object to save to the DAT file.</param>
		/// <param name="keyNumber">Key number to use when locking a record</param>
        /// <returns>Btreive status code resulting from the save attempt.</returns>
        public BtrStatus SaveAndLockSingle(PcrNarr commonObject,
							short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.ExtendedSingleLock);
        }

        /// <summary>
        /// Updates the record on disk with the data from the common object that was passed in.
        /// </summary>
        /// <param name="commonObject">Object containing the data that you want to update the
        /// record with on disk.</param>
        /// <returns>Btreive status code resulting from the update attempt.</returns>
        public BtrStatus Update(ref PcrNarr commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                // On failure commonObject keeps the caller's data.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            
            return _btrStatus;
        }

        /// <summary>
        /// Performs a save operation where a record is updated, or inserted and locked with the
        /// lock type given.
        /// </summary>
        /// <param name="commonObject">Common object to save to the DAT file.</param>
		/// <param name="keyNumber">Key number to use when locking a record</param>
        /// <param name="lockType">Type of lock to obtain if we do an insert operation.</param>
        /// <returns>Btreive status code resulting from the save attempt.</returns>
        private BtrStatus Save(PcrNarr commonObject,
                              short keyNumber = 0,
                              BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, ExtendedSingleLock and ExtendedMultiLock are accepted. Any other op code
            // is rejected before the file is touched.
            if ((lockType != BtrOpCode.None) &&
                (lockType != BtrOpCode.ExtendedSingleLock) &&
                (lockType != BtrOpCode.ExtendedMultiLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Whether this updates or inserts is decided by the _btrStatus left by the previous
            // call on this instance. Success means update and anything else means insert, so a
            // failed GetEqual or Exists just before this leads to an insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // try to update the record
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // try inserting a new record.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // Insert succeeded ... try to lock the record for insert
                    switch (lockType)
                    {
                        case BtrOpCode.ExtendedSingleLock:
                            LockSingleRecord(ref commonObject,keyNumber);
                            break;
                        case BtrOpCode.ExtendedMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks a record that was just recently retrieved from the DAT file for update.
        /// </summary>
        /// <param name="commonObject">Common object containing the data from the DAT file.</param>
		/// <param name="keyNumber">Key number to use when locking a record</param>
        /// <returns>True if the lock attempt succeeded, false otherwise.</returns>
        public bool LockMultiRecord(ref PcrNarr commonObject,
							short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back before the lock check. Even when RecordLockedException is
            // thrown, commonObject already holds what the lock call left in the buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held by someone else is reported by exception, not by a false
            // return. False means some other non-success status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Locks a record that was just recently retrieved from the DAT file for update.
        /// </summary>
        /// <param name="commonObject">Common object containing the data from the DAT file.</param>
		/// <param name="keyNumber">Key number to use when locking a record</param>
        /// <returns>True if the lock attempt succeeded, false otherwise.</returns>
        public bool LockSingleRecord(ref PcrNarr commonObject,
							short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back before the lock check, so commonObject is updated even
            // when the exception below is thrown.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record in use raises RecordLockedException. Other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }
    }
}
