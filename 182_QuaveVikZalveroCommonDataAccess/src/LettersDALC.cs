using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <dateCreated>9/10/2014 3:32:03 PM</dateCreated>
    /// <summary>
    ///     Represents a class that provides data access to the Letters Table which is located in
    ///     the declarations data folder.
    /// </summary>
    /// <generatorVersion>109.0.1</generatorVersion>
    public class LettersDALC : _BaseDALC
    {
        #region "    CONSTRUCTORS   "

        //==========================================================
        /// <summary>
        ///     Default constructor.  No DAT file is opened.
        /// </summary>
        //========================================================== 
        public LettersDALC()
        {
        }

        //==========================================================
        /// <overloads>
        ///     "New" Method (1 overload).
        /// </overloads>
        /// 
        /// <summary>
        ///     Constructor accessing DAT files in the Declarations data folder.
        /// </summary>
        ///  
        /// <param name="datFileName">
        ///     String containing the name (without path) of the requested DAT file.
        /// </param>
        ///  
        /// <param name="userId">
        ///     String containing the id of the user requesting this data table.
        /// </param>
        /// 
        /// <param name="enableTimestamp">
        ///     Boolean indicating whether or not to enable Timestamp Support when opening DAT files.
        /// </param>
        /// 
        /// <param name="accessMode">
        ///     Value indicating how the DAT file is to be accessed when opened.
        /// </param>
        /// 
        /// <param name="cacheTimeout">
        ///     Value indicating how many seconds to keep the file open after All transactions are complete.
        /// </param>
        /// 
        /// <param name="systemId">
        ///     String containing the ID of the workstation requesting this data table.
        /// </param>
        ///  
        /// <returns>
        ///     Nothing
        /// </returns>
        /// 
        ///<exception cref="System.IO.FileNotFoundException">
        ///   Could not find a DAT File with the specified name.
        /// </exception>
        /// 
        ///<exception cref="System.IO.IOException">
        ///   A Non FileNotFoundException was encountered when opening a file.
        /// </exception>
        /// 
        /// <seealso cref="BaseDATFile.OpenFile"/>
        ///  
        /// <remarks>
        ///     A timestamp option is included on this method that should only be disabled when accessing dat files used
        ///     for logging (Such as Auxlogs.Dat or SndInacv.Dat files).
        /// </remarks>
        //========================================================== 
        public LettersDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " "
        )
        {
            // OpenFile stores its result in _btrStatus, which the checks below read.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            if (_btrStatus != BtrStatus.Success)
            {
                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures.
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }

                // Every other failed status is reported as an IOException carrying the status
                // name, for example "LastStatus = 'FileNotFound'" style text.
                throw new IOException(
                    "Unable to open file '" + datFileName + "'.  " + "LastStatus = '" + _btrStatus.ToString() +
                    "'"
                );
            }
        }

        #endregion "    CONSTRUCTORS   "
        #region "    BTRIEVE FILE EMULATION METHODS   "

        //==========================================================
        /// <summary>
        /// Opens the specified dat file.
        /// </summary>
        ///  
        /// <param name="datFileName">The dat file name.</param>
        ///  
        /// <param name="accessMode">The access mode.</param>
        /// 
        /// <param name="cacheTimeout">
        /// Value indicating how long to keep the file open after All transactions are complete.
        /// </param>
        /// 
        /// <param name="enableTimestamp">
        /// Value indicating whether or not to enable Timestamp support when opening the file.
        /// </param>
        /// 
        /// <param name="userId">The ID of the user requesting access to the DAT file.</param>
        ///  
        /// <param name="systemId">An identifier for the physical system accessing the DAT file.</param>
        ///  
        /// <returns>
        /// Status of the Open operation.
        /// </returns>
        ///  
        /// <seealso cref="BaseDALC.OpenFile()"/> 
        /// <seealso cref="BaseDATFile.OpenFile"/> 
        //========================================================== 
        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " "
        )
        {
            _btrStatus = base.OpenFile(
                datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                -1, -1, -1, -1, -1, -1, -1, -1
            );

            return _btrStatus;
        }

        //==========================================================
        /// <summary>
        /// Provides Existence query routine for supported files.
        /// </summary>
        ///  
        /// <param name="commonObject">The record to search for.</param>
        ///  
        /// <param name="keyNumber">
        /// Value indicating the index to use when searching for the record.
        /// </param>
        /// 
        /// <remarks>
        /// Does an Equal comparison on the specified parameter and property values of the value object.
        /// </remarks>
        /// 
        /// <returns>
        /// True if the record was found; otherwise false.
        /// </returns>
        //========================================================== 
        public bool Exists(ref Letters commonObject, short keyNumber = 0)
        {
            // This is not read-only. Through ExecuteBtrieveGetOperation it replaces the caller's
            // record with the found one, or clears it when none matches.
            return Get(ref commonObject, keyNumber);
        }

        //==========================================================
        /// <summary>
        /// Performs a Get method call on the underlying file using the optional index.
        /// </summary>
        ///  
        /// <param name="keyNumber">Optional.  The index to use when finding the requested record.</param>
        ///  
        /// <param name="commonObject">
        /// The record to search for.  When the call completes the record parameter the found record.
        /// If an exact match is requested then the record will only be filled in when one is found.
        /// </param>
        ///  
        /// <remarks>
        /// The keyNumber parameter defaults to zero.  Uses an Equal comparison.
        /// </remarks>
        /// 
        /// <returns>
        /// True if the record was found; otherwise false.
        /// </returns>
        //==========================================================  
        public bool Get(ref Letters commonObject, short keyNumber = 0)
        {
            // Any status other than Success, including errors that are not a plain miss, yields
            // false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        //==========================================================
        /// <summary>
        /// Performs a Get Equal method on the open file using an optional specified index.
        /// </summary>
        ///  
        /// <param name="keyNumber">
        /// Optional.  The index to use when finding the record.
        /// </param>
        ///  
        /// <param name="commonObject">
        /// The record to search for.  When the call completes the record parameter the found record.
        /// If an exact match is requested then the record will only be filled in when one is found.
        /// </param>
        ///  
        /// <remarks>
        /// The keyNumber parameter defaults to zero.
        /// </remarks>
        ///  
        /// <returns>
        /// The status of the operation.
        /// </returns>
        //==========================================================
        public BtrStatus GetEqual(ref Letters commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        //==========================================================
        /// <summary>
        /// Performs a Find First method on the open file.
        /// </summary>
        ///  
        /// <param name="keyNumber">
        /// Optional.  The index to use when finding the first item by.
        /// </param>
        ///  
        /// <param name="commonObject">
        /// The record to search for.  When the call completes the record parameter the found record.
        /// If an exact match is requested then the record will only be filled in when one is found.
        /// </param>
        ///  
        /// <remarks>
        /// The keyNumber parameter defaults to zero.
        /// </remarks>
        ///  
        /// <returns>
        /// The status of the operation.
        /// </returns>
        //==========================================================  
        public BtrStatus GetFirst(ref Letters commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        //==========================================================
        /// <summary>
        /// Performs a Greater Than Find Method on the open file using an optional specified index.
        /// </summary>
        ///  
        /// <param name="keyNumber">
        /// Optional.  The index to use when finding the record.
        /// </param>
        ///  
        /// <param name="commonObject">
        /// The record to search for.  When the call completes the record parameter the found record.
        /// If an exact match is requested then the record will only be filled in when one is found.
        /// </param>
        ///  
        /// <remarks>
        /// The keyNumber parameter defaults to zero.  
        /// </remarks>
        ///  
        /// <returns>
        /// The status of the operation.
        /// </returns>
        //==========================================================  
        public BtrStatus GetGreater(ref Letters commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        //==========================================================
        /// <summary>
        /// Performs a GreaterOrEqual Find Method on the open file using an optional specified index.
        /// </summary>
        ///  
        /// <param name="keyNumber">
        /// Optional.  The index to use when finding the record.
        /// </param>
        ///  
        /// <param name="commonObject">
        /// The record to search for.  When the call completes the record parameter the found record.
        /// If an exact match is requested then the record will only be filled in when one is found.
        /// </param>
        ///  
        /// <remarks>
        /// The keyNumber parameter defaults to zero.  
        /// </remarks>
        ///  
        /// <returns>
        /// The status of the operation.
        /// </returns>
        //==========================================================  
        public BtrStatus GetGreaterOrEqual(ref Letters commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }


        //==========================================================
        /// <summary>
        /// Performs a Get Last method on the open file using an optional specified index.
        /// </summary>
        ///  
        /// <param name="keyNumber">
        /// Optional.  The index to use when obtaining the last record.
        /// </param>
        ///  
        /// <param name="commonObject">
        /// The record to search for.  When the call completes the record parameter the found record.
        /// If an exact match is requested then the record will only be filled in when one is found.
        /// </param>
        ///  
        /// <remarks>     
        /// The keyNumber parameter defaults to zero.
        /// </remarks>
        ///  
        /// <returns>
        /// The status of the operation.
        /// </returns>
        //==========================================================
        public BtrStatus GetLast(ref Letters commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        //==========================================================
        /// <summary>
        /// Performs a Less Than Find Method on the open file using an optional specified index.
        /// </summary>
        ///  
        /// <param name="keyNumber">
        /// Optional.  The index to use when finding the record.
        /// </param>
        ///  
        /// <param name="commonObject">
        /// The record to search for.  When the call completes the record parameter the found record.
        /// If an exact match is requested then the record will only be filled in when one is found.
        /// </param>
        ///  
        /// <remarks>     
        /// The keyNumber parameter defaults to zero.
        /// </remarks>
        ///  
        /// <returns>
        /// The status of the operation.
        /// </returns>
        //==========================================================
        public BtrStatus GetLess(ref Letters commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }


        //==========================================================
        /// <summary>
        /// Performs a Less Than Or Equal Find Method on the open file using an optional specified index.
        /// </summary>
        ///  
        /// <param name="keyNumber">
        /// Optional.  The index to use when finding the record.
        /// </param>
        ///  
        /// <param name="commonObject">
        /// The record to search for.  When the call completes the record parameter the found record.
        /// If an exact match is requested then the record will only be filled in when one is found.
        /// </param>
        ///  
        /// <remarks>     
        /// The keyNumber parameter defaults to zero.
        /// </remarks>
        ///  
        /// <returns>
        /// The status of the operation.
        /// </returns>
        //==========================================================
        public BtrStatus GetLessOrEqual(ref Letters commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        //==========================================================
        /// <summary>
        /// Obtains a list of items from the file based on the provided values.
        /// </summary>
        ///  
        /// <param name="keyNumber">
        /// Required.  The index to use when querying the data file.  -1 reads all records.
        /// </param>
        ///  
        /// <param name="commonObject">
        /// The record to search for.  
        /// Each property that has a value will be examined using the other parameters of this method.
        /// ID and LetterNum are always used together if they both have a value.
        /// </param>
        ///  
        /// <returns>
        /// A generic list of records.
        /// </returns>
        /// 
        ///<exception cref="ArgumentOutOfRangeException">
        ///   keyNumber was less than -1.
        /// </exception>
        /// 
        ///<exception cref="ArgumentNullException">
        ///   The value of a parameter was null.
        /// </exception>
        //========================================================== 
        public List<Letters> GetList(Letters commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Letters> results = new List<Letters>();
            bool keepTrying = true;

            if (keyNumber == -1)
            {
                // With -1 the search object is never read, so it may be null. Every record is
                // visited in the order of index 0.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Key 0 compares fields of the search object on every record, so it is required
                // here, unlike the read-all case.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search object's buffer becomes the key for GetGreaterOrEqual, so the scan
                // begins at the first record at or after it in index order.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && keepTrying)
            {
                // tempObject holds the current record only for comparison. Results are built
                // separately from the file buffer.
                using (Letters tempObject = new Letters())
                {
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(GetRecordData());

                            break;
                        case 0:
                            // The scan stops at the first record whose ID differs rather than
                            // skipping it. Only the run of records that starts at the search
                            // position is returned. IDs are trimmed and upper-cased, so "a1 "
                            // matches "A1".
                            if (tempObject.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
                            {
                                // An empty or blank LetterNum in the search object acts as a
                                // wildcard. A non-empty one ends the scan at the first record with
                                // a different LetterNum. Seq below follows the same rule, so ID
                                // "A1" with both blank returns every following "A1" record.
                                if (tempObject.LetterNum.Trim().ToUpper() != commonObject.LetterNum.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.LetterNum.Trim()))
                                {
                                    keepTrying = false;
                                    // This break leaves the switch, not the while loop. keepTrying
                                    // then ends the loop, but only after the GetNext below has
                                    // already moved the cursor one record further.
                                    break;
                                }

                                if (tempObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    keepTrying = false;
                                    break;
                                }

                                results.Add(GetRecordData());
                            }
                            else
                            {
                                keepTrying = false;
                            }

                            break;
                        default:
                            // Only -1 and 0 are handled. Any other key number throws here, but
                            // only once a record has been read. If the starting GetGreaterOrEqual
                            // fails, an empty list is returned without an exception.
                            throw new ArgumentException(
                                "Invalid keyNumber parameter specified.  " + "Key[" + keyNumber + "]"
                            );
                    }
                }

                // The cursor advances on the same index that started the scan. Switching index
                // mid-scan would change the record order.
                if (keyNumber == -1)
                {
                    // When all records are requested, read the next record by the first index.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return results;
        }

        //==========================================================
        /// <summary>
        /// Performs a Get Next method on the open file using an optional specified index.
        /// </summary>
        ///  
        /// <param name="keyNumber">
        /// Optional.  The index to use when getting the next record.</param>
        /// 
        /// <param name="commonObject">
        /// The record to search for.  When the call completes the record parameter the found record.
        /// If an exact match is requested then the record will only be filled in when one is found.
        /// </param>
        ///  
        /// <remarks>     
        /// The keyNumber parameter defaults to zero.
        /// </remarks>
        ///  
        /// <returns>
        /// The status of the operation.
        /// </returns>
        //==========================================================
        public BtrStatus GetNext(ref Letters commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        //==========================================================
        /// <summary>
        /// Performs a Get Previous method on the open file using an optional specified index.
        /// </summary>
        ///  
        /// <param name="keyNumber">
        /// Optional.  The index to use when getting the previous record.
        /// </param>
        /// 
        /// <param name="commonObject">
        /// The record to search for.  When the call completes the record parameter the found record.
        /// If an exact match is requested then the record will only be filled in when one is found.
        /// </param>
        ///  
        /// <remarks>     
        /// The keyNumber parameter defaults to zero.
        /// </remarks>
        ///  
        /// <returns>
        /// The status of the operation.
        /// </returns>
        //==========================================================
        public BtrStatus GetPrevious(ref Letters commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        //==========================================================
        /// <summary>
        /// Performs a get direct operation on the open file using the saved bookmark value.
        /// </summary>
        ///  
        /// <param name="commonObject">The record to be returned.</param>
        ///  
        /// <returns>
        /// The status of the operation.
        /// </returns>
        /// 
        /// <remarks>
        /// If the requested record cannot be retrieved then the record contents will be cleared.
        ///  
        /// If no bookmark is set a Bookmark Not Set status is returned and nothing changes.
        /// </remarks>
        //==========================================================
        [SuppressMessage(
            "Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "For Similar Interface for all DALCs."
        )]
        public BtrStatus GoToBookMark(ref Letters commonObject)
        {
            // With no bookmark the caller's object is left untouched, unlike a failed GetDirect,
            // which clears it.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(
                    _datFile.Bookmark, _datFile.BookmarkKey
                );

                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the record, matching the other Get methods.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.BookmarkNotSet;

            return _btrStatus;
        }

        //==========================================================
        /// <summary>
        /// Performs a Step First operation on the open file.
        /// </summary>
        ///  
        /// <remarks>
        /// Step operations do not get an object because the common object and btrieve record object
        /// are just joined for the sake of the calling ease.  When step operations other than a straight
        /// get are requested we want to return the correct record position to the record allows the 
        /// Btrieve object to keep track of that information for future steps.
        ///  
        /// Returns the first record in the file as determined by the next step 
        /// direction of the previous cursor operation.
        /// </remarks>
        ///  
        /// <returns>
        /// The status of the operation.
        /// </returns>
        //==========================================================
        public BtrStatus StepFirst(ref Letters commonObject)
        {
            // Step operations ignore index numbers, so 0 is passed only to fill the parameter.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        //==========================================================
        /// <summary>
        /// Performs a Step Last operation on the open file.
        /// </summary>
        ///  
        /// <remarks>
        /// Step operations do not get an object because the common object and btrieve record object
        /// are just joined for the sake of the calling ease.  When step operations other than a straight
        /// get are requested we want to return the correct record position to the record allows the 
        /// Btrieve object to keep track of that information for future steps.
        ///  
        /// Returns the last record in the file as determined by the next step 
        /// direction of the previous cursor operation.
        /// </remarks>
        ///  
        /// <returns>
        /// The status of the operation.
        /// </returns>
        //==========================================================
        public BtrStatus StepLast(ref Letters commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        //==========================================================
        /// <summary>
        /// Performs a Step Next operation on the open file.
        /// </summary>
        ///  
        /// <remarks>
        /// Step operations do not get an object because the common object and btrieve record object
        /// are just joined for the sake of the calling ease.  When step operations other than a straight
        /// get are requested we want to return the correct record position to the record allows the 
        /// Btrieve object to keep track of that information for future steps.
        ///  
        /// Returns the next record in the file as determined by the next step 
        /// direction of the previous cursor operation.
        /// </remarks>
        ///  
        /// <returns>
        /// The status of the operation.
        /// </returns>
        //==========================================================
        public BtrStatus StepNext(ref Letters commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        //==========================================================
        /// <summary>
        /// Performs a Step Previous operation on the open file.
        /// </summary>
        ///  
        /// <remarks>
        /// Step operations do not get an object because the common object and btrieve record object
        /// are just joined for the sake of the calling ease.  When step operations other than a straight
        /// get are requested we want to return the correct record position to the record allows the 
        /// Btrieve object to keep track of that information for future steps.
        ///  
        /// Returns the previous record in the file as determined by the next step 
        /// direction of the previous cursor operation.
        /// </remarks>
        ///  
        /// <returns>
        /// The status of the operation.
        /// </returns>
        //==========================================================
        public BtrStatus StepPrevious(ref Letters commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        #endregion "    BTRIEVE FILE EMULATION METHODS   "
        #region "    PRIVATE GET METHODS   "

        //==========================================================
        /// <summary>
        /// Gets the data from the current record buffer and returns a new object filled in with it.
        /// </summary>
        ///  
        /// <returns>
        /// A new Letters object.
        /// </returns>
        //==========================================================
        private Letters GetRecordData()
        {
            var output = new Letters();
            output.tRecBuffer = _datFile.Record.ValueRaw;
            return output;
        }

        //==========================================================
        /// <summary>
        /// Executes the specified get type operation on this instance's Data File.
        /// </summary>
        ///  
        /// <param name="operation">The Btrieve Operation to perform.</param>
        /// <param name="commonObject">The value to search for.</param>
        /// <param name="keyNumber">The index to use when performing the operation.</param>
        /// 
        /// <returns>
        /// The Status value of the operation.
        /// </returns>
        //==========================================================
        private BtrStatus ExecuteBtrieveGetOperation(
            BtrOpCode operation, ref Letters commonObject, short keyNumber = 0
        )
        {
            // The caller's record is loaded into the file buffer first so its key fields act as
            // the search value. The Step operations below take no index and move by physical
            // position instead.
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

            // On any failure the caller's object is cleared. After a miss it no longer holds the
            // values it was searched with, and must be refilled before being reused as a search
            // key.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion "    PRIVATE GET METHODS   "
        #region "    BTRIEVE EMULATION INSERT/UPDATE/DELETE METHODS   "

        //==========================================================
        /// <summary>
        /// Performs a delete method on the current record buffer for the open file using the specified index.
        /// </summary>
        ///  
        /// <param name="commonObject">The record to delete.</param>
        ///  
        /// <param name="keyNumber">
        /// Optional.  The index to use when locating record to delete.  Defaults to zero.
        /// </param>
        ///  
        /// <returns>
        /// True if the record is deleted; otherwise false.
        /// </returns>
        //==========================================================
        public bool Delete(Letters commonObject, short keyNumber = 0)
        {
            // Exists has to run first. It both confirms the match and leaves the file positioned
            // on it for DeleteLast. As a side effect the caller's object is reloaded from the
            // file, or cleared when nothing matches.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }

                // False covers both a missing record and a failed delete. _btrStatus tells them
                // apart: the lookup's status in the first case, the delete's in the second.
                return false;
            }

            return false;
        }

        //==========================================================
        /// <summary>
        /// Inserts the values of the specified object into the database.
        /// </summary>
        ///  
        /// <param name="commonObject">The object to insert.</param>
        ///  
        /// <returns>
        /// Value indicating the result of the insert operation.
        /// </returns>
        //==========================================================
        public BtrStatus Insert(ref Letters commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // The buffer is read back only on success, so the object reflects what the file
                // holds after the insert. On failure the object keeps the values the caller
                // supplied.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        //==========================================================
        /// <summary>
        /// Inserts the values of the specified object into the database if the object does not already exist
        /// otherwise it updates the existing values in the database for this object.
        /// </summary>
        ///  
        /// <param name="commonObject">The object to either insert or update.</param>
        ///  
        /// <param name="keyNumber">The index number to use when checking for the existence of the record.</param>
        ///  
        /// <returns>
        /// True if the object is updated or inserted successfully; otherwise false.
        /// </returns>
        //==========================================================
        public bool InsertOrUpdate(Letters commonObject, short keyNumber = 0)
        {
            // The values to write are moved into tempLetters before Exists runs. Exists loads the
            // found record into commonObject or clears it on a miss, so it cannot serve as the
            // source of the write afterwards.
            Letters tempLetters = new Letters();

            tempLetters.tRecBuffer = commonObject.tRecBuffer;

            // Exists also positions the file on the matching record. Update relies on that
            // position, so no other file call may come between the two.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempLetters) == BtrStatus.Success;
            }
           
            return Insert(ref tempLetters) == BtrStatus.Success;
        }

        //==========================================================
        /// <summary>
        /// Saves the properties values of the supplied object in Btrieve, locking the record with a multi lock.
        /// </summary>
        ///  
        /// <param name="commonObject">the object containing the values to save.</param>
        ///  
        /// <param name="keyNumber">
        /// Optional.  The index to use when locking the record.
        /// </param>
        ///  
        /// <returns>
        /// The Status of the Save Operation.
        /// </returns>
        /// 
        /// <seealso cref="LockMultiRecord"/> 
        ///  
        /// <remarks>
        /// If the last operation succeeded the record is updated; otherwise it is inserted and,
        /// when the insert succeeds, locked with a MULTI lock.
        /// </remarks>
        //==========================================================
        public BtrStatus SaveAndLockMulti(Letters commonObject, short keyNumber = 0)
        {
            // The multi lock is applied only when Save ends up inserting.
            return Save(commonObject, keyNumber, BtrOpCode.GetLockedMulti);
        }

        //==========================================================
        /// <summary>
        /// Saves the properties values of the supplied object in Btrieve, locking the record with a single lock.
        /// </summary>
        ///  
        /// <param name="commonObject">the object containing the values to save.</param>
        ///  
        /// <param name="keyNumber">
        /// Optional.  The index to use when locking the record.   
        /// </param>
        /// 
        /// <returns>
        /// The Status of the Save Operation.
        /// </returns>
        /// 
        /// <seealso cref="LockSingleRecord"/> 
        ///  
        /// <remarks>
        /// If the last operation succeeded the record is updated; otherwise it is inserted and,
        /// when the insert succeeds, locked with a SINGLE lock.
        /// </remarks>
        //==========================================================
        public BtrStatus SaveAndLockSingle(Letters commonObject, short keyNumber = 0)
        {
            // The single lock is applied only when Save ends up inserting.
            return Save(commonObject, keyNumber, BtrOpCode.GetLocked);
        }

        //==========================================================
        /// <summary>
        /// Updates the supplied object in Btrieve.
        /// </summary>
        ///  
        /// <param name="commonObject">The object containing the values to save.</param>
        ///  
        /// <returns>
        /// The Status of the Update Operation.
        /// </returns>
        //==========================================================
        public BtrStatus Update(ref Letters commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                // The buffer is read back only on success. A failed update leaves the caller's
                // object as it was passed in.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        //==========================================================
        /// <summary>
        /// Saves the properties values of the supplied object in Btrieve, optionally locking the record.
        /// </summary>
        ///  
        /// <param name="commonObject">the object containing the values to save.</param>
        ///  
        /// <param name="keyNumber">
        /// Optional.  The index to use when locking the record.   
        /// </param>
        /// 
        /// <param name="lockType">
        /// Optional.  Value indicating the type of lock that should be performed.
        /// </param>
        /// 
        /// <returns>
        /// The Status of the Save Operation.
        /// </returns>
        /// 
        /// <seealso cref="LockSingleRecord"/>
        /// <seealso cref="LockMultiRecord"/>
        ///<exception cref="ArgumentOutOfRangeException">
        ///   Invalid lockType argument supplied.
        /// </exception>
        /// <remarks>
        /// If the last operation succeeded the record is updated; otherwise it is inserted and,
        /// when the insert succeeds, locked as requested by the lockType parameter.
        /// </remarks>
        //==========================================================
        private BtrStatus Save(Letters commonObject, short keyNumber = 0,
                               BtrOpCode lockType = BtrOpCode.None)
        {
            // Only no lock, a single lock or a multi lock are accepted. The check runs before
            // anything touches the file buffer.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetLocked && lockType != BtrOpCode.GetLockedMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // The buffer is loaded before the branch because both UpdateRecord and InsertRecord
            // write whatever the buffer holds.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The status left by the previous call on this instance decides the branch. A
            // successful earlier Get or lock means the record is positioned and is updated. Any
            // other status, including a miss from a lookup, sends the buffer to InsertRecord
            // instead. Callers must therefore run the lookup that positions the record directly
            // before saving.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // Only a fresh insert is locked. The update branch never locks here. Both lock
                    // methods overwrite _btrStatus, so when a lock follows an insert, Save returns
                    // the lock's status rather than the insert's. If the lock throws
                    // RecordLockedException, the inserted record stays in the file.
                    switch (lockType)
                    {
                        case BtrOpCode.GetLocked:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetLockedMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion "    BTRIEVE EMULATION INSERT/UPDATE/DELETE METHODS   "
        #region "    RECORD LOCKING MANAGEMENT METHODS   "

        //==========================================================
        /// <summary>
        /// Locks the current record buffer with a multi lock using the specified index.
        /// </summary>
        ///  
        /// <param name="commonObject">The record to lock.</param>
        ///  
        /// <param name="keyNumber">The index to use when locating record to lock.</param>
        ///  
        ///<exception cref="RecordLockedException">
        ///   Operation failed because a record or file lock is in effect.
        /// </exception>
        /// 
        /// <returns>
        /// True if the record is locked; otherwise false.
        /// </returns>
        //==========================================================
        public bool LockMultiRecord(ref Letters commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back before the lock check. The caller's object reflects the
            // file buffer even when the method then throws.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held by someone else raises an exception instead of returning
            // false. False is returned only for other failed statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing."
                );
            }

            return _btrStatus == BtrStatus.Success;
        }

        //==========================================================
        /// <summary>
        /// Locks the current record buffer using the specified index.
        /// </summary>
        ///  
        /// <param name="commonObject">the record to lock.</param>
        /// 
        /// <param name="keyNumber">The index to use when locating record to lock.</param>
        ///  
        ///<exception cref="RecordLockedException">
        ///   Operation failed because a record or file lock is in effect.
        /// </exception>
        ///  
        /// <returns>
        /// True if the record is locked; otherwise false.
        /// </returns>
        //==========================================================
        public bool LockSingleRecord(ref Letters commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // The buffer is copied back before the lock check. The caller's object reflects the
            // file buffer even when the method then throws.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held by someone else raises an exception instead of returning
            // false. False is returned only for other failed statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing."
                );
            }

            return _btrStatus == BtrStatus.Success;
        }

        #endregion "    RECORD LOCKING MANAGEMENT METHODS   "
    }
}
