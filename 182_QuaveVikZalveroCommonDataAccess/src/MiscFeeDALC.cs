/*
 * Reads and writes MiscFee records in a DAT file through the record manager held in _datFile,
 * which comes from _BaseDALC. Each operation copies the object's raw buffer (tRecBuffer) into
 * _datFile.Record.ValueRaw, runs one file operation and, on success, copies the buffer back into
 * the object. Failed reads clear the object. The status of the last operation is kept in the
 * shared _btrStatus field. Save reads that field to choose between update and insert, so its
 * result depends on which call came just before it. Update and Delete also act on the file
 * position left by an earlier read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.DataAccess;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Every public method works on one open file and one current position in _datFile, so
    /// interleaved calls from different callers change each other's position and _btrStatus.
    /// </summary>
    public class MiscFeeDALC : _BaseDALC
    {
        /// <summary>
        /// Parameterless constructor is here to support inheritance and construction of derived classes.
        /// </summary>
        public MiscFeeDALC()
        {
        }

        /// <summary>
        /// Initialize the specified object
        /// </summary>
        /// <param name="datFileName">The path and name of the DAT file to open.</param>
        /// <param name="userId">The user's ID that is currently using the specified DAT file.</param>
        /// <param name="enableTimestamp">Specifies if the DAT file should use timestamps for data management and insertions.</param>
        /// <param name="accessMode">Specifies how the file should be opened when using it.  <see cref="BtrFileMode"/></param>
        /// <param name="cacheTimeout">Specifies how long to cache the file until a timeout occurs.</param>
        public MiscFeeDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its result in _btrStatus, and the switch below reads that field to
            // decide whether construction succeeds.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            
            // Ok returns normally, FileNotFound raises FileNotFoundException, and any other status
            // raises IOException with the status name in the message, so a constructed instance
            // always has the file open.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Open the specified dat file.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " " )
        {
            // The fixed numeric arguments are passed straight to the base open call. The status is
            // saved in _btrStatus so that the constructor and a later Save can read it.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 97, 105, 109, -1, 116, 124, 128, -1); 
            return _btrStatus;
        }

        /// <summary>
        /// Exists is a full read, not just a check: on success commonObject is overwritten with the
        /// stored record, and on failure it is cleared.
        /// </summary>
        public bool Exists(ref MiscFee commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }
        
        public bool Get(ref MiscFee commonObject, short keyNumber = 0)
        {
            // Only BtrStatus.Ok counts as found. Not-found and every other error status all return
            // false, so the cause is available only in _btrStatus.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok) ? true : false;
        }

        public BtrStatus GetEqual(ref MiscFee commonObject, short keyNumber = 0)
        {
            // All keyed reads take their search values from commonObject's buffer and go through
            // ExecuteBtrieveGetOperation, which copies the result back or clears the object.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref MiscFee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetGreater(ref MiscFee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetGreaterOrEqual(ref MiscFee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetLast(ref MiscFee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetLess(ref MiscFee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetLessOrEqual(ref MiscFee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// keyNumber -1 returns every record, reading forward on key 0 from the first record.
        /// keyNumber 0 starts at the first record at or after commonObject's key and collects while
        /// CivilNum, and Seq if given, match. Values below -1 throw at once. Values of 1 or more
        /// throw only if the positioning read finds a record; otherwise the list comes back empty.
        /// </summary>
        public List<MiscFee> GetList(MiscFee commonObject, short keyNumber)
        {
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<MiscFee> list = new List<MiscFee>();
            bool ok = true;

            // In the -1 case commonObject is never read, so the caller may pass null.
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The caller's buffer supplies the key values that GetGreaterOrEqual positions on.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            
            // The loop ends when a read returns any status other than Ok, such as at end of file,
            // or when a key-0 record stops matching.
            while( _btrStatus == BtrStatus.Ok && ok)
            {
                // newCommonObject is disposed after each pass, so the list receives separate
                // objects built by GetRecordData rather than this one.
                using(MiscFee newCommonObject = new MiscFee())
                {
                    newCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        MiscFee tmp = GetRecordData();
                        list.Add(tmp);
                    }
                    else if (keyNumber == 0)
                    {
                        // Both sides are trimmed and upper-cased, so a stored "ab12 " matches a
                        // requested "AB12". The first record with a different CivilNum ends the
                        // scan.
                        if( newCommonObject.CivilNum.Trim().ToUpper() == commonObject.CivilNum.Trim().ToUpper()){
                            // A blank requested Seq accepts every Seq under the CivilNum. A
                            // non-blank one ends the scan at the first record whose Seq differs.
                            // For example, requesting Seq "2" collects records with Seq 2 and
                            // stops when Seq 3 is read.
                            if (newCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                            {
                                ok = false;
                            }
                            else
                            {
                                MiscFee tmp = GetRecordData();
                                list.Add(tmp);
                            }
                        }
                        else
                        {
                            ok = false;
                        }
                    }
                    else
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                }

                // Each advance follows the same key used for positioning, so the scan order
                // matches the starting read.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            return list;
        }

        public BtrStatus GetNext(ref MiscFee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetPrevious(ref MiscFee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Reads the record at the bookmark stored in _datFile, using the key recorded with it.
        /// With no bookmark set, it returns ArgumentError and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref MiscFee commonObject)
        {
            if (this._datFile.BookmarkIsSet == true)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
            }
            else
            {
                _btrStatus = BtrStatus.ArgumentError;
            }
            return _btrStatus;
        }
        
        /// <summary>
        /// The Step operations read without a key; the 0 passed here is ignored by the Step
        /// branches of the switch.
        /// </summary>
        public BtrStatus StepFirst(ref MiscFee commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref MiscFee commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref MiscFee commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }
        
        public BtrStatus StepPrevious(ref MiscFee commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Puts the updated data from the raw buffer into a new common object.
        /// </summary>
        private MiscFee GetRecordData()
        {
            // A new object is built from the current buffer, so each list entry has its own data
            // that outlives the disposed loop object.
            MiscFee commonObject = new MiscFee();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return commonObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref MiscFee commonObject, short keyNumber = 0)
        {
            // The buffer is loaded before every operation, which is how GetEqual and the other
            // keyed reads obtain their search values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An opcode missing from this switch would leave _btrStatus at its previous value.
            // Callers in this class pass only the listed ones.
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

            // After a failed read the caller's object is cleared, so its original search values
            // are lost and must be set again before retrying.
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        /// <summary>
        /// Exists positions the file on the matching record, and DeleteLast then removes it. The
        /// method returns false both when no record matches and when the delete fails. MiscFee is a
        /// class, so the caller's object is still refilled or cleared by the lookup even though
        /// Delete takes it by value.
        /// </summary>
        public bool Delete(MiscFee commonObject, short keyNumber = 0)
        {
            if (this.Exists(ref commonObject, keyNumber) == true)
            {
                _btrStatus = DeleteLast();
                    
                if (_btrStatus == BtrStatus.Ok)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// On failure the object's buffer is left as the caller set it. On success it is refreshed
        /// from the file buffer after the insert.
        /// </summary>
        public BtrStatus Insert(ref MiscFee commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// The values are copied to tmp first because Exists overwrites commonObject with the
        /// stored record, or clears it if none is found. Update or Insert then writes the caller's
        /// values from tmp. If a record with the same key exists, its contents are replaced by the
        /// new values.
        /// </summary>
        public bool InsertOrUpdate(MiscFee commonObject, short keyNumber = 0)
        {
            MiscFee tmp = new MiscFee();

            tmp.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber) == true)
                return (Update(ref tmp) == BtrStatus.Ok) ? true : false;
            else
                return (Insert(ref tmp) == BtrStatus.Ok) ? true : false;
        }

        /// <summary>
        /// Inserts and then multi-locks a new record, or updates the current one, depending on the
        /// status left by the previous call.
        /// </summary>
        public BtrStatus SaveAndLockMulti(MiscFee commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockMultiRec);
        }

        /// <summary>
        /// Same as SaveAndLockMulti, but takes a single-record lock after an insert.
        /// </summary>
        public BtrStatus SaveAndLockSingle(MiscFee commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockSingleRec);
        }

        public BtrStatus Update(ref MiscFee commonObject)
        {
            // The update acts on the record at the current file position, so a successful read or
            // lock must come first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Accepts only the three lock opcodes. Ok in _btrStatus from the previous operation means
        /// a record is current and is updated; any other status leads to an insert. For example,
        /// after a GetEqual that returns not-found, Save inserts. Only a successful insert is
        /// followed by a lock; the update path takes no lock.
        /// </summary>
        private BtrStatus Save(MiscFee commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.LockNoLock)
        {
            switch (lockType)
            {
                case BtrOpCode.LockNoLock:
                case BtrOpCode.LockSingleRec:
                case BtrOpCode.LockMultiRec:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRec:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiRec:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied back whatever the status. When RecordWasLocked is set, a
        /// RecordLockedException is thrown instead of returning false. Otherwise the result is true
        /// only for Ok.
        /// </summary>
        public bool LockMultiRecord(ref MiscFee commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (this.RecordWasLocked == true)
                throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));

            return (_btrStatus == BtrStatus.Ok) ? true : false;
        }

        /// <summary>
        /// Same sequence as LockMultiRecord, but takes a single-record lock for the given key.
        /// </summary>
        public bool LockSingleRecord(ref MiscFee commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (this.RecordWasLocked == true)
                throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));

            return (_btrStatus == BtrStatus.Ok) ? true : false;
        }
    }
}
