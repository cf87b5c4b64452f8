using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Wraps the inherited _datFile and _btrStatus. Each operation leaves its outcome in
    /// _btrStatus, and Save reads that field to choose between update and insert. Reads also move
    /// the file's current record. The order of calls on one instance therefore matters.
    /// </summary>
    public class InvCtrlDALC : _BaseDALC
    {
        #region Constructors and Destructors

        /// <summary>
        /// Base constructor.
        /// </summary>
        public InvCtrlDALC() {}

        /// <summary>
        /// Constructor which will create the instance of the InvCtrl DALC object and automatically open the specified
        /// Btrieve file in the DAT directory.
        /// </summary>
        /// <exception cref="FileNotFoundException">Throws FileNotFoundException if the specified DAT file could not
        /// be found.</exception>
        /// <exception cref="IOException">Throws IOException if the specified DAT file could not be opened for any
        /// reason other than missing.</exception>
        public InvCtrlDALC(string datFileName,
                           string userId          = " ",
                           bool enableTimestamp   = true,
                           BtrFileMode accessMode = BtrFileMode.Normal,
                           int cacheTimeout       = -1,
                           string systemId        = " ")
        {
            // Attempt to open the specified DAT file
            OpenFile(datFileName,
                     accessMode,
                     cacheTimeout,
                     enableTimestamp,
                     userId,
                     systemId);

            // Only Success leaves a usable instance. A missing file throws FileNotFoundException;
            // every other open failure throws IOException with the status in the message.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                {
                    break;
                }
                case BtrStatus.FileNotFound:
                {
                    // Throw back an exception if the DAT file could not be found
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                default:
                {
                    // Throw back an exception if the DAT file could not be opened
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }

        #endregion Constructors and Destructors



        #region IDD specific methods

        /// <summary>
        /// Opens the current DAT file (populated in the DATFile property) using the last known
        /// user ID and system ID. 
        /// </summary>
        /// <param name="datFileName">The full path and file name of the DAT file to open.</param>
        /// <param name="accessMode">[OPTIONAL DEFAULT=BtrFileMode.Normal] The normal or accelerated operating mode applied to the
        /// specified DAT file.</param>
        /// <param name="cacheTimeout">[OPTIONAL DEFAULT=-1] The timeout to set for the specific DAT file.  Accepted
        /// values are between 1 and 500, with any value <1  setting the timeout to -1, and any value >500 assumed
        /// to be MAX_CACHE_TIMEOUT(500).</param>
        /// <param name="enableTimestamp">[OPTIONAL DEFAULT=TRUE] This flag determines whether the specific DAT file is
        /// timestamped (if set to TRUE) or not tracked (if set to FALSE).</param>
        /// <param name="userId">[OPTIONAL DEFAULT=" "] If the user ID is empty space, then the last known user ID value will
        /// be applied. </param>
        /// <param name="systemId"></param>
        /// <returns>
        /// Status code based on the operation being tracked.
        /// Success = Success
        /// FileNotFound = Could not find specified DAT file.
        /// FileAlreadyOpened = Current DAT file as already opened. (use CloseFile())
        /// InvalidFilePath = DAT file path was invalid.  name was invalid.
        /// </returns>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout       = -1,
                                  bool enableTimestamp   = true,
                                  string userId          = " ",
                                  string systemId        = " ")
        {
            // Pass "overloaded" call to OpenFile() method passing in the DAT field layout values
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp,
                                  userId, systemId, 113, 121, 125, -1, 132, 140, 144, -1);

            // Return the status code of the request
            return _btrStatus;
        }



        #region GET methods

        /// <summary>
        /// Determines whether a record exists (of the current file) per the identifier of a common object using the
        /// key field(s) as defined by the specified index.  [Exists()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <param name="keyNumber">[OPTIONAL DEFAULT = 0] The index number by which the record will be located on disk.</param>
        /// <returns>
        /// TRUE - If a record was found using the specified key number and the unique unformatted ID.
        /// FALSE - Record was not found.
        /// </returns>
        public bool Exists(ref InvCtrl commonObject, short keyNumber = 0)
        {
            // This is not a read-only check. The lookup copies the stored record into
            // commonObject, or clears it when nothing matches.
            return Get(ref commonObject, keyNumber);
        }



        /// <summary>
        /// Attempts to locate a record on disk using a specified key number and the common object identifier provided
        /// and update this instance's DATFile and common object properties with the associated data values.  [GetEqual()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <param name="keyNumber">[OPTIONAL DEFAULT=0] The index number by which the record will be located on disk.</param>
        /// <returns>
        /// TRUE - The record specified by the common object identifier and located using the specified key number was
        ///        successfully found and returned.
        /// FALSE - Record was not found.
        /// </returns>
        public bool Get(ref InvCtrl commonObject, short keyNumber = 0)
        {
            // The literal 0 converts implicitly to BtrStatus, so this is true only for the status
            // whose value is zero.
            return (GetEqual(ref commonObject, keyNumber) == 0);
        }



        /// <summary>
        /// Attempts to locate a record on disk using a specified key number and the common object identifier provided
        /// and update this instance's DATFile and common object properties with the associated data values.  [GetEqual()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <param name="keyNumber">[OPTIONAL DEFAULT=0] The index number by which the record will be located on disk.</param>
        /// <returns>
        /// BtrStatus Code
        /// Success = The record specified by the common object identifier and located using the specified key number was
        ///           successfully found and returned.
        /// KeyValueNotFound = Record was not found.
        /// </returns>
        public BtrStatus GetEqual(ref InvCtrl commonObject, short keyNumber = 0)
        {
            // Finds only a record whose key value exactly equals the one in commonObject's buffer.
            // Otherwise the object is cleared.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }



        /// <summary>
        /// Retrieves the first record on disk based on the key number provided and update this instance's DATFile
        /// and common object properties with the associated data values.  [GetFirst()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <param name="keyNumber">[OPTIONAL DEFAULT=0] The index number by which the record will be located on disk.</param>
        /// <returns>
        /// BtrStatus Code
        /// Success = The first record on disk using the specified key number was successfully found and returned.
        /// KeyValueNotFound = Record was not found.
        /// </returns>
        public BtrStatus GetFirst(ref InvCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }



        /// <summary>
        /// Attempts to locate a record on disk using a specified key number and the common object identifier provided
        /// and update this instance's DATFile and common object properties with the associated data values.  [GetGreater()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <param name="keyNumber">[OPTIONAL DEFAULT=0] The index number by which the record will be located on disk.</param>
        /// <returns>
        /// BtrStatus Code
        /// Success = The record specified by the common object identifier and located using the specified key number was
        ///           successfully found and returned.
        /// KeyValueNotFound = Record was not found.
        /// EndOfFile = No more records are available on disk.  Last record already accessed.
        /// </returns>
        public BtrStatus GetGreater(ref InvCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }



        /// <summary>
        /// Attempts to locate a record on disk using a specified key number and the common object identifier provided
        /// and update this instance's DATFile and common object properties with the associated data values.  [GetGreaterOrEqual()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <param name="keyNumber">[OPTIONAL DEFAULT=0] The index number by which the record will be located on disk.</param>
        /// <returns>
        /// BtrStatus Code
        /// Success = The record specified by the common object identifier and located using the specified key number was
        ///           successfully found and returned.
        /// KeyValueNotFound = Record was not found.
        /// EndOfFile = No more records are available on disk.  Last record already accessed.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref InvCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }



        /// <summary>
        /// Retrieves the last record on disk based on the key number provided and update this instance's DATFile
        /// and common object properties with the associated data values.  [GetLast()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <param name="keyNumber">[OPTIONAL DEFAULT=0] The index number by which the record will be located on disk.</param>
        /// <returns>
        /// BtrStatus Code
        /// Success = The last record on disk using the specified key number was successfully found and returned.
        /// KeyValueNotFound = Record was not found.
        /// </returns>
        public BtrStatus GetLast(ref InvCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }



        /// <summary>
        /// Attempts to locate a record on disk using a specified key number and the common object identifier provided
        /// and update this instance's DATFile and common object properties with the associated data values.  [GetLess()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <param name="keyNumber">[OPTIONAL DEFAULT=0] The index number by which the record will be located on disk.</param>
        /// <returns>
        /// BtrStatus Code
        /// Success = The record specified by the common object identifier and located using the specified key number was
        ///           successfully found and returned.
        /// KeyValueNotFound = Record was not found.
        /// EndOfFile = No more records are available on disk.  Last record already accessed.
        /// </returns>
        public BtrStatus GetLess(ref InvCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }



        /// <summary>
        /// Attempts to locate a record on disk using a specified key number and the common object identifier provided
        /// and update this instance's DATFile and common object properties with the associated data values.  [GetLessOrEqual()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <param name="keyNumber">[OPTIONAL DEFAULT=0] The index number by which the record will be located on disk.</param>
        /// <returns>
        /// BtrStatus Code
        /// Success = The record specified by the common object identifier and located using the specified key number was
        ///           successfully found and returned.
        /// KeyValueNotFound = Record was not found.
        /// EndOfFile = No more records are available on disk.  Last record already accessed.
        /// </returns>
        public BtrStatus GetLessOrEqual(ref InvCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }



        /// <summary>
        /// Returns a list of objects in the current DAT file matching the key parameters provided.  If "keyNumber"
        /// is -1, then all DAT records for the current DAT file will be retrieved.
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used as the search criteria.</param>
        /// <param name="keyNumber">[REQUIRED] The key specifying the common object identifier.</param>
        /// <returns>List of common objects matching the request.</returns>
        /// <exception cref="ArgumentException">Invalid Key Number</exception>
        /// <exception cref="ArgumentOutOfRangeException">Invalid Key Number</exception>
        /// <exception cref="ArgumentNullException">Undefined Object</exception>
        public List<InvCtrl> GetList(InvCtrl commonObject, short keyNumber)
        {
            // Verify the keyNumber is valid for this DAT file
            if (keyNumber < -1)
            {
                // -1 means every record. Values below -1 are rejected here; values above 1 are
                // rejected inside the loop.
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // Instantiate our list to return
            List<InvCtrl> commonObjectList = new List<InvCtrl>();

            // Determine if we should keep our next lookup or not
            bool executeNextCommand = true;

            // Are we retrieving all records?
            if (keyNumber == -1)
            {
                // This is a keyless first read. commonObject is not used on this path and may be
                // null.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // Instantiate our common objectusing the selected DAT record data
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Pull back the matching object
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The caller's buffer supplies the starting key, and reading begins at the first
                // record whose key is equal or greater. commonObject itself is not modified here.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on any non-success status, such as end of file, or once the compared
            // field stops matching.
            while (_btrStatus == BtrStatus.Success && executeNextCommand)
            {
                // This scratch instance is only used for the key comparison and is disposed on
                // each pass.
                using (InvCtrl listRecord = new InvCtrl())
                {
                    // Get the current record data
                    listRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                        {
                            // Add the whole list to the parameter passed in "as is" as request is to
                            // return everything
                            commonObjectList.Add(GetRecordData());
                            break;
                        }
                        case 0:
                        {
                            // Arbitrary terminating condition to stop the retrieval loop once
                            // the investigative number is found to not match the next record
                            if (listRecord.InvestigativeNum.Trim().ToUpper() == commonObject.InvestigativeNum.Trim().ToUpper())
                            {
                                commonObjectList.Add(GetRecordData());
                            }
                            else
                            {
                                // One more GetNext still runs below before the flag is tested.
                                // After return, _btrStatus reflects that extra read, not the
                                // mismatch.
                                executeNextCommand = false;
                            }

                            break;
                        }
                        case 1:
                        {
                            // Arbitrary terminating condition to stop the retrieval loop once
                            // the reported date is found to not match the next record
													if (listRecord.ReportedDate.Trim().ToUpper() == commonObject.ReportedDate.Trim().ToUpper())
                            {
                                commonObjectList.Add(GetRecordData());
                            }
                            else
                            {
                                executeNextCommand = false;
                            }

                            break;
                        }
                        default:
                        {
                            // Only keys -1, 0 and 1 are supported. This check is only reached
                            // after a record has been read, so if the first lookup fails, an
                            // unsupported key returns an empty list without throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }
                    }
                }  // using

                // The walk follows the same order as the opening read. For -1 it is keyless;
                // otherwise it moves along keyNumber's index, the one used to position the first
                // record.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // Return the populated object list
            return commonObjectList;
        }



        /// <summary>
        /// Retrieves the next record on disk based on the key number and the common object identifier provided and
        /// update this instance's DATFile and common object properties with the associated data values.  [GetNext()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <param name="keyNumber">[OPTIONAL DEFAULT=0] The index number by which the record will be located on disk.</param>
        /// <returns>
        /// BtrStatus Code
        /// Success = The record specified by the common object identifier and located using the specified key number was
        ///           successfully found and returned.
        /// KeyValueNotFound = Record was not found.
        /// EndOfFile = No more records are available on disk.  Last record already accessed.
        /// </returns>
        public BtrStatus GetNext(ref InvCtrl commonObject, short keyNumber = 0)
        {
            // Moves on from the position of the last read on this file. The buffer from
            // commonObject is still loaded first.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }



        /// <summary>
        /// Retrieves the previous record on disk based on the key number and the common object identifier provided
        /// and update this instance's DATFile and common object properties with the associated data values.  [GetPrevious()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <param name="keyNumber">[OPTIONAL DEFAULT=0] The index number by which the record will be located on disk.</param>
        /// <returns>
        /// BtrStatus Code
        /// Success = The record specified by the common object identifier and located using the specified key number was
        ///           successfully found and returned.
        /// KeyValueNotFound = Record was not found.
        /// EndOfFile = No more records are available on disk.  Last record already accessed.
        /// </returns>
        public BtrStatus GetPrevious(ref InvCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }



        /// <summary>
        /// Retrieves the record on disk based on the bookmark stored by the last get operation and update this instance's
        /// DATFile and common object properties with the associated data values. [GoToBookMark()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <returns>
        /// BtrStatus Code
        /// Success = The record specified by the common object identifier and located using the specified key number was
        ///           successfully found and returned.
        /// InvalidValueBookmark = Bookmark not set.
        /// </returns>
        public BtrStatus GoToBookMark(ref InvCtrl commonObject)
        {
            // With no bookmark set, nothing is read and commonObject is left as passed. A failed
            // read, by contrast, clears it.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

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

            // This is stored as well as returned, so callers reading _btrStatus see the same
            // result.
            _btrStatus = BtrStatus.InvalidValueBookmark;
            return _btrStatus;
        }



        #region ADVANCED "GETS"

        /// <summary>
        /// Retrieves the first record on disk based on the key number provided and update this instance's DATFile
        /// and common object properties with the associated data values.  [StepFirst()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <returns>
        /// BtrStatus Code
        /// Success = The first record on disk using the specified key number was successfully found and returned.
        /// DuplicateKeyValue = Key 0 value is a duplicate!
        /// IndexOutOfRange = Record was not found.
        /// EndOfFile = No more records are available on disk.  Last record already accessed.
        /// </returns>
        public BtrStatus StepFirst(ref InvCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }



        /// <summary>
        /// Retrieves the last record on disk based on the key number provided and update this instance's DATFile
        /// and common object properties with the associated data values.  [StepLast()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <returns>
        /// BtrStatus Code
        /// Success = The last record on disk using the specified key number was successfully found and returned.
        /// DuplicateKeyValue = Key 0 value is a duplicate!
        /// IndexOutOfRange = Record was not found.
        /// EndOfFile = No more records are available on disk.  Last record already accessed.
        /// </returns>
        public BtrStatus StepLast(ref InvCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }



        /// <summary>
        /// Retrieves the next record (relative to current position or last Get* operation) on disk based
        /// on the key number provided and update this instance's DATFile and common object properties with the
        /// associated data values.  [StepNext()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <returns>
        /// BtrStatus Code
        /// Success = The first record on disk using the specified key number was successfully found and returned.
        /// DuplicateKeyValue = Key 0 value is a duplicate!
        /// IndexOutOfRange = Record was not found.
        /// EndOfFile = No more records are available on disk.  Last record already accessed.
        /// </returns>
        public BtrStatus StepNext(ref InvCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }



        /// <summary>
        /// Retrieves the previous record (relative to current position or last Get* operation) on disk based
        /// on the key number provided and update this instance's DATFile and common object properties with the
        /// associated data values.  [StepPrevious()]
        /// </summary>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <returns>
        /// BtrStatus Code
        /// Success = The previous record on disk using the specified key number was successfully found and returned.
        /// DuplicateKeyValue = Key 0 value is a duplicate!
        /// IndexOutOfRange = Record was not found.
        /// EndOfFile = No more records are available on disk.  Last record already accessed.
        /// </returns>
        public BtrStatus StepPrevious(ref InvCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }



        /// <summary>
        /// Takes the record data of the current file and converts it into a new common object for return and use.
        /// </summary>
        /// <returns>InvCtrl instance with the current record data.</returns>
        private InvCtrl GetRecordData()
        {
            InvCtrl newRecord = new InvCtrl();
            newRecord.tRecBuffer = _datFile.Record.ValueRaw;
            // The copy holds the buffer of the current record, so it must be taken before the
            // next read moves the position.
            return newRecord;
        }

        #endregion ADVANCED "GETS"



        /// <summary>
        /// Main entry point for all GET/retrieval operations against the DAT file.  Will update the object reference passed in with
        /// record data upon successful locate.  No record data will be mapped and the common object will be cleared if the operation
        /// failed for any reason.  Use member property _btrStatus to determine operation status.
        /// </summary>
        /// <param name="operation">[REQUIRED] The specific Btrieve operation request.</param>
        /// <param name="commonObject">[REQUIRED] The common object which will be used to locate a record by reference.</param>
        /// <param name="keyNumber">[REQUIRED DEFAULT=0] The index number by which the record will be located on disk.</param>
        /// <returns>
        /// BtrStatus Code
        /// Success = The record specified by the common object identifier and located using the specified key number was
        ///           successfully found and returned.
        /// EntryPoint = This method only accepts the BtrOpCodes of GET* type.  ie: GET_EQUAL
        /// OutOfMemory = No dynamically allocated memory available.  Another invalid attempt to update a record older than 1000 may have occured.
        /// InvalidFilePath = Cannot resolve path to dat file.  Path was incorrect.  Otherwise you didn't really give a record good info.
        /// InvalidValueBookmark = Using local bookmark for record positioning has null or has not been set.  How to cure, populate the bookmark.
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref InvCtrl commonObject, short keyNumber = 0)
        {
            // The buffer is loaded before every operation so that keyed lookups search on the
            // caller's key fields. On success the stored record replaces it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Determine operation then execute get request
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                {
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetFirst:
                {
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                }
                case BtrOpCode.GetGreater:
                {
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                }
                case BtrOpCode.GetGreaterOrEqual:
                {
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetLast:
                {
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                }
                case BtrOpCode.GetLess:
                {
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                }
                case BtrOpCode.GetLessOrEqual:
                {
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetNext:
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                }
                case BtrOpCode.GetPrevious:
                {
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                }
                // Step operations ignore keyNumber and pass no key to the file.
                case BtrOpCode.StepFirst:
                {
                    _btrStatus = _datFile.StepFirst();
                    break;
                }
                case BtrOpCode.StepLast:
                {
                    _btrStatus = _datFile.StepLast();
                    break;
                }
                case BtrOpCode.StepNext:
                {
                    _btrStatus = _datFile.StepNext();
                    break;
                }
                case BtrOpCode.StepPrevious:
                {
                    _btrStatus = _datFile.StepPrevious();
                    break;
                }
            }

            // An op code with no case above runs nothing, so this test reads the status left by
            // the previous call. On failure the object is cleared, so no data from an earlier
            // record remains in it.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            // Return the status code
            return _btrStatus;
        }

        #endregion GET methods



        #region OTHER methods

        /// <summary>
        /// Attempts to locate the record on disk and then delete it.  Readonly, timestamped or files locked
        /// by other users will suffer from failures as /multi user are not available in distributed Pervasive.
        /// </summary>
        /// <param name="commonObject">An prepopulated instance of the common object to act upon.</param>
        /// <param name="keyNumber">Which DAT key will be used to locate the record to delete.</param>
        /// <returns>
        /// boolean
        /// True = Record was found and deleted.
        /// False = Record was not found or could not be deleted.
        /// </returns>
        public bool Delete(InvCtrl commonObject, short keyNumber = 0)
        {
            // This is a lookup by keyNumber, and the caller's object is overwritten with the
            // stored record or cleared. When nothing matches, false is returned and _btrStatus
            // keeps the lookup status.
            if (Exists(ref commonObject, keyNumber))
            {
                // This runs directly after the successful read, with no other operation on this
                // instance in between.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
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



        /// <summary>
        /// Inserts a new record into the current DAT file using the identifier from a common object.
        /// </summary>
        /// <param name="commonObject">A prepopulated instance of the common object to insert into the DAT file.</param>
        /// <returns>
        /// BtrStatus Code
        /// Timestamp = You have used a timestamped DAT file for to perform a locking operation to insert a record.  Can't do that.
        /// </returns>
        public BtrStatus Insert(ref InvCtrl commonObject)
        {
            // The buffer is copied back only on success. On failure commonObject keeps the data
            // passed in; it is not cleared as the Get methods do.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }



        /// <summary>
        /// Attempts to insert the new record, or if found, update the existing record, in the current DAT file using the identifier
        /// from a common object.
        /// </summary>
        /// <param name="commonObject">A prepopulated instance of the common object to insert into the DAT file.</param>
        /// <returns>
        /// boolean
        /// True = Successfully Updated/Inserted.
        /// False = Failed to Update/Insert.
        /// </returns>
        public bool InsertOrUpdate(InvCtrl commonObject, short keyNumber = 0)
        {
            // The copy must be taken before the lookup, because Exists overwrites or clears
            // commonObject. Only this copy is written to the file.
            InvCtrl updateCommonObject = new InvCtrl();
            updateCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists takes commonObject by ref and changes the caller's instance in place. It
            // either fills it with the stored record or clears it. The copy taken above keeps the
            // caller's new data for the Update or Insert that follows.
            if (Exists(ref commonObject, keyNumber))
            {
                // Exists has just read the matching record, so Update acts on that record. Any
                // other call on this instance in between would change the current record.
                return (Update(ref updateCommonObject) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref updateCommonObject) == BtrStatus.Success);
            }
        }



        /// <summary>
        /// Attempts to locate a record using the specified key (defaults to value passed in commonObject) and lock a
        /// single record intor read/write.  If no record is found, insert a new record as in the case of a new object
        /// being made and passed in commonObject. 
        /// return BtrStatus value from insert or update.
        /// </summary>
        /// <param name="commonObject">A common object representation of the record set to to be updated or inserted.</param>
        /// <param name="keyNumber">[OPTIONAL_DEFAULT=0] The key to use to seek the record</param>
        /// <returns>
        /// BtrStatus value
        /// Timestamp = Timestamp DAT found?  Can't do Inserts with a timestamped DAT file.
        /// Success = Good update/insert.  Common object updated with DAT file data.
        /// </returns>
        public BtrStatus SaveAndLockMulti(InvCtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertMultiRecord);
        }



        /// <summary>
        /// Attempts to locate a record using the specified key (defaults to value passed in commonObject) and lock a
        /// single record intor read/write.  If no record is found, insert a new record as in the case of a new object
        /// being made and passed in commonObject. 
        /// </summary>
        /// <param name="commonObject">A common object representation of the record set to to be updated or inserted.</param>
        /// <param name="keyNumber">[OPTIONAL_DEFAULT=0] The key to use to seek the record</param>
        /// <returns>
        /// BtrStatus value
        /// Timestamp = Timestamp DAT found?  Can't do Inserts with a timestamped DAT file.
        /// Success = Good update/insert.  Common object updated with DAT file data.
        /// </returns>
        public BtrStatus SaveAndLockSingle(InvCtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertSingleRecord);
        }



        /// <summary>
        /// Attempts to locate a record using the specified key (defaults to value passed in commonObject) and lock a
        /// single record intor read/write and update it with the record data in commonObject.
        /// </summary>
        /// <param name="commonObject">A common object representation of the record to to be updated.</param>
        /// <returns>
        /// BtrStatus value
        /// Success, Operation was successful and the commonObject is updated with the data from the DAT file.
        /// Timestamp = Update failed as record is timestamped.
        /// </returns>
        public BtrStatus Update(ref InvCtrl commonObject)
        {
            // Same rule as Insert: copied back only on success, otherwise the passed data is left
            // in place.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }



        /// <summary>
        /// Common method used by SaveAndLockMulti and SaveAndLockSingle to either update or insert a new record.
        /// </summary>
        /// <param name="commonObject">A common object representation of the record set to to be updated or inserted.</param>
        /// <param name="keyNumber">[OPTIONAL_DEFAULT=0] The key to use to seek the record</param>
        /// <param name="lockType">[OPTIONAL] Locktype applied to Insert of a new record into the DAT file.</param>
        /// <returns>
        /// BtrStatus value - from whatever operation is performed.
        /// Timestamp = Timestamp DAT found?  Can't do Inserts with a timestamped DAT file.
        /// Success = Good update/insert.  Common object updated with DAT file data.
        /// </returns>
        private BtrStatus Save(InvCtrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Insert)
        {
            // Only the three insert op codes are accepted. Anything else throws before the record
            // buffer is touched.
            if (lockType != BtrOpCode.Insert &&
                lockType != BtrOpCode.InsertSingleRecord &&
                lockType != BtrOpCode.InsertMultiRecord)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Load the working common object into the DAT file
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Determine if we should Update or Insert (for a new common object instance)
            if (_btrStatus == BtrStatus.Success)
            {
                // Whether this updates or inserts depends on the status left by the previous
                // operation on this instance. No lookup happens here. To update a record, run a
                // successful Get or Exists for it right before Save. After a failed or missing
                // lookup, the record is inserted instead.
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // BtrOpCode.Insert matches no case here, so a plain insert takes no lock. The
                    // update path above never locks.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertSingleRecord:
                        {
                            // The bool from the lock call is dropped, but its status overwrites
                            // _btrStatus. Save therefore returns the lock outcome, not the insert
                            // outcome. If the record is held elsewhere, RecordLockedException is
                            // thrown even though the insert has already succeeded.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        }
                        case BtrOpCode.InsertMultiRecord:
                        {
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        }
                    }
                }
            }

            return _btrStatus;
        }



        /// <summary>
        /// Attempts to LOCK the record specified by the information in the common object using the key number to
        /// identify the object as MULTIPLE_RECORD_LOCK.
        /// </summary>
        /// <param name="commonObject">A common object representation of the record to lock.</param>
        /// <param name="keyNumber">The key to use to seek the record.</param>
        /// <returns>
        /// boolean value
        /// True = Record was successfully locked with a multi-locked record.
        /// False = Record was not locked.
        /// </returns>
        /// <exception cref="RecordLockedException">Target record was locked by someone else!</exception>
        public bool LockMultiRecord(ref InvCtrl commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status, unlike the Get path, which clears it
            // on failure.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked is set, this throws instead of returning false. Any other
            // failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return(_btrStatus == BtrStatus.Success);
        }



        /// <summary>
        /// Attempts to LOCK the record specified by the information in the common object using the key number to
        /// identify the object as SINGLE_RECORD_LOCK.
        /// </summary>
        /// <param name="commonObject">A common object representation of the record to lock.</param>
        /// <param name="keyNumber">The key to use to seek the record.</param>
        /// <returns>
        /// boolean value
        /// True = Record was successfully locked with a single-locked record.
        /// False = Record was not locked.
        /// </returns>
        /// <exception cref="RecordLockedException">Target record was locked by someone else!</exception>
        public bool LockSingleRecord(ref InvCtrl commonObject, short keyNumber)
        {
            // This works the same as LockMultiRecord except for the lock type requested.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return(_btrStatus == BtrStatus.Success);
        }

        #endregion OTHER methods

        #endregion IDD specific methods
    }
}
