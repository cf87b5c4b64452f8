#region

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>Data Access Layer</summary>
    public class Brth2ExtDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>Initializes the <i>Data Access Layer Object</i> and <c>Btrieve File</c> object.</summary>
        /// <remarks>The <c>UserID</c> defaults to a single space and <c>TimestampingIsEnabled</c> defaults to <c>true</c>.</remarks>
        public Brth2ExtDALC()
        {
        }

        /// <summary>Initializes the <i>Data Access Layer Object</i> and <c>Btrieve File</c> object and opens the <c>DAT</c> file using the specified filename.</summary>
        /// <param name="datFileName">Name of the <c>Btrieve</c> <c>DAT</c> file.</param>
        /// <param name="userId">       (optional) UserID authenticated to the local machine. <i>(defaults to " ")</i></param>
        ///     <value>Any trailing spaces in the <c>UserID</c> value are removed.</value>
        /// <param name="enableTimestamp"> (optional) Enable/disable automatic timestamping the record(s) with the local machine's <c>UserID</c> and time at the time of updating/inserting the record(s). <i>(defaults to <c>true</c>)</i>
        ///     <value>
        ///         <c>true</c>: Records inserted/updated will be timestamped with the local machine's <c>UserID</c> and time (local time of machine).<br/>
        ///         <c>false</c>: The client software will handle all logic that stamps records for auditing.
        ///     </value>
        /// </param>
        /// <param name="accessMode"> (optional) The <c>Mode</c> in which the <i>datFileName</i> is opened. <i>(defaults to <c>BtrFileMode.Normal</c>)</i>
        ///     <value>
        ///         <c>BtrFileMode.Normal</c>: A general data only file with no data access restrictions imposed.<br/>
        ///         <c>BtrFileMode.Secured</c>: A general data only file requiring valid authentication in order to access data.<br/>
        ///         <c>BtrFileMode.SystemData</c>: A metaphase system only file with no data access restrictions imposed<br/>
        ///     </value>
        /// </param>
        /// <param name="cacheTimeout"> (optional) Amount of time in seconds for any single function to wait for a response. <i>(defaults to <c>-1</c>)</i></param>
        ///     <value>
        ///         <c>-1</c>: Uses the server's settings.<br/>
        ///         <c>0</c>: Disables the cache.<br/>
        ///         <c>(any value greater than 0)</c>: Overrides default timeout settings.
        ///     </value>
        /// <param name="systemId">(optional) System ID to use to force client software cleanup during crash recovery on the VAR provider level. <i>(defaults to " ")</i></param>
        ///     <value> Any trailing spaces in the <c>System ID</c> value are removed.</value>
        /// <exception cref="FileNotFoundException">When file is not found on the local machine.</exception>
        public Brth2ExtDALC(string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " "
            )
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // A failed open throws, so a constructed object always has its file open. A missing
            // file gives FileNotFoundException, and every other status gives an IOException that
            // includes the status.
            if (_btrStatus != BtrStatus.Ok)
            {
                switch (_btrStatus)
                {
                    case BtrStatus.FileNotFound:
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);

                    default:
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
                }
            }
        }

        /// <summary>Initializes the <i>Data Access Layer Object</i> and <c>Btrieve File</c> object and opens the <c>DAT</c> file using the specified filename.</summary>
        /// <param name="datFileName">Name of the <c>Btrieve</c> <c>DAT</c> file.</param>
        /// <param name="userId">       (optional) UserID authenticated to the local machine. <i>(defaults to " ")</i></param>
        ///     <value>Any trailing spaces in the <c>UserID</c> value are removed.</value>
        /// <param name="enableTimestamp"> (optional) Enable/disable automatic timestamping the record(s) with the local machine's <c>UserID</c> and time at the time of updating/inserting the record(s). <i>(defaults to <c>true</c>)</i>
        ///     <value>
        ///         <c>true</c>: Records inserted/updated will be timestamped with the local machine's <c>UserID</c> and time (local time of machine).<br/>
        ///         <c>false</c>: The client software will handle all logic that stamps records for auditing.
        ///     </value>
        /// </param>
        /// <param name="accessMode"> (optional) The <c>Mode</c> in which the <i>datFileName</i> is opened. <i>(defaults to <c>BtrFileMode.Normal</c>)</i>
        ///     <value>
        ///         <c>BtrFileMode.Normal</c>: A general data only file with no data access restrictions imposed.<br/>
        ///         <c>BtrFileMode.Secured</c>: A general data only file requiring valid authentication in order to access data.<br/>
        ///         <c>BtrFileMode.SystemData</c>: A metaphase system only file with no data access restrictions imposed<br/>
        ///     </value>
        /// </param>
        /// <param name="cacheTimeout"> (optional) Amount of time in seconds for any single function to wait for a response. <i>(defaults to <c>-1</c>)</i></param>
        ///     <value>
        ///         <c>-1</c>: Uses the server's settings.<br/>
        ///         <c>0</c>: Disables the cache.<br/>
        ///         <c>(any value greater than 0)</c>: Overrides default timeout settings.
        ///     </value>
        /// <param name="systemId">(optional) System ID to use to force client software cleanup during crash recovery on the VAR provider level. <i>(defaults to " ")</i></param>
        ///     <value> Any trailing spaces in the <c>System ID</c> value are removed.</value>
        /// <returns>Resulting status of the <c>Open Request</c> sent to the Btrieve Engine.</returns>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " "
            )
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  -1, -1, -1, -1, -1, -1, -1, -1);
            // The open status is kept in _btrStatus, and Save reads it. Right after a successful
            // open, Save takes the update path.
            return _btrStatus;
        }

        #endregion

        #region Find Methods

        /// <summary>Determines whether the specific common object exists (or exists and retrieves the first instance) in the DAT file using the specified <paramref name="keyNumber"/>.</summary>
        /// <remarks>This function is shorthand for <c>Get(ref Brth2Ext commonObject, Int16 keyNumber)</c>.</remarks>
        /// <param name="commonObject">Object containing information you are trying to find (if found, value of object is updated/returned).</param>
        /// <param name="keyNumber"> (optional) The index you are trying to find your object on. <i>(defaults to <c>(primary) 0</c>)</i></param>
        /// <returns>
        /// 	<c>true</c> if exists; otherwise, <c>false</c>.
        /// </returns>
        public Boolean Exists(ref Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            // Exists is not read-only. It moves the file position and overwrites or clears
            // commonObject, exactly as Get does.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>Determines whether the specific common object exists (or exists and retrieves the first instance) in the DAT file using the specified <paramref name="keyNumber"/>.</summary>
        /// <param name="commonObject">Object containing information you are trying to find (if found, value of object is updated/returned).</param>
        /// <param name="keyNumber"> (optional) The index you are trying to find your object on. <i>(defaults to <c>(primary) 0</c>)</i></param>
        /// <returns>
        /// 	<c>true</c> if exists; otherwise, <c>false</c>.
        /// </returns>
        public bool Get(ref Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            // Every status other than Ok, not just not-found, yields false. A file error therefore
            // looks the same as a missing record, and commonObject has been cleared in both cases.
            switch (GetEqual(ref commonObject, keyNumber))
            {
                case BtrStatus.Ok:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>Retrieves an object at the position you are searching for (as determined by the supplied key).</summary>
        /// <param name="commonObject">Object containing information you are trying to find (if found, value of object is updated/returned).</param>
        /// <param name="keyNumber"> (optional) The index you are trying to find your object on. <i>(defaults to <c>(primary) 0</c>)</i></param>
        /// <returns>Resulting status of the <c>Get Request</c> sent to the Btrieve Engine.</returns>
        public BtrStatus GetEqual(ref Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>Retrieves the first object using the key specified.</summary>
        /// <param name="commonObject">Object containing information you are trying to find (if found, value of object is updated/returned).</param>
        /// <param name="keyNumber"> (optional) The index you are trying to find your object on. <i>(defaults to <c>(primary) 0</c>)</i></param>
        /// <returns>Resulting status of the <c>Get Request</c> sent to the Btrieve Engine.</returns>
        public BtrStatus GetFirst(ref Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>Retrieves a object greater than the new key.</summary>
        /// <param name="commonObject">Object containing information you are trying to find (if found, value of object is updated/returned).</param>
        /// <param name="keyNumber"> (optional) The index you are trying to find your object on. <i>(defaults to <c>(primary) 0</c>)</i></param>
        /// <returns>Resulting status of the <c>Get Request</c> sent to the Btrieve Engine.</returns>
        public BtrStatus GetGreater(ref Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>Retrieves a object greater than or equal to the new key.</summary>
        /// <param name="commonObject">Object containing information you are trying to find (if found, value of object is updated/returned).</param>
        /// <param name="keyNumber"> (optional) The index you are trying to find your object on. <i>(defaults to <c>(primary) 0</c>)</i></param>
        /// <returns>Resulting status of the <c>Get Request</c> sent to the Btrieve Engine.</returns>
        public BtrStatus GetGreaterOrEqual(ref Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>Retrieves the last object using the key specified.</summary>
        /// <param name="commonObject">Object containing information you are trying to find (if found, value of object is updated/returned).</param>
        /// <param name="keyNumber"> (optional) The index you are trying to find your object on. <i>(defaults to <c>(primary) 0</c>)</i></param>
        /// <returns>Resulting status of the <c>Get Request</c> sent to the Btrieve Engine.</returns>
        public BtrStatus GetLast(ref Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>Retrieves a object less than the new key.</summary>
        /// <param name="commonObject">Object containing information you are trying to find (if found, value of object is updated/returned).</param>
        /// <param name="keyNumber"> (optional) The index you are trying to find your object on. <i>(defaults to <c>(primary) 0</c>)</i></param>
        /// <returns>Resulting status of the <c>Get Request</c> sent to the Btrieve Engine.</returns>
        /// <remarks>Use this to retrieve the object that immediately precedes using the specified key.</remarks>
        public BtrStatus GetLess(ref Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>Retrieves a object less than or equal to the new key.</summary>
        /// <param name="commonObject">Object containing information you are trying to find (if found, value of object is updated/returned).</param>
        /// <param name="keyNumber"> (optional) The index you are trying to find your object on. <i>(defaults to <c>(primary) 0</c>)</i></param>
        /// <returns>Resulting status of the <c>Get Request</c> sent to the Btrieve Engine.</returns>
        public BtrStatus GetLessOrEqual(ref Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>Retrieves a list of all objects using the specified keynumber and corresponding key value.</summary>
        /// <param name="commonObject">Object containing information you are trying to find using the key value.</param>
        /// <param name="keyNumber">The index you are trying to find your object on.</param>
        /// <value>
        ///     <c>-1</c>: Obtains all instances based on the order they exist in the specified <paramref name="commonObject">object</paramref>.<br/>
        ///     <c>0</c>: Obtains all instances based on the primary key value supplied in the argument string <paramref name="commonObject">object</paramref>.<br/>
        ///     <c>(any value greater than 0)</c>: Obtains all instances based on the alternate key value supplied in the argument string <paramref name="commonObject">object</paramref>.
        /// </value>
        /// <returns>List of <paramref name="commonObject"/> containing all objects using the specified <paramref name="keyNumber"/> and corresponding key value.</returns>
        public List<Brth2Ext> GetList(Brth2Ext commonObject, Int16 keyNumber)
        {
            // Values below -1 are rejected before any file access, so the file position is
            // unchanged.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            var returnList = new List<Brth2Ext>();
            var keyMatch = true;

            // With keyNumber -1, commonObject is never read and may be null. The whole file is
            // returned, walked in key 0 order from its first record.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // This positions on the first record whose key is at or after the value in
                // commonObject. The loop below keeps only the run that matches on ArrestNum.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-Ok status, whether that is end of file or an error.
            // Either way the records gathered so far are returned, and the caller can only tell
            // the two apart from the status left in _btrStatus.
            while (_btrStatus == BtrStatus.Ok && keyMatch)
            {
                // A fresh Brth2Ext holds the current record so its ArrestNum can be compared. It
                // is disposed at the end of each pass.
                using (var b2RecordData = new Brth2Ext())
                {
                    b2RecordData.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            returnList.Add(GetRecordData());
                            break;

                        case 0:
                            // The match ignores case and surrounding spaces. The loop stops at the
                            // first record whose ArrestNum differs, so only one contiguous run in
                            // key order is returned, and any later matches are never reached. For
                            // example, for arrest number "a1 " the run "A1", "A1", "B2" yields two
                            // records.
                            if (b2RecordData.ArrestNum.Trim().ToUpper() == commonObject.ArrestNum.Trim().ToUpper())
                            {
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;

                        // Alternate keys are rejected only once a record has been read. If
                        // GetGreaterOrEqual finds nothing, keyNumber values above 0 return an
                        // empty list without an exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // -1 is not a real key number, so the walk continues on key 0, the same key
                // GetFirst started on.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return returnList;
        }

        /// <summary>Retrieves the next object based on the key supplied.</summary>
        /// <param name="commonObject">Object containing information you are trying to find (if found, value of object is updated/returned).</param>
        /// <param name="keyNumber"> (optional) The index you are trying to find your object on. <i>(defaults to <c>(primary) 0</c>)</i></param>
        /// <returns>Resulting status of the <c>Get Request</c> sent to the Btrieve Engine.</returns>
        /// <remarks>Use this to retrieve the next object following the one currently referenced. This should only be used after a find function has been performed or the <paramref name="commonObject"/> has an instance set to the right parameters for lookup.</remarks>
        public BtrStatus GetNext(ref Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>Retrieves the previous object based on the key supplied.</summary>
        /// <param name="commonObject">Object containing information you are trying to find (if found, value of object is updated/returned).</param>
        /// <param name="keyNumber"> (optional) The index you are trying to find your object on. <i>(defaults to <c>(primary) 0</c>)</i></param>
        /// <returns>Resulting status of the <c>Get Request</c> sent to the Btrieve Engine.</returns>
        /// <remarks>Use this to retrieve the object preceeding the one currently referenced. This should only be used after a find function has been performed or the <paramref name="commonObject"/> has an instance set to the right parameters for lookup.</remarks>
        public BtrStatus GetPrevious(ref Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>Retrieves a common object using the set bookmark (in DatFile).</summary>
        /// <param name="commonObject">Object containing information you are trying to find (if found, value of object is updated/returned).</param>
        /// <returns>Resulting status of the <c>GetGoToBookmark Request</c> sent to the Btrieve Engine.</returns>
        public BtrStatus GoToBookMark(ref Brth2Ext commonObject)
        {
            // Without a bookmark, PositionError is returned and commonObject is left untouched.
            // Only a failed GetDirect clears it.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
            // This status is also stored, so a following Save through this object will insert
            // rather than update.
            _btrStatus = BtrStatus.PositionError;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Resulting status of the <c>Get Request</c> sent to the Btrieve Engine.</returns>
        /// <remarks>Use this to retrieve the first object in the datafile. This should only be used after an open function has been performed.</remarks>
        public BtrStatus StepFirst(ref Brth2Ext commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Resulting status of the <c>Get Request</c> sent to the Btrieve Engine.</returns>
        /// <remarks>Use this to retrieve the last object in the datafile. This should only be used after an open function has been performed.</remarks>
        public BtrStatus StepLast(ref Brth2Ext commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>Retrieves the next object based on the key supplied.</summary>
        /// <param name="commonObject">Object containing information you are trying to find (if found, value of object is updated/returned).</param>
        /// <returns>Resulting status of the <c>Get Request</c> sent to the Btrieve Engine.</returns>
        /// <remarks>Use this to retrieve the next object following the one currently referenced. This should only be used after a find function has been performed or the <paramref name="commonObject"/> has an instance set to the right parameters for lookup.</remarks>
        public BtrStatus StepNext(ref Brth2Ext commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>Retrieves the previous object in the datafile.</summary>
        /// <param name="commonObject">Object containing information you are trying to find (if found, value of object is updated/returned).</param>
        /// <returns>Resulting status of the <c>Get Request</c> sent to the Btrieve Engine.</returns>
        /// <remarks>Use this to retrieve the object preceding the one currently referenced. This should only be used after a find function has been performed or the <paramref name="commonObject"/> has an instance set to the right parameters for lookup.</remarks>
        public BtrStatus StepPrevious(ref Brth2Ext commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// This builds a new Brth2Ext from the record currently in the file buffer. It must be
        /// called before the next get moves the position.
        /// </summary>
        private Brth2Ext GetRecordData()
        {
            var tempRecordData = new Brth2Ext();
            tempRecordData.tRecBuffer = _datFile.Record.ValueRaw;
            return tempRecordData;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is loaded first because the get operations take their key value
            // from the record buffer. A null commonObject fails here before any file access.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode not listed here issues no request, and the status from the previous
            // operation is returned as though it were this one's. The step operations ignore
            // keyNumber.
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
            // On any failure, including an ordinary not-found, the caller's object is cleared, so
            // the key values it was searched with are gone. Reload them before retrying or
            // stepping.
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

        #endregion Find Methods

        #region Insert/Update Methods

        /// <summary>Based on the common object supplied, the object is removed from the DAT file using the specified key.</summary>
        /// <param name="commonObject">Object containing information you are trying to remove.</param>
        /// <param name="keyNumber"> (optional) The index you are trying to remove your object on. <i>(defaults to <c>(primary) 0</c>)</i></param>
        /// <returns>Resulting status of the <c>Delete Request</c> sent to the Btrieve Engine.</returns>
        /// <remarks>Object value passed in must either have the record set or properly defined (current instance) to allow for the search then removal to occur.</remarks>
        public Boolean Delete(Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast relies on the position set by the lookup just above. A record that is
                // not found is never deleted, and a failed delete also returns false.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>Based on the common object supplied, the object is inserted in the DAT file.</summary>
        /// <param name="commonObject">Object containing information you are trying to insert.</param>
        /// <returns>Resulting status of the <c>Insert Request</c> sent to the Btrieve Engine.</returns>
        /// <remarks>If you succeed the <paramref name="commonObject"/> will be updated with possible new record data.</remarks>
        public BtrStatus Insert(ref Brth2Ext commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // On failure commonObject is left unchanged. On success it takes back the buffer as
            // the engine returned it after the insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>Takes the supplied common object and inserts it into the DAT file. Before the DAT file gets updated, a lookup by the specified key is performed first to see if an instance already exists. If found, an update operation is done. If not found, an insert operation is done.</summary>
        /// <param name="commonObject">Object containing information you are trying to insert or update.</param>
        /// <param name="keyNumber"> (optional) The index you are trying to find your object on. <i>(defaults to <c>(primary) 0</c>)</i></param>
        /// <returns><c>true</c> if the update or insert succeeded; otherwise, <c>false</c>.</returns>
        public Boolean InsertOrUpdate(Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            // The caller's values are kept in a separate object before the lookup. Exists
            // overwrites commonObject with the stored record when found, or clears it when not
            // found, so writing commonObject afterwards would lose the new values.
            var tempObject = new Brth2Ext();
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // The update applies to the record the lookup just positioned on, so the lookup
                // and the write must stay in this order with no other file operation between them.
                return Update(ref tempObject) == BtrStatus.Ok;
            }
            return Insert(ref tempObject) == BtrStatus.Ok;
        }

        /// <summary>Based on the common object supplied, saves the record in the DAT file and places a multi-record lock on a newly inserted record using the specified key.</summary>
        /// <param name="commonObject">Object containing information you are trying to save.</param>
        /// <param name="keyNumber"> (optional) The index you are trying to lock your object on. <i>(defaults to <c>(primary) 0</c>)</i></param>
        /// <returns>Resulting status of the save and lock Request sent to the Btrieve Engine.</returns>
        public BtrStatus SaveAndLockMulti(Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>Based on the common object supplied, saves the record in the DAT file and places a single-record lock on a newly inserted record using the specified key.</summary>
        /// <param name="commonObject">Object containing information you are trying to save.</param>
        /// <param name="keyNumber"> (optional) The index you are trying to lock your object on. <i>(defaults to <c>(primary) 0</c>)</i></param>
        /// <returns>Resulting status of the save and lock Request sent to the Btrieve Engine.</returns>
        public BtrStatus SaveAndLockSingle(Brth2Ext commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>Based on the common object supplied, the object is updated in the DAT file.</summary>
        /// <param name="commonObject">Object containing information you are trying to update.</param>
        /// <returns>Resulting status of the <c>Update Request</c> sent to the Btrieve Engine.</returns>
        /// <remarks>If you succeed the <paramref name="commonObject"/> will be updated with possible new record data.</remarks>
        public BtrStatus Update(ref Brth2Ext commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // UpdateRecord writes over the record the file is currently positioned on, so a
            // successful get or lock on that same record must come first.
            _btrStatus = _datFile.UpdateRecord(-1);
            // On failure the caller's object is left as it was, not cleared as the get operations
            // do.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        private BtrStatus Save(Brth2Ext commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // -1 means save without locking. Any other value besides the two lock opcodes is
            // rejected before the file is touched.
            if ((int)lockType != -1 && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests only on the status left by the last
            // operation run through this object, with no lookup here. A successful get, lock or
            // even a successful open leaves Ok and sends the record down the update branch. Any
            // failure, such as a missed lookup, leaves a non-Ok status and inserts it instead.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // A lock is only attempted after a successful insert, never after an update. When
                // a lock runs, its status replaces the insert status in _btrStatus, so a failed
                // lock returns a failure code even though the inserted record stays in the file.
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        // keyNumber is passed through as given, so the lock is taken on the same
                        // key the caller named for the save.
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);

                            break;

                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);

                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>Locks the currently referenced record in an attempt to signal that one of the records in the dat file is currently being modified.</summary>
        /// <remarks>Multiple records can be locked at one time. These <b>must</b> be multi-record locks.</remarks>
        /// <param name="commonObject">Object containing information you are trying to lock.</param>
        /// <param name="keyNumber">The index you are trying to lock your object on.</param>
        /// <returns><c>true</c> if successful; otherwise, <c>false</c>.</returns>
        public Boolean LockMultiRecord(ref Brth2Ext commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The file buffer is copied back whether or not the lock succeeded, so on failure
            // commonObject holds whatever the file record buffer contains rather than being
            // cleared.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record or file held by someone else is reported by throwing, not by the return
            // value. Any other failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>Locks the currently referenced record in an attempt to signal that you need exclusive access to the referenced record.</summary>
        /// <param name="commonObject">Object containing information you are trying to lock.</param>
        /// <param name="keyNumber">The index you are trying to lock your object on.</param>
        /// <returns><c>true</c> if successful; otherwise, <c>false</c>.</returns>
        public Boolean LockSingleRecord(ref Brth2Ext commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // As with the multi-record lock, the buffer is copied back even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A conflict with another user throws RecordLockedException. Other failures just
            // return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }

        #endregion Insert/Update Methods
    }
}
