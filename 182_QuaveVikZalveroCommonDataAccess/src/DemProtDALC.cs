using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Class for Demogaphic Protocol Data Access.
    /// </summary>
    public class DemProtDALC : _BaseDALC
    {
        #region Constructors
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public DemProtDALC()
        {
        }

        /// <summary>
        /// Keyed Constructor.
        /// </summary>
        /// <param name="datFileName">Name of the .DAT file to open and process.</param>
        public DemProtDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The constructor declares userId and enableTimestamp in a different order from
            // OpenFile. The arguments are passed here in OpenFile's order.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile has stored the open status in _btrStatus. Any status other than OK throws,
            // so a constructed instance always has the file open.
            switch (_btrStatus)
            {
                case BtrStatus.OK: break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        #region Access Methods

        /// <summary>
        /// Open method for DemProt DALC.
        /// </summary>
        /// <param name="datFileName">Name of the .DAT file to open.</param>
        /// <returns>Data file Status.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, because the keyed constructor
            // and Save both read it afterwards.
            _btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 127, 135, 139, -1, 146, 154, 158, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Exists method for DemProt DALC.
        /// <para/>Determines if a record retrieved by an equal method using the specified index.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>True if successful, otherwise false.</returns>
        public bool Exists(ref DemProt commonObject, short keyNumber = 0)
        {
            // Exists is a full GetEqual. On a hit it loads the stored record into commonObject and
            // sets the file position, and on a miss it clears commonObject.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get method for DemProt DALC.
        /// <para/>Retrieves a record which matches the specified index.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>True if successful, otherwise false.</returns>
        public bool Get(ref DemProt commonObject, short keyNumber = 0)
        {
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.OK;
        }

        /// <summary>
        /// Equal method for DemProt DALC.
        /// <para/>Retrieves a record which matches the specified index.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus GetEqual(ref DemProt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// First method for DemProt DALC.
        /// <para/>Retrieves a record based on the first key in the data file.
        /// <para/>keyNumber = -1 is typically First.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus GetFirst(ref DemProt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Greater method for DemProt DALC.
        /// <para/>Retrieves a record which matches the specified index.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus GetGreater(ref DemProt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Greater Or Equal method for DemProt DALC.
        /// <para/>Retrieves a record which matches the specified index.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus GetGreaterOrEqual(ref DemProt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Last method for DemProt DALC.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus GetLast(ref DemProt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Less method for DemProt DALC.
        /// <para/>Retrieves a record which matches the specified index.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus GetLess(ref DemProt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Less Or Equal method for DemProt DALC.
        /// <para/>Retrieves a record which matches the specified index.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus GetLessOrEqual(ref DemProt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetList method for DemProt DALC.
        /// <para/>Retrieves a list of records which match the specified index and parameters. 
        /// <para/>The list will always contain data based on the keyNumber specified.
        /// <param name="keyNumber">
        /// <para/> -1 - returns all available records, ignores "commonObject".
        /// <para/> 0 - returns all available records by Agency Code, matching commonObject.AgencyCode.
        /// <para/> 1 - returns all available records by Modified Date and Modified Time, matching commonObject.Modified Date and commonObject.Modified Time if Modified Time is not specified.
        /// </param>
        /// <param name="commonObject">DemProt Object.</param>
        /// </summary>
        /// <returns>List of records according to the index and other parameters specified.</returns>
        public List<DemProt> GetList(DemProt commonObject, short keyNumber)
        {
            // Values below -1 are rejected before any file access.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<DemProt> list = new List<DemProt>();
            bool valid = true;

            // Position the cursor
            if (keyNumber == -1)
            {
                // Key -1 is not a driver key. The full listing walks key 0 from its first record.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // commonObject is needed only for key filtering, and the full listing never reads
                // it.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's key values are placed in the driver buffer, so GetGreaterOrEqual
                // starts at the first record at or after them on keyNumber.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Retrieve the data until we hit eof or invalid or not found
            while (_btrStatus == BtrStatus.OK && valid)
            {
                using (DemProt tEntity = new DemProt())
                {
                    // tEntity is used only to read the key fields for the filters. The object
                    // added to the list comes from GetRecordData.
                    tEntity.tRecBuffer = _datFile.Record.ValueRaw;

                    // A keyNumber above 1 is rejected only here, inside the loop, so it throws
                    // only when the positioning call succeeded. With an empty file, or with
                    // nothing at or after the key, the method returns an empty list instead.
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(this.GetRecordData());
                            break;
                        case 0:
                            // Key 0 is walked in key order from the caller's agency onward, so the
                            // first record with another agency ends the run. Leading and trailing
                            // spaces and letter case are ignored in the comparison.
                            if ((tEntity.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper()))
                            {
                                // When a ProtocolID is given, the first record of the agency with
                                // a different protocol ends the whole listing. Only the unbroken
                                // run of matching protocols from the start position is returned. A
                                // blank ProtocolID lists every record of the agency.
                                if (tEntity.ProtocolID.Trim().ToUpper() != commonObject.ProtocolID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ProtocolID.Trim()))
                                {
                                    valid = false;
                                    // This break leaves only the switch. The loop still makes one
                                    // more GetNext and then stops on valid.
                                    break;
                                }
                                list.Add(this.GetRecordData());
                            }
                            else
                            {
                                valid = false;
                            }
                            break;
                        case 1:
                            // This follows the same run rule as key 0, on ModifiedDate, with
                            // ModifiedTime as the optional second filter. A blank ModifiedTime
                            // lists every record of that date.
                            if ((tEntity.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper()))
                            {
                                if (tEntity.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    valid = false;
                                    break;
                                }
                                list.Add(this.GetRecordData());
                            }
                            else
                            {
                                valid = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }

                    // The next record is fetched on the same key the listing was positioned on,
                    // which is key 0 for the full listing.
                    if (keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext(0);
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Next method for DemProt DALC.
        /// <para/>Retrieves a record based on the retrieval position set and other parameters.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus GetNext(ref DemProt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Previous method for DemProt DALC.
        /// <para/>Retrieves a record based on the retrieval position set and other parameters.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus GetPrevious(ref DemProt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        
        /// <summary>
        /// GoTo Bookmark method for DemProt DALC.
        /// <para/>Retrieves the bookmarked record directly.
        /// <para/><see cref="QuaveVik.Zalvero.Database.BaseDATFile.Bookmark"/> Member.
        /// <para/>Matches ApplyBookmark, because we don't want to mess with two pointers.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus GoToBookMark(ref DemProt commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OK)
                {
                    // The found record replaces the caller's buffer. On failure the buffer is
                    // cleared below, the same as the other get methods.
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
                // No driver call is made without a bookmark, and commonObject is left as it was.
                // The status is still stored, because Save reads _btrStatus to choose between
                // update and insert.
                _btrStatus = BtrStatus.InvalidPosition;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Step First method for DemProt DALC.
        /// <para/>Retrieves a record based on the first key in the data file.
        /// <para/>This function should only be necessary in remarkably few cases (if any).
        /// <para/>It is strongly recommended that you consider using another means to retrieve information.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus StepFirst(ref DemProt commonObject)
        {
            // The Step methods always pass key 0 and do not follow key order.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Step Last method for DemProt DALC.
        /// <para/>Retrieves a record based on the first key in the data file.
        /// <para/>This function should only be necessary in remarkably few cases (if any).
        /// <para/>It is strongly recommended that you consider using another means to retrieve information.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus StepLast(ref DemProt commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// StepNext method for DemProt DALC.
        /// <para/>Retrieves a record based on the retrieval position set and other parameters.
        /// <para/>This function should only be necessary in remarkably few cases (if any).
        /// <para/>It is strongly recommended that you consider using another means to retrieve information.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus StepNext(ref DemProt commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// StepPrevious method for DemProt DALC.
        /// <para/>Retrieves a record based on the retrieval position set and other parameters.
        /// <para/>This function should only be necessary in remarkably few cases (if any).
        /// <para/>It is strongly recommended that you consider using another means to retrieve information.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus StepPrevious(ref DemProt commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the data in the current record buffer and returns it in the correct format for a DemProt object.
        /// </summary>
        /// <returns>DemProt Object.</returns>
        private DemProt GetRecordData()
        {
            // The record is taken from the driver buffer as left by the last successful get, so
            // this must be called before the next driver operation moves it.
            DemProt tEntity = new DemProt();
            // Retrieve data from data file
            tEntity.tRecBuffer = _datFile.Record.ValueRaw;

            // Return Data Type
            return tEntity;
        }

        /// <summary>
        /// Executes the specified Btrieve Get Operation and updates commonObject with data in the record buffer.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <param name="operation">Btrieve Operation to perform.</param>
        /// <returns>Btrieve Operation Status.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DemProt commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so its key values are present for the Equal,
            // Greater and Less lookups. The Step operations are called without keyNumber.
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
                case BtrOpCode.GetGreaterThanOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessThanOrEqual:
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
                default: break;
            }
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // After any failed get the caller's object is cleared, so the key values it held
                // must be set again before retrying with another operation.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        #endregion

        #region Edit Methods

        /// <summary>
        /// Delete method for DemProt DALC. Note: Access mode must not be set to ReadOnly).
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>True if successful, otherwise false.</returns>
        public bool Delete(DemProt commonObject, short keyNumber = 0)
        {
            // A missing record and a failed delete both return false, and _btrStatus tells them
            // apart. On a miss, Exists has also cleared commonObject.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // DeleteLast runs only after Exists has positioned on the matching record through
                // GetEqual.
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.OK)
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
        /// Insert method for DemProt DALC. Note: Access mode must not be set to ReadOnly).
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus Insert(ref DemProt commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.OK)
            {
                // On success the object takes the record back from the driver. On failure it keeps
                // the caller's values and is not cleared, unlike the get methods.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// InsertOrUpdate method for DemProt DALC.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <returns>True if successful insert/update, otherwise false.</returns>
        public bool InsertOrUpdate(DemProt commonObject, short keyNumber = 0)
        {
            // updateable is the object actually written, so the insert or update result lands
            // there and not in commonObject.
            DemProt updateable = new DemProt();
            // Exists below rewrites commonObject's buffer with the stored record on a hit and
            // clears it on a miss. The values to write are therefore taken into updateable first.
            // commonObject is not refreshed after the write.
            updateable.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref commonObject, keyNumber))
            {
                #region Update
                // Update writes at the current position, which the GetEqual inside Exists has just
                // set to the matching record.
                _btrStatus = this.Update(ref updateable);
                if (_btrStatus == BtrStatus.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
                #endregion
            }
            else
            {
                #region Insert .. Safe to Insert

                _btrStatus = this.Insert(ref updateable);
                if (_btrStatus == BtrStatus.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
                #endregion
            }
        }

        /// <summary>
        /// Save and Lock Multi method for DemProt DALC. Retrieves a multi locked record matching the commonObject key on success into commonObject.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus SaveAndLockMulti(DemProt commonObject, short keyNumber = 0)
        {
            // This goes through Save, so whether it updates or inserts depends on the status left
            // by the previous operation on this instance.
            return Save(commonObject, keyNumber, BtrOpCode.UpdateOrLockMulti);
        }

        /// <summary>
        /// Save and Lock Single method for DemProt DALC. Retrieves a single locked record matching the commonObject key on success into commonObject.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus SaveAndLockSingle(DemProt commonObject, short keyNumber = 0)
        {
            // Same rule as SaveAndLockMulti, with a single-record lock after an insert.
            return Save(commonObject, keyNumber, BtrOpCode.UpdateOrLockSingle);
        }

        /// <summary>
        /// Update method for DemProt DALC. Note: Access mode must not be set to ReadOnly).
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <returns>Btrieve Operation Status.</returns>
        public BtrStatus Update(ref DemProt commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.OK)
            {
                // On success the object takes back the record as the driver holds it after the
                // update. On failure the caller's values are kept.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Save method for DemProt DALC. Note: Access mode must not be set to ReadOnly). Retrieves a locked record matching the commonObject key on success into commonObject.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>Btrieve Operation Status.</returns>
        private BtrStatus Save(DemProt commonObject, short keyNumber = 0,
            BtrOpCode lockType=BtrOpCode.Invalid)
        {
            // Invalid means save without locking. Any other opcode is rejected before the buffer
            // or the status is touched.
            if ((lockType != BtrOpCode.Invalid) &&
                (lockType != BtrOpCode.UpdateOrLockSingle) &&
                (lockType != BtrOpCode.UpdateOrLockMulti))
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save picks update or insert from the status left by the previous operation on this
            // instance, and does no lookup of its own. An OK status updates the record at the
            // current position, and any other status inserts. To update, a successful get on the
            // same record must come just before this call.
            if (_btrStatus == BtrStatus.OK)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.OK)
                {
                    // A lock is requested only after a successful insert. The update branch
                    // returns its status without locking.
                    switch (lockType)
                    {
                        case BtrOpCode.UpdateOrLockSingle:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.UpdateOrLockMulti:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default: break;
                    }
                }
            }
            return _btrStatus;
        }


        /// <summary>
        /// Multi Locks a record and retrieves it.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>Retuns success status..</returns>
        public bool LockMultiRecord(ref DemProt commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, and before the lock check, so
            // commonObject holds what the driver left even when the exception is thrown.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file in use elsewhere surfaces as RecordLockedException rather than a
            // false return. False means any other failed status.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.OK;
        }

        /// <summary>
        /// Single locks a record and retrieves it.
        /// </summary>
        /// <param name="commonObject">DemProt Object.</param>
        /// <param name="keyNumber">Key to use.</param>
        /// <returns>Retuns success status..</returns>
        public bool LockSingleRecord(ref DemProt commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back before the lock check, so commonObject reflects the driver
            // buffer even when the exception below is thrown.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file in use elsewhere throws RecordLockedException. Every other failure
            // returns false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.OK;
        }
        #endregion


    }
}
