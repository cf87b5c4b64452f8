using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for Svc records in a Btrieve file. Each operation stores its result in
    /// _btrStatus and may move the file's single current position, and later calls depend on both.
    /// Save picks insert or update from the stored status, and Update and Delete act on the current
    /// position. Calls on one instance therefore have to be ordered, with a lookup directly before
    /// a write.
    /// </summary>
    public class SvcDALC : _BaseDALC
    {
        #region Constructor

        /// <summary>
        /// Instantiates a new [SvcDALC] object that allows Create, Read, Update, and Delete operations for the object.
        /// </summary>
        public SvcDALC()
        {
        }

        /// <summary>
        /// Instantiates a new [SvcDALC] object that allows Create, Read, Update, and Delete operations for the object and automatically opens the underlying data file.
        /// </summary>
        /// <param name="datFileName">The path name and file name of the Btrieve .DAT file to open.</param>
        /// <param name="userId">The user account opening the file (governs audit/changelog entries).</param>
        /// <param name="enableTimestamp">Enables the TIMESTAMP portion of audit/changelog entries.</param>
        /// <param name="accessMode">The mode for opening the file.  See <see cref="BtrFileMode"/>.</param>
        /// <param name="cacheTimeout">The cache timeout value for accessing the Btrieve data file.</param>
        /// <param name="systemId">The system identifier for opening the file (governs changelog entries).</param>
        /// <exception cref="System.IO.FileNotFoundException">Thrown if the specified .DAT file does not exist.</exception>
        /// <remarks>
        /// Use negative values for the <i>cacheTimeout</i> parameter to disable or use the SHARED_CONNECTION (keep existing cache intact).  A value of -1 will disable caching altogether.  A value of -2 will use the SHARED_CONNECTION adjusting the cache timeout dynamically as the application needs.
        /// 
        /// The size of the cache is dynamically adjusted based on the data file size.
        /// </remarks>
        public SvcDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Open failures surface here as exceptions, unlike OpenFile, which only returns the
            // status. A missing file gives FileNotFoundException; any other non-success status
            // gives an IOException that carries the status.
            switch (this._btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region File Open/Close Methods

        /// <summary>
        /// Opens a Btrieve .DAT file.
        /// </summary>
        /// <param name="datFileName">The path name and file name of the Btrieve .DAT file to open.</param>
        /// <param name="accessMode">The mode for opening the file.  See <see cref="BtrFileMode"/>.</param>
        /// <param name="cacheTimeout">The cache timeout value for accessing the data file.</param>
        /// <param name="enableTimestamp">Enables the TIMESTAMP portion of audit/changelog entries.</param>
        /// <param name="userId">The user account opening the file (governs audit/changelog entries).</param>
        /// <param name="systemId">The system identifier for opening the file (governs changelog entries).</param>
        /// <returns>The <see cref="BtrStatus"/> code representing the result of the open operation.</returns>
        /// <remarks>Use negative values for the cacheTimeout parameter to disable or use the SHARED_CONNECTION (keep existing cache intact).  A value of -1 will disable caching altogether.  A value of -2 will use the SHARED_CONNECTION adjusting the cache timeout dynamically as the application needs.
        /// 
        /// The size of the cache is dynamically adjusted based on the data file size.
        /// </remarks>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned. The constructor checks it, and
            // a Save that follows reads it.
            this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 443, 451, 455, -1, 462, 470, 474, -1);
            return this._btrStatus;
        }

        #endregion

        #region Get Methods

        #region Exists

        /// <summary>
        /// Checks if a specified record exists.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object representing the record to check for.</param>
        /// <param name="keyNumber">The relational key number to use when checking for the existence of the specified record.</param>
        /// <returns>False if the specified record cannot be found otherwise True.</returns>
        public bool Exists(ref Svc commonObject, short keyNumber = 0)
        {
            // This is the same lookup as Get, so checking existence also overwrites commonObject
            // and moves the file position.
            return Get(ref commonObject, keyNumber);
        }
        #endregion

        #region Get

        /// <summary>
        /// Gets the specified <see cref="Svc"/> object.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <param name="keyNumber">The relational key number to use when searching for the specified record.</param>
        /// <returns>False if the specified record cannot be found otherwise True.</returns>
        public bool Get(ref Svc commonObject, short keyNumber = 0)
        {
            // Any non-success status maps to false, a file error as well as a missing record.
            // commonObject is filled on a match and cleared otherwise.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }
        #endregion

        #region GetEqual

        /// <summary>
        /// Gets the first occurance of the specified <see cref="Svc"/> object.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <param name="keyNumber">The relational key number to use when searching for the specified record.</param>
        /// <returns>The <see cref="BtrStatus"/> code representing the result of the Get operation.</returns>
        public BtrStatus GetEqual(ref Svc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        #endregion

        #region GetFirst

        /// <summary>
        /// Gets the ENTIRE FIRST <see cref="Svc"/> object.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <param name="keyNumber">The relational key number to use when searching for the specified record.</param>
        /// <returns>The <see cref="BtrStatus"/> code representing the result of the Get operation.</returns>
        public BtrStatus GetFirst(ref Svc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        #endregion

        #region GetGreater

        /// <summary>
        /// Gets the ENTIRE NEXT <see cref="Svc"/> object after the specified <see cref="Svc"/> object.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <param name="keyNumber">The relational key number to use when searching for the specified record.</param>
        /// <returns>The <see cref="BtrStatus"/> code representing the result of the Get operation.</returns>
        public BtrStatus GetGreater(ref Svc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        #endregion

        #region GetGreaterOrEqual

        /// <summary>
        /// Gets the ENTIRE <see cref="Svc"/> object with the specified Key or the ENTIRE OBJECT AFTER the specified <see cref="Svc"/> object.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <param name="keyNumber">The relational key number to use when searching for the specified record.</param>
        /// <returns>The <see cref="BtrStatus"/> code representing the result of the Get operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref Svc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        #endregion

        #region GetLast

        /// <summary>
        /// Gets the ENTIRE LAST <see cref="Svc"/> object.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <param name="keyNumber">The relational key number to use when searching for the specified record.</param>
        /// <returns>The <see cref="BtrStatus"/> code representing the result of the Get operation.</returns>
        public BtrStatus GetLast(ref Svc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        #endregion

        #region GetLess

        /// <summary>
        /// Gets the ENTIRE PREVIOUS <see cref="Svc"/> object before the specified <see cref="Svc"/> object.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <param name="keyNumber">The relational key number to use when searching for the specified record.</param>
        /// <returns>The <see cref="BtrStatus"/> code representing the result of the Get operation.</returns>
        public BtrStatus GetLess(ref Svc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        #endregion

        #region GetLessOrEqual

        /// <summary>
        /// Gets the ENTIRE <see cref="Svc"/> object with the specified Key or the ENTIRE OBJECT IMMEDIATELY BEFORE the specified <see cref="Svc"/> object.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <param name="keyNumber">The relational key number to use when searching for the specified record.</param>
        /// <returns>The <see cref="BtrStatus"/> code representing the result of the Get operation.</returns>
        public BtrStatus GetLessOrEqual(ref Svc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        #endregion

        #region GetList

        /// <summary>
        /// Gets the entire collection of objects (as populated results).
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object used as the search criteria for the method.</param>
        /// <param name="keyNumber">The relational key number to use to sort the returned collection of objects.</param>
        public List<Svc> GetList(Svc commonObject, short keyNumber)
        {
            // -1 is the lowest accepted value; it selects the full listing below.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<Svc> objectCollection = new List<Svc>();

            bool addObjectToCollection = true;
            // keyNumber -1 walks every record in key 0 order, starting from the first.
            // commonObject is not read on this path and may be null. Any key of 0 or more starts
            // at the first record whose key value is greater than or equal to the one carried in
            // commonObject.
            if (keyNumber == -1)
            {
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                // Only key searches use criteria, so null is rejected only on this path.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first failed read, including end of file, or on the first
            // record that does not match. Matching records must therefore sit together in the
            // order of the chosen key. After the loop _btrStatus holds the last read's status, so
            // an empty list does not tell "no match" from a file error.
            while (this._btrStatus == BtrStatus.Success && addObjectToCollection)
            {
                using (Svc theQueriedObject = new Svc())
                {
                    theQueriedObject.tRecBuffer = this._datFile.Record.ValueRaw;

                    // A key other than -1, 0 or 1 throws only once a record has been read. If the
                    // starting read fails, an empty list comes back with no exception.
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                // Normal "physical" file scan.
                                Svc theAddedObject = this.GetRecordData();
                                {
                                    objectCollection.Add(theAddedObject);
                                }
                                break;
                            }
                        case 0: // Key 0 contains the ServiceGUID field.  This is an exact match (we are not doing any sort of searching).
                            {
                                // The comparison ignores case and surrounding spaces, so "abc "
                                // matches "ABC".
                                if (theQueriedObject.ServiceGUID.Trim().ToUpper() == commonObject.ServiceGUID.Trim().ToUpper())
                                {
                                    Svc theAddedObject = this.GetRecordData();
                                    {
                                        objectCollection.Add(theAddedObject);
                                    }
                                }
                                else
                                {
                                    addObjectToCollection = false;
                                }
                                break;
                            }
                        case 1: // Key 1 is matched on CaseType; CaseNumber, AttemptDate, AttemptTime and AttemptSec are matched only when specified.
                            {
                                if (theQueriedObject.CaseType.Trim().ToUpper() == commonObject.CaseType.Trim().ToUpper())
                                {
                                    // A blank CaseNumber, AttemptDate, AttemptTime or AttemptSec
                                    // in the criteria matches anything. A mismatch on a field that
                                    // is given ends the whole scan instead of skipping the record.
                                    // For example, with CaseType and AttemptDate given and
                                    // CaseNumber blank, the first record with another date stops
                                    // the list, even if later records under the same CaseType
                                    // would match.
                                    if (theQueriedObject.CaseNumber.Trim().ToUpper() != commonObject.CaseNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CaseNumber.Trim()))
                                    {
                                        addObjectToCollection = false;
                                        // This break leaves the switch only. The loop still reads
                                        // one more record, then stops because
                                        // addObjectToCollection is false.
                                        break;
                                    }
                                    if (theQueriedObject.AttemptDate.Trim().ToUpper() != commonObject.AttemptDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.AttemptDate.Trim()))
                                    {
                                        addObjectToCollection = false;
                                        break;
                                    }
                                    if (theQueriedObject.AttemptTime.Trim().ToUpper() != commonObject.AttemptTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.AttemptTime.Trim()))
                                    {
                                        addObjectToCollection = false;
                                        break;
                                    }
                                    if (theQueriedObject.AttemptSec.Trim().ToUpper() != commonObject.AttemptSec.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.AttemptSec.Trim()))
                                    {
                                        addObjectToCollection = false;
                                        break;
                                    }
                                    Svc theAddedObject = this.GetRecordData();
                                    {
                                        objectCollection.Add(theAddedObject);
                                    }
                                }
                                else
                                {
                                    addObjectToCollection = false;
                                }
                                break;
                            }
                        default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                    }
                }

                // The -1 listing advances on key 0, the same key its scan started on.
                if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }
            return objectCollection;
        }
        #endregion

        #region GetNext

        /// <summary>
        /// Gets the ENTIRE NEXT <see cref="Svc"/> object after the specified <see cref="Svc"/> object.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <param name="keyNumber">The relational key number to use when searching for the specified record.</param>
        /// <returns>The <see cref="BtrStatus"/> code representing the result of the Get operation.</returns>
        public BtrStatus GetNext(ref Svc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        #endregion

        #region GetPrevious

        /// <summary>
        /// Gets the ENTIRE PREVIOUS <see cref="Svc"/> object before the specified <see cref="Svc"/> object.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <param name="keyNumber">The relational key number to use when searching for the specified record.</param>
        /// <returns>The <see cref="BtrStatus"/> code representing the result of the Get operation.</returns>
        public BtrStatus GetPrevious(ref Svc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        #endregion

        #region GoToBookMark

        /// <summary>
        /// Gets the <see cref="Svc"/> object at the currently set bookmark.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <returns>The <see cref="BtrStatus"/> code representing the result of the Get operation.</returns>
        public BtrStatus GoToBookMark(ref Svc commonObject)
        {
            // Without a bookmark the file is not touched and commonObject keeps its contents. Only
            // a failed GetDirect clears it.
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                this._btrStatus = BtrStatus.InvalidRecordAddress;
            }
            return this._btrStatus;
        }
        #endregion

        #region StepFirst

        /// <summary>
        /// Sets the current file position to the ENTIRE FIRST physical record in the file.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <returns>The <see cref="BtrStatus"/> code representing the result of the StepFirst operation.</returns>
        public BtrStatus StepFirst(ref Svc commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        #endregion

        #region StepLast

        /// <summary>
        /// Sets the current file position to the ENTIRE LAST physical record in the file.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <returns>The <see cref="BtrStatus"/> code representing the result of the StepLast operation.</returns>
        public BtrStatus StepLast(ref Svc commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        #endregion

        #region StepNext

        /// <summary>
        /// Sets the current file position to the ENTIRE PHYSICAL NEXT record in the file.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <returns>The <see cref="BtrStatus"/> code representing the result of the StepNext operation.</returns>
        public BtrStatus StepNext(ref Svc commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        #endregion

        #region StepPrevious

        /// <summary>
        /// Sets the current file position to the ENTIRE PHYSICAL PREVIOUS record in the file.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <returns>The <see cref="BtrStatus"/> code representing the result of the StepPrevious operation.</returns>
        public BtrStatus StepPrevious(ref Svc commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        private Svc GetRecordData()
        {
            Svc commonObject = new Svc();
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                return commonObject;
            }
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Svc commonObject, short keyNumber = 0)
        {
            // The caller's buffer goes into the file record first, because the key-based Gets take
            // their search value from it. The Step operations read by physical position, and
            // keyNumber is not passed to them.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Every caller passes one of the listed codes. Any other code would leave _btrStatus
            // as the previous operation set it, and the result handling below would act on that
            // status.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    {
                        this._btrStatus = this._datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetFirst:
                    {
                        this._btrStatus = this._datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreater:
                    {
                        this._btrStatus = this._datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreaterOrEqual:
                    {
                        this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLast:
                    {
                        this._btrStatus = this._datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLess:
                    {
                        this._btrStatus = this._datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLessOrEqual:
                    {
                        this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetNext:
                    {
                        this._btrStatus = this._datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.GetPrevious:
                    {
                        this._btrStatus = this._datFile.GetPrevious(keyNumber);
                        break;
                    }
                case BtrOpCode.StepFirst:
                    {
                        this._btrStatus = this._datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.StepLast:
                    {
                        this._btrStatus = this._datFile.StepLast();
                        break;
                    }
                case BtrOpCode.StepNext:
                    {
                        this._btrStatus = this._datFile.StepNext();
                        break;
                    }
                case BtrOpCode.StepPrevious:
                    {
                        this._btrStatus = this._datFile.StepPrevious();
                        break;
                    }
            }

            // On success the caller's object receives the record found. On any failure it is
            // cleared, so the search values it carried are lost and must be set again before a
            // retry.
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return this._btrStatus;
        }
        #endregion

        #region Delete

        /// <summary>
        /// Deletes the current <see cref="Svc"/> object from the database.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <param name="keyNumber">The relational key number to use when searching for the specified record.</param>
        /// <returns>False if the specified record cannot be found otherwise True.</returns>
        public bool Delete(Svc commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record before DeleteLast runs.
            // commonObject is a reference, so the caller's object is rewritten with the stored
            // record, or cleared when none matches. A missing record returns false and no delete
            // is attempted.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.Success)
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
        #endregion

        #region Insert

        /// <summary>
        /// Inserts (adds) the current <see cref="Svc"/> object to the database.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to insert into the database.</param>
        /// <returns>An <see cref="BtrStatus"/> object denoting the result of the database operation.</returns>
        public BtrStatus Insert(ref Svc commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On failure the caller's object keeps the values it sent. On success it is refreshed
            // from the record buffer after the insert.
            this._btrStatus = this._datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }
        #endregion

        #region InsertOrUpdate

        /// <summary>
        /// Inserts (adds) or Updates the current <see cref="Svc"/> object in the database.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to insert or update into the database.</param>
        /// <param name="keyNumber">The relational key number to use when searching for the specified record.</param>
        /// <returns>False if the specified record cannot be found or the operation was unsuccessful otherwise true.</returns>
        public bool InsertOrUpdate(Svc commonObject, short keyNumber = 0)
        {
            Svc workingObject = new Svc();
            // The caller's record is set aside before Exists runs. Exists reloads commonObject
            // from the file on a match and clears it when nothing matches, but Insert and Update
            // must send the caller's values.
            workingObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists also leaves the file positioned on the matching record. Update needs that
            // position, because UpdateRecord rewrites the current record with the caller's values.
            if (this.Exists(ref commonObject, keyNumber))
            {
                return this.Update(ref workingObject) == BtrStatus.Success;
            }
            else
            {
                return this.Insert(ref workingObject) == BtrStatus.Success;
            }
        }
        #endregion

        #region SaveAndLockMulti

        /// <summary>
        /// Saves a specified <see cref="Svc"/> object in the current DAT file and may lock it for update.  This is a multi-record lock.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <param name="keyNumber">The relational key number in the file this object should be saved under.</param>
        /// <returns>A <see cref="BtrStatus"/> object representing the status of the underlying Btrieve operations.</returns>
        public BtrStatus SaveAndLockMulti(Svc commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.MultiNoWaitLock);
        }
        #endregion

        #region SaveAndLockSingle

        /// <summary>
        /// Saves a specified <see cref="Svc"/> object in the current DAT file and may lock it for update.  This is a single record lock.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to populate.</param>
        /// <param name="keyNumber">The relational key number in the file this object should be saved under.</param>
        /// <returns>A <see cref="BtrStatus"/> object representing the status of the underlying Btrieve operations.</returns>
        public BtrStatus SaveAndLockSingle(Svc commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }
        #endregion

        #region Update

        /// <summary>
        /// Updates the current <see cref="Svc"/> object in the database.
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to update in the database.</param>
        /// <returns>An <see cref="BtrStatus"/> object denoting the result of the database operation.</returns>
        public BtrStatus Update(ref Svc commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // UpdateRecord rewrites the record the file is currently positioned on, so a Get for
            // this record must come before the call. As with Insert, commonObject is refreshed
            // only on success.
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }
        #endregion

        #region Save

        private BtrStatus Save(Svc commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only no lock, single no-wait or multi no-wait are accepted. The check runs before
            // anything touches the file.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleNoWaitLock && lockType != BtrOpCode.MultiNoWaitLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update versus insert is chosen by the status the previous call on this instance left
            // in _btrStatus. The record is not looked up here. A caller must run a Get or Exists
            // for this record just before saving. Success there means the file is positioned on
            // the record and UpdateRecord rewrites it; any other status sends it to InsertRecord.
            // Right after a successful OpenFile the status is also Success, so a Save with no
            // lookup first attempts an update.
            if (this._btrStatus == BtrStatus.Success)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();

                // A lock is taken only after a successful insert; the update branch never locks.
                // The lock call overwrites _btrStatus, so Save returns the lock's status. A record
                // held elsewhere raises RecordLockedException instead of returning a status.
                if (this._btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            {
                                this.LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.MultiNoWaitLock:
                            {
                                this.LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }
            return this._btrStatus;
        }
        #endregion

        #region LockMultiRecord

        /// <summary>
        /// Locks the existing <see cref="Svc"/> object. (A locked record cannot be updated)
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to lock.</param>
        /// <param name="keyNumber">The relational key number to use when searching for the specified record.</param>
        /// <returns>False if the specified record cannot be found or is locked, otherwise true.</returns>
        public bool LockMultiRecord(ref Svc commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // A lock held elsewhere raises RecordLockedException; any other failure comes back as
            // false. The buffer has already been copied back to commonObject before this check,
            // whatever the status.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return this._btrStatus == BtrStatus.Success;
        }
        #endregion

        #region LockSingleRecord

        /// <summary>
        /// Locks the existing <see cref="Svc"/> object with an exclusive lock on the record. (A locked record cannot be updated)
        /// </summary>
        /// <param name="commonObject">The <see cref="Svc"/> object to lock.</param>
        /// <param name="keyNumber">The relational key number to use when searching for the specified record.</param>
        /// <returns>False if the specified record cannot be found or is locked, otherwise true.</returns>
        public bool LockSingleRecord(ref Svc commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // Same rule as LockMultiRecord: a lock held elsewhere throws, other failures return
            // false, and commonObject has already received the buffer.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return this._btrStatus == BtrStatus.Success;
        }
        #endregion
    }
}
