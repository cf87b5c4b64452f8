using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{

    /// <summary>
    /// This class handles the retrieval, updating, insertion and deletion of DEM LOS data within the database.
    /// </summary>
    public class DemLosDALC : _BaseDALC
    {

        #region Constructors

        /// <summary>
        /// This routine is used to create an instance of the <c ref="DemLosDALC" /> Class.
        /// </summary>
        public DemLosDALC()
            : base()
        {
        }

        /// <summary>
        /// This routine is used to create an instance of the <c ref="DemLosDALC" /> Class.
        /// </summary>
        /// <param name="datFileName">This should consist of the full path to the file to open including the file's name and extension.</param>
        /// <param name="userId">The userId opening the file.  This defaults to an empty string (Spaces).</param>
        /// <param name="accessMode">Optional BtrFileMode parameter.  This determines the mode in which the file should be opened.</param>
        /// <param name="cacheTimeout">Optional Integer parameter.  This specifies the message-cache timeout in days.  This value is ignored if the message-cache has already been started with a different timeout value.</param>
        /// <param name="enableTimestamp">Optional Boolean parameter.  determines whether or not the users optimistic locking timestamp is updated on insert and update operations.</param>
        /// <param name="systemId">The system ID of the system logging the change history</param>
        /// <remarks>
        /// The default action for this method will be to open the file with NORMAL mode.
        /// using enableTimestamp prevents users from being updated when an ED is updating data,
        /// or when logging data.  Personalize is not affected by the enableTimestamp property, and
        /// will always update the timestamp.
        /// The systemId parameter indicated the system ID of the system logging the change history.
        /// </remarks>
        public DemLosDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            //First open the specified file
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // This constructor either leaves an open file or throws, so callers need not check a
            // status. The parameterless constructor does not call OpenFile, so OpenFile must be
            // called on such an instance before any other method.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    //File opened ok, all is well...
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(string.Format(@"Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus));
            }
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// Opens the specified DAT files and stores the resulting file handle within the class.
        /// </summary>
        /// <param name="datFileName">A string.  Specifies the name of the Data file to open.  This should consist of the full path to the file to open, including the file's name and extension.</param>
        /// <param name="accessMode">Optional BtrFileMode parameter.  This determines the mode in which the file should be opened.</param>
        /// <param name="cacheTimeout">Optional Integer parameter.  This specifies the message-cache timeout in seconds.  This value is ignored if the message-cache has already been started with a different timeout value.</param>
        /// <param name="enableTimestamp">Optional Boolean parameter.  determines whether or not the users optimistic locking timestamp is updated on insert and update operations.  The default is true.</param>
        /// <param name="userId">The userId opening the file.  This defaults to an empty string (Spaces).</param>
        /// <param name="systemId">The system ID of the system logging the change history</param>
        /// <returns>A <c ref="BtrStatus" /> value.</returns>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            const int NAME_START = 456;
            const int SHORT_NAME_START = 464;
            const int POSITION_START = 468;
            const int TIMESTAMP_START = -1;
            const int DATE_START = 475;
            const int TIME_START = 483;
            const int LOGGING_START = 487;
            const int SEQ_NO_START = -1;
            // The offsets are passed to the base overload by position and are all int, so a
            // swapped pair would still compile. Keep this order matched to the base parameters.
            _btrStatus = this.OpenFile(datFileName, 
                                        accessMode, 
                                        cacheTimeout, 
                                        enableTimestamp, 
                                        userId, 
                                        systemId, 
                                        NAME_START, 
                                        SHORT_NAME_START, 
                                        POSITION_START, 
                                        TIMESTAMP_START,
                                        DATE_START,
                                        TIME_START,
                                        LOGGING_START,
                                        SEQ_NO_START);

            // The result is also kept in _btrStatus, which the constructor reads instead of this
            // return value.
            return _btrStatus;
        }

        #endregion

        #region Existence Methods

        /// <summary>
        /// Checks for the existence of the DEM LOS record.
        /// </summary>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <returns>True if the DEM LOS record exists, false otherwise.</returns>
        /// <remarks>This method is synonymous with the Get method.</remarks>
        /// <seealso cref="DemLosDALC.GetEqual(ref DemLos,short)">The DemLosDALC.GetEqual() method</seealso>
        public bool Exists(ref DemLos commonObject, short keyNumber = 0)
        {
            // Besides the result, this overwrites commonObject with the stored record when found
            // and clears it when not. It also leaves the file positioned on the found record.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        #endregion

        #region Record Retrieval Methods

        /// <summary>
        /// Gets the DEM LOS record.
        /// </summary>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <returns>True if the DEM LOS record is found, false otherwise.</returns>
        /// <remarks>This method is synonymous with the Exists method.</remarks>
        /// <seealso cref="DemLosDALC.GetEqual(ref DemLos,short)">The DemLosDALC.GetEqual() method</seealso>
        public bool Get(ref DemLos commonObject, short keyNumber = 0)
        {
            // This has the same side effects as Exists: commonObject is replaced by the stored
            // record or cleared.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Gets the DEM LOS record with a Key Value equal to the key value specified in the Key-#/Indexed column of the Get Record Row/Value Information.
        /// </summary>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <param name="keyNumber">The key to use to perform the Get operation.</param>
        /// <returns>The BtrStatus code indicating the result of the Get operation.</returns>
        /// <remarks>The keyNumber parameter has been left in to keep backwards compatibility.  Default value is 0.</remarks>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus GetEqual(ref DemLos commonObject, short keyNumber = 0)
        {
            // The key values come from commonObject: AgencyCode and levelOfService for key 0,
            // ModifiedDate and ModifiedTime for key 1.
            return ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first DEM LOS record with a Key Value equal to the key value specified in the Key-#/Indexed column of the Get Record Row/Value Information.
        /// </summary>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <param name="keyNumber">The key to use to perform the Get operation.</param>
        /// <returns>The BtrStatus code indicating the result of the Get operation.</returns>
        /// <remarks>The keyNumber parameter has been left in to keep backwards compatibility.  Default value is 0.</remarks>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus GetFirst(ref DemLos commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first DEM LOS record with a Key Value greater than the key value specified in the Key-#/Indexed column of the Get Record Row/Value Information.
        /// </summary>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <param name="keyNumber">The key to use to perform the Get operation.</param>
        /// <returns>The BtrStatus code indicating the result of the Get operation.</returns>
        /// <remarks>The keyNumber parameter has been left in to keep backwards compatibility.  Default value is 0.</remarks>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus GetGreater(ref DemLos commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first DEM LOS record with a Key Value greater or equal to the key value specified in the Key-#/Indexed column of the Get Record Row/Value Information.
        /// </summary>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <param name="keyNumber">The key to use to perform the Get operation.</param>
        /// <returns>The BtrStatus code indicating the result of the Get operation.</returns>
        /// <remarks>The keyNumber parameter has been left in to keep backwards compatibility.  Default value is 0.</remarks>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus GetGreaterOrEqual(ref DemLos commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last DEM LOS record with a Key Value equal to the key value specified in the Key-#/Indexed column of the Get Record Row/Value Information.
        /// </summary>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <param name="keyNumber">The key to use to perform the Get operation.</param>
        /// <returns>The BtrStatus code indicating the result of the Get operation.</returns>
        /// <remarks>The keyNumber parameter has been left in to keep backwards compatibility.  Default value is 0.</remarks>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus GetLast(ref DemLos commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first DEM LOS record with a Key Value less than the key value specified in the Key-#/Indexed column of the Get Record Row/Value Information.
        /// </summary>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <param name="keyNumber">The key to use to perform the Get operation.</param>
        /// <returns>The BtrStatus code indicating the result of the Get operation.</returns>
        /// <remarks>The keyNumber parameter has been left in to keep backwards compatibility.  Default value is 0.</remarks>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus GetLess(ref DemLos commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first DEM LOS record with a Key Value less than or equal to the key value specified in the Key-#/Indexed column of the Get Record Row/Value Information.
        /// </summary>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <param name="keyNumber">The key to use to perform the Get operation.</param>
        /// <returns>The BtrStatus code indicating the result of the Get operation.</returns>
        /// <remarks>The keyNumber parameter has been left in to keep backwards compatibility.  Default value is 0.</remarks>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus GetLessOrEqual(ref DemLos commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of DEM LOS objects.
        /// </summary>
        /// <param name="commonObject">A dem los object.  For key 0, the AgencyCode and levelOfService fields are relevant, for key 1, the ModifiedDate and ModifiedTime fields are relevant.  Pass in null or an empty object when using key index -1.</param>
        /// <param name="keyNumber">The key to use to perform the Get operation.  This should consist of either -1, 0, or 1.</param>
        /// <returns>A list of DEM LOS objects.</returns>
        /// <remarks>The keyNumber parameter has a default value of 0.</remarks>
        /// <exception cref="System.ArgumentOutOfRangeException" />
        /// <exception cref="System.ArgumentNullException" />
        public List<DemLos> GetList(DemLos commonObject, short keyNumber)
        {
            // Only values below KEY_NONE are rejected here. A number above KEY_ONE passes this
            // check and ends in the default branch of the switch below.
            if (keyNumber < DemLos.KEY_NONE)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<DemLos> records = new System.Collections.Generic.List<DemLos>();
            bool inList = true;
            if (keyNumber == DemLos.KEY_NONE)
            {
                // With KEY_NONE, commonObject is ignored and may be null. Every record in the file
                // is listed in key 0 order.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The key values are taken from commonObject's record buffer, and
                // GetGreaterOrEqual starts at the first record at or after them. If there is none,
                // or the file is empty, the loop never runs and an empty list is returned.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while ((_btrStatus == BtrStatus.Success) && (inList))
            {
                using (var tempData = new DemLos())
                {
                    // tempData holds the current record only for comparing key fields. Each list
                    // entry is a separate object built by GetRecordData.
                    tempData.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case DemLos.KEY_NONE:
                            records.Add(GetRecordData());
                            break;
                        case DemLos.KEY_ZERO:
                            // Records are read in key order from the starting point, and the first
                            // record with a different agency ends the list, so only a contiguous
                            // run is returned. The comparison ignores case and surrounding spaces,
                            // so AgencyCode " a1 " matches a stored "A1".
                            if (tempData.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                // A blank or whitespace-only levelOfService in commonObject
                                // matches every level of the agency. A nonblank one ends the list
                                // at the first record whose level differs. The break here leaves
                                // only the switch, so the read below still runs once more before
                                // the loop test sees inList.
                                if ((tempData.levelOfService.Trim().ToUpper() != commonObject.levelOfService.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.levelOfService.Trim())))
                                {
                                    inList = false;
                                    break;
                                }
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                inList = false;
                            }
                            break;
                        case DemLos.KEY_ONE:
                            // Key 1 follows the same rules on ModifiedDate and ModifiedTime. A
                            // blank ModifiedTime lists every record of that date from the starting
                            // point on, and a nonblank one stops at the first record with another
                            // time.
                            if (tempData.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if ((tempData.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                                {
                                    inList = false;
                                    break;
                                }
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                inList = false;
                            }
                            break;
                        default:
                            throw new ArgumentException(string.Format("Invalid keyNumber parameter specified.  Key[{0}]", keyNumber));
                    }
                }
                // KEY_NONE is not a key of the file, so the walk that began with GetFirst on key 0
                // must continue on key 0. This read runs even after inList turns false, so the
                // loop leaves the file positioned beyond the record that ended the list, and
                // callers should not rely on that position afterwards.
                if (keyNumber == DemLos.KEY_NONE)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return records;
        }

        /// <summary>
        /// Gets the next DEM LOS record with a Key Value greater than the key value specified in the Key-#/Indexed column of the Get Record Row/Value Information.
        /// </summary>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <param name="keyNumber">The key to use to perform the Get operation.</param>
        /// <returns>The BtrStatus code indicating the result of the Get operation.</returns>
        /// <remarks>The keyNumber parameter has been left in to keep backwards compatibility.  Default value is 0.</remarks>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus GetNext(ref DemLos commonObject, short keyNumber = 0)
        {
            // This moves from the position left by the previous read on this instance, not from
            // the key values in commonObject. A failed read clears commonObject.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous DEM LOS record with a Key Value less than the key value specified in the Key-#/Indexed column of the Get Record Row/Value Information.
        /// </summary>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <param name="keyNumber">The key to use to perform the Get operation.</param>
        /// <returns>The BtrStatus code indicating the result of the Get operation.</returns>
        /// <remarks>The keyNumber parameter has been left in to keep backwards compatibility.  Default value is 0.</remarks>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus GetPrevious(ref DemLos commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Goes to the last bookmark specified on the DemLosDALC.
        /// </summary>
        /// <param name="commonObject">A DemLos object.  This object contains the data for the DEM LOS found at the bookmark or an empty object if the record could not be found.</param>
        /// <returns>The BtrStatus code indicating the result of the Get operation.</returns>
        /// <remarks>If this method is called without setting the bookmark first, the method will return BtrStatus.Error (43), which is indicated for calling a method without having it's parameter initialized.</remarks>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus GoToBookMark(ref DemLos commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // GetDirect re-reads the record saved as the bookmark, using the key number stored
                // with it.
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
            //Oops the programmer made a bone-head move!!  You need to set the bookmark before trying to go to it...
            _btrStatus = BtrStatus.Error;
            // This path reads nothing and leaves commonObject unchanged, unlike a failed
            // GetDirect, which clears it.
            return _btrStatus;
        }

        /// <summary>
        /// Goes to the first DEM LOS record using the position of the data within the file.
        /// </summary>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <returns>The BtrStatus code indicating the result of the Get operation.</returns>
        /// <seealso cref="DemLosDALC.StepNext(ref DemLos)">The DemLosDALC.StepNext method</seealso>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus StepFirst(ref DemLos commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Goes to the last DEM LOS record using the position of the data within the file.
        /// </summary>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <returns>The BtrStatus code indicating the result of the Get operation.</returns>
        /// <seealso cref="DemLosDALC.StepNext(ref DemLos)">The DemLosDALC.StepNext method</seealso>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus StepLast(ref DemLos commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Goes to the next DEM LOS record using the position of the data within the file.
        /// </summary>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <returns>The BtrStatus code indicating the result of the Get operation.</returns>
        /// <seealso cref="DemLosDALC.StepFirst(ref DemLos)">The DemLosDALC.StepFirst method</seealso>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus StepNext(ref DemLos commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Goes to the previous DEM LOS record using the position of the data within the file.
        /// </summary>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <returns>The BtrStatus code indicating the result of the Get operation.</returns>
        /// <seealso cref="DemLosDALC.StepFirst(ref DemLos)">The DemLosDALC.StepFirst method</seealso>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus StepPrevious(ref DemLos commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Updates the record data in the class instance with the record's actual data.
        /// </summary>
        /// <remarks>This function helps to simplify the record retrieval logic to reduce duplicated code.</remarks>
        private DemLos GetRecordData()
        {
            var data = new DemLos();
            data.tRecBuffer = _datFile.Record.ValueRaw;
            return data;
        }

        /// <summary>
        /// Executes a specified Get Operation on the DEM LOS file.
        /// </summary>
        /// <param name="operation">The BtrOpCode of the operation to execute.</param>
        /// <param name="commonObject">A reference to the DemLos object to be populated.</param>
        /// <param name="keyNumber">The key to use to perform the Get operation.</param>
        /// <returns>The BtrStatus code indicating the result of the Get operation.</returns>
        /// <remarks>The keyNumber parameter has been left in to keep backwards compatibility.  Default value is 0.</remarks>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrOpCode">The BtrOpCode enumeration</seealso>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DemLos commonObject, short keyNumber = 0)
        {
            // The key-based reads take their key values from the record buffer, so the caller's
            // buffer must be loaded before the operation. The step operations are not given
            // keyNumber at all.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                // Key-based GET operations
                case BtrOpCode.Equal:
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

                // Non key-based GET operations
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

                // Every caller in this class passes one of the opcodes listed above.
                default:
                    break;
            }
            // On any status other than Success, commonObject is cleared. A caller stepping with
            // GetNext or StepNext therefore loses its last record and key values when the reads
            // run out, and must reload them before positioning again.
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

        #region Delete Methods

        /// <summary>
        /// Deletes the DEM LOS record.
        /// </summary>
        /// <param name="commonObject">A DemLos object containing the datFile Record with data equal to that within the record to be deleted.  If the object contains a value of true on the Locked property, the lock will be cleared in both the database and the object in which case, the object should be discarded.</param>
        /// <returns>True if the DEM LOS record was successfully deleted, false otherwise.</returns>
        /// <seealso cref="DemLosDALC.Exists(ref DemLos,short)">The DemLosDALC.Exists method</seealso>
        /// <seealso cref="QuaveVik.Zalvero.Common.Objects.DemLos">The DemLos class</seealso>
        public bool Delete(DemLos commonObject, short keyNumber = DemLos.KEY_ZERO)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast acts on the record Exists has just read, so nothing may touch the
                // file between the two calls. On a miss, false is returned, _btrStatus holds the
                // lookup status, and the caller's commonObject has been cleared.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Insert Methods

        /// <summary>
        /// Inserts the specified DEM LOS record within the database.
        /// </summary>
        /// <param name="commonObject">A DemLos object containing the data for the DEM LOS record to be inserted.  Upon successfully completing, the DemLosDALC will have moved to the newly inserted position.  The commonObject parameter will then have the data from the newly inserted position.  This can be seen by the change to the commonObject's Btr_position.</param>
        /// <returns>A BtrStatus value indicating the result of the Insert Operation.</returns>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus Insert(ref DemLos commonObject)
        {
            // On failure, commonObject keeps its data, unlike after a failed get. On success, it
            // receives the buffer as stored.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        

        /// <summary>
        /// Inserts the DEM LOS record within the database or 
        /// Updates the DEM LOS record within the database.
        /// </summary>
        /// <param name="commonObject">A DemLos object containing the datFile Record data to be inserted/updated.</param>
        /// <returns>True if the DEM LOS record was successfully inserted, false otherwise.</returns>
        /// <seealso cref="DemLosDALC.Insert(ref DemLos)">The DemLosDALC.Insert method</seealso>
        /// <seealso cref="DemLosDALC.Update(ref DemLos)">The DemLosDALC.Update method</seealso>
        public bool InsertOrUpdate(DemLos commonObject, short keyNumber = DemLos.KEY_ZERO)
        {
            // Exists overwrites commonObject with the stored record when found and clears it when
            // not, so the caller's data is copied into temp first. Without the copy, Update would
            // write the stored values back unchanged and Insert would add a cleared record.
            DemLos temp = new DemLos();
            temp.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Exists has just read the matching record, which leaves the file positioned on
                // it. Update writes to that current record, so no other read may happen between
                // the two calls.
                return (Update(ref temp) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref temp) == BtrStatus.Success);
            }
        }
        #endregion

        #region Locking / Saving Methods

        /// <summary>
        ///  Save and lock in multi-record mode the DEM LOS record.
        /// </summary>
        /// <param name="commonObject">A DemLos object containing the datFile Record data to be saved.</param>
        /// <param name="keyNumber">The index number to use to lock the DemLos record.</param>
        /// <returns>True if the DEM LOS record was successfully saved, false otherwise.</returns>
        /// <remarks>If the Save operation updates the record, the Optimistic locking timestamp will be updated, and the BtrStatus code is checked to determine if the record is locked if true then an error will be thrown.  On false, the record will be locked using the locking mode specified.  If the operation inserts the record, and the operation is successful, then the save and lock operation is called again.</remarks>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus SaveAndLockMulti(DemLos commonObject, short keyNumber = DemLos.KEY_ZERO)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualLockMulti);
        }

        /// <summary>
        ///  Save and lock in single-record mode the DEM LOS record.
        /// </summary>
        /// <param name="commonObject">A DemLos object containing the datFile Record data to be saved.</param>
        /// <param name="keyNumber">The index number to use to lock the DemLos record.</param>
        /// <returns>True if the DEM LOS record was successfully saved, false otherwise.</returns>
        /// <remarks>If the Save operation updates the record, the Optimistic locking timestamp will be updated, and the BtrStatus code is checked to determine if the record is locked if true then an error will be thrown.  On false, the record will be locked using the locking mode specified.  If the operation inserts the record, and the operation is successful, then the save and lock operation is called again.</remarks>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        public BtrStatus SaveAndLockSingle(DemLos commonObject, short keyNumber = DemLos.KEY_ZERO)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualLockSingle);
        }
        #endregion

        #region Update Methods

        /// <summary>
        /// Updates the specified DEM LOS record within the database.
        /// </summary>
        /// <param name="commonObject">A DemLos object containing the data to update in the current record.  Upon successfully completing, the DemLosDALC will not have moved its position.  The commonObject parameter will then have the data from the updated position.  This can be seen by the change to the commonObject's data and Btr_position.  If the object was locked, the record will remain locked, in which case the object should then be updated to reflect the new Btr_position.</param>
        /// <returns>True if the DEM LOS record was successfully updated, false otherwise.</returns>
        /// <seealso cref="QuaveVik.Zalvero.Common.Objects.DemLos">The DemLos class</seealso>        
        public BtrStatus Update(ref DemLos commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This writes over the record at the file's current position, so a read of that same
            // record must come first. On failure, commonObject keeps its data.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Save the DEM LOS record
        /// </summary>
        /// <param name="commonObject">A DemoLos object containing the datFile Record data to be saved.</param>
        /// <param name="keyNumber">The index number to use to lock the record</param>
        /// <param name="lockType">The type of saving that BTRV should perform on the data.  This can either be: the insert of data the updating of that data, or just locking. The available values are defined in the following enumeration</param>
        /// <returns>Returns true if the Save was successful, false otherwise.</returns>
        /// <remarks>If the Save operation updates the record, the Optimistic locking timestamp will be updated, and the BtrStatus code is checked to determine if the record is locked if true then an error will be thrown.  On false, the record will be locked using the locking mode specified.  If the operation inserts the record, and the operation is successful, then the save and lock operation is called again.</remarks>
        /// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus">The BtrStatus enumeration</seealso>
        private BtrStatus Save(DemLos commonObject, short keyNumber = DemLos.KEY_ZERO, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None is accepted alongside the two lock codes. Any other code is rejected
            // before the record buffer or the file is touched.
            if (((lockType != BtrOpCode.None) && (lockType != BtrOpCode.GetEqualLockSingle)) && (lockType != BtrOpCode.GetEqualLockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests only on the status left by the previous
            // operation on this instance, not on the record passed in. A successful read of this
            // same record must come directly before the call for it to be updated. Any earlier
            // failure, a missed lookup included, makes it an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // Only a successful insert is followed by a lock. The lock's status then
                    // replaces the insert's in _btrStatus and in the returned value. The update
                    // branch returns without taking any lock, and with BtrOpCode.None the inserted
                    // record is left unlocked.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualLockSingle:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualLockMulti:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }


        public bool LockMultiRecord( ref DemLos commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock status. On failure, commonObject holds
            // what the file layer left in the buffer rather than being cleared as after a failed
            // get.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file in use raises RecordLockedException instead of returning false.
            // False is returned only for other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        public bool LockSingleRecord(ref DemLos commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As in LockMultiRecord, a record or file in use throws rather than returning false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;

        }
        #endregion
    }
}
