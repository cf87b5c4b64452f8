using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Object for managing records for the MLogSYSA file.
    /// </summary>
    public class MLogSYSADALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Constructor for the MLogSYSADALC class.
        /// </summary>
        public MLogSYSADALC()
            : base()
        {
            // Intentionally left blank
        }

        /// <summary>
        /// Constructor for the MLogSYSADALC class.
        /// </summary>
        /// <param name="datFileName">The datFileName to open.</param>
        /// <param name="userId">The UserId to assign for record locking information.</param>
        /// <param name="enableTimestamp">Specifies whether timestamps should be added to changed records.</param>
        /// <param name="accessMode">The access mode for file access.</param>
        /// <param name="cacheTimeout">The number of seconds a file can remain open before it is cleaned up.</param>
        /// <param name="systemId">The SystemId to assign for record locking information.</param>
        /// <exception cref="FileNotFoundException">Thrown if Status == FileNotFound</exception>
        /// <exception cref="IOException">Thrown if Status != Success</exception>
        public MLogSYSADALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile leaves its result in _btrStatus, which the switch reads.
            // FileNotFoundException derives from IOException, so a caller catching IOException
            // handles both failures.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    // All is good, intentionally left blank
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
       
        #endregion

        #region Open/Close

        /// <summary>
        /// Opens the DAT file using the specified access mode.
        /// </summary>
        /// <param name="datFileName">The DAT file name to open.</param>
        /// <param name="accessMode">The access mode for the file. One of the BtrFileMode possible values.</param>
        /// <param name="cacheTimeout">The number of seconds a file can remain open before it is cleaned up.</param>
        /// <param name="enableTimestamp">Specifies whether timestamps should be added to changed records.</param>
        /// <param name="userId">The UserId to assign for record locking information.</param>
        /// <param name="systemId">The SystemId to assign for record locking information.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The eight trailing -1 arguments go to the base overload as they stand. The status is
            // kept in _btrStatus as well as returned so the constructor can inspect it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }
       
        #endregion

        #region Retrieval Methods

        /// <summary>
        /// Determines if the MLogSYSA object already exists within the DAT file.
        /// </summary>
        /// <param name="keyNumber">The key number for the file index to use as the retrieval key.</param>
        /// <returns>True if the record could be found; otherwise false.</returns>
        /// <param name="commonObject">The MLogSYSA object being used to lookup the DAT record.</param>
        public bool Exists(ref MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            // Exists is a full read, not just a test. On a hit it overwrites commonObject with the
            // stored record and positions the file there; on a miss it clears commonObject. Delete
            // and InsertOrUpdate rely on both effects.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the MLogSYSA object (DAT record) matching the key specified.
        /// </summary>
        /// <param name="keyNumber">The key number for the file index to use as the retrieval key.</param>
        /// <param name="commonObject">The MLogSYSA object being used to lookup the DAT record.</param>
        /// <returns>True if the record could be found; otherwise false.</returns>
        public bool Get(ref MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            // Only Success counts as found. Every other status, including errors other than a
            // missing key, returns false, and the exact status stays in _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Retrieves the MLogSYSA object (DAT record) matching the key specified by the caller.
        /// </summary>
        /// <param name="keyNumber">The key number for the file index to use as the retrieval key.</param>
        /// <param name="commonObject">The object to be populated with the DAT file record.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public BtrStatus GetEqual(ref MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first MLogSYSA object (DAT record) based on the key specified by the caller.
        /// </summary>
        /// <param name="keyNumber">The key number for the file index to use as the retrieval key.</param>
        /// <param name="commonObject">The object to be populated with the DAT file record.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public BtrStatus GetFirst(ref MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the MLogSYSA object (DAT record) greater than the key specified by the caller.
        /// </summary>
        /// <param name="keyNumber">The key number for the file index to use as the retrieval key.</param>
        /// <param name="commonObject">The object to be populated with the DAT file record.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public BtrStatus GetGreater(ref MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the MLogSYSA object (DAT record) greater than or equal to the key specified by the caller.
        /// </summary>
        /// <param name="keyNumber">The key number for the file index to use as the retrieval key.</param>
        /// <param name="commonObject">The object to be populated with the DAT file record.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last MLogSYSA object (DAT record) based on the key specified by the caller.
        /// </summary>
        /// <param name="keyNumber">The key number for the file index to use as the retrieval key.</param>
        /// <param name="commonObject">The object to be populated with the DAT file record.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public BtrStatus GetLast(ref MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the MLogSYSA object (DAT record) less than the key specified by the caller.
        /// </summary>
        /// <param name="keyNumber">The key number for the file index to use as the retrieval key.</param>
        /// <param name="commonObject">The object to be populated with the DAT file record.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public BtrStatus GetLess(ref MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the MLogSYSA object (DAT record) less than or equal to the key specified by the caller.
        /// </summary>
        /// <param name="keyNumber">The key number for the file index to use as the retrieval key.</param>
        /// <param name="commonObject">The object to be populated with the DAT file record.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public BtrStatus GetLessOrEqual(ref MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a List of MLogSYSA objects (DAT records).
        /// </summary>
        /// <param name="commonObject">The MLogSYSA object being used to lookup the DAT record.</param>
        /// <param name="keyNumber">The key number for the file index to use as the retrieval key. -1 means return all records in file.</param>
        /// <returns>A List of the matching MLogSYSA objects.</returns>
        public List<MLogSYSA> GetList(MLogSYSA commonObject, Int16 keyNumber)
        {
            // -1 asks for a walk of the whole file without a key number, and anything lower is
            // rejected before any file access. The check runs before the null check, so a bad key
            // number is reported even when commonObject is null.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<MLogSYSA> list = new List<MLogSYSA>();
            Boolean addRec = true;
            if (keyNumber == -1)
            {
                // Without a key number, commonObject is never read and may be null, and every
                // record reached by GetFirst and GetNext is returned.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The search object's buffer supplies the starting value for GetGreaterOrEqual, so
                // the walk begins at the first record not below it on that key.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // Each pass compares the record just read against the search object and stops at the
            // first record that fails. Records are never skipped and resumed, so only an unbroken
            // run in key order is returned.
            while (_btrStatus == BtrStatus.Success && addRec == true)
            {
                // dataRec is only read for the comparisons below. The object added to the list
                // comes from GetRecordData.
                using (MLogSYSA dataRec = new MLogSYSA())
                {
                    dataRec.tRecBuffer = _datFile.Record.ValueRaw;
                    // Fields are compared trimmed and upper-cased, so "ab " matches "AB". For keys
                    // 0 to 3, MsgServerID must always match, and every other compared field left
                    // blank in commonObject acts as a wildcard. For example, with MsgServerID "S1"
                    // and only MsgLogDate filled in, key 0 returns the consecutive S1 records for
                    // that date whatever their time, instance or sequence.
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;
                        case 0:
                            if (dataRec.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
                            {
                                if (dataRec.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    addRec = false;
                                    // This break leaves the switch, not the loop. The loop ends
                                    // when the while condition sees addRec false, after the
                                    // GetNext below has already moved the position one record past
                                    // the last match.
                                    break;
                                }
                                if (dataRec.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                if (dataRec.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Instance.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                if (dataRec.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else { addRec = false; }
                            break;
                        case 1:
                            if (dataRec.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
                            {
                                if (dataRec.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                if (dataRec.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                if (dataRec.PersonnelID.Trim().ToUpper() != commonObject.PersonnelID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.PersonnelID.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                if (dataRec.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Instance.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                if (dataRec.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else { addRec = false; }
                            break;
                        case 2:
                            if (dataRec.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
                            {
                                if (dataRec.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                if (dataRec.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                if (dataRec.DeviceIDFrom.Trim().ToUpper() != commonObject.DeviceIDFrom.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DeviceIDFrom.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                if (dataRec.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Instance.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                if (dataRec.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else { addRec = false; }
                            break;
                        case 3:
                            if (dataRec.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
                            {
                                if (dataRec.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                if (dataRec.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                if (dataRec.MessageType.Trim().ToUpper() != commonObject.MessageType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MessageType.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                if (dataRec.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Instance.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                if (dataRec.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    addRec = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else { addRec = false; }
                            break;
                        case 4:
                            // Key 4 matches on AutoIncID alone, with no wildcard, and no other
                            // field of commonObject is consulted.
                            if (dataRec.AutoIncID.Trim().ToUpper() == commonObject.AutoIncID.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else { addRec = false; }
                            break;
                        // An unsupported key number is detected only once a record has been read.
                        // If the initial positioning fails, the loop never runs and an empty list
                        // is returned instead of an exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The step uses the same key number as the initial positioning, so the walk
                // follows that index.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            // An empty file, or no record at or above the search key, yields an empty list, never
            // null.
            return list;
        }

        /// <summary>
        /// Retrieves the next MLogSYSA object (DAT record) based on the key specified by the caller.
        /// </summary>
        /// <param name="keyNumber">The key number for the file index to use as the retrieval key.</param>
        /// <param name="commonObject">The object to be populated with the DAT file record.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public BtrStatus GetNext(ref MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            // This continues from the position left by an earlier read, stepping along the key
            // number given.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the previous MLogSYSA object (DAT record) based on the key specified by the caller.
        /// </summary>
        /// <param name="keyNumber">The key number for the file index to use as the retrieval key.</param>
        /// <param name="commonObject">The object to be populated with the DAT file record.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public BtrStatus GetPrevious(ref MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record from the position indicated by the Bookmark (if any).
        /// </summary>
        /// <param name="commonObject">The object to be populated with the DAT file record.</param>
        /// <returns>The result of the database operation.</returns>
        public BtrStatus GoToBookMark(ref MLogSYSA commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // GetDirect returns to the bookmarked position on the key stored with the
                // bookmark, not on a key chosen by the caller.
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
            // With no bookmark set, PositioningError is returned without any file access. The
            // caller's object is left untouched, unlike after a failed read.
            _btrStatus = BtrStatus.PositioningError;
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the MLogSYSA object (DAT record) at the first physical position in the DAT File.
        /// </summary>
        /// <param name="commonObject">The object to be populated with the DAT file record.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public new BtrStatus StepFirst(ref MLogSYSA commonObject)
        {
            // Step operations follow physical order, which need not match any key order. These
            // methods use new, so they hide the base members of the same name rather than
            // overriding them, and calls through a _BaseDALC reference reach the base versions.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Retrieves the MLogSYSA object (DAT record) at the last physical position in the DAT File.
        /// </summary>
        /// <param name="commonObject">The object to be populated with the DAT file record.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public new BtrStatus StepLast(ref MLogSYSA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Retrieves the MLogSYSA object (DAT record) at the next physical position in the DAT File.
        /// </summary>
        /// <param name="commonObject">The object to be populated with the DAT file record.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public new BtrStatus StepNext(ref MLogSYSA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Retrieves the MLogSYSA object (DAT record) at the previous physical position in the DAT File.
        /// </summary>
        /// <param name="commonObject">The object to be populated with the DAT file record.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public new BtrStatus StepPrevious(ref MLogSYSA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #region Support methods
        /// <summary>
        /// Retrieves the MLogSYSA object (DAT record) from the database file.
        /// </summary>
        /// <returns>An MLogSYSA object representing the current record.</returns>
        private MLogSYSA GetRecordData()
        {
            MLogSYSA commonObject = new MLogSYSA();
            {
                // This builds a new object from the record buffer as it stands after the latest
                // read.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                return commonObject;
            }
        }

        /// <summary>
        /// Executes the specified operation using the specified key number, returning the MLogSYSA object (DAT record) if its found.
        /// </summary>
        /// <param name="operation">The operation to be performed.</param>
        /// <param name="commonObject">The object being used to lookup the DAT record. Returns with the values of the DAT record.</param>
        /// <param name="keyNumber">The key number to be used.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            // move the data from the commonObject to the DAT's "Value" buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The keyed reads find their search value in the buffer loaded above, which is why it
            // is loaded before every operation. The step operations take no key number.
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
            // A failed read clears the caller's object rather than leaving its search values in
            // place. A caller that retries with the same object must set the key fields again.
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
        #endregion

        #endregion

        #region Manipulation Methods

        /// <summary>
        /// Deletes the MLogSYSA object from the database file.  
        /// </summary>
        /// <param name="commonObject">The object to be deleted.</param>
        /// <param name="keyNumber">The key number to use for obtaining the database record.</param>
        /// <returns>True if the object was successfully deleted from the database; otherwise false.</returns>
        public Boolean Delete(MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            // Exists performs GetEqual, which positions on the matching record before DeleteLast
            // runs. On a miss Exists clears the fields of commonObject, and since the caller holds
            // the same object, the caller sees it cleared.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                else
                {
                    // Intentionally left blank - retain original _btrStatus
                }
            }
            // After a miss _btrStatus holds the GetEqual status; after a failed delete it holds
            // the delete status.
            return false;
        }

        /// <summary>
        /// Inserts the values in the given MLogSYSA object as a record in the DAT file.
        /// </summary>
        /// <param name="commonObject">The MLogSYSA object to be stored in the DAT file.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public BtrStatus Insert(ref MLogSYSA commonObject)
        {
            // move the data from the commonObject to the DAT's "Value" buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // On success the buffer is read back, so anything set in the record during the insert
            // reaches the caller. On failure the caller's object keeps the values it was given,
            // unlike a failed read, which clears it.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Updates the record in the database with the values from the MLogSYSABO, or inserts the record if it doesn't already exist.
        /// </summary>
        /// <param name="commonObject">The MLogSYSA object to be updated or inserted.</param>
        /// <param name="keyNumber">The key number to use for obtaining a DAT record</param>
        /// <returns>True if the operation was successful; otherwise false.</returns>
        public Boolean InsertOrUpdate(MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            // The caller's values are copied out first because Exists overwrites commonObject with
            // the stored record on a hit and clears it on a miss. Without the copy, the update
            // would write back what is already stored and the insert would write an empty record.
            MLogSYSA tempComObject = new MLogSYSA();
            tempComObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the current position, which the successful GetEqual inside Exists
                // has just set on the matching record.
                return (Update(ref tempComObject) == BtrStatus.Success);
            }
            return (Insert(ref tempComObject) == BtrStatus.Success);
        }

        /// <summary>
        /// Saves the specified MLogSYSA object and locks the DAT file record with a multiple-record lock.
        /// </summary>
        /// <param name="commonObject">The MLogSYSA object to be saved to the DAT file.</param>
        /// <param name="keyNumber">The key number to use for acquiring the DAT file record for Update.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public BtrStatus SaveAndLockMulti(MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreateLockMulti);
        }

        /// <summary>
        /// Saves the specified MLogSYSA object and locks the DAT file record with a single-record lock.
        /// </summary>
        /// <param name="commonObject">The MLogSYSA object to be saved to the DAT file.</param>
        /// <param name="keyNumber">The key number to use for acquiring the DAT file record for Update.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public BtrStatus SaveAndLockSingle(MLogSYSA commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreateLockSingle);
        }

        /// <summary>
        /// Updates the DAT record the current record position with the values in the MLogSYSA object.
        /// </summary>
        /// <param name="commonObject">The source of the DAT record values to be used for the update.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        public BtrStatus Update(ref MLogSYSA commonObject)
        {
            // move the data from the commonObject to the DAT's "Value" buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This writes over the record at the current position, so a keyed read or lock of the
            // target record must come first.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #region Support Methods

        /// <summary>
        /// Updates the current record if the last operation was successful; otherwise inserts the given object as a new record.
        /// </summary>
        /// <param name="commonObject">The commonObject to be written to the DAT file.</param>
        /// <param name="keyNumber">The key number to use for acquiring the DAT file record for Update.</param>
        /// <param name="lockType">The Enumerations.BtrOpCode value indicating how to lock the DAT record after the Insert operation.  -1 for no lock, Enumerations.BtrOpCode.CreateLockSingle, or Enumerations.BtrOpCode.CreateLockMulti.</param>
        /// <returns>The Enumerations.BtrStatus code resulting from the database operation.</returns>
        private BtrStatus Save(MLogSYSA commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None is the "no lock" value. Any code other than it and the two
            // create-lock codes is rejected before the record buffer is touched.
            if(lockType != BtrOpCode.None && lockType != BtrOpCode.CreateLockSingle && lockType != BtrOpCode.CreateLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests only on the status left by whatever
            // operation last ran on this object. The caller must therefore position on the record
            // with a keyed read immediately beforehand. Any other call in between, including one
            // that fails, changes which branch runs. A success here updates the record at the
            // current position.
            if (_btrStatus == BtrStatus.Success)
            {
                // Last operation was successful - update instead of insert
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Last operation failed - try to add it as a new record
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // A lock is taken only after an insert, never after an update. The lock call
                    // overwrites _btrStatus, so the method then returns the lock's status rather
                    // than the insert's. A RecordLockedException thrown from it leaves the new
                    // record already inserted.
                    switch (lockType)
                    {
                        case BtrOpCode.CreateLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.CreateLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks the MLogSYSA object in the database file with a multiple-record lock.
        /// </summary>
        /// <param name="commonObject">The object to be locked.</param>
        /// <param name="keyNumber">The key number to use for obtaining the database record.</param>
        /// <returns>True if the object was successfully locked in the database; otherwise false.</returns>
        /// <exception cref="RecordLockedException">Thrown if the record or file is already in use.</exception>
        public Boolean LockMultiRecord(ref MLogSYSA commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so after a failure the caller's
            // object holds whatever the lock call left in the record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // RecordWasLocked is checked before the status is returned. The in-use case surfaces
            // as an exception, while other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks the MLogSYSA object in the database file with a single-record lock.
        /// </summary>
        /// <param name="commonObject">The object to be locked.</param>
        /// <param name="keyNumber">The key number to use for obtaining the database record.</param>
        /// <returns>True if the object was successfully locked in the database; otherwise false.</returns>
        /// <exception cref="RecordLockedException">Thrown if the record or file is already in use.</exception>
        public Boolean LockSingleRecord(ref MLogSYSA commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // As with the multiple-record lock, the in-use case throws and other failures return
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.Success);
        }

        #endregion

        #endregion
    }
}
