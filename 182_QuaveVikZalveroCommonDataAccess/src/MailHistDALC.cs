using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <OBJECT>
    ///     <Description>Data Access Layer component for MailHist.dat.</Description>
    ///     <RelatedFiles>
    ///     </RelatedFiles>
    /// </OBJECT>

    public class MailHistDALC : _BaseDALC
    {
        /// <summary>
        /// This constructor opens no file, so OpenFile must be called before any record operation.
        /// </summary>
        public MailHistDALC() { }

        /// <summary>
        /// Create a new MailHistDALC object set to the specified .dat file
        /// </summary>
        /// <param name="datFileName">The complete filename and path of the physical .dat file</param>
        /// <param name="userId">User ID used for record tagging when the file as information tagging enabled.</param>
        /// <param name="enableTimestamp">Enable or disable information tagging (DateTime Stamp only)</param>
        /// <param name="accessMode">The initial access mode to the requested file.</param>
        /// <param name="cacheTimeout">Timeout in seconds to intervally clear this DALC ojects cache.  Default is not timeout. </param>
        public MailHistDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A missing file raises FileNotFoundException, and any other status except NoError
            // raises IOException with that status in the message. Construction therefore succeeds
            // only when the open returned NoError.
            switch (this._btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }

        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
        	    // The result is kept in _btrStatus so that the constructor sees it, and so does
        	    // Save, which chooses update or insert from that status.
        	    this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 290, 298, 302, -1, 16, 286, 24, -1);
	            return this._btrStatus;
        }

        /// <summary>
        /// Determines if the object exists in the .dat file based upon the commonObject.GetKey(Key#) value and the keyNumber parameter (zero based Key#).  
        /// This method wraps the GetEqual methods and does not retain or return the data when called.
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.</param>
        public bool Exists(ref MailHist commonObject, short keyNumber = 0)
        {
            // Because this goes through Get, a hit fills commonObject with the stored record and a
            // miss clears it. The file position moves either way.
            return (this.Get(ref commonObject, keyNumber));
        }

        public bool Get(ref MailHist commonObject, short keyNumber = 0)
        {
            // Any status other than NoError gives false, including a record that is not found.
            return ((this.GetEqual(ref commonObject, keyNumber)) == BtrStatus.NoError);
        }

        /// <summary>
        /// Retrieves a record from the .dat file based upon the commonObject.GetKey(Key#) value and the keyNumber parameter (zero based Key#).
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref MailHist commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the .dat file based upon the commonObject.GetKey(Key#) value and the keyNumber parameter (zero based Key#).
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.</param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref MailHist commonObject, short keyNumber = 0)
        {
        	    return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Retrieves a record from the .dat file based upon the commonObject.GetKey(Key#) value and the keyNumber parameter (zero based Key#).
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref MailHist commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the .dat file based upon the commonObject.GetKey(Key#) value and the keyNumber parameter (zero based Key#).
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref MailHist commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the .dat file based upon the commonObject.GetKey(Key#) value and the keyNumber parameter (zero based Key#).
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.</param>
        /// <returns></returns>
        public BtrStatus GetLast(ref MailHist commonObject, short keyNumber = 0)
        {
        	    return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Retrieves a record from the .dat file based upon the commonObject.GetKey(Key#) value and the keyNumber parameter (zero based Key#).
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref MailHist commonObject, short keyNumber = 0)
        {
        	    return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Retrieves a record from the .dat file based upon the commonObject.GetKey(Key#) value and the keyNumber parameter (zero based Key#).
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref MailHist commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a list of records from the .dat file matching the commonObject.GetKey(Key#) value and keyNumber 
        /// parameter (zero based Key#) up to the last record or the applicationMaxRecordBufferSize object setting.
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.  If keyNumber = -1, and this object is Null, the entire file will be returned.</param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.  Valid values are -1 or greater.</param>
        /// <returns>Generic list of MailHist objects.</returns>
        public List<MailHist> GetList(MailHist commonObject, short keyNumber)
        {
        	    if (keyNumber < -1)
        	    {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
        	
            List<MailHist> result = new List<MailHist>();
            bool recordsRemain = true;

            // Key -1 walks the whole file from the first record and allows commonObject to be
            // null. Keys 0 and 1 start at the first record whose key is greater than or equal to
            // commonObject's key, and they need commonObject.
            if (keyNumber == -1)
            {
                this._btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop stops at the first record whose key field no longer matches, so only the
            // run of equal keys is returned. If the first record found already differs, the list
            // is empty.
            while (_btrStatus == BtrStatus.NoError && recordsRemain)
            {
                using (MailHist buffer = new MailHist())
                {
                    // This object is used only to read the key field of the current record. The
                    // entry added to the list comes from GetRecordData.
                    buffer.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                MailHist file = this.GetRecordData();
                                result.Add(file);
								
                            }
                            break;
                        case 0:
                            // Matching ignores surrounding spaces and letter case, so " ab12"
                            // matches "AB12 ".
                            if (buffer.MailNum.Trim().ToUpper()  == commonObject.MailNum.Trim().ToUpper() ) 
                            {
                                MailHist file = this.GetRecordData();
                                {
                                    result.Add(file);
                                }
                            }
                            else
                            {
                                recordsRemain = false;
                            }
                            break;
                        case 1:
                            if (buffer.SSN.Trim().ToUpper()  == commonObject.SSN.Trim().ToUpper() ) 
                            {
                                MailHist file = this.GetRecordData();
                                {
                                    result.Add(file);
                                }
                            }
                            else
                            {
                                recordsRemain = false;
                            }
                            break;
                        // This check is reached only once a record has been read. A key above 1 on
                        // a file with no record at or after the key returns an empty list instead
                        // of throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // For key -1, GetNext is called without a key number so it continues the walk
                // begun by GetFirst without a key. A keyed list moves along the same index it
                // started on.
                if(keyNumber == -1) 
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            return result;
        }

        /// <summary>
        /// Retrieves a record from the .dat file based upon the commonObject.GetKey(Key#) value and the keyNumber parameter (zero based Key#).
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref MailHist commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the .dat file based upon the commonObject.GetKey(Key#) value and the keyNumber parameter (zero based Key#).
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref MailHist commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the .dat file using a pre-set Btrieve Bookmark.
        /// If no Bookmark has been set, returns Btrieve error (43) 'Invalid Positiion'.  'Estimated record' bookmarks not supported.
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref MailHist commonObject)
        {
            // Without a bookmark the file is not touched and commonObject is left as it was.
            if (this._datFile.BookmarkIsSet)
            {
                //use direct get on the bookmark and bookmark key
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
                this._btrStatus = BtrStatus.InvalidPosition;
                return this._btrStatus;
            }
        }

        /// <summary>
        /// Retrieves a record from the .dat file based upon the physical location in the file. 
        /// This method always uses the primary index and ignores any key number specified.
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref MailHist commonObject)
        {
            // Key 0 is passed only to fill the parameter; the step operations move by physical
            // position and take no key.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves a record from the .dat file based upon the physical location in the file. 
        /// This method always uses the primary index and ignores any key number specified.
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref MailHist commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves a record from the .dat file based upon the physical location in the file. 
        /// This method always uses the primary index and ignores any key number specified.
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref MailHist commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves a record from the .dat file based upon the physical location in the file. 
        /// This method always uses the primary index and ignores any key number specified.
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref MailHist commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Wraps the record last read by the file in a new MailHist. It must be used right after a
        /// successful read, before the file moves.
        /// </summary>
        private MailHist GetRecordData()
        {
            MailHist result = new MailHist();
            result.tRecBuffer = this._datFile.Record.ValueRaw;
            return result;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MailHist commonObject, short keyNumber = 0)
        {
            // The object's buffer goes into the record first because the keyed operations read the
            // key value from it. The step operations do not use it.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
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
                case BtrOpCode.GetGEqual:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLEqual:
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

            // On failure the object is cleared so it never keeps data from an earlier record.
            // Every public caller passes one of the listed opcodes; any other opcode would leave
            // _btrStatus from the previous call, and the object would be filled or cleared by that
            // status.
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

        /// <summary>
        /// Deletes the record matching the commonObject.GetKey(Key#) value and the keyNumber parameter (zero based Key#).
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Delete(MailHist commonObject, short keyNumber = 0)
        {
            // The lookup both finds the record and positions the file on it. DeleteLast takes no
            // record or key and follows that lookup, so nothing may run on the file between the
            // two. A failed lookup returns false without deleting anything.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            return false;
        }

        /// <summary>
        /// Inserts a new record into the .dat file.
        /// </summary>
        /// <param name="commonObject">Object to use for record values.</param>
        /// <returns></returns>
        public BtrStatus Insert(ref MailHist commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            // On failure the object keeps the caller's values and is not cleared as it is on a
            // failed get. On success it takes the record back from the file after the write.
            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Attempts to update or insert record a record based upon the Object's Key and the keyNumber value.  If the key exists in the file, the 
        /// record will be updated, otherwise a record is inserted.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.</param>
        /// <returns>If the record was inserted or updated without error, returns true.  If any errors occurred, false.</returns>
        public bool InsertOrUpdate(MailHist commonObject, short keyNumber = 0)
        {
            MailHist file = new MailHist();
            // The caller's values are taken into a separate object first, because Exists below
            // overwrites commonObject with the stored record on a hit and clears it on a miss. The
            // write uses these saved values, and commonObject afterwards holds the stored or
            // cleared record, not what was saved.
            file.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
            {
                // The update relies on the position left by the successful lookup just above, so
                // no other file call may come between them.
                return (this.Update(ref file) == BtrStatus.NoError);
            }
            else
            {
                return (this.Insert(ref file) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Saves a record to the .dat file.  This method will update the record on disk if the last operation succeeded, otherwise a new 
        /// record is inserted.  If a new record is inserted, the Multi-User lock (Lock Type 400) is attempted.  Use the 
        /// <see cref="IsRecordLocked">IsRecordLocked</see> property to determine success or failure of the lock.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockMulti(MailHist commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.MWriteLock);
        }

        /// <summary>
        /// Saves a record to the .dat file.  This method will update the record on disk if the last operation succeeded, otherwise a new 
        /// record is inserted.  If a new record is inserted, the Single-User lock is attempted.  Use the <see cref="IsRecordLocked">IsRecordLocked</see>
        /// property to determine success or failure of the lock.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockSingle(MailHist commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.SWriteLock);
        }

        /// <summary>
        /// Updates the record in the .dat file using the commonObject.GetKey(Key#) value.
        /// </summary>
        /// <param name="commonObject">Object to use for record values.</param>
        /// <returns></returns>
        public BtrStatus Update(ref MailHist commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord();
            // Same rule as Insert: on failure the object keeps the caller's values, and on success
            // it takes the record back. The update works on the record the file is positioned on,
            // so a successful get or lock of that record should come first.
            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        private BtrStatus Save(MailHist commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Default)
        {
        	    // Only Default, SWriteLock and MWriteLock are accepted. Default saves without any
        	    // lock.
        	    if(lockType != BtrOpCode.Default 
        	    	&& lockType != BtrOpCode.SWriteLock 
        		&& lockType != BtrOpCode.MWriteLock)  
        	    {
        	    	throw new ArgumentOutOfRangeException("lockType");
        	    }
        	
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update or insert is chosen by the status of the last operation on this object, not
            // by a key lookup. Call this straight after a successful Get or lock to update that
            // record. Any failed call before it, such as a not-found lookup, leads to an insert.
            // After a successful open with no other call the status is NoError, so an update is
            // attempted.
            if (this._btrStatus == BtrStatus.NoError)
            {
                this._btrStatus = this._datFile.UpdateRecord();
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();
                // A lock is tried only after an insert; the update path never locks. The lock
                // status replaces _btrStatus, so a good insert with a failed lock returns the lock
                // status. A record held by another user throws RecordLockedException after the
                // record has already been inserted.
                if (this._btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SWriteLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MWriteLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return this._btrStatus;
        }

        /// <summary>
        /// Multi-User 'Lock' for Btrieve. Other uses are denied the right to update the record per the Multi-User lock
        /// until it is released by the <see cref="UnLockRecord">UnlockRecord</see> Method.
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.</param>
        /// <returns>True if successful.</returns>
        public bool LockMultiRecord(ref MailHist commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record held by another user throws rather than returning false, so false comes
            // only from other failures. The buffer is taken back whatever the status, unlike the
            // get methods, which clear it on failure.
            if (this.RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }

            return (this._btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Single-User 'Lock' for Btrieve. Other uses are denied the right to view the record per the Single-User lock
        /// until it is released by the <see cref="UnLockRecord">UnlockRecord</see> Method.
        /// </summary>
        /// <param name="commonObject">Object to use for key matching.</param>
        /// <param name="keyNumber">Key number to use for query.  Zero based.</param>
        /// <returns>True if successful.</returns>
        public bool LockSingleRecord(ref MailHist commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // Same rule as the multi-user lock: a held record throws, other failures return false,
            // and the buffer is taken back whatever the status.
            if (this.RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }

            return (this._btrStatus == BtrStatus.NoError);
        }
    }
}
