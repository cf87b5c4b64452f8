using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This data access layer (DAL) class encapsulates access to all of the information needed in the DEMMed.dat
    /// Btrieve file, as well as providing access to commands used to Btrieve operate on the data file which
    /// stores records in the format defined in "DemMed.cs" (in project QuaveVik.Zalvero.Common.Objects).
    /// </summary>
    public class DemMedDALC : _BaseDALC
    {

        #region Constructors (2)

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DemMedDALC()
            : base()
        {
        }

        /// <summary>
        /// Constructor for the "DEMMed.dat" file, with the specified physical DAT filename, file access mode, cache timeout value, timestamp setting, user id, and system id.
        /// </summary>
        /// <param name="datFileName">The specified physical DEMMed.dat filename with path information.</param>
        /// <param name="userId">The specified user id to apply when timestamping the file.</param>
        /// <param name="accessMode">The specified file access mode - Normal, AccelMode, ReadOnly, or ExclusiveMode.</param>
        /// <param name="cacheTimeout">The specified file cache timeout value.</param>
        /// <param name="enableTimestamp">If true, When records in the file are updated, the Btrieve engine will automatically update the timestamp.</param>
        /// <param name="systemId">The specified system id to apply when timestamping the file.</param>
        /// <exception cref="FileNotFoundException">Thrown when the specified DEMMed.dat filename is not found.</exception>
        /// <exception cref="IOException">Thrown when unable to open the specified DEMMed.dat file.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when the specified cacheTimeout value is less than -1.</exception>
        public DemMedDALC(String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = (-1), String systemId = " ")
            : base()
        {
            // OpenFile stores its result in _btrStatus, which the switch reads. A missing file
            // becomes FileNotFoundException, and any other non-Okay status becomes IOException
            // carrying the status name. A constructor that returns has therefore opened the file
            // successfully.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (this._btrStatus)
            {
                case BtrStatus.Okay:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors

        #region Functions (29)

        /// <summary>
        /// This function will use the information in the provided Btrieve struct to open a new DEMMed.dat file with the 
        /// specified file access mode, cache timeout value, timestamp setting, user id, and system id.
        /// </summary>
        /// <param name="datFileName">The specified physical DEMMed.dat filename with path information.</param>
        /// <param name="accessMode">The specified file access mode - Normal, AccelMode, ReadOnly, or ExclusiveMode.</param>
        /// <param name="cacheTimeout">The specified file cache timeout value.</param>
        /// <param name="enableTimestamp">If true, When records in the file are updated, the Btrieve engine will automatically update the timestamp.</param>
        /// <param name="userId">The specified user id to apply when timestamping the file.</param>
        /// <param name="systemId">The specified system id to apply when timestamping the file.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when the specified cacheTimeout value is less than -1.</exception>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = (-1), Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned, because the constructor reads
            // the field rather than the return value.
            this._btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 78, 86, 90, -1, 97, 105, 109, -1);
            return this._btrStatus;
        }

        /// <summary>
        /// This function will pass a query to Btrieve, requesting a record based on the information in the provided Btrieve struct.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>True if successful, otherwise false.  Last Status should be checked for DB Error Code.</returns>
        public Boolean Exists(ref DemMed commonObject, Int16 keyNumber = 0)
        {
            // This is identical to Get. A hit overwrites commonObject with the stored record and a
            // miss clears it, so the check also changes the caller's object.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will pass a query to Btrieve, requesting a record based on the information in the provided Btrieve struct.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>True if successful, otherwise false.  Last Status should be checked for DB Error Code.</returns>
        public Boolean Get(ref DemMed commonObject, Int16 keyNumber = 0)
        {
            // Only Okay counts as true, so "not found" and engine errors both give false and are
            // told apart by the last status. As with every read, a failure clears commonObject.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay;
        }

        /// <summary>
        /// This function will return the first record that matches the provided information in the specified Btrieve struct.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus GetEqual(ref DemMed commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will return the first record in the database file according to the specified key number.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus GetFirst(ref DemMed commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will return the first record which passes the specified seletion criteria
        /// of information specified in the database file according to the specified key number.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus GetGreater(ref DemMed commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will return the first record which is greater than or equal to the
        /// specified seletion criteria, in the database file according to the specified key number.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref DemMed commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will return the last record in the database file according to the specified key number.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus GetLast(ref DemMed commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will return the first record which is less than the
        /// specified seletion criteria, in the database file according to the specified key number.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus GetLess(ref DemMed commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will return the first record which is less than or equal to the
        /// specified seletion criteria, in the database file according to the specified key number.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref DemMed commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will pass a query to Btrieve, requesting records that match the provided filter data.
        /// </summary>
        /// <param name="commonObject">The common struct that has members containing the filter data to be applied to the query.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>The list of commonObject data that matches the given filter.</returns>
        public List<DemMed> GetList(DemMed commonObject, Int16 keyNumber)
        {
            // A keyNumber of -1 lists every record in key 0 order and ignores commonObject, while
            // 0 and 1 filter on the fields of those keys. Any other key throws ArgumentException
            // only once a first record has been read. If GetGreaterOrEqual fails, an empty list
            // comes back without an exception.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<DemMed> results = new List<DemMed>();
            Boolean addIt = true;
            if (keyNumber == -1)
            {
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                // Only the keyed paths read commonObject, so null is accepted when keyNumber is
                // -1.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The filter values become the search key, so the scan starts on the first record
                // whose key is greater than or equal to them.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }
            // Records arrive in key order, so the loop ends at the first record outside the filter
            // or at the first non-Okay status, such as end of file. Afterwards _btrStatus holds
            // the status of the last read, which is normally not Okay.
            while (this._btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Okay && addIt)
            {
                // temp exists only to compare the current record's fields with the filter; the
                // record added to results is a separate copy made by GetRecordData.
                using (DemMed temp = new DemMed())
                {
                    temp.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(this.GetRecordData());
                            break;
                        case 0:
                            // Agency and medication codes are compared ignoring case and
                            // surrounding blanks. A blank medicationID in the filter returns every
                            // following record of the agency in key order. A non-blank one returns
                            // only the contiguous run of matches, ending at the first different
                            // medicationID. For example, agency "A1" with medicationID "" takes
                            // all A1 records, while "A1" with "M5" stops at the first A1 record
                            // whose medicationID is not M5.
                            if (temp.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                if (temp.medicationID.Trim().ToUpper() != commonObject.medicationID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.medicationID.Trim()))
                                {
                                    addIt = false;
                                }
                                else
                                {
                                    results.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                addIt = false;
                            }
                            break;
                        case 1:
                            // This applies the same rule as key 0 to modifiedDate, and to
                            // modifiedTime when the filter's modifiedTime is not blank.
                            if (temp.modifiedDate.Trim().ToUpper() == commonObject.modifiedDate.Trim().ToUpper())
                            {
                                if (temp.modifiedTime.Trim().ToUpper() != commonObject.modifiedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.modifiedTime.Trim()))
                                {
                                    addIt = false;
                                }
                                else
                                {
                                    results.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                addIt = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The scan continues along the index it started on; -1 began with GetFirst(0), so
                // it steps with key 0.
                if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }
            return results;
        }

        /// <summary>
        /// This function will return the next record in the database file according to the specified key number.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus GetNext(ref DemMed commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will return the previous record in the database file according to the specified key number.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus GetPrevious(ref DemMed commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function attempts to re-retrieve the record last retrieved during a Stat(23) function in Btrieve.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus GoToBookMark(ref DemMed commonObject)
        {
            // Without a bookmark the status is set to InvalidPosition and commonObject is left
            // untouched, whereas a failed GetDirect clears it.
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.Okay)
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
        /// This function will return the first record which passes the specified seletion criteria
        /// of information specified in the database file according to the specified key number.  A step
        /// first operation traverses the file by computed offsets and doesn't use an index tree.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus StepFirst(ref DemMed commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// This function will return the last record in the database file according to the specified key number.
        /// A step last operation goes to the last physical record in the file and doesn't use the index.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus StepLast(ref DemMed commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// This function will return the next record in the database file according to the specified key number.
        /// A step next operation traverses the file by computed offsets and doesn't use an index tree. To work
        /// properly, this function should be preceded by one of the step retrieval operations.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus StepNext(ref DemMed commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// This function will return the previous record in the database file according to the specified key number.
        /// A step previous operation traverses the file by computed offsets and doesn't use an index tree.
        /// To work properly, this function should be preceded by one of the step retrieval operations.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus StepPrevious(ref DemMed commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new DemMed from the record buffer as it stands after the last read.
        /// </summary>
        private DemMed GetRecordData()
        {
            DemMed rd = new DemMed();
            rd.tRecBuffer = this._datFile.Record.ValueRaw;
            return rd;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DemMed commonObject, Int16 keyNumber = 0)
        {
            // This is the shared body of every read. The caller's buffer is loaded first because
            // the keyed operations take their search key from it. On Okay the retrieved record
            // replaces the caller's buffer; on any other status the caller's object is cleared, so
            // a failed read always loses the values it was given.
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
                // The step operations ignore keyNumber and move by physical position rather than
                // by an index.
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
                // An operation not listed here issues no call. The status left by the previous
                // operation then decides whether the buffer is copied back or cleared.
                default:
                    break;
            }
            if (this._btrStatus == BtrStatus.Okay)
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
        /// This function will pass a query to Btrieve, requesting records that match the provided struct and delete them if found.
        /// </summary>
        /// <param name="commonObject">The common struct that has members containing the filter data to be applied to the query.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>True if record successfully deleted.  Otherwise false.</returns>
        public Boolean Delete(DemMed commonObject, Int16 keyNumber = 0)
        {
            // Exists replaces commonObject's contents with the stored record, or clears them on a
            // miss. DeleteLast therefore runs only right after a successful GetEqual on the given
            // key. False covers both a missing record and a failed delete; the last status tells
            // them apart.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.Okay)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This function will insert the provided Btrieve struct into the database file.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus Insert(ref DemMed commonObject)
        {
            // Unlike the reads, a failed insert leaves commonObject as given. On Okay the buffer
            // is copied back, so any values the engine fills in on insert reach the caller.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// This function will check to see if a record exists and will insert or update this record depending
        /// on the existence check result.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>True if successful, otherwise false.  Last Status should be checked for DB Error Code.</returns>
        public Boolean InsertOrUpdate(DemMed commonObject, Int16 keyNumber = 0)
        {
            // Exists overwrites commonObject with the stored record, or clears it on a miss, so
            // the caller's values are copied into temp first and temp is what gets written. After
            // the call commonObject holds the old stored record or an empty one, not the new data.
            DemMed temp = new DemMed();
            temp.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update writes at the position Exists just set, so nothing may run against the
                // file between these two calls.
                return (this.Update(ref temp) == BtrStatus.Okay);
            }
            return (this.Insert(ref temp) == BtrStatus.Okay);
        }

        /// <summary>
        /// This function will save the provided struct data to the Btrieve database table, and lock a newly inserted record for multiple records.
        /// </summary>
        /// <param name="commonObject">The common struct that has members containing the filter data to be applied to the query.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        /// <exception cref="RecordLockedException">Thrown when LockMultiRecord results in indicator showing unable to obtain lock.</exception>
        public BtrStatus SaveAndLockMulti(DemMed commonObject, Int16 keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
        }

        /// <summary>
        /// This function will save the provided struct data to the Btrieve database table, and lock a newly inserted record as a single record.
        /// </summary>
        /// <param name="commonObject">The common struct that has members containing the filter data to be applied to the query.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        /// <exception cref="RecordLockedException">Thrown when LockSingleRecord results in indicator showing unable to obtain lock.</exception>
        public BtrStatus SaveAndLockSingle(DemMed commonObject, Int16 keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        /// <summary>
        /// This function will update the record in the database based on the information provided in the given Btrieve struct.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <returns>The API BtrStatus code reflecting the success or failure of the operation.</returns>
        public BtrStatus Update(ref DemMed commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Btrieve updates the record at the current position, so a read that positions on this
            // record must come just before. The buffer is copied back only on Okay.
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        private BtrStatus Save(DemMed commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None or one of the two no-wait lock codes is accepted; None saves without
            // locking.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.SingleNoWaitLock) && (lockType != BtrOpCode.MultipleNoWaitLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests on the status left by whatever operation
            // last ran on this instance, not on a lookup made here. Run a positioning read such as
            // Exists or GetEqual on the same record immediately before, so that Okay means the
            // record is present and positioned for UpdateRecord.
            if (this._btrStatus == BtrStatus.Okay)
            {
                // The update path never takes a lock, even when lockType asks for one; only a
                // freshly inserted record is locked.
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.Okay)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            // The Boolean from the lock call is dropped, and Save returns the
                            // lock's status instead of the insert's. If the lock throws
                            // RecordLockedException, the inserted record has already been written
                            // and stays in the file.
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultipleNoWaitLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return this._btrStatus;
        }

        /// <summary>
        /// This function locks a portion of the file for the current client.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>True if successful, otherwise false.  Last Status should be checked for DB Error Code.</returns>
        /// <exception cref="RecordLockedException">Thrown when the intended record is lock, by another user</exception>
        public Boolean LockMultiRecord(ref DemMed commonObject, Int16 keyNumber)
        {
            // The lock operations take their key from the caller's buffer. The buffer is copied
            // back whatever the status, so even on failure commonObject holds whatever the engine
            // left in the record buffer.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // When RecordWasLocked is set the failure surfaces as RecordLockedException, so a
            // false return means some other failure; check the last status.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return this._btrStatus == BtrStatus.Okay;
        }

        /// <summary>
        /// This function locks a single record in the database file, based on the information
        /// provided in the provided Btrieve struct and the key number specified.
        /// </summary>
        /// <param name="commonObject">Reference to the common struct to which the requested data will be returned.</param>
        /// <param name="keyNumber">The key number to be used in search.</param>
        /// <returns>True if successful, otherwise false.  Last Status should be checked for DB Error Code.</returns>
        /// <exception cref="RecordLockedException">Thrown when the intended record is lock, by another user</exception>
        public Boolean LockSingleRecord(ref DemMed commonObject, Int16 keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // As in LockMultiRecord, an in-use record throws rather than returning false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return this._btrStatus == BtrStatus.Okay;
        }

        #endregion Functions
    }
}
