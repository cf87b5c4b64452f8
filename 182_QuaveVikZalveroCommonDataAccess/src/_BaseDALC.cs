using System;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Base for the typed data-access classes. It owns one GenericDATFile and stores each call's
    /// result in _btrStatus, which LastStatus and RecordWasLocked read back.
    /// </summary>
    public abstract partial class _BaseDALC : IDisposable
    {
        private bool _disposed = false; // To detect redundant calls

        // Data Members that should be allowed to update access from descendant classes.
        /// <summary>
        /// Created with the object, so a new instance has a file object that is not yet open.
        /// </summary>
        protected GenericDATFile _datFile = new GenericDATFile();

        /// <summary>
        /// Internal, so only types in this assembly can derive from it.
        /// </summary>
        internal _BaseDALC() { }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // This will be true when the object's Dispose() method is called (outside of garbage collection).
        protected virtual void Dispose(bool disposing)
        {
            // Cleans up once; _disposed is set only on the disposing path.
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (_datFile != null)
                    {
                        // unlock any locked record/file
                        try
                        {
                            // Releases every multi-record lock before closing. Errors from
                            // unlocking or closing are swallowed so that _datFile is still
                            // disposed. After that _datFile is null, and any member that uses it
                            // throws NullReferenceException.
                            UnlockMultiRecord(true);

                            // Now ZALVERO programs need to close their DAT objects at the end of their foreground processes.
                            // For all DataObject intents, once the object is closed the data object is no longer valid
                            // at the resulting DataObject must be completely recreated.
                            // Closing the DAT here can help in terms of resource management at the server, in the event
                            // the client application fails to fail to (forget to call it's Dispose routine.

                            this.CloseFile();
                        }
                        catch { };

                        _datFile.Dispose();
                        _datFile = null;
                    }

                    _disposed = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Retrieves the open status of the database.
        /// </summary>
        /// <value>False = file is closed, True = file is open.</value>
        /// <returns>True when the file is open.</returns>
        public bool FileIsOpen
        {
            get { return _datFile.FileIsOpen; }
        }

        /// <summary>
        /// Opens a database file.
        /// </summary>
        /// <param name="datFileName">The name of the file to open.</param>
        /// <param name="accessMode">The open usage mode of the file.</param>
        /// <param name="enableTimestamp">True=allow local code to manage the timestamps.</param>
        /// <param name="userId">User id if the file contains modified-by fields.</param>
        /// <param name="systemId">System id if the file contains modified-at fields.</param>
        /// <returns>A BtrStatus indicating the operation result.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ", int createdDatePosition = -1, int createdTimePosition = -1, int createdIdPosition = -1, int createdInSystemPosition = -1, int modifiedDatePosition = -1, int modifiedTimePosition = -1, int modifiedIdPosition = -1, int modifiedInSystemPosition = -1)
        {
            // A missing file is reported as FileNotFound without calling the engine; derived
            // constructors turn that status into FileNotFoundException.
            if (File.Exists(datFileName))
            {
                FileInfo myFi = new FileInfo(datFileName);
                string fileName = myFi.Name;
                string path = myFi.DirectoryName;

                // The file object takes the bare name and the directory separately.
                _btrStatus = _datFile.OpenFile(fileName, path, accessMode, enableTimestamp, cacheTimeout);
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Audit positions, user and system are applied only after a successful open.
                    _datFile.SetRecordAuditFieldPositions(createdDatePosition, createdTimePosition, createdIdPosition, createdInSystemPosition, modifiedDatePosition, modifiedTimePosition, modifiedIdPosition, modifiedInSystemPosition);
                    _datFile.SetLoggedInPersonnelID(userId);
                    _datFile.SetLoggedInSystem(systemId);
                }
            }
            else
            {
                _btrStatus = BtrStatus.FileNotFound;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Closes the opened database file.
        /// </summary>
        /// <returns>A BtrStatus indicating the operation result.</returns>
        public BtrStatus CloseFile()
        {
            _btrStatus = _datFile.CloseFile();
            return _btrStatus;
        }

        /// <summary>
        /// Creates a btrieve data file.
        /// </summary>
        /// <param name="fileName">The fully qualified path an dname of the DAT fiel to create.</param>
        /// <param name="fileSpecs">The file specifications.</param>
        /// <param name="segments">The index/key segment specifications.</param>
        /// <returns>A BtrStatus indicating the operation result.</returns>
        public BtrStatus CreateFile(string fileName, BtrieveFile fileSpecs, BtrieveKeys segments)
        {
            _btrStatus = _datFile.CreateFile(fileName, fileSpecs, segments);
            return _btrStatus;
        }

        /// <summary>
        /// Creates a btrieve key on the fly.
        /// </summary>
        /// <param name="segments">The segment(s) of the key.</param>
        /// <returns>A BtrStatus indicating the operation result.</returns>
        public BtrStatus CreateKey(BtrieveKeys segments)
        {
            _btrStatus = _datFile.CreateKey(segments);
            return _btrStatus;
        }

        /// <summary>
        /// Drops a btrieve index from the open database file.
        /// </summary>
        /// <param name="keyNumber">The index/key to drop.</param>
        /// <returns>A BtrStatus indicating the operation result.</returns>
        public BtrStatus DropKey(short keyNumber)
        {
            _btrStatus = _datFile.DropKey(keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Attaches the database to an existing session consisting of an owner and existin gpositions
        /// </summary>
        public bool AttachToSession(string sessionPositionBlock)
        {
            return _datFile.AttachToSession(sessionPositionBlock);
        }

        /// <summary>
        /// Sets the database as being owned by the supplied string token.
        /// </summary>
        /// <param name="owner">The name of the owner.</param>
        /// <param name="accessMode">Dictates who can access the data file</param>
        /// <returns>A BtrStatus indicating the operation result.</returns>
        public BtrStatus SetOwner(string owner, BtrAccessRestrictionType accessMode)
        {
            _btrStatus = _datFile.SetOwner(owner, accessMode);
            return _btrStatus;
        }

        /// <summary>
        /// Clears the owner, making the database accessible to all.
        /// </summary>
        /// <returns>A BtrStatus indicating the operation result.</returns>
        public BtrStatus ClearOwner()
        {
            _btrStatus = _datFile.ClearOwner();
            return _btrStatus;
        }

        /// <summary>
        /// Checks whether a database bookmark is set.
        /// </summary>
        /// <returns>True when the bookmark has been set.</returns>
        public bool BookmarkIsSet
        {
            get { return _datFile.BookmarkIsSet; }
        }

        /// <summary>
        /// Returns the last btrieve operation.
        /// </summary>
        /// <returns>Last BtrOpCode</returns>
        public BtrOpCode LastOperation
        {
            get { return _datFile.LastOperation; }
        }

        /// <summary>
        /// Returns the last operation result.
        /// </summary>
        /// <returns>Last BtrStatus</returns>
        public BtrStatus LastStatus
        {
            // Also holds statuses set without any engine call, such as FileNotFound for a
            // missing file and InvalidPosition from bookmark calls. LastOperation comes from the
            // file object and does not change for these.
            get { return _btrStatus; }
        }

        /// <summary>
        /// Using the specified key value, this function determines the record that is 
        /// immediately greater. 
        /// </summary>
        /// <param name="keyValue">The key value to search for.</param>
        /// <param name="index">The index to use for the search.</param>
        /// <returns>The return valus is a 4 digit hexidecimal string corresponding to the
        /// physical block position of the record.</returns>
        public string FindKeyGreater(string keyValue, short index = 0)
        {
            return _datFile.FindKeyGreater(keyValue, index);
        }

        /// <summary>
        /// Using the specified key value, this function determines the record that is 
        /// immediately less than. 
        /// </summary>
        /// <param name="keyValue">The key value to search for.</param>
        /// <param name="index">The index to use for the search.</param>
        /// <returns>The return valus is a 4 digit hexidecimal string corresponding to the
        /// physical block position of the record.</returns>
        public string FindKeyLessThan(string keyValue, short index = 0)
        {
            return _datFile.FindKeyLessThan(keyValue, index);
        }

        /// <summary>
        /// Sets a bookmark for the current field. To access a bookmark the programmer 
        /// must cast back to the appropriate DAT Object type and use the properties
        /// there-in to access the position and index of the current record.
        /// </summary>
        /// <returns>A BtrStatus indicating the operation result.</returns>
        public BtrStatus SetBookMark()
        {
            _btrStatus = _datFile.SetBookMark();
            return _btrStatus;
        }

        /// <summary>
        /// Sets the file position internally so that a subsequent btrieve get-equal operation can be performed.
        /// </summary>
        /// <param name="position">The 4 hexadecimal string that represents the physical file position.</param>
        /// <param name="index">The index position to set the internal status with (and later restore)</param>
        /// <returns>A BtrStatus indicating the operation result.</returns>
        public BtrStatus SetPhysicalPosition(string position, short index = 0)
        {
            // Only exactly four characters are accepted; any other length gives InvalidPosition
            // without a read. The text is parsed as hexadecimal, so "001A" becomes 26, and a
            // non-hex character throws FormatException. A null position throws
            // NullReferenceException.
            if (position.Length == 4)
            {
                _datFile.Bookmark = Convert.ToUInt32(position, 16);
                // Stored as the bookmark, so GoToBookMark can return here later.
                _datFile.BookmarkKey = index;
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPosition;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Enables or disables software code from stamping Created/Modified audit fields in the record layout.
        /// </summary>
        public bool TimeStampingEnabled
        {
            get { return _datFile.IsTimeStampEnabled; }
            set { _datFile.IsTimeStampEnabled = value; }
        }

        /// <summary>
        /// Deletes the last record read.
        /// </summary>
        /// <returns>A BtrStatus indicating the operation result.</returns>
        public BtrStatus DeleteLast()
        {
            // Deletes the record the file is currently positioned on, so a successful read of that
            // record must come first.
            _btrStatus =_datFile.DeleteRecord();
            return _btrStatus;
        }

        /// <summary>
        /// Checks to see if the last operation returned the record was locked status flags.
        /// </summary>
        /// <returns>True when the record or file was locked.</returns>
        public bool RecordWasLocked
        {
            // RecordLocked and ConflictingLock both count. Read this right after the call in
            // question, since the next call replaces _btrStatus.
            get { return _btrStatus == BtrStatus.RecordLocked || _btrStatus == BtrStatus.ConflictingLock; }
        }

        /// <summary>
        /// Removes the multi-record lock on the current file.
        /// </summary>
        /// <param name="unlockAll">True - Unlocks all multi-locked records.  False - Just unlocks the last record locked.</param>
        /// <returns>True when the file successfully unlocks.</returns>
        public bool UnlockMultiRecord(bool unlockAll = true)
        {
            // Dispose calls this with unlockAll true to release every multi-record lock.
            _btrStatus = _datFile.UnlockMultiRecord(unlockAll);
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Removes a single record lock on the current file if the file was not already locked.
        /// </summary>
        /// <returns>True when the file successfully unlocks.</returns>
        public bool UnlockSingleRecord()
        {
            _btrStatus = _datFile.UnlockSingleRecord();
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Returns the unique engine type number.  This indicates the "local" or "remote" nature of a btrieve
        /// engine and the company that creates that engine.
        /// </summary>
        /// <returns>A BtrEngineType</returns>
        public BtrEngineType BtrieveEngineType
        {
            get { return _datFile.BtrieveEngineType; }
        }

        /// <summary>
        /// Returns the engine version loaded on the machine.
        /// </summary>
        /// <returns>The version string.</returns>
        public string BtrieveEngineVersion
        {
            get { return _datFile.BtrieveEngineVersion; }
        }

        /// <summary>
        /// Obtains the basic file specifications on an open file.
        /// </summary>
        /// <returns>A struct with all the file specifications in it.</returns>
        public BtrieveFile GetFileSpecifications()
        {
            return _datFile.GetFileSpecifications();
        }

        /// <summary>
        /// Returns the version number of the database file.
        /// </summary>
        /// <returns>A short representing the file version.</returns>
        public short GetFileVersion()
        {
            // Each of these counters fetches the file specifications again on every call.
            return _datFile.GetFileSpecifications().FileVersion;
        }

        /// <summary>
        /// Returns the highest supported file version from the file.
        /// </summary>
        /// <returns>The version number as a string.</returns>
        public string GetHighestSupportedFileVersion()
        {
            return _datFile.GetHighestSupportedFileVersion();
        }

        /// <summary>
        /// Gets the key specifications for the specified object.
        /// </summary>
        /// <param name="keyNumber">If -1 then all the indexes are returned.  Otherwise the specs for a particular index are returned.</param>
        /// <returns>A collection with the specs for the requested indexes.</returns>
        public BtrieveKeys GetKeySpecifications(short keyNumber = -1)
        {
            return _datFile.GetKeySpecifications(keyNumber);
        }

        /// <summary>
        /// Returns the number of indexes in a btrieve file.
        /// </summary>
        /// <returns>A short.</returns>
        public short GetNumOfKeys()
        {
            return _datFile.GetFileSpecifications().NumOfKeys;
        }

        /// <summary>
        /// Returns the number of records in a btrieve data file.
        /// </summary>
        /// <returns>A long</returns>
        public long GetNumOfRecords()
        {
            return _datFile.GetFileSpecifications().NumOfRecords;
        }

        /// <summary>
        /// Sets the max rec len of the current database file.
        /// </summary>
        public short MaxRecLen
        {
            // Write-only; there is no getter.
            set { _datFile.MaxRecLen = value; }
        }

        /// <summary>
        /// Determines if the operation should result in an error.  Some calls are deemed
        /// acceptable due to whatever caveat.
        /// </summary>
        /// <param name="operation">BtrOpCode</param>
        /// <param name="status">BtrStatus</param>
        /// <returns>True if the operation should result in an error.</returns>
        public bool ReportableError(BtrOpCode operation, BtrStatus status)
        {
            // Decides which failed statuses callers should surface. NoError is never reportable.
            bool isReportableError = false;

            if (status != BtrStatus.NoError)
            {
                // RecordLocked is reportable only when the opcode's numeric value is 0 to 99; for
                // any other value it is tolerated.
                if (status == BtrStatus.RecordLocked)  // 84
                {
                    int op = (int)operation;
                    if (op >= 0 && op < 100)
                    {
                        isReportableError = true;
                    }
                }
                else
                {
                    switch (operation)
                    {
                        // Every failed create is reportable.
                        case BtrOpCode.Create:
                            isReportableError = true;
                            break;
                        case BtrOpCode.Close:
                            switch (status)
                            {
                                // Closing a file that is missing or not open is not reported, so
                                // closing twice is harmless.
                                case BtrStatus.FileNotFound:
                                    break;
                                case BtrStatus.FileNotOpen:
                                    break;
                                default:
                                    isReportableError = true;
                                    break;
                            }
                            break;
                        case BtrOpCode.UpdateKeyOnFly:
                            // NotAnAutoincrementKey is the only status tolerated when changing a
                            // key.
                            if (status != BtrStatus.NotAnAutoincrementKey)
                            {
                                isReportableError = true;
                            }
                            break;
                        default:
                            switch (status)
                            {
                                // A key not found, the end of an index and an invalid position are
                                // normal results of searches and scans.
                                case BtrStatus.KeyValueNotFound:
                                case BtrStatus.EndOfIndex:
                                case BtrStatus.InvalidPosition:
                                case BtrStatus.RecordLocked:
                                    break;
                                default:
                                    isReportableError = true;
                                    break;
                            }
                            break;
                    }
                }
            }
            return isReportableError;
        }

        /// <summary>
        /// Sets the default Windows cache timeout on the data file.
        /// The commit file functionality must be enabled to use this.
        /// Any changes must be committed before the timeout expires.
        /// </summary>
        /// <param name="seconds">The number of seconds to set.  Set to -1 to disable, 0 to indicate idle timeouts, etc.</param>
        public void SetDefaultCacheTimeout(int seconds)
        {
            _datFile.SetDefaultCacheTimeout(seconds);
        }

        /// <summary>
        /// Sets the logged in user's personnel id.
        /// </summary>
        /// <param name="userId">The user's personnel id as a string</param>
        public void SetLoggedInPersonnelID(string userId)
        {
            _datFile.SetLoggedInPersonnelID(userId);
        }

        /// <summary>
        /// Sets the logged in user's system id.
        /// </summary>
        /// <param name="systemId">The user's systemt id as a string</param>
        public void SetLoggedInSystem(string systemId)
        {
            _datFile.SetLoggedInSystem(systemId);
        }
    }
}
