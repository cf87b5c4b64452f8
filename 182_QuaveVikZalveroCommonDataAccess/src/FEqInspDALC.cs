using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

using RecordLockedException = QuaveVik.Zalvero.Common.DataAccess.RecordLockedException;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	///<summary>Equipment Inspection File Data Access Class</summary>
	///<remarks>Generated from an XSL Template on 1/18/2017 11:04:06 AM</remarks>
	public class FEqInspDALC : _BaseDALC
    {
		///<summary>FEqInspDALC Default Constructor</summary>
		///<remarks>Generated from an XSL Template on 1/18/2017 11:04:06 AM</remarks>
		public FEqInspDALC() : base() { }

		///<summary>Open the FEqInspDALC</summary>
		///<param name="datFileName">Name of the DAT File</param>
		///<remarks>Generated from an XSL Template on 1/18/2017 11:04:06 AM</remarks>
		public FEqInspDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
			: base() {

			// Opening happens in the constructor, so a failed open throws and never yields a
			// half-opened object.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch(_btrStatus) {
				case BtrStatus.NoError:
					break;
				// A missing file throws FileNotFoundException carrying the file name. Every other
				// non-zero status becomes an IOException whose message includes the status.
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		///<summary>Open the DAT File</summary>
		///<param name="datFileName">Name of the DAT File</param>
		///<remarks>
		///This function is useful to reaccess a file that has been closed, maintaining the open file object.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {

			//The last four parameters need to be the same as the DD file creation settings.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 41, 49, 53, -1, 60, 68, 72, -1);

			return _btrStatus;
		}

		///<summary>Check for the existence of the Equipment Inspection</summary>
		///<param name="commonObject">The FEqInsp object with the information to check for</param>
		///<param name="keyNumber">The key to search for the value with [Default: 0]</param>
		///<remarks>
		///This function initiates a GetEqual Btrieve operation.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public bool Exists(ref FEqInsp commonObject, short keyNumber = 0) {
			// Exists is a full GetEqual, not a pure test. On success commonObject is filled with
			// the stored record and the file is positioned on it. On failure commonObject is
			// cleared.
			return Get(ref commonObject, keyNumber);
		}

		///<summary>Get the requested Equipment Inspection</summary>
		///<param name="commonObject">The FEqInsp object with the information to retrieve</param>
		///<param name="keyNumber">The key used to retrieve the transaction data [Default: 0]</param>
		///<remarks>
		///Upon Success, the transaction and key number are stored within the object.
		///Using a GetNext* or GetNextExtended, you can traverse each record of the file.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public bool Get(ref FEqInsp commonObject, short keyNumber = 0) {
			// Any non-zero status counts as false, so "not found" and real I/O errors look the
			// same here. Read _btrStatus to tell them apart.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}

		///<summary>Get the Equipment Inspection equal to the search value</summary>
		///<param name="commonObject">The FEqInsp object with the information to retrieve</param>
		///<param name="keyNumber">The key used to retrieve the transaction data [Default: 0]</param>
		///<remarks>
		///Upon Success, the transaction and key number are stored within the object.
		///Using a GetNext* or GetNextExtended, you can traverse each record of the file.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus GetEqual(ref FEqInsp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		///<summary>Get the Equipment Inspection with the first value in the file</summary>
		///<param name="commonObject">The FEqInsp object to retrieve, which will have the first transaction returned</param>
		///<param name="keyNumber">The key used to retrieve the transaction data [Default: 0]</param>
		///<remarks>
		///Upon Success, the transaction and key number are stored within the object.
		///Using a GetNext* or GetNextExtended, you can traverse each record of the file.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus GetFirst(ref FEqInsp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		///<summary>Get the Equipment Inspection greater than the search value</summary>
		///<param name="commonObject">The FEqInsp object with the information to retrieve</param>
		///<param name="keyNumber">The key used to retrieve the transaction data [Default: 0]</param>
		///<remarks>
		///Upon Success, the transaction and key number are stored within the object.
		///Using a GetNext* or GetNextExtended, you can traverse each record of the file.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus GetGreater(ref FEqInsp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		///<summary>Get the Equipment Inspection greater or equal than the search value</summary>
		///<param name="commonObject">The FEqInsp object with the information to retrieve</param>
		///<param name="keyNumber">The key used to retrieve the transaction data [Default: 0]</param>
		///<remarks>
		///Upon Success, the transaction and key number are stored within the object.
		///Using a GetNext* or GetNextExtended, you can traverse each record of the file.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus GetGreaterOrEqual(ref FEqInsp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		///<summary>Get the Equipment Inspection with the last value in the file</summary>
		///<param name="commonObject">The FEqInsp object to retrieve, which will have the first transaction returned</param>
		///<param name="keyNumber">The key used to retrieve the transaction data [Default: 0]</param>
		///<remarks>
		///Upon Success, the transaction and key number are stored within the object.
		///Using a GetNext* or GetNextExtended, you can traverse each record of the file.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus GetLast(ref FEqInsp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		///<summary>Get the Equipment Inspection less than the search value</summary>
		///<param name="commonObject">The FEqInsp object with the information to retrieve</param>
		///<param name="keyNumber">The key used to retrieve the transaction data [Default: 0]</param>
		///<remarks>
		///Upon Success, the transaction and key number are stored within the object.
		///Using a GetNext* or GetNextExtended, you can traverse each record of the file.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus GetLess(ref FEqInsp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		///<summary>Get the Equipment Inspection less than or equal to the search value</summary>
		///<param name="commonObject">The FEqInsp object with the information to retrieve</param>
		///<param name="keyNumber">The key used to retrieve the transaction data [Default: 0]</param>
		///<remarks>
		///Upon Success, the transaction and key number are stored within the object.
		///Using a GetNext* or GetNextExtended, you can traverse each record of the file.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus GetLessOrEqual(ref FEqInsp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		///<summary>Get a list of Equipment Inspections from the file</summary>
		///<param name="commonObject">The FEqInsp object with the information to retrieve.
		///
		///No value (i.e. NULL) is valid for keyNumber == -1.</param>
		///<param name="keyNumber">The key used to retrieve the transaction data [Required]
		///
		///-1 : (i.e., "All" or "Get"): - Get all with first GetFirst, and all after with GetNext using no key.
		///
		///0 to 1 : indicates key number to use when performing applicable searches</param>
		///<returns>A List of FEqInsp objects</returns>
		///<remarks>
		///This function initiates a GetGreaterOrEqual Btrieve operation.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public List<FEqInsp> GetList(FEqInsp commonObject, short keyNumber) {
			//Validate Parameters
			if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

			// The result list is always returned, empty rather than null when nothing matches.
			List<FEqInsp> resultList = new List<FEqInsp>();
			bool matches = true;

            // With -1 no key buffer is needed and commonObject may be null. The walk starts at the
            // first record and advances with the keyless GetNext below.
            if (keyNumber == -1) {
                //Get First
			    _btrStatus = _datFile.GetFirst();
		    }
            else {
			    //Validate Common Objects
			    if (commonObject == null) throw new ArgumentNullException("commonObject");

				//Get Greater Or Equal
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// GetGreaterOrEqual reads the search value from the record buffer, so the buffer
				// is loaded from commonObject first. The walk starts at the first record whose key
				// is not below it.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

			// Records come back in key order, so the first record that fails the criteria ends the
			// list. No later record is examined.
			while(_btrStatus == BtrStatus.NoError && matches) {
				using(FEqInsp temp = new FEqInsp()) {
					temp.tRecBuffer = _datFile.Record.ValueRaw;

                    // A keyNumber above 1 reaches the default case only after a record was read.
                    // When the first read fails, for example on an empty file, an empty list is
                    // returned and nothing is thrown.
                    switch (keyNumber) {//Determine if this temp matches which ever criteria is specified
                        case -1: // All
                            resultList.Add(GetRecordData());
                            break;
                        case 0: // (EquipCat, DepartID, SeqNum)
                            // All comparisons trim and upper-case both sides, so "ab " and "AB"
                            // match.
                            if (temp.EquipCat.Trim().ToUpper() == commonObject.EquipCat.Trim().ToUpper()) {
                                // A blank DepartID or SeqNum in commonObject acts as a wildcard
                                // for that field. A non-blank one that differs stops the walk,
                                // even though EquipCat still matches.
                                if (temp.DepartID.Trim().ToUpper() != commonObject.DepartID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.DepartID.Trim())) {
                                    matches = false;
                                    // This break leaves the switch, not the while. The loop ends
                                    // because matches is now false.
                                    break;
                                }
                                if (temp.SeqNum.Trim().ToUpper() != commonObject.SeqNum.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SeqNum.Trim())) {
                                    matches = false;
                                    break;
                                }
                                resultList.Add(GetRecordData());
                            }
                            else
                                matches = false;
                            break;
                        case 1: // (InspectionDate)
                            // Key 1 matches on InspectionDate alone, using the same trimmed,
                            // upper-cased comparison.
                            if (temp.InspectionDate.Trim().ToUpper() == commonObject.InspectionDate.Trim().ToUpper()) {
                                resultList.Add(GetRecordData());
                            }
                            else
                                matches = false;
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
				}

                // The next read uses the same key path as the first read. Mixing the keyless and
                // keyed calls would walk in a different order.
                if (keyNumber == -1) _btrStatus = _datFile.GetNext();
                else _btrStatus = _datFile.GetNext(keyNumber);
			}
			return resultList;
		}

		///<summary>Get the next Equipment Inspection following the previous successful Get* call with the same keyNumber</summary>
		///<param name="commonObject">The FEqInsp object with the information to retrieve</param>
		///<param name="keyNumber">The key used to retrieve the transaction data [Default: 0]</param>
		///<remarks>
		///Upon Success, the transaction and key number are stored within the object.
		///Using a GetNext* or GetNextExtended, you can traverse each record of the file.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus GetNext(ref FEqInsp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		///<summary>Get the Equipment Inspection following the previous successful Get* call using the previous key number</summary>
		///<param name="commonObject">The FEqInsp object with the information to retrieve</param>
		///<param name="keyNumber">The key used to retrieve the transaction data [Default: 0]</param>
		///<remarks>
		///Upon Success, the transaction and key number are stored within the object.
		///Using a GetNext* or GetNextExtended, you can traverse each record of the file.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus GetPrevious(ref FEqInsp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		///<summary>Get the Equipment Inspection that is associated with the defined bookmark.</summary>
		///<param name="commonObject">The destination of the bookmark retrieved data.</param>
		///<returns>BtrStatus indicating the operation status</returns>
		///<remarks>
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus GoToBookMark(ref FEqInsp commonObject) {
			//Don't execute a bookmark get if no bookmark is defined.
			if (_datFile.BookmarkIsSet) {
				// The bookmark's stored key number is used, not a caller-supplied one. That lets
				// later GetNext/GetPrevious calls continue along the same key.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if(_btrStatus == BtrStatus.NoError) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else commonObject.tClearRec();
				return _btrStatus;
			}
			// With no bookmark set, no read is issued and commonObject is left exactly as passed
			// in.
			_btrStatus = BtrStatus.InvalidPositioning;
			return _btrStatus;
		}

		///<summary>Step the First Equipment Inspection</summary>
		///<param name="commonObject">The FEqInsp object to retrieve, which will have the first transaction returned</param>
		///<remarks>
		///The step first/last/next/previous routines are only supported by 6.15+,
		///Pervasive SQL 2000+, and the 32-bit Btrieve API DLL.
		///
		///
		///On 16-bit systems or pre 6.15 versions, Btrieve will return:
		///Btrieve.NET.BtrieveError: 24 - Invalid operation.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus StepFirst(ref FEqInsp commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		///<summary>Step the last Equipment Inspection</summary>
		///<param name="commonObject">The FEqInsp object to retrieve, which will have the first transaction returned</param>
		///<remarks>
		///The step first/last/next/previous routines are only supported by 6.15+,
		///Pervasive SQL 2000+, and the 32-bit Btrieve API DLL.
		///
		///
		///On 16-bit systems or pre 6.15 versions, Btrieve will return:
		///Btrieve.NET.BtrieveError: 24 - Invalid operation.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus StepLast(ref FEqInsp commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		///<summary>Step the next Equipment Inspection following the previous successful Step* call</summary>
		///<param name="commonObject">The FEqInsp object with the information to retrieve</param>
		///<remarks>
		///The step first/last/next/previous routines are only supported by 6.15+,
		///Pervasive SQL 2000+, and the 32-bit Btrieve API DLL.
		///
		///
		///On 16-bit systems or pre 6.15 versions, Btrieve will return:
		///Btrieve.NET.BtrieveError: 24 - Invalid operation.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus StepNext(ref FEqInsp commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		///<summary>Step the previous Equipment Inspection following the previous successful Step* call</summary>
		///<param name="commonObject">The FEqInsp object with the information to retrieve</param>
		///<remarks>
		///The step first/last/next/previous routines are only supported by 6.15+,
		///Pervasive SQL 2000+, and the 32-bit Btrieve API DLL.
		///
		///
		///On 16-bit systems or pre 6.15 versions, Btrieve will return:
		///Btrieve.NET.BtrieveError: 24 - Invalid operation.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus StepPrevious(ref FEqInsp commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

        ///<summary>Convenience method to get the record data</summary>
        ///<remarks>
        ///Generated from an XSL Template on 1/18/2017 11:04:06 AM
        ///</remarks>
        private FEqInsp GetRecordData() {
            // Each call builds a new FEqInsp from the current record buffer, so list entries do
            // not share one object.
            FEqInsp temp = new FEqInsp();
            temp.tRecBuffer = _datFile.Record.ValueRaw;
            return temp;
        }

        ///<summary>Execute the Btrieve GetEqual, GetGreaterOrEqual, GetNext, GetPrevious, StepFirst, StepLast Opcode</summary>
        ///<remarks>
        ///Generated from an XSL Template on 1/18/2017 11:04:06 AM
        ///</remarks>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FEqInsp commonObject, short keyNumber = 0) {
			// Every Get operation reads its search value from the record buffer, so the buffer is
			// loaded from commonObject before the call. For First, Last and Step operations the
			// value is not used as a search value.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch(operation) {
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
					// Step operations move in physical record order and take no key, so keyNumber
					// is ignored for them.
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

            // On any non-zero status the object is cleared, so callers never keep a stale or
            // half-filled record after a failed read.
            if(_btrStatus==BtrStatus.NoError) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else commonObject.tClearRec();

			return _btrStatus;
		}

		///<summary>Delete the Equipment Inspection record</summary>
		///<param name="commonObject">The FEqInsp object with the information to delete
		///
		///The commonObject passed into this function must have a valid Key (transaction
		///data) for the particular key/index you will be using to determine if this
		///object really exists.</param>
		///<param name="keyNumber">The key used when performing the internal Exists check [Default: 0]</param>
		///<returns>True if the Equipment Inspection was actually found and deleted.</returns>
		///<remarks>
		///This function initiates a GetEqual Btrieve operation.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public bool Delete(FEqInsp commonObject, short keyNumber = 0) {
			if(Exists(ref commonObject, keyNumber)) {
				// DeleteLast acts on the record that the GetEqual inside Exists just positioned
				// on. Nothing may run between the two calls.
				_btrStatus = DeleteLast();
				if(_btrStatus == BtrStatus.NoError) return true;
				else return false;
			}
			else return false;
        }

		///<summary>Insert the Equipment Inspection</summary>
		///<param name="commonObject">The FEqInsp object to insert record information from.</param>
		///<returns>The BtrStatus indicating the operation status.</returns>
		///<remarks>
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus Insert(ref FEqInsp commonObject) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

            // The buffer is copied back only on success, so the object reflects the stored record.
            // On failure the object keeps the caller's values and is not cleared as in the Get
            // methods.
            if(_btrStatus==BtrStatus.NoError) commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}

		///<summary>Insert or update a Equipment Inspection record</summary>
		///<param name="commonObject">The FEqInsp object with the information to Insert or Update.</param>
		///<param name="keyNumber">The key to attempt the exists check with.</param>
		///<remarks>
		///If the Equipment Inspection exists, it will call update, otherwise it will call insert.
		///
		///
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public bool InsertOrUpdate(FEqInsp commonObject, short keyNumber = 0) {
			FEqInsp internalStorage = new FEqInsp();
			internalStorage.tRecBuffer = commonObject.tRecBuffer;
			// Exists overwrites commonObject with the stored record, or clears it when none is
			// found. The caller's values are therefore copied to internalStorage first, and that
			// copy is what gets written.
			if(Exists(ref commonObject, keyNumber)) return Update(ref internalStorage) == BtrStatus.NoError;
			else return Insert(ref internalStorage) == BtrStatus.NoError;
		}

		///<summary>Save a Equipment Inspection record with multi-record locking</summary>
		///<param name="commonObject">The FEqInsp object with the information to update or insert.</param>
		///<param name="keyNumber">The key to do the extists check. [Default: 0]</param>
                ///<remarks>Locking Bias is Multi.
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus SaveAndLockMulti(FEqInsp commonObject, short keyNumber = 0) {
			// Multi-record locking lets this session hold several locks at once. The single
			// variant below keeps only one.
			return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
		}

		///<summary>Save a Equipment Inspection record with single-record locking</summary>
		///<param name="commonObject">The FEqInsp object with the information to update or insert.</param>
		///<param name="keyNumber">The key to do the extists check. [Default: 0]</param>
                ///<remarks>Locking Bias is Single.
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus SaveAndLockSingle(FEqInsp commonObject, short keyNumber = 0) {
			return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
		}

		///<summary>Update the Equipment Inspection</summary>
		///<param name="commonObject">The FEqInsp object to update record information from.</param>
		///<returns>The BtrStatus indicating the operation status.</returns>
		///<remarks>
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public BtrStatus Update(ref FEqInsp commonObject) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();

            // As with Insert, a failed update leaves commonObject untouched. UpdateRecord works on
            // the record last positioned by a Get*, Step* or lock call on this file.
            if(_btrStatus==BtrStatus.NoError) commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}

		///<summary>Internal save method to implement Save, SaveAndLockMulti, and SaveAndLockSingle</summary>
		///<param name="commonObject">The FEqInsp object with the information to update or insert.</param>
		///<param name="keyNumber">The key to do the extists check. [Default: 0]</param>
		///<param name="lockType">The type of locking to do (remains locked upon return).</param>
		///<remarks>
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		private BtrStatus Save(FEqInsp commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None) {
			// A lockType of BtrOpCode.None means "save without locking". Any lock opcode other
			// than single or multi is rejected here, before the record buffer is touched.
			if(lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleRecord && lockType != BtrOpCode.LockMultiRecord)
				throw new ArgumentOutOfRangeException("lockType");

			//If the last operation succeeded, update it and don't lock it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The update-or-insert choice rests only on the status left by whatever operation ran
			// last on this file, not on a lookup inside this method. So callers position on the
			// record with a Get* call first if they want an update.
			if(_btrStatus == BtrStatus.NoError) _btrStatus = _datFile.UpdateRecord();
			else {
				_btrStatus = _datFile.InsertRecord();
				// A lock is taken only after a successful insert. An update path returns without
				// locking, and a failed insert returns its status with nothing locked.
				if(_btrStatus == BtrStatus.NoError) switch(lockType) {
					case BtrOpCode.LockSingleRecord:
						// The lock call's own result is ignored here, but it sets _btrStatus, so
						// the status returned below is the lock's status. A record already in use
						// throws RecordLockedException out of Save.
						LockSingleRecord(ref commonObject, keyNumber);
						break;
					case BtrOpCode.LockMultiRecord:
						LockMultiRecord(ref commonObject, keyNumber);
						break;
				}
			}

			return _btrStatus;
		}

		///<summary>Multi-Record Locking Btrieve Operation</summary>
		///<param name="commonObject">The FEqInsp object to lock which contains the transaction data from the last get operation.</param>
		///<param name="keyNumber">The key to do the extists check. [Default: 0]</param>
		///<returns>true if the lock was successful, otherwise false.</returns>
		///<remarks>
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public bool LockMultiRecord(ref FEqInsp commonObject, short keyNumber) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so on failure the object holds
			// whatever the lock call left in the buffer.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record or file already in use is reported by throwing, not by returning false.
			// False therefore means some other non-zero status.
			if(RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			else return _btrStatus==BtrStatus.NoError;
		}

		///<summary>Single Record Locking Btrieve Operation</summary>
		///<param name="commonObject">The FEqInsp object to lock which contains the transaction data from the last get operation.</param>
		///<param name="keyNumber">The key to do the extists check. [Default: 0]</param>
		///<returns>true if the lock was successful, otherwise false.</returns>
		///<remarks>
		///Generated from an XSL Template on 1/18/2017 11:04:06 AM
		///</remarks>
		public bool LockSingleRecord(ref FEqInsp commonObject, short keyNumber) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			// The buffer is copied back whatever the status, so on failure the object holds
			// whatever the lock call left in the buffer.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// As with multi-record locking, a record in use throws. Only other failures return
			// false.
			if(RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			else return _btrStatus==BtrStatus.NoError;
		}
	}
}
