using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>Database access component for the N5_1a.DAT file.</summary>
    public class N5_1aDALC : _BaseDALC
    {
        /// <summary>
        /// Default Constructor Method.
        /// </summary>
        public N5_1aDALC()
        {
        }

        /// <summary>Initializes an instance using the specified parameters.</summary>
        /// <param name="datFileName">
        /// The name of the database file to associate with this DALC.
        /// </param>
        /// <param name="accessMode">
        /// The BtrFileMode value that specifies the locking behavior of this instance.
        /// </param>
        /// <param name="cacheTimeout">
        /// Time in minutes to hold the file open.
        /// </param>
        /// <param name="enableTimestamp">
        /// True to timestamp new inserts and updated records.
        /// </param>
        /// <param name="userId">
        /// The User Id of the user performing this operation.
        /// </param>
        /// <param name="systemId">
        /// The CAD System Id of the site where this operation is performed.
        /// </param>
        public N5_1aDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The result is checked through _btrStatus, which OpenFile sets, rather than through
            // its return value.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than Success becomes an exception, so the constructor only
            // completes when the open succeeded. The default constructor skips this and leaves
            // opening to OpenFile.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    // A missing file is reported separately from every other open failure, so
                    // callers can catch FileNotFoundException on its own.
                    throw (new FileNotFoundException("Could not find DAT file.", datFileName));

                default:
                    throw (new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'"));
            }
        }

        /// <summary>Opens the N5_1a.DAT file.</summary>
        /// <param name="datFileName">
        /// The name of the database file to associate with this DALC.
        /// </param>
        /// <param name="accessMode">
        /// The BtrFileMode value that specifies the locking behavior of this instance.
        /// </param>
        /// <param name="cacheTimeout">
        /// Time in minutes to hold the file open.
        /// </param>
        /// <param name="enableTimestamp">
        /// True to timestamp new inserts and updated records.
        /// </param>
        /// <param name="userId">
        /// The User Id of the user performing this operation.
        /// </param>
        /// <param name="systemId">
        /// The CAD System Id of the site where this operation is performed.
        /// </param>
        /// <returns>
        /// A BtrStatus value that represents the result of the open operation.
        /// </returns>
        /// <seealso cref="_BaseDALC.CloseFile"/>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned. The constructor inspects it,
            // and Save treats a leftover Success as a record already read.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 762, 770, 774, -1, 781, 789, 793, -1);
            return _btrStatus;
        }

        /// <summary>Determines if a record exists in the N5_1a.DAT file by using the specified key data.</summary>
        /// <param name="commonObject">The N5_1a object containing the data record.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>True if the record exists in the N5_1a.DAT file.</returns>
        public bool Exists(ref N5_1a commonObject, Int16 keyNumber = 0)
        {
            // This goes through GetEqual, so commonObject is overwritten with the stored record
            // when one is found and cleared when none is. Pass a copy if the search values are
            // still needed afterwards.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>Gets a record from the N5_1a.DAT file that exactly matches the specified key data.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>True if record was found.</returns>
        public bool Get(ref N5_1a commonObject, Int16 keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>Gets a record from the N5_1a.DAT file that exactly matches the specified key data.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>A BtrStatus value that represents the result of the get operation.</returns>
        public BtrStatus GetEqual(ref N5_1a commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }

        /// <summary>Gets the first record from the N5_1a.DAT file for the specified index.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>A BtrStatus value that represents the result of the get operation.</returns>
        public BtrStatus GetFirst(ref N5_1a commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        /// <summary>Gets the next record in a key path greater than the specified key data.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>A BtrStatus value that represents the result of the get operation.</returns>
        /// <remarks>
        /// Each subsequent GetGreater finds the record thresholds for further data.
        /// GetGreater is useful for quick loops.
        /// The data buffer must always use the key for the last operation (GetFirst, GetNext, etc..).
        /// If the key changes, then a GetGreaterOrEqual would be used to reset the key value for this operation.
        /// There is danger of an endless loop if the same record is always returned.
        /// </remarks>
        public BtrStatus GetGreater(ref N5_1a commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }

        /// <summary>Gets the records positioned after or exactly equal to the record in the commonObject key data.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>A BtrStatus value that represents the result of the get operation.</returns>
        /// <remarks>
        /// Each subsequent GetGreater finds the record thresholds for further data.
        /// GetGreaterOrEqual is useful for quick loops. The internal data buffer is used.
        /// The data buffer must always use the key for the last operation (GetFirst, GetNext, etc..)
        /// If the key changes, then a GetGreaterOrEqual would be used to reset the key value
        /// for this operation.
        /// </remarks>
        public BtrStatus GetGreaterOrEqual(ref N5_1a commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>Gets the last record from the N5_1a.DAT file, based on the specified key path.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>A BtrStatus value that represents the result of the get operation.</returns>
        public BtrStatus GetLast(ref N5_1a commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        /// <summary>Gets the record positioned before in the specified key path.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>A BtrStatus value that represents the result of the get operation.</returns>
        /// <remarks>
        /// Each subsequent call finds the preceding record.
        /// The data buffer must always use the key for the last operation (GetFirst, GetNext, etc..)
        /// If the key changes, then a GetLessOrEqual would be used to reset the key value for this operation.
        /// </remarks>
        public BtrStatus GetLess(ref N5_1a commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        /// <summary>Gets the record positioned before or exactly equal to the record in the commonObject key data.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>A BtrStatus value that represents the result of the get operation.</returns>
        /// <remarks>
        /// Each subsequent call finds the preceding record.
        /// The data buffer must always use the key for the last operation (GetFirst, GetNext, etc..)
        /// If the key changes, then a GetLessOrEqual would be used to reset the key value for this operation.
        /// </remarks>
        public BtrStatus GetLessOrEqual(ref N5_1a commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>Returns a list of objects for all records in the N5_1a.DAT database file for the specified index.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>List of N5_1a objects.</returns>
        public List<N5_1a> GetList(N5_1a commonObject, Int16 keyNumber)
        {
            // A key of -1 lists every record in key 0 order and ignores commonObject, so it may be
            // null. Keys 0 to 4 filter on the key fields and require commonObject. Anything below
            // -1 fails here.
            if (keyNumber < -1)
            {
                throw (new ArgumentOutOfRangeException("keyNumber"));
            }

            var newObjectList = new List<N5_1a>();
            var recordMatches = true;

            if (keyNumber == -1)
            {
                // Go to the first record to start.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw (new ArgumentNullException("commonObject"));
                }

                // Set the record position based on the commonObject's data.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // This positions at the first record whose key is at or above the search values in
                // commonObject. If there is none, the loop does not run and an empty list comes
                // back.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == Enumerations.BtrStatus.Success)
            {
                // Check if the data in this record matches with the data in the search key.
                using (var currObject = new N5_1a { tRecBuffer = _datFile.Record.ValueRaw })
                {
                    switch (keyNumber)
                    {
                        case -1:
                            // No search key is provided.  Return all records in the database file.
                            // Key -1 adds every record without any comparison, so the scan
                            // only ends when GetNext stops returning Success.
                            newObjectList.Add(GetRecordData());
                            break;

                        case 0:
                            // Both sides are trimmed and upper-cased, so "tx " and "TX" compare
                            // equal. Every field compared here must be non-null on both objects,
                            // or Trim throws.
                            if (currObject.DeptState.Trim().ToUpper() != commonObject.DeptState.Trim().ToUpper())
                            {
                                // This break only leaves the switch. The loop still reads the next
                                // record once and then stops because recordMatches is false, so
                                // the failing record is never added.
                                recordMatches = false;
                                break;
                            }

                            // A search field that is blank after trimming matches any value. The
                            // leading field checked above never does, so a blank DeptState only
                            // matches records whose DeptState is blank too. For example, DeptState
                            // "tx", DeptFDID "", IncidentNum "12" and Exposure "" accept any
                            // record with state "TX" and incident "12", whatever its FDID or
                            // exposure, up to the first record that fails.
                            if ((currObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
                            {
                                recordMatches = false;
                                break;
                            }
                            if ((currObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
                            {
                                recordMatches = false;
                                break;
                            }
                            if ((currObject.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Exposure.Trim()))
                            {
                                recordMatches = false;
                                break;
                            }

                            newObjectList.Add(GetRecordData());
                            break;

                        case 1:
                            // Key 1 has no wildcard: the search IncidentDate must match exactly,
                            // even when it is blank.
                            if (currObject.IncidentDate.Trim().ToUpper() != commonObject.IncidentDate.Trim().ToUpper())
                            {
                                recordMatches = false;
                                break;
                            }
                            newObjectList.Add(GetRecordData());
                            break;

                        case 2:
                            if (currObject.DeptState.Trim().ToUpper() != commonObject.DeptState.Trim().ToUpper())
                            {
                                recordMatches = false;
                                break;
                            }

                            if ((currObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
                            {
                                recordMatches = false;
                                break;
                            }
                            if ((currObject.IncidentDate.Trim().ToUpper() != commonObject.IncidentDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.IncidentDate.Trim()))
                            {
                                recordMatches = false;
                                break;
                            }

                            newObjectList.Add(GetRecordData());
                            break;

                        case 3:
                            if (currObject.DeptState.Trim().ToUpper() != commonObject.DeptState.Trim().ToUpper())
                            {
                                recordMatches = false;
                                break;
                            }

                            if ((currObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
                            {
                                recordMatches = false;
                                break;
                            }
                            if ((currObject.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.StreetName.Trim()))
                            {
                                recordMatches = false;
                                break;
                            }
                            if ((currObject.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
                            {
                                recordMatches = false;
                                break;
                            }

                            newObjectList.Add(GetRecordData());
                            break;

                        case 4:
                            // For key 4 the jurisdiction must always match; only street name and
                            // suffix may be left blank to match any value.
                            if (currObject.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper())
                            {
                                recordMatches = false;
                                break;
                            }
                            if ((currObject.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.StreetName.Trim()))
                            {
                                recordMatches = false;
                                break;
                            }
                            if ((currObject.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
                            {
                                recordMatches = false;
                                break;
                            }

                            newObjectList.Add(GetRecordData());
                            break;

                        default:
                            // An unsupported key number is only detected once a record has been
                            // read. If positioning finds nothing, the method returns an empty list
                            // instead of throwing.
                            throw (new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]"));
                    }
                }

                // The next read must use the same key as the positioning read, so the scan stays
                // in that key's order.
                if (keyNumber == -1)
                {
                    // Go to the next record if none has been specified.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // Go to the matching record.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                // See if the next record matches the key data.
                if (_btrStatus == Enumerations.BtrStatus.Success && recordMatches == false)
                {
                    // A record that fails the checks ends the whole scan, so the list holds only
                    // the unbroken run of matches that starts at the positioned record. Leaving
                    // here also leaves _btrStatus at Success, and Save reads that as a record
                    // having already been read.
                    break;
                }
            }

            return (newObjectList);
        }

        /// <summary>Gets the next record in the specified key path.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>A BtrStatus value that represents the result of the get operation.</returns>
        /// <remarks>
        /// Each subsequent call finds the next record.
        /// The data buffer must always use the key for the last operation (GetFirst, GetNext, etc..)
        /// </remarks>
        public BtrStatus GetNext(ref N5_1a commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        /// <summary>Gets the record previous to the current position.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>A BtrStatus value that represents the result of the get operation.</returns>
        public BtrStatus GetPrevious(ref N5_1a commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>Repositions the record pointer to the one that has the associated bookmark.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <returns>A BtrStatus value representing the result of the operation.</returns>
        public BtrStatus GoToBookMark(ref N5_1a commonObject)
        {
            // Check if the record has been bookmarked before and go to that position.
            if (_datFile.BookmarkIsSet)
            {
                // This reads directly at the stored bookmark position, using the key recorded
                // together with it.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == Enumerations.BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return (_btrStatus);
            }
            else
            {
                // Without a bookmark nothing is read and commonObject is left untouched. A failed
                // GetDirect above, by contrast, clears it.
                _btrStatus = Enumerations.BtrStatus.InvalidRecordAddress;
                return (_btrStatus);
            }
        }

        /// <summary>Gets the step first record in the physical file.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <returns>A BtrStatus value that represents the result of the get operation.</returns>
        /// <remarks>
        /// This is generally used in conjunction with StepNext to walk the physical file.
        /// This is useful for searching on non-key data and large files.
        /// </remarks>
        public BtrStatus StepFirst(ref N5_1a commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject));
        }

        /// <summary>Gets the step last record in the physical file.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <returns>A BtrStatus value that represents the result of the get operation.</returns>
        public BtrStatus StepLast(ref N5_1a commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
        }

        /// <summary>Gets the step next record in the physical file.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <returns>A BtrStatus value that represents the result of the get operation.</returns>
        /// <remarks>
        /// Each subsequent call finds the next physically stored record.
        /// This is generally used in conjunction with StepFirst to walk the physical file.
        /// Initial StepNext must follow a StepFirst or StepLast to position the
        /// physical pointer.
        /// This is useful for searching on non-key data and large files.
        /// </remarks>
        public BtrStatus StepNext(ref N5_1a commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject));
        }

        /// <summary>Gets the step previous record in the physical file.</summary>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <returns>A BtrStatus value that represents the result of the get operation.</returns>
        /// <remarks>
        /// Each subsequent call finds the previous physically stored record.
        /// This is generally used in conjunction with StepLast to walk the physical file backwards.
        /// Initial StepPrevious must follow a StepFirst or StepLast to position the
        /// physical pointer.
        /// This is useful for searching on non-key data and large files.
        /// </remarks>
        public BtrStatus StepPrevious(ref N5_1a commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject));
        }

        /// <summary>Returns a N5_1a object filled with the current record's data.</summary>
        /// <returns>N5_1a object.</returns>
        private N5_1a GetRecordData()
        {
            var commonObject = new N5_1a();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return (commonObject);
        }

        /// <summary>Gets data record in the N5_1a.DAT file, based on the specified operation.</summary>
        /// <param name="operation">The get data operation to perform.</param>
        /// <param name="commonObject">The N5_1a object to fill with data.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>A BtrStatus value that represents the result of the get operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_1a commonObject, Int16 keyNumber = 0)
        {
            // Set the DAT record data to the current values of the fields in this commonObject.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The record buffer was loaded from commonObject just before this. Key-based reads
            // take their search values from it, and GetNext and GetPrevious need the key of the
            // last read. The step operations ignore keyNumber and walk the physical order.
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

                default:
                    break;
            }

            // A failed read clears commonObject. A loop that runs past the last record therefore
            // ends with a blank object, not with the last record found.
            if (_btrStatus == Enumerations.BtrStatus.Success)
            {
                // Fill in this commonObject with the data found in the DAT file record.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // Clear this commonObject since no record data was found.
                commonObject.tClearRec();
            }

            return (_btrStatus);
        }

        /// <summary>Performs a logical delete from the N5_1a.DAT file, based on a specific record.</summary>
        /// <param name="commonObject">The N5_1a object containing the data record.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>True if N5_1a data is deleted successfully from the database.</returns>
        public bool Delete(N5_1a commonObject, Int16 keyNumber = 0)
        {
            // Exists reads the record by key and leaves the file positioned on it. DeleteLast must
            // follow directly so that it acts on that record. As a side effect the passed object
            // is refilled or cleared.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == Enumerations.BtrStatus.Success)
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
            else
            {
                return (false);
            }
        }

        /// <summary>Saves a new N5_1a.DAT record.</summary>
        /// <param name="commonObject">The N5_1a object containing the data record.</param>
        /// <returns>A BtrStatus value that represents the result of the insert operation.</returns>
        public BtrStatus Insert(ref N5_1a commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            // On failure the object keeps the data as passed, unlike the read operations, which
            // clear it.
            if (_btrStatus == Enumerations.BtrStatus.Success)
            {
                // Fill in the N5_1a object.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return (_btrStatus);
        }

        ///<summary>Performs logic to either update or insert data in the N5_1a.DAT file.</summary>
        ///<param name="commonObject">The N5_1a object containing the data record.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>True if the operation was successful.</returns>
        public bool InsertOrUpdate(N5_1a commonObject, Int16 keyNumber = 0)
        {
            var recObject = new N5_1a();
            recObject.tRecBuffer = commonObject.tRecBuffer;
            // Exists refills commonObject with the stored record or clears it. The caller's buffer
            // is therefore taken into recObject first, and that copy is what gets written.
            // Afterwards commonObject holds the stored record, or is blank, rather than the saved
            // data.
            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes at the position Exists has just read, so no other file operation
                // may come between the two.
                return (Update(ref recObject) == Enumerations.BtrStatus.Success);
            }
            else
            {
                return (Insert(ref recObject) == Enumerations.BtrStatus.Success);
            }
        }

        /// <summary>Save data and lock the N5_1a.DAT file for updates or inserts.</summary>
        /// <param name="commonObject">The N5_1a object containing the data record.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>A BtrStasus value that represents the result of the SaveAndLockMulti operation.</returns>
        public BtrStatus SaveAndLockMulti(N5_1a commonObject, Int16 keyNumber = 0)
        {
            // This locks only when Save takes the insert path; an update goes through without a
            // lock.
            return (Save(commonObject, keyNumber, BtrOpCode.GetMultiLockedFile));
        }

        /// <summary>Save data and lock the N5_1a.DAT file for updates or inserts.</summary>
        /// <param name="commonObject">The N5_1a object containing the data record.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>A BtrStasus value that represents the result of the SaveAndLockSingle operation.</returns>
        public BtrStatus SaveAndLockSingle(N5_1a commonObject, Int16 keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.GetSingleLockedFile));
        }

        /// <summary>Updates the specified data in the N5_1a.DAT file.</summary>
        /// <param name="commonObject">The N5_1a object containing the data record.</param>
        /// <returns>A BtrStatus value that represents the result of the update operation.</returns>
        public BtrStatus Update(ref N5_1a commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This updates the record at the file's current position. The same record must have
            // been read or positioned beforehand, as InsertOrUpdate does through Exists.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == Enumerations.BtrStatus.Success)
            {
                // Fill in the N5_1a object.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return (_btrStatus);
        }

        /// <summary>Saves changes to the N5_1a.DAT file.</summary>
        /// <param name="commonObject">The N5_1a object containing the data record.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <param name="lockType">The type of lock to use.</param>
        /// <returns>A BtrStatus value that represents the result of the save operation.</returns>
        private BtrStatus Save(N5_1a commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, GetSingleLockedFile and GetMultiLockedFile are accepted. Any other op
            // code is rejected before anything is written.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetSingleLockedFile && lockType != BtrOpCode.GetMultiLockedFile)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Check if record has already been read and passed to this method.
            if (_btrStatus == Enumerations.BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == Enumerations.BtrStatus.Success)
                {
                    // The lock is taken only after a successful insert; the update path returns
                    // without locking.
                    switch (lockType)
                    {
                        case BtrOpCode.GetSingleLockedFile:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetMultiLockedFile:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;

                        default:
                            break;
                    }
                }
            }

            return (_btrStatus);
        }

        /// <summary>Locks the record for a multi read and returns true of it succeeded.</summary>
        /// <param name="commonObject">The N5_1a common object reference.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>A boolean value representing the result of the lock operation.</returns>
        public bool LockMultiRecord(ref N5_1a commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Lock record in the file, so it cannot be updated while this application makes changes.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere throws RecordLockedException instead of returning false; false
            // is returned only for other failures. The buffer has already been copied back into
            // commonObject even when the lock failed.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == Enumerations.BtrStatus.Success);
        }

        /// <summary>Locks the record for a single read and returns true of it succeeded.</summary>
        /// <param name="commonObject">The N5_1a common object reference.</param>
        /// <param name="keyNumber">The key number used as the index of this operation.</param>
        /// <returns>A boolean value representing the result of the lock operation.</returns>
        public bool LockSingleRecord(ref N5_1a commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Lock record in the file, so it cannot be updated while this application makes changes.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // This follows the same rule as LockMultiRecord: a lock held elsewhere throws, and
            // other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == Enumerations.BtrStatus.Success);
        }
    }
}
