using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This is data access for CodesFMS records. Key 0 is AgencyCode + Table + KeyCode, and key 1
    /// is ModifiedDate + ModifiedTime. Every operation leaves its result in _btrStatus, and Save
    /// reads that value, so the order of calls on one instance matters.
    /// </summary>
    public class CodesFMSDALC : _BaseDALC
    {
        #region --------------------  Constructors & Destructors  --------------------
        /// <summary>   Default constructor. </summary>
        public CodesFMSDALC()
        {
            // Intentionally blank.  The user must open a file to use this class.
        }
        /// <summary>   Constructor that takes file name as input to open file. </summary>
        /// <param name="datFileName"> Name of the dat file. </param>
        /// <param name="accessMode"> (Optional) the access mode. </param>
        /// <param name="cacheTimeout"> (Optional) the cache timeout. </param>
        /// <param name="enableTimestamp">  (Optional) the enable timestamp values. </param>
        /// <param name="userId">  (Optional) the users id. </param>
        /// <param name="systemId">  (Optional) the logic systems id. </param>
        /// <exception cref="FileNotFoundException">    File not found. </exception>
        /// <exception cref="IOException">  File IO Error. </exception>
        public CodesFMSDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The open status is left in _btrStatus, and the constructor checks it there rather
            // than using the return value.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Open failures surface as exceptions from the constructor. FileNotFound becomes
            // FileNotFoundException, and every other non-success status becomes IOException
            // carrying that status.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }

        }//endconstructor
        #endregion -----------------  Constructors & Destructors  -----------------

        #region ---------------------------  Methods  --------------------------------

        #region -------------------------  Open/Close  -----------------------------

        /// <summary>   Attempt to open the file specified. </summary>
        /// <param name="datFileName"> Name of the dat file. </param>
        /// <param name="accessMode"> (Optional) the access mode. </param>
        /// <param name="cacheTimeout"> (Optional) the cache timeout. </param>
        /// <param name="enableTimestamp">  (Optional) the enable timestamp values. </param>
        /// <param name="userId">  (Optional) the users id. </param>
        /// <param name="systemId">  (Optional) the systems id. </param>
        /// <returns>   A BtrStatus code. </returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true,
                                  string userId = " ", string systemId = " ")
        {
            // The numeric arguments are fixed for this file and passed to the base open unchanged.
            // The result is stored in _btrStatus for the constructor to check.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                     305, 313, 317, 324, 255, 263,
                                     267, 274);
            return _btrStatus;
        }
        #endregion ----------------------  Open/Close  --------------------------------

        #region ---------------------  Get Operations  -----------------------------

        /// <summary>   Determine if a specific record exists in the file. </summary>
        ///  <remarks>
        /// The values stored in the commonObject passed by reference are used in the operation.   
        /// Use the keyNumber dependently on the function call.
        /// <paras>
        ///		keyNumber 0 = AgencyCode + Table + KeyCode
        ///		keyNumber 1 = ModifiedDate + ModifiedTime</paras>
        ///  </remarks>
        /// <param name="commonObject"> commonObject record containing data to use during
        /// the search request. </param>
        /// <param name="keyNumber">   (Optional)the key number of the index to search.
        /// Default value = 0.</param>
        /// <returns>   If the record is found the return value will be true otherwise it will
        /// be false. </returns>
        public bool Exists(ref CodesFMS commonObject, short keyNumber = 0)
        {
            // This is the same call as Get. On success commonObject is replaced by the stored
            // record, and on failure it is cleared, so callers lose their search values either
            // way.
            return Get(ref commonObject, keyNumber);
        }//endfunction

        /// <summary>   Determine if a specific record exists in the file. </summary>
        ///  <remarks>
        /// The values stored in the commonObject passed by reference are used in the operation.   
        /// Use the keyNumber dependently on the function call. 
        /// <paras>
        ///		keyNumber 0 = AgencyCode + Table + KeyCode
        ///		keyNumber 1 = ModifiedDate + ModifiedTime</paras>
        ///  </remarks>
        /// <param name="commonObject"> commonObject record containing data to use during
        /// the search request. </param>
        /// <param name="keyNumber">   (Optional)the key number of the index to search.
        /// Default value = 0.</param>
        /// <returns>   If the record is found the return value will be true otherwise it will
        /// be false. </returns>
        public bool Get(ref CodesFMS commonObject, short keyNumber = 0)
        {
            // Every status other than NoError, including lock conflicts and I/O errors, becomes
            // false. Read LastStatus-style state from _btrStatus to tell them apart.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);

        }//endfunction

        /// <summary>   Perform a Get Equals operation. </summary>
        ///  <remarks>
        /// The values stored in the commonObject passed by reference are used in the operation.   
        /// Use the keyNumber dependently on the function call. 
        /// <paras>
        ///		keyNumber 0 = AgencyCode + Table + KeyCode
        ///		keyNumber 1 = ModifiedDate + ModifiedTime</paras>
        ///  </remarks>
        /// <param name="commonObject"> ( in,out)Record containing data to use during
        /// the search request.  On a success the object will be populated with
        /// the record returned from Btrieve Operation.   On an unsuccessful
        /// operation the commonObject is unchanged. </param>
        /// <param name="keyNumber">   (Optional)the zero-based key number of the index to use
        /// for the search operation.  Default value = 0.</param>
        /// <returns>   A BtrStatus based on the success of the operation. </returns>
        public BtrStatus GetEqual(ref CodesFMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }//endfunction

        /// <summary>   Perform a Get First operation. </summary>
        ///  <remarks>
        /// The values stored in the commonObject passed by reference are ignored.   
        /// Use the keyNumber dependently on the function call. 
        /// <paras>
        ///		keyNumber 0 = AgencyCode + Table + KeyCode
        ///		keyNumber 1 = ModifiedDate + ModifiedTime</paras>
        ///  </remarks>
        /// <param name="commonObject"> ( in,out)Record containing data to use during
        /// the search request.  On a success the object will be populated with
        /// the record returned from Btrieve Operation.   On an unsuccessful
        /// operation the commonObject is unchanged. </param>
        /// <param name="keyNumber">   (Optional)the zero-based key number of the index to use
        /// for the search operation.  Default value = 0.</param>
        /// <returns>   A BtrStatus based on the success of the operation. </returns>
        public BtrStatus GetFirst(ref CodesFMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);

        }//endfunction

        /// <summary>   Perform a Get Greater operation. </summary>
        ///  <remarks>
        /// The values stored in the commonObject passed by reference are used in the operation.   
        /// Use the keyNumber dependently on the function call. 
        /// <paras>
        ///		keyNumber 0 = AgencyCode + Table + KeyCode
        ///		keyNumber 1 = ModifiedDate + ModifiedTime</paras>
        ///  </remarks>
        /// <param name="commonObject"> ( in,out)Record containing data to use during
        /// the search request.  On a success the object will be populated with
        /// the record returned from Btrieve Operation.   On an unsuccessful
        /// operation the commonObject is unchanged. </param>
        /// <param name="keyNumber">   (Optional)the zero-based key number of the index to use
        /// for the search operation.  Default value = 0.</param>
        /// <returns>   A BtrStatus based on the success of the operation. </returns>
        public BtrStatus GetGreater(ref CodesFMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);

        }//endfunction

        /// <summary>   Perform a Get Greater Or Equal operation. </summary>
        ///  <remarks>
        /// The values stored in the commonObject passed by reference are used in the operation.   
        /// Use the keyNumber dependently on the function call. 
        /// <paras>
        ///		keyNumber 0 = AgencyCode + Table + KeyCode
        ///		keyNumber 1 = ModifiedDate + ModifiedTime</paras>
        ///  </remarks>
        /// <param name="commonObject"> ( in,out)Record containing data to use during
        /// the search request.  On a success the object will be populated with
        /// the record returned from Btrieve Operation.   On an unsuccessful
        /// operation the commonObject is unchanged. </param>
        /// <param name="keyNumber">   (Optional)the zero-based key number of the index to use
        /// for the search operation.  Default value = 0.</param>
        /// <returns>   A BtrStatus based on the success of the operation. </returns>
        public BtrStatus GetGreaterOrEqual(ref CodesFMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);

        }//endfunction

        /// <summary>   Perform a Get Last operation. </summary>
        ///  <remarks>
        /// The values stored in the commonObject passed by reference are ignored.   
        /// Use the keyNumber dependently on the function call. 
        /// <paras>
        ///		keyNumber 0 = AgencyCode + Table + KeyCode
        ///		keyNumber 1 = ModifiedDate + ModifiedTime</paras>
        ///  </remarks>
        /// <param name="commonObject"> ( in,out)Record containing data to use during
        /// the search request.  On a success the object will be populated with
        /// the record returned from Btrieve Operation.   On an unsuccessful
        /// operation the commonObject is unchanged. </param>
        /// <param name="keyNumber">   (Optional)the zero-based key number of the index to use
        /// for the search operation.  Default value = 0.</param>
        /// <returns>   A BtrStatus based on the success of the operation. </returns>
        public BtrStatus GetLast(ref CodesFMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);

        }//endfunction

        /// <summary>   Perform a Get Less operation. </summary>
        ///  <remarks>
        /// The values stored in the commonObject passed by reference are used in the operation.   
        /// Use the keyNumber dependently on the function call. 
        /// <paras>
        ///		keyNumber 0 = AgencyCode + Table + KeyCode
        ///		keyNumber 1 = ModifiedDate + ModifiedTime</paras>
        ///  </remarks>
        /// <param name="commonObject"> ( in,out)Record containing data to use during
        /// the search request.  On a success the object will be populated with
        /// the record returned from Btrieve Operation.   On an unsuccessful
        /// operation the commonObject is unchanged. </param>
        /// <param name="keyNumber">   (Optional)the zero-based key number of the index to use
        /// for the search operation.  Default value = 0.</param>
        /// <returns>   A BtrStatus based on the success of the operation. </returns>
        public BtrStatus GetLess(ref CodesFMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);

        }//endfunction

        /// <summary>   Perform a Get Less Or Equal operation. </summary>
        ///  <remarks>
        /// The values stored in the commonObject passed by reference are used in the operation.   
        /// Use the keyNumber dependently on the function call. 
        /// <paras>
        ///		keyNumber 0 = AgencyCode + Table + KeyCode
        ///		keyNumber 1 = ModifiedDate + ModifiedTime</paras>
        ///  </remarks>
        /// <param name="commonObject"> ( in,out)Record containing data to use during
        /// the search request.  On a success the object will be populated with
        /// the record returned from Btrieve Operation.   On an unsuccessful
        /// operation the commonObject is unchanged. </param>
        /// <param name="keyNumber">   (Optional)the zero-based key number of the index to use
        /// for the search operation.  Default value = 0.</param>
        /// <returns>   A BtrStatus based on the success of the operation. </returns>
        public BtrStatus GetLessOrEqual(ref CodesFMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);

        }//endfunction

        /// <summary>   Search the .DAT file to and create a list of objects that match the criteria. </summary>
        /// <param name="commonObject"> ( in,out)Object containing data to use during the search.
        /// Only matching fields with values will be search. </param>
        /// <param name="keyNumber">    The key number to use for the search.
        /// <para>
        ///  Use a value of -1 to return all records in the file.</para>
        /// <para>
        ///  Use a value of 0 for Key 0 search.</para>
        /// </param>
        /// <returns>   List of objects containing all records found in the search.  If the returned
        /// list is empty no records were found. </returns>
        public List<CodesFMS> GetList(CodesFMS commonObject, short keyNumber)
        {
            // -1 means every record. Anything lower is rejected before any file access.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }//endif
            var returnValue = new List<CodesFMS>();
            var continueLooping = true;
            if (keyNumber == -1)
            {
                // The all-records scan walks key 0 from its first entry, so results come back in
                // AgencyCode + Table + KeyCode order.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // A null commonObject is accepted only for keyNumber -1, which never reads it.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }//endif
                // Seeding the buffer with the search values makes GetGreaterOrEqual start at the
                // first record at or after them in the chosen key's order.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }//endif
            while (_btrStatus == BtrStatus.NoError && continueLooping)
            {
                using(var readObject = new CodesFMS())
                {
                    // readObject is used only for the key comparisons. The list receives a
                    // separate copy from GetRecordData.
                    readObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1: // No condition/all records.
                            returnValue.Add(GetRecordData());
                            break;
                        case 0: // AgencyCode + Table + KeyCode
                            // AgencyCode must always match, with no wildcard. All comparisons are
                            // trimmed and case-insensitive, so a search value of "a1 " matches a
                            // stored "A1".
                            if (readObject.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                // A blank Table matches any table. The scan ends at the first
                                // record that does not match, because matches are contiguous in
                                // key order; nothing is skipped.
                                if (readObject.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Table.Trim()))
                                {
                                    continueLooping = false;
                                    // This break leaves only the switch. The loop ends through
                                    // continueLooping after one more GetNext, so the file is left
                                    // one record past the last one examined.
                                    break;
                                }//endif
                                // A blank KeyCode matches any code. With a Table given and a blank
                                // KeyCode, this returns every code in that table for the agency.
                                if (readObject.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.KeyCode.Trim()))
                                {
                                    // With a blank Table, matching codes may sit in later tables,
                                    // so the record is skipped and the scan goes on.
                                    continueLooping = string.IsNullOrEmpty(commonObject.Table.Trim());
                                    break;
                                }//endif
                                returnValue.Add(GetRecordData());
                            }
                            else
                            {
                                continueLooping = false;
                            }//endif
                            break;
                        case 1: // ModifiedDate + ModifiedTime
                            // ModifiedDate must match. A blank ModifiedTime matches every time on
                            // that date.
                            if (readObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (readObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    continueLooping = false;
                                    break;
                                }//endif
                                returnValue.Add(GetRecordData());
                            }
                            else
                            {
                                continueLooping = false;
                            }//endif
                            break;
                        // Key numbers above 1 pass the checks above and reach this case only once
                        // a record is found. If the seek finds nothing, an empty list is returned
                        // without an exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }//endswitch
                }
                // The scan steps on the same key it started on, because GetNext continues in the
                // order of the key used for the previous read.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }//endif
            }//endwhile
            // An empty list means no match or an immediate read failure. The two cases are not
            // told apart here.
            return returnValue;
        }//endfunction

        /// <summary>   Perform a Get Next operation. </summary>
        ///  <remarks>
        /// The values stored in the commonObject passed by reference are used in the operation.   
        /// Use the keyNumber dependently on the function call. 
        /// <paras>
        ///		keyNumber 0 = AgencyCode + Table + KeyCode
        ///		keyNumber 1 = ModifiedDate + ModifiedTime</paras>
        ///  </remarks>
        /// <param name="commonObject"> ( in,out)Record containing data to use during
        /// the search request.  On a success the object will be populated with
        /// the record returned from Btrieve Operation.   On an unsuccessful
        /// operation the commonObject is unchanged. </param>
        /// <param name="keyNumber">   (Optional)the zero-based key number of the index to use
        /// for the search operation.  Default value = 0.</param>
        /// <returns>   A BtrStatus based on the success of the operation. </returns>
        public BtrStatus GetNext(ref CodesFMS commonObject, short keyNumber = 0)
        {
            // This continues from the position left by the previous read on this file and must use
            // the same key number as that read.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }//endfunction

        /// <summary>   Perform a Get Previous operation. </summary>
        ///  <remarks>
        /// The values stored in the commonObject passed by reference are used in the operation.   
        /// Use the keyNumber dependently on the function call. 
        /// <paras>
        ///		keyNumber 0 = AgencyCode + Table + KeyCode
        ///		keyNumber 1 = ModifiedDate + ModifiedTime</paras>
        ///  </remarks>
        /// <param name="commonObject"> ( in,out)Record containing data to use during
        /// the search request.  On a success the object will be populated with
        /// the record returned from Btrieve Operation.   On an unsuccessful
        /// operation the commonObject is unchanged. </param>
        /// <param name="keyNumber">   (Optional)the zero-based key number of the index to use
        /// for the search operation.  Default value = 0.</param>
        /// <returns>   A BtrStatus based on the success of the operation. </returns>
        public BtrStatus GetPrevious(ref CodesFMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }//endfunction

        /// <summary>   Perform a Go To Book Mark operation. </summary>
        ///  <remarks>
        /// The values stored in the commonObject passed by reference are populated with 
        /// the values of the record pointed to by the book mark.
        /// <paras>
        ///		keyNumber 0 = AgencyCode + Table + KeyCode
        ///		keyNumber 1 = ModifiedDate + ModifiedTime</paras>
        ///  </remarks>
        /// <param name="commonObject"> ( in,out)Record containing data to use during
        /// the search request.  On a success the object will be populated with
        /// the record returned from Btrieve Operation.   On an unsuccessful
        /// operation the commonObject is cleared and set to the defaults. </param>
        /// <returns>   A BtrStatus based on the success of the operation. </returns>
        public BtrStatus GoToBookMark(ref CodesFMS commonObject)
        {
            // Without a bookmark, the call returns InvalidRecordAddress and leaves commonObject
            // untouched. It is cleared only when a set bookmark fails to read.
            if (_datFile.BookmarkIsSet)
            {
                // The read uses the key the bookmark was recorded with, so later GetNext or
                // GetPrevious calls follow that key's order.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }//endif
                return _btrStatus;
            }//endif
            // The status is also stored in _btrStatus, so a following Save sees a failure and
            // takes the insert path.
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }//endfunction

        /// <summary>   A step first operation. </summary>
        ///  <remarks>
        /// Executing this operation on one file will put each index/file of that owner in
        /// a position pointing to it's first record.   This is useful for processing all 
        /// records in that main file in the order in which they are stored in it's Key 0
        /// index or a specific index.
        /// <paras>
        ///   NOTE: This overwrites any existing positions in the keys of the index.</paras>
        ///  </remarks>
        /// <param name="commonObject"> ( in,out)Record containing data to use during
        /// the search request.  On a success the object will be populated with
        /// the record returned from Btrieve Operation.   On an unsuccessful
        /// operation the commonObject is unchanged. </param>
        /// <returns>   A BtrStatus based on the success of the operation. </returns>
        public BtrStatus StepFirst(ref CodesFMS commonObject)
        {
            // The key number is not passed to the step calls. Step reads move by record position,
            // not by an index.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirstKeyInG, ref commonObject, 0);
        }

        /// <summary>   A step last operation. </summary>
        ///  <remarks>
        /// Executing this operation on one file will put each index/file of that owner in
        /// a position pointing to it's last record.   This is useful for processing all 
        /// records in that main file in the order in which they are stored in it's Key 0
        /// index or a specific index.
        /// <paras>
        ///   NOTE: This overwrites any existing positions in the keys of the index.</paras>
        ///  </remarks>
        /// <param name="commonObject"> ( in,out)Record containing data to use during
        /// the search request.  On a success the object will be populated with
        /// the record returned from Btrieve Operation.   On an unsuccessful
        /// operation the commonObject is unchanged. </param>
        /// <returns>   A BtrStatus based on the success of the operation. </returns>
        public BtrStatus StepLast(ref CodesFMS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLastKeyInG, ref commonObject, 0);
        }

        /// <summary>   A step next operation. </summary>
        ///  <remarks>
        /// Executing this operation on one file will step position to the next record in that 
        /// file.   This is useful for processing all records in that main file in the order in 
        /// which they are stored in Key 0 (the index used by step functions).
        /// <paras>
        ///   NOTE: This overwrites any existing positions in the keys of the index.</paras>
        ///  </remarks>
        /// <param name="commonObject"> ( in,out)Record containing data to use during
        /// the search request.  On a success the object will be populated with
        /// the record returned from Btrieve Operation.   On an unsuccessful
        /// operation the commonObject is unchanged. </param>
        /// <returns>   A BtrStatus based on the success of the operation. </returns>
        public BtrStatus StepNext(ref CodesFMS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNextKeyInG, ref commonObject, 0);
        }

        /// <summary>   A step previous operation. </summary>
        ///  <remarks>
        /// Executing this operation on one file will step position to the previous record in that 
        /// file.   This is useful for processing all records in that main file in the order in 
        /// which they are stored in Key 0 (the index used by step functions).
        /// <paras>
        ///   NOTE: This overwrites any existing positions in the keys of the index.</paras>
        ///  </remarks>
        /// <param name="commonObject"> ( in,out)Record containing data to use during
        /// the search request.  On a success the object will be populated with
        /// the record returned from Btrieve Operation.   On an unsuccessful
        /// operation the commonObject is unchanged. </param>
        /// <returns>   A BtrStatus based on the success of the operation. </returns>
        public BtrStatus StepPrevious(ref CodesFMS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPreviousKeyInG, ref commonObject, 0);
        }
        /// <summary>   Gets a copy of the data within the currently locked record. </summary>
        /// <returns>   A copy of the record data within a locked record. </returns>
        private CodesFMS GetRecordData()
        {
            // This copies whatever record the last successful read left in the file buffer. It
            // must only be called right after such a read.
            var returnObject = new CodesFMS();
            returnObject.tRecBuffer = _datFile.Record.ValueRaw;
            return returnObject;
        }//endfunction

        /// <summary>   Executes a btrieve operation to get a record from the data source and load the data
        /// values into the object provided. </summary>
        /// <param name="operation">    The operation. </param>
        /// <param name="commonObject"> ( in,out)  If non-null, the common object. </param>
        /// <param name="keyNumber">    (Optional) the key number. </param>
        /// <returns>   A BtrStatus. </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CodesFMS commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so its key fields act as the search key for the
            // Equal, Greater and Less reads. First, Last and the step reads overwrite it. A null
            // commonObject fails here, before any file call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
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
                case BtrOpCode.StepFirstKeyInG:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.StepLastKeyInG:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNextKeyInG:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.StepPreviousKeyInG:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }//endswitch
            // The buffer is copied back only on NoError, so a populated object always reflects a
            // record actually read.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any non-success status the object is reset with tClearRec. After a failed
                // read, a not-found lookup or an end-of-file step, the caller holds a cleared
                // record, not its search values.
                commonObject.tClearRec();
            }//endif
            return _btrStatus;
        }//endfunction

        #endregion ------------------  Get Operations  ------------------------------

        #region ---------------------  Insert/Update/Delete  -----------------------

        /// <summary>   Deletes the record matching the criteria provided. </summary>
        /// <param name="commonObject"> The commonObject. </param>
        /// <param name="keyNumber">   (Optional)the zero-based key number of the index to use
        /// for the search operation.  Default value = 0.</param>
        /// <returns>   true if the record was deleted, false otherwise. </returns>
        public bool Delete(CodesFMS commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // The delete is issued without a key and acts on the position the lookup just set.
                // Any other file call placed between the two would change which record is removed.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                else
                {
                    return false;
                }//endif
            }
            return false;
        }//endfunction

        /// <summary>   Insert a new record using the provided commonObject data. </summary>
        /// <param name="commonObject"> ( in,out)The common object containing the record to insert. </param>
        /// <returns>   A BtrStatus. </returns>
        public BtrStatus Insert(ref CodesFMS commonObject)
        {
            // The caller's record is written as is. Key uniqueness is enforced by the file, and a
            // duplicate key comes back as a non-success status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                // The buffer is copied back so the caller holds the record as written. On failure
                // the caller's object is left as it was, not cleared as in the read methods.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }//endfunction

        /// <summary>   Inserts a record if one does not exist, otherwise updates the record. </summary>
        /// <param name="commonObject"> The commonObject. </param>
        /// <param name="keyNumber">   (Optional)the zero-based key number of the index to use
        /// for the search operation.  Default value = 0.</param>
        /// <returns>   true if the operation is successful, false otherwise. </returns>
        public bool InsertOrUpdate(CodesFMS commonObject, short keyNumber = 0)
        {
            var tempObject = new CodesFMS();
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record on success, or clears it on failure. The copy keeps the caller's new
            // values for the write.
            tempObject.tRecBuffer = commonObject.tRecBuffer;
            // Exists also positions the file on the matching record, and Update relies on that
            // position. Nothing may run between this lookup and the Update.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tempObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tempObject) == BtrStatus.NoError);
            }
        }//endfunction

        /// <summary>   Save changes to a record and leave it locked for editing. </summary>
        /// <param name="commonObject"> The commonObject. </param>
        /// <param name="keyNumber"> The key number of the index to use to search for a record to update. </param>
        /// <returns>   A BtrStatus. </returns>
        public BtrStatus SaveAndLockMulti(CodesFMS commonObject, short keyNumber = 0)
        {
            // The lock is taken only when Save inserts. An update through this path leaves locking
            // to the caller.
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualKeyZeroAndLockMulti);
        }

        /// <summary>   Save changes to a record and leave it locked for editing. </summary>
        /// <param name="commonObject"> The commonObject. </param>
        /// <param name="keyNumber"> The key number of the index to use to search for a record to update. </param>
        /// <returns>   A BtrStatus. </returns>
        public BtrStatus SaveAndLockSingle(CodesFMS commonObject, short keyNumber = 0)
        {
            // The lock is taken only when Save inserts. An update through this path leaves locking
            // to the caller.
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualKeyZeroAndLockSingle);
        }//endfunction

        /// <summary>   Update the current record with the values provided in the commonObject. </summary>
        /// <param name="commonObject">  (in,out)The common object containing data to use during the update. </param>
        /// <returns>   A BtrStatus. </returns>
        public BtrStatus Update(ref CodesFMS commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update writes to the record the file is currently positioned at, so a successful
            // read of the target record must come first. InsertOrUpdate does this through Exists.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }//endfunction

        #endregion ------------------  Insert/Update/Delete  ------------------------

        #region --------------------------  Locks --------------------------------

        /// <summary>   Save changes to a record and leave it locked for editing. </summary>
        /// <exception cref="ArgumentOutOfRangeException">  Thrown when the lock type is invalid.</exception>
        /// <param name="commonObject">  (in,out)The common object containing data to use during the update. </param>
        /// <param name="keyNumber"> The key number of the index to use to search for a record to update. </param>
        /// <param name="lockType"> (Optional) the lock type. </param>
        /// <returns>   A BtrStatus. </returns>
        private BtrStatus Save(CodesFMS commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Invalid is accepted and means no lock. Any opcode other than the two lock opcodes is
            // rejected before the record buffer is touched.
            if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.GetEqualKeyZeroAndLockSingle && lockType != BtrOpCode.GetEqualKeyZeroAndLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }//endif
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save chooses between update and insert from the status left by whatever operation
            // ran before it, not by looking the record up. A successful prior read means update
            // the current record; any failure, including not found, means insert. Call order
            // before Save therefore decides the outcome.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Only the insert path takes a lock. The update path returns the update status
                    // without locking. After an insert, _btrStatus and the return value become the
                    // lock result, and a lock conflict raises RecordLockedException from the lock
                    // method.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualKeyZeroAndLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualKeyZeroAndLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }//endswitch
                }//endif
            }//endif
            return _btrStatus;
        }//endfunction

        /// <summary>   Locks a record from another user or application. </summary>
        /// <param name="commonObject"> The commonObject. </param>
        /// <param name="keyNumber"> The key number of the index to use to search for a record to update. </param>
        /// <returns>   The lock record. </returns>
        public bool LockMultiRecord(ref CodesFMS commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whatever the status, so the caller may receive a partly
            // read or unchanged record when the lock fails.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock conflict is raised as an exception, not returned as false. False means some
            // other failure, such as record not found.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }//endfunction

        /// <summary>   Locks a record from another user or application. </summary>
        /// <param name="commonObject"> The commonObject. </param>
        /// <param name="keyNumber"> The key number of the index to use to search for a record to update. </param>
        /// <returns>   The locked record. </returns>
        public bool LockSingleRecord(ref CodesFMS commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // A single-record lock holds one record at a time for this file handle. Use
            // LockMultiRecord when several records must stay locked together.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }//endfunction

        #endregion ----------------------------  Locks -------------------------------
        
        #endregion ------------------------------  Methods  ----------------------------------

    }//end class
}//endnamespace
