using System;
using System.IO;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
#pragma warning disable 1591

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Wraps one open file as _datFile and keeps the status of the latest operation in _btrStatus.
    /// Every public method moves record data between a Mlogimod's tRecBuffer and the file buffer.
    /// All methods share one file position, so Delete, Update, Save and the Next, Previous and Step
    /// methods depend on whatever call ran just before them.
    /// </summary>
    public class MlogimodDALC: _BaseDALC
    {
        #region "Constructors and Destructors"

        /// <summary>
        /// Opens nothing. OpenFile must be called and its status checked before any other method is
        /// used.
        /// </summary>
        public MlogimodDALC()
        {
        }

        /// <param name="datFileName">This is the full path to the file to open on disk.</param>
        public MlogimodDALC(string datFileName, string userId = " ", bool enableTimestamp = true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Normal,int cacheTimeout =-1, string systemId = " ")
        {
            // A failed open throws instead of returning a status, so no instance made here exists
            // with a failed open. FileNotFoundError gets its own exception type carrying the path.
            // Any other status is named in the IOException message.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.NoError:
                    //Do nothing, file was opened.
                    break;
                case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.FileNotFoundError:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned, so the constructor's switch
            // and Save's update-or-insert test both see it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #region "Basic DAL methods"

        /// <summary>
        /// Returns true if the MlogimodRecord identifier can be found in the data store.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The relative index number of the key or identifier to use during the search.</param>
        /// <returns>True when record found False otherwise.</returns>
        /// <remarks>This method does not take a lock on a record, and therefore may not have access to an edited record when it is being searched.</remarks> 
        public Boolean Exists(ref Mlogimod commonObject, Int16 keyNumber = 0)
        {
            // Exists is a full GetEqual and shares its side effects: commonObject is overwritten
            // with the stored record on a hit and cleared on a miss.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Initializes a record and returns a value indicating whether a matching record was found. Searches based on the identifier specified in the identifier argument.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The relative index number of the key or identifier to use during the search.</param>
        /// <returns>True when record found False otherwise.</returns>
        /// <remarks>This method does not take a lock on a record, and therefore may not have access to an edited record when it is being searched.</remarks> 
        public Boolean Get(ref Mlogimod commonObject, Int16 keyNumber = 0)
        {
            // True only for NoError. A miss and a file error both give false; _btrStatus holds
            // which one it was.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Initializes the MlogimodRecord associated with the methods in the Mlogimod class according to the identifier specified. Searches based on the identifier specified in the Index argument.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The relative index number of the key or identifier to use during the search.</param>
        /// <returns>BtrStatus value</returns>
        /// <remarks>This method does not take a lock on a record, and therefore may not have access to an edited record when it is being searched.</remarks> 
        public BtrStatus GetEqual(ref Mlogimod commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Initializes the Mlogimod record to the first record in the data store.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The key to used during the get first operation. default value = 0</param>
        /// <returns>BtrStatus value</returns>
        /// <remarks>This method does not take a lock on a record, and therefore may not have access to an edited record when it is being searched.</remarks> 
        public BtrStatus GetFirst(ref Mlogimod commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Initializes the Mlogimod record to the location in the data store that is greater than the identifier specified.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The relative index number of the key or identifier to use during the search.</param>
        /// <returns>BtrStatus value</returns>
        /// <remarks>This method does not take a lock on a record, and therefore may not have access to an edited record when it is being searched.</remarks> 
        public BtrStatus GetGreater(ref Mlogimod commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Initializes the Mlogimod record to the location in the data store that is greater or equal to the identifier specified.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The relative index number of the key or identifier to use during the search.</param>
        /// <returns>BtrStatus value</returns>
        /// <remarks>This method does not take a lock on a record, and therefore may not have access to an edited record when it is being searched.</remarks> 
        public BtrStatus GetGreaterOrEqual(ref Mlogimod commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Initializes the Mlogimod record to the last reocord in the data store.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The relative index number of the key or identifier to use during the search.</param>
        /// <returns>BtrStatus value</returns>
        /// <remarks>This method does not take a lock on a record, and therefore may not have access to an edited record when it is being searched.</remarks> 
        public BtrStatus GetLast(ref Mlogimod commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Initializes the Mlogimod record to the location in the data store that is less than the identifier specified.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The relative index number of the key or identifier to use during the search.</param>
        /// <returns>Btrieve status code</returns>
        /// <remarks>This method does not take a lock on a record, and therefore may not have access to an edited record when it is being searched.</remarks> 
        public BtrStatus GetLess(ref Mlogimod commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Initializes the Mlogimod record to the location in the data store that is less or equal to the identifier specified.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The relative index number of the key or identifier to use during the search.</param>
        /// <returns>BtrStatus value</returns>
        /// <remarks>This method does not take a lock on a record, and therefore may not have access to an edited record when it is being searched.</remarks> 
        public BtrStatus GetLessOrEqual(ref Mlogimod commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a list of Mlogimod records based on the provided key and applicable commonObject properties.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The relative index number of the key or identifier to use during the search; pass -1 to ignore contents of common object properties.</param>
        /// <returns>A list of common objects.</returns>
        public List<Mlogimod> GetList(Mlogimod commonObject, Int16 keyNumber)
        {
            // -1 means no filter; 0 to 4 select a key with its own field checks. Values below -1
            // fail here before any file access.
            if (keyNumber < -1)
            {
                throw new System.ArgumentOutOfRangeException("keyNumber");
            }

            List<Mlogimod> returnValue = new List<Mlogimod>();
            bool bLoadData = true;
            // With -1 the whole file is read in key 0 order from the first record. commonObject is
            // neither read nor checked for null on this path.
            if (keyNumber == -1) //Ignore common object properties.
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new System.ArgumentNullException("commonObject");
                }
                // Seeding the file buffer from commonObject lets the seek start at the filter's
                // key value. Records ordered before it are never visited, even if they would pass
                // the field checks.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // Walks forward on the same key from the seek point. A record that fails the filter
            // ends the whole walk rather than being skipped, so the result is the unbroken run of
            // matching records that follows the seek position in key order.
            while(_btrStatus == BtrStatus.NoError && bLoadData)
            {
                using (Mlogimod co = new Mlogimod())
                {
                    // co is read only for the comparisons. The entry added to the list is built
                    // separately from the same file buffer by GetRecordData.
                    co.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1: //Ignore common object properties.
                            returnValue.Add(GetRecordData());
                            break;
                        case 0:
                            // MsgServerID must always match; the later fields only narrow the
                            // result when the filter's value is non-blank. Comparison ignores
                            // surrounding spaces and case, so " ab " in the file matches "AB" in
                            // the filter. Example: filter MsgServerID "S1" with blank date, time,
                            // instance and seq returns every S1 record from the seek point until
                            // the first record of another server.
                            if (co.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
                            {
                                if (co.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && commonObject.MsgLogDate.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    // This break leaves the switch, not the while; the loop ends
                                    // through bLoadData on its next check.
                                    break;
                                }
                                if (co.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && commonObject.MsgLogTime.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                if (co.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper() && commonObject.Instance.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                if (co.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && commonObject.Seq.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                returnValue.Add(GetRecordData());
                            }
                            else
                            {
                                bLoadData = false;
                            }
                            break;
                        case 1:
                            if (co.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
                            {
                                if (co.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && commonObject.MsgLogDate.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                if (co.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && commonObject.MsgLogTime.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                if (co.PersonnelID.Trim().ToUpper() != commonObject.PersonnelID.Trim().ToUpper() && commonObject.PersonnelID.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                if (co.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper() && commonObject.Instance.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                if (co.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && commonObject.Seq.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                returnValue.Add(GetRecordData());
                            }
                            else
                            {
                                bLoadData = false;
                            }
                            break;
                        case 2:
                            if (co.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
                            {
                                if (co.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && commonObject.MsgLogDate.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                if (co.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && commonObject.MsgLogTime.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                if (co.DeviceIDFrom.Trim().ToUpper() != commonObject.DeviceIDFrom.Trim().ToUpper() && commonObject.DeviceIDFrom.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                if (co.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper() && commonObject.Instance.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                if (co.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && commonObject.Seq.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                returnValue.Add(GetRecordData());
                            }
                            else
                            {
                                bLoadData = false;
                            }
                            break;
                        case 3:
                            if (co.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
                            {
                                if (co.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && commonObject.MsgLogDate.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                if (co.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && commonObject.MsgLogTime.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                if (co.MessageType.Trim().ToUpper() != commonObject.MessageType.Trim().ToUpper() && commonObject.MessageType.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                if (co.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper() && commonObject.Instance.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                if (co.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && commonObject.Seq.Trim() != string.Empty)
                                {
                                    bLoadData = false;
                                    break;
                                }
                                returnValue.Add(GetRecordData());
                            }
                            else
                            {
                                bLoadData = false;
                            }
                            break;
                        case 4:
                            // Key 4 has no blank-means-any rule: AutoIncID is always compared, so
                            // a blank filter value matches only records whose AutoIncID is blank
                            // after trimming.
                            if (co.AutoIncID.Trim().ToUpper() == commonObject.AutoIncID.Trim().ToUpper())
                            {
                                returnValue.Add(GetRecordData());
                            }
                            else
                            {
                                bLoadData = false;
                            }
                            break;
                        // This throw is reached only when the seek on that key succeeded. If the
                        // seek returns any other status, an unknown key above 4 yields an empty
                        // list with no exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // This read still runs after bLoadData turns false. When the walk stops on a
                // mismatch, the file is left one record past it and _btrStatus reflects that extra
                // read.
                if (keyNumber == -1) //Ignore common object properties.
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Initializes the Mlogimod record to the location in the data store for the next record.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The relative index number of the key or identifier to use during the search.</param>
        /// <returns>BtrStatus value</returns>
        /// <remarks>This method does not take a lock on a record, and therefore may not have access to an edited record when it is being searched.</remarks> 
        public BtrStatus GetNext(ref Mlogimod commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Initializes the Mlogimod record to the location in the data store for the previous record.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The relative index number of the key or identifier to use during the search.</param>
        /// <returns>BtrStatus value</returns>
        /// <remarks>This method does not take a lock on a record, and therefore may not have access to an edited record when it is being searched.</remarks> 
        public BtrStatus GetPrevious(ref Mlogimod commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Initializes the disk buffer to the last successful record retrieved. Must have called an operation that has set the internal bookmark.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <returns>BtrStatus value</returns>
        /// <remarks>This method does not take a lock on a record, and therefore may not have access to an edited record when it is being searched.</remarks> 
        public BtrStatus GoToBookMark(ref Mlogimod commonObject)
        {
            // Without a bookmark no file call is made and commonObject keeps its contents.
            // PositionError is returned and also stored in _btrStatus.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                _btrStatus = QuaveVik.Zalvero.Common.Enumerations.BtrStatus.PositionError;
                return _btrStatus;
            }
        }

        //Step cannot use keys, use only get commands when using a key
        /// <summary>
        /// Returns the first record in the internal location cursor.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <returns>BtrStatus value</returns>
        /// <remarks>Step operations run even more quickly than Get operations because the internal location cursor does not have to be reset each time.
        /// However, you cannot switch from a Step operation to a Get operation without resetting the internal location cursor.
        /// For example, if you are stepping sequentially through the records in a file, you cannot use a Get operation without resetting the
        /// internal location cursor. For more information about using keys, refer to the Btrieve Programmer's Guide and Programmer's Reference.
        /// <para>in C++ the C Interface 3.x and 6.x</para></remarks> 
        public BtrStatus StepFirst(ref Mlogimod commonObject)
        {
            // The 0 has no effect, since the Step branches call the file without a key.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Returns the last record in the internal location cursor.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <returns>BtrStatus value</returns>
        /// <remarks>Step operations run even more quickly than Get operations because the internal location cursor does not have to be reset each time.
        /// However, you cannot switch from a Step operation to a Get operation without resetting the internal location cursor.
        /// For example, if you are stepping sequentially through the records in a file, you cannot use a Get operation without resetting the
        /// internal location cursor. For more information about using keys, refer to the Btrieve Programmer's Guide and Programmer's Reference.
        /// <para>in C++ the C Interface 3.x and 6.x</para></remarks> 
        public BtrStatus StepLast(ref Mlogimod commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Returns the next record in the internal location cursor.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <returns>BtrStatus value</returns>
        /// <remarks>Step operations run even more quickly than Get operations because the internal location cursor does not have to be reset each time.
        /// However, you cannot switch from a Step operation to a Get operation without resetting the internal location cursor.
        /// For example, if you are stepping sequentially through the records in a file, you cannot use a Get operation without resetting the
        /// internal location cursor. For more information about using keys, refer to the Btrieve Programmer's Guide and Programmer's Reference.
        /// <para>in C++ the C Interface 3.x and 6.x</para></remarks> 
        public BtrStatus StepNext(ref Mlogimod commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Returns the previous record in the internal location cursor.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <returns>BtrStatus value</returns>
        /// <remarks>Step operations run even more quickly than Get operations because the internal location cursor does not have to be reset each time.
        /// However, you cannot switch from a Step operation to a Get operation without resetting the internal location cursor.
        /// For example, if you are stepping sequentially through the records in a file, you cannot use a Get operation without resetting the
        /// internal location cursor. For more information about using keys, refer to the Btrieve Programmer's Guide and Programmer's Reference.
        /// <para>in C++ the C Interface 3.x and 6.x</para></remarks> 
        public BtrStatus StepPrevious(ref Mlogimod commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }
        /// <summary>
        /// Builds a list entry from the file buffer as it stands after the latest read.
        /// </summary>
        private Mlogimod GetRecordData()
        {
            Mlogimod commonObject = new Mlogimod();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Mlogimod commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer goes into the file buffer first, so the key fields the Get
            // operations search on come from commonObject. Step operations take no key, so
            // keyNumber is not passed to them.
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
            // On success commonObject receives the found record. On any failure it is cleared, so
            // after a miss the search values the caller set are gone and must be set again before
            // a retry.
            if (_btrStatus == BtrStatus.NoError)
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
        /// Deletes the Mlogimod record identified by the identifier specified.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The relative index number of the key or identifier to use in deleting the record.</param>
        /// <returns>True successful, False otherwise.</returns>
        public Boolean Delete(Mlogimod commonObject, Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast acts on the file position the GetEqual inside Exists has just set, so
                // no other call on _datFile may come between the two. False is returned both for a
                // missing record and for a failed delete; _btrStatus tells them apart.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Inserts a new Mlogimod record according to the values of all members in the call.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <returns>BtrStatus value</returns>
        /// <remarks>This method does not take a lock on a record, and therefore may not have access to an edited record when it is being searched.</remarks> 
        public BtrStatus Insert(ref Mlogimod commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // Unlike the get methods, a failed insert leaves commonObject as it was, so the caller
            // can inspect it or retry with the same values.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Performs an insert operation if no duplicate record is found, or an update operation if the record does exist in the data store.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The relative index number of the key or identifier to use in performing a search for a duplicate record.</param>
        /// <returns>True if a insert or update successful, False otherwise.</returns>
        public Boolean InsertOrUpdate(Mlogimod commonObject, Int16 keyNumber = 0)
        {
            // The caller's values are taken into commonObject1 before Exists runs, because Exists
            // writes into commonObject. That way Update and Insert write what the caller passed,
            // not the fetched or cleared buffer.
            Mlogimod commonObject1 = new Mlogimod();
            commonObject1.tRecBuffer = commonObject.tRecBuffer;
            // Exists does a GetEqual, which puts the file on the matching record for the Update
            // below. It also leaves the caller's own object holding the stored record on a hit, or
            // cleared on a miss, rather than the values it passed in.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref commonObject1) == BtrStatus.NoError;
            }
            else
            {
                return Insert(ref commonObject1) == BtrStatus.NoError;
            }
        }

        /// <summary>
        /// Performs an insert or update actions saving the record in a multi-user safe locking mode.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The key to be used when trying to locate existing records if the inserted fails.</param>
        /// <returns>Btrieve status code</returns>
        /// <remarks>This method will take a single record wait lock on the last record saved. If the file was opened with RetainCurrencyForUpdate property set to True, then consecutive saves will allow the lock to remain in place.</remarks>
        public BtrStatus SaveAndLockMulti(Mlogimod commonObject, Int16 keyNumber = 0)
        {
            // The lock is applied only when Save takes its insert path; an update returns
            // unlocked.
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiWait);
        }

        /// <summary>
        /// Performs an insert or update actions saving the record in a single-user safe locking mode.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The key to be used when trying to locate existing records if the inserted fails.</param>
        /// <returns>Btrieve status code</returns>
        /// <remarks>This method will take a single record wait lock on the last record saved. If the file was opened with RetainCurrencyForUpdate property set to True, then consecutive saves will allow the lock to remain in place.</remarks>
        public BtrStatus SaveAndLockSingle(Mlogimod commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleWait);
        }

        /// <summary>
        /// Updates the Mlogimod record according to the current disk buffer.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <returns>BtrStatus value</returns>
        /// <remarks>This method does not take a lock on a record, and therefore is not safe for multi-user access.</remarks> 
        public BtrStatus Update(ref Mlogimod commonObject)
        {
            // The record written is the one the file is currently positioned on, so a successful
            // get on this file must come first. InsertOrUpdate gets that position through Exists.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        private QuaveVik.Zalvero.Common.Enumerations.BtrStatus Save(Mlogimod commonObject, Int16 keyNumber = 0, BtrOpCode? lockType = null)
        {
            // Only the two wait-lock opcodes or null are accepted; null saves without locking.
            if (lockType != null && lockType != BtrOpCode.LockSingleWait && lockType != BtrOpCode.LockMultiWait)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;            
            // The choice between update and insert rests on the _btrStatus left by whatever
            // operation ran before Save, not on a search made here. After a successful get, the
            // record at the current position is overwritten. After any failure, including a miss
            // from Exists or GetEqual, a new record is inserted.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if(_btrStatus == BtrStatus.NoError)
                {
                    // A lock is taken only on the insert path; an update returns without locking.
                    // The lock call overwrites _btrStatus, so after a successful insert Save
                    // returns the lock's status rather than the insert's. A record held elsewhere
                    // surfaces as RecordLockedException rather than as a status.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Takes a multi-record wait lock on the current Mlogimod record associated with the commonObject.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The relative index number of the key or identifier to use in locating the record to lock.</param>
        /// <returns>True if lock successful, False otherwise.</returns>
        /// <remarks>This method needs to be followed up with an InsertRecord(), UpdateRecord(), or DeleteRecord() operation with no "gets" in between for correct operation.
        /// To properly release this lock you should update or insert the record with no modifications, or perform a ReleaseLock operation with no "gets" in between. When a commonObject is disposed
        /// while it has a locked record, it will attempt to release the record and all other locked records associated to avoid locked records on your data store and to avoid leaving the connections locked.</remarks>
        public Boolean LockMultiRecord(ref Mlogimod commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back even when the lock fails, and before the check below.
            // commonObject reflects the file buffer whether or not the lock was taken, including
            // when the exception is thrown.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held by another user is reported by exception, not by the return value;
            // false covers every other failing status.
            if (this.RecordWasLocked)
            {
                throw new QuaveVik.Zalvero.Common.DataAccess.RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }
        /// <summary>
        /// Takes a single record wait lock on the current Mlogimod record associated with the commonObject.
        /// </summary>
        /// <param name="commonObject">The common object instance containing the view for this record.</param>
        /// <param name="keyNumber">The relative index number of the key or identifier to use in locating the record to lock.</param>
        /// <returns>True if lock successful, False otherwise.</returns>
        /// <remarks>This method needs to be followed up with an InsertRecord(), UpdateRecord(), or DeleteRecord() operation with no "gets" in between for correct operation.
        /// To properly release this lock you should update or insert the record with no modifications, or perform a ReleaseLock operation with no "gets" in between. When a commonObject is disposed
        /// while it has a locked record, it will attempt to release the record and all other locked records associated to avoid locked records on your data store and to avoid leaving the connections locked.</remarks>
        public Boolean LockSingleRecord(ref Mlogimod commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Same rule as the multi-record lock: a held record throws, and false covers every
            // other failing status.
            if (this.RecordWasLocked)
            {
                throw new QuaveVik.Zalvero.Common.DataAccess.RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }
        #endregion
    }
}
