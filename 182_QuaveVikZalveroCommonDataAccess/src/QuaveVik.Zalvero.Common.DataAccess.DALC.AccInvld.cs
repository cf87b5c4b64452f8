using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Provides the Data Manager Layer (DALC: Data Access Layer Class) for reading, writing, and updating Btrieve DAT Files.
    /// </summary>
    /// <remarks>
    ///   <para>
    ///     BE SURE TO DISPOSE OF OBJECT(S) AFTER USE
    ///   </para>
    ///  <para>
    ///    Enum References (For Enum Parameters):
    ///    --------------------------------------
    ///    BtrFileMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode;
    ///    BtrOpCode   = QuaveVik.Zalvero.Common.Enumerations.BtrOpCode;
    ///    BtrStatus   = QuaveVik.Zalvero.Common.Enumerations.BtrStatus;
    ///  </para>
    /// </remarks>
    public class AccInvldDALC : _BaseDALC
    {
        ///<summary>
        /// Initializes a new instance of the {@link AccInvldDALC) class.
        ///</summary>
        ///<remarks>
        /// Note that this Class does not control the Use-State of system configuration settings.
        /// That is, MaxBtrieveRecordSize, MaxBtrieveRecordLockAttempts, etc, are NOT automatically 
        /// set to default, acceptable values.  Users are responsible for adjusting system configuration
        /// settings prior to calling these methods.
        /// </remarks>
        public AccInvldDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the {@link AccInvldDALC) class.
        /// </summary>
        /// <param name="datFileName">The name of the Data File.</param>
        /// <param name="userId">Optional.  The userId to set in the file header.</param>
        /// <param name="enableTimestamp">Optional.  Whether to enable timestamps on this file.</param>
        /// <param name="accessMode">Optional.  The BTR file mode to use.</param>
        /// <param name="cacheTimeout">Optional.  The cache timeout value to use.</param>
        /// <param name="systemId">Optional.  The systemId to use.</param>
        /// <exception cref="System.IO.FileNotFoundException">If the DATFile Does Not Exists.</exception>
        public AccInvldDALC(string	 datFileName, string  userId = " ", bool
enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " "
)
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // The open status is stored in _btrStatus by OpenFile. Not-found maps to
            // FileNotFoundException, and every other non-zero status maps to IOException, so a
            // constructed instance always has an open file.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FILE_NOT_FOUND:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Insure that the method calls match the base class to make Class Typeofs the same.
        /// </summary>
        /// <param name="datFileName">The name of the Data File.</param>
        /// <param name="accessMode">Optional.  The BTR file mode to use.</param>
        /// <param name="cacheTimeout">Optional.  The cache timeout value to use.</param>
        /// <param name="enableTimestamp">Optional.  Whether to enable timestamps on this file.</param>
        /// <param name="userId">Optional.  The userId to set in the file header.</param>
        /// <param name="systemId">Optional.  The systemId to use.</param>
        /// <returns>The Btrieve Status of the Open operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, because the constructor and
            // Save read it afterwards.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

            return _btrStatus;
        }

        /// <summary>
        /// This is not a read-only check. It runs a GetEqual and overwrites commonObject with the
        /// stored record, or clears it on a miss.
        /// </summary>
        public bool Exists(ref AccInvld commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Wrapper for GetEqual.  See: base class.
        /// </summary>
        public bool Get(ref AccInvld commonObject, short keyNumber = 0)
        {
            // Every status other than NoError is reported as false, so not-found cannot be told
            // apart from other errors here. Use GetEqual when the exact status matters.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// See base class.
        /// </summary>
        public BtrStatus GetEqual(ref AccInvld commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// See base class.
        /// </summary>
        public BtrStatus GetFirst(ref AccInvld commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// See base class.
        /// </summary>
        public BtrStatus GetGreater(ref AccInvld commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// See base class.
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref AccInvld commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// See base class.
        /// </summary>
        public BtrStatus GetLast(ref AccInvld commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// See base class.
        /// </summary>
        public BtrStatus GetLess(ref AccInvld commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// See base class.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref AccInvld commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// The a list of Objects using the key provided for the start of the list
        /// </summary>
        /// <param name="keyNumber">Value Range [-1, 5]</param>
        public List<AccInvld> GetList(AccInvld commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var results = new List<AccInvld>();
            var validateData = true;
            
            // Key -1 lists the whole file, and commonObject may then be null. For keys 0 to 5 the
            // search object supplies the starting key value, so it must not be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan walks records in key order and stops at the first record whose key field no
            // longer matches. This relies on equal key values being next to each other in the
            // index.
            while (_btrStatus == BtrStatus.NoError && validateData)
            {
                using (var currentData = new AccInvld
                {
                    tRecBuffer = _datFile.Record.ValueRaw
                })
                {
                    switch (keyNumber)
                    {
                        case -1: // Get all records
                        {
                            results.Add(GetRecordData());
                            break;
                        }

                        case 0:
                        {
                            // Values are compared after Trim and ToUpper, so padding and case
                            // differences still match. For example, "  smith " and "SMITH" compare
                            // equal.
                            if (currentData.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                            {
                                // A blank PersonNum or OwnerRecord in the search object means that
                                // field is not checked. A set field that differs from the current
                                // record ends the whole scan.
                                if (currentData.PersonNum.Trim().ToUpper() != commonObject.PersonNum.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.PersonNum.Trim()))
                                {
                                    validateData = false;
                                    break;
                                }
                                if (currentData.OwnerRecord.Trim().ToUpper() != commonObject.OwnerRecord.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.OwnerRecord.Trim()))
                                {
                                    validateData = false;
                                    break;
                                }
                                results.Add(GetRecordData());
                            } 
                            else
                            {
                                validateData = false;
                            }
                            break;
                        }
                        case 1:
                            if (currentData.AccidentDate.Trim().ToUpper() == commonObject.AccidentDate.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                validateData = false;
                            }
                            break;
                        case 2:
                            if (currentData.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                validateData = false;
                            }
                            break;
                        case 3:
                            if (currentData.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                validateData = false;
                            }
                            break;
                        case 4:
                            if (currentData.Citation1.Trim().ToUpper() == commonObject.Citation1.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                validateData = false;
                            }
                            break;
                        case 5:
                            if (currentData.Citation2.Trim().ToUpper() == commonObject.Citation2.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                validateData = false;
                            }
                            break;
 
                        default:
                            // Keys above 5 are only rejected once a record has been read. If the
                            // file is empty or GetGreaterOrEqual fails, the call returns an empty
                            // list instead of throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }

                    // The next call must use the same key path that started the scan. Key -1 began
                    // with the key-less GetFirst, so it continues with the key-less GetNext.
                    if (keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext();
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// See base class.
        /// </summary>
        public BtrStatus GetNext(ref AccInvld commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// See base class.
        /// </summary>
        public BtrStatus GetPrevious(ref AccInvld commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// See base class.
        /// </summary>
        public BtrStatus GoToBookMark(ref AccInvld commonObject)
        {
            // Without a bookmark the status is set to INVALID_RECORD_ADDRESS, and commonObject is
            // left unchanged rather than cleared.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // This clears the record when the direct read fails, matching the other Get
                    // paths.
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.INVALID_RECORD_ADDRESS;
            }

            return _btrStatus;
        }

        public BtrStatus StepFirst(ref AccInvld commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject));
        }

        public BtrStatus StepLast(ref AccInvld commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
        }

        public BtrStatus StepNext(ref AccInvld commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject));
        }

        public BtrStatus StepPrevious(ref AccInvld commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject));
        }
        
        /// <summary>
        /// Populate an Object based on the 'current record' of Datafile
        /// </summary>
        private AccInvld GetRecordData()
        {
            var commonObject = new AccInvld
            {
                tRecBuffer = _datFile.Record.ValueRaw
            };
            return commonObject;
        }

        /// <summary>
        /// Wrapper for all Get executions.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AccInvld commonObject, short keyNumber = 0)
        {


            // The key value for the lookup is taken from the record buffer, so the caller's buffer
            // is loaded before the operation runs.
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
                // The Step operations move in physical record order and ignore keyNumber.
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
            // On failure the caller's object is cleared, so a failed read never leaves data from
            // an earlier record in it.
            if (_btrStatus == BtrStatus.NoError)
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
        ///   Deletes the record matching the given key, if it exists.
        /// </summary>
        public bool Delete(AccInvld commonObject, short keyNumber = 0)
        {
            // Exists leaves the file positioned on the matched record, which is what DeleteLast
            // acts on. A miss returns false without deleting anything.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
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
        ///   Inserts a new record into the opened DAT file.
        /// </summary>
        public BtrStatus Insert(ref AccInvld commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                // The buffer is refreshed only on success. After a failed insert, commonObject
                // keeps the bytes the caller passed in.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        ///   Inserts or Updates the appropriate record in the .DAT file.
        /// </summary>
        public bool InsertOrUpdate(AccInvld commonObject, short keyNumber = 0)
        {
            // The copy must be taken before Exists runs. Exists rewrites commonObject's buffer
            // with the stored record on a hit and clears it on a miss, so the caller's data
            // survives only in Obj.
            var Obj = new AccInvld { tRecBuffer = commonObject.tRecBuffer };
            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes to the record that Exists just positioned on, so no other file
                // call may come between the two.
                return Update(ref Obj) == BtrStatus.NoError;
            }

            return Insert(ref Obj) == BtrStatus.NoError;
        }


        /// <summary>
        /// Locks a record for updating and does a Save with locking strategy MultiLockOnly.
        /// </summary>
        /// <param name="commonObject">The record buffer to obtain the bookmark.</param>
        /// <param name="keyNumber">Optional.  The key number to insert upon.</param>
        /// <returns>The Btrieve Status indicating success (NoError) or failure (Other).</returns>
        public BtrStatus SaveAndLockMulti(AccInvld commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Locks a record for updating and does a Save with locking strategy SingleLockOnly.
        /// </summary>
        /// <param name="commonObject">The record buffer to obtain the bookmark.</param>
        /// <param name="keyNumber">Optional.  The key number to insert upon.</param>
        /// <returns>The Btrieve Status indicating success (NoError) or failure (Other).</returns>
        public BtrStatus SaveAndLockSingle(AccInvld commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        ///   Updates the data object with the buffer and status
        /// </summary>
        public BtrStatus Update(ref AccInvld commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                // The buffer is refreshed only on success. After a failed update, commonObject
                // keeps the bytes the caller passed in.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        ///   Saves the data object, updating it if the last operation succeeded (otherwise inserting it)
        /// </summary>
        /// <param name = "lockType">Optional.  Default = -1.  Value Range: { -1 | 200 | 400 }</param>
        private BtrStatus Save(AccInvld commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, LockSingle and LockMulti are accepted; any other op code is rejected
            // before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this saves as an update or an insert depends only on the status left by the
            // previous call on this instance, not on the record itself. A successful Get, Exists
            // or lock just before Save updates that record. Any failure, such as a not-found
            // lookup, makes Save insert instead.
            if (_btrStatus == BtrStatus.NoError)
            {
                //record was locked/modified, so update it
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
       
        /// <summary>
        ///   Locks the current record for editing with a multiple-record lock.
        /// </summary>
        public bool LockMultiRecord(ref AccInvld commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject reflects the data
            // file's buffer even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user raises RecordLockedException instead of returning
            // false. False covers only other failure statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        ///   Locks the current record for editing with a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref AccInvld commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject reflects the data
            // file's buffer even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }
    }
}
