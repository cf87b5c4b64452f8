using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification="This object must remain named SSCODES to work with the database it's using and to not cause lifetime issues with existing dlls.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification="Arguments will be checked in the underlying file access methods.")]
    public class SSCODESDALC : _BaseDALC
    {
        #region Constructors
        public SSCODESDALC()
            : base()
        {
            /* Do Nothing */
        }

        /// <summary>
        /// Opens the file at once. A missing file raises FileNotFoundException and any other
        /// failing status raises IOException that carries the status.
        /// </summary>
        public SSCODESDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = _BaseDALC.DISABLE_CACHE, string systemId = " ")
        {
            OpenFile(datFileName, accessMode: accessMode, cacheTimeout: cacheTimeout, enableTimestamp: enableTimestamp, userId: userId, systemId: systemId);

            switch (this._btrStatus)
            {
                case BtrStatus.NoError:
                    /*Do nothing ~ everything okay!*/
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }
        #endregion constructors

        #region File Functions
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = _BaseDALC.DISABLE_CACHE, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Field positions for this file's record layout are passed to the base here. They must
            // match the layout stored in the file.
            this._btrStatus = base.OpenFile(datFileName, accessMode: accessMode, cacheTimeout: cacheTimeout,
                enableTimestamp: enableTimestamp, userId: userId, systemId: systemId, createdDatePosition: 88, createdTimePosition: 96, createdIdPosition: 100, createdInSystemPosition: -1, modifiedDatePosition: 107, modifiedTimePosition: 115, modifiedIdPosition: 119, modifiedInSystemPosition: -1);

            return this._btrStatus;
        }
        #endregion

        #region CRUD Functions
        /// <summary>
        /// Gets the first object in the data file that equals the key value of the current object.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns TRUE if an matching object can be found, otherwise FALSE.</returns>
        public bool Exists(ref SSCODES commonObject, Int16 keyNumber = 0)
        {
            // Same as Get; on a hit commonObject is replaced by the stored record, on a miss it is
            // cleared.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first object in the data file that equals the key value of the current object.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns TRUE if an matching object can be found, otherwise FALSE.</returns>
        public bool Get(ref SSCODES commonObject, Int16 keyNumber = 0)
        {
            // Any status other than NoError counts as not found, including I/O errors.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Gets the first object in the data file that equals the key value of the current object.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus GetEqual(ref SSCODES commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first object in the data file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus GetFirst(ref SSCODES commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first object in the data file that is greater than the current objects key value.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus GetGreater(ref SSCODES commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first object in the data file that equals or is greater than the current objects key value.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref SSCODES commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last object in the data file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus GetLast(ref SSCODES commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first object in the data file that is less than the current objects key value.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus GetLess(ref SSCODES commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first object in the data file that equals or is less than the current objects key value.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref SSCODES commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves all of the objects in the data file that match the passed objects key value.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns the list of matching objects.</returns>
        public List<SSCODES> GetList(SSCODES commonObject, Int16 keyNumber)
        {
            // Values below -1 are rejected; -1 lists every record in file order, and 0 to 3 list
            // the run of records matching one key.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<SSCODES> list = new List<SSCODES>();
            bool returnObject = true;

            // With -1 the filter object is never read, so commonObject may be null here.
            if (keyNumber == -1)        //Get all records in the file.
            {
                this._btrStatus = this._datFile.GetFirst();
            }
            else                        //Get all records that match the key passed in the parameter object.
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The filter's buffer is loaded first because the Get-greater-or-equal call reads
                // its key from the record buffer and positions on the first candidate.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // Matching records sit next to each other in key order, so the scan stops at the first
            // record that fails the test rather than skipping it.
            while (this._btrStatus == BtrStatus.NoError && returnObject)
            {
                using (SSCODES record = new SSCODES())
                {
                    record.tRecBuffer = this._datFile.Record.ValueRaw;

                    // A keyNumber above 3 throws only once a record has been read; if the first
                    // Get finds nothing, an empty list comes back.
                    switch (keyNumber)
                    {
                        case -1: /*include all records*/
                            list.Add(GetRecordData());
                            break;

                        // StudyCode and CodeID are both compared here, trimmed and upper-cased on both sides.
                        case 0: /* Study Code and Code Id */
                            if (record.StudyCode.Trim().ToUpper() == commonObject.StudyCode.Trim().ToUpper() && record.CodeID.Trim().ToUpper() == commonObject.CodeID.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                returnObject = false;
                            }
                            break;

                        case 1: /* Study Code */
                            if (record.StudyCode.Trim().ToUpper() == commonObject.StudyCode.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                returnObject = false;
                            }
                            break;

                        // A blank ModifiedTime on the filter matches any time on the same
                        // ModifiedDate; a non-blank one must match too or the scan ends.
                        case 2: /* ModifiedDate */
                            if (record.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if ((record.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper()) == false && String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()) == false)
                                {
                                    returnObject = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                returnObject = false;
                            }
                            break;

                        // StudyCode must match, and System, Troop and Barracks each act as a
                        // wildcard when blank on the filter. The first non-blank field that
                        // differs ends the whole scan.
                        case 3: /* System Security -> Study Code, system, troop, barracks */
                            if (record.StudyCode.Trim().ToUpper() == commonObject.StudyCode.Trim().ToUpper())
                            {
                                if ((record.System.Trim().ToUpper() == commonObject.System.Trim().ToUpper()) == false && String.IsNullOrEmpty(commonObject.System.Trim()) == false)
                                {
                                    returnObject = false;
                                }
                                else if ((record.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper()) == false && String.IsNullOrEmpty(commonObject.Troop.Trim()) == false)
                                {
                                    returnObject = false;
                                }
                                else if ((record.Barracks.Trim().ToUpper() == commonObject.Barracks.Trim().ToUpper()) == false && String.IsNullOrEmpty(commonObject.Barracks.Trim()) == false)
                                {
                                    returnObject = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                returnObject = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Stepping by key keeps the walk in the same order as the key that was used to
                // start it.
                if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext(); //just get the next record
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber); //match the key on the next record
                }
            }

            return list;
        }

        /// <summary>
        /// Gets the next object in the data file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus GetNext(ref SSCODES commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous object in the data file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus GetPrevious(ref SSCODES commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record at the current bookmark position.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus GoToBookMark(ref SSCODES commonObject)
        {
            // Without a bookmark the status becomes BookmarkNotSet and commonObject is left
            // untouched.
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);

                if (this._btrStatus == BtrStatus.NoError)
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
                this._btrStatus = BtrStatus.BookmarkNotSet;
                return this._btrStatus;
            }
        }

        /// <summary>
        /// Functions similarly to the GetFirst() method but does not lock the selected record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus StepFirst(ref SSCODES commonObject)
        {
            // Step calls take no key number; they walk the file in its physical order.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Functions similarly to the GetLast() method but does not lock the selected record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus StepLast(ref SSCODES commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Functions similarly to the GetNext() method but does not lock the selected record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus StepNext(ref SSCODES commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Functions similarly to the GetPrevious() method but does not lock the selected record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus StepPrevious(ref SSCODES commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private SSCODES GetRecordData()
        {
            SSCODES record = new SSCODES();
            record.tRecBuffer = this._datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Shared body of every Get and Step call. The caller's buffer goes into the record first,
        /// since the key lookups read their key value from it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SSCODES commonObject, Int16 keyNumber = 0)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An op code not listed here leaves _btrStatus as the previous operation left it.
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

            // On success the caller's object takes the record just read; on any failure it is
            // cleared, so a miss never leaves stale data in it.
            if (this._btrStatus == BtrStatus.NoError)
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

        #region CUD Functions
        /// <summary>
        /// Deletes the first record that matches the key value of the parameter, returning false if no match is found.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns true if the operation succeeds, otherwise returns false.</returns>
        public bool Delete(SSCODES commonObject, Int16 keyNumber = 0)
        {
            // Exists runs GetEqual, so DeleteLast is reached only when a match was found and the
            // file is positioned on it.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();

                if (this._btrStatus == BtrStatus.NoError)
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
        /// Inserts a new record in the data file with the parameter data.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus Insert(ref SSCODES commonObject)
        {
            // The record buffer must hold the full new record before InsertRecord is called.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();

            if (this._btrStatus == BtrStatus.NoError)
            {
                // The buffer is read back after the insert, so the caller sees the record as the
                // file stored it.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Inserts or updates a record in the data file with the parameter data.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns true if the operation succeeds, otherwise returns false.</returns>
        public bool InsertOrUpdate(SSCODES commonObject, Int16 keyNumber = 0)
        {
            // The copy must be taken before Exists, because Exists overwrites commonObject with
            // the stored record on a hit and clears it on a miss. The copy keeps the caller's data
            // for the write.
            SSCODES newCommonObject = new SSCODES();
            newCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref newCommonObject) == BtrStatus.NoError);
            }
            else
            {
                return (this.Insert(ref newCommonObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Inserts or updates a record in the data file with the parameter data.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus SaveAndLockMulti(SSCODES commonObject, Int16 keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, lockType: BtrOpCode.GetWithMultiLock);
        }

        /// <summary>
        /// Inserts or updates a record in the data file with the parameter data.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus SaveAndLockSingle(SSCODES commonObject, Int16 keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, lockType: BtrOpCode.GetWithSingleLock);
        }

        /// <summary>
        /// Updates the currently selected record in the data file with the parameter data.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>Returns the BtrStatus of the operation.</returns>
        public BtrStatus Update(ref SSCODES commonObject)
        {
            // Update writes to whatever record the file is positioned on, so a Get must come
            // first.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord();

            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert from the status left by the previous call. A caller
        /// should read the record first, for example with Get: NoError then means update, and any
        /// other status means insert.
        /// </summary>
        private BtrStatus Save(SSCODES commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means no lock; only the single and multi lock codes are accepted
            // besides it.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetWithSingleLock && lockType != BtrOpCode.GetWithMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (this._btrStatus == BtrStatus.NoError)
            {
                this._btrStatus = this._datFile.UpdateRecord();
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();

                // The lock is taken only after a successful insert; the update path returns
                // without locking.
                if (this._btrStatus == BtrStatus.NoError)
                {
                    if (lockType == BtrOpCode.GetWithSingleLock)
                    {
                        this.LockSingleRecord(ref commonObject, keyNumber);
                    }
                    else if (lockType == BtrOpCode.GetWithMultiLock)
                    {
                        this.LockMultiRecord(ref commonObject, keyNumber);
                    }
                }
            }

            return this._btrStatus;
        }

        public bool LockMultiRecord(ref SSCODES commonObject, Int16 keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back even when the lock fails.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record held by someone else raises RecordLockedException instead of returning
            // false. False means only that some other status was returned.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (this._btrStatus == BtrStatus.NoError);
        }

        public bool LockSingleRecord(ref SSCODES commonObject, Int16 keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);

            // The buffer is copied back even when the lock fails.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record held by someone else raises RecordLockedException instead of returning
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (this._btrStatus == BtrStatus.NoError);
        }
        #endregion CUD Functions
    }
}
