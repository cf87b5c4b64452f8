using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data Access Layer Class for "SubmitErAms" File
    /// </summary>
    public class SubmitErAMSDALC : _BaseDALC
    {
        private enum KeyNumbers : short { Invalid = -1, PrimaryKey = 0, Key1 = 1 }
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SubmitErAMSDALC"/> class.
        /// </summary>
        public SubmitErAMSDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SubmitErAMSDALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="userId">User id.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp]</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="systemId">The system id.</param>
        /// <exception cref="FileNotFoundException"/>
        public SubmitErAMSDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            // Open the Dat file and handle the results.
            this.OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId );
            // Any status other than NoError makes construction fail, so a constructed instance
            // always has the file open. A missing file gets its own exception type; every other
            // failure is reported as an IOException that includes the status.
            switch ( this._btrStatus )
            {
                case BtrStatus.NoError:
                    // Nothing to do here
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException( "Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus + "'");
            }
        }

        #endregion Constructor

        #region Data Access Methods

        #region OpenFile

        /// <summary>
        /// Opens the "SubmitErAMS" file.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp]</param>
        /// <param name="userId">User id.</param>
        /// <param name="systemId">The system id.</param>
        /// <returns>The Btrieve status of the operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Open the Dat file and return the results.
            this._btrStatus = this.OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 36, 44, 48, -1, 55, 63, 67, -1 );
            // The status is stored as well as returned, so the constructor and later calls can
            // inspect it.
            return this._btrStatus;
        }

        #endregion OpenFile

        #region Exists

        /// <summary>
        /// Detects the existence of a record in the "SubmitErAMS" table of the database based on the values contained in the specified object.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in detecting the existence of the record.
        /// </param>
        /// <param name="keyNumber">
        /// (optional) Defines which key to use in the query. The first key is 0 and set as default.
        /// </param>
        /// <returns>
        /// True if found. False otherwise.
        /// </returns>
        public bool Exists(ref SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey)
        {
            // This behaves the same as Get: commonObject is overwritten with the found record, or
            // cleared when none matches.
            return this.Get(ref commonObject, keyNumber);
        }

        #endregion Exists

        #region Get

        /// <summary>
        /// Queries the "SubmitErAMS" file for a record whose key value is equal to the values in the specified object.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <param name="keyNumber">(Optional)
        /// Defines which key to use in the query. The first key is 0, the second is 1, etc.
        /// </param>
        /// <returns>
        /// True if a record was successfully found and the commonObject was populated; otherwise false.
        /// </returns>
        public bool Get(ref SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey )
        {
            // Only NoError counts as found. Any other status, including errors, returns false, and
            // the object is cleared.
            return this.GetEqual( ref commonObject, keyNumber ) == BtrStatus.NoError;
        }

        #endregion Get

        #region GetEqual

        /// <summary>
        /// Queries the "SubmitErAMS" file for a record whose key value is equal to the values in the specified object and returns the Btrieve status.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <param name="keyNumber">(Optional)
        /// Defines which key to use in the query. The first key is 0, the second is 1, etc.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus GetEqual(ref SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetEqual, ref commonObject, keyNumber );
        }

        #endregion GetEqual

        #region GetFirst

        /// <summary>
        /// Queries the "SubmitErAMS" file for the first record with respect to the sort order for the specified key number (Index).
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <param name="keyNumber">(Optional)
        /// Defines which key to use in the query. The first key is 0, the second is 1, etc.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus GetFirst(ref SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetFirst, ref commonObject, keyNumber );
        }

        #endregion GetFirst

        #region GetGreater

        /// <summary>
        /// Queries the "SubmitErAMS" file for the first record greater than the values in the
        /// commonObject where your position is currently established based on the specified key number (index).
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <param name="keyNumber">(Optional)
        /// The query key. The first key is 0, the second is 1 and so on. By default,
        /// this method uses key 0.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus GetGreater(ref SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey )
        {
            // The search starts from the key values in commonObject and returns the next record in
            // key order after them.
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetGreater, ref commonObject, keyNumber );
        }

        #endregion GetGreater

        #region GetGreaterOrEqual

        /// <summary>
        /// Queries the "SubmitErAMS" file for the first record greater than or equal to the values in the
        /// commonObject where your position is currently established based on the specified key number (index).
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <param name="keyNumber">(Optional)
        /// The query key. The first key is 0, the second is 1 and so on. By default,
        /// this method uses key 0.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey )
        {
            // The search starts from the key values in commonObject and returns the first record
            // in key order at or after them.
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber );
        }

        #endregion GetGreaterOrEqual

        #region GetLast

        /// <summary>
        /// Queries the "SubmitErAMS" file for the last record with respect to the sort order for the specified key number (Index).
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <param name="keyNumber">(Optional)
        /// Defines which key to use in the query. The first key is 0, the second is 1, etc.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus GetLast(ref SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetLast, ref commonObject, keyNumber );
        }

        #endregion GetLast

        #region GetLess

        /// <summary>
        /// Queries the "SubmitErAMS" file for the first record less than the values in the
        /// commonObject where your position is currently established based on the specified key number (index).
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <param name="keyNumber">(Optional)
        /// The query key. The first key is 0, the second is 1 and so on. By default,
        /// this method uses key 0.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus GetLess(ref SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey )
        {
            // The search starts from the key values in commonObject and returns the nearest record
            // in key order before them.
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetLess, ref commonObject, keyNumber );
        }

        #endregion GetLess

        #region GetLessOrEqual

        /// <summary>
        /// Queries the "SubmitErAMS" file for the first record less than or equal to the values in the
        /// commonObject where your position is currently established based on the specified key number (index).
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <param name="keyNumber">(Optional)
        /// The query key. The first key is 0, the second is 1 and so on. By default,
        /// this method uses key 0.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus GetLessOrEqual(ref SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey )
        {
            // The search starts from the key values in commonObject and returns the nearest record
            // in key order at or before them.
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber );
        }

        #endregion GetLessOrEqual

        #region GetList

        /// <summary>
        /// Gets the list of SubmitErAMS objects from the database based on the value in the commonObject and populate a generic list.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <param name="keyNumber">
        /// (Optional) Defines which key to use in the query. The first key is 0, the second is 1, etc.
        /// </param>
        /// <returns>
        /// The generic list of SubmitErAMS objects populated by the call.
        /// </returns>
        public List<SubmitErAMS> GetList(SubmitErAMS commonObject, short keyNumber )
        {
            // Key numbers below Invalid are rejected. Invalid itself means list every record in
            // primary key order. The valid key numbers are checked further down.
            if ( keyNumber < (short) KeyNumbers.Invalid )
            {
                throw new ArgumentOutOfRangeException( "keyNumber" );
            }

            // An empty file, or no record at or after the search key, returns an empty list rather
            // than null.
            List<SubmitErAMS> list = new List<SubmitErAMS>();
            bool addItemToList = true;

            // were we asked for all the items?
            if ( keyNumber == (short) KeyNumbers.Invalid )
            {
                // get the first one
                this._btrStatus = this._datFile.GetFirst( (short)KeyNumbers.PrimaryKey );
            }
            else
            {
                // When filtering, commonObject is required: it supplies both the starting key and
                // the values each record is compared against.
                if ( commonObject == null )
                {
                    throw new ArgumentNullException( "commonObject" );
                }

                // GetGreaterOrEqual reads its search key from the record buffer, so the caller's
                // values must be loaded into it first.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // get the first one greater than or equal
                this._btrStatus = this._datFile.GetGreaterOrEqual( keyNumber );
            }

            // The loop only continues while records keep matching. The Get operations return keys
            // in key order, so once the first non-matching record is read the search stops. A
            // record that matches but comes later is never reached.
            while( this._btrStatus == BtrStatus.NoError )
            {
                // populate the common object from the record that was found
                using ( var curCommonObject = new SubmitErAMS() )
                {
                    curCommonObject.tRecBuffer = this._datFile.Record.ValueRaw;

                    switch ((KeyNumbers)keyNumber)
                    {
                        case KeyNumbers.Invalid:
                            list.Add(this.GetRecordData());
                            break;

                        case KeyNumbers.PrimaryKey:
                            // The match is made on trimmed, upper-cased values, so "a1 " and "A1"
                            // count as the same submission.
                            if (curCommonObject.SubmissionId.Trim().ToUpper() == commonObject.SubmissionId.Trim().ToUpper()) // SUBMISSION_ID
                            {
                                list.Add(this.GetRecordData());
                            }
                            else
                            {
                                addItemToList = false;
                            }
                            break;

                        case KeyNumbers.Key1:
                            if (curCommonObject.SubmissionId.Trim().ToUpper() == commonObject.SubmissionId.Trim().ToUpper()) // SUBMISSION_ID, ERROR_TYPE
                            {
                                if (curCommonObject.ErrorType.Trim().ToUpper() != commonObject.ErrorType.Trim().ToUpper())
                                {
                                    // A blank ErrorType in the search object matches every error
                                    // type for the submission. For example, SubmissionId "A1" with
                                    // ErrorType "" lists all A1 rows, while ErrorType "X" lists
                                    // only A1/X.
                                    if (!string.IsNullOrEmpty(commonObject.ErrorType.Trim()))  // ERROR_TYPE
                                    {
                                        addItemToList = false;
                                        // This leaves the switch only. The loop then reads the
                                        // next record and stops, because addItemToList is now
                                        // false.
                                        break;
                                    }
                                }

                                list.Add(this.GetRecordData());
                            }
                            else
                            {
                                addItemToList = false;
                            }
                            break;

                        // Only PrimaryKey and Key1 can filter. Any other key number throws here,
                        // after the first record has already been read.
                        default:
                            throw new ArgumentException( "Invalid keyNumber parameter specified.  Key[" + keyNumber + "]" );
                    }
                }

                // get the next record
                if ( keyNumber == (short) KeyNumbers.Invalid )
                {
                    this._btrStatus = this._datFile.GetNext( (short)KeyNumbers.PrimaryKey );
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext( keyNumber );
                }

                // Continue only when the next read succeeded and the record just examined matched.
                // Otherwise stop. End of file or any error ends the list quietly: the partial list
                // is returned and the final status stays in _btrStatus.
                if (this._btrStatus == BtrStatus.NoError)
                {
                    if (addItemToList)
                    {
                        continue;
                    }
                }

                break;
            }

            return list;
        }

        #endregion Get List

        #region GetNext

        /// <summary>
        /// Queries the "SubmitErAMS" file for the next record and populates the genericObject.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <param name="keyNumber">(Optional)
        /// The index. By default, this method uses 0.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus GetNext(ref SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey )
        {
            // This moves from the current position, so an earlier Get on the same key must have
            // set that position.
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetNextRecord, ref commonObject, keyNumber );
        }

        #endregion GetNext

        #region GetPrevious

        /// <summary>
        /// Queries the "SubmitErAMS" file for the previous record and populates the commonObject.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <param name="keyNumber">(Optional)
        /// The index. By default, this method uses 0.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus GetPrevious(ref SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey )
        {
            // This moves from the current position, so an earlier Get on the same key must have
            // set that position.
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetPreviousRecord, ref commonObject, keyNumber );
        }

        #endregion GetPrevious

        #region GoToBookMark

        /// <summary>
        /// Queries the "SubmitErAMS" file for the record at the current bookmark position.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object to populate.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus GoToBookMark(ref SubmitErAMS commonObject)
        {
            // was the bookmark set
            if ( this._datFile.BookmarkIsSet )
            {
                // using the bookmark to retrieve the position, get the record for that position
                this._btrStatus = this._datFile.GetDirect( this._datFile.Bookmark, this._datFile.BookmarkKey );

                // was there any problems
                if ( this._btrStatus == BtrStatus.NoError )
                {
                    // On success the caller receives the record at the bookmark. On failure the
                    // object is cleared.
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return this._btrStatus;
            }

            // bookmark wasn't set
            this._btrStatus = BtrStatus.PositionError;
            return this._btrStatus;
        }

        #endregion GoToBookMark

        #region StepFirst

        /// <summary>
        /// Queries the "SubmitErAMS" file for the first record and populates the commonObject.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus StepFirst(ref SubmitErAMS commonObject)
        {
            // This goes to the first record without using any key, so no key number is taken.
            return this.ExecuteBtrieveGetOperation( BtrOpCode.StepFirst, ref commonObject );
        }

        #endregion StepFirst

        #region StepLast

        /// <summary>
        /// Queries the "SubmitErAMS" file for the last record and populates the commonObject.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus StepLast(ref SubmitErAMS commonObject)
        {
            // This goes to the last record without using any key, so no key number is taken.
            return this.ExecuteBtrieveGetOperation( BtrOpCode.StepLast, ref commonObject );
        }

        #endregion StepLast

        #region StepNext

        /// <summary>
        /// Queries the "SubmitErAMS" file for the next record and populates the commonObject.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus StepNext(ref SubmitErAMS commonObject)
        {
            // This moves from the current position without using any key.
            return this.ExecuteBtrieveGetOperation( BtrOpCode.StepNext, ref commonObject );
        }

        #endregion StepNext

        #region StepPrevious

        /// <summary>
        /// Queries the "SubmitErAMS" file for the previous record and populates the commonObject.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus StepPrevious(ref SubmitErAMS commonObject)
        {
            // This moves from the current position without using any key.
            return this.ExecuteBtrieveGetOperation( BtrOpCode.StepPrevious, ref commonObject );
        }

        #endregion StepPrevious

        #region GetRecordData

        /// <summary>
        /// Retrieves record data from database.
        /// </summary>
        /// <returns>Common Object.</returns>
        private SubmitErAMS GetRecordData()
        {
            var addItem = new SubmitErAMS();
            addItem.tRecBuffer = this._datFile.Record.ValueRaw;
            return addItem;
        }

        #endregion GetRecordData

        #region ExecuteBtrieveOperation

        #region Get Operations

        /// <summary>
        /// Common method for implementing nearly all the Btrieve GetXXX methods
        /// </summary>
        /// <param name="operation">(Required)
        /// The Btrieve operation to perform</param>
        /// <param name="commonObject">(Required)
        /// The "SubmitErAMS" common object containing the values to use in retrieving the record.
        /// </param>
        /// <param name="keyNumber">(Optional)
        /// The index to use in executing the get
        /// </param>
        /// <returns>The Btrieve status of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey )
        {
            // pass in the parameters through current instance of the common object
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch ( operation )
            {
                case BtrOpCode.GetEqual:
                    // try and find the record
                    this._btrStatus = this._datFile.GetEqual( keyNumber );
                    break;

                case BtrOpCode.GetFirst:
                    // get first one with respect to the supplied key
                    this._btrStatus = this._datFile.GetFirst( keyNumber );
                    break;

                case BtrOpCode.GetGreater:
                    // get first one whose key is greater than the parameter
                    this._btrStatus = this._datFile.GetGreater( keyNumber );
                    break;

                case BtrOpCode.GetGreaterOrEqual:
                    // get first one whose key is greater than or equal to the parameter
                    this._btrStatus = this._datFile.GetGreaterOrEqual( keyNumber );
                    break;

                case BtrOpCode.GetLast:
                    // get last one with respect to the supplied key
                    this._btrStatus = this._datFile.GetLast( keyNumber );
                    break;

                case BtrOpCode.GetLess:
                    // get first one whose key is less than the parameter
                    this._btrStatus = this._datFile.GetLess( keyNumber );
                    break;

                case BtrOpCode.GetLessOrEqual:
                    // get first one whose key is less than or equal to the parameter
                    this._btrStatus = this._datFile.GetLessOrEqual( keyNumber );
                    break;

                case BtrOpCode.GetNextRecord:
                    // get current "first" key and then get the next record from its location
                    this._btrStatus = this._datFile.GetNext( keyNumber );
                    break;

                case BtrOpCode.GetPreviousRecord:
                    // get current "first" key and then get the previous record from its location
                    this._btrStatus = this._datFile.GetPrevious( keyNumber );
                    break;

                // Step operations move through the file without a key, so they do not use
                // keyNumber.
                case BtrOpCode.StepFirst:
                    // get the first record in the file
                    this._btrStatus = this._datFile.StepFirst();
                    break;

                case BtrOpCode.StepLast:
                    // get the last record in the file
                    this._btrStatus = this._datFile.StepLast();
                    break;

                case BtrOpCode.StepNext:
                    // get the next record.
                    this._btrStatus = this._datFile.StepNext();
                    break;

                case BtrOpCode.StepPrevious:
                    // get the previous record.
                    this._btrStatus = this._datFile.StepPrevious();
                    break;
            }

            // On success the caller's object takes the record that was found. On any failure it is
            // cleared, so a failed lookup never leaves stale or partly matching values behind.
            if ( this._btrStatus == BtrStatus.NoError )
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }

        #endregion Get Operations

        #endregion ExecuteBtrieveOperation

        #region Delete

        /// <summary>
        /// Deletes a record from the "SubmitErAMS" table of the database based on the values in the  commonObject.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use in deleting the record.
        /// </param>
        /// <param name="keyNumber">(Optional)</param>
        /// <returns>
        /// true if it succeeds; false if it fails.
        /// </returns>
        public bool Delete(SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey )
        {
            // Exists loads the match into commonObject and leaves the file on that record.
            // DeleteLast runs only after that succeeds, so a missing record returns false without
            // touching the file.
            if ( this.Exists( ref commonObject, keyNumber ) )
            {
                this._btrStatus = this.DeleteLast();
                if ( this._btrStatus == BtrStatus.NoError )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion Delete

        #region Insert

        /// <summary>
        /// Inserts a row into the "SubmitErAMS" database table based on the values in the specified object.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use when creating the row.
        /// </param>
        /// <returns>The Btrieve status of the operation.</returns>
        public BtrStatus Insert(ref SubmitErAMS commonObject)
        {
            // The record is inserted from the caller's buffer, then copied back, so the caller
            // sees the row as the file stored it.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            // On failure commonObject keeps the caller's values; it is not cleared.
            if ( this._btrStatus == BtrStatus.NoError )
            {
                // set the local object to what is in the file
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        #endregion Insert

        #region InsertOrUpdate

        /// <summary>
        /// Inserts the or updates SubmitErAMS object in the database and return false if it failed otherwise true
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use when inserting or updating the row.
        /// </param>
        /// <param name="keyNumber">(Optional)
        /// (short) Defines which key to use in the query. The first key is 0, the second is 1, etc.
        /// </param>
        /// <returns>
        /// true if it succeeds; false if it fails.
        /// </returns>
        public bool InsertOrUpdate(SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey )
        {
            // This snapshot of the caller's buffer must be taken before Exists runs, because
            // Exists replaces or clears commonObject.
            SubmitErAMS op = new SubmitErAMS();
            op.tRecBuffer = commonObject.tRecBuffer;

            // Exists takes commonObject by ref and overwrites it. On a hit it is loaded from the
            // file; on a miss it is cleared. The copy in op was taken beforehand, so the caller's
            // values are what gets written.
            if ( this.Exists( ref commonObject, keyNumber ) )
            {
                // The update runs right after Exists has found the matching record, so the file is
                // positioned on the row being replaced.
                return this.Update( ref op ) == BtrStatus.NoError;
            }

            return this.Insert( ref op ) == BtrStatus.NoError;
        }

        #endregion InsertOrUpdate

        #region SaveAndLockMulti

        /// <summary>
        /// Inserts or updates the "SubmitErAMS" row in the database table using the specified object along with a multi lock record.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use when creating/updating the row.
        /// </param>
        /// <param name="keyNumber">(Optional)
        /// (short) The keynumber
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus SaveAndLockMulti(SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey )
        {
            return this.Save( commonObject, keyNumber, BtrOpCode.KeyPositionalLockMultiple );
        }

        #endregion SaveAndLockMulti

        #region SaveAndLockSingle

        /// <summary>
        /// Inserts or updates the "SubmitErAMS" row in the database table using the specified object along with a single lock record.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use when creating/updating the row.
        /// </param>
        /// <param name="keyNumber">(Optional)
        /// (short) The keynumber
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus SaveAndLockSingle(SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey )
        {
            return this.Save( commonObject, keyNumber, BtrOpCode.KeyPositionalLockSingle );
        }

        #endregion SaveAndLockSingle

        #region Update

        /// <summary>
        /// Updates the "SubmitErAMS" record.
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use when updating the row.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        public BtrStatus Update(ref SubmitErAMS commonObject)
        {
            // The update is applied to whichever record the file is currently positioned on, using
            // the caller's values.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord( -1 );
            // On failure commonObject keeps the caller's values; it is not cleared.
            if ( this._btrStatus == BtrStatus.NoError )
            {
                // set the local object to what is in the file
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        #endregion Update

        #region Save

        /// <summary>
        /// Adds or Updates a record based on an object
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use when updating/adding the row.
        /// </param>
        /// <param name="keyNumber">(Optional)
        /// (short) The keynumber.
        /// </param>
        /// <param name="lockType">(Optional)
        /// (BtrOpCode) The lock type. The default is 'No Lock'.
        /// </param>
        /// <returns>
        /// The Btrieve status of the operation.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        private BtrStatus Save(SubmitErAMS commonObject, short keyNumber = (short)KeyNumbers.PrimaryKey, BtrOpCode lockType = BtrOpCode.NoLock )
        {
            // validate the parameters
            if ( lockType != BtrOpCode.NoLock
                 && lockType != BtrOpCode.KeyPositionalLockSingle
                 && lockType != BtrOpCode.KeyPositionalLockMultiple )
            {
                throw new ArgumentOutOfRangeException( "lockType" );
            }

            // copy the information from the commonObject into a new instance of the data access record structure
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // do we need to update?
            if ( this._btrStatus == BtrStatus.NoError )
            {
                this._btrStatus = this._datFile.UpdateRecord( -1 );
                return this._btrStatus;
            }

            // we need to insert
            this._btrStatus = this._datFile.InsertRecord();
            if ( this._btrStatus == BtrStatus.NoError )
            {
                // should we lock the record?
                switch ( lockType )
                {
                    case BtrOpCode.KeyPositionalLockSingle:
                        // This may throw RecordLockedException out of Save. In that case the
                        // inserted row stays in the file.
                        this.LockSingleRecord( ref commonObject, keyNumber );
                        break;

                    case BtrOpCode.KeyPositionalLockMultiple:
                        this.LockMultiRecord( ref commonObject, keyNumber );
                        break;
                }
            }

            return this._btrStatus;
        }

        #region LockMultiRecord

        /// <summary>
        /// Allows the current record to lock
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use when updating/adding the row.
        /// </param>
        /// <param name="keyNumber">
        /// (short) The keynumber.
        /// </param>
        /// <returns>
        /// A bool.
        /// </returns>
        /// <exception cref="RecordLockedException"></exception>
        public bool LockMultiRecord(ref SubmitErAMS commonObject, short keyNumber )
        {
            // set the values in the commonObject to the Data Layer Structure
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The lock works from the key values in the record buffer, which was just loaded from
            // commonObject.
            this._btrStatus = this._datFile.LockMultiRecord( keyNumber );

            // are we locked?
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // True only when the lock call returned NoError.
            return this._btrStatus == BtrStatus.NoError;
        }

        #endregion LockMultiRecord

        #region LockSingleRecord

        /// <summary>
        /// Allows the current record to lock
        /// </summary>
        /// <param name="commonObject">
        /// The "SubmitErAMS" common object containing the values to use when updating/adding the row.
        /// </param>
        /// <param name="keyNumber">
        /// (short) The keynumber.
        /// </param>
        /// <returns>
        /// A bool.
        /// </returns>
        /// <exception cref="RecordLockedException"></exception>
        public bool LockSingleRecord(ref SubmitErAMS commonObject, short keyNumber )
        {
            // set the values in the commonObject to the Data Layer Structure
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The lock works from the key values in the record buffer, which was just loaded from
            // commonObject.
            this._btrStatus = this._datFile.LockSingleRecord( keyNumber );

            // are we locked?
            if ( this.RecordWasLocked )
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // True only when the lock call returned NoError.
            return this._btrStatus == BtrStatus.NoError;
        }

        #endregion LockSingleRecord

        #endregion Save

        #endregion Data Access Methods
    }
}
