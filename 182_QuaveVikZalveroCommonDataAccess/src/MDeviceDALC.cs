using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Interacts with the DAT file associated with the MDevice common object
    /// </summary>
    public class MDeviceDALC : _BaseDALC
    {

        #region " Public Functions "

        #region " Constructors "

        /// <summary>
        /// Instantiate an MDeviceDALC object
        /// </summary>
        public MDeviceDALC(): base()
        { 
        }

        /// <summary>
        /// Instantiate and open an MDeviceDALC object for subsequent btrieve operations
        /// </summary>
        public MDeviceDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            //Open the Btrieve file
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            //Check for opening errors.  Throw on file not found, or non-zero return (implying all other possible errors).
            switch (_btrStatus)
            {
                //Success 
                case BtrStatus.Ok:
                    // Any status other than Ok leaves the object unusable, so construction fails
                    // rather than returning a half-opened object.
                    break;

                //File was not found
                case BtrStatus.FileNotFound:
                    // A missing file is reported separately from other open failures, so callers
                    // can tell the two apart.
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

                //All other errors
                default:
                    // The Btrieve status is put into the message because it is the only detail
                    // kept about why the open failed.
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                    _btrStatus.ToString() + "'");
            }
        }

        #endregion " Constructors "

        #region " File Functions "

        /// <summary>
        /// Open a Btrieve file.
        /// </summary>
        /// <param name="datFileName">Name of the file to open</param>
        /// <param name="accessMode">Index access mode</param>
        /// <param name="cacheTimeout">Allocation for memory cache timeout (<![CDATA[<]]> 0 = no caching)</param>
        /// <param name="enableTimestamp">Set to true to have the DAMOS table record inserted/updated with date/time</param>
        /// <param name="userId">This value is entered in the U_ID field of the DAMOS table of the record.  (optional)</param>
        /// <param name="systemId">This value is entered in the SYS_ID field of the DAMOS table of the record.  (optional)</param>
        /// <returns>BtrStatus Code</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode),
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus so the constructor can check it. A Save called
            // straight after opening also reads this status.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
                223, 231, 235, -1, 242, 
                    250, 254, -1);

            //Return status
            return _btrStatus;
        }

        #endregion " File Functions "

        #region " BTRIEVE Get Operation Functions "

        /// <summary>
        /// Returns Boolean value of true if an anologous record for this table exists in the specified
        /// keyNumber index.  commonObject must be populated with key values related to the specified
        /// keyNumber and will be populated with the resultant record on a successful retrieve.  
        /// </summary>
        /// <param name="commonObject">On Success, populated with record</param>
        /// <param name="keyNumber">The index to use for this Get operation</param>
        /// <returns>Boolean (True = Record Exists, false = record doesn't exist)</returns>
        public bool Exists(ref MDevice commonObject, short keyNumber = 0) 
        {
            // Exists is Get under another name; it overwrites or clears commonObject the same way.
            return (this.Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Returns true if record exists, otherwise false.  This method is the equivalent of GetEqual, and returns true
        /// if record exists, otherwise false.
        /// </summary>
        /// <param name="commonObject">commonObject must be populated with key values related to the specified
        /// keyNumber and will be populated with the resultant record on a successful retrieve.  </param>
        /// <param name="keyNumber">The index to use for this Get operation</param>
        public bool Get(ref MDevice commonObject, short keyNumber = 0)
        {
            // Every status other than Ok counts as not found, including errors such as a locked
            // file.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Performs a Get Equal btrieve operation
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <param name="keyNumber">Key number to use in BTRIEVE Get operation</param>
        /// <returns>BtrStatus from BTRIEVE Get Record operation</returns>
        public BtrStatus GetEqual(ref MDevice commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Get First btrieve operation
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <param name="keyNumber">Key number to use in BTRIEVE Get operation</param>
        /// <returns>BtrStatus from BTRIEVE Get Record operation</returns>
        public BtrStatus GetFirst(ref MDevice commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Get Greater Than btrieve operation
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <param name="keyNumber">Key number to use in BTRIEVE Get operation</param>
        /// <returns>BtrStatus from BTRIEVE Get Record operation</returns>
        public BtrStatus GetGreater(ref MDevice commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Get Greater Than or Equal To btrieve operation
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <param name="keyNumber">Key number to use in BTRIEVE Get operation</param>
        /// <returns>BtrStatus from BTRIEVE Get Record operation</returns>
        public BtrStatus GetGreaterOrEqual(ref MDevice commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Get Last btrieve operation
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <param name="keyNumber">Key number to use in BTRIEVE Get operation</param>
        /// <returns>BtrStatus from BTRIEVE Get Record operation</returns>
        public BtrStatus GetLast(ref MDevice commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Get Less Than btrieve operation
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <param name="keyNumber">Key number to use in BTRIEVE Get operation</param>
        /// <returns>BtrStatus from BTRIEVE Get Record operation</returns>
        public BtrStatus GetLess(ref MDevice commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Get Less Than or Equal To btrieve operation
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <param name="keyNumber">Key number to use in BTRIEVE Get operation</param>
        /// <returns>BtrStatus from BTRIEVE Get Record operation</returns>
        public BtrStatus GetLessOrEqual(ref MDevice commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a list of record structures, even if no record structures, this will never return null.
        /// </summary>
        /// <param name="commonObject">Common Object Instance</param>
        /// <param name="keyNumber">Key number of the index to use for subsequent Get Next operations on the resultant record(s).</param>
        public List<MDevice> GetList(MDevice commonObject, short keyNumber)
        {
            // Values below -1 are rejected outright; every other unsupported key is caught by the
            // default case inside the loop.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<MDevice> oMDeviceList = new List<MDevice>();
            Boolean recAdded = true;

            // With the null index, every record is returned in key 0 order with no filtering, and
            // commonObject is not read, so it may be null.
            if (keyNumber == BtrieveConstants.BTR_NULL_INDEX)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                else
                {
                    // The caller's buffer supplies the starting key, so fill the fields that make
                    // up this key before calling.
                    this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                }
            }

            // Records come back in key order from the starting key, so the scan ends at the first
            // record that fails a filter rather than skipping it. Example on key 0 with licence
            // "A" and system "X": the scan stops at the first record whose system is not "X", even
            // if later "A"/"X" records follow.
            while ((_btrStatus == BtrStatus.Ok) && (recAdded == true))
            {
                using (MDevice tempCommonObject = new MDevice())
                {

                    // The candidate is read from the current record buffer only to test the
                    // filters; the list entries are built separately from the same buffer.
                    tempCommonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case BtrieveConstants.BTR_NULL_INDEX:
                            oMDeviceList.Add(GetRecordData());
                            break;
                        case 0:
                            // Licence type must always match. System code, serial number and
                            // device ID filter only when set in commonObject; a blank or all-space
                            // value matches anything. All comparisons ignore surrounding spaces
                            // and letter case.
                            if (tempCommonObject.LicenseType.Trim().ToUpper() == commonObject.LicenseType.Trim().ToUpper())
                            {
                                if ((tempCommonObject.SystemCode.Trim().ToUpper() != commonObject.SystemCode.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.SystemCode.Trim())))
                                {
                                    recAdded = false;
                                    break;
                                }
                                if ((tempCommonObject.SerialNum.Trim().ToUpper() != commonObject.SerialNum.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.SerialNum.Trim())))
                                {
                                    recAdded = false;
                                    break;
                                }
                                if ((tempCommonObject.DeviceID.Trim().ToUpper() != commonObject.DeviceID.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.DeviceID.Trim())))
                                {
                                    recAdded = false;
                                    break;
                                }
                                oMDeviceList.Add(GetRecordData());
                            }
                            else
                            {
                                recAdded = false;
                            }
                            break;
                        case 1:
                            // Same scan on key 1, led by the active flag, with licence type as one
                            // more optional filter.
                            if (tempCommonObject.ActiveYN.Trim().ToUpper() == commonObject.ActiveYN.Trim().ToUpper())
                            {
                                if ((tempCommonObject.LicenseType.Trim().ToUpper() != commonObject.LicenseType.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.LicenseType.Trim())))
                                {
                                    recAdded = false;
                                    break;
                                }
                                if ((tempCommonObject.SystemCode.Trim().ToUpper() != commonObject.SystemCode.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.SystemCode.Trim())))
                                {
                                    recAdded = false;
                                    break;
                                }
                                if ((tempCommonObject.SerialNum.Trim().ToUpper() != commonObject.SerialNum.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.SerialNum.Trim())))
                                {
                                    recAdded = false;
                                    break;
                                }
                                if ((tempCommonObject.DeviceID.Trim().ToUpper() != commonObject.DeviceID.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.DeviceID.Trim())))
                                {
                                    recAdded = false;
                                    break;
                                }
                                oMDeviceList.Add(GetRecordData());
                            }
                            else
                            {
                                recAdded = false;
                            }
                            break;
                        case 2:
                            // Key 2 matches on device ID alone, with no optional filters.
                            if (tempCommonObject.DeviceID.Trim().ToUpper() == commonObject.DeviceID.Trim().ToUpper())
                            {
                                oMDeviceList.Add(GetRecordData());
                            }
                            else
                            {
                                recAdded = false;
                            }
                            break;

                        // Any key number other than the null index, 0, 1 or 2 throws here, and
                        // only once the first read has succeeded. If that read fails, an empty
                        // list is returned instead.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Step along the same index the scan started on, so the key order the filters
                // depend on holds.
                if (keyNumber == BtrieveConstants.BTR_NULL_INDEX)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            //Return the List
            return oMDeviceList;
        }

        /// <summary>
        /// Performs a Get Next btrieve operation
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <param name="keyNumber">Key number to use in BTRIEVE Get operation</param>
        /// <returns>BtrStatus from BTRIEVE Get Record operation</returns>
        public BtrStatus GetNext(ref MDevice commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Get Previous Btrieve operation.
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <param name="keyNumber">Key number to use in BTRIEVE Get operation</param>
        /// <returns>BtrStatus from BTRIEVE Get Record operation</returns>
        public BtrStatus GetPrevious(ref MDevice commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Go To Bookmark Btrieve operation
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <returns>BtrStatus from BTRIEVE Get Record operation</returns>
        public BtrStatus GoToBookMark(ref MDevice commonObject)
        {
            // With no bookmark set, InvalidPositioning is returned without touching the file or
            // commonObject.
            if (this._datFile.BookmarkIsSet)
            {
                // GetDirect repositions on the bookmarked record through the key the bookmark was
                // taken on, so Get Next and Get Previous continue along that index afterwards.
                _btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPositioning;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Performs a Step First btrieve operation
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <returns>BtrStatus from BTRIEVE Get Record operation</returns>
        public BtrStatus StepFirst(ref MDevice commonObject)
        {
            // Step operations walk the file in physical order, not key order, so results from them
            // are not sorted by any key.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Performs a Step Last btrieve operation
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <returns>BtrStatus from BTRIEVE Get Record operation</returns>
        public BtrStatus StepLast(ref MDevice commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Performs a Step Next btrieve operation
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <returns>BtrStatus from BTRIEVE Get Record operation</returns>
        public BtrStatus StepNext(ref MDevice commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Performs a Step Previous btrieve operation
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <returns>BtrStatus from BTRIEVE Get Record operation</returns>
        public BtrStatus StepPrevious(ref MDevice commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion " BTRIEVE Get Operation Functions "

        #region " Private Methods "

        /// <summary>
        /// Returns a MDevice object from the currently set position in the DAT file
        /// </summary>
        private MDevice GetRecordData()
        {
            MDevice dataObj = new MDevice();
            dataObj.tRecBuffer = this._datFile.Record.ValueRaw;
            return dataObj;
        }

        /// <summary>
        /// Performs the requested get operation and returns the result
        /// </summary>
        /// <param name="operation">Btrieve operation to perform</param>
        /// <param name="commonObject">Fully populated Common Object</param>
        /// <param name="keyNumber">Key Number within DAT file</param>
        /// <returns>BtrStatus from Get operation</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MDevice commonObject, short keyNumber = 0)
        {
            // Btrieve Get operations take their search key from the record buffer, so the caller's
            // values are loaded first. Step operations ignore the key and the keyNumber.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {

                case BtrOpCode.GetEqual:
                    _btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    _btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    _btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    _btrStatus = this._datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    _btrStatus = this._datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    _btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    _btrStatus = this._datFile.StepPrevious();
                    break;
            }

            // On success the caller's object takes the fetched record. On any failure it is
            // cleared, so no stale record data is left in it.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion " Private Methods "

        #endregion " Public Functions "

        #region " Record Operation Functions "

        /// <summary>
        /// Deletes a record in the current file on the keyNumber with the given common object.
        /// true for success, false for failure.
        /// </summary>
        public Boolean Delete(MDevice commonObject, short keyNumber = 0)
        {
            // Exists leaves the file positioned on the matching record, which DeleteLast then
            // removes, so these two calls must stay together. Because commonObject is the caller's
            // instance, it ends up holding the stored record, or cleared if none matched. A false
            // result covers both not found and a failed delete; _btrStatus tells them apart.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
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
        /// Performs a Btrieve insert.  Success status (0 = success, otherwise a Btrieve error)
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <returns>BtrStatus from BTRIEVE Insert Record operation</returns>
        public BtrStatus Insert(ref MDevice commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On success the caller's object takes back the buffer as the file layer left it,
            // including any date/time written when timestamps are enabled. On failure the caller's
            // object is left unchanged.
            _btrStatus = this._datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Updates the record if it exists, otherwise inserts it, with the given common object in the current file.
        /// </summary>
        public Boolean InsertOrUpdate(MDevice commonObject, short keyNumber = 0)
        {
            //Make a copy of commonObject to write
            MDevice workCopy = new MDevice();
            // Take the copy before Exists runs, because Exists overwrites commonObject with the
            // stored record on a hit and clears it on a miss. The copy keeps the caller's values
            // for the write that follows.
            workCopy.tRecBuffer = commonObject.tRecBuffer;

            Boolean success = false;
            // On a hit, GetEqual also leaves the file positioned on the matching record, which is
            // the record Update then rewrites. No other file call may come between the two.
            if (Exists(ref commonObject, keyNumber))
            {
                success = (this.Update(ref workCopy) == BtrStatus.Ok);
            }
            else
            {
                success = (this.Insert(ref workCopy) == BtrStatus.Ok);
            }

            return success;
        }

        /// <summary>
        /// Inserts or Updates the given record and locks multiple records.  Consult Btrieve guide for info on single vs multi record locks, but basically,
        /// multi record locks are used when performing batch operations.  If not performing updates/inserts on many records at once, use the 
        /// SaveAndLockSingle method.
        /// </summary>
        public BtrStatus SaveAndLockMulti(MDevice commonObject, short keyNumber = 0)
        {
            // The multi lock lets this session hold several records at once, which suits batch
            // work.
            return Save(commonObject, keyNumber, BtrOpCode.CreateSupplementalWithMultiLock);
        }

        /// <summary>
        /// Inserts or Updates the given record and locks only a single record.  Consult Btrieve guide for info on single vs multi record locks, but basically,
        /// multi record locks are used when performing batch operations.  If not performing updates/inserts on many records at once, use this method to lock
        /// the current record for subsequent edits.
        /// </summary>
        public BtrStatus SaveAndLockSingle(MDevice commonObject, short keyNumber = 0)
        {
            // A single lock covers only one record at a time, which suits editing one record.
            return Save(commonObject, keyNumber, BtrOpCode.CreateSupplementalWithSingleLock);
        }

        /// <summary>
        /// Performs a Btrieve update.  Success status (0 = success, otherwise a Btrieve error)
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <returns>BtrStatus from BTRIEVE Update Record operation</returns>
        public BtrStatus Update(ref MDevice commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // No key is given, so this rewrites the record the file is currently positioned on. A
            // Get or Exists on the same record must come first, otherwise Btrieve rejects the
            // update.
            _btrStatus = this._datFile.UpdateRecord(BtrieveConstants.BTR_NULL_INDEX);
            if (_btrStatus == BtrStatus.Ok)
            {
                // As with Insert, only a successful update is copied back into the caller's
                // object.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates the record if the last operation succeeded, otherwise inserts it and locks it with the given lock type.
        /// </summary>
        /// <param name="commonObject">Up-To-Date info to be written</param>
        /// <param name="keyNumber">Key number to use for the lock</param>
        /// <param name="lockType">Type of lock to use - SINGLE or MULTI</param>
        private BtrStatus Save(MDevice commonObject, short keyNumber = 0, BtrOpCode lockType = BtrConstants.DefaultLockType)
        {
            // Only the default lock type and the single or multi lock types are accepted. The
            // default passes this check but matches no case in the switch below, so the record is
            // inserted without a lock.
            if (lockType != BtrConstants.DefaultLockType &&
                lockType != BtrOpCode.CreateSupplementalWithSingleLock &&
                lockType != BtrOpCode.CreateSupplementalWithMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save never reads the record itself; it relies on _btrStatus from whatever ran last
            // on this object. Ok means the file is taken to be positioned on an existing record,
            // so that record is updated; any other status, including not found from a prior Get,
            // means insert. Run a Get for this record just before calling Save.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = this._datFile.UpdateRecord(BtrieveConstants.BTR_NULL_INDEX);

            }
            else
            {
                // A lock is taken only after a successful insert; the update path and a failed
                // insert take none. If the lock call finds the record or file in use, it throws
                // RecordLockedException even though the insert has already been written.
                _btrStatus = this._datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.CreateSupplementalWithSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.CreateSupplementalWithMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion " Record Operation Functions "

        #region " Locking Functions "

        /// <summary>
        /// Performs a Btrieve multi record lock.  Allows the caller to then SAVE the
        /// record, OR simply KEEP the record locked for a custom operation that is not performing a Btrieve
        /// save.  NOTE: If performing an UPDATE/INSERT, use SaveAndLockMulti method instead.  Use this method
        /// for setting a multi record lock if the file is in use, and you do not wish to do a Btrieve Insert/Update.
        /// For the most common scenarios, use the SaveAndLockMulti or SaveAndLockSingle methods instead.  These
        /// options allow for a higher level of control.
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <returns>Boolean value where true = record(s) locked successfully, and false = record was not locked</returns>
        /// <exception cref="RecordLockedException">Thrown when the record or file is in use</exception>
        public Boolean LockMultiRecord(ref MDevice commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = this._datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock status, so commonObject reflects the
            // record buffer even when the lock failed.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record or file in use is reported by an exception, not by a false return. A false
            // return means some other Btrieve status, which is left in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.Ok);
            }
        }


        /// <summary>
        /// Performs a Btrieve single record lock.  Allows the caller to then SAVE the
        /// record, OR simply KEEP the record locked for a custom operation that is not performing a Btrieve
        /// save.  NOTE: If performing an UPDATE/INSERT, use SaveAndLockSingle method instead.  Use this method
        /// for setting a single record lock if the file is in use, and you do not wish to do a Btrieve Insert/Update.
        /// For the most common scenarios, use the SaveAndLockMulti or SaveAndLockSingle methods instead.  These
        /// options allow for a higher level of control.
        /// </summary>
        /// <param name="commonObject">Record is overlayed with buffer from BTRIEVE and returned to caller.</param>
        /// <returns>Boolean value where true = record(s) locked successfully, and false = record was not locked</returns>
        /// <exception cref="RecordLockedException">Thrown when the record or file is in use</exception>
        public Boolean LockSingleRecord(ref MDevice commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = this._datFile.LockSingleRecord(keyNumber);
            // Copied back regardless of status, as in LockMultiRecord.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // As with the multi lock, a record or file in use throws; any other non-Ok status
            // gives false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.Ok);
            }
        }

        #endregion " Locking Functions "
    }
}
