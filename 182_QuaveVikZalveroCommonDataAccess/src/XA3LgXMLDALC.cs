/*
 * Reads and writes XA3LgXML records in a keyed record file through the inherited _datFile handle,
 * covering opening, keyed and positional reads, key-range listing, and insert, update, delete and
 * lock. Almost every call follows one path. The caller's tRecBuffer is copied into
 * _datFile.Record.ValueRaw, a file operation runs, and then the resulting buffer is copied back,
 * or the caller's object is cleared after a failed read. Every operation stores its result in the
 * shared _btrStatus, and Save decides between update and insert from the status left by whatever
 * ran before it. Delete and InsertOrUpdate first call Exists to look up the record by key, then
 * act on that lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class XA3LgXMLDALC : _BaseDALC
    {
        #region Constructors and destructors

        public XA3LgXMLDALC()
            : base()
        {}

        /// <summary>
        /// Opens the file at construction so a new instance is usable or fails at once. The
        /// arguments are forwarded to OpenFile in that method's parameter order, not this
        /// constructor's.
        /// </summary>
        public XA3LgXMLDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {

            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound gets its own exception type carrying the path. Any other non-success
            // status becomes an IOException that includes the status in its message.
            switch (_btrStatus)
            {

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                case BtrStatus.Success:
                    break;
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region Open File

        /// <summary>
        /// Opens the specified DAT file.
        /// </summary>
        /// <param name="datFileName">The full path of the DAT file to open.</param>
        /// <param name="accessMode">Access mode for the file (Default = NormalUnbuf.)</param>
        /// <param name="cacheTimeout">Amount of time to wait before releasing the cache buffer and flushing the DAT file
        /// (Default = No timeout, don't ever release the cache buffer.)</param>
        /// <param name="enableTimestamp">Specify true to timestamp the file on the next open (Default = Yes.)</param>
        /// <param name="userId">The user id that has opened the file (Default = " ".)</param>
        /// <param name="systemId">The system that has opened the file (Default = " ".)</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            unchecked
            {
                // The fixed trailing arguments pass unchanged to the inherited overload. The
                // result is kept in _btrStatus as well as returned, so later calls that read that
                // field see the open status.
                _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 98, 106, -1, -1, -1, -1, -1, -1);
            }

            return _btrStatus;
        }

        #endregion

        #region Basic commands

        /// <summary>
        /// Same as Get. Because it reads, it overwrites commonObject with the stored record when
        /// found, or clears it when not, so callers lose the values they passed in.
        /// </summary>
        public bool Exists(ref XA3LgXML commonObject, short keyNumber = 0)
        {
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Collapses the status to a bool, so "not found" and any other failure both give false.
        /// </summary>
        public bool Get(ref XA3LgXML commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        public BtrStatus GetEqual(ref XA3LgXML commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }

        public BtrStatus GetFirst(ref XA3LgXML commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        public BtrStatus GetGreater(ref XA3LgXML commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }

        public BtrStatus GetGreaterOrEqual(ref XA3LgXML commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEq, ref commonObject, keyNumber));
        }

        public BtrStatus GetLast(ref XA3LgXML commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        public BtrStatus GetLess(ref XA3LgXML commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        public BtrStatus GetLessOrEqual(ref XA3LgXML commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEq, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Collects a run of consecutive records on one key. keyNumber -1 lists the whole file in
        /// key 0 order with no filter, and commonObject may then be null. Keys 0 to 8 start at the
        /// first record greater than or equal to commonObject's key values and continue while the
        /// leading field still matches, trimmed and case-insensitive. For example, on key 3 with
        /// LastName "SMITH" and a blank FirstName, every SMITH record is returned. With FirstName
        /// "JOHN", the scan stops at the first SMITH whose first name differs.
        /// </summary>
        public List<XA3LgXML> GetList(XA3LgXML commonObject, short keyNumber)
        {
            // Only values below -1 are rejected here. A key above 8 is caught by the default case,
            // and only after the first read succeeds; if that read fails, an empty list is
            // returned instead.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<XA3LgXML> commonObjects = new List<XA3LgXML>();

            var keepGoing = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // The object is needed only for keyed scans, since its buffer supplies the
                // starting key and the values each record is compared against.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Seeds the record buffer with the caller's key values so GetGreaterOrEqual can
                // position on the first matching or following record.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-success status, such as end of file, or when a case
            // clears keepGoing.
            while (_btrStatus == BtrStatus.Success && keepGoing)
            {
                // dummyObject is only used to read fields from the current record and is disposed
                // each pass. Each list entry is a separate object built by GetRecordData.
                using ( var dummyObject = new XA3LgXML())
                {
                    dummyObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            commonObjects.Add(GetRecordData());
                            break;

                        case 0:
                            // The primary field must match. A non-blank MessageSeq in commonObject
                            // narrows the match further, while a blank one accepts any sequence.
                            if (dummyObject.MessageID.Trim().ToUpper() == commonObject.MessageID.Trim().ToUpper())
                            {
                                if ((dummyObject.MessageSeq.Trim().ToUpper() != commonObject.MessageSeq.Trim().ToUpper()) &&
                                    !string.IsNullOrEmpty(commonObject.MessageSeq.Trim()))
                                {
                                    keepGoing = false;
                                    // This break leaves only the switch. The loop then ends
                                    // because keepGoing is false, after one more GetNext has moved
                                    // the file position past the last match.
                                    break;
                                }

                                commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;

                        case 1:
                            // CreatedDate must match. CreatedTime and CreatedSec are each checked
                            // only when commonObject gives a non-blank value, so a date alone
                            // lists the whole day.
                            if (dummyObject.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper())
                            {
                                if ((dummyObject.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper()) &&
                                    !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                if ((dummyObject.CreatedSec.Trim().ToUpper() != commonObject.CreatedSec.Trim().ToUpper()) &&
                                    !string.IsNullOrEmpty(commonObject.CreatedSec.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;

                        case 2:
                            // Keys 2 and 5 to 8 compare a single field, so every record whose
                            // field equals the search value, after trimming and ignoring case, is
                            // listed.
                            if (dummyObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;

                        case 3:
                            // LastName must match, and FirstName narrows the run only when
                            // commonObject gives a non-blank one.
                            if (dummyObject.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper())
                            {
                                if ((dummyObject.FirstName.Trim().ToUpper() != commonObject.FirstName.Trim().ToUpper()) &&
                                    !string.IsNullOrEmpty(commonObject.FirstName.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;

                        case 4:
                            // OLNState must match, and OLNNumber narrows the run only when
                            // commonObject gives a non-blank one.
                            if (dummyObject.OLNState.Trim().ToUpper() == commonObject.OLNState.Trim().ToUpper())
                            {
                                if ((dummyObject.OLNNumber.Trim().ToUpper() != commonObject.OLNNumber.Trim().ToUpper()) &&
                                    !string.IsNullOrEmpty(commonObject.OLNNumber.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;

                        case 5:
                            if (dummyObject.XADestinationNodeID.Trim().ToUpper() ==
                                commonObject.XADestinationNodeID.Trim().ToUpper())
                            {
                                commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;

                        case 6:
                            if (dummyObject.OrigOfficerID.Trim().ToUpper() == commonObject.OrigOfficerID.Trim().ToUpper())
                            {
                                commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;

                        case 7:
                            if (dummyObject.MessageType.Trim().ToUpper() == commonObject.MessageType.Trim().ToUpper())
                            {
                                commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;

                        case 8:
                            if (dummyObject.OriginatingORI.Trim().ToUpper() == commonObject.OriginatingORI.Trim().ToUpper())
                            {
                                commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        // Reached only after a successful first read, so an invalid key above 8
                        // throws only when the file has a record at or after the start position.
                        default:
                            throw new ArgumentException(
                                "Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The -1 case walks key 0, matching the GetFirst(0) that started it.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return commonObjects;
        }

        public BtrStatus GetNext(ref XA3LgXML commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        public BtrStatus GetPrevious(ref XA3LgXML commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This command calls GetDirect to retrieve the record from the file that the Bookmark refers to
        /// and returns its value to the calling program.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref XA3LgXML commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // Reads by the stored position, using the key the bookmark was taken on.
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
            _btrStatus = BtrStatus.NoRecordSelected;

            return _btrStatus;
        }

        /// <summary>
        /// The Step methods ignore keys and pass none to the file, so the keyNumber default of
        /// ExecuteBtrieveGetOperation is not used for them.
        /// </summary>
        public BtrStatus StepFirst(ref XA3LgXML commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref XA3LgXML commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref XA3LgXML commonObject)
        {
            // The StepNextExtended code is mapped to the plain StepNext call in
            // ExecuteBtrieveGetOperation.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNextExtended, ref commonObject);
        }

        public BtrStatus StepPrevious(ref XA3LgXML commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Wraps the record currently in the file buffer in a new XA3LgXML for use as a list entry.
        /// </summary>
        private XA3LgXML GetRecordData()
        {
            var returnObject = new XA3LgXML
                    {
                        tRecBuffer = _datFile.Record.ValueRaw
                    };
            return returnObject;
        }

        /// <summary>
        /// Shared by all single-record reads. It sends the caller's buffer in as the search key,
        /// runs the chosen operation, then copies the found record back or clears the object. The
        /// public methods pass only the opcodes handled below. Since the switch has no default, any
        /// other opcode would leave _btrStatus as it was.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref XA3LgXML commonObject, short keyNumber = 0)
        {
            // Key-based reads such as GetEqual search on the key values in this buffer, so it must
            // be set before the switch.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                    #region Basic

                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGreaterOrEq:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessOrEq:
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

                case BtrOpCode.StepNextExtended:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.StepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;

                    #endregion
            }

            // Clearing after a failure means the caller never keeps its old search values next to
            // a failure status.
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

        #endregion

        #region Extended commands

        /// <summary>
        /// Looks the record up by key with Exists, then calls DeleteLast only when a match was
        /// found. A missing record and a failed delete both return false.
        /// </summary>
        public bool Delete(XA3LgXML commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public BtrStatus Insert(ref XA3LgXML commonObject)
        {
            // Insert writes the caller's whole buffer. On success the file buffer is copied back
            // into the object.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(XA3LgXML commonObject, short keyNumber = 0)
        {
            // Copies the caller's values before Exists runs, because Exists overwrites
            // commonObject with the stored record or clears it. The copy is what gets written
            // back, so an existing record ends up replaced by the caller's values rather than left
            // unchanged.
            var theObject = new XA3LgXML { tRecBuffer = commonObject.tRecBuffer };

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref theObject) == BtrStatus.Success);
            }
            return (Insert(ref theObject) == BtrStatus.Success);
        }

        /// <summary>
        /// Both SaveAndLock methods depend on _btrStatus from the caller's previous operation.
        /// After a successful read Save updates, and otherwise it inserts and then locks with the
        /// multi or single lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(XA3LgXML commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.Insert400));
        }

        public BtrStatus SaveAndLockSingle(XA3LgXML commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.Insert200));
        }

        public BtrStatus Update(ref XA3LgXML commonObject)
        {

            // Update takes the caller's buffer as the new record content. InsertOrUpdate calls it
            // right after a successful Exists read.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Only None, Insert200 and Insert400 are accepted. The lock type is applied only on the
        /// insert path; the update path never locks.
        /// </summary>
        private BtrStatus Save(XA3LgXML commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.Insert200 && lockType != BtrOpCode.Insert400)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This reads the status left by whichever call ran before Save, not anything Save
            // itself did. For example, a prior GetEqual that returned a not-found status sends the
            // record to InsertRecord.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock methods set _btrStatus themselves, so after a successful insert
                    // Save returns the lock's status, not the insert's. They can also throw
                    // RecordLockedException from here.
                    switch (lockType)
                    {
                        case BtrOpCode.Insert200:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.Insert400:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Unlike the read methods, the buffer is copied back whether or not the lock succeeded. A
        /// lock refused because the record is in use is raised as RecordLockedException; any other
        /// failure only returns false.
        /// </summary>
        public bool LockMultiRecord(ref XA3LgXML commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Same flow as LockMultiRecord but with the single-record lock call: the buffer is always
        /// copied back, a refused lock throws, and other failures return false.
        /// </summary>
        public bool LockSingleRecord(ref XA3LgXML commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }
        #endregion
    }
}
