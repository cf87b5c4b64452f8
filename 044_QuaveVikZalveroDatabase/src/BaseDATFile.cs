/*
 * Wraps one Btrieve engine object in an abstract base that typed data-file classes derive from.
 * The constructor creates a single Btrieve instance and hands it to the nested Record, File and
 * Keys helpers, so all of them share one record buffer, one set of key buffers and one file
 * position. Most navigation methods set the key buffer for a key number, issue one operation code
 * and return the engine's LastStatus. Insert and update first stamp date, time, user and system
 * fields into the record buffer, at byte positions a subclass supplies. Disposing closes the data
 * file at most once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

// GenericDATFile of QuaveVik.Zalvero.Common.DataAccess derives from this class through its internal constructor.
[assembly: InternalsVisibleTo("QuaveVik.Zalvero.Common.DataAccess")]

namespace QuaveVik.Zalvero.Database
{
    public abstract class BaseDATFile : IDisposable
    {

        /// <summary>
        /// The single engine instance. Record, File and Keys keep references to this same object,
        /// so a read through one helper sees what another helper or a navigation call left in the
        /// buffers.
        /// </summary>
        protected Btrieve _btrieve;

        /// <summary>
        /// Key numbers: PrimaryKey is key 0; GET_ALL_RECORDS (NoIndex) asks for every record, by no key.
        /// </summary>
        public const short PrimaryKey = 0;
        public const short GET_ALL_RECORDS = -1;
        /// <summary>
        /// NoIndex is only an alias: both names are -1, which is also the default key number of
        /// UpdateRecord and GetKeySpecifications.
        /// </summary>
        public const short NoIndex = GET_ALL_RECORDS;

        /// <summary>
        /// Byte positions of the audit fields inside the record. They start at -1, meaning "not
        /// present". Subclasses set them, and subSetCreatedUpdated skips a created or modified
        /// group unless its date, time and user positions are all zero or more.
        /// </summary>
        protected int _positionCreatedID;
        protected int _positionCreatedDate;
        protected int _positionCreatedTime;
        protected int _positionCreatedInSystem;
        protected int _positionModifiedID;
        protected int _positionModifiedDate;
        protected int _positionModifiedTime;
        protected int _positionModifiedInSystem;
        /// <summary>
        /// User and system values written into the audit fields. Both start empty, and an empty
        /// system value is never written.
        /// </summary>
        private string _userId;
        private string _systemID;
        private bool _isTimestampEnabled;
        private List<clsField> _fieldList;

        public clsRecord Record;
        public clsFile File;
        public clsKeys Keys;

        /// <summary>
        /// The constructor is internal, so only this assembly and the friend assembly named in
        /// InternalsVisibleTo can derive from the class. The engine must be created before the
        /// three helpers, because each one captures the reference when it is constructed.
        /// </summary>
        internal BaseDATFile()
        {

            this._positionCreatedID = -1;
            this._positionCreatedDate = -1;
            this._positionCreatedTime = -1;
            this._positionCreatedInSystem = -1;
            this._positionModifiedID = -1;
            this._positionModifiedDate = -1;
            this._positionModifiedTime = -1;
            this._positionModifiedInSystem = -1;
            this._userId = string.Empty;
            this._systemID = string.Empty;
            this._isTimestampEnabled = true;
            this._fieldList = new List<clsField>();

            _btrieve = new Btrieve();
            Record = new clsRecord(_btrieve);
            File = new clsFile(_btrieve);
            Keys = new clsKeys(_btrieve);

            // A fixed owner name is set on the engine at construction, before any OpenFile call.
            _btrieve.OwnerName = "ZALVERO46BTR";
            IsTimeStampEnabled = true;

        }

        // Hide the public constructor

        #region  IDisposable Support 

        private bool disposedValue = false; 

        /// <summary>
        /// Only the disposing path closes the file. The flag is set on both paths, so once either
        /// path has run, a later Dispose call does nothing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    _btrieve.CloseDatFile();
                }
            }
            this.disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        public bool IsTimeStampEnabled
        {
            get { return _isTimestampEnabled; }
            set { _isTimestampEnabled = value; }
        }

        internal BtrStatus LastStatus
        {
            get { return _btrieve.LastStatus; }
        }

        internal string OfficerID
        {
            get { return _userId; }
            set { _userId = value; }
        }

        internal string SystemID
        {
            get { return _systemID; }
            set { _systemID = value; }
        }

        internal List<clsField> Fields
        {
            get { return _fieldList; }
            set { _fieldList = value; }
        }

        /// <summary>
        /// IndexerName publishes this indexer to other .NET languages under the name
        /// RecordValueRaw. It returns a single byte of the engine's record buffer at the given
        /// position.
        /// </summary>
        [IndexerName("RecordValueRaw")]
        internal byte this[int a_Position]
        {
            get
            {
                return _btrieve[a_Position];
            }
        }

        public BtrEngineType BtrieveEngineType
        {
            get { return _btrieve.BtrieveEngineType; }
        }

        public string BtrieveEngineVersion
        {
            get { return _btrieve.BtrieveEngineVersion; }
        }

        public bool BookmarkIsSet
        {
            get { return _btrieve.BookmarkIsSet; }
        }

        public uint Bookmark
        {
            get { return _btrieve.Bookmark; }
            set { _btrieve.Bookmark = value; }
        }

        public short BookmarkKey
        {
            get { return _btrieve.BookmarkKey; }
            set { _btrieve.BookmarkKey = value; }
        }

        /// <summary>
        /// Write-only; the value goes straight to the engine and cannot be read back here.
        /// </summary>
        public short MaxRecLen
        {
            set { _btrieve.MaxRecLen = value; }
        }

        // --------------------------------------------------------------------------
        // Name: FileIsOpen
        // Type: Public Property (READ ONLY Boolean)
        // Date: 1/4/2008
        // Description: Returns whether a data file is currently open or not.
        // --------------------------------------------------------------------------
        public bool FileIsOpen
        {
            get { return _btrieve.FileIsOpen; }
        }

        /// <summary>
        /// Argument checks run before the engine is touched and throw a plain Exception. The
        /// missing-directory message joins path and file with a backslash, so path "D:\data" and
        /// file "a.dat" give "File Path does not exist: D:\data\a.dat". The mode and a cache
        /// timeout of -1 pass through unchanged.
        /// </summary>
        public virtual BtrStatus OpenFile(string a_File, string a_Path, BtrFileMode a_Mode = BtrFileMode.FILE_MODE_SHARED_READ_WRITE, int a_cacheTimeout = -1)
        {
            if (string.IsNullOrEmpty(a_File)) {
                throw new Exception("File Name is null");
            }
            if (string.IsNullOrEmpty(a_Path)) {
                throw new Exception("File path is null");
            }
            if (!Directory.Exists(a_Path)) {
                throw new Exception("File Path does not exist: " + a_Path + "\\" + a_File);
            }
            return _btrieve.OpenDatFile(a_File, a_Path, a_Mode, a_cacheTimeout);
        }

        public virtual BtrStatus CloseFile()
        {
            return _btrieve.CloseDatFile();
        }

        public BtrStatus SetOwner(string ownerName, BtrAccessRestrictionType accessMode)
        {
            return _btrieve.SetOwner(ownerName, accessMode);
        }

        public BtrStatus ClearOwner()
        {
            return _btrieve.ClearOwner();
        }

        // --------------------------------------------------------------------------
        // Name: CreateFile
        // Type: Public Function (BtrStatus)
        // Date: 2/18/2008
        // Description: Create a new Btrieve file.
        // --------------------------------------------------------------------------
        public BtrStatus CreateFile(string fileName, BtrieveFile fileSpecs, BtrieveKeys segments)
        {
            return _btrieve.CreateFile(fileName, fileSpecs, segments);
        }

        // --------------------------------------------------------------------------
        // Name: CreateKey
        // Type: Public Function (BtrStatus)
        // Date: 2/18/2008
        // Description: Create a new segment on an open Btrieve file.
        // --------------------------------------------------------------------------
        public BtrStatus CreateKey(BtrieveKeys segments)
        {
            return _btrieve.CreateKey(segments);
        }

        // --------------------------------------------------------------------------
        // Name: DropKey
        // Type: Public Function (BtrStatus)
        // Date: 2/18/2008
        // Description: Drop a key by its key number. The segments of the keyNumber are removed, but still take up
        //              index space within the Btrieve file. The only way to fully remove unused index space is to use the utility drparmbt.exe.
        // --------------------------------------------------------------------------
        public BtrStatus DropKey(short keyNumber)
        {
            return _btrieve.DropKey(keyNumber);
        }

        /// <summary>
        /// Passes the session position block string to the engine and returns the engine's boolean
        /// result.
        /// </summary>
        public bool AttachToSession(string sessionPositionBlock)
        {
            return _btrieve.AttachToSession(sessionPositionBlock);
        }

        // ----------------------------------------------------------------------
        // Name: FindKeyGreater
        // Type: Public Function (String)
        // Date: 3/13/2006
        // Description: Perform a Key search function by passing a value. Perform a GetEqual on Key 0 (default)
        //         passing keyValue, and then perform a GetGreater using keyNum in parameter index.
        // -----------------------------------------------------------------------
        public string FindKeyGreater(string keyValue, short index = 0)
        {
            return _btrieve.FindKeyGreater(keyValue, index);
        }

        public string FindKeyLessThan(string keyValue, short index = 0)
        {
            return _btrieve.FindKeyLessThan(keyValue, index);
        }

        // Btrieve Navigation functions

        public BtrStatus GetDirect(uint a_Bookmark, short a_KeyNum = 0)
        {
            // The key number is set before the bookmark, and both are set before the get-direct
            // operation runs, which then reads its inputs from the engine.
            _btrieve.SetKeyBuffer(a_KeyNum);
            _btrieve.Bookmark = a_Bookmark;
            _btrieve.NavigateFile(BtrOpCode.BtrGetDirectCode);
            return _btrieve.LastStatus;
        }

        /// <summary>
        /// Same pattern as the other keyed gets: select the key through SetKeyBuffer, run one
        /// navigation code, then return the status the engine recorded. The record found stays in
        /// the shared record buffer.
        /// </summary>
        public BtrStatus GetEqual(short a_KeyNum = 0)
        {
            _btrieve.SetKeyBuffer(a_KeyNum);
            _btrieve.NavigateFile(BtrOpCode.BtrGetEqualCode);
            return _btrieve.LastStatus;
        }

        public BtrStatus GetFirst(short a_KeyNum = 0)
        {
            _btrieve.SetKeyBuffer(a_KeyNum);
            _btrieve.NavigateFile(BtrOpCode.BtrGetFirstCode);
            return _btrieve.LastStatus;
        }

        /// <summary>
        /// Unlike GetFirst, GetEqual and GetNext, the ordered comparisons GetGreater,
        /// GetGreaterOrEqual, GetLess and GetLessOrEqual have no default key number, so callers
        /// must name one.
        /// </summary>
        public BtrStatus GetGreater(short a_KeyNum)
        {
            _btrieve.SetKeyBuffer(a_KeyNum);
            _btrieve.NavigateFile(BtrOpCode.BtrGetGreaterCode);
            return _btrieve.LastStatus;
        }

        public BtrStatus GetGreaterOrEqual(short a_KeyNum)
        {
            _btrieve.SetKeyBuffer(a_KeyNum);
            _btrieve.NavigateFile(BtrOpCode.BtrGetGreaterOrEqualCode);
            return _btrieve.LastStatus;
        }

        public BtrStatus GetLast(short a_KeyNum = 0)
        {
            _btrieve.SetKeyBuffer(a_KeyNum);
            _btrieve.NavigateFile(BtrOpCode.BtrGetLastCode);
            return _btrieve.LastStatus;
        }

        public BtrStatus GetLess(short a_KeyNum)
        {
            _btrieve.SetKeyBuffer(a_KeyNum);
            _btrieve.NavigateFile(BtrOpCode.BtrGetLessCode);
            return _btrieve.LastStatus;
        }

        public BtrStatus GetLessOrEqual(short a_KeyNum)
        {
            _btrieve.SetKeyBuffer(a_KeyNum);
            _btrieve.NavigateFile(BtrOpCode.BtrGetLessOrEqualCode);
            return _btrieve.LastStatus;
        }

        public BtrStatus GetNext(short a_KeyNum = 0)
        {
            _btrieve.SetKeyBuffer(a_KeyNum);
            _btrieve.NavigateFile(BtrOpCode.BtrGetNextCode);
            return _btrieve.LastStatus;
        }

        public uint GetPosition()
        {
            return _btrieve.GetPosition();
        }

        public BtrStatus GetPrevious(short a_KeyNum = 0)
        {
            _btrieve.SetKeyBuffer(a_KeyNum);
            _btrieve.NavigateFile(BtrOpCode.BtrGetPreviousCode);
            return _btrieve.LastStatus;
        }

        /// <summary>
        /// The step operations never call SetKeyBuffer; they navigate without choosing a key
        /// number.
        /// </summary>
        public BtrStatus StepFirst()
        {
            _btrieve.NavigateFile(BtrOpCode.BtrStepFirstCode);
            return _btrieve.LastStatus;
        }

        public BtrStatus StepLast()
        {
            _btrieve.NavigateFile(BtrOpCode.BtrStepLastCode);
            return _btrieve.LastStatus;
        }

        public BtrStatus StepNext()
        {
            _btrieve.NavigateFile(BtrOpCode.BtrStepNextCode);
            return _btrieve.LastStatus;
        }

        public BtrStatus StepPrevious()
        {
            _btrieve.NavigateFile(BtrOpCode.BtrStepPreviousCode);
            return _btrieve.LastStatus;
        }

        public BtrStatus SetBookMark()
        {
            return _btrieve.SetBookMark();
        }

        public BtrStatus InsertRecord()
        {

            // A new record gets both the created and the modified stamps, from the same user and
            // system values, before key 0 is selected and the insert runs.
            subSetCreatedUpdated(OfficerID, _positionCreatedDate, _positionCreatedTime, _positionCreatedID, SystemID, _positionCreatedInSystem);
            subSetCreatedUpdated(OfficerID, _positionModifiedDate, _positionModifiedTime, _positionModifiedID, SystemID, _positionModifiedInSystem);

            _btrieve.SetKeyBuffer(0);
            _btrieve.InsertUpdateFile(BtrOpCode.BtrInsertCode);
            return _btrieve.LastStatus;

        }

        /// <summary>
        /// An update refreshes only the modified stamp, so created values already in the buffer are
        /// kept. The default key number is -1, the same value as NoIndex.
        /// </summary>
        public BtrStatus UpdateRecord(short a_KeyNum = -1)
        {


            subSetCreatedUpdated(OfficerID, _positionModifiedDate, _positionModifiedTime, _positionModifiedID, SystemID, _positionModifiedInSystem);

            _btrieve.SetKeyBuffer(a_KeyNum);
            _btrieve.InsertUpdateFile(BtrOpCode.BtrUpdateCode);
            return _btrieve.LastStatus;

        }

        public BtrStatus DeleteRecord()
        {
            // No key buffer is set here; the delete operation acts on the engine's current state.
            _btrieve.InsertUpdateFile(BtrOpCode.BtrDeleteCode);
            return _btrieve.LastStatus;
        }

        /// <summary>
        /// Writes fixed-width text into the record buffer: 8 characters of yyyyMMdd, 4 characters
        /// of HHmm (13:05 becomes "1305"), 7 characters of user and 3 of system. DateTime.Now is
        /// read separately for date and time. The system field also needs a non-negative position
        /// and a non-empty system value.
        /// </summary>
        private void subSetCreatedUpdated(string thisUser, int thisDatePosition, int thisTimePosition, int thisUserPosition, string thisSystem, int thisSystemPosition)
        {

            if (IsTimeStampEnabled && thisDatePosition >= 0 && thisTimePosition >= 0 && thisUserPosition >= 0)
            {
                _btrieve.set_RecordValue(thisDatePosition, 8, DateTime.Now.ToString("yyyyMMdd"));
                _btrieve.set_RecordValue(thisTimePosition, 4, DateTime.Now.ToString("HHmm"));
                _btrieve.set_RecordValue(thisUserPosition, 7, thisUser);

                if ((thisSystemPosition >= 0 & !string.IsNullOrEmpty(thisSystem)))
                {
                    _btrieve.set_RecordValue(thisSystemPosition, 3, thisSystem);
                }
            }
        }

        /// <summary>
        /// Combines GetEqual with the single-record no-wait lock bias in one operation code. The
        /// engine's RecordsLocked flag is raised only when the status is LastStatusOK, so a failed
        /// lock leaves it unchanged.
        /// </summary>
        public BtrStatus LockSingleRecord(short a_KeyNum = 0)
        {
            _btrieve.SetKeyBuffer(a_KeyNum);
            _btrieve.NavigateFile(BtrOpCode.BtrGetEqualCode | BtrOpCode.BtrGetOpCodeSingleNoWaitLockBias);
            if (_btrieve.LastStatus == BtrStatus.LastStatusOK)
            {
                _btrieve.RecordsLocked = true;
            }
            return _btrieve.LastStatus;
        }

        public BtrStatus UnlockSingleRecord()
        {
            // Key 0 is selected before the unlock call, which reports its outcome through
            // LastStatus.
            _btrieve.SetKeyBuffer(0);
            _btrieve.UnlockSingleRecordLock();
            return _btrieve.LastStatus;
        }

        /// <summary>
        /// Same as LockSingleRecord but with the multiple-record no-wait lock bias, so several
        /// records can hold locks at once.
        /// </summary>
        public BtrStatus LockMultiRecord(short a_KeyNum = 0)
        {
            _btrieve.SetKeyBuffer(a_KeyNum);
            _btrieve.NavigateFile(BtrOpCode.BtrGetEqualCode | BtrOpCode.BtrGetOpCodeMultiNoWaitLockBias);
            if (_btrieve.LastStatus == BtrStatus.LastStatusOK)
            {
                _btrieve.RecordsLocked = true;
            }
            return _btrieve.LastStatus;
        }

        /// <summary>
        /// unlockAll defaults to true and is passed to the engine unchanged.
        /// </summary>
        public BtrStatus UnlockMultiRecord(bool unlockAll = true)
        {
            _btrieve.SetKeyBuffer(0);
            _btrieve.UnlockMultipleRecordLock(unlockAll);
            return _btrieve.LastStatus;
        }

        public BtrieveFile GetFileSpecifications() {
            return _btrieve.GetFileSpecifications();
        }

        public BtrieveKeys GetKeySpecifications(short keyNumber=-1) {
            return _btrieve.GetKeySpecifications(keyNumber);
        }

        public string GetHighestSupportedFileVersion() {
            return _btrieve.GetHighestSupportedFileVersion();
        }

        public void SetDefaultCacheTimeout(int seconds) {
            _btrieve.SetDefaultCacheTimeout(seconds);
        }

        /// <summary>
        /// GetField and SetField are the protected access that subclasses use to map typed fields
        /// onto the shared record buffer by position and length.
        /// </summary>
        protected string GetField(int thisFieldPosition, int thisFieldLength)
        {
            return _btrieve.get_RecordValue(thisFieldPosition, thisFieldLength);
        }

        protected void SetField(int thisFieldPosition, int thisFieldLength, string thisValue)
        {
            _btrieve.set_RecordValue(thisFieldPosition, thisFieldLength, thisValue);
        }

        /// <summary>
        /// Reads and writes the record's variable-length part separately from the fixed positions
        /// that GetField and SetField address.
        /// </summary>
        internal string GetVariablePortion() {
            return _btrieve.GetVariablePortion();
        }

        internal void SetVariablePortion(string thisValue)
        {
            _btrieve.SetVariablePortion(thisValue);
        }

        #region  Other Classes  

        /// <summary>
        /// Read-only view of the name and full path the engine reports for the file.
        /// </summary>
        public class clsFile
        {

            private Btrieve myBtrCore;

            public clsFile(Btrieve thisBtrCore)
            {
                myBtrCore = thisBtrCore;
            }

            public string FileFullPath
            {
                get { return myBtrCore.FileFullPath; }
            }

            public string FileName
            {
                get { return myBtrCore.FileName; }
            }

        }

        /// <summary>
        /// Field description holding name, position, fixed length and a modifiable flag. All four
        /// are set in the constructor and have no setters.
        /// </summary>
        internal class clsField
        {

            private bool fieldIsModifiable;
            private int fieldLengthFixed;
            private int fieldPosition;
            private string fieldName;

            internal clsField(string fName, int fPosition, int fLengthFixed, bool fIsModifiable)
            {
                this.fieldIsModifiable = fIsModifiable;
                this.fieldLengthFixed = fLengthFixed;
                this.fieldPosition = fPosition;
                this.fieldName = fName;
            }

            internal bool IsModifiable
            {
                get { return fieldIsModifiable; }
            }

            internal int LengthFixed
            {
                get { return fieldLengthFixed; }
            }

            internal int Position
            {
                get { return fieldPosition; }
            }

            internal string Name
            {
                get { return fieldName; }
            }

        }

        public class clsRecord
        {

            private Btrieve myBtrCore;

            public clsRecord(Btrieve thisBtrCore)
            {
                myBtrCore = thisBtrCore;
            }

            /// <summary>
            /// Fetches the file specifications from the engine on every read, rather than caching
            /// RecordLength.
            /// </summary>
            public int LengthFixed
            {
                get { return myBtrCore.GetFileSpecifications().RecordLength; }
            }

            /// <summary>
            /// Reading concatenates the fixed part and the variable part. Writing stores the first
            /// RecordLength characters from position 1. If the file is variable-length, the
            /// remainder becomes the variable portion: with RecordLength 100, a 130-character value
            /// puts 100 characters in the fixed part and 30 in the variable part. In that case a
            /// value shorter than RecordLength makes Substring throw ArgumentOutOfRangeException.
            /// </summary>
            public string ValueRaw
            {

                get { return myBtrCore.GetFixedLengthField() + myBtrCore.GetVariablePortion(); }
                set { 
                    myBtrCore.set_RecordValue(1, myBtrCore.GetFileSpecifications().RecordLength, value);
                    if (myBtrCore.GetFileSpecifications().VariableLength) {
                        myBtrCore.SetVariablePortion(value.Substring(myBtrCore.GetFileSpecifications().RecordLength));
                    }
                }

            }

            /// <summary>
            /// Raw byte access to the engine's Record property, bypassing the string conversions of
            /// ValueRaw.
            /// </summary>
            public byte[] ValueByteArray
            {

                get { return myBtrCore.Record; }
                set { myBtrCore.Record = value; }

            }

            /// <summary>
            /// Delegates to the engine's ClearRecord on the shared buffer, so the fields read
            /// through GetField and ValueRaw are affected too.
            /// </summary>
            public void Clear()
            {
                myBtrCore.ClearRecord();
            }

        }

        public class clsKeys
        {

            private Btrieve myBtrCore;

            public clsKeys(Btrieve thisBtrCore)
            {
                myBtrCore = thisBtrCore;
            }

            /// <summary>
            /// IndexerName publishes this indexer as KeyBuffer. It reads or writes the key buffer
            /// text for the given key number through the engine.
            /// </summary>
            [IndexerName("KeyBuffer")]
            public string this[short thisKey]
            {

                get { return myBtrCore.GetKeyBuffer(thisKey); }
                set { myBtrCore.SetKeyBuffer(thisKey, value); }

            }

            public int SegmentCount
            {
                // Counts the entries returned by GetKeySpecifications called with its default
                // argument, fetched again on each read.
                get { return myBtrCore.GetKeySpecifications().Count; }
            }

        }

        #endregion

    }

}
