using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// PrCtrlDALC
    /// </summary>
    public class PrCtrlDALC : _BaseDALC
    {
        private enum eTableIndex : short { GetFirst = -1, PropertyNumber, Troop, TypeOfPropertyDetail, ItemStatus, PartialPieceFlag, FinalAction, DepartmentClassification, CurrentStorageID, FollowUpDate }
        /// <summary>
        /// Initializes a new instance of this
        /// </summary>
        public PrCtrlDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of this
        /// </summary>
        /// <param name="datFileName">Pathname of the dat file to open: </param>
        /// <param name="userId">Current user making modifications: </param>
        /// <param name="enableTimestamp">True if updates add timestamps to the Updated By field: </param>
        /// <param name="accessMode">Determines the systems file sharing ability: </param>
        /// <param name="cacheTimeout">Number of milliseconds to cache the file in "sxxxxxxx.dat board".  Must be 0 or positive: </param>
        /// <param name="systemId">Required for multi-user access only: Id of the machine currently accessing this file</param>
        /// <exception cref="System.IO.IOException">Thrown if file could not be opened due to an error.</exception>
        public PrCtrlDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                                BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (this._btrStatus)
            {
                case BtrStatus.NormalCompletion:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        #region Database Operations

        #region Open/Close/Status

        /// <summary>
        /// Opens the specified Btrieve DAT file.
        /// </summary>
        /// <param name="datFileName">Pathname of the dat file to open</param>
        /// <param name="accessMode">Determines the systems file sharing ability</param>
        /// <param name="cacheTimeout">Number of milliseconds to cache the file in "sxxxxxxx.dat board".  Must be 0 or positive.</param>
        /// <param name="enableTimestamp">True if updates add timestamps to the Updated By field</param>
        /// <param name="userId">Current user making modifications</param>
        /// <param name="systemId">Required for multi-user access only: Id of the machine currently accessing this file</param>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            this._btrStatus = this.OpenFile(datFileName,
                                      accessMode,
                                      cacheTimeout,
                                      enableTimestamp,
                                      userId,
                                      systemId,
                                      45, 53, 38,
                                      -1,
                                      64, 72, 57,
                                      -1);
            return this._btrStatus;
        }
        #endregion

        #region Record Operations

        #region Exists

        /// <summary>
        /// Overloaded.  Same as Get(ref commonObject, keyNumber).  Verifies that the record exists by checking to 
        /// see if the primary key values of each field specified in the commonObject exist in the Data File. 
        /// If a key is not specified, the keyNumber parameter is used to determine which key to use.
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        /// <param name="keyNumber">Key to use for searching the Data File</param>
        public bool Exists(ref PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        #endregion

        #region Get

        /// <summary>
        /// Overloaded.  Performs record search. If a key is not specified, the keyNumber parameter is used to 
        /// determine which key to use.
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        /// <param name="keyNumber">Key to use for searching the Data File</param>
        public bool Get(ref PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NormalCompletion);
        }

        /// <summary>
        /// Overloaded.  Performs a GetEqual operation (B_GET_EQUAL) on the Data File. 
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        /// <param name="keyNumber">Key to use for searching the Data File</param>
        public BtrStatus GetEqual(ref PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            this._btrStatus = this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        /// <summary>
        /// Overloaded.  Performs a GetFirst operation (B_GET_FIRST) on the Data File. 
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        /// <param name="keyNumber">Key to use for searching the Data File</param>
        public BtrStatus GetFirst(ref PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            this._btrStatus = this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        /// <summary>
        /// Overloaded.  Performs a GetGreater operation (B_GET_GREATER) on the Data File. 
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        /// <param name="keyNumber">Key to use for searching the Data File</param>
        public BtrStatus GetGreater(ref PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            this._btrStatus = this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        /// <summary>
        /// Overloaded.  Performs a GetGreaterOrEqual operation (B_GET_GE) on the Data File. 
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        /// <param name="keyNumber">Key to use for searching the Data File</param>
        public BtrStatus GetGreaterOrEqual(ref PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            this._btrStatus = this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        /// <summary>
        /// Overloaded.  Performs a GetLast operation (B_GET_LAST) on the Data File. 
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        /// <param name="keyNumber">Key to use for searching the Data File</param>
        public BtrStatus GetLast(ref PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            this._btrStatus = this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        /// <summary>
        /// Overloaded.  Performs a GetLess operation (B_GET_LESS) on the Data File. 
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        /// <param name="keyNumber">Key to use for searching the Data File</param>
        public BtrStatus GetLess(ref PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            this._btrStatus = this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        /// <summary>
        /// Overloaded.  Performs a GetLessThanOrEqual operation (B_GET_LE) on the Data File. 
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        /// <param name="keyNumber">Key to use for searching the Data File</param>
        public BtrStatus GetLessOrEqual(ref PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            this._btrStatus = this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        /// <summary>
        /// Gets a list of PrCtrl records that match the data in commonObject.
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        /// <param name="keyNumber">Key to use for searching the Data File</param>
        /// <returns>List of PrCtrl objects</returns>
        public List<PrCtrl> GetList(PrCtrl commonObject, short keyNumber)
        {
            if (keyNumber < (short)eTableIndex.GetFirst)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // List to store return values
            var returnObjects = new List<PrCtrl>();
            bool validValue = true;

            // Position for a Get Record operation (all records using key 0)
            if (keyNumber == (short)eTableIndex.GetFirst)
            {
                this._btrStatus = this._datFile.GetFirst((short)eTableIndex.PropertyNumber);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Position for Get Records
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // Read each record
            while (this._btrStatus == BtrStatus.NormalCompletion && validValue)
            {
                using (PrCtrl tempObject = new PrCtrl())
                {
                    tempObject.tRecBuffer = this._datFile.Record.ValueRaw;

                    // Check the key used to find the record,
                    // add only matching records to the list
                    switch (keyNumber)
                    {
                        // Get records based on all values
                        case (short)eTableIndex.GetFirst:
                            returnObjects.Add(this.GetRecordData());
                            break;

                        // Get records based on PropertyNumber
                        case (short)eTableIndex.PropertyNumber:
                            if (tempObject.PropertyNumber.Trim().ToUpper() != commonObject.PropertyNumber.Trim().ToUpper())
                            {
                                validValue = false;
                                break;
                            }
                            returnObjects.Add(this.GetRecordData());

                            break;

                        // Get records based on TroopBarracks
                        case (short)eTableIndex.Troop:
                            if (tempObject.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper())
                            {
								validValue = false;
								break;
                            }
							if (tempObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
							{
								validValue = false;
								break;
							}
							returnObjects.Add(this.GetRecordData());

							break;

                        // Get records based on TypeOfPropertyDetail
                        case (short)eTableIndex.TypeOfPropertyDetail:
                            if (tempObject.TypeOfPropertyDetail.Trim().ToUpper() != commonObject.TypeOfPropertyDetail.Trim().ToUpper())
                            {
                                validValue = false;
                                break;
                            }
                            returnObjects.Add(this.GetRecordData());

                            break;

                        // Get records based on ItemStatus
                        case (short)eTableIndex.ItemStatus:
                            if (tempObject.ItemStatus.Trim().ToUpper() != commonObject.ItemStatus.Trim().ToUpper())
                            {
                                validValue = false;
                                break;
                            }
                            returnObjects.Add(this.GetRecordData());

                            break;

                        // Get records based on PartialPieceFlag
                        case (short)eTableIndex.PartialPieceFlag:
                            if (tempObject.PartialPieceFlag.Trim().ToUpper() != commonObject.PartialPieceFlag.Trim().ToUpper())
                            {
                                validValue = false;
                                break;
                            }
                            returnObjects.Add(this.GetRecordData());

                            break;

                        // Get records based on FinalAction
                        case (short)eTableIndex.FinalAction:
                            if (tempObject.FinalAction.Trim().ToUpper() != commonObject.FinalAction.Trim().ToUpper())
                            {
                                validValue = false;
                                break;
                            }
                            returnObjects.Add(this.GetRecordData());

                            break;

                        // Get records based on DepartmentClassification
                        case (short)eTableIndex.DepartmentClassification:
                            if (tempObject.DepartmentClassification.Trim().ToUpper() != commonObject.DepartmentClassification.Trim().ToUpper())
                            {
                                validValue = false;
                                break;
                            }
                            returnObjects.Add(this.GetRecordData());

                            break;

                        // Get records based on CurrentStorageID
                        case (short)eTableIndex.CurrentStorageID:
                            if (tempObject.CurrentStorageID.Trim().ToUpper() != commonObject.CurrentStorageID.Trim().ToUpper())
                            {
                                validValue = false;
                                break;
                            }
                            returnObjects.Add(this.GetRecordData());

                            break;

                        // Get records based on FollowUpDate
                        case (short)eTableIndex.FollowUpDate:
                            if (tempObject.FollowUpDate.Trim().ToUpper() != commonObject.FollowUpDate.Trim().ToUpper())
                            {
                                validValue = false;
                                break;
                            }
                            returnObjects.Add(this.GetRecordData());

                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Get next record
                if (keyNumber == (short)eTableIndex.GetFirst)
                {
                    this._btrStatus = this._datFile.GetNext((short)eTableIndex.PropertyNumber);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            return returnObjects;
        }

        /// <summary>
        /// Gets next record based on currently selected key.
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        /// <param name="keyNumber">Key to use for searching the Data File</param>
        public BtrStatus GetNext(ref PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            this._btrStatus = this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        /// <summary>
        /// Gets previous record based on key.
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        /// <param name="keyNumber">Key to use for searching the Data File</param>
        public BtrStatus GetPrevious(ref PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            this._btrStatus = this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        /// <summary>
        /// Go to a bookmarked position
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        public BtrStatus GoToBookMark(ref PrCtrl commonObject)
        {
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.NormalCompletion)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return this._btrStatus;
            }
            else
            {
                this._btrStatus = BtrStatus.BookmarkIsNotSet;
                return this._btrStatus;
            }
        }

        /// <summary>
        /// Moves the current record pointer to the first record in the DAT.
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        public BtrStatus StepFirst(ref PrCtrl commonObject)
        {
            this._btrStatus = this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
            return this._btrStatus;
        }

        /// <summary>
        /// Moves the current record pointer to the last record in the DAT.
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        public BtrStatus StepLast(ref PrCtrl commonObject)
        {
            this._btrStatus = this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
            return this._btrStatus;
        }

        /// <summary>
        /// Moves the current record pointer to the next record in the DAT.
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        public BtrStatus StepNext(ref PrCtrl commonObject)
        {
            this._btrStatus = this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
            return this._btrStatus;
        }

        /// <summary>
        /// Moves the current record pointer to the previous record in the DAT.
        /// </summary>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        public BtrStatus StepPrevious(ref PrCtrl commonObject)
        {
            this._btrStatus = this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
            return this._btrStatus;
        }

        /// <summary>
        /// Reads the data for the common object.
        /// </summary>
        /// <returns>PrCtrl Common Object Data</returns>
        private PrCtrl GetRecordData()
        {
            PrCtrl tempCommonObject = new PrCtrl();
            tempCommonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            return tempCommonObject;
        }

        /// <summary>
        /// Performs some operation (as specified in the operation parameter) with keyNumber that requires a 
        /// get response.  These are B_GET_EQUAL, B_GET_FIRST, B_GET_GREATER, B_GET_GE, B_GET_LAST, B_GET_LESS, 
        /// B_GET_LE, B_GET_NEXT, B_GET_PREVIOUS and the step operations.
        /// </summary>
        /// <param name="operation">The type of operation that needs to be performed.  Serves as the Btrieve operation code</param>
        /// <param name="commonObject">Upon success, populates fields with data</param>
        /// <param name="keyNumber">Key to use for searching the Data File</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirst:
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGreater:
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGreaterOrEqual:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLess:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessOrEqual:
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetNext:
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GetPrevious:
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.StepFirst:
                    this._btrStatus = this._datFile.StepFirst();
                    break;

                case BtrOpCode.StepLast:
                    this._btrStatus = this._datFile.StepLast();
                    break;

                case BtrOpCode.StepNext:
                    this._btrStatus = this._datFile.StepNext();
                    break;

                case BtrOpCode.StepPrevious:
                    this._btrStatus = this._datFile.StepPrevious();
                    break;
            }

            if (this._btrStatus == BtrStatus.NormalCompletion)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return this._btrStatus;
        }
        #endregion

        #region Delete

        /// <summary>
        /// Deletes the record only if it exists.  If the record does not exist, then the record is not deleted
        /// and false is returned.  If no key is specified, keyNumber is used.
        /// </summary>
        /// <param name="commonObject">Populated object to be deleted</param>
        /// <param name="keyNumber">Key to use for searching the Data File</param>
        public bool Delete(PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.NormalCompletion)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        #endregion

        #region Insert

        /// <summary>
        /// Inserts a record object into the Data File.  If successful, the Common Object will contain values for fields 
        /// that have defaults or are AutoIncrements.
        /// </summary>
        /// <param name="commonObject"></param>
        public BtrStatus Insert(ref PrCtrl commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();

            // Refresh the record's new database values
            if (this._btrStatus == BtrStatus.NormalCompletion)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }
        #endregion

        #region InsertOrUpdate

        /// <summary>
        /// If the record exists, then update the record.  If the record does not exist, insert a new
        /// record into the database.
        /// </summary>
        /// <param name="commonObject">Populated object to save</param>
        public bool InsertOrUpdate(PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            PrCtrl tempObject = new PrCtrl();
            tempObject.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref tempObject, keyNumber))
            {
                return this.Update(ref commonObject) == BtrStatus.NormalCompletion;
            }
            else
                return this.Insert(ref commonObject) == BtrStatus.NormalCompletion;
        }
        #endregion

        #region SaveAndLock
        /// <summary>
        /// Saves any changes to the common object.  If the record did not exist, then it is inserted and locked for editing.
        /// </summary>
        /// <param name="commonObject">Populated object to save</param>
        /// <param name="keyNumber">Key to use when loading the record for editing</param>
        public BtrStatus SaveAndLockMulti(PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Saves any changes to the common object.  If the record did not exist, then it is inserted and locked for editing.
        /// </summary>
        /// <param name="commonObject">Populated object to save</param>
        /// <param name="keyNumber">Key to use when loading the record for editing</param>
        public BtrStatus SaveAndLockSingle(PrCtrl commonObject, short keyNumber = (short)eTableIndex.PropertyNumber)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        #endregion

        #region Update

        /// <summary>
        /// Updates a record.  This function can only update a record previously read when it was locked for editing.  
        /// Updating a record is a process that is separate from inserting a new record or locking the existing records 
        /// in a file.
        /// </summary>
        /// <param name="commonObject">Populated object to save</param>
        public BtrStatus Update(ref PrCtrl commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord(-1);

            // Refresh the record's new database values
            if (this._btrStatus == BtrStatus.NormalCompletion)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }
        #endregion

        #region Support Methods

        /// <summary>
        /// Saves any changes to the common object.  If the last operation succeeded, the record is updated.  If not, it is inserted.
        /// </summary>
        /// <param name="commonObject">Populated object to save</param>
        /// <param name="keyNumber">Key to use when loading the record for editing</param>
        private BtrStatus Save(PrCtrl commonObject, 
                            short keyNumber = (short)eTableIndex.PropertyNumber, 
                            BtrOpCode lockType = BtrOpCode.None)
        {
            if (lockType != BtrOpCode.None &&
                lockType != BtrOpCode.LockSingle &&
                lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (this._btrStatus == BtrStatus.NormalCompletion) // Record exists
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else // Record does not exist
            {
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.NormalCompletion)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;

                        default:
                            break;
                    }
                }

            }

            return this._btrStatus;
        }

        #endregion

        #region Record Locking
        /// <summary>
        /// Multi record locks the current record
        /// </summary>
        /// <param name="commonObject">Populated object to lock</param>
        /// <param name="keyNumber">Key to use when loading the record for editing</param>
        public bool LockMultiRecord(ref PrCtrl commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.NormalCompletion);
        }

        /// <summary>
        /// Single record locks the current record
        /// </summary>
        /// <param name="commonObject">Populated object to lock</param>
        /// <param name="keyNumber">Key to use when loading the record for editing</param>
        public bool LockSingleRecord(ref PrCtrl commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.NormalCompletion);
        }
        #endregion

        #endregion
        #endregion
    }
}
