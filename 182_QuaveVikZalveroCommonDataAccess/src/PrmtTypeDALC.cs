using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Wraps one Btrieve file of PrmtType records. Every operation stores its result in _btrStatus,
    /// and several methods depend on the status or file position left by the previous call.
    /// </summary>
    public class PrmtTypeDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// This constructor opens no file. OpenFile must succeed before any other member is used.
        /// </summary>
        public PrmtTypeDALC()
        {
        }

        /// <summary>
        /// Calls OpenFile using the passed parameters.
        /// </summary>
        /// <example><para>
        /// Constructor Definition:</para>
        /// <code>
        /// public PrmtTypeDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ");
        /// </code>
        /// <para>Constructor Call:</para>
        /// <code>
        /// PrmtTypeDALC obj = new PrmtTypeDALC("TestDAL.DAT", "CC");
        /// </code>
        /// </example>
        /// <exception cref="System.IO.FileNotFoundException">If .DAT file does not exist.</exception>
        /// <exception cref="System.IO.IOException">If .DAT file is not accessible.</exception>
        public PrmtTypeDALC(string datFileName,
                            string userId       = " ",
                            bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal,
                            int cacheTimeout = -1,
                            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than Success throws, so a constructed instance always has its file
            // open. A missing file gets its own exception type so callers can handle it apart from
            // other open errors.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        #endregion

        #region File Access Functionality
        /// <summary>
        /// Method OpenFile provides the functionality to open a .DAT file using the PSQLV8 interface.
        /// </summary>
        /// <example><para>
        /// Call Syntax:</para>
        /// <code>OpenFile(datFileName, BtrFileMode.Normal, cacheTimeout, enableTimestamp, userId, systemId);</code><para>
        /// </para><para>
        /// </para></example>
        /// <param name="datFileName">This parameter expects the Windows file path for the .DAT file.</param>
        /// <param name="accessMode">Optional: This parameter expects a BtrFileMode which will define the operating mode that my open request will be attempted in (Default:BtrModeNormal)</param>
        /// <param name="cacheTimeout">Optional: This parameter expect a value that signifies the number of minutes that we will cache data for quicker access if this same .DAT file is opened.</param>
        /// <param name="enableTimestamp">Only applies to ZALVERO .DAT files</param>
        /// <param name="userId">Only applies to ZALVERO .DAT files</param>
        /// <param name="systemId">Only applies to ZALVERO .DAT files</param>
        /// <returns>BtrStatus.Success if the .DAT file is successfully opened; otherwise, some other BtrStatus value.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  16, 24, 28, -1,
                                  35, 43, 47, -1);

            return _btrStatus;
        }

        #endregion  File Access Functionality

        #region GET Functionality

        public bool Exists(ref PrmtType commonObject, short keyNumber = 0)
        {
            // Same as Get. On a hit commonObject is replaced by the stored record, and on a miss
            // it is cleared.
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref PrmtType commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Method GetEqual provides the functionality to attempt to retrieve a PrmtType from the .DAT file based on a specified key.
        /// </summary>
        /// <example><para>
        /// Call Syntax:</para>
        /// <code>GetEqual(ref PrmtType, KeyNumber);</code>
        /// <para>
        /// </para></example>
        public BtrStatus GetEqual(ref PrmtType commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref PrmtType commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref PrmtType commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref PrmtType commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref PrmtType commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref PrmtType commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref PrmtType commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<PrmtType> GetList(PrmtType commonObject, short keyNumber)
        {
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            var commonObjectList = new List<PrmtType>();
            var matchesSearch = true;

            // Key -1 lists every record in key 0 order and never reads commonObject, so null is
            // allowed here. Other keys need a search object.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // The search object's buffer holds the key value that the GreaterOrEqual
                // positioning starts from.
                if (commonObject == null) throw new ArgumentNullException("commonObject");

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && matchesSearch)
            {
                using (var tempObject = new PrmtType())
                {
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // Any key other than -1, 0 or 1 throws only once a first record has been read.
                    // If the first read fails, an empty list comes back with no exception.
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                var tempCommonObject = GetRecordData();
                                commonObjectList.Add(tempCommonObject);
                            }
                            break;

                        case 0:
                            // Matching ignores case and surrounding blanks, so a search for "bld"
                            // matches a stored "BLD  " because both become "BLD". The scan starts
                            // at the first key greater than or equal to the search value. It stops
                            // at the first record that differs.
                            if (tempObject.PermitType.Trim().ToUpper() == commonObject.PermitType.Trim().ToUpper())
                            {
                                {
                                    var tempCommonObject = GetRecordData();
                                    commonObjectList.Add(tempCommonObject);
                                }
                                // This break leaves only the switch, so matchesSearch stays true
                                // and the loop reads the next record. Falling through to the lines
                                // below ends the scan.
                                break;
                            }
                            matchesSearch = false;
                            break;

                        case 1:
                            if ((tempObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper()))
                            {
                                // An empty ModifiedTime in the search object matches every time on
                                // the given ModifiedDate. A non-empty one must match exactly after
                                // trimming and upper-casing.
                                if (tempObject.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper() ||
                                    string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    {
                                        var tempCommonObject = GetRecordData();
                                        commonObjectList.Add(tempCommonObject);
                                    }
                                    break;
                                }
                            }
                            matchesSearch = false;
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Key -1 walks key 0, matching the GetFirst(0) that started the scan.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return commonObjectList;
        }

        public BtrStatus GetNext(ref PrmtType commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref PrmtType commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        private PrmtType GetRecordData()
        {
            var commonObject = new PrmtType();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PrmtType commonObject, short keyNumber = 0)
        {
            // The caller's buffer supplies the key value for the Get operations. The Step
            // operations move by physical position and ignore it, as they do keyNumber.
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

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the object is cleared, so the caller never keeps stale data from
                // an earlier read that looks like a hit.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion GET Functionality

        #region DELETE Functionality
        public bool Delete(PrmtType commonObject, short keyNumber = 0)
        {
            // DeleteLast runs only after Exists has found a matching record on this key. A missing
            // record returns false without attempting a delete.
            if (Exists(ref commonObject, keyNumber))
            {
                // The status is stored so callers can tell a failed delete from a missing record.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion DELETE Functionality

        #region INSERT Functionality
        public BtrStatus Insert(ref PrmtType commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // Copied back only on success, so after a failed insert the caller's object keeps
                // the values it was given.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion INSERT Functionality

        #region INSERT OR UPDATE Functionality

        public bool InsertOrUpdate(PrmtType commonObject, short keyNumber = 0)
        {
            var updateCommonObject = new PrmtType();

            // Copy the caller's buffer before Exists runs, because Exists overwrites commonObject
            // with the stored record on a hit and clears it on a miss. The update or insert must
            // use the caller's values.
            updateCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref updateCommonObject) == BtrStatus.Success;
            }
            return Insert(ref updateCommonObject) == BtrStatus.Success;
        }

        #endregion INSERT OR UPDATE Functionality

        #region LOCKING Functionality

        public BtrStatus SaveAndLockMulti(PrmtType commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateWithMultiLock);
        }

        public BtrStatus SaveAndLockSingle(PrmtType commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateWithSingleLock);
        }

        #endregion LOCKING Functionality

        #region UPDATE Functionality

        public BtrStatus Update(ref PrmtType commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Btrieve updates the record last retrieved, so a Get or lock on the same record must
            // come before this call.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                // Copied back only on success, so after a failed update the caller's object keeps
                // its unsaved values.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion UPDATE Functionality


        #region Base Method Overrides

        private BtrStatus Save(PrmtType commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.PassThrough)
        {
            // Only these three lock types are accepted. Any other value throws before the record
            // buffer is touched.
            if (lockType != BtrOpCode.PassThrough && lockType != BtrOpCode.InsertOrUpdateWithSingleLock && lockType != BtrOpCode.InsertOrUpdateWithMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this updates or inserts depends on _btrStatus left by the previous operation
            // on this instance. A successful Get or lock just before the call makes it an update;
            // any other status makes it an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // A lock is requested only after a successful insert. The update branch returns
                // the update status without locking.
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.InsertOrUpdateWithSingleLock:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                            }
                            break;
                        case BtrOpCode.InsertOrUpdateWithMultiLock:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                            }
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        public bool LockMultiRecord(ref PrmtType commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure the object holds what
            // the lock call left in the record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user raises RecordLockedException instead of returning
            // false. Callers must catch it to tell "in use" from other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        public bool LockSingleRecord(ref PrmtType commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as the multi-record lock: a record in use throws instead of returning
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }
        #endregion

        #region Bookmarking Functionality

        /// <summary>
        /// Method GoToBookMark provides the functionality to move directly to a previously bookmarked record.
        /// </summary>
        /// <example><para>
        /// Call Syntax:</para>
        /// <code>GoToBookMark(ref PrmtType);</code>
        /// <para></para></example>
        /// <param name="commonObject">This is a reference to an object based on the PrmtType Class.</param>
        /// <returns>BtrStatus.Success if GoToBookMark is successful; otherwise return some other BtrStatus.</returns>
        public BtrStatus GoToBookMark(ref PrmtType commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // The record is read back using the key stored with the bookmark, so later Next
                // and Previous calls follow that key.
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
            // With no bookmark set, commonObject is left untouched. The status is still stored, so
            // a later Save on this instance takes the insert path.
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        #endregion Bookmarking Functionality

        #region Step Functionality

        /// <summary>
        /// Method StepFirst provides the functionality to move directly to the first available record in a .DAT file.
        /// </summary>
        /// <example><para>
        /// Call Syntax:</para>
        /// <code>StepFirst(ref PrmtType);</code>
        /// <para>
        /// </para></example>
        /// <param name="commonObject">This is a reference to an object based on the PrmtType Class.</param>
        /// <returns>BtrStatus.Success if StepFirst is successful; otherwise return some other BtrStatus.</returns>
        public BtrStatus StepFirst(ref PrmtType commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Method StepLast provides the functionality to move directly to the last available record in a .DAT file.
        /// </summary>
        /// <param name="commonObject">This is a reference to an object based on the PrmtType Class.</param>
        /// <example><para>
        /// Call Syntax:</para>
        /// <code>StepLast(ref PrmtType);</code>
        /// <para></para></example>
        /// <returns>BtrStatus.Success if StepLast is successful; otherwise return some other BtrStatus.</returns>
        public BtrStatus StepLast(ref PrmtType commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Method StepNext provides the functionality to move directly to the next available record in a .DAT file.
        /// </summary>
        /// <example><para>
        /// Call Syntax:</para>
        /// <code>StepNext(ref PrmtType);</code>
        /// <para>
        /// </para></example>
        /// <param name="commonObject">This is a reference to an object based on the PrmtType Class.</param>
        /// <returns>BtrStatus.Success if StepNext is successful; otherwise return some other BtrStatus.</returns>
        public BtrStatus StepNext(ref PrmtType commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Method StepPrevious provides the functionality to move directly to the previous available record in a .DAT file.
        /// </summary>
        /// <example><para>
        /// Call Syntax:</para>
        /// <code>StepPrevious(ref PrmtType);</code>
        /// <para>
        /// </para></example>
        /// <param name="commonObject">This is a reference to an object based on the PrmtType Class.</param>
        /// <returns>BtrStatus.Success if StepPrevious is successful; otherwise return some other BtrStatus.</returns>
        public BtrStatus StepPrevious(ref PrmtType commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion Step Functionality

    }
}
