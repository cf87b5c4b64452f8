using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess {
	/// <summary>
	/// Business Layer for accessing NmsAddrDALC<br />
	/// 
	/// After opening a DALC, ensure that you check that "btrStatus = btrOpCode.Success", which means the file
	/// opened successfully.
	/// </summary>
	/// <remarks>
	/// This code was automatically generated.  Do not modify.
	/// </remarks>
	public class NmsAddrDALC : _BaseDALC {
		/// <summary>
		/// Constructor
		/// </summary>
		public NmsAddrDALC() { }

		/// <summary>
		/// Constructor, which also opens the DAT file.
		/// Check btrStatus to determine if the file opened successfully or not.
		/// </summary>
		/// <param name="datFileName">DAT file name, with a path is optional.  If path is not included, then
		/// the system assumes that the DAT file is in the local DAT path.</param>
		/// <param name="accessMode">Mode that file should be opened in.</param>
		/// <param name="cacheTimeout">Seconds to cache datFileName in memory for quick access.
		/// Set to '-1' in order to use value defined in the App.config.
		/// Set to '0' in order to NOT cache file in memory.</param>
		/// <param name="enableTimestamp">True enables timestamping</param>
		/// <param name="userId">User Id for timestamping</param>
		/// <param name="systemId">System Id for timestamping</param>
		public NmsAddrDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
			// open in constructor
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// check if file opened successfully
			switch (_btrStatus) {
				// Only Success leaves a usable object. Every other status throws, so a constructed
				// instance has always opened its file.
				case BtrStatus.Success:
				break;

				// record/file not found
				case BtrStatus.FileNotFound:
					// A missing file gets its own exception type, carrying the file name.
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				// generic btrieve error
				default:
					// Any other status goes into the message text, since no specific exception
					// type exists for it.
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

        /// <summary>
        /// Open the DAT file and timestamp records
        /// </summary>
        /// <param name="datFileName">DAT file name, with a path is optional.  If path is not included, then
        /// the system assumes that the DAT file is in the local DAT path.</param>
        /// <param name="accessMode">Mode that file should be opened in.</param>
        /// <param name="cacheTimeout">Seconds to cache datFileName in memory for quick access.
        /// Set to '-1' in order to use value defined in the App.config.
        /// Set to '0' in order to NOT cache file in memory.</param>
        /// <param name="enableTimestamp">True enables timestamping</param>
        /// <param name="userId">User Id for timestamping</param>
        /// <param name="systemId">System Id for timestamping</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // send to base
            _btrStatus = base.OpenFile(datFileName,
                                       accessMode,
                                       cacheTimeout,
                                       enableTimestamp,
                                       userId,
                                       systemId,
                                       351,
                                       359,
                                       363,
                                       -1,
                                       332,
                                       340,
                                       344,
                                       -1);

            // The status is also kept in _btrStatus, which later calls such as Save read.
            return _btrStatus;
        }


		/// <summary>
		/// Returns true if record exists based on uniqueness defined for keyNumber
		/// </summary>
		/// <param name="commonObject">Object to check for.</param>
		/// <param name="keyNumber">Key to use for uniqueness check.  IMPORTANT: remember that keyNumber's are zero-based.</param>
        public bool Exists(ref NmsAddr commonObject, short keyNumber = 0) {
            // Exists is a full GetEqual. A hit overwrites commonObject with the stored record and
            // a miss calls tClearRec on it, so the input is not kept either way.
            return Get(ref commonObject, keyNumber);
		}

        /// <summary>
        /// Fetches a record matching the Key value(s) passed in.  This method is simply
        /// a wrapper to the GetEqual() method.
        /// </summary>
        /// <param name="commonObject">Object to return with the Key fields matching those in the object being passed in.
        /// All other fields, on success, are populated with the values from the DAT file.</param>
        /// <param name="keyNumber">Key to use for retrieving record.  IMPORTANT: Remember that keyNumber's are
        /// zero-based.</param>
        public bool Get(ref NmsAddr commonObject, short keyNumber = 0) {
            // Only Success maps to true; the specific status stays in _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

		/// <summary>
		/// Fetches a record matching the Key value(s) passed in.
		/// </summary>
		/// <param name="commonObject">Object to return with the Key fields matching those in the object being passed in.
		/// All other fields, on success, are populated with the values from the DAT file.</param>
		/// <param name="keyNumber">Key to use for retrieving record.  IMPORTANT: Remember that keyNumber's are
		/// zero-based.</param>
        public BtrStatus GetEqual(ref NmsAddr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.ExactEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the first record based on the index specified.
		/// </summary>
		/// <param name="commonObject">Object to return with the Key fields matching those in the next record.</param>
		/// <param name="keyNumber">Key to use for retrieving record.  IMPORTANT: Remember that keyNumber's are
		/// zero-based.</param>
        public BtrStatus GetFirst(ref NmsAddr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.First, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the record with key values greater than (>) the passed values. The returned record must contain
		/// the key values which exceed those of the current record; they may not be set to this value.
		/// Note that Records with spaces in key string segments are less than those without, records
		/// with special characters are greater than those without.
		/// </summary>
		/// <param name="commonObject">Object to return with the Key fields matching those in the object being passed in.
		/// Object is populated with the record above.</param>
		/// <param name="keyNumber">Key to use for retrieving record.  IMPORTANT: Remember that keyNumber's are
		/// zero-based. Set to -1 to have the datFile use key 0.</param>
        public BtrStatus GetGreater(ref NmsAddr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.Greater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the record with key values greater than (>) or equal to (=) the passed values.
		/// Note that Records with spaces in key string segments are less than those without, records
		/// with special characters are greater than those without.
		/// </summary>
		/// <param name="commonObject">Object to return with the Key fields matching those in the object being passed in.
		/// Object is populated with the record above.</param>
		/// <param name="keyNumber">Key to use for retrieving record.  IMPORTANT: Remember that keyNumber's are
		/// zero-based. Set to -1 to have the datFile use key 0.</param>
        public BtrStatus GetGreaterOrEqual(ref NmsAddr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the last record based on the index specified.
		/// </summary>
		/// <param name="commonObject">Object to return with the last record's data.</param>
		/// <param name="keyNumber">Key to use for retrieving record.  IMPORTANT: Remember that keyNumber's are
		/// zero-based. Set to -1 to have the datFile use key 0.</param>
        public BtrStatus GetLast(ref NmsAddr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.Last, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the record with key values less than (&lt;) the passed values.
		/// Note that Records with spaces in key string segments are less than those without, records
		/// with special characters are greater than those without.
		/// </summary>
		/// <param name="commonObject">Object to return with the Key fields matching those in the object being passed in.
		/// Object is populated with the record above.</param>
		/// <param name="keyNumber">Key to use for retrieving record.  IMPORTANT: Remember that keyNumber's are
		/// zero-based. Set to -1 to have the datFile use key 0.</param>
        public BtrStatus GetLess(ref NmsAddr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.Less, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the record with key values less than (&lt;) or equal to (=) the passed values.  
		/// Compares Not Equal are done prior to results being returned.
		/// Note that Records with spaces in key string segments are less than those without, records
		/// with special characters are greater than those without.
		/// </summary>
		/// <param name="commonObject">Object to return with the Key fields matching those in the object being passed in.
		/// Object is populated with the record above.</param>
		/// <param name="keyNumber">Key to use for retrieving record.  IMPORTANT: Remember that keyNumber's are
		/// zero-based. Set to -1 to have the datFile use key 0.</param>
        public BtrStatus GetLessOrEqual(ref NmsAddr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.LessOrEqual, ref commonObject, keyNumber);
		}

        /// <summary>
        /// Searches based on the keyNumber passed in and returning a List(of NmsAddr) matching the
        /// search criteria.
        /// </summary>
        /// <remarks>
        /// This method will start based on the last set bookmark.
        /// Set the bookmark by calling *ANY* of the Get methods (not Step methods).
        /// </remarks>
        /// <param name="commonObject">Class to use for keys and search</param>
        /// <param name="keyNumber">Key to use for retrieving record.  IMPORTANT: Remember that keyNumber's are
        /// zero-based. Set to -1 to have the datFile to return all records.
        /// NOTE: GetList_NmsAddr doesn't have any Unique keys, so any set key on the object has
        /// equal will be the same as GetAll (i.e. keyNumber = -1).</param>
        public List<NmsAddr> GetList(NmsAddr commonObject, short keyNumber) {
			// -1 means every record, read without a key. Values from 0 up are checked against the
			// cases below only once a record has been found.
			if ( keyNumber < -1 ) { throw new ArgumentOutOfRangeException("keyNumber"); }

			var retval = new List<NmsAddr>();			// create new instance of list
			bool compareIsGood = true;					// set to false if compare fails
				
			// setup btrieve defaults
			if ( keyNumber == -1 ) {
				_btrStatus = _datFile.GetFirst();						// go to very first record
			} else {
				// The object is needed only for keyed searches; with keyNumber -1 it may be null.
				if ( commonObject == null ) { throw new ArgumentNullException("commonObject"); }
				// The caller's key fields become the start position, so the walk begins at the
				// first record whose key is at or above them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;		// wasnt the very first record
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);		// go to this record
			}

			// loop thru returning data
			while ( ( _btrStatus == BtrStatus.Success ) && ( compareIsGood ) ) {
				using ( NmsAddr newObject = new NmsAddr() ) {
					// newObject is used only for the comparison; the record added to the list
					// comes from GetRecordData.
					newObject.tRecBuffer = _datFile.Record.ValueRaw;

					// The leading segment (SSN or Jur) must always match. Each later segment acts
					// as a wildcard when it is empty or only spaces in commonObject. All
					// comparisons ignore surrounding spaces and case. For example, on key 1 with
					// SSN set and Seq, AddressType and Primary blank, every record with that SSN
					// is returned.
					switch ( keyNumber ) {
						case -1:		// no indexed comparison
							retval.Add(GetRecordData());	// add the record data
						break;
							
						case 0:		// UNIQUE_NmsAddr_SSN_SEQ
							if ( newObject.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper() ) {
								compareIsGood = false;
							}
							else {
								if ( ( newObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() ) && ( !String.IsNullOrEmpty(commonObject.Seq.Trim()) ) ) {
									compareIsGood = false;
								}
								else {
									retval.Add(GetRecordData());	// add the record data
								}
							}
						break;
							
						case 1:		// UNIQUE_NmsAddr_SSN_ADRTYP_PRM_SEQ
							if ( newObject.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper() ) {
								compareIsGood = false;
							}
							else {
								if ( ( newObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() ) && ( !String.IsNullOrEmpty(commonObject.Seq.Trim()) ) ) {
									compareIsGood = false;
								}
								else {
									if ( ( newObject.AddressType.Trim().ToUpper() != commonObject.AddressType.Trim().ToUpper() ) && ( !String.IsNullOrEmpty(commonObject.AddressType.Trim()) ) ) {
										compareIsGood = false;
									}
									else {
										if ( ( newObject.Primary.Trim().ToUpper() != commonObject.Primary.Trim().ToUpper() ) && ( !String.IsNullOrEmpty(commonObject.Primary.Trim()) ) ) {
											compareIsGood = false;
										}
										else {
											retval.Add(GetRecordData());	// add the record data
										}
									}
								}
							}
						break;
							
						case 2:		// AK2_NmsAddr
							if ( newObject.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper() ) {
								compareIsGood = false;
							}
							else {
								if ( ( newObject.AddressType.Trim().ToUpper() != commonObject.AddressType.Trim().ToUpper() ) && ( !String.IsNullOrEmpty(commonObject.AddressType.Trim()) ) ) {
									compareIsGood = false;
								}
								else {
									retval.Add(GetRecordData());	// add the record data
								}
							}
						break;
							
						case 3:		// AK3_NmsAddr
							if ( newObject.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper() ) {
								compareIsGood = false;
							}
							else {
								if ( ( newObject.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() ) && ( !String.IsNullOrEmpty(commonObject.StreetName.Trim()) ) ) {
									compareIsGood = false;
								}
								else {
									if ( ( newObject.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() ) && ( !String.IsNullOrEmpty(commonObject.StreetSuf.Trim()) ) ) {
										compareIsGood = false;
									}
									else {
										if ( ( newObject.StreetPreDir.Trim().ToUpper() != commonObject.StreetPreDir.Trim().ToUpper() ) && ( !String.IsNullOrEmpty(commonObject.StreetPreDir.Trim()) ) ) {
											compareIsGood = false;
										}
										else {
											if ( ( newObject.StreetPostDir.Trim().ToUpper() != commonObject.StreetPostDir.Trim().ToUpper() ) && ( !String.IsNullOrEmpty(commonObject.StreetPostDir.Trim()) ) ) {
												compareIsGood = false;
											}
											else {
												if ( ( newObject.StreetNum.Trim().ToUpper() != commonObject.StreetNum.Trim().ToUpper() ) && ( !String.IsNullOrEmpty(commonObject.StreetNum.Trim()) ) ) {
													compareIsGood = false;
												}
												else {
													retval.Add(GetRecordData());	// add the record data
												}
											}
										}
									}
								}
							}
						break;
							
						case 4:		// AK4_NmsAddr
							if ( newObject.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper() ) {
								compareIsGood = false;
							}
							else {
								if ( ( newObject.AddressLine1.Trim().ToUpper() != commonObject.AddressLine1.Trim().ToUpper() ) && ( !String.IsNullOrEmpty(commonObject.AddressLine1.Trim()) ) ) {
									compareIsGood = false;
								}
								else {
									if ( ( newObject.AddressLine2.Trim().ToUpper() != commonObject.AddressLine2.Trim().ToUpper() ) && ( !String.IsNullOrEmpty(commonObject.AddressLine2.Trim()) ) ) {
										compareIsGood = false;
									}
									else {
										retval.Add(GetRecordData());	// add the record data
									}
								}
							}
						break;
							
						// This is reached only after positioning succeeded. An unknown keyNumber
						// for which GetGreaterOrEqual fails returns an empty list instead of
						// throwing.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// move to next record
				if ( keyNumber == -1 ) {
					// With keyNumber -1 the walk uses the unkeyed GetNext, to match the unkeyed
					// GetFirst that started it.
					_btrStatus = _datFile.GetNext();
				}
				else {
					// Stepping on the same key keeps records that share the leading segment next
					// to each other. That is what lets the first mismatch stop the loop.
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return retval;				// return the results
		}

		/// <summary>
		/// Returns the next record based on the index specified.
		/// </summary>
		/// <param name="commonObject">Object to return with the Key fields matching those in the next record.</param>
		/// <param name="keyNumber">Key to use for retrieving record.  IMPORTANT: Remember that keyNumber's are
		/// zero-based. Set to -1 to have the datFile use key 0.</param>
        public BtrStatus GetNext(ref NmsAddr commonObject, short keyNumber = 0) {			
            return ExecuteBtrieveGetOperation(BtrOpCode.Next, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the previous record based on the index specified.
		/// </summary>
		/// <param name="commonObject">Object to return with the Key fields matching those in the previous record.</param>
		/// <param name="keyNumber">Key to use for retrieving record.  IMPORTANT: Remember that keyNumber's are
		/// zero-based. Set to -1 to have the datFile use key 0.</param>
        public BtrStatus GetPrevious(ref NmsAddr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.Previous, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the record based on the physical position within the .DAT file.  It only 
		/// makes sense to use this if the commonObject has previously been saved.
		/// </summary>
		/// <param name="commonObject">Object to return with the last visited record's Key fields.</param>
        public BtrStatus GoToBookMark(ref NmsAddr commonObject) {
            // make sure we got a valid bookmark.
            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                // A failed direct read calls tClearRec, so commonObject loses its values.
                if (_btrStatus == BtrStatus.Success) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; } else { commonObject.tClearRec(); }
            }
            else {
                // With no bookmark set, nothing is read, commonObject is left unchanged and
                // InvalidPositionBlock is returned.
                _btrStatus = BtrStatus.InvalidPositionBlock;
            }

			return _btrStatus;		// return current status
		}

		/// <summary>
		/// Returns the first record based on the Physical database positioning.
		/// </summary>
		/// <param name="commonObject">Object to return with the first record's data.</param>
        public BtrStatus StepFirst(ref NmsAddr commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Returns the last record based on the Physical database positioning.
		/// </summary>
		/// <param name="commonObject">Object to return with the last record's data</param>
        public BtrStatus StepLast(ref NmsAddr commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Returns the next record based on the Physical database positioning.
		/// </summary>
		/// <param name="commonObject">Object to return with the next record's data</param>
        public BtrStatus StepNext(ref NmsAddr commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Returns the previous record based on the Physical database positioning.
		/// </summary>
		/// <param name="commonObject">Object to return with the previous record's data</param>
        public BtrStatus StepPrevious(ref NmsAddr commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		/// Pulls the current _datFile's record data into commonObject
		/// </summary>
		/// <returns></returns>
        private NmsAddr GetRecordData() {
            NmsAddr retval = new NmsAddr();
            retval.tRecBuffer = _datFile.Record.ValueRaw;
            return retval;
		}

		/// <summary>
		/// Copies the values from commonObject into local _datFile.Record object then executes the 
		/// Operation requested.
		/// </summary>
		/// <param name="operation">Get operation to execute</param>
		/// <param name="commonObject">Common object passed in for containing any Key criteria
		/// and to return the results for the record</param>
		/// <param name="keyNumber">Key to use for retrieving record.  IMPORTANT: Remember that keyNumber's are
		/// zero-based. Set to -1 to have the datFile use key 0.</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref NmsAddr commonObject, short keyNumber = 0) {
			// The caller's buffer is copied in because its key fields are the search values for
			// the equal, greater and less operations.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;			// dont clear rec, as it could contain a default filter
			
			// Step operations ignore keyNumber. An operation not listed here leaves _btrStatus
			// from the previous call, and its result still goes through the copy-back below.
			switch (operation) {
				case BtrOpCode.ExactEqual:
					_btrStatus = _datFile.GetEqual(keyNumber);
				break;
				case BtrOpCode.First:
					_btrStatus = _datFile.GetFirst(keyNumber);
				break;
				case BtrOpCode.Greater:
					_btrStatus = _datFile.GetGreater(keyNumber);
				break;
				case BtrOpCode.GreaterOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
				break;
				case BtrOpCode.Last:
					_btrStatus = _datFile.GetLast(keyNumber);
				break;
				case BtrOpCode.Less:
					_btrStatus = _datFile.GetLess(keyNumber);
				break;
				case BtrOpCode.LessOrEqual:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
				break;
				case BtrOpCode.Next:
					_btrStatus = _datFile.GetNext(keyNumber);
				break;
				case BtrOpCode.Previous:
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

			// On success the caller's object receives the full stored record. On any other status
			// tClearRec is called, so the caller's key values are gone after a miss.
			if (_btrStatus == BtrStatus.Success) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; } else { commonObject.tClearRec(); }
			return _btrStatus;
		}

		/// <summary>
		/// Searches UNIQUE_NmsAddr_SSN_SEQ_Idx for a record matching the object.  If found, it then proceeds
		/// to delete it from the database.  If no match is found, then this function returns false.
		/// IMPORTANT: The keyFields must be set on commonObject prior to calling unless they are to default to spaces
		/// or hex zeros.
		///
		/// NOTE:  The object (commonObject) does not have the values cleared after the delete has occurred.</summary>
		/// <param name="commonObject">Object to check for and if found to delete.</param>
		/// <param name="keyNumber">Key to use. IMPORTANT: Remember that keyNumber's are zero-based.</param>
        public bool Delete(NmsAddr commonObject, short keyNumber = 0) {
			// DeleteLast runs only after the equal lookup succeeded, and a miss returns false
			// without attempting the delete. Either way the lookup has already replaced or cleared
			// the caller's buffer.
			if ( Exists(ref commonObject, keyNumber) ) {
				_btrStatus = DeleteLast();
				if ( _btrStatus == BtrStatus.Success ) { return true; }	// return true is good
				else { return false; }									// otherwise, fail
			} else { return false; }									// didnt find, so return false;
		}

		/// <summary>
		/// Inserts the specified object into the data file.
		/// IMPORTANT: You should always use the Insert method throughout your 
		/// application when adding new data.
		/// </summary>
		/// <param name="commonObject">Object to add or modify</param>
        public BtrStatus Insert(ref NmsAddr commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // The buffer is copied back only on success, so a failed insert leaves commonObject as
            // it was passed.
            if (_btrStatus == BtrStatus.Success) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
			return _btrStatus;											// return current status
		}

		/// <summary>
		/// Searches UNIQUE_NmsAddr_SSN_SEQ_Idx for a record matching the object.  If found, it
		/// then proceeds to run the Update method.  If not found, then it runs the Insert method.
		/// IMPORTANT: The maximum uniqueness TestLevel is set to 0 which impacts all index key criteria, requiring
		/// that all keys that belong to a segmented key have values specified or they will be set to their default
		/// values (spaces for StringT and HEX 00's for all other types).  This can affect your ability to locate and
		/// modify records properly if that is your intention.  An example would be where there is a segmented key that
		/// consists of a customerNumber (StringT Type), followed by an itemNumber (tBigIntUnsigned Type) that you want to modify
		/// or search for a given number of entries with the same customerNumber, but varying itemNumbers.  In that case,
		/// you must ensure that the key string for commonObject contains a valid customerNumber, followed by hex
		/// 00's for the itemNumber key segment. Example: commonObject.CustomerNumber = "ABC" & chr(0,0,0,0) & chr(0)</summary>
		/// <param name="commonObject">Object to check for, Insert if not found, or Modify if found.</param>
		/// <param name="keyNumber">Key to use. IMPORTANT: Remember that keyNumber's are zero-based.</param>
        public bool InsertOrUpdate(NmsAddr commonObject, short keyNumber = 0) {
			NmsAddr cleanObject = new NmsAddr();
			// The copy must be taken before Exists. Exists replaces commonObject's buffer with the
			// stored record on a hit and calls tClearRec on a miss, so only cleanObject still
			// holds the caller's values for the write.
			cleanObject.tRecBuffer = commonObject.tRecBuffer;		// make sure clean object holds the same data as commonObject

			// check if exists.  exists() will populate commonObject with details from datfile.
			if ( Exists(ref commonObject, keyNumber) ) {
                // Update relies on the position Exists just set on keyNumber, so no other file
                // operation may run between the two calls.
                return Update(ref cleanObject) == BtrStatus.Success;
			} else {
                return Insert(ref cleanObject) == BtrStatus.Success;
			}
		}

        /// <summary>
        /// Checks if record exists.  If so, it updates it (with multiple record lock
        /// set) followed by unlocking it.  If record doesnt' exist, it then proceeds to insert it,
        /// again setting the multiple record lock immediately after.
        /// </summary>
        /// <param name="commonObject">Object to check for, Insert if not found, or Modify if found.</param>
        /// <param name="keyNumber">Key to use. IMPORTANT: Remember that keyNumber's are zero-based.</param>
        public BtrStatus SaveAndLockMulti(NmsAddr commonObject, short keyNumber = 0) {
            // RecordAndFileLock makes Save call LockMultiRecord after a new insert; an update sets
            // no lock.
            return Save(commonObject, keyNumber, BtrOpCode.RecordAndFileLock);
        }

        /// <summary>
        /// Checks if record exists.  If so, it updates it (with single record lock
        /// set) followed by unlocking it.  If record doesnt' exist, it then proceeds to insert it,
        /// again setting the single record lock immediately after.
        /// </summary>
        /// <param name="commonObject">Object to check for, Insert if not found, or Modify if found.</param>
        /// <param name="keyNumber">Key to use. IMPORTANT: Remember that keyNumber's are zero-based.</param>
        public BtrStatus SaveAndLockSingle(NmsAddr commonObject, short keyNumber = 0) {
            // RecordLock makes Save call LockSingleRecord after a new insert; an update sets no
            // lock.
            return Save(commonObject, keyNumber, BtrOpCode.RecordLock);
        }

		/// <summary>
		/// Updates a record in the file.  It verifies that the key is there, and that
		/// the existing value isn't locked by another user.
		/// IMPORTANT: You should always use the Update method throughout your 
		/// application when modifying existing data.
		/// </summary>
		/// <param name="commonObject">Object to Update</param>
        public BtrStatus Update(ref NmsAddr commonObject) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;		// set the record
            _btrStatus = _datFile.UpdateRecord();				// update
			// The buffer is copied back only on success, so a failed update leaves commonObject as
			// it was passed.
			if ( _btrStatus == BtrStatus.Success ) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
			return _btrStatus;											// return current status
		}

        /// <summary>
        /// Checks if record exists.  If so, it updates it (with either single record lock or
        /// multiple record lock) followed by unlocking it.  If record doesnt' exist, it then
        /// proceeds to insert it, again setting either the single record or multiple record lock immediately after.
        /// </summary>
        /// <param name="commonObject">Object to save</param>
        /// <param name="keyNumber">Key to use. IMPORTANT: Remember that keyNumber's are zero-based.</param>
        /// <param name="lockType">BtrOpCode.RecordLock, BtrOpCode.RecordAndFileLock, or -1.
        /// If unspecified (i.e. = -1), save will simply save the record with no locks in place.</param>
        private BtrStatus Save(NmsAddr commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None) {
            // validate
            if (((int)lockType != -1) && (int)lockType != (int)BtrOpCode.RecordLock && (int)lockType != (int)BtrOpCode.RecordAndFileLock) {
                // -1 means save without locking. Any value other than -1, RecordLock or
                // RecordAndFileLock is rejected before the file is touched.
                throw new ArgumentOutOfRangeException("lockType");
            }

            // The record buffer is loaded before the branch because both UpdateRecord and
            // InsertRecord write what it holds.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;              // update Btrieve Record Object with new data
            
            // found record
            if (_btrStatus == BtrStatus.Success) {
                // The update branch sets no lock, whatever lockType was given.
                _btrStatus = _datFile.UpdateRecord();                    // update it
            } else {                                                            // didnt find record, so insert it
                _btrStatus = _datFile.InsertRecord();                    // insert it
                if (_btrStatus == BtrStatus.Success) {                        // insert was successful, now lock it
                    switch (lockType) {
                        case BtrOpCode.RecordLock:
                            // The lock call overwrites _btrStatus, so Save returns the lock's
                            // status rather than the insert's. For example, a successful insert
                            // followed by a failed lock returns the failure, even though the
                            // record was written.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.RecordAndFileLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

		/// <summary>
		/// Attempts to lock a specific record for updates.  Commonobject will still contain whatever data it
		/// was passed in with.
		/// </summary>
		/// <param name="commonObject">Object to add or modify</param>
		/// <param name="keyNumber">Key to use. IMPORTANT: Remember that keyNumber's are zero-based.</param>
		/// <exception cref="RecordLockedException">Thrown if record exists, but is locked by another user.</exception>
        public bool LockMultiRecord(ref NmsAddr commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;              // update Btrieve Record Object with new data
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // Unlike Insert and Update, this copies the buffer back whatever the status.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked is set this throws RecordLockedException rather than returning
            // false, so a false return means some other failure.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }

            return (_btrStatus == BtrStatus.Success);
        }

		/// <summary>
		/// Attempts to lock a specific record for updates.  Commonobject will still contain whatever data it
		/// was passed in with.
		/// </summary>
		/// <param name="commonObject">Object to add or modify</param>
		/// <param name="keyNumber">Key to use. IMPORTANT: Remember that keyNumber's are zero-based.</param>
		/// <exception cref="RecordLockedException">Thrown if record exists, but is locked by another user.</exception>
        public bool LockSingleRecord(ref NmsAddr commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;              // update Btrieve Record Object with new data
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked is set this throws RecordLockedException rather than returning
            // false, so a false return means some other failure.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }

            return (_btrStatus == BtrStatus.Success);
        }
	}
}
