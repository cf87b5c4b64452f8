using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for Comisary records. Each call passes the object's record buffer to the file
    /// and, on a read, copies the result back. The instance keeps one file position and one last
    /// status, shared by all of its methods, so calls on one instance must come in the intended
    /// order.
    /// </summary>
    public class ComisaryDALC : _BaseDALC
    {

        /// <summary>
        /// Creates a new instance of this DAL class.
        /// </summary>
        public ComisaryDALC(): base()
        {
        }

        /// <summary>
        /// Creates and initializes a new instance of this DAL class.
        /// </summary>
        /// <param name="datFileName">Name of the associated DAT file to manage.</param>
        /// <param name="userId">Windows User Name (4 Characters)</param>
        /// <param name="enableTimestamp">Enable Time stamp</param> 
        /// <param name="accessMode">Default access mode to the associated file to manage.</param>
        /// <param name="cacheTimeout">Default cache timeout (in ms) for the associated file to manage.</param>
        /// <param name="systemId">System ID (3 Characters)</param>
        public ComisaryDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") : base()
        {
            // OpenFile here resolves to this class's version, which stores its status in
            // _btrStatus for the check below.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            //Throw exception if error.
            switch (_btrStatus)
            {
                case BtrStatus.Okay:
                    // No exceptions need to be thrown.
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // Any status other than Okay or FileNotFound is reported as an IOException
                    // carrying the status in its message.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        
        /// <summary>
        /// Opens the DAT file associated with this instance of the DALC.
        /// </summary>
        /// <param name="datFileName">Name of the associated DAT file to manage.</param>
        /// <param name="accessMode">Default access mode to the associated file to manage.</param>
        /// <param name="cacheTimeout">Default cache timeout (in ms) for the associated file to manage.</param>
        /// <param name="enableTimestamp">Enable Time stamp</param> 
        /// <param name="userId">Windows User Name (4 Characters)</param>
        /// <param name="systemId">System ID (3 Characters)</param>
        public new BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, since the constructor reads it
            // after the call.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 208, 216, 220, -1, 101, 227, 94, -1);
            return _btrStatus;
        }

        
        /// <summary>
        /// Checks if a record exists in the Data file.
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <param name="keyNumber">Zero Based.</param>
        public bool Exists(ref Comisary commonObject, short keyNumber = 0)
        {
            // Exists is a full GetEqual. It moves the file position and overwrites commonObject
            // with the found record, or clears it when no record matches. Delete and
            // InsertOrUpdate depend on that position.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get's Record Specified by Unique Key (if applicable).
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <param name="keyNumber">Zero Based.</param>
        /// <returns>TRUE if successful, FALSE on failure.</returns>
        public bool Get(ref Comisary commonObject, short keyNumber = 0)
        {
            // Only Okay counts as success. Not found and every other status return false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay);
        }
        

        /// <summary>
        /// Get's Record Specified by Unique Key (if applicable).
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <param name="keyNumber">Zero Based.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus GetEqual(ref Comisary commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get's first Record Specified in the Record File.
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <param name="keyNumber">Zero Based.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus GetFirst(ref Comisary commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get's Greater Record Specified in the Record File (based on keyNumber sort sequence).
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <param name="keyNumber">Zero Based.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus GetGreater(ref Comisary commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get's Greater or Equal Record Specified in the Record File (based on keyNumber sort sequence).
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <param name="keyNumber">Zero Based.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus GetGreaterOrEqual(ref Comisary commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get's Last Record Specified in the Record File.
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <param name="keyNumber">Zero Based.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus GetLast(ref Comisary commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get's Less Record Specified in the Record File (based on keyNumber sort sequence).
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <param name="keyNumber">Zero Based.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus GetLess(ref Comisary commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get's Less or Equal Record Specified in the Record File (based on keyNumber sort sequence).
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <param name="keyNumber">Zero Based.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus GetLessOrEqual(ref Comisary commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Creates a list of common objects that match the commonObject parameter's non-null data values.  Use sparingly, can be slow on large datasets.
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <param name="keyNumber">KeyNumber</param>
        /// <returns>List array of common objects (or subclass) that match the parameters specified.</returns>
        public List<Comisary> GetList(Comisary commonObject, short keyNumber)
        {
            // Only -1 and 0 to 5 are handled. A key above 5 throws at the switch, but only once a
            // first record has been read; if that first read fails, an empty list is returned
            // instead.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<Comisary> objList = new List<Comisary>();
            bool doesRecordMatch = true;

            // keyNumber -1 lists every record in key 0 order with no filtering. commonObject is
            // only read, and may only be null, in this case.
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                // The search values are placed in the record buffer so GetGreaterOrEqual lands on
                // the first record whose key is at or after them. Records sharing a key value sit
                // together in key order, so the loop can stop at the first record whose key fields
                // differ.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
   
            // The loop ends on the first non-Okay status, such as end of file, or on the first
            // record that fails to match. The list holds what was collected up to then.
            while (_btrStatus == BtrStatus.Okay && doesRecordMatch)
            {
                // recData serves only for comparison. The object added to the list is built
                // separately by GetRecordData from the same buffer.
                using (Comisary recData = new Comisary())
                {
                    recData.tRecBuffer = _datFile.Record.ValueRaw;

                    // A break inside a case leaves this switch, not the while loop. The scan ends
                    // only through doesRecordMatch or the status.
                    switch (keyNumber)
                    {
                        case -1:
                            objList.Add(GetRecordData());
                            break;

                        //==================================================================
                        // COMISARY FILE - KEY: ComNum   + SSN         
                        //==================================================================
                        case 0:
                            // Fields are compared trimmed and upper-cased, so padding and letter
                            // case do not affect a match.
                            if (recData.ComNum.Trim().ToUpper() == commonObject.ComNum.Trim().ToUpper())
                            {
                                objList.Add(GetRecordData());
                            }
                            else
                                doesRecordMatch = false;
                            break;

                        //==================================================================
                        // COMISARY FILE - KEY: SSN      
                        //==================================================================
                        case 1:
                            if (recData.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                objList.Add(GetRecordData());
                            }
                            else
                                doesRecordMatch = false;
                            break;

                        //==================================================================
                        // COMISARY FILE - KEY: Troop    + Barracks    + TransactionDate        
                        //==================================================================
                        case 2:
                            // Barracks and TransactionDate are optional here, and an empty value
                            // matches any record. For example, Troop "A" with both empty lists all
                            // of troop A, while adding Barracks "2" stops at the first record from
                            // another barracks.
                            if (recData.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                if ((recData.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Barracks.Trim())))
                                { doesRecordMatch = false; break; }
                                if ((recData.TransactionDate.Trim().ToUpper() != commonObject.TransactionDate.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.TransactionDate.Trim())))
                                { doesRecordMatch = false; break; }

                                objList.Add(GetRecordData());
                            }
                            else
                                doesRecordMatch = false;
                            break;

                        //==================================================================
                        // COMISARY FILE - KEY: TransactionDate      
                        //==================================================================
                        case 3:
                            if (recData.TransactionDate.Trim().ToUpper() == commonObject.TransactionDate.Trim().ToUpper())
                            {
                                objList.Add(GetRecordData());
                            }
                            else
                                doesRecordMatch = false;
                            break;

                        //==================================================================
                        // COMISARY FILE - KEY: SSN      + TotalRecY   
                        //==================================================================
                        case 4:
                            if (recData.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                // An empty TotalRecY matches any record for the SSN.
                                if ((recData.TotalRecY.Trim().ToUpper() != commonObject.TotalRecY.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.TotalRecY.Trim())))
                                { doesRecordMatch = false; break; }

                                objList.Add(GetRecordData());

                            }
                            else
                                doesRecordMatch = false;
                            break;

                        //==================================================================
                        // COMISARY FILE - KEY: InCustodyTotalRecY      
                        //==================================================================
                        case 5:
                            if (recData.InCustodyTotalRecY.Trim().ToUpper() == commonObject.InCustodyTotalRecY.Trim().ToUpper())
                            {
                                objList.Add(GetRecordData());
                            }
                            else
                                doesRecordMatch = false;
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The scan continues on the same key so records come back in that key's order; -1
                // walks key 0.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            return objList;
        }

        /// <summary>
        /// Get's Next Record Specified based on keyNumber Sort Key
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <param name="keyNumber">Zero Based.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus GetNext(ref Comisary commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get's Previous Record Specified based on keyNumber Sort Key
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <param name="keyNumber">Zero Based.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus GetPrevious(ref Comisary commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Recalls the DAL object's bookmarked record.
        /// </summary>
        /// <param name="commonObject">Common Data Object with Data Updates.</param>
        public BtrStatus GoToBookMark(ref Comisary commonObject)
        {
            // Without a bookmark, the status is set to BookmarkNotSet and commonObject is left
            // untouched. A failed GetDirect clears it, as the other reads do.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Okay)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.BookmarkNotSet;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Get's first Record Specified in the Record File.
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus StepFirst(ref Comisary commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Get's Last Record Specified in the Record File.
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus StepLast(ref Comisary commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        
        /// <summary>
        /// Get's next physical Record Specified.
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus StepNext(ref Comisary commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Get's previous physical Record Specified.
        /// </summary>
        /// <param name="commonObject">Common Data Object with Key Value Defined.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus StepPrevious(ref Comisary commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #region Helper Methods

        /// <summary>
        /// Extracts data from the DAT file into a DataRecord.
        /// </summary>
        /// <returns>A copy of the DataRecord.</returns>
        private Comisary GetRecordData()
        {
            Comisary data = new Comisary();
            data.tRecBuffer = _datFile.Record.ValueRaw;
            return data;
        }

        /// <summary>
        /// Executes a generic get operation.
        /// </summary>
        /// <param name="operation">Which get operation to execute.</param>
        /// <param name="commonObject">Common object with key data, and will be populated on a successful read.</param>
        /// <param name="keyNumber">Which key number to use in the read.</param>
        /// <returns>The Btrieve status from the read operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Comisary commonObject, short keyNumber = 0)
        {
            // The caller's data is loaded first so the Get operations search on its key values.
            // The Step operations move by physical position and ignore both the key values and
            // keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation with no case here leaves _btrStatus as set by the previous call.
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

            // On any failure, including not found or end of file, commonObject is cleared. A
            // caller that needs its search values after a miss must keep its own copy.
            if (_btrStatus == BtrStatus.Okay)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        #endregion

        #region Write Methods

        /// <summary>
        /// Deletes the current DataRecord.
        /// </summary>
        public bool Delete(Comisary commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast acts on the current position, which is the record the GetEqual inside
                // Exists just found. No other operation on this file may run between the two
                // calls.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Okay)
                    return true;
                else
                    return false;

            }//end of record delete
            else { return false; }
        }

        /// <summary>
        /// Insert's new Record Specified
        /// </summary>
        /// <param name="commonObject">Common Data Object with Required Fields Set.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus Insert(ref Comisary commonObject)
        {
            // Insert and Update copy the buffer back only on success. On failure commonObject
            // keeps the caller's data, unlike the Get operations, which clear it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Okay)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Inserts or Updates a record in the Record File.
        /// </summary>
        /// <param name="commonObject">Common Data Object with Data Updates.</param>
        /// <param name="keyNumber">Zero Based.</param>
        /// <returns>TRUE if Successful, FALSE if not.</returns>
        public bool InsertOrUpdate(Comisary commonObject, short keyNumber = 0)
        {
            // tempObj is filled before Exists runs, because Exists replaces commonObject's data
            // with the stored record on a hit and clears it on a miss. The caller's new values are
            // then saved from tempObj, and Update relies on the position that Exists just set.
            Comisary tempObj = new Comisary();
            tempObj.tRecBuffer = commonObject.tRecBuffer;

            //** Does record exist in the file?
            if (Exists(ref commonObject, keyNumber))
            {
                //** Yes, attempt an update.
                return (Update(ref tempObj) == BtrStatus.Okay);
            }
            else
            {
                //** No, attempt an insert.
                return (Insert(ref tempObj) == BtrStatus.Okay);
            }
        }

        /// <summary>
        /// Attempts to Save (Insert/Update)  and Lock in 'Final Mode' - 400 (BTRIEVE LOCK Read/Write).
        /// </summary>
        /// <param name="commonObject">Common Data Object with Updated Data</param>
        /// <param name="keyNumber">Key Number (ZERO based)</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(Comisary commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiNoWaitLock);
        }

        /// <summary>
        /// Attempts to Save (Insert/Update)  and Lock in 'Intermediate Mode' - 200 (BTRIEVE UPDATE READ).
        /// </summary>
        /// <param name="commonObject">Common Data Object with Updated Data</param>
        /// <param name="keyNumber">Key Number (ZERO based)</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(Comisary commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        /// <summary>
        /// Updates a record in the File
        /// </summary>
        /// <param name="commonObject">Common Data Object with Data Updates.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus Update(ref Comisary commonObject)
        {
            // UpdateRecord acts on the current position, so a successful read of the same record
            // must come before this call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Okay)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Saves Record (Inserts or Updates) and Locks based on Btrieve operator specified
        /// </summary>
        /// <param name="commonObject">Common Data Object with Updated Data</param>
        /// <param name="keyNumber">Key Number (ZERO based)</param>
        /// <param name="lockType">200 or 400 to lock record, -1 for no lock</param>
        /// <returns></returns>
        private BtrStatus Save(Comisary commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            //-- Validate parameters passed in.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleNoWaitLock && lockType != BtrOpCode.MultiNoWaitLock)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert is made from _btrStatus left by the last
            // operation on this instance, not from a lookup here. A successful read just before
            // Save both selects the update and sets the position that UpdateRecord acts on; after
            // any failed call, Save inserts.
            if (_btrStatus == BtrStatus.Okay)
                _btrStatus = _datFile.UpdateRecord();
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Okay)
                {
                    // Locking happens only on the insert path, and an updated record is left
                    // unlocked. lockType None matches no case, so the insert stands without a
                    // lock.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            // The lock call overwrites _btrStatus, so Save then returns the lock's
                            // status rather than the insert's. A lock conflict surfaces as a
                            // RecordLockedException out of Save.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiNoWaitLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks a record in Multi-User (Final) Mode (Read/Write).
        /// </summary>
        public bool LockMultiRecord(ref Comisary commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status, so commonObject is not cleared on a
            // failed lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock conflict is thrown as RecordLockedException, and any other failure returns
            // false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            else
                return _btrStatus == BtrStatus.Okay;
        }

        /// <summary>
        /// Locks a record in Single-User (Read-Only) Mode.
        /// </summary>
        public bool LockSingleRecord(ref Comisary commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            else
                return _btrStatus == BtrStatus.Okay;
        }

        #endregion

    }
}
