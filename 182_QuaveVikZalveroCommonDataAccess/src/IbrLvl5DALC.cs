using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    ///     Provides the ability to access the Ibr Lvl5 data file.
    /// </summary>
    public class IbrLvl5DALC : _BaseDALC
    {
        /// <summary>
        ///     Instantiates a new <see cref="IbrLvl5DALC" /> object.
        /// </summary>
        public IbrLvl5DALC()
        {
        }

        /// <summary>
        ///     Instantiates a new <see cref="IbrLvl5DALC" /> object.
        /// </summary>
        /// <param name="datFileName">The name of the DAT file.</param>
        /// <param name="userId">The userid to use when performing operations.</param>
        /// <param name="enableTimestamp">True if updates to the DAT file should set the timestamp and timestamping is enabled from the INI file.</param>
        /// <param name="accessMode">The file access mode in which to open the file.</param>
        /// <param name="cacheTimeout">The amount of time in which the API should cache the file.</param>
        /// <param name="systemId">The system id to use when performing operations.</param>
        /// <exception cref="ArgumentNullException">
        ///     Either <paramref name="datFileName" /> or <paramref name="userId" /> are
        ///     <see langword="null" />.
        /// </exception>
        /// <exception cref="ArgumentException">Either <paramref name="datFileName" /> or <paramref name="userId" /> are empty strings.</exception>
        /// <exception cref="ArgumentException">
        ///     Either <paramref name="datFileName" /> or <paramref name="userId" /> are longer
        ///     than 8 characters.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <paramref name="cacheTimeout" /> is less than zero and not
        ///     <see cref="FileBase.DefaultCacheTimeout" />.
        /// </exception>
        /// <exception cref="System.IO.FileNotFoundException">The specified <paramref name="datFileName" /> could not be found.</exception>
        /// <exception cref="System.IO.IOException">The DAT file failed to open.</exception>
        public IbrLvl5DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only FileNotFound maps to its own exception type. Every other non-success status
            // becomes an IOException carrying the status name.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        ///     Opens the DAT file.
        /// </summary>
        /// <param name="datFileName">The name of the DAT file.</param>
        /// <param name="accessMode">The file access mode in which to open the file.</param>
        /// <param name="cacheTimeout">The amount of time in which the API should cache the file.</param>
        /// <param name="enableTimestamp">True if updates to the DAT file should set the timestamp and timestamping is enabled from the INI file.</param>
        /// <param name="userId">The userid to use when performing operations.</param>
        /// <param name="systemId">The system id to use when performing operations.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="ArgumentNullException">
        ///     Either <paramref name="datFileName" /> or <paramref name="userId" /> are
        ///     <see langword="null" />.
        /// </exception>
        /// <exception cref="ArgumentException">Either <paramref name="datFileName" /> or <paramref name="userId" /> are empty strings.</exception>
        /// <exception cref="ArgumentException">
        ///     Either <paramref name="datFileName" /> or <paramref name="userId" /> are longer
        ///     than 8 characters.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <paramref name="cacheTimeout" /> is less than zero and not
        ///     <see cref="FileBase.DefaultCacheTimeout" />.
        /// </exception>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is stored in _btrStatus as well as returned, because the constructor
            // ignores the return value and reads the field.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        ///     Does the record exist in the DAT file?
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>
        ///     True if the record exists in the DAT file.
        /// </returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public bool Exists(ref IbrLvl5 commonObject, short keyNumber = 0)
        {
            // This is a full GetEqual. Besides answering, it moves the file position and
            // overwrites or clears commonObject.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the record from the DAT file.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>True if the record exists in the DAT file.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The <paramref name="commonObject" /> was set to null.</exception>
        public bool Get(ref IbrLvl5 commonObject, short keyNumber = 0)
        {
            // Every non-success status, not only a missing record, collapses to false here.
            // _btrStatus keeps the actual status.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        ///     Retrieves a record by a full or partial key value match.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus GetEqual(ref IbrLvl5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the first record from the DAT file.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus GetFirst(ref IbrLvl5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the next record greater than a specified keyed field.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus GetGreater(ref IbrLvl5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the next record greater than or equal to a specified keyed field.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus GetGreaterOrEqual(ref IbrLvl5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the last record from the DAT file.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus GetLast(ref IbrLvl5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the next record less than a specified keyed field.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus GetLess(ref IbrLvl5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the next record less than or equal to a specified keyed field.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus GetLessOrEqual(ref IbrLvl5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets a list of records as specified by the simulated partial key match.
        /// </summary>
        /// <remarks>
        ///     <notestitle>Alternatives to using '<see cref="GetList" />':</notestitle>
        ///     <noteblock>
        ///         <alternatives>
        ///             <list type="bullet">
        ///                 <item>
        ///                     <see cref="GetFirst" />
        ///                 </item>
        ///                 <item>
        ///                     <see cref="GetNext" />
        ///                 </item>
        ///             </list>
        ///         </alternatives>
        ///     </noteblock>
        /// </remarks>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        /// <exception cref="ArgumentNullException">The <paramref name="commonObject" /> was set to null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">The <paramref name="keyNumber" /> is less than minus one.</exception>
        public List<IbrLvl5> GetList(IbrLvl5 commonObject, short keyNumber)
        {
            // -1 is a sentinel meaning every record in key 0 order, and commonObject may be null
            // in that case. Anything below -1 is rejected here.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var returnValues = new List<IbrLvl5>();
            bool matchIsFound = true;

            if (keyNumber == -1)
            {
                // The -1 path ignores commonObject entirely and starts at the lowest key 0 value.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The seed's buffer supplies the search value, so the scan begins at the first
                // record whose key is greater than or equal to it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Any non-success status ends the scan, whether it is end of file or an error. The
            // records gathered so far are returned, and _btrStatus keeps the final status for
            // callers that need to tell these cases apart.
            while (_btrStatus == BtrStatus.Success && matchIsFound)
            {
                using (var tmpCommonObject = new IbrLvl5())
                {
                    tmpCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    // Only key 0 and the -1 sentinel are supported. Any other key number passes
                    // the range check and the seek, then throws here once a record has been read.
                    // If the seek finds nothing, an empty list is returned and nothing is thrown.
                    switch (keyNumber)
                    {
                        case 0:
                            // commonObject is non-null here because the key 0 path checked it
                            // before seeking. ORINumber must match after trimming and
                            // upper-casing, so a stored "AB12" matches a seed of " ab12 ". The
                            // scan starts at the first key greater than or equal to the seed, and
                            // the first record with a different ORINumber ends the scan rather
                            // than being skipped.
                            if (tmpCommonObject.ORINumber.Trim().ToUpper() == commonObject.ORINumber.Trim().ToUpper())
                            {
                                // A blank IncidentNumber in the seed matches any value. A
                                // non-blank one ends the scan at the first record whose
                                // IncidentNumber differs. For example, a seed with ORINumber
                                // "AB12" and blank IncidentNumber and SequenceNumber collects
                                // every consecutive AB12 record. With IncidentNumber "0001" it
                                // collects records only while the incident stays 0001.
                                if (tmpCommonObject.IncidentNumber.Trim().ToUpper() != commonObject.IncidentNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.IncidentNumber.Trim()))
                                {
                                    matchIsFound = false;
                                    // This break leaves only the switch. The while loop ends
                                    // because matchIsFound is now false.
                                    break;
                                }

                                // SequenceNumber follows the same rule: blank in the seed matches
                                // any value, and non-blank stops at the first difference.
                                if (tmpCommonObject.SequenceNumber.Trim().ToUpper() != commonObject.SequenceNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SequenceNumber.Trim()))
                                {
                                    matchIsFound = false;
                                    break;
                                }

                                // The file buffer still holds the record just compared, so the
                                // copy added here is that record.
                                returnValues.Add(GetRecordData());
                            }
                            else
                            {
                                matchIsFound = false;
                            }

                            break;
                        case -1:
                            returnValues.Add(GetRecordData());

                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // This runs even after a mismatch has ended the scan, so the file is left one
                // record past the last one examined. The -1 path started with GetFirst on key 0,
                // so it steps on key 0 to stay in that order.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return returnValues;
        }

        /// <summary>
        ///     Retrieves the next record from the current key position in the DAT file.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus GetNext(ref IbrLvl5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the previous record from the current key position in the DAT file.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus GetPrevious(ref IbrLvl5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the record located at the address (shortcut) specified in the <paramref name="commonObject" />.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        /// <remarks>
        ///     Note, this is essentially a shortcut to <see cref="Btrieve.GetDirect" />.
        /// </remarks>
        public BtrStatus GoToBookMark(ref IbrLvl5 commonObject)
        {
            // The position comes only from the bookmark and key stored on the file. Nothing from
            // commonObject is sent.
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

            // Without a bookmark, commonObject is left untouched, unlike a failed GetDirect, which
            // clears it.
            _btrStatus = BtrStatus.InvalidBookmark;
            return _btrStatus;
        }

        /// <summary>
        ///     Retrieves the first record from the DAT file using operation code 33.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus StepFirst(ref IbrLvl5 commonObject)
        {
            // Step operations take no key, so the default key number passed along is never used.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        ///     Retrieves the last record from the DAT file using operation code 34.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus StepLast(ref IbrLvl5 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        ///     Retrieves the next record from the DAT file using operation code 24.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus StepNext(ref IbrLvl5 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        ///     Retrieves the previous record from the DAT file using operation code 35.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus StepPrevious(ref IbrLvl5 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        ///     Gets the data from the DAT file.
        /// </summary>
        /// <returns>The data from the DAT file.</returns>
        private IbrLvl5 GetRecordData()
        {
            // The record comes from the file's current buffer, so this must run right after a
            // successful read and before the next operation replaces that buffer.
            var commonObject = new IbrLvl5();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        ///     Performs the specified Btrieve operation.
        /// </summary>
        /// <param name="operation">The Btrieve operation to perform.</param>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>The status of the operation (performed by DostrieveAPI).</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrLvl5 commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded before every operation so the keyed lookups search by
            // the key fields the caller set. The step operations receive no key number.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Only the thirteen codes below are handled. An unlisted code makes no file call and
            // leaves _btrStatus as the previous operation set it, so private callers must pass one
            // of these.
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

            // On success the caller's object receives the record the file returned. On any failure
            // it is cleared, so after a miss it never keeps its old search values. Every public
            // Get, Exists and Step method inherits this, and callers that need their input
            // afterwards must copy it first.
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

        /// <summary>
        ///     Deletes a record by a simulated complete key value match.
        /// </summary>
        /// <remarks>
        ///     This method returns true if the specified record already exists in the DAT file and is successfully deleted.
        ///     Otherwise, false is returned.
        ///     <para>
        ///         If this method fails, use the '<see cref="_BaseDALC.BtrieveStatus" />' property to determine the error
        ///         condition.
        ///     </para>
        ///     <notestitle>Alternative to using '<see cref="Delete" />':</notestitle>
        ///     <noteblock>
        ///         <alternatives>
        ///             <list type="bullet">
        ///                 <item>
        ///                     <see cref="_BaseDALC.DeleteLast" />
        ///                 </item>
        ///             </list>
        ///         </alternatives>
        ///     </noteblock>
        /// </remarks>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>
        ///     True if this method returns true if the specified record already exists in the DAT file and is successfully deleted.
        ///     Otherwise, false is returned.
        /// </returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="RecordExistsException">The specified record already exists in the DAT file.</exception>
        /// <exception cref="RecordNotFoundException">The specified record does not exist in the DAT file.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public bool Delete(IbrLvl5 commonObject, short keyNumber = 0)
        {
            // Exists performs a GetEqual, which positions the file on the matching record before
            // DeleteLast runs, so keep the two calls adjacent. The lookup works on the object the
            // caller passed, so that object is overwritten with the stored record on a hit and
            // cleared on a miss.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }

                // A failed delete and a missing record both return false. _btrStatus holds the
                // status of whichever call failed.
                return false;
            }

            return false;
        }

        /// <summary>
        ///     Inserts a new record into the DAT file.
        /// </summary>
        /// <remarks>
        ///     <para>If this method fails, use the '<see cref="_BaseDALC.BtrieveStatus" />' property to determine the error condition.</para>
        ///     <notestitle>Alternative to using '<see cref="Insert" />':</notestitle>
        ///     <noteblock>
        ///         <alternatives>
        ///             <list type="bullet">
        ///                 <item>
        ///                     <see cref="_BaseDALC.Save(CommonObject, short, BtrOpCode)" />
        ///                 </item>
        ///             </list>
        ///         </alternatives>
        ///     </noteblock>
        /// </remarks>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="RecordExistsException">The specified record already exists in the DAT file.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus Insert(ref IbrLvl5 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // On failure commonObject is left as passed, so the same values can be submitted
            // again.
            if (_btrStatus == BtrStatus.Success)
            {
                // we have to update the common object record because timestamping is now enabled thus changing it
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        ///     Inserts a new record into the DAT file or updates an existing record.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>True if the insert or update is sucessful; False otherwise.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public bool InsertOrUpdate(IbrLvl5 commonObject, short keyNumber = 0)
        {
            // The caller's values are copied into a separate object before Exists runs. Exists
            // overwrites commonObject with the stored record on a hit and clears it on a miss, so
            // without the copy the update or insert would write back the old record or an empty
            // one.
            var recordObj = new IbrLvl5();
            recordObj.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Exists leaves the file positioned on the matched record, and Update writes to
                // the current position, so nothing may run between the two calls. The buffer
                // returned by the save goes into recordObj only. The caller's object still holds
                // whatever Exists left in it.
                return Update(ref recordObj) == BtrStatus.Success;
            }

            return Insert(ref recordObj) == BtrStatus.Success;
        }

        /// <summary>
        ///     Updates an existing record in the DAT file using Multi file locking.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="RecordNotFoundException">The specified record does not exist in the DAT file.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus SaveAndLockMulti(IbrLvl5 commonObject, short keyNumber = 0)
        {
            // Whether this updates or inserts depends on the status of the previous operation on
            // this instance, as described in Save. Only an insert is followed by a multi lock. An
            // update is not locked here.
            return Save(commonObject, keyNumber, BtrOpCode.GetWithMultiLock);
        }

        /// <summary>
        ///     Updates an existing record or inserts a new record into the DAT file depending on whether or not a matching record
        ///     already exists.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="RecordNotFoundException">The specified record does not exist in the DAT file.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus SaveAndLockSingle(IbrLvl5 commonObject, short keyNumber = 0)
        {
            // Whether this updates or inserts depends on the status of the previous operation on
            // this instance. Only an insert is followed by a single lock.
            return Save(commonObject, keyNumber, BtrOpCode.GetWithSingleLock);
        }

        /// <summary>
        ///     Updates an existing record in the DAT file.
        /// </summary>
        /// <remarks>
        ///     The '<see cref="CommonObject.KeyNumber" />' is ignored for this method, the updated key is based on the current
        ///     file position.
        ///     <para>
        ///         If this method fails, use the '<see cref="_BaseDALC.BtrieveStatus" />' property to determine the error
        ///         condition.
        ///     </para>
        ///     <notestitle>Alternative to using '<see cref="Update" />':</notestitle>
        ///     <noteblock>
        ///         <alternatives>
        ///             <list type="bullet">
        ///                 <item>
        ///                     <see cref="_BaseDALC.Save(CommonObject, short, BtrOpCode)" />
        ///                 </item>
        ///             </list>
        ///         </alternatives>
        ///     </noteblock>
        /// </remarks>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="RecordNotFoundException">The specified record does not exist in the DAT file.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public BtrStatus Update(ref IbrLvl5 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The write goes to the current file position, so a successful read or lock of this
            // record must come first. On failure commonObject keeps the values the caller passed.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                // we have to update the common object record because timestamping is now enabled thus changing it
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        ///     Updates an existing record within the DAT file or inserts a new record into the DAT file if there is no match.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <param name="lockType">
        ///     The type of lock to use when performing this operation: <see langword="null" />,
        ///     <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GetWithSingleLock" />,
        ///     <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GetWithMultiLock" />
        /// </param>
        /// <returns>The results of the operation.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">The specified <paramref name="lockType" /> is not a valid setting.</exception>
        private BtrStatus Save(IbrLvl5 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // A little bit of data validation.  Bad things happen if a bad lock type
            // is passed in (such as an update operation operation code).
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetWithSingleLock && lockType != BtrOpCode.GetWithMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // The caller's values are loaded before branching so that both the update and the
            // insert write them. The update branch does not copy the saved buffer back into
            // commonObject. After an insert, only a following lock does that.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The branch is chosen only by the status that the last operation on this instance
            // left in _btrStatus. No lookup happens here. A successful lock or read of this record
            // just before the call makes this an update of the current position. A failed prior
            // operation makes it an insert. Call this directly after the lookup or lock for the
            // same record, because a successful read of some other record in between would send
            // the update to that record's position.
            if (_btrStatus == BtrStatus.Success)
            {
                // Its already locked, simply update it.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // With lockType -1 no case matches, and the inserted record stays unlocked.
                    switch (lockType)
                    {
                        case BtrOpCode.GetWithSingleLock:
                            // The lock reloads the record from commonObject, which still holds the
                            // caller's values rather than the buffer returned by the insert, so
                            // its key fields must identify the record just inserted. The lock's
                            // status replaces the insert status that Save returns. A
                            // RecordLockedException from the lock leaves the inserted record in
                            // place.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetWithMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        ///     Performs a Btrieve Get with an Lock Multi operation on the specified record within the DAT file specified by
        ///     the
        ///     <paramref name="commonObject" />.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>True if the operation was successful; False otherwise.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="RecordNotFoundException">The specified record does not exist in the DAT file.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public bool LockMultiRecord(ref IbrLvl5 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, whereas the Get methods clear the
            // object on failure. The copy happens before the locked check, so commonObject
            // reflects the file buffer even when RecordLockedException is thrown.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A locked record raises an exception rather than returning false. False covers every
            // other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        ///     Performs a Btrieve Get with an Lock Single operation on the specified record within the DAT file specified by
        ///     the
        ///     <paramref name="commonObject" />.
        /// </summary>
        /// <param name="commonObject">An object that encapsulates data within the data file.</param>
        /// <param name="keyNumber">The Btrieve key number of the field within the DAT file.</param>
        /// <returns>True if the operation was successful; False otherwise.</returns>
        /// <exception cref="BtrieveFileNotOpenException">The specified data file has not been opened.</exception>
        /// <exception cref="RecordNotFoundException">The specified record does not exist in the DAT file.</exception>
        /// <exception cref="ArgumentNullException">The property of the specified <paramref name="commonObject" /> was set to null.</exception>
        public bool LockSingleRecord(ref IbrLvl5 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Same order as LockMultiRecord: the buffer is copied back regardless of status and
            // before the locked check.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }
    }
}
