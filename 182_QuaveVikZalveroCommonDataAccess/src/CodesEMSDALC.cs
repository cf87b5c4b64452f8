using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This class is used to communicate with a Codes_EMS object.
    /// </summary>
    public class CodesEMSDALC : _BaseDALC
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the CodesEMSDALC class which inherits from _BaseDALC, which inherits from BaseDATFile.
        /// </summary>
        public CodesEMSDALC()
        {
        }

        /// <summary>
        /// Initialize a new instance of the CodesEMSDALC class which inherits from _BaseDALC, which inherits from BaseDATFile.
        /// </summary>
        /// <param name="datFileName">Filename of the DAT or MKDE file to be used for this DALC.</param>
        /// <param name="userId">User ID or BTRIEVE User ID.  See BaseDATFile.OpenFile.</param>
        /// <param name="enableTimestamp">enableTimestamp.  See BaseDATFile.OpenFile.</param>
        /// <param name="accessMode">accessMode.  See BaseDATFile.OpenFile.</param>
        /// <param name="cacheTimeout">cacheTimeout.  See BaseDATFile.OpenFile.</param>
        /// <param name="systemId">systemId.  See BaseDATFile.OpenFile.</param>
        public CodesEMSDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = (-1), string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only BtrStatus.Ok lets construction finish, so a constructed instance always has its
            // file open. Every other status throws, with the file name in the message.
            switch (this._btrStatus)
            {
                case BtrStatus.Ok:
                    break;

                case BtrStatus.FileNotFound:
                    // A missing file gets its own exception type, so callers can tell it apart
                    // from other open failures, which come out as IOException carrying the Btrieve
                    // status text.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Opens a DAT or MKDE file using the specified access mode.
        /// </summary>
        /// <param name="datFileName">Filename of the DAT or MKDE file to be used for this DALC.</param>
        /// <param name="accessMode">OPTIONAL.  The BtrFileMode used to open the file.  Default is BtrFileMode.Normal.</param>
        /// <param name="cacheTimeout">Amount of time allowed between cache requests before flushing.</param>
        /// <param name="enableTimestamp">Enable the use of a timestamp?  Default is true.  Set to false when creating.</param>
        /// <param name="userId">User ID or BTRIEVE User ID.  Default is single space " ".  Set to string.Empty when creating.</param>
        /// <param name="systemId">BTRIEVE System ID.  Default is a single space " ".  Set to string.Empty when creating.</param>
        /// <returns>BtrStatus of the file operation.  BtrStatus.OK or BtrStatus.FileNotFound.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = (-1), bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned, because the constructor and
            // Save read the last status from that field rather than from the return value.
            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 537, 545, 549, -1, 556, 564, 568, 575);
            return this._btrStatus;
        }

        /// <summary>
        /// Checks to see if commonObject specified exists by using keyNumber specified.
        /// </summary>
        /// <param name="commonObject">Instaniated CodesEMS instance to check existance against.</param>
        /// <param name="keyNumber">OPTIONAL.  Default 0.  Key path to use for checking existence.  Key   segments LESS THAN what is being used for the existance check are not checked.</param>
        /// <returns>True if found, false if otherwise.</returns>
        public bool Exists(ref CodesEMS commonObject, short keyNumber = 0)
        {
            // This is not a read-only check. It runs GetEqual, which moves the file position to
            // the match and then either refills the caller's object with the stored record or
            // clears it.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Checks to see if commonObject exists by using keyNumber specified and retrieves if true.
        /// </summary>
        /// <param name="commonObject">CodesEMS object used to search for match.</param>
        /// <param name="keyNumber">OPTIONAL.  Default 0.  Key path to use for checking existence.  Key   segments LESS THAN what is being used for the existance check are not checked.</param>
        /// <returns>True if exists AND retrieved, false otherwise.</returns>
        public bool Get(ref CodesEMS commonObject, short keyNumber = 0)
        {
            // Any status other than Ok gives false, not just "not found". A locked or failed read
            // is reported the same way as a missing record.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Retrievies the first commonObject specified using keyNumber.
        /// </summary>
        /// <param name="commonObject">CodesEMS object used to search for match.</param>
        /// <param name="keyNumber">OPTIONAL.  Default 0.  Key path to use for checking existence.  Key   segments LESS THAN what is being used for the existance check are not checked.</param>
        /// <returns>BtrStatus of the operation.  BtrStatus.OK if record exists, BtrStatus.RecordNotFound</returns>
        public BtrStatus GetEqual(ref CodesEMS commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrievies the first commonObject specified using keyNumber.
        /// </summary>
        /// <param name="commonObject">CodesEMS object used to search for match.</param>
        /// <param name="keyNumber">OPTIONAL.  Default 0.  Key path to use for checking existence.  Key   segments LESS THAN what is being used for the existance check are not checked.</param>
        /// <returns>BtrStatus of the operation.  BtrStatus.OK if record exists, BtrStatus.RecordNotFound</returns>
        public BtrStatus GetFirst(ref CodesEMS commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the next commonObject greater specified using keyNumber.
        /// </summary>
        /// <param name="commonObject">CodesEMS object used to search for match.</param>
        /// <param name="keyNumber">OPTIONAL.  Default 0.  Key path to use for checking existence.  Key   segments LESS THAN what is being used for the existance check are not checked.</param>
        /// <returns>BtrStatus of the operation.</returns>
        public BtrStatus GetGreater(ref CodesEMS commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the next greater or equal commonObject specified using keyNumber.
        /// </summary>
        /// <param name="commonObject">CodesEMS object used to search for match.</param>
        /// <param name="keyNumber">OPTIONAL.  Default 0.  Key path to use for checking existence.  Key   segments LESS THAN what is being used for the existance check are not checked.</param>
        /// <returns>BtrStatus of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref CodesEMS commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the last commonObject by keyNumber.
        /// </summary>
        /// <param name="commonObject">CodesEMS object to use as the return data.</param>
        /// <param name="keyNumber">OPTIONAL.  Default 0.  Key path to use for checking existence.  Key   segments LESS THAN what is being used for the existance check are not checked.</param>
        /// <returns>BtrStatus of the operation.  OK if successful.</returns>
        public BtrStatus GetLast(ref CodesEMS commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the less commonObject by keyNumber.
        /// </summary>
        /// <param name="commonObject">CodesEMS object to use as the return data.</param>
        /// <param name="keyNumber">OPTIONAL.  Default 0.  Key path to use for checking existence.  Key   segments LESS THAN what is being used for the existance check are not checked.</param>
        /// <returns>BtrStatus of the operation.  OK if successful.</returns>
        public BtrStatus GetLess(ref CodesEMS commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the next less or equal commonObject by keyNumber.
        /// </summary>
        /// <param name="commonObject">CodesEMS object to use as the return data.</param>
        /// <param name="keyNumber">OPTIONAL.  Default 0.  Key path to use for checking existence.  Key   segments LESS THAN what is being used for the existance check are not checked.</param>
        /// <returns>BtrStatus of the operation.  OK if successful.</returns>
        public BtrStatus GetLessOrEqual(ref CodesEMS commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Return a list of CodesEMS records based on keyNumber and any non-default data in commonObject.
        /// </summary>
        /// <param name="commonObject">CodesEMS object used to search for matches.</param>
        /// <param name="keyNumber">Key # to use as the current index for searching.</param>
        /// <returns>A list of CodesEMS records specific to this DALC.</returns>
        /// <exception cref="System.ArgumentNullException">Thrown if commonObject is null and keyNumber is not -1.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if keyNumber is less than -1.  Current supported searching index options are -1, 0 and 1.</exception>
        public List<CodesEMS> GetList(CodesEMS commonObject, short keyNumber)
        {
            //-----------------------------------------------------------------
            // First validate that the index specified is supported and the required
            // commonObject has been specified.
            //-----------------------------------------------------------------
            if (keyNumber < -1)
            {
                // Only values below -1 are rejected here. Values above 1 get past this check.
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // Contains the list of CodesEMS records to be return as a result of the search.
            List<CodesEMS> datalist = new List<CodesEMS>();

            //-----------------------------------------------------------------
            // The searchKeys boolean is used to stop the listing if the
            // user has specified some keys to search... it stops the search at
            // the first non-match after finding a match.  Great if the user defined
            // some keys to search and there's an index to use for sorting :)
            //-----------------------------------------------------------------
            bool searchKeys = true;

            //-----------------------------------------------------------------
            // Move to the first record in the DAT file if a sort order was specified
            // otherwise start in at the lowest found value for the key greater than
            // or equal to the keys that the user defined.
            //-----------------------------------------------------------------
            if (keyNumber == -1)
            {
                // Key -1 means the whole file: there is no search object and no key filter, and
                // records come back in the order GetFirst and GetNext give without a key.
                this._btrStatus = this._datFile.GetFirst();
            }
            else
            {
                // A search object is required for every keyed listing, because its fields seed the
                // starting key and are the values compared on each pass.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search object's key fields become the lookup key, so the scan starts at the
                // first record whose key is greater than or equal to those values.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // Loop through each record in the DAT file from beginning to end looking for matches; stop searching if there's no more keys to search.
            while (this._btrStatus == BtrStatus.Ok && searchKeys)
            {
                //-----------------------------------------------------------------
                // Set the temporary commonObject to use the raw record data.
                //-----------------------------------------------------------------
                using (CodesEMS tmpCommonObject = new CodesEMS())
                {
                    // This is a scratch object holding the current record's fields for comparison.
                    // It is never added to the list.
                    tmpCommonObject.tRecBuffer = this._datFile.Record.ValueRaw;

                    //Switch used to determine what type of searching to perform (or not to).
                    switch (keyNumber)
                    {
                        //If requested key index is -1 (entire file).
                        case -1:
                            // Get the record and add it to the list.
                            datalist.Add(this.GetRecordData());

                            break;

                        //If requested key index is 0 (AgencyCode,Table,KeyCode).
                        case 0:
                            // Comparisons ignore case and surrounding blanks. The AgencyCode must
                            // always match, so a blank AgencyCode in the search object matches
                            // only records with a blank AgencyCode.
                            if (tmpCommonObject.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                //This check will cause sorted key lookups to stop when all viable data within this node has been read.
                                if (tmpCommonObject.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Table.Trim()))
                                {
                                    searchKeys = false;
                                    break;
                                }

                                //This check will cause sorted key lookups to stop when all viable data within this node has been read.
                                if (tmpCommonObject.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.KeyCode.Trim()))
                                {
                                    searchKeys = string.IsNullOrEmpty(commonObject.Table.Trim());
                                    break;
                                }

                                //Passed all the checks, got a winner!
                                datalist.Add(this.GetRecordData());

                                break;
                            }

                            // A different AgencyCode means the scan has passed every record for
                            // the requested agency in key order, so nothing later can match.
                            searchKeys = false;
                            break;

                        case 1:
                            // For key 1, ModifiedDate must match. A blank ModifiedTime accepts any
                            // time on that date.
                            if (tmpCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                //This check will cause sorted key lookups to stop when all viable data within this node has been read.
                                if (tmpCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    searchKeys = false;
                                    break;
                                }

                                //Passed all the checks, got a winner!
                                datalist.Add(this.GetRecordData());

                                break;
                            }

                            searchKeys = false;
                            break;

                        //The default case should not be hit...
                        default:
                            // This is reached for key numbers above 1. It throws only if the
                            // positioning call found a record; otherwise the loop never runs and
                            // an empty list comes back.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                //Go to the next search record.
                if (keyNumber == -1)
                {
                    // The unkeyed GetNext continues the walk that the unkeyed GetFirst began.
                    this._btrStatus = this._datFile.GetNext();
                }
                else
                {
                    // Stepping on the same key number used for positioning keeps the records in
                    // that index's order, which the early-stop checks above depend on.
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            //Return the result set as a list<CodesEMS>.
            return datalist;
        }

        /// <summary>
        /// Retrieves the next commonObject specified using keyNumber.
        /// </summary>
        /// <param name="commonObject">CodesEMS object used to search for match.</param>
        /// <param name="keyNumber">OPTIONAL.  Default 0.  Key path to use for checking existence.  Key   segments LESS THAN what is being used for the existance check are not checked.</param>
        /// <returns>BtrStatus of the operation.  BtrStatus.OK if record exists, BtrStatus.RecordNotFound</returns>
        public BtrStatus GetNext(ref CodesEMS commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the previous commonObject specified using keyNumber.
        /// </summary>
        /// <param name="commonObject">CodesEMS object used to search for match.</param>
        /// <param name="keyNumber">OPTIONAL.  Default 0.  Key path to use for checking existence.  Key   segments LESS THAN what is being used for the existance check are not checked.</param>
        /// <returns>BtrStatus of the operation.  BtrStatus.OK if record exists, BtrStatus.RecordNotFound</returns>
        public BtrStatus GetPrevious(ref CodesEMS commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Report the record data associated with the current position in the file; returns BtrStatus.PositionNotValid if no bookmark available.
        /// </summary>
        /// <param name="commonObject">Object that should be filled after success.</param>
        /// <returns>BtrStatus from the operation.</returns>
        public BtrStatus GoToBookMark(ref CodesEMS commonObject)
        {
            // The bookmark key is passed along with the position, so later GetNext or GetPrevious
            // calls follow the index the bookmark was taken on.
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the object, in the same way as the other Get
                    // operations.
                    commonObject.tClearRec();
                }

                return this._btrStatus;
            }

            // With no bookmark set, the object is left as it was and only the status reports the
            // failure.
            this._btrStatus = BtrStatus.PositionNotValid;

            return this._btrStatus;
        }

        /// <summary>
        /// Retrieves the first physical instance of commonObject from the database file.
        /// </summary>
        /// <param name="commonObject">CodesEMS object that should be filled after success.</param>
        /// <returns>BtrStatus of the operation.</returns>
        public BtrStatus StepFirst(ref CodesEMS commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Retrieves the last physical instance of commonObject from the database file.
        /// </summary>
        /// <param name="commonObject">CodesEMS object that should be filled after success.</param>
        /// <returns>BtrStatus of the operation.</returns>
        public BtrStatus StepLast(ref CodesEMS commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Retrieves the next physical instance of commonObject from the database file.
        /// </summary>
        /// <param name="commonObject">CodesEMS object that should be filled after success.</param>
        /// <returns>BtrStatus of the operation.</returns>
        public BtrStatus StepNext(ref CodesEMS commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Retrieves the previous physical instance of commonObject from the database file.
        /// </summary>
        /// <param name="commonObject">CodesEMS object that should be filled after success.</param>
        /// <returns>BtrStatus of the operation.</returns>
        public BtrStatus StepPrevious(ref CodesEMS commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Gets record data of a CodesEMS.
        /// </summary>
        /// <returns>CodesEMS instance.</returns>
        private CodesEMS GetRecordData()
        {
            CodesEMS ret = new CodesEMS();
            // This copies the current record buffer of the data file into a fresh CodesEMS.
            ret.tRecBuffer = this._datFile.Record.ValueRaw;

            return ret;
        }

        /// <summary>
        /// Executes a Get operation without updating the current position of the file.
        /// </summary>
        /// <param name="operation">BtrOpCode.</param>
        /// <param name="commonObject">Object that should be filled after success.</param>
        /// <param name="keyNumber">If the operation is a Get or Step with a Key field requires.</param>
        /// <returns>BtrStatus of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CodesEMS commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so that its key fields serve as the search key
            // for the Get operations.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Only the opcodes listed below are dispatched. Step operations run in physical order
            // and ignore keyNumber.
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

            // On success the object takes the record just read. On any failure it is cleared, so a
            // caller never holds stale data next to a non-Ok status.
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Delete the commonObject specified in the parameter using keyNumber as the active search index..
        /// </summary>
        /// <param name="commonObject">CodesEMS object to be deleted.</param>
        /// <param name="keyNumber">Key index number to use when locating, locking and deleting the record; the default is the first index.</param>
        /// <returns>True or false for success.</returns>
        public bool Delete(CodesEMS commonObject, short keyNumber = 0)
        {
            // The order matters here. Exists positions the file on the matching record, and
            // DeleteLast then removes whatever record is current. Exists also refills or clears
            // the caller's object.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                return (this._btrStatus == BtrStatus.Ok);
            }
            else
            {
                // When no match is found, _btrStatus still holds the lookup's status, for example
                // RecordNotFound.
                return false;
            }
        }

        /// <summary>
        /// Inserts commonObject.
        /// </summary>
        /// <param name="commonObject">CodesEMS object to insert.</param>
        /// <returns>BtrStatus of the operation.</returns>
        public BtrStatus Insert(ref CodesEMS commonObject)
        {
            // The record is written from the object's buffer. On Ok the stored buffer is read back
            // into the object, so any values the insert produced reach the caller.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Updates if exists by keyNumber, else inserts, commonObject specified.
        /// </summary>
        /// <param name="commonObject">CodesEMS object to update/insert.</param>
        /// <param name="keyNumber">OPTIONAL.  Default 0.  Key path to use.  Key   segments LESS THAN what is being used for the existance check are not checked.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public bool InsertOrUpdate(CodesEMS commonObject, short keyNumber = 0)
        {
            // Exists below refills or clears commonObject, so the values to write are taken into
            // tmpCommonObject first.
            CodesEMS tmpCommonObject = new CodesEMS();
            tmpCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update writes at the current position, which is the record Exists just found by
                // keyNumber.
                return (this.Update(ref tmpCommonObject) == BtrStatus.Ok);
            }
            else
            {
                // The insert goes through tmpCommonObject, so it writes the caller's values and
                // not the buffer that the failed lookup cleared.
                return (this.Insert(ref tmpCommonObject) == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Locks a multi-user record then saves a commonObject.  No fancy heuristics here, just lock a record and hope it's there.
        /// </summary>
        /// <param name="commonObject">CodesEMS object to save.</param>
        /// <param name="keyNumber">OPTIONAL.  Default 0.  Key path to use.  Key   segments LESS THAN what is being used for the existance check are not checked.</param>
        /// <returns>BtrStatus of the operation.</returns>
        public BtrStatus SaveAndLockMulti(CodesEMS commonObject, short keyNumber = 0)
        {
            // The save goes through Save, which requests the multi-user lock only after a new
            // record is inserted. The update path applies no lock.
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualMultiLock);
        }

        /// <summary>
        /// Locks a single-user record then saves a commonObject.  No fancy heuristics here, just lock a record and hope it's there
        /// </summary>
        /// <param name="commonObject">CodesEMS object to save.</param>
        /// <param name="keyNumber">OPTIONAL.  Default 0.  Key path to use.  Key   segments LESS THAN what is being used for the existance check are not checked.</param>
        /// <returns>BtrStatus of the operation.</returns>
        public BtrStatus SaveAndLockSingle(CodesEMS commonObject, short keyNumber = 0)
        {
            // The save goes through Save, which requests the single-user lock only after a new
            // record is inserted. The update path applies no lock.
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualSingleLock);
        }

        /// <summary>
        /// Update the commonObject specified in the parameter using the current position in the file; SEE UpdateStatus BtrStatus return values when file.Update fails; no key number required.
        /// </summary>
        /// <param name="commonObject">CodesEMS object that should be used to perform the update.</param>
        /// <returns>BtrStatus from the operation.</returns>
        public BtrStatus Update(ref CodesEMS commonObject)
        {
            // No lookup happens here. The write replaces whatever record is current, so the target
            // must first be positioned, for example by a Get or lock call on this instance.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord();
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Saves by Status: Update if Status is Ok, else Insert; returns Btrieve Status.
        /// </summary>
        /// <param name="commonObject">CodesEMS object to be saved.</param>
        /// <param name="keyNumber">Key path to use when determining update or insert and any subsequent steps (relock).</param>
        /// <param name="lockType">The lock type to use after the insertion occurs; default is do not lock.  Can be left off or passed in BtrOpCode.None.</param>
        /// <returns>BtrStatus of the operation.</returns>
        private BtrStatus Save(CodesEMS commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only no lock, single-user lock or multi-user lock are accepted. Any other opcode is
            // refused before anything is written.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetEqualSingleLock && lockType != BtrOpCode.GetEqualMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether to update or insert depends on the status left by the previous call on this
            // instance, not on a lookup made here. After a successful Get the record is updated;
            // after RecordNotFound a new one is inserted.
            if (this._btrStatus == BtrStatus.Ok)
            {
                this._btrStatus = this._datFile.UpdateRecord();
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.Ok)
                {
                    // The lock is taken by re-reading the new record through keyNumber. That call
                    // overwrites _btrStatus, so Save returns the lock's status rather than the
                    // insert's.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualSingleLock:
                            // The boolean result is not used, but RecordLockedException from the
                            // lock call still propagates to the caller.
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetEqualMultiLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Using the keyNumber specified, issues a GetEqualMultiLock to retrieve a record from the database for update.
        /// </summary>
        /// <param name="commonObject">CodesEMS object to use.</param>
        /// <param name="keyNumber">Key path to use when locating and locking the record.</param>
        /// <returns>Success = true, otherwise false.</returns>
        public bool LockMultiRecord(ref CodesEMS commonObject, short keyNumber)
        {
            // The caller's key fields select the record to lock.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so a failed lock leaves the object
            // holding whatever the data file's record buffer held after the call.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // If RecordWasLocked reports true, another user holds the record or file, and this is
            // thrown instead of being returned as false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Using the keyNumber specified, issues a GetEqueSingleLock to retrieve a record from the database for update.
        /// </summary>
        /// <param name="commonObject">CodesEMS object to use.</param>
        /// <param name="keyNumber">Key path to use when locating and locking the record.</param>
        /// <returns>Success = true, otherwise false.</returns>
        /// <exception cref="RecordLockedException">Thrown if the record or file is in use.</exception>
        public bool LockSingleRecord(ref CodesEMS commonObject, short keyNumber)
        {
            // The caller's key fields select the record to lock.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, so a failed lock leaves the object
            // holding whatever the data file's record buffer held after the call.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // If RecordWasLocked reports true, a lock held elsewhere is thrown. Other failures
            // come back as false, and _btrStatus keeps the detail.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.Ok);
        }

        #endregion Public Methods
    }
}
