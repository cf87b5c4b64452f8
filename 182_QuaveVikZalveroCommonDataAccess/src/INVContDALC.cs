using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Description for 'INVContDALC'.
    /// </summary>
    public class INVContDALC : _BaseDALC
    {
        /// <summary>
        /// Public Constructor
        /// </summary>
        public INVContDALC()
        {
        }

        /// <summary>
        /// Public Constructor.
        /// </summary>
        /// <param name="datFileName">File name.</param>
        /// <param name="accessMode">File mode</param>
        /// <param name="userId">String: User's VisiCAD ID. This value is used when logging file activity for maintenance files. (Not validated - optional)</param>
        /// <param name="cacheTimeout">Integer: Number of seconds between automatic refreshing of data.  If not specified or less than zero, the setting in the config file will be used (if any).  Zero indicates no automatic refreshing.</param>
        /// <param name="systemId">String: System's ID. This value is used when logging file activity for maintenance files. (validated - optional)</param>
        /// <param name="enableTimestamp">Boolean: Indicates whether or not the TimeStamp should be handled in a special way.  Defaults to true.</param>
        public INVContDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName,
                     accessMode,
                     cacheTimeout,
                     enableTimestamp,
                     userId,
                     systemId);

            // Any status other than Success makes construction fail. A missing file gets its own
            // exception type, so callers can tell it apart from other open failures.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                {
                    //Do nothing.
                    break;
                }
                case BtrStatus.FileNotFound:
                {
                    throw (new FileNotFoundException("Could not find DAT file.", datFileName));
                }

                default:
                {
                    throw (new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'"));
                }
            }
        }

        #region Public Methods

        public BtrStatus OpenFile(
                string datFileName,
                BtrFileMode accessMode = BtrFileMode.ReadOnly,
                int cacheTimeout = -1,
                bool enableTimestamp = true,
                string userId = " ",
                string systemId = " "
            )
        {
            // The status is kept in _btrStatus as well as returned, because the constructor checks
            // _btrStatus after calling this overload.
            _btrStatus = OpenFile(datFileName,
                                  accessMode,
                                  cacheTimeout,
                                  enableTimestamp,
                                  userId,
                                  systemId,
                                  164,
                                  172,
                                  176,
                                  -1,
                                  145,
                                  153,
                                  157,
                                  -1);

            return _btrStatus;
        }

        /// <summary>
        /// Checks existance of key value in specified key
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Boolean: True if record exists.</returns>
        /// <remarks>Supports Key1 - (Name)</remarks> 
        public bool Exists(ref INVCont commonObject, short keyNumber = 0)
        {
            // This is not read-only: like Get, it overwrites commonObject with the stored record
            // or clears it, and it moves the file position.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the record in the file that matches the commonObject.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Boolean: True if record exists.</returns>
        /// <remarks>Supports Key1 - (Name)</remarks> 
        public bool Get(ref INVCont commonObject, short keyNumber = 0)
        {
            // Only Success counts as found. Every other status, including errors, reads as "not
            // found".
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Gets the record in the file that matches the commonObject.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Boolean: True if record exists.</returns>
        /// <remarks>Supports Key1 - (Name)</remarks> 
        public BtrStatus GetEqual(ref INVCont commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the record in the file that matches the commonObject.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Boolean: True if record exists.</returns>
        /// <remarks>Supports Key1 - (Name)</remarks> 
        public BtrStatus GetFirst(ref INVCont commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the record in the file that matches the commonObject.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Boolean: True if record exists.</returns>
        /// <remarks>Supports Key1 - (Name)</remarks> 
        public BtrStatus GetGreater(ref INVCont commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the record in the file that matches the commonObject.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Boolean: True if record exists.</returns>
        /// <remarks>Supports Key1 - (Name)</remarks> 
        public BtrStatus GetGreaterOrEqual(ref INVCont commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the record in the file that matches the commonObject.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Boolean: True if record exists.</returns>
        /// <remarks>Supports Key1 - (Name)</remarks> 
        public BtrStatus GetLast(ref INVCont commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the record in the file that matches the commonObject.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Boolean: True if record exists.</returns>
        /// <remarks>Supports Key1 - (Name)</remarks> 
        public BtrStatus GetLess(ref INVCont commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the record in the file that matches the commonObject.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Boolean: True if record exists.</returns>
        /// <remarks>Supports Key1 - (Name)</remarks> 
        public BtrStatus GetLessOrEqual(ref INVCont commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Created a list of INVCont objects based on the commonObject and keyNumber specified.
        /// </summary>
        /// <param name="commonObject">The INVCont object used to specify search parameters.</param>
        /// <param name="keyNumber">Key[-1] (All Names), Key[0] (CaseNumber, CaseType, SSN, InfoType, ContactInfo, PhoneExt), Key[1] (SSN, InfoType, ContactInfo, PhoneExt)</param>
        /// <returns>List of INVCont objects.</returns>
        public List<INVCont> GetList(INVCont commonObject, short keyNumber)
        {
            // A keyNumber below -1 is rejected here, but one above 1 only reaches the default case
            // inside the loop. If the initial find fails, such a call returns an empty list
            // without throwing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            bool firstRecord = true;

            List<INVCont> results = new List<INVCont>();

            //Perform Initial Find.
            if (keyNumber == -1)
            {
                // Key -1 walks the file with the engine's default ordering from the first record
                // and ignores commonObject, so null is accepted here. Keys 0 and 1 need it as the
                // starting point.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Keys 0 and 1 position from the caller's values with GetGreaterOrEqual, so the
                // scan starts at the first record not below the criteria. It collects records
                // until one fails a criterion that ends the scan or the file ends. Example:
                // CaseNumber "C1" with other fields blank returns the run of "C1" records that
                // begins at that position.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // firstRecord acts as the continue flag. It starts true and is cleared to stop the
            // scan even while reads still succeed.
            while ((_btrStatus == BtrStatus.Success) && firstRecord)
            {
                using (INVCont tempData = new INVCont())
                {
                    // tempData is only used to read the fields for comparison. The list receives a
                    // separate object built by GetRecordData.
                    tempData.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: //Key[-1] (All Names)
                        {
                            results.Add(GetRecordData());

                            break;
                        }
                        case 0: //Key[0] (CaseType, CaseNumber, SSN, InfoType, ContactInfo, Ext)
                        {
                            // Matching compares trimmed, upper-cased values, so "ab1 " matches
                            // "AB1". CaseNumber is always compared, even when blank, so a blank
                            // criterion only matches records whose CaseNumber is blank. The other
                            // criteria act as wildcards when blank.
                            if (tempData.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                            {
                                // A failed CaseType criterion clears firstRecord, which ends the
                                // whole scan. A failed SSN, InfoType, ContactInfo or PhoneExt
                                // criterion only skips this record. These breaks leave only
                                // the switch, so the GetNext below still runs once before the loop
                                // test is checked.
                                if ((tempData.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper()) &&
                                    (!String.IsNullOrEmpty(commonObject.CaseType.Trim())))
                                {
                                    firstRecord = false;
                                    break;
                                }
                                if ((tempData.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper()) &&
                                    (!String.IsNullOrEmpty(commonObject.SSN.Trim())))
                                {
                                    break;
                                }
                                if ((tempData.InfoType.Trim().ToUpper() != commonObject.InfoType.Trim().ToUpper()) &&
                                    (!String.IsNullOrEmpty(commonObject.InfoType.Trim())))
                                {
                                    break;
                                }
                                if ((tempData.ContactInfo.Trim().ToUpper() != commonObject.ContactInfo.Trim().ToUpper()) &&
                                    (!String.IsNullOrEmpty(commonObject.ContactInfo.Trim())))
                                {
                                    break;
                                }
                                if ((tempData.PhoneExt.Trim().ToUpper() != commonObject.PhoneExt.Trim().ToUpper()) &&
                                    (!String.IsNullOrEmpty(commonObject.PhoneExt.Trim())))
                                {
                                    break;
                                }

                                results.Add(GetRecordData());
                            }
                            else
                            {
                                firstRecord = false;
                            }

                            break;
                        }
                        case 1: //Key[1] (SSN, InfoType, ContactInfo, Ext)
                        {
                            // Key 1 starts from SSN. SSN is always compared, a blank InfoType,
                            // ContactInfo or PhoneExt criterion matches anything, and any failed
                            // criterion ends the scan.
                            if (tempData.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                if ((tempData.InfoType.Trim().ToUpper() != commonObject.InfoType.Trim().ToUpper()) &&
                                    (!String.IsNullOrEmpty(commonObject.InfoType.Trim())))
                                {
                                    firstRecord = false;
                                    break;
                                }
                                if ((tempData.ContactInfo.Trim().ToUpper() != commonObject.ContactInfo.Trim().ToUpper()) &&
                                    (!String.IsNullOrEmpty(commonObject.ContactInfo.Trim())))
                                {
                                    firstRecord = false;
                                    break;
                                }
                                if ((tempData.PhoneExt.Trim().ToUpper() != commonObject.PhoneExt.Trim().ToUpper()) &&
                                    (!String.IsNullOrEmpty(commonObject.PhoneExt.Trim())))
                                {
                                    firstRecord = false;
                                    break;
                                }

                                results.Add(GetRecordData());
                            }
                            else
                            {
                                firstRecord = false;
                            }

                            break;
                        }
                        default: //Invalid Key
                        {
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                        }
                    }
                }

                //Perform Next Find
                if (keyNumber == -1)
                {
                    // Each read advances on the same key used for the initial find, so the order
                    // of results follows that key. For -1 that is the engine's default ordering.
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return (results);
        }

        /// <summary>
        /// Gets the next record in the file from the specified key location.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Boolean: True if record exists.</returns>
        /// <remarks>Supports Key1 - (Name)</remarks> 
        public BtrStatus GetNext(ref INVCont commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the previous record in the file from the specified key location.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Boolean: True if record exists.</returns>
        /// <remarks>Supports Key1 - (Name)</remarks> 
        public BtrStatus GetPrevious(ref INVCont commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the file to the previously set bookmark.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <returns>Boolean: True if record exists.</returns>
        public BtrStatus GoToBookMark(ref INVCont commonObject)
        {
            // Without a bookmark the result is InvalidPosition and commonObject is left unchanged.
            // With one, the record is read by its stored position and key, and the result replaces
            // or clears the buffer as in the other reads.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return (_btrStatus);
            }

            _btrStatus = BtrStatus.InvalidPosition;
            return (_btrStatus);
        }

        /// <summary>
        /// Gets the physiocally first record in the file
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <returns>Boolean: True if record exists.</returns>
        public BtrStatus StepFirst(ref INVCont commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject));
        }

        /// <summary>
        /// Gets the physically last record in the file
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <returns>Boolean: True if record exists.</returns>
        public BtrStatus StepLast(ref INVCont commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
        }

        /// <summary>
        /// Steps to the next record in the file based on the physically location of the record in the .dat file.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <returns>Boolean: True if record exists.</returns>
        public BtrStatus StepNext(ref INVCont commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Steps to the previous record in the file based on the physically location of the record in the .dat file.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <returns>Boolean: True if record exists.</returns>
        public BtrStatus StepPrevious(ref INVCont commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Get an INVCont based on the current record.
        /// </summary>
        /// <returns>INVCont object based on the current data file record.</returns>
        private INVCont GetRecordData()
        {
            // The object is filled from the current record buffer, so it reflects the last
            // successful read on the file.
            INVCont commonObject = new INVCont();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return (commonObject);
        }

        /// <summary>
        /// Executes the opration specified using the commonObject, keyValue, and keyNumber specified.
        /// </summary>
        /// <param name="operation">Btrieve operation to perform.</param>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Integer: Btrieve operation status code indicating the results of the executed operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref INVCont commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so the keyed operations start from the caller's
            // values. The Step operations use physical order and ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Every caller in this class passes one of the listed codes. No other code sets
            // _btrStatus here.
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

            // After a successful read the found record replaces the caller's values. After any
            // failure, including end of file, the buffer is cleared, so the search values are not
            // available for a retry.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return (_btrStatus);
        }
        #endregion Public Methods

        #region Delete Methods

        /// <summary>
        /// Deletes the record associated with the INVCont object from the file in the key specified.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Boolean: True if delete success.</returns>
        public bool Delete(INVCont commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record, and DeleteLast acts on that
            // positioned record. The caller's object is overwritten by the lookup either way. A
            // missing record and a failed delete both return false.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                {
                    return (true);
                }

                return (false);
            }

            return (false);
        }
        #endregion Delete Methods

        #region Insert Methods

        /// <summary>
        /// Inserts the record into the dat file.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <returns>Boolean: True if insert success.</returns>
        public BtrStatus Insert(ref INVCont commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            //Store updated data.
            if (_btrStatus == BtrStatus.Success)
            {
                // On failure commonObject keeps the values it was called with. On success it takes
                // the record as stored.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return (_btrStatus);
        }

        /// <summary>
        /// Insert or Update data in the database.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Boolean: True if update or insert succeed.</returns>
        public bool InsertOrUpdate(INVCont commonObject, short keyNumber = 0)
        {
            INVCont saveObject = new INVCont();
            saveObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists runs GetEqual through ExecuteBtrieveGetOperation, which replaces
            // commonObject's buffer with the stored record or clears it on a miss. That is why the
            // caller's values are taken into saveObject first; Update or Insert then writes those
            // values.
            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the record positioned by the preceding GetEqual. Anything that
                // moves the file position between these calls would change which record is
                // updated.
                return (Update(ref saveObject) == BtrStatus.Success);
            }

            return (Insert(ref saveObject) == BtrStatus.Success);
        }

        /// <summary>
        /// Saves the record to the dat file and locks it for editing.  If the record does not exists it is inserted.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>BtrStatus: Btrieve Status Code</returns>
        public BtrStatus SaveAndLockMulti(INVCont commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.MultiLock));     //Multiple lock my or may not succeed if record exists.
        }

        /// <summary>
        /// Saves the record to the dat file and locks it for editing.  If the record does not exists it is inserted.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>BtrStatus: Btrieve Status Code</returns>
        public BtrStatus SaveAndLockSingle(INVCont commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.SingleLock));    //Single lock should always succeed if record exists.
        }
        #endregion Insert Methods

        #region Update Methods

        /// <summary>
        /// Update the data stored for the INVCont object in the file.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <returns>Boolean: True if update success.</returns>
        public BtrStatus Update(ref INVCont commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            //Store updated data.
            if (_btrStatus == BtrStatus.Success)
            {
                // On failure commonObject keeps the values it was called with. On success it takes
                // the record as stored.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return (_btrStatus);
        }

        /// <summary>
        /// Saves the record to the dat file and locks it for editing.  If the record does not exists it is inserted.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <param name="lockType">SingleLock or MultiLock.  (Defaults to Opcode.NotSpecified)</param>
        /// <returns>BtrStatus: Btrieve Status Code</returns>
        private BtrStatus Save(INVCont commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotSpecified)
        {
            // Only NotSpecified (no lock), SingleLock and MultiLock are allowed. Any other opcode
            // throws before the file is touched.
            if ((lockType != BtrOpCode.NotSpecified) &&
                (lockType != BtrOpCode.SingleLock) &&
                (lockType != BtrOpCode.MultiLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The update/insert choice comes from _btrStatus as left by the previous operation on
            // this instance, not from a lookup made here. Callers must position on the record
            // first, for example with Exists or Get, or a stale status will pick the wrong branch.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // A lock is requested only on the insert path. The update branch returns the
                    // update status without locking.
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

            return (_btrStatus);
        }

        /// <summary>
        /// Lock a record for editing, handling multiple record lock situations.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Boolean: True on success.  False on failure.</returns>
        public bool LockMultiRecord(ref INVCont commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the lock status, so commonObject reflects what
            // the engine left in the record after the attempt.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is reported by throwing RecordLockedException, not by returning
            // false. False only covers other non-success statuses.
            if (RecordWasLocked)
            {
                throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));
            }

            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Lock a record for editing, handling multiple record lock situations.
        /// </summary>
        /// <param name="commonObject">INVCont object to use for checking.</param>
        /// <param name="keyNumber">INVCust_AID Key Number.</param>
        /// <returns>Boolean: True on success.  False on failure.</returns>
        public bool LockSingleRecord(ref INVCont commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // This conflict check follows the single-record lock attempt and throws in the same
            // way as the multi-record lock.
            if (RecordWasLocked)
            {
                throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));
            }

            return (_btrStatus == BtrStatus.Success);
        }
        #endregion Update Methods
    }
}
