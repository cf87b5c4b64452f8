using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for ChemCode records. Every call shares one record buffer and one file position,
    /// and records its status in _btrStatus. Calls that follow a read, such as update, delete and
    /// save, depend on the order of calls on the same instance.
    /// </summary>
    public class ChemCodeDALC : _BaseDALC
    {
        /// <summary>
        /// Instantiates a new ChemCodeDALC.  Calls the parameterless constructor of the base class.
        /// </summary>
        /// <seealso cref="_BaseDALC()">_BaseDALC</seealso>
        public ChemCodeDALC()
            : base()
        {
        }

        /// <summary>
        /// Instantiates a new Chem.ChemDALC and initializes it to open the specified data file.
        /// </summary>
        /// <param name="datFileName">Pathname to the data file.</param>
        /// <param name="userId">User id for Btrieve MicroKernel file ownership verification. Enter a blank string to disable (default is " ").</param>
        /// <param name="enableTimestamp">When true(default), update timestamp fields if any.</param>
        /// <param name="accessMode">DAL engine access mode (default is NormalMultiUser).</param>
        /// <param name="cacheTimeout">Time in seconds to maintain a file cache for restricted access. This value is ignored when specifying a normal mode of access. Use -1 to keep the cache open until closed directly (default).</param>
        /// <param name="systemId">System id for Btrieve MicroKernel file ownership verification. Enter a blank string to disable (default is " ").</param>
        /// <seealso cref="OpenFile(string, BtrFileMode, int, bool, string, string)">OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId)</seealso>
        public ChemCodeDALC(string datFileName
            , string userId = " "
            , bool enableTimestamp = true
            , BtrFileMode accessMode = BtrFileMode.Normal
            , int cacheTimeout = -1
            , string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile stores its status in _btrStatus, so the constructor reports a failed open
            // as an exception. A missing file gives FileNotFoundException; any other non-zero
            // status gives IOException naming that status.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    return;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Center method for opening an ChemCodeDALC for file operations.
        /// </summary>
        /// <param name="datFileName">Pathname to the data file.</param>
        /// <param name="accessMode">DAL engine access mode (default is NormalMultiUser).</param>
        /// <param name="cacheTimeout">Time in seconds to maintain a file cache for restricted access. This value is ignored when specifying a normal mode of access. Use -1 to keep the cache open until closed directly (default).</param>
        /// <param name="enableTimestamp">When true(default), update timestamp fields if any.</param>
        /// <param name="userId">User id for Btrieve MicroKernel file ownership verification. Enter a blank string to disable (default is " ").</param>
        /// <param name="systemId">System id for Btrieve MicroKernel file ownership verification. Enter a blank string to disable (default is " ").</param>
        /// <returns>
        /// BtrStatus of the open operation.
        /// </returns>
        public BtrStatus OpenFile(string datFileName
            , BtrFileMode accessMode = BtrFileMode.Normal
            , int cacheTimeout = -1
            , bool enableTimestamp = true
            , string userId = " "
            , string systemId = " ")
        {
            // The status is stored as well as returned, because the constructor reads it from
            // _btrStatus. The trailing arguments pass to the base open unchanged.
            return _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 34, 42, 46, -1);
        }

        /// <summary>
        /// Checks if a ChemCode exists in the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the data to compare.</param>
        /// <param name="keyNumber">Key in the database to use for the check. Defaults to the Btrieve Data Engine's choice.</param>
        /// <returns>
        /// True if the ChemCode exists, otherwise false.
        /// </returns>
        /// <seealso cref="Get">Get</seealso>
        public bool Exists(ref ChemCode commonObject, short keyNumber = 0)
        {
            // Not a pure check: it repositions the file and overwrites commonObject with the
            // stored record, or clears it when nothing matches.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a ChemCode from database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the data to retrieve.</param>
        /// <param name="keyNumber">Key in the database to use for the fetch. Defaults to the Btrieve Data Engine's choice.</param>
        /// <returns>
        /// True if the ChemCode exists, otherwise false.
        /// </returns>
        public bool Get(ref ChemCode commonObject, short keyNumber = 0)
        {
            // Only NoError counts as found. Not-found, lock and other errors all give false, with
            // the status kept in _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Reads a ChemCode equal to the key supplied in the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <param name="keyNumber">Key in the database to use for the fetch. Defaults to the Btrieve Data Engine's choice.</param>
        /// <returns>
        /// BtrStatus of the get operation.
        /// </returns>
        /// <seealso cref="GetGreaterOrEqual(ref ChemCode, short)">GetGreaterOrEqual(ref commonObject, keyNumber)</seealso>
        public BtrStatus GetEqual(ref ChemCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the first ChemCode based on the key supplied in the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <param name="keyNumber">Key in the database to use for the fetch. Defaults to the Btrieve Data Engine's choice.</param>
        /// <returns>
        /// BtrStatus of the get operation.
        /// </returns>
        /// <seealso cref="GetNext(ref ChemCode, short)">GetNext(ref commonObject, keyNumber)</seealso>
        public BtrStatus GetFirst(ref ChemCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads a ChemCode greater than the key supplied in the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <param name="keyNumber">Key in the database to use for the fetch. Defaults to the Btrieve Data Engine's choice.</param>
        /// <returns>
        /// BtrStatus of the get operation.
        /// </returns>
        /// <seealso cref="GetGreaterOrEqual(ref ChemCode, short)">GetGreaterOrEqual(ref commonObject, keyNumber)</seealso>
        public BtrStatus GetGreater(ref ChemCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads a ChemCode greater than or equal to the key supplied in the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <param name="keyNumber">Key in the database to use for the fetch. Defaults to the Btrieve Data Engine's choice.</param>
        /// <returns>
        /// BtrStatus of the get operation.
        /// </returns>
        /// <seealso cref="GetEqual(ref ChemCode, short)">GetEqual(ref commonObject, keyNumber)</seealso>
        /// <seealso cref="GetGreater(ref ChemCode, short)">GetGreater(ref commonObject, keyNumber)</seealso>
        public BtrStatus GetGreaterOrEqual(ref ChemCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the last ChemCode based on the key supplied in the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <param name="keyNumber">Key in the database to use for the fetch. Defaults to the Btrieve Data Engine's choice.</param>
        /// <returns>
        /// BtrStatus of the get operation.
        /// </returns>
        /// <seealso cref="GetPrevious(ref ChemCode, short)">GetPrevious(ref commonObject, keyNumber)</seealso>
        public BtrStatus GetLast(ref ChemCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads a ChemCode less than the key supplied in the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <param name="keyNumber">Key in the database to use for the fetch. Defaults to the Btrieve Data Engine's choice.</param>
        /// <returns>
        /// BtrStatus of the get operation.
        /// </returns>
        /// <seealso cref="GetLessOrEqual(ref ChemCode, short)">GetLessOrEqual(ref commonObject, keyNumber)</seealso>
        public BtrStatus GetLess(ref ChemCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads a ChemCode less than or equal to the key supplied in the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <param name="keyNumber">Key in the database to use for the fetch. Defaults to the Btrieve Data Engine's choice.</param>
        /// <returns>
        /// BtrStatus of the get operation.
        /// </returns>
        /// <seealso cref="GetEqual(ref ChemCode, short)">GetEqual(ref commonObject, keyNumber)</seealso>
        /// <seealso cref="GetLess(ref ChemCode, short)">GetLess(ref commonObject, keyNumber)</seealso>
        public BtrStatus GetLessOrEqual(ref ChemCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of ChemCode occurrences from the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write. If the keyNumber is -1, this parameter will be ignored and the entry point for retrieval will be the first item in the list.</param>
        /// <param name="keyNumber">Key in the database to use for the fetch.  An argument of -1 will return the list starting with the first item.</param>
        /// <exception cref="ArgumentOutOfRangeException">Invalid key number "keyNumber"</exception>
        /// <returns>
        /// A list of ChemCode occurrences. (If no records are found this will be an empty list)
        /// </returns>
        public List<ChemCode> GetList(ChemCode commonObject, short keyNumber)
        {
            // Values below -1 are rejected up front; -1 and any key number from 0 upward pass this
            // check.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<ChemCode> retRecords = new List<ChemCode>();
            bool includeRecord = true;

            // -1 is a sentinel for a full listing in key 0 order. The criteria object is then not
            // used and may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Only the keyed path reads the criteria, so only it requires a non-null object.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The criteria buffer supplies the key value where GetGreaterOrEqual starts the
                // scan.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records are taken while they still match the criteria. The scan ends on the first
            // mismatch or any non-zero status, including end of file.
            while (_btrStatus == BtrStatus.NoError && includeRecord == true)
            {
                // Holds the current record only for the criteria comparison in this pass.
                using (ChemCode tempCommonObject = new ChemCode())
                {
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1: //File Listing (no criteria).
                            retRecords.Add(GetRecordData());
                            break;
                        case 0: //Primary Unique Key
                            // Trim and ToUpper make padding and case irrelevant, so a stored "ab
                            // " matches a criterion of "AB".
                            if (tempCommonObject.Table.Trim().ToUpper() == commonObject.Table.Trim().ToUpper())
                            {
                                // A blank Keycode criterion takes every record of the table; a
                                // given Keycode stops the list at the first record whose code
                                // differs. With Table "X" and Keycode "A1", "A1" alone comes back
                                // if stored. If "A1" is absent and "A2" follows, the list is
                                // empty.
                                if ((tempCommonObject.Keycode.Trim().ToUpper() != commonObject.Keycode.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Keycode.Trim())))
                                {
                                    includeRecord = false;
                                    // This break leaves only the switch. The loop ends on its next
                                    // test through includeRecord, after one more GetNext below.
                                    break;
                                }
                                else
                                {
                                    retRecords.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                includeRecord = false;
                            }
                            break;
                        case 1: //Modified Date
                            if (tempCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // Same rule as key 0: a blank ModifiedTime takes every record with
                                // the date; a given time stops at the first differing time.
                                if ((tempCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                                {
                                    includeRecord = false;
                                    break;
                                }
                                else
                                {
                                    retRecords.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                includeRecord = false;
                            }
                            break;
                        // Keys above 1 are rejected only here, inside the loop. If no record lies
                        // at or after the criteria, an empty list is returned instead of this
                        // exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The walk continues on the same key it started on, key 0 for a full listing, so
                // order and matching stay consistent.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return retRecords;
        }

        /// <summary>
        /// Reads the next ChemCode in a sequence based on the key supplied in the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <param name="keyNumber">Key in the database to use for the fetch. Defaults to the Btrieve Data Engine's choice.</param>
        /// <returns>
        /// BtrStatus of the get operation.
        /// </returns>
        /// <seealso cref="GetFirst(ref ChemCode, short)">GetFirst(ref commonObject, keyNumber)</seealso>
        public BtrStatus GetNext(ref ChemCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads a ChemCode previous in a sequence based on the key supplied in the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <param name="keyNumber">Key in the database to use for the fetch. Defaults to the Btrieve Data Engine's choice.</param>
        /// <returns>
        /// BtrStatus of the get operation.
        /// </returns>
        /// <seealso cref="GetLast(ref ChemCode, short)">GetLast(ref commonObject, keyNumber)</seealso>
        public BtrStatus GetPrevious(ref ChemCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the contents of a ChemCode record at the saved BookMark location.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <returns>
        /// BtrStatus of the get operation.
        /// </returns>
        /// <remarks>
        ///     Upon successful execution, a BtrStatus of NoError(0) is returned.  In this case,
        ///     the contents of commonObject is set to the contents of the database record
        ///     to which the bookmark was previously set.  If the bookmark has not been set a
        ///     status of NoPositionBlock(43) is returned and the record is not retrieved.
        /// </remarks>
        public BtrStatus GoToBookMark(ref ChemCode commonObject)
        {
            // The bookmark is held by the data file object, not by this class. When it is unset,
            // commonObject is left untouched and NoPositionBlock is returned.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object, unlike the unset-bookmark case
                    // below.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                // The status is set without any file call, so later status checks see a missing
                // position.
                _btrStatus = BtrStatus.NoPositionBlock;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Steps to the first ChemCode based on the key supplied in the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <returns>
        /// BtrStatus of the step operation.
        /// </returns>
        public BtrStatus StepFirst(ref ChemCode commonObject)
        {
            // Step operations go through the shared helper without a key, so keyNumber keeps its
            // default and is not used.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject); //BtrFileOperationStepFirst=33
        }

        /// <summary>
        /// Steps to the last ChemCode based on the key supplied in the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <returns>
        /// BtrStatus of the step operation.
        /// </returns>
        public BtrStatus StepLast(ref ChemCode commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject); //BtrFileOperationStepLast=34
        }

        /// <summary>
        /// Steps to the next ChemCode in a sequence based on the key supplied in the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <returns>
        /// BtrStatus of the step operation.
        /// </returns>
        public BtrStatus StepNext(ref ChemCode commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject); //BtrFileOperationStepNext=24
        }

        /// <summary>
        /// Steps to the previous ChemCode in a sequence based on the key supplied in the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <returns>
        /// BtrStatus of the step operation.
        /// </returns>
        public BtrStatus StepPrevious(ref ChemCode commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject); //BtrFileOperationStepPrevious=35
        }

        /// <summary>
        /// Obtains a ChemCode Occurance from the DAL Instance
        /// and puts it in a ChemCode Common Object.
        /// </summary>
        /// <returns>
        /// ChemCode from DAL.
        /// </returns>
        private ChemCode GetRecordData()
        {
            // Wraps the engine's current record buffer in a new ChemCode.
            ChemCode record = new ChemCode();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// A generic implementation to perform a GET operation.
        /// <param name="operation">The BtrOpCode for the desired operation.</param>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <param name="keyNumber">The key on which to perform the operation.</param>
        /// <returns>
        /// BtrStatus of the operation.
        /// </returns>
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ChemCode commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so keyed operations take their key value from
            // it. The step operations ignore keyNumber and walk physical order.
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

            //If the action was not successful, clear the ChemCode object.
            if (_btrStatus == BtrStatus.NoError)
            {
                // Copying back means a successful keyed search replaces the search values with the
                // full stored record.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the object is cleared, so after a miss the key values the caller
                // supplied are gone.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #region Methods - Write operations

        /// <summary>
        /// Deletes a ChemCode.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the data for the ChemCode to delete.</param>
        /// <param name="keyNumber">Key in the database to use for the delete. Defaults to the Btrieve Data Engine's choice.</param>
        /// <returns>
        /// True when the delete is a success, otherwise false.
        /// </returns>
        public bool Delete(ChemCode commonObject, short keyNumber = 0)
        {
            // Exists reads the record by key and leaves the file positioned on it. DeleteLast
            // depends on that read, so no other file call may come between them. The caller's
            // object is replaced with the stored record, or cleared when none matches.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast(); //NOTE: DeleteLast is a BDE method that sets BtrStatus upon success or error
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts a new ChemCode into the database.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the data to write.</param>
        /// <returns>
        /// BtrStatus of the insert operation.
        /// </returns>
        public BtrStatus Insert(ref ChemCode commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                // On success the engine buffer is copied back, so changes made during the insert,
                // such as timestamp fields when enabled, reach the caller. On failure the caller's
                // object is left as it was.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts a new ChemCode into the database or updates it if it already exists.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the data to write.</param>
        /// <param name="keyNumber">Key in the database to use for the check. Defaults to the Btrieve Data Engine's choice.</param>
        /// <returns>
        /// True if successful, otherwise false.
        /// </returns>
        public bool InsertOrUpdate(ChemCode commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record, or clears it on a miss. The copy keeps the caller's data to write,
            // and commonObject afterwards holds the old record or nothing.
            ChemCode tmpChemCode = new ChemCode();
            tmpChemCode.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Exists has just read the matching record, so Update writes over that position.
                return (Update(ref tmpChemCode) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tmpChemCode) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Writes changes to the database and locks the record for editing.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the data to write.</param>
        /// <param name="keyNumber">The key number to use for the record lock. Defaults to the BDE's choice.</param>
        /// <returns>
        /// BtrStatus of the save and lock operation.
        /// </returns>
        public BtrStatus SaveAndLockMulti(ChemCode commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Update400Lock);
        }

        /// <summary>
        /// Writes changes to the database and locks the record for editing.  The record lock
        /// actually locks the entire table until this is called again without the Lock option.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the data to write.</param>
        /// <param name="keyNumber">The key number to use for the record lock. Defaults to the BDE's choice.</param>
        /// <returns>
        /// BtrStatus of the save and lock operation.
        /// </returns>
        public BtrStatus SaveAndLockSingle(ChemCode commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Update200Lock);
        }

        /// <summary>
        /// Updates a ChemCode.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the modified data to write.</param>
        /// <returns>
        /// BtrStatus of the update operation.
        /// </returns>
        public BtrStatus Update(ref ChemCode commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Acts on the record at the file's current position, so a successful read of that
            // record must come first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
            {
                // As with Insert, the caller sees the buffer as written, and it is unchanged on
                // failure.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts a new ChemCode into the database or updates it if it already exists and optionally locks it for editing.
        /// </summary>
        /// <param name="commonObject">A ChemCode Common Object containing the data to write.</param>
        /// <param name="keyNumber">Key in the database to use for the check. Defaults to the Btrieve Data Engine's choice.</param>
        /// <param name="lockType">The method of lock to use.</param>
        /// <returns>
        /// BtrStatus of the save operation and lock, if enabled.
        /// </returns>
        private BtrStatus Save(ChemCode commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two lock opcodes are valid. Any other opcode is rejected before
            // anything is written.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.Update200Lock && lockType != BtrOpCode.Update400Lock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The branch depends on the status left by the previous call on this instance, not on
            // this record. After a successful read it updates the record read; after any failed or
            // non-read status it inserts instead.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                // A lock is attempted only after a successful insert. The update path returns
                // without locking.
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.Update200Lock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.Update400Lock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region Locking Operations
        /// <summary>
        /// Locks a ChemCode for editing by using a Btrieve Multi Record Lock on a specified key.
        /// </summary>
        public bool LockMultiRecord(ref ChemCode commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The engine buffer is copied back whatever the status, so on failure the object holds
            // whatever the engine left there.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is raised as an exception, not returned as false. A false result
            // covers only the other failure statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Locks a ChemCode for editing by using a Btrieve Single Record Lock on a specified key.
        /// </summary>
        public bool LockSingleRecord(ref ChemCode commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Copied back regardless of status, as in LockMultiRecord.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same conflict rule as LockMultiRecord: a held lock throws, while other failures
            // return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion Locking operations
    }
}
