using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for the RankHist file. It copies record buffers between the Btrieve file held by
    /// the base class and RankHist objects. Every operation leaves its result in _btrStatus, and
    /// Save reads that value from the previous call to choose between update and insert.
    /// </summary>
    public class RankHistDALC : _BaseDALC
    {
        /// <summary>
        /// Passed as keyNumber to GetList to walk the whole file in key 0 order instead of
        /// searching on one key.
        /// </summary>
        private const short SEARCH_ALL_RECORDS = -1;
        /// <summary>
        /// These key numbers are the only cases GetList can filter on. Any other non-negative key
        /// is rejected once a record has been read.
        /// </summary>
        private const short KEY_PD_DATE = 0;
        private const short KEY_PD_DATE2 = 1;
        private const short KEY_MODIFIED_DATE_TIME = 2;

        /// <summary>
        /// Leaves the file unopened, so OpenFile must be called before any record operation.
        /// </summary>
        public RankHistDALC()
            : base()
        {
        }

        /// <summary>
        /// Opens the file at once and throws if that fails. A constructed instance therefore always
        /// starts with _btrStatus Ok, which means the first Save after construction takes the
        /// update path, not the insert path.
        /// </summary>
        public RankHistDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (this._btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures. Those other failures put the Btrieve status in the message.
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        ///<summary>
        /// Performs an OpenFile Btrieve operation on the DAT file.
        ///</summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned, so later status checks such as
            // Save's see the open result.
            this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 61, 69, 73, -1, 80, 88, 92, -1);
            return this._btrStatus;
        }

        ///<summary>
        /// Checks whether a specific record exists in the RankHist file using a key.</summary>
        /// <param name="commonObject">A RankHist object that is used to set the key value
        /// that is used in the file record search.  The resulting file record will be placed into the properties
        /// of the object that was passed in.</param>
        /// <param name="keyNumber">Optional.  A key number that identifies the key to be used when retrieving the record.</param>
        /// <returns>True or false.  True means that the requested record was retrieved from the RankHist file and its values have been added to the object.
        /// False indicates that the requested record could not be retrieved.</returns>
        public bool Exists(ref RankHist commonObject, short keyNumber = 0)
        {
            // Same lookup as Get, with the same side effect. On success commonObject is
            // overwritten with the stored record and the file is positioned on it. On failure
            // commonObject is cleared.
            return this.Get(ref commonObject, keyNumber);
        }

        ///<summary>
        /// Retrieve a copy of a specific record from the RankHist file using a key.</summary>
        /// <param name="commonObject">A RankHist object that is used to set the key value
        /// that is used in the file record search.  The resulting file record will be placed into the properties
        /// of the object that was passed in.</param>
        /// <param name="keyNumber">Optional.  A key number that identifies the key to be used when retrieving the record.</param>
        /// <returns>True or false.  True means that the requested record was retrieved from the RankHist file and its values have been added to the object.
        /// False indicates that the requested record could not be retrieved.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  Get() returns a copy of the original record and
        /// its original properties are placed in the RankHist object that is passed in as a parameter.
        /// Changes made to the copy of the file will not be committed to the database until the Update() method is called.</remarks>
        public bool Get(ref RankHist commonObject, short keyNumber = 0)
        {
            {
                // Any status other than Ok gives false, including not-found. Call GetEqual when
                // the exact status is needed.
                return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
            }
        }

        ///<summary>
        /// Retrieve a copy of a specific record from the RankHist file using a key.</summary>
        /// <param name="commonObject">A RankHist object that is used to set the key value
        /// that is used in the file record search.  The resulting file record will be placed into the properties
        /// of the object that was passed in.</param>
        /// <param name="keyNumber">Optional.  A key number that identifies the key to be used when retrieving the record.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  GetEqual() returns a copy of the original record and
        /// its original properties are placed in the RankHist object that is passed in as a parameter.
        /// Changes made to the copy of the file will not be committed to the database until the Update() method is called.</remarks>
        public BtrStatus GetEqual(ref RankHist commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        ///<summary>
        /// Goes to and retrieves the first record in the RankHist file based on a specified key. </summary>
        /// <param name="commonObject">A RankHist object that is used to set the key value
        /// that is used in the file record search.  The resulting file record will be placed into the properties
        /// of the object that was passed in.</param>
        /// <param name="keyNumber">Optional.  A key number that identifies the key to be used when retrieving the record.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  GetFirst returns a copy of the original record and
        /// its original properties are placed in the RankHist object that is passed in as a parameter.
        /// Changes made to the copy of the file will not be committed to the database until the Update() method is called.</remarks>
        public BtrStatus GetFirst(ref RankHist commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        ///<summary>
        /// Goes to and retrieves the next Record in the RankHist file that is greater than the specified information. </summary>
        /// <param name="commonObject">A RankHist object that is used to set the key value
        /// that is used in the file record search.  The resulting file record will be placed into the properties
        /// of the object that was passed in.</param>
        /// <param name="keyNumber">Optional.  A key number that identifies the key to be used when retrieving the record.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  GetGreater() returns a copy of the original record and
        /// its original properties are placed in the RankHist object that is passed in as a parameter.
        /// Changes made to the copy of the file will not be committed to the database until the Update() method is called.</remarks>
        public BtrStatus GetGreater(ref RankHist commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThan, ref commonObject, keyNumber);
        }

        ///<summary>
        /// Goes to and retrieves the Record in the RankHist file that is greater than or equal to the specified information.</summary>
        /// <param name="commonObject">A RankHist object that is used to set the key value
        /// that is used in the file record search.  The resulting file record will be placed into the properties
        /// of the object that was passed in.</param>
        /// <param name="keyNumber">Optional.  A key number that identifies the key to be used when retrieving the record.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  GetGreaterOrEqual returns a copy of the original record and
        /// its original properties are placed in the RankHist object that is passed in as a parameter.
        /// Changes made to the copy of the file will not be committed to the database until the Update() method is called.</remarks>
        public BtrStatus GetGreaterOrEqual(ref RankHist commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
        }

        ///<summary>
        /// Goes to and retrieves the last record in the RankHist file based on a specified key. </summary>
        /// <param name="commonObject">A RankHist object that is used to set the key value
        /// that is used in the file record search.  The resulting file record will be placed into the properties
        /// of the object that was passed in.</param>
        /// <param name="keyNumber">Optional.  A key number that identifies the key to be used when retrieving the record.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  GetLast() returns a copy of the original record and
        /// its original properties are placed in the RankHist object that is passed in as a parameter.
        /// Changes made to the copy of the file will not be committed to the database until the Update() method is called.</remarks>
        public BtrStatus GetLast(ref RankHist commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        ///<summary>
        /// Goes to and retrieves the previous Record in the RankHist file that is less than the specified information. </summary>
        /// <param name="commonObject">A RankHist object that is used to set the key value
        /// that is used in the file record search.  The resulting file record will be placed into the properties
        /// of the object that was passed in.</param>
        /// <param name="keyNumber">Optional.  A key number that identifies the key to be used when retrieving the record.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  GetLess() returns a copy of the original record and
        /// its original properties are placed in the RankHist object that is passed in as a parameter.
        /// Changes made to the copy of the file will not be committed to the database until the Update() method is called.</remarks>
        public BtrStatus GetLess(ref RankHist commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessThan, ref commonObject, keyNumber);
        }

        ///<summary>
        /// Goes to and retrieves the Record in the RankHist file that is less than or equal to the specified information.
        /// </summary>
        /// <param name="commonObject">A RankHist object that is used to set the key value
        /// that is used in the file record search.  The resulting file record will be placed into the properties
        /// of the object that was passed in.</param>
        /// <param name="keyNumber">Optional.  A key number that identifies the key to be used when retrieving the record.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  GetLessOrEqual() returns a copy of the original record and
        /// its original properties are placed in the RankHist object that is passed in as a parameter.
        /// Changes made to the copy of the file will not be committed to the database until the Update() method is called.</remarks>
        public BtrStatus GetLessOrEqual(ref RankHist commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
        }// End GetLessOrEqual(&commonObject,keyNumber) function.

        ///<summary>
        /// Retrieves a List of Record from the RankHist file that match the information provided by the
        /// commonObject parameter (empty secondary key fields are not used as search criteria).  Each search
        /// result is a copy of the original data record from its file.
        /// </summary>
        /// <param name="commonObject">A RankHist object that is used to set the search criteria used to
        /// locate records in the RankHist file.</param>
        /// <param name="keyNumber">A key number that identifies the key to be used when searching for RankHist records, or -1 for all records.</param>
        /// <returns>A RankHist List object containing all of the RankHist records that match the search criteria.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  GetList() returns a copy of the original record.</remarks>
        public System.Collections.Generic.List<RankHist> GetList(RankHist commonObject, short keyNumber)
        {
            // Only -1 (all records) and non-negative keys are accepted. Values of -2 and lower
            // throw before the file is touched.
            if (keyNumber < SEARCH_ALL_RECORDS)
            {
                throw new System.ArgumentOutOfRangeException("keyNumber");
            }
            System.Collections.Generic.List<RankHist> resultsList = new System.Collections.Generic.List<RankHist>();
            bool recordIsScalar = true;
            // In all-records mode the search criteria are never read, so commonObject may be null
            // here. A key search throws for null instead.
            if (keyNumber == SEARCH_ALL_RECORDS)
            {
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new System.ArgumentNullException("commonObject");
                }
                // The caller's key fields seed the positioning, so the scan starts at the first
                // record whose key is greater than or equal to them.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // Any non-Ok status ends the loop, such as the end of the file or no record at or
            // after the start key. An empty file or one with no record past the start gives an
            // empty list.
            while (this._btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Ok)
            {
                using (RankHist dbRecObj = new RankHist())
                {
                    // Fields are compared on this copy. The record added to the list is built
                    // separately from the same buffer.
                    dbRecObj.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case SEARCH_ALL_RECORDS:
                            {
                                RankHist tmpObj = this.GetRecordData();
                                resultsList.Add(tmpObj);
                            }
                            break;


                        // Comparisons are trimmed and case-insensitive, so "ab " equals "AB".
                        // PoliceOrFire must always match. An empty ID or StartDate in commonObject
                        // acts as a wildcard.
                        case KEY_PD_DATE:
                            if (dbRecObj.PoliceOrFire.Trim().ToUpper() == commonObject.PoliceOrFire.Trim().ToUpper()
                                 && (dbRecObj.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.ID.Trim()))
                                 && (dbRecObj.StartDate.Trim().ToUpper() == commonObject.StartDate.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.StartDate.Trim())))
                            {
                                {
                                    RankHist tmpObj = this.GetRecordData();
                                    resultsList.Add(tmpObj);
                                }
                            }
                            else
                            {
                                // Records arrive in key order, so the first record that fails the
                                // match ends the run of matches and stops the scan.
                                recordIsScalar = false;
                            }
                            break;

                        // Same rule on key 1, with Current in place of StartDate as the optional
                        // field.
                        case KEY_PD_DATE2:
                            if (dbRecObj.PoliceOrFire.Trim().ToUpper() == commonObject.PoliceOrFire.Trim().ToUpper()
                                 && (dbRecObj.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.ID.Trim()))
                                 && (dbRecObj.Current.Trim().ToUpper() == commonObject.Current.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.Current.Trim())))
                            {
                                {
                                    RankHist tmpObj = this.GetRecordData();
                                    resultsList.Add(tmpObj);
                                }
                            }
                            else
                            {
                                recordIsScalar = false;
                            }
                            break;

                        // ModifiedDate must always match. An empty ModifiedTime matches any time
                        // on that date.
                        case KEY_MODIFIED_DATE_TIME:
                            if (dbRecObj.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper()
                                 && (dbRecObj.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                            {
                                {
                                    RankHist tmpObj = this.GetRecordData();
                                    resultsList.Add(tmpObj);
                                }
                            }
                            else
                            {
                                recordIsScalar = false;
                            }
                            break;

                        // Reached only after a record has been read. An unknown key on an empty
                        // file, or with nothing at or after the start key, returns an empty list
                        // instead of throwing.
                        default:
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // All-records mode keeps walking key 0, matching the GetFirst(0) that started it.
                if (keyNumber == SEARCH_ALL_RECORDS)
                {
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }

                // The next record is read before this check. After a mismatch the file is
                // therefore left on the record following the first non-matching one, not on the
                // last match.
                if (!recordIsScalar)
                {
                    break;
                }
            }
            return resultsList;
        }

        ///<summary>
        /// Retrieves the next Record in the RankHist file in the sequence specified by the key
        /// number.  For example, if the key was key 2, then the
        /// retrieval sequence would be based on the modified date and time fields. </summary>
        /// <param name="commonObject">A RankHist object that is used to set the key value
        /// that is used in the file record search.  The resulting file record will be placed into the properties
        /// of the object that was passed in.</param>
        /// <param name="keyNumber">Optional.  A key number that identifies the key to be used when retrieving the record.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  GetNext() returns a copy of the original record and
        /// its original properties are placed in the RankHist object that is passed in as a parameter.
        /// Changes made to the copy of the file will not be committed to the database until the Update() method is called.</remarks>
        public BtrStatus GetNext(ref RankHist commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        ///<summary>
        /// Retrieves the previous Record in the RankHist file in the index specified by the key
        /// number.  For example, if the key was key 2, then the
        /// retrieval sequence would be based on the modified date and time fields. </summary>
        /// <param name="commonObject">A RankHist object that is used to set the key value
        /// that is used in the file record search.  The resulting file record will be placed into the properties
        /// of the object that was passed in.</param>
        /// <param name="keyNumber">Optional.  A key number that identifies the key to be used when retrieving the record.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  GetPrevious() returns a copy of the original record and
        /// its original properties are placed in the RankHist object that is passed in as a parameter.
        /// Changes made to the copy of the file will not be committed to the database until the Update() method is called.</remarks>
        public BtrStatus GetPrevious(ref RankHist commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        ///<summary>
        /// Retrieves the record at the bookmarked position of the RankHist file.
        /// Useful for quickly refreshing data after using an index based retrieval routine such as GetPrevious
        /// or GetNext.</summary>
        /// <param name="commonObject">A RankHist object into which the retrieved record will be placed.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  GoToBookMark() returns a copy of the original record and
        /// its original properties are placed in the RankHist object that is passed in as a parameter.
        /// Changes made to the copy of the file will not be committed to the database until the Update() method is called.</remarks>
        public BtrStatus GoToBookMark(ref RankHist commonObject)
        {
            // Without a bookmark nothing is read, commonObject is left as it was, and
            // InvalidPosition is returned.
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // Clearing on failure keeps earlier values in the object from being taken for
                    // the bookmarked record.
                    commonObject.tClearRec();
                }
            }
            else
            {
                this._btrStatus = BtrStatus.InvalidPosition;
            }
            return this._btrStatus;

        }

        ///<summary>
        /// Steps to and retrieves the first record in the RankHist file. </summary>
        /// <param name="commonObject">A RankHist object into which the retrieved record will be placed.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  StepFirst() returns a copy of the original record and
        /// its original properties are placed in the RankHist object that is passed in as a parameter.
        /// Changes made to the copy of the file will not be committed to the database until the Update() method is called.</remarks>

        public BtrStatus StepFirst(ref RankHist commonObject)
        {
            // Step operations take no key, as ExecuteBtrieveGetOperation shows, so 0 only fills
            // the parameter.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        ///<summary>
        /// Steps to and retrieves the last record in the RankHist file. </summary>
        /// <param name="commonObject">A RankHist object into which the retrieved record will be placed.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  StepLast returns a copy of the original record and
        /// its original properties are placed in the RankHist object that is passed in as a parameter.
        /// Changes made to the copy of the file will not be committed to the database until the Update() method is called.</remarks>

        public BtrStatus StepLast(ref RankHist commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        ///<summary>
        /// Steps to and retrieves the next Record in the RankHist file.</summary>
        /// <param name="commonObject">A RankHist object into which the retrieved record will be placed.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  StepNext() returns a copy of the original record and
        /// its original properties are placed in the RankHist object that is passed in as a parameter.
        /// Changes made to the copy of the file will not be committed to the database until the Update() method is called.</remarks>

        public BtrStatus StepNext(ref RankHist commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        ///<summary>
        /// Steps to and retrieves the previous Record in the RankHist file.</summary>
        /// <param name="commonObject">A RankHist object into which the retrieved record will be placed.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        /// <remarks>Using this function causes the original data to remain intact within the RankHist file.  StepPrevious returns a copy of the original record and
        /// its original properties are placed in the RankHist object that is passed in as a parameter.
        /// Changes made to the copy of the file will not be committed to the database until the Update() method is called.</remarks>

        public BtrStatus StepPrevious(ref RankHist commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a separate RankHist from the record currently in the file buffer, for adding to
        /// GetList results.
        /// </summary>
        private RankHist GetRecordData()
        {
            RankHist gtObject = new RankHist();
            gtObject.tRecBuffer = this._datFile.Record.ValueRaw;
            return gtObject;
        }

        /// <summary>
        /// Shared body of every Get and Step method. The object's buffer supplies the key values, a
        /// successful result replaces the buffer, and a failure clears it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RankHist commonObject, short keyNumber = 0)
        {
            // Loaded before the call because key-based reads find the record through the key
            // fields in the record buffer.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirst:
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGreaterThan:
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGreaterThanOrEqual:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLessThan:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessThanOrEqual:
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
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                // A failed read leaves no stale data from an earlier record in the caller's
                // object.
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }


        ///<summary>
        /// Removes a Record from the RankHist file if the key information provided by the
        /// commonObject parameter matches a database record.
        ///</summary>
        /// <param name="commonObject">A RankHist object that is used to set the delete criteria used to
        /// locate a record in the RankHist file.</param>
        /// <param name="keyNumber">Optional.  A key number that identifies the key to be used when finding the RankHist record.</param>
        /// <returns>True or false.  True means that the record was deleted.</returns>
        public bool Delete(RankHist commonObject, short keyNumber = 0)
        {
            // The delete is attempted only after a record with this key has been found. If none
            // matches, false is returned and no delete call is made. The lookup also overwrites or
            // clears commonObject's buffer, even though the parameter is not passed by ref.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false; ;
        }

        ///<summary>
        /// Inserts a new record into the RankHist file.</summary>
        /// <param name="commonObject">A RankHist object that contains the values to be inserted in the RankHist file.</param>
        /// <returns>A BtrStatus value containing the results of the insert operation.</returns>
        /// <remarks>This method performs no validation.</remarks>
        public BtrStatus Insert(ref RankHist commonObject)
        {
            // No validation happens here. A duplicate or invalid key is reported only through the
            // returned status.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();

            if (this._btrStatus == BtrStatus.Ok)
            {
                // Copied back only on success, so after a failed insert commonObject still holds
                // the caller's values.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        ///<summary>
        /// Checks the existence of a RankHist record and will Insert the record if it is not already in the RankHist file
        /// or update the record if it is already in the file.
        /// </summary>
        /// <param name="commonObject">A RankHist object that is used to set the update and insert criteria used to
        /// locate a record in the RankHist file.</param>
        /// <param name="keyNumber">Optional.  A key number that identifies the key to be used when finding the RankHist record.</param>
        /// <returns>True or false.  True means that the record was updated/inserted successfully..</returns>
        public bool InsertOrUpdate(RankHist commonObject, short keyNumber = 0)
        {
            // Exists overwrites or clears commonObject's buffer, so the values to write are copied
            // first. The copy is what Update or Insert receives.
            RankHist tmpObject = new RankHist();
            tmpObject.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update rewrites the record the file is currently positioned on. It must
                // therefore follow the successful lookup with no other file call in between.
                return (this.Update(ref tmpObject) == BtrStatus.Ok);
            }
            else
            {
                // No match on this key, so the copied values go in as a new record.
                return (this.Insert(ref tmpObject) == BtrStatus.Ok);
            }
        }

        ///<summary>
        /// Attempts to Save changes made to a RankHist object into the RankHist file.  If the last file operation did not succeed, then the record will be inserted into the
        /// file as a new record and then locked for editing, otherwise, the existing record is updated.  When the Save method is called, multiple records in the RankHist
        /// file WILL BE locked until the CloseFile() method for the class is called.  If a record is already locked when accessed by this method, then an 
        /// exception will be thrown indicating that the record is in use by another user.</summary>
        /// <param name="commonObject">A RankHist object that contains the RankHist record data to be updated or inserted.</param>
        /// <param name="keyNumber">Optional.  A key number that identifies the key to be used when updating the record.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        public BtrStatus SaveAndLockMulti(RankHist commonObject, short keyNumber = 0)
        {
            // The lock is taken only when Save inserts a new record. If Save takes the update
            // path, this call adds no lock.
            return this.Save(commonObject, keyNumber, BtrOpCode.Get_Multi);
        }

        ///<summary>
        /// Attempts to Save changes made to a RankHist object into the RankHist file.  If the last file operation did not succeed, then the record will be inserted into the
        /// file as a new record and then locked for editing, otherwise, the existing record is updated.  When the Save method is called, only the currently saved record in the RankHist
        /// file WILL BE locked until the record changes or the CloseFile() method for the class is called.  If the record is already locked when accessed by this method, then an 
        /// exception will be thrown indicating that the record is in use by another user.</summary>
        /// <param name="commonObject">A RankHist object that contains the RankHist record data to be updated or inserted.</param>
        /// <param name="keyNumber">Optional.  A key number that identifies the key to be used when updating the record.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        public BtrStatus SaveAndLockSingle(RankHist commonObject, short keyNumber = 0)
        {
            // Same as SaveAndLockMulti, but a single-record lock is taken after an insert.
            return this.Save(commonObject, keyNumber, BtrOpCode.Get_Single);
        }

        ///<summary>
        /// Update an existing RankHist file record with the data contained in the RankHist object.
        /// The operation updates the database, but does not 'unlock' the record.  To unlock the record, the file
        /// must either have no other active connections to it, or have the CloseFile() method called to free the file.</summary>
        /// <param name="commonObject">A RankHist object that contains the RankHist record data to be updated.</param>
        /// <returns>A BtrStatus value that contains the Btrieve operation results.</returns>
        public BtrStatus Update(ref RankHist commonObject)
        {
            // Does no positioning of its own. It rewrites the record the file is currently on, so
            // a Get or Exists for that record must come first.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord(-1);

            if (this._btrStatus == BtrStatus.Ok)
            {
                // Copied back only on success, so after a failure commonObject keeps the caller's
                // values.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// A lockType of Invalid means save without locking. Get_Single and Get_Multi choose the
        /// lock taken after an insert. Any other code throws before the file is touched.
        /// </summary>
        private BtrStatus Save(RankHist commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Check for invalid lock types.
            if (lockType != BtrOpCode.Invalid
                && lockType != BtrOpCode.Get_Single
                && lockType != BtrOpCode.Get_Multi)
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice rests on the status of whatever operation last ran on this instance, not
            // on a lookup of this record. A successful earlier read or write means update; any
            // other status means insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                // The lock is attempted only after a successful insert. A failed insert returns
                // its own status without trying to lock.
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.Get_Single:
                            // The lock overwrites _btrStatus and may throw RecordLockedException.
                            // After an insert, the status returned is therefore that of the lock,
                            // not of the insert.
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.Get_Multi:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }
            return this._btrStatus;
        }

        ///<summary>
        /// Places a multiple-record lock on the record described by the object using the given key.
        ///</summary>
        /// <param name="commonObject">The record obtained from one of the .Get() methods, but passed
        /// to the Lock function by REFERENCE so that the updated record information will be available to the caller.</param>
        /// <param name="keyNumber">A key reference that corresponds to the key to use when impleminting the lock.</param>
        /// <returns>Returns True if the record record lock was successful.  If the record is already locked a
        /// RecordLockedException is thrown.</returns>
        public bool LockMultiRecord(ref RankHist commonObject, short keyNumber)
        {

            // The buffer supplies the key values for the lock. It is copied back whatever the
            // outcome, so commonObject always reflects the buffer after the lock call.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record held by another user is reported by exception, not by a false return; false
            // means some other failure. The exception carries an empty user ID and case number and
            // a lock type of 0.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (this._btrStatus == BtrStatus.Ok);
            }
        }

        ///<summary>
        /// Places a single-record lock on the record described by the object using the given key.
        ///</summary>
        /// <param name="commonObject">The record obtained from one of the .Get() methods, but passed
        /// to the Lock function by REFERENCE so that the updated record information will be available to the caller.</param>
        /// <param name="keyNumber">A key reference that corresponds to the key to use when impleminting the lock.</param>
        /// <returns>Returns True if the record record lock was successful.  If the record is already locked a
        /// RecordLockedException is thrown.</returns>
        public bool LockSingleRecord(ref RankHist commonObject, short keyNumber)
        {

            // Same steps as LockMultiRecord, but a single-record lock is requested.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;


            // A record held elsewhere throws, as in LockMultiRecord. A false return means some
            // other failure.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (this._btrStatus == BtrStatus.Ok);
            }
        }

    }
}
