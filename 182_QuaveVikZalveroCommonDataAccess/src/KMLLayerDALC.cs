/*
 * Reads and writes KMLLayer records in a keyed record file through the inherited _datFile, moving
 * data between each KMLLayer's tRecBuffer and _datFile.Record.ValueRaw. Most operations copy the
 * caller's buffer into the file record, run one file operation, then copy the result back or clear
 * the object. The inherited _btrStatus field keeps the outcome of the last operation; Save reads
 * it to choose between update and insert, so call order matters. Delete and InsertOrUpdate first
 * call Exists to position the file on the matching record, then write at that position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;



namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <remarks>Strata Compatible</remarks>
    public class KMLLayerDALC : _BaseDALC
    {
        /// <summary>
        /// No file is opened here; OpenFile must succeed before any other method is used.
        /// </summary>
        public KMLLayerDALC() : base()
        { }



        /// <summary>
        /// Opens the file at once and turns any failed status into an exception, so a constructed
        /// instance always has an open file.
        /// </summary>
        public KMLLayerDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only Success passes; FileNotFound gets a FileNotFoundException naming the file, and
            // any other status gets an IOException that includes that status.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }



        /// <summary>
        /// Stores the status in _btrStatus as well as returning it, which is how the constructor's
        /// switch reads the result.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed numeric arguments go to the inherited overload unchanged.
            _btrStatus = OpenFile(datFileName,
                                  accessMode,
                                  cacheTimeout,
                                  enableTimestamp,
                                  userId,
                                  systemId,
                                  65,
                                  73,
                                  77,
                                  -1,
                                  84,
                                  92,
                                  96,
                                  -1);

            return _btrStatus;
        }

        /// <summary>
        /// Gets a record with the matching key number values from the specified common object.
        /// </summary>
        /// <param name="commonObject">Object containing key data.</param>
        /// <param name="keyNumber">Key number to use to find the record.</param>
        /// <returns>True if a record was found with the matching key numbers, and False if not.</returns>
        public bool Exists(ref KMLLayer commonObject, short keyNumber = 0)
        {
            // Same as Get, so a match also loads the stored record into commonObject and positions
            // the file on it, while a miss clears commonObject.
            return Get(ref commonObject, keyNumber);
        }



        public bool Get(ref KMLLayer commonObject, short keyNumber = 0)
        {
            // Any status other than Success, including real errors, comes back as false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }



        public BtrStatus GetEqual(ref KMLLayer commonObject, short keyNumber = 0)
        {
            // The key values to match are read from commonObject's buffer, so the caller fills the
            // key fields first.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }



        public BtrStatus GetFirst(ref KMLLayer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }



        /// <summary>
        /// The Greater and Less variants search relative to the key values in commonObject, using
        /// the same copy-in and copy-out steps as GetEqual.
        /// </summary>
        public BtrStatus GetGreater(ref KMLLayer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }



        public BtrStatus GetGreaterOrEqual(ref KMLLayer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }



        public BtrStatus GetLast(ref KMLLayer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }



        public BtrStatus GetLess(ref KMLLayer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }



        public BtrStatus GetLessOrEqual(ref KMLLayer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }



        /// <param name="keyNumber">-1 to get all records.</param>
        public List<KMLLayer> GetList(KMLLayer commonObject, short keyNumber)
        {
            // Key -1 lists every record in key 0 order; keys 0 to 2 list the run of records whose
            // leading key fields match commonObject.
            if (keyNumber < Convert.ToInt16(-1))
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            else
            {


                List<KMLLayer>
                    commonObjectList = new List<KMLLayer>();
                // Cleared at the first record outside the wanted range, which ends the scan
                // because matching records sit together in key order.
                bool isMatching = true;


                // Find the first key in the file.
                if (keyNumber == Convert.ToInt16(-1))
                {
                    // For -1 the scan starts at the first record by key 0, and commonObject is
                    // never read, so it may be null.
                    _btrStatus = _datFile.GetFirst(Convert.ToInt16(0));
                }
                else
                {
                    if (commonObject == null)
                    {
                        throw new ArgumentNullException("commonObject");
                    }
                    else
                    {
                        // Loading the search values first makes GetGreaterOrEqual land on the
                        // first record at or after them, where the matching run begins.
                        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    }
                }

                // Stops on the first status other than Success, such as running past the last
                // record, or on the first mismatch.
                while (_btrStatus == BtrStatus.Success && isMatching)

                {
                    // This object only serves for comparing fields; the list gets separate objects
                    // built by GetRecordData.
                    using (KMLLayer
                               recordProperties = new KMLLayer())
                    {
                        recordProperties.tRecBuffer = _datFile.Record.ValueRaw;

                        switch (keyNumber)
                        {
                            case -1: //All Records

                                commonObjectList.Add(GetRecordData());
                                break;

                            case 0:

                                // Compares System, then Code, after trimming and uppercasing.
                                // Example: with System " ab " and Code "", every record whose
                                // System is "AB" is added; with Code "X1", the record (AB, X1) is
                                // added and the next record (AB, X2) ends the scan.
                                if (recordProperties.System.Trim().ToUpper() ==
                                    commonObject.System.Trim().ToUpper())
                                {
                                    if (recordProperties.Code.Trim().ToUpper() != commonObject.Code.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Code.Trim()))
                                    {
                                        isMatching = false;
                                    }
                                    else
                                    {
                                        commonObjectList.Add(GetRecordData());
                                    }
                                }
                                else
                                {
                                    isMatching = false;
                                }

                                break;

                            case 1:

                                // Same pattern with CreatedDate and CreatedTime; a blank time
                                // collects every record of that date.
                                if (recordProperties.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper())
                                {
                                    if (recordProperties.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
                                    {
                                        isMatching = false;
                                    }
                                    else
                                    {
                                        commonObjectList.Add(GetRecordData());
                                    }
                                }
                                else
                                {
                                    isMatching = false;
                                }

                                break;

                            case 2:

                                // Same pattern with ModifiedDate and ModifiedTime; a blank time
                                // collects every record of that date.
                                if (recordProperties.ModifiedDate.Trim().ToUpper() ==
                                    commonObject.ModifiedDate.Trim().ToUpper())
                                {
                                    if (recordProperties.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                    {
                                        isMatching = false;
                                    }
                                    else
                                    {
                                        commonObjectList.Add(GetRecordData());
                                    }
                                }
                                else
                                {
                                    isMatching = false;
                                }

                                break;

                            default:

                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                        }
                        // Find the next key in the file.
                        if (keyNumber == Convert.ToInt16(-1))
                        {
                            _btrStatus = _datFile.GetNext(Convert.ToInt16(0));
                        }
                        else
                        {
                            _btrStatus = _datFile.GetNext(keyNumber);
                        }
                    } // End using recordProperties

                } // End While btrStatus

                return commonObjectList;
            }
        }



        public BtrStatus GetNext(ref KMLLayer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }



        public BtrStatus GetPrevious(ref KMLLayer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }



        /// <summary>
        /// Returns to the position saved on _datFile, reading with the key stored along with it.
        /// </summary>
        public BtrStatus GoToBookMark(ref KMLLayer commonObject)
        {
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

                return _btrStatus;
            }
            else
            {
                // With no bookmark set, commonObject is left as it was and the status becomes
                // MissingPosition.
                _btrStatus = BtrStatus.MissingPosition;
                return _btrStatus;
            }
        }



        /// <summary>
        /// Step operations take no key number; like the Get wrappers, they fill commonObject on
        /// success and clear it on failure.
        /// </summary>
        public BtrStatus StepFirst(ref KMLLayer commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }



        public BtrStatus StepLast(ref KMLLayer commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }



        public BtrStatus StepNext(ref KMLLayer commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }



        public BtrStatus StepPrevious(ref KMLLayer commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }



        /// <summary>
        /// Builds a new KMLLayer from the current file record; the caller owns the returned object.
        /// </summary>
        private KMLLayer GetRecordData()
        {
            KMLLayer
                       recordProperties = new KMLLayer();
            recordProperties.tRecBuffer = _datFile.Record.ValueRaw;
            return recordProperties;


        }



        /// <summary>
        /// Shared core of every Get and Step wrapper: it copies commonObject into the file record,
        /// runs the chosen operation, then copies the record back on success or clears commonObject
        /// on failure.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref KMLLayer commonObject, short keyNumber = 0)
        {
            // This copy supplies the key values that GetEqual and the other keyed searches look
            // for.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //Execute the operation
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


            // On failure the object is cleared so the caller never keeps stale data from an
            // earlier record.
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



        /// <summary>
        /// Exists must succeed first so the file is positioned on the matching record before
        /// DeleteLast runs; a missing record gives false without any delete.
        /// </summary>
        public bool Delete(KMLLayer commonObject, short keyNumber = 0)
        {
            // Because Exists loads the stored record, commonObject afterward holds the record as
            // it was in the file, or is cleared if none was found.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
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
        /// On success the buffer is copied back, so the object matches the record as it stands
        /// after the insert; on failure the object keeps its data.
        /// </summary>
        public BtrStatus Insert(ref KMLLayer commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }



        /// <summary>
        /// tempOp keeps the caller's data because Exists replaces commonObject's contents with the
        /// stored record, or clears it on a miss.
        /// </summary>
        public bool InsertOrUpdate(KMLLayer commonObject, short keyNumber = 0)
        {
            KMLLayer
                tempOp = new KMLLayer();

            //Clone the original record for the InsertOrUpdate operation.
            tempOp.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber) == true)
            {
                // Update writes the caller's saved data over the record that Exists just
                // positioned on.
                return (Update(ref tempOp) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref tempOp) == BtrStatus.Success);
            }
        }



        /// <summary>
        /// Saves, then takes a multi-record lock, but only when the save was an insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(KMLLayer commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveLockMulti);
        }



        public BtrStatus SaveAndLockSingle(KMLLayer commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveLockSingle);
        }



        /// <summary>
        /// Writes at the current file position, so a lookup on the same record has to come first.
        /// </summary>
        public BtrStatus Update(ref KMLLayer commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }



        /// <summary>
        /// Chooses update or insert from the status left by the previous operation on this
        /// instance, so the matching lookup must be the call made just before. Undefined saves with
        /// no lock.
        /// </summary>
        private BtrStatus Save(KMLLayer commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
        {
            // Any other code, for example GetEqual, throws ArgumentOutOfRangeException.
            if (lockType != BtrOpCode.Undefined && lockType != BtrOpCode.SaveLockSingle && lockType != BtrOpCode.SaveLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            else
            {
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // Example: after a successful Get the record is updated; after a Get that found
                // nothing, a new record is inserted.
                if (_btrStatus == BtrStatus.Success)
                {
                    _btrStatus = _datFile.UpdateRecord(-1);
                }
                else
                {
                    _btrStatus = _datFile.InsertRecord();

                    if (_btrStatus == BtrStatus.Success)
                    {
                        // Locking happens only after a successful insert; the update branch never
                        // locks.
                        switch (lockType)
                        {
                            case BtrOpCode.SaveLockSingle:
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            case BtrOpCode.SaveLockMulti:
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                        }
                    }
                }

                return _btrStatus;
            }
        }



        /// <summary>
        /// Unlike the Get wrappers, this copies the buffer back whatever the lock status is.
        /// </summary>
        public bool LockMultiRecord(ref KMLLayer commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Throw an exception when  the record is locked.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            else
            {
                return _btrStatus == BtrStatus.Success;
            }
        }



        /// <summary>
        /// Same steps as LockMultiRecord but asks _datFile for a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref KMLLayer commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Throw an exception when  the record is locked.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            else
            {
                return _btrStatus == BtrStatus.Success;
            }
        }
    }
}
