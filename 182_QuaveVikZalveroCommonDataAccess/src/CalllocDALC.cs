using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data Access Layer Component (DALC) for BTRIEVE - CALLLOC table
    /// </summary>
    public class CalllocDALC : _BaseDALC
    {
        #region ======================================= Constructors =======================================

        /// <summary>
        /// Class constructor.  Used when creating the class.
        /// </summary>
        public CalllocDALC()
        {
        }

        /// <summary>
        /// Class constructor.  Used when creating the class.
        /// </summary>
        /// <param name="datFileName">The DAT file to assoicate to the data access class</param>
        /// <param name="userId">The user id to report in logging and locking functions</param>
        /// <param name="enableTimestamp">
        /// Indicates whether to enable the underlying timestamping process for the r/w to Btrieve
        /// </param>
        /// <param name="accessMode">The access mode to open the DAT file with</param>
        /// <param name="cacheTimeout">The default cache timeout to use when performing a getEqual operation</param>
        /// <param name="systemId">The user's system id to report in logging and locking functions</param>
        /// <remarks>
        /// Open to the primary table by default so we're ready to process records
        /// </remarks>
        public CalllocDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                       BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                       string systemId = " ")
        {
            // Open the primary table and set the timestamp flags
            this.OpenFile(datFileName,
                                       accessMode,
                                       cacheTimeout,
                                       enableTimestamp,
                                       userId,
                                       systemId);

            // Throw an exception if the return doesn't look good...
            if (_btrStatus != BtrStatus.OK)
            {
                // A missing file gets its own exception type, so callers can tell it apart from
                // other open failures.
                if (_btrStatus == BtrStatus.FILE_NOT_FOUND)
                {
                    throw new FileNotFoundException(
                        "Could not find DAT file.", datFileName);
                }
                // Else
                throw new IOException("Unable to open file '" + datFileName + "'." +
                                       "  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens the DAT file with the record layout of the CALLLOC table.
        /// </summary>
        public BtrStatus OpenFile(string datFileName,
                                       BtrFileMode accessMode = BtrFileMode.Normal,
                                       int cacheTimeout = -1,
                                       bool enableTimestamp = true,
                                       string userId = " ",
                                       string systemId = " ")
        {
            // The fixed arguments after systemId are passed through unchanged to the base
            // overload.
            _btrStatus = this.OpenFile(datFileName,
                                                     accessMode,
                                                     cacheTimeout,
                                                     enableTimestamp,
                                                     userId,
                                                     systemId,
                                                     18,
                                                     26,
                                                     32,
                                                     -1,
                                                     39,
                                                     47,
                                                     51,
                                                     -1);
            // The constructor checks _btrStatus rather than this return value, so the field must
            // be kept set here.
            return _btrStatus;
        }

        #endregion

        #region ======================================= Methods =======================================

        #region ======================================= Get Methods =======================================
        /// <summary>
        /// BTRIEVE GetEqual using the keyNumber and common object passed in.
        /// </summary>			
        /// <param name="keyNumber">The key number used for the Btrieve GetEqual</param>
        /// <param name="commonObject">The Common Object to populate with the record found</param>
        /// <returns>True if the GetEqual returns a value of "OK", else False.</returns>
        public bool Exists(ref Callloc commonObject, short keyNumber = 0)
        {
            // This is the same call as Get. On a miss the caller's object is cleared, so callers
            // that need their values afterwards must copy them first.
            return (this.Get(ref commonObject, keyNumber));
        }  // End Exists Method

        /// <summary>
        /// BTRIEVE GetEqual using the keyNumber and common object passed in.
        /// </summary>			
        /// <param name="keyNumber">The key number used for the Btrieve GetEqual</param>
        /// <param name="commonObject">The Common Object to populate with the record found</param>
        /// <returns>True if the GetEqual returns a value of "OK", else False.</returns>
        public bool Get(ref Callloc commonObject, short keyNumber = 0)
        {
            // Every non-OK status gives false, not only a missing key. The exact status stays in
            // _btrStatus.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.OK);
        }  // End Get Method

        /// <summary>
        /// BTRIEVE Get method using the keyNumber and common object passed in.
        /// </summary>			
        /// <param name="keyNumber">The key number used for the Btrieve Method</param>
        /// <param name="commonObject">The Common Object to populate with the record found</param>
        /// <returns>The resulting BtrStatus from the Btrieve request</returns>
        public BtrStatus GetEqual(ref Callloc commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation((BtrOpCode.GET_EQUAL), ref commonObject, keyNumber));
        }  // End GetEqual Method

        /// <summary>
        /// BTRIEVE Get method using the keyNumber and common object passed in.
        /// </summary>			
        /// <param name="keyNumber">The key number used for the Btrieve Method</param>
        /// <param name="commonObject">The Common Object to populate with the record found</param>
        /// <returns>The resulting BtrStatus from the Btrieve request</returns>
        public BtrStatus GetFirst(ref Callloc commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation((BtrOpCode.GET_FIRST), ref commonObject, keyNumber));
        }  // End GetFirst Method

        /// <summary>
        /// BTRIEVE Get method using the keyNumber and common object passed in.
        /// </summary>			
        /// <param name="keyNumber">The key number used for the Btrieve Method</param>
        /// <param name="commonObject">The Common Object to populate with the record found</param>
        /// <returns>The resulting BtrStatus from the Btrieve request</returns>
        public BtrStatus GetGreater(ref Callloc commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation((BtrOpCode.GET_GREATER), ref commonObject, keyNumber));
        }  // End GetGreater Method

        /// <summary>
        /// BTRIEVE Get method using the keyNumber and common object passed in.
        /// </summary>			
        /// <param name="keyNumber">The key number used for the Btrieve Method</param>
        /// <param name="commonObject">The Common Object to populate with the record found</param>
        /// <returns>The resulting BtrStatus from the Btrieve request</returns>
        public BtrStatus GetGreaterOrEqual(ref Callloc commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation((BtrOpCode.GET_GREATER_OR_EQUAL),
                                               ref commonObject, keyNumber));
        }  // End GetGreaterOrEqual Method

        /// <summary>
        /// BTRIEVE Get method using the keyNumber and common object passed in.
        /// </summary>			
        /// <param name="keyNumber">The key number used for the Btrieve Method</param>
        /// <param name="commonObject">The Common Object to populate with the record found</param>
        /// <returns>The resulting BtrStatus from the Btrieve request</returns>
        public BtrStatus GetLast(ref Callloc commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation((BtrOpCode.GET_LAST), ref commonObject, keyNumber));
        }  // End GetLast Method

        /// <summary>
        /// BTRIEVE Get method using the keyNumber and common object passed in.
        /// </summary>			
        /// <param name="keyNumber">The key number used for the Btrieve Method</param>
        /// <param name="commonObject">The Common Object to populate with the record found</param>
        /// <returns>The resulting BtrStatus from the Btrieve request</returns>
        public BtrStatus GetLess(ref Callloc commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation((BtrOpCode.GET_LESS), ref commonObject, keyNumber));
        }  // End GetLess Method

        /// <summary>
        /// BTRIEVE Get method using the keyNumber and common object passed in.
        /// </summary>			
        /// <param name="keyNumber">The key number used for the Btrieve Method</param>
        /// <param name="commonObject">The Common Object to populate with the record found</param>
        /// <returns>The resulting BtrStatus from the Btrieve request</returns>
        public BtrStatus GetLessOrEqual(ref Callloc commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation((BtrOpCode.GET_LESS_OR_EQUAL), ref commonObject, keyNumber));
        }  // End GetLessOrEqual Method

        /// <summary>
        /// Method used to return a list of entities that are "like" the selected
        /// Callloc object based upon the selected Key Number.  Partial results are 
        /// returned as long as the value passed to the appropriate fields are a 
        /// minimal length.
        /// </summary>
        /// <param name="commonObject">The Callloc Common Object that has been populated with search parameters</param>
        /// <param name="keyNumber">The key number used to perform the search against.  0 is the first key and -1 is all rows.  This should be a defined key from this class.</param>
        /// <returns>A List(of Callloc) containing the partial results of the search.</returns>
        public List<Callloc> GetList(Callloc commonObject, short keyNumber)
        {
            // Only -1 (full scan) and 0 are handled below. A positive key passes this check and
            // throws only if positioning finds a record; with no record at or after the search
            // values, an empty list comes back instead.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }    // Throw an exception if out of bounds...

            List<Callloc> outList = new List<Callloc>();
            bool isValidRecord = true;  // Used to determine when to bail out and stop processing

            // A full scan never reads commonObject, so it may be null here.
            if (keyNumber == -1)
            {
                // Explicit full table scan
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                // Sanity check
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                // Position on the first record matching the search values...
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // This starts at the first record at or after the search values on this key. The
                // loop below decides where the matching run ends.
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // Any non-OK status ends the loop, end of file included, as does the first record that
            // fails the match.
            while (this._btrStatus == BtrStatus.OK && isValidRecord)
            {
                using (Callloc record = new Callloc())
                {
                    // Grab a row of data
                    record.tRecBuffer = this._datFile.Record.ValueRaw;

                    // The temporary record is used only for comparisons; list entries come from
                    // GetRecordData.
                    switch (keyNumber)
                    {
                        case -1:
                            // Explicit full table scan...
                            outList.Add(this.GetRecordData());
                            break;
                        // On key 0, CallNum must match after trimming and case folding. Each other
                        // field must match too, unless the search value is blank; a blank field
                        // accepts anything. Example: a search with CallNum "a12 " and Seq "" takes
                        // every record with CallNum "A12". A search with Seq "3" stops at the
                        // first record whose Seq is "4".
                        case 0:
                            {
                                // All key
                                // Check for Callnum breakout
                                if (record.CallNum.Trim().ToUpper()
                                    == commonObject.CallNum.Trim().ToUpper())
                                {
                                    // Check sequence next
                                    if (record.Seq.Trim().ToUpper()
                                        != commonObject.Seq.Trim().ToUpper())
                                    {
                                        // Check for no value in field to populate
                                        if (!string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                        {
                                            // Not a match, stop retrieving records...
                                            isValidRecord = false;
                                            // This break only leaves the switch. The loop ends
                                            // through isValidRecord, and the first failing record
                                            // ends the scan rather than being skipped.
                                            break;
                                        }
                                    }

                                    // Check Created Date next
                                    if (record.CreatedDate.Trim().ToUpper()
                                        != commonObject.CreatedDate.Trim().ToUpper())
                                    {
                                        // Check for no value in field to populate
                                        if (!string.IsNullOrEmpty(commonObject.CreatedDate.Trim()))
                                        {
                                            // Not a match, stop retrieving records...
                                            isValidRecord = false;
                                            break;
                                        }
                                    }

                                    // Check Created Time next
                                    if (record.CreatedTime.Trim().ToUpper()
                                        != commonObject.CreatedTime.Trim().ToUpper())
                                    {
                                        // Check for no value in field to populate
                                        if (!string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
                                        {
                                            // Not a match, stop retrieving records...
                                            isValidRecord = false;
                                            break;
                                        }
                                    }

                                    // Check Created Sec next
                                    if (record.CreatedSec.Trim().ToUpper()
                                        != commonObject.CreatedSec.Trim().ToUpper())
                                    {
                                        // Check for no value in field to populate
                                        if (!string.IsNullOrEmpty(commonObject.CreatedSec.Trim()))
                                        {
                                            // Not a match, stop retrieving records...
                                            isValidRecord = false;
                                            break;
                                        }
                                    }

                                    // Check Created ID next
                                    if (record.CreatedID.Trim().ToUpper()
                                        != commonObject.CreatedID.Trim().ToUpper())
                                    {
                                        // Check for no value in field to populate
                                        if (!string.IsNullOrEmpty(commonObject.CreatedID.Trim()))
                                        {
                                            // Not a match, stop retrieving records...
                                            isValidRecord = false;
                                            break;
                                        }
                                    }

                                    // Callnum and all fields match, process the record...
                                    outList.Add(this.GetRecordData());
                                    break;
                                }
                                else
                                {
                                    // Stop processing records - the callnum is the primary index.
                                    isValidRecord = false;
                                    // A different CallNum ends the scan; the remaining records are
                                    // not examined.
                                    break;
                                }
                            }

                        // This is reached for any key above 0 once positioning has found a record.
                        default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key["
                                    + keyNumber + "]");
                            }
                    } // End Select Case
                } // End Using

                // Get next record
                if (keyNumber == -1)
                {
                    // -1 is not a real key, so the scan keeps walking key 0, the key GetFirst
                    // started on.
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    // This read also runs after a mismatch, so the file ends positioned one record
                    // past the last one examined. _btrStatus then holds the status of this read.
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            } // End while

            // Return the results...
            return outList;
        }  // End GetList Method

        /// <summary>
        /// BTRIEVE Get method using the keyNumber and common object passed in.
        /// </summary>			
        /// <param name="keyNumber">The key number used for the Btrieve Method</param>
        /// <param name="commonObject">The Common Object to populate with the record found</param>
        /// <returns>The resulting BtrStatus from the Btrieve request</returns>
        public BtrStatus GetNext(ref Callloc commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation((BtrOpCode.GET_NEXT), ref commonObject, keyNumber));
        }  // End GetNext Method

        /// <summary>
        /// BTRIEVE Get method using the keyNumber and common object passed in.
        /// </summary>			
        /// <param name="keyNumber">The key number used for the Btrieve Method</param>
        /// <param name="commonObject">The Common Object to populate with the record found</param>
        /// <returns>The resulting BtrStatus from the Btrieve request</returns>
        public BtrStatus GetPrevious(ref Callloc commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation((BtrOpCode.GET_PREVIOUS), ref commonObject, keyNumber));
        }  // End GetPrevious Method

        /// <summary>
        /// Instructs the Reference to return the record pointed to by the bookmark
        /// </summary>
        /// <param name="commonObject">
        /// Object to populate the record with if a successful
        /// return is returned
        /// </param>
        /// <returns>
        /// BtrStatus where BtrStatus.Ok = 0, any other value = error
        /// </returns>
        public BtrStatus GoToBookMark(ref Callloc commonObject)
        {
            // GetDirect goes back to the bookmarked record on the key the bookmark was taken with,
            // so later GetNext/GetPrevious calls continue along that key.
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.OK)
                { commonObject.tRecBuffer = this._datFile.Record.ValueRaw; }
                else
                { commonObject.tClearRec(); }
                return this._btrStatus;
            }
            else
            {
                // With no bookmark set, END_OF_FILE is reported and commonObject is left
                // untouched, unlike a failed read, which clears it.
                this._btrStatus = BtrStatus.END_OF_FILE;
                return this._btrStatus;
            }
        }

        /// <summary>
        /// Step operations move in physical file order and ignore keys; the 0 only fills the
        /// parameter.
        /// </summary>
        public BtrStatus StepFirst(ref Callloc commonObject)
        {
            return (this.ExecuteBtrieveGetOperation((BtrOpCode.STEP_FIRST), ref commonObject, 0));
        }  // End StepFirst Method

        public BtrStatus StepLast(ref Callloc commonObject)
        {
            return (this.ExecuteBtrieveGetOperation((BtrOpCode.STEP_LAST), ref commonObject, 0));
        }  // End StepLast Method

        public BtrStatus StepNext(ref Callloc commonObject)
        {
            return (this.ExecuteBtrieveGetOperation((BtrOpCode.STEP_NEXT), ref commonObject, 0));
        }  // End StepNext Method

        public BtrStatus StepPrevious(ref Callloc commonObject)
        {
            return (this.ExecuteBtrieveGetOperation((BtrOpCode.STEP_PREVIOUS), ref commonObject, 0));
        }  // End StepPrevious Method

        /// <summary>
        /// Private method that returns a Callloc object populated with the 
        /// data of the current data row.
        /// </summary>
        /// <returns>Callloc object - populated with data (if successful) or empty.</returns>
        private Callloc GetRecordData()
        {
            // This takes the buffer of the last successful read and issues no Btrieve operation
            // itself.
            Callloc commonObject = new Callloc();
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            return commonObject;
        }  // End Private GetRecordData Method

        /// <summary>
        /// private method used to execute the matching Retrieval method specified by
        /// the caller.
        /// </summary>
        /// <param name="operation">The Btrieve OpCode to perform</param>
        /// <param name="commonObject">The common object to assign the incoming row buffer tp</param>
        /// <param name="keyNumber">The Btrieve Key Number to perform the search against.  Default: 0</param>
        /// <returns>The resulting BtrStatus from the Btrieve request</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,
            ref Callloc commonObject, short keyNumber = 0)
        {
            // The keyed reads take their search value from the record buffer, so the caller's key
            // fields must be set before calling. First, last and step reads do not depend on what
            // is loaded.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GET_EQUAL:
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GET_FIRST:
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GET_GREATER:
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GET_GREATER_OR_EQUAL:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GET_LAST:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GET_LESS:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GET_LESS_OR_EQUAL:
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GET_NEXT:
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GET_PREVIOUS:
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.STEP_FIRST:
                    this._btrStatus = this._datFile.StepFirst();
                    break;
                case BtrOpCode.STEP_LAST:
                    this._btrStatus = this._datFile.StepLast();
                    break;
                case BtrOpCode.STEP_NEXT:
                    this._btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.STEP_PREVIOUS:
                    this._btrStatus = this._datFile.StepPrevious();
                    break;
                // An unlisted op code does no read. The status left by the previous call then
                // decides whether the buffer is copied back or cleared.
                default:
                    break;
            }
            // Assign buffer on success, otherwise, clear buffer
            if (this._btrStatus == BtrStatus.OK)
            { commonObject.tRecBuffer = this._datFile.Record.ValueRaw; }
            else
            { commonObject.tClearRec(); }
            // On any non-OK status the caller's object has been cleared, not left as it was sent.
            return this._btrStatus;
        }  // End Private ExecuteBtrieveGetOperation Method
        #endregion

        #region ======================================= Insert Methods =======================================
        public bool Delete(Callloc commonObject, short keyNumber = 0)
        {
            if (this.Exists(ref commonObject, keyNumber))
            {
                // This is reached only after GetEqual returned OK, so the file is positioned on
                // the record just found. On a miss the caller's object has been cleared and false
                // is returned.
                this._btrStatus = DeleteLast();
                if (this._btrStatus == BtrStatus.OK) { return true; } else { return false; }
            }
            return false;
        }

        /// <summary>
        /// BTRIEVE Insert using the common object passed in.
        /// </summary>
        /// <param name="commonObject">The Common Object to use for the insert</param>
        /// <returns>The resulting BtrStatus from the Btrieve request</returns>
        public BtrStatus Insert(ref Callloc commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            // The buffer is copied back only on OK, so the caller sees what the file layer left in
            // the record. On failure the caller's object stays as it was sent.
            if (this._btrStatus == BtrStatus.OK) { commonObject.tRecBuffer = this._datFile.Record.ValueRaw; }
            return this._btrStatus;
        }  // End Insert Method

        /// <summary>
        /// BTRIEVE InsertOrUpdate using the keyNumber and common object passed in.
        /// </summary>			
        /// <param name="keyNumber">The key number used for the Btrieve InsertOrUpdate</param>
        /// <param name="commonObject">The Common Object to use for the InsertOrUpdate</param>
        /// <returns>True if the InsertOrUpdate returns a value of "OK", else False.</returns>			
        public bool InsertOrUpdate(Callloc commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject with the stored record on a hit and clears it on a
            // miss. The caller's values are therefore copied first, and only the copy is written.
            Callloc tempCommon = new Callloc();
            tempCommon.tRecBuffer = commonObject.tRecBuffer;

            // On a miss commonObject comes back cleared, so after this call the caller's object
            // never holds the values that were inserted.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // The GetEqual inside Exists has just positioned the file on the matching record,
                // which Btrieve requires before an update. The caller's commonObject now holds the
                // stored, pre-update values, not the saved ones.
                return (this.Update(ref tempCommon) == BtrStatus.OK);
            }
            else
            {
                return (this.Insert(ref tempCommon) == BtrStatus.OK);
            }
        }  // End InsertOrUpdate Method

        /// <summary>
        /// Convenience method used to save (Insert or Update) a record
        /// and then lock the record with a multi-record lock for edit
        /// </summary>
        /// <param name="commonObject">
        /// Object containing the record to save and lock
        /// </param>
        /// <returns>
        /// BtrStatus where BtrStatus.Ok = 0, any other value = error
        /// </returns>
        /// <remarks>
        /// Eliminates data refreshes when performing these normal actions...
        /// </remarks>
        public BtrStatus SaveAndLockMulti(Callloc commonObject, short keyNumber = 0)
        {
            // The choice between insert and update comes from the status of the previous
            // operation, as in Save.
            return (this.Save(commonObject, keyNumber, BtrOpCode.INSERT_AND_MULTILOCK));
        }

        /// <summary>
        /// Convenience method used to save (Insert or Update) a record
        /// and then lock the record with a single record lock for edit
        /// </summary>
        /// <param name="commonObject">
        /// Object containing the record to save and lock
        /// </param>
        /// <returns>
        /// BtrStatus where BtrStatus.Ok = 0, any other value = error
        /// </returns>
        /// <remarks>
        /// Eliminates data refreshes when performing these normal actions...
        /// </remarks>
        public BtrStatus SaveAndLockSingle(Callloc commonObject, short keyNumber = 0)
        {
            return (this.Save(commonObject, keyNumber, BtrOpCode.INSERT_AND_SINGLELOCK));
        }
        #endregion

        #region ======================================= Update Methods =======================================

        /// <summary>
        /// BTRIEVE Update using the common object passed in.
        /// </summary>
        /// <param name="commonObject">The Common Object to use for the Update</param>
        /// <returns>The resulting BtrStatus from the Btrieve request</returns>
        public BtrStatus Update(ref Callloc commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Btrieve updates the record at the current position, so a successful read of this
            // same record must come first.
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.OK) { commonObject.tRecBuffer = this._datFile.Record.ValueRaw; }

            return this._btrStatus;
        }  // End Update Method
        #endregion

        #region ======================================= Private Methods =======================================
        /// <summary>
        /// Convenience method used to save (Insert or Update) a record
        /// </summary>
        /// <param name="commonObject">
        /// Object containing the record to save and lock
        /// </param>
        /// <param name="keyNumber">
        /// Key to perform the read of the record against before saving
        /// </param>
        /// <param name="lockType">
        /// Type of locking to perform after save
        /// </param>
        /// <returns>
        /// BtrStatus where BtrStatus.Ok = 0, any other value = error
        /// </returns>
        private BtrStatus Save(Callloc commonObject, short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.NA)
        {
            // Guard statement, must be one of these values only
            if (!(lockType == BtrOpCode.NA
                || lockType == BtrOpCode.INSERT_AND_SINGLELOCK
                || lockType == BtrOpCode.INSERT_AND_MULTILOCK))
            {
                // NA saves without locking. Any other op code is rejected before the file is
                // touched.
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Save the row
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save does no read of its own. It decides between update and insert from whatever
            // status the last operation on this instance left behind. A successful read of this
            // record must come just before it, or a failed earlier call will send an existing
            // record to InsertRecord.
            if (this._btrStatus == BtrStatus.OK)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                // Locks are only taken on this insert path. The update path returns without
                // locking, whatever lockType was asked for.
                this._btrStatus = this._datFile.InsertRecord();

                // Only lock if the above returns ok...
                if (this._btrStatus == BtrStatus.OK)
                {
                    // No "Exists" is performed on this Save method, so simply lock 
                    // the row of data since any information submitted will be
                    // considered new or different data to the database.

                    // Check status and apply changes
                    switch (lockType)
                    {
                        case BtrOpCode.INSERT_AND_SINGLELOCK:
                            {
                                // The bool result is ignored, but the lock call overwrites
                                // _btrStatus, so Save returns the lock status rather than the
                                // insert status. A RecordLockedException thrown here comes after
                                // the insert has already succeeded, and the insert is not undone.
                                this.LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.INSERT_AND_MULTILOCK:
                            {
                                this.LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            return this._btrStatus;
        }  // End Private Save Method
        #endregion
        #region ======================================= Locking Methods =======================================
        public bool LockMultiRecord(ref Callloc commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back even when the lock fails. Unlike a failed read, this does
            // not clear the caller's object.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record held by someone else raises an exception instead of returning false. A
            // false return covers only other failures.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // True only on OK, even when no exception was thrown.
            return (this._btrStatus == BtrStatus.OK);
        }

        public bool LockSingleRecord(ref Callloc commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // Same rule as the multi-record lock: a held record throws, and other failures return
            // false with the status in _btrStatus.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.OK);
        }
        #endregion
        #endregion
    }  // End CLASS DEFINITION
}  // End Namespace...
