using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for GangCrit records. Every operation shares the one open file and the status of
    /// its last call in _btrStatus, and later calls read that status back.
    /// </summary>
    public class GangCritDALC : _BaseDALC
    {
        #region " --- Constructor / Destructor --- "

        /// <summary>
        /// Object initializer.
        /// </summary>
        public GangCritDALC()
        {
        }

        /// <summary>
        /// Object initializer passing filename parameter to automatically open it.  Name must
        /// be absolute path because the current directory changes happen so frequently.
        /// </summary>
        public GangCritDALC(string datFileName, string userId=" ", bool enableTimestamp=true, BtrFileMode accessMode=BtrFileMode.Normal, int cacheTimeout=-1, string systemId=" ") : base()
        {
            // Automatically open this database connection.  AccessMode and cacheTimeout can
            // be negative for defaults to be used.

            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Any status but Ok fails construction, so an instance built this way always holds an
            // open file.
            if (_btrStatus != BtrStatus.Ok)
            {
                // A missing file gets its own exception type, with the path attached, so callers
                // can tell it apart from other open failures.
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw(new FileNotFoundException("Could not find DAT file.", datFileName));
                }
                else
                {
                    // Every other failure becomes an IOException that carries the status in its
                    // message.
                    throw (new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'"));
                }
            }
        }
        #endregion


        #region Specific Implementations

        /// <summary>
        /// This command opens a btrieve file and allows for the optional setting of lockTimeout and
        /// the systemId.
        ///
        /// Note: If the file is currently open, it will be closed and re-opened.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode=BtrFileMode.Normal, int cacheTimeout=-1, bool enableTimestamp=true, string userId=" ", string systemId=" ")
        {
            // Open the file
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 136, 144, 148, -1, 155, 163, 167, -1);                    // Offsets for GangCrit.Dat column values
            
            // The status is also kept in _btrStatus, so Save sees the open result if it is the
            // next call.
            return _btrStatus;
        }


        /// <summary>
        /// This command returns true if record matching criteria provided is found in database.
        /// </summary>
        public bool Exists(ref GangCrit commonObject, short keyNumber=0)
        {
            // The lookup overwrites commonObject. A hit loads the stored record and a miss clears
            // it, so callers who still need their own values must copy them first.
            bool exists;
            
            exists = (this.Get(ref commonObject, keyNumber));
            return exists;
        }

        /// <summary>
        /// This command returns true if record matching requests criteria is found in database.
        /// </summary>
        public bool Get(ref GangCrit commonObject, short keyNumber=0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// This command gets the record that matches the entire key provided exactly.
        /// </summary>
        public BtrStatus GetEqual(ref GangCrit commonObject, short keyNumber=0)
        {
            // The caller's buffer supplies the key value, so the key fields for keyNumber must be
            // filled before the call.
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This command gets the first key in sorted order
        /// </summary>
        public BtrStatus GetFirst(ref GangCrit commonObject, short keyNumber=0)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This command gets the next greater value for specified key greater than key requested.
        /// </summary>
        public BtrStatus GetGreater(ref GangCrit commonObject, short keyNumber=0)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This command gets the next greater value for specified key greater than or equal to key requested.
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref GangCrit commonObject, short keyNumber=0)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This command gets the last key in sorted order.
        /// </summary>
        public BtrStatus GetLast(ref GangCrit commonObject, short keyNumber=0)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This command gets the next lesser value for specified key less than key requested.
        /// </summary>
        public BtrStatus GetLess(ref GangCrit commonObject, short keyNumber=0)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This command returns the next lesser value for specified index greater than or equal to key requested.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref GangCrit commonObject, short keyNumber=0)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This command returns a List(Of QuaveVik.CommonObject.GangCrit) object based on the
        /// search criteria used.  All valid criteria is not considered at this time.
        /// </summary>
        /// <param name="commonObject">The object to be placed in the list.</param>
        /// <param name="keyNumber">
        /// The index used to manage index bound field values.  If not supplied, all matching records
        /// are returned.  The optional KeyNumber is used with KeyValue to filter the result set based
        /// on key segment value. For example:  To find AgencyCode=”ABCDE”, KeyNumber would be 0 and
        /// KeyValue would be “ABCDE”.
        /// Valid values are:
        /// -1 = Return all records with no filtering.
        ///  0 = GANGASSESSMENTCRITERIAGUID 
        ///  1 = GANGASSESSMENTDESCRIPTION 
        ///  2 = DATE_MODIFIED 
        /// </param>
        /// <returns>List Object populated with records found based on parameters provided.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Possible Reasons:
        /// - Invalid szKeyValue specified based on keyNumber manually entered.
        /// - Combination of keyNumber and szKeyValue produce query that could not be possibly tested.
        /// </exception>
        public List<GangCrit> GetList(GangCrit commonObject, short keyNumber)
        {
            // -1 is the only negative value allowed. Values above 2 get through here and fail in
            // the switch below.
            if (keyNumber < -1)
            {
                throw (new ArgumentOutOfRangeException("keyNumber"));
            }
            
            List<GangCrit> dcCol = new List<GangCrit>();
            bool addRecord = true;

            // With -1 the scan walks key 0 from the first record and ignores commonObject, which
            // may then be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Perform some validation on the parameters supplied.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Seeding the record with the caller's values makes GetGreaterOrEqual land on the
                // first record whose key is at or after the wanted value.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // On a miss or an empty file the loop never runs, so an empty list comes back and even
            // an invalid keyNumber does not throw.
            while (_btrStatus == BtrStatus.Ok && addRecord)
            {
                // Check to see if this record should be returned
                using (GangCrit gtCI = new GangCrit())
                {
                    // A scratch copy of the current record used only for comparing against the
                    // wanted value.
                    gtCI.tRecBuffer = _datFile.Record.ValueRaw;

                    // Records come back in key order, so the first record that does not match ends
                    // the scan for keys 0 to 2.
                    switch (keyNumber)
                    {
                        case -1:
                            // Return every record
                            dcCol.Add(GetRecordData());
                            break;
                        case 0:
                            // Matches ignore case and padding, so "abc  " and "ABC" are equal.
                            if (gtCI.GangAssessmentCriteriaGUID.Trim().ToUpper() == commonObject.GangAssessmentCriteriaGUID.Trim().ToUpper())
                            {
                                dcCol.Add(GetRecordData());
                            }
                            else
                            {
                                // Setting this lets the loop fetch one more record and then stop.
                                addRecord = false;
                            }

                            break;
                        case 1:
                            if (gtCI.GangAssessmentDescription.Trim().ToUpper() == commonObject.GangAssessmentDescription.Trim().ToUpper())
                            {
                                dcCol.Add(GetRecordData());
                            }
                            else
                            {
                                addRecord = false;
                            }

                            break;
                        case 2:
                            // Records are matched on date first. A blank ModifiedTime in
                            // commonObject means every time on that date matches.
                            if (gtCI.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // When a time is given, the first record on that date with another
                                // time ends the scan, even if later records on the date have the
                                // wanted time.
                                if (gtCI.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    addRecord = false;
                                }
                                else
                                {
                                        dcCol.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                addRecord = false;
                            }

                            break;
                        /*
                        * DEVELOPER:  "Invalid keyNumber parameter specified"
                        * 
                        * This exception is only thrown when the keyNumber for a List<QuaveVik.Zalvero.Common.Objects.GangCrit>  passed to the class does
                        * not produce a valid key field from the keys that belong to the file.
                        */
                        default:
                            // This is reached only after a first record was found, because the
                            // loop does not run on an empty result.
                            throw (new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]"));   
                    }
                }

                // The next read must use the same key as the positioning read, or the order and
                // the stop test no longer hold.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }   // End While

            return dcCol;
        }

        /// <summary>
        /// This command gets the first matching record greater than the specified key.
        /// </summary>
        public BtrStatus GetNext(ref GangCrit commonObject, short keyNumber=0)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This command gets the first matching record less than the specified key.
        /// </summary>
        public BtrStatus GetPrevious(ref GangCrit commonObject, short keyNumber=0)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Seek to record with the currently set bookmark position.
        /// </summary>
        public BtrStatus GoToBookMark(ref GangCrit commonObject)
        {
            // Without a bookmark the object is left untouched and the result is NoRecordFound.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed seek clears the object, as the other reads do.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.NoRecordFound;
                return _btrStatus;
            }
        }

        /// <summary>
        /// This command performs a Btrieve StepFirst operation.
        /// </summary>
        public BtrStatus StepFirst(ref GangCrit commonObject)
        {
            // Step operations follow physical order, so no key is used and 0 is passed only to
            // fill the argument.
            return(ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0));
        }

        /// <summary>
        /// This command performs a Btrieve StepLast operation.
        /// </summary>
        public BtrStatus StepLast(ref GangCrit commonObject)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0));
        }

        /// <summary>
        /// This command performs a Btrieve StepNext operation.
        /// </summary>
        public BtrStatus StepNext(ref GangCrit commonObject)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0));
        }

        /// <summary>
        /// This command performs a Btrieve StepPrevious operation.
        /// </summary>
        public BtrStatus StepPrevious(ref GangCrit commonObject)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0));
        }

        /// <summary>
        /// This function gets RecordData in GangCrit Common Object format.
        /// - KeyNumber: 0 GANGASSESSMENTCRITERIAGUID 
        /// - KeyNumber: 1 GANGASSESSMENTDESCRIPTION 
        /// - KeyNumber: 2 DATE_MODIFIED 
        /// </summary>
        private GangCrit GetRecordData()
        {
            GangCrit cI = new GangCrit();
            cI.tRecBuffer = _datFile.Record.ValueRaw;

            return cI;

        }

        /// <summary>
        /// This function calls the proper Btrieve GetRecord command based on the parameters supplied.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref GangCrit commonObject, short keyNumber=0)
        {
            // The caller's buffer is copied in first so that keyed reads find their search value
            // in the record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode not listed here runs no file call, and _btrStatus keeps the status of the
            // previous operation.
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

            // Only a successful read reloads the caller's object. Any failure clears it, so the
            // search values the caller passed in are lost.
            if (_btrStatus == BtrStatus.Ok)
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
        /// This command deletes a record in the selected DAT file based on the key number.  If no key number
        /// is specified, this command will perform a key search for ALL SEARCHABLE KEYS that match that
        /// particular value.  If only one record is matching, it will be deleted and no error will
        /// be returned.  If more than one record is found to be matching criteria, an exception will be thrown
        /// requesting the keyNumber to be explicitly defined.  Keep in mind that you can bypass this function
        /// by calling any procedure below this one.
        /// </summary>
        /// <param name="commonObject">Object containing values to be used for search.  Object type is GangCrit.</param>
        /// <param name="keyNumber">Index used to search for record.  0 GANGASSESSMENTCRITERIAGUID    1 GANGASSESSMENTDESCRIPTION    2 DATE_MODIFIED</param>
        /// <returns>Delete Status:  True = Success.</returns>
        public bool Delete(GangCrit commonObject, short keyNumber=0)
        {
            // Nothing is deleted unless the lookup on keyNumber finds a match. A miss returns
            // false and also clears commonObject.
            if (this.Exists(ref commonObject, keyNumber) == true)
            {
                // The delete comes right after the successful lookup that made this record the
                // current one.
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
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
        /// This command inserts a new record into the open Btrieve GangCrit (i.e. GANGCRIT.DAT) database.  A Common Object of type GangCrit
        /// is required to perform this insert operation.  After insert is called, the Common Object will be loaded with
        /// new information and any autoincrement information.
        /// </summary>
        public BtrStatus Insert(ref GangCrit commonObject)
        {
            // Insert and Update copy the file buffer back only on success, which returns values
            // set during the write. On failure the object keeps what the caller put in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        /// <summary>
        /// This function inserts a new record or updates an existing record, based on 
        /// whether it already exists in the database.
        /// </summary>
        /// <param name="commonObject">Contains the values to update or contains the
        /// values of a new record to be added to the file.</param>
        /// <param name="keyNumber">Key used for index bound operations.  
        /// Pass -1 to bypass this parameter.</param>
        public bool InsertOrUpdate(GangCrit commonObject, short keyNumber=0)
        {
            // The copy keeps the caller's values, because Exists overwrites commonObject. A hit
            // loads the stored record and a miss clears it.
            GangCrit gDRCI = new GangCrit();

            gDRCI.tRecBuffer = commonObject.tRecBuffer;

            // The lookup also makes the found record current, so the Update that follows writes to
            // that record.
            if (this.Exists(ref commonObject, keyNumber) == true)
            {
                // Either branch writes the saved copy, never the object the lookup changed.
                return (this.Update(ref gDRCI) == BtrStatus.Ok);
            }
            else
            {
                return (this.Insert(ref gDRCI) == BtrStatus.Ok);
            }
        }

    

        /// <summary>
        /// This command ALWAYS locks the current record for exclusive use.  A multi-record lock means
        /// that no other procedure can lock this record, edit it, or delete it until it is physically
        /// unlocked with the LockMultiRecord. keyNumber.
        /// Returns: BtrSataus indicates the lock status.
        /// </summary>
        public BtrStatus SaveAndLockMulti(GangCrit commonObject, short keyNumber=0)
        {
            // The results of the insert and the lock are not returned as a bool. A busy record
            // surfaces as a RecordLockedException from the lock call.
            return(Save(commonObject, keyNumber, BtrOpCode.MultiLock));
        }


        /// <summary>
        /// This command ALWAYS sets a lock on the current record for exclusive use.  A single-record lock means
        /// that no other procedure can lock this record, edit it, or delete it until it is physically
        /// unlocked.
        /// Returns: BtrSataus indicates the lock status.
        /// </summary>
        public BtrStatus SaveAndLockSingle(GangCrit commonObject, short keyNumber=0)
        {
            return(Save(commonObject, keyNumber, BtrOpCode.SingleLock));
        }


        /// <summary>
        /// This function updates the current active record.  An error will be returned if
        /// no record pointer exists.
        /// </summary>
        /// <param name="commonObject">Contains the values to update.</param>
        public BtrStatus Update(ref GangCrit commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// This function is used internally to determine whether to Update or Insert a record.
        /// If the lockType operation is supplied, the location is also locked.
        /// Returns: BtrSataus indicates a FALSE on an error in the save operation.
        /// </summary>
        private BtrStatus Save(GangCrit commonObject, short keyNumber=0, BtrOpCode lockType=(BtrOpCode)( - 1))
        {
            // -1 means no lock. Any opcode other than SingleLock or MultiLock is rejected before
            // the file is touched.
            if ((int)lockType != - 1 && lockType != BtrOpCode.SingleLock && lockType != BtrOpCode.MultiLock)
            {
                throw (new ArgumentOutOfRangeException("lockType"));
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert depends only on the status left by the previous
            // call on this instance, not on a lookup made here.
            if (_btrStatus == BtrStatus.Ok)
            {
                // The update path takes no lock, even when lockType asks for one.
                _btrStatus = _datFile.UpdateRecord();

            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // A lock is taken only after a successful insert, so a failed insert never leaves
                // a lock behind.
                if (_btrStatus == BtrStatus.Ok)
                {
                    // Handle insert triggered locks' 
                    switch (lockType)
                    {
                        // The bool returned by the lock call is dropped. Only its exception or the
                        // updated _btrStatus reaches the caller.
                        case BtrOpCode.SingleLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }


        /// <summary>
        /// This command locks the current record for MULTI-RECORD locking.
        /// </summary>
        public bool LockMultiRecord(ref GangCrit commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The record buffer is copied back whatever the lock status is, so commonObject shows
            // what the file returned.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by someone else throws instead of returning false. False means another
            // kind of failure.
            if (this.RecordWasLocked)
            {
                throw(new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));
            }
            else
            {
                return _btrStatus == BtrStatus.Ok;
            }
        }


        /// <summary>
        /// This command locks the current record for SINGLE-RECORD locking.
        /// </summary>
        public bool LockSingleRecord(ref GangCrit commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This follows the same buffer and exception rules as LockMultiRecord.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw(new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));
            }
            else
            {
                return _btrStatus == BtrStatus.Ok;
            }
        }

        #endregion
    }
}
