using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#pragma warning disable 1591
namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Wraps one Btrieve vehicle file. Every operation goes through the single record buffer and
    /// position of _datFile and stores its result in _btrStatus, so calls on one instance depend on
    /// the order they are made in. An instance built with the parameterless constructor needs
    /// OpenFile before any read or write.
    /// </summary>
    public class AcVTVehDALC : _BaseDALC
    {
        /// <summary>CTOR.</summary>
        public AcVTVehDALC()
        {
        }

        /// <summary>Use this constructor when creating a DALC instance that can perform standard Btrieve file operations.<para />Throws FileNotFoundException exception if the File Access mode is "Load", the data file name specified is not unique and a data file already exists with the specified file name anywhere under the file versioning root path.</summary>
        /// <param name="datFileName">Name of Btrieve data file to open.</param>
        /// <param name="userId">The user's id to use for this instance of the DALC.<para />If the user's id is, or evaluates to, a null or empty string then it will be set to SingleSpace.<para />Default = SingleSpace.</param>
        /// <param name="enableTimestamp">Value indicating whether or not the user and system id and create/update dates should be updated during data access operations utilizing this DALC instance.<para />Default = true</param>
        /// <param name="accessMode">Enum value indicating the type of access mode the Btrieve file object instance should use for file opening and record retrieval and updating.<para />Default = BtrFileMode.Normal</param>
        /// <param name="cacheTimeout">The amount of time, in milliseconds, that the cached file name should remain valid before being released.  If the value is -1 then the caching is disabled.<para />Default = -1</param>
        /// <param name="systemId">The system id to use for this instance of the DALC.<para />If the system id is, or evaluates to, a null or empty string then it will be set to SingleSpace.<para />Default = SingleSpace.</param>
        public AcVTVehDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Any status but Success aborts construction, so an instance from this constructor
            // always has an open file.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    // Be more explicit when file is not found.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // The Btrieve status goes into the message because IOException has no field
                    // for it.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens specified data fiie and return status.
        /// <para />See ZalveroTableIO.IsFileNameUnique for an explanation of why a file name is non-unique or may cause Btrieve error condition 48.
        /// <para />See ZalveroTableIO.Cache function descriptions for an explanation of various cache timeout values and implications.
        /// </summary>
        /// <param name="datFileName">Fully qualified path name of data file to open.</param>
        /// <param name="accessMode">Access mode to use to open.  Normal is used as default.</param>
        /// <param name="cacheTimeout">-1 turns caching off<br />0 sets the timeout to unlimited<br />n sets the timeout to n milliseconds</param>
        /// <param name="enableTimestamp">Set to true to store UserID, CreationDate and UpdateDate data in any write or update operation.</param>
        /// <param name="userId">User ID to be used in timestamping database records during write and update operations.  Set EnableTimestamp property to true to use timestamping.</param>
        /// <param name="systemId">System ID to be used in timestamping database records during write and update operations.  Set EnableTimestamp property to true to use timestamping.</param>
        /// <returns>Status of open file operation (BtrStatus enum).</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
        	// The numeric arguments go to the base open unchanged. The result is kept in
        	// _btrStatus, which a later Save reads to choose between update and insert.
        	_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 454, 462, 466, -1, 473, 481, 485, -1);

        	return _btrStatus;
        }

        /// <summary>Checks for if the currently set common object instance's key fields match a record in the data file.</summary>
        /// <param name="commonObject">Common object instance that has key fields already set.</param>
        /// <param name="keyNumber">The key number to use to find the object using the key fields.</param>
        /// <returns>True if the record could found with the common object instance's key fields; otherwise false.</returns>
        public bool Exists(ref AcVTVeh commonObject, short keyNumber = 0)
        {
            // This is not read-only. On a hit the object is overwritten with the stored record and
            // the file is positioned on it. On a miss the object is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>Find the first object that matches the key field values in the <paramref name="commonObject" /> parameter, using the specified <paramref name="keyNumber" /> as the search index.</summary>
        /// <param name="commonObject">Common Object instance with key fields already set.</param>
        /// <param name="keyNumber">The key number to use to find the object using the Key fields.</param>
        /// <returns>True if the record was found with the common object instances key fields; otherwise false.</returns>
        /// <remarks>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</remarks>
        public bool Get(ref AcVTVeh commonObject, short keyNumber = 0)
        {
            // Every status other than Success reads as false, the same as not found. That includes
            // a lock conflict or an I/O error. Use GetEqual when the status matters.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>Find the first object that matches the key field values in the <paramref name="commonObject" /> parameter, using the specified <paramref name="keyNumber" /> as the search index.</summary>
        /// <param name="commonObject">Common Object instance with key fields already set.</param>
        /// <param name="keyNumber">The key number to use to find the object using the Key fields.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</remarks>
        public BtrStatus GetEqual(ref AcVTVeh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>Find the first record using the specified <paramref name="keyNumber" /> as the search index.</summary>
        /// <param name="commonObject">Common Object instance.</param>
        /// <param name="keyNumber">The key number to use to find the object using the Key fields.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance will be loaded with the value of the found record.  If a failure occurs then the common object will not contain a valid data record to reference.</para>
        /// </remarks>
        public BtrStatus GetFirst(ref AcVTVeh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>Find the record greater than the key field value in the <paramref name="commonObject" /> parameter, using the specified <paramref name="keyNumber" /> as the search index.</summary>
        /// <param name="commonObject">Common Object instance with key fields already set.</param>
        /// <param name="keyNumber">The key number to use to find the object using the Key fields.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance will be loaded with the value of the found record.  If a failure occurs then the common object will not contain a valid data record to reference.</para>
        /// </remarks>
        public BtrStatus GetGreater(ref AcVTVeh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>Find the record greater than or equal to the key field value in the <paramref name="commonObject" /> parameter, using the specified <paramref name="keyNumber" /> as the search index.</summary>
        /// <param name="commonObject">Common Object instance with key fields already set.</param>
        /// <param name="keyNumber">The key number to use to find the object using the Key fields.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance will be loaded with the value of the found record.  If a failure occurs then the common object will not contain a valid data record to reference.</para>
        /// </remarks>
        public BtrStatus GetGreaterOrEqual(ref AcVTVeh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGrEq, ref commonObject, keyNumber);
        }
        /// <summary>Find the last record using the specified <paramref name="keyNumber" /> as the search index.</summary>
        /// <param name="commonObject">Common Object instance.</param>
        /// <param name="keyNumber">The key number to use to find the object using the Key fields.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance will be loaded with the value of the found record.  If a failure occurs then the common object will not contain a valid data record to reference.</para>
        /// </remarks>
        public BtrStatus GetLast(ref AcVTVeh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>Find the record less than the key field value in the <paramref name="commonObject" /> parameter, using the specified <paramref name="keyNumber" /> as the search index.</summary>
        /// <param name="commonObject">Common Object instance with key fields already set.</param>
        /// <param name="keyNumber">The key number to use to find the object using the Key fields.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance will be loaded with the value of the found record.  If a failure occurs then the common object will not contain a valid data record to reference.</para>
        /// </remarks>
        public BtrStatus GetLess(ref AcVTVeh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>Find the record less than or equal to the key field value in the <paramref name="commonObject" /> parameter, using the specified <paramref name="keyNumber" /> as the search index.</summary>
        /// <param name="commonObject">Common Object instance with key fields already set.</param>
        /// <param name="keyNumber">The key number to use to find the object using the Key fields.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance will be loaded with the value of the found record.  If a failure occurs then the common object will not contain a valid data record to reference.</para>
        /// </remarks>
        public BtrStatus GetLessOrEqual(ref AcVTVeh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEq, ref commonObject, keyNumber);
        }

        /// <summary>Gets a list of AcVTVeh objects filtered using a sort key field value in the <paramref name="commonObject" /> parameter, and using the specified <paramref name="keyNumber" />
        /// as the search index.
        /// <para />NOTES:  This method contains some specific logical filtering that may not be desirable in some situations.  Please review and modify this method as needed to suit
        /// your purposes, or specific needs.
        /// </summary>
        /// <param name="commonObject">The common object instance that contains a reference record value that can be used to determine what to query for.</param>
        /// <param name="keyNumber">
        /// The index number to use when finding and sorting the list.
        /// <para />To get all items in the list, use -1.  This method will query all records in the table and will ignore any filters that may exist.
        /// <para />Key 0 returns the records of the accident (and unit, if set) in <paramref name="commonObject" />.
        /// </param>
        /// <returns>List of filtered and sorted AcVTVeh common objects.</returns>
        public List<AcVTVeh> GetList(AcVTVeh commonObject, short keyNumber)
        {
            // -1 selects every record. Smaller values are rejected before the file is touched.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            var results = new List<AcVTVeh>();

            // Return entire data set
            var notDone = true;
            if (keyNumber == -1)
            {
                // Key -1 reads the whole file in key 0 order with no filter. commonObject may be
                // null here.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Only the key 0 path needs commonObject, because its filter reads AccidentNum and
                // UnitNum from it.
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                // The key fields of commonObject become the search value, so the walk starts at
                // the first record at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success)
            {
                // m only holds the current record for the key comparisons. The instance added to
                // the list comes from GetRecordData.
                using (var m = new AcVTVeh())
                {
                    m.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                results.Add(GetRecordData());
                                break;
                            }
                        case 0:
                            {
                                //Detect whether the items are the same.  If not, then we have gone too far and just stop.
                                if (m.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                                {
                                    // A blank or empty UnitNum in commonObject means every unit of
                                    // the accident. When it is set, the first record with another
                                    // UnitNum ends the list. With unit "2" and stored units 2, 2,
                                    // 3, the list holds two items.
                                    if (m.UnitNum.Trim().ToUpper() != commonObject.UnitNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.UnitNum.Trim()))
                                    {
                                        // we have now passed the units in the AccidentNum so stop now.
                                        notDone = false;
                                        break;
                                    }
                                    {
                                        results.Add(GetRecordData());
                                        break;
                                    }
                                }
                                // we have now passed the AccidentNum so stop now.
                                notDone = false;
                                break;
                            }
                        default:
                            // Only keys -1 and 0 are supported. The check runs only once a record
                            // has been read. So an unsupported key, with no record at or after the
                            // search value, returns an empty list instead of throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The walk must continue on the key it started with. Key -1 started with GetFirst
                // on key 0, so it continues on key 0.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);

                // One more record is read even after notDone turns false. It is not added, but
                // _btrStatus afterwards reflects that read, not the reason the loop stopped.
                if (_btrStatus == BtrStatus.Success)
                {
                    if (notDone) continue;
                }
                break;
            }
            return results;
        }

        /// <summary>Find the next record using the specified <paramref name="keyNumber" /> as the search index.</summary>
        /// <param name="commonObject">Common Object instance.</param>
        /// <param name="keyNumber">The key number to use to find the object using the Key fields.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance will be loaded with the value of the found record.  If a failure occurs then the common object will not contain a valid data record to reference.</para>
        /// </remarks>
        public BtrStatus GetNext(ref AcVTVeh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>Find the previous record using the specified <paramref name="keyNumber" /> as the search index.</summary>
        /// <param name="commonObject">Common Object instance.</param>
        /// <param name="keyNumber">The key number to use to find the object using the Key fields.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance will be loaded with the value of the found record.  If a failure occurs then the common object will not contain a valid data record to reference.</para>
        /// </remarks>
        public BtrStatus GetPrevious(ref AcVTVeh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>Find the record pointed at by the bookmark that was set when this DALC instance retrieved or inserted a record.<para />This Bookmark function only supports one Btrieve file definition and must be customized to support specific multiple Btrieve file definitions.</summary>
        /// <param name="commonObject">Common Object instance.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance will be loaded with the value of the found record.  If a failure occurs then the common object will not contain a valid data record to reference.</para>
        /// </remarks>
        public BtrStatus GoToBookMark(ref AcVTVeh commonObject)
        {
            // Without a bookmark no file operation runs. InvalidRecordAddress is returned and
            // commonObject is left untouched.
            if (_datFile.BookmarkIsSet)
            {
                // Reads the record at the saved position with the key saved alongside it.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed read clears the object, as the other read operations do.
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }
            return _btrStatus;
        }

        /// <summary>Gets the first record without using any search index.</summary>
        /// <param name="commonObject">The common object instance that will contain the data of the record found.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance will be loaded with the value of the found record.  If a failure occurs then the common object will not contain a valid data record to reference.</para>
        /// </remarks>
        public BtrStatus StepFirst(ref AcVTVeh commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>Gets the last record without using any search index.</summary>
        /// <param name="commonObject">The common object instance that will contain the data of the record found.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance will be loaded with the value of the found record.  If a failure occurs then the common object will not contain a valid data record to reference.</para>
        /// </remarks>
        public BtrStatus StepLast(ref AcVTVeh commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>Gets the next record without using any search index.</summary>
        /// <param name="commonObject">The common object instance that will contain the data of the record found.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance will be loaded with the value of the found record.  If a failure occurs then the common object will not contain a valid data record to reference.</para>
        /// </remarks>
        public BtrStatus StepNext(ref AcVTVeh commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>Gets the previous record without using any search index.</summary>
        /// <param name="commonObject">The common object instance that will contain the data of the record found.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance will be loaded with the value of the found record.  If a failure occurs then the common object will not contain a valid data record to reference.</para>
        /// </remarks>
        public BtrStatus StepPrevious(ref AcVTVeh commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new instance from the current record buffer, so each list entry is a separate
        /// object.
        /// </summary>
        private AcVTVeh GetRecordData()
        {
            var t = new AcVTVeh();
            t.tRecBuffer = _datFile.Record.ValueRaw;

            return t;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcVTVeh commonObject, short keyNumber = 0)
        {
            // The object's buffer is loaded first because the keyed operations search on the key
            // fields held in the record buffer. The Step operations use no key.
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
                case BtrOpCode.GetGrEq:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEq:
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
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the object is cleared, so the key values the caller set are lost.
                // Set them again before retrying a lookup.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        /// <summary>Deletes the common object record using the data file instance with the key fields already set.</summary>
        /// <param name="commonObject">Common Object instance.</param>
        /// <param name="keyNumber">The key number to use to find the object using the Key fields.</param>
        /// <returns>True if delete was successful else false.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance should be considered as disposed and should manually be destroyed unless already disposed of.</para>
        /// </remarks>
        public bool Delete(AcVTVeh commonObject, short keyNumber = 0)
        {
            // DeleteLast runs only after this keyed read has succeeded. Keep the read directly
            // before it so no other operation moves the position in between. A miss returns false
            // and leaves commonObject cleared.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = base.DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>Inserts a common object instance record into the data file.</summary>
        /// <param name="commonObject">The Common Object instance to insert in the data file.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success the incoming parameter instance will be cleared and populated with the record that was just inserted in the data file.</para>
        /// <para>
        /// If a failure occurs then the common object instance will not contain a reference to any remote record. In this scenario the same common object instance
        /// can be used to attempt to insert another record.
        /// </para>
        /// </remarks>
        public BtrStatus Insert(ref AcVTVeh commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // A failed insert leaves commonObject untouched, so it can be retried as is. On
            // success the object is reloaded from the record buffer after the insert.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>Updates or inserts a record in the data file based on whether or not the common object key value already exists in the table.</summary>
        /// <param name="commonObject">The common object instance to be updated or inserted with.</param>
        /// <param name="keyNumber">The key number to use to find the object using the key fields.</param>
        /// <returns>True if success else false.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success the incoming parameter instance will be cleared and populated with the record's contents.</para>
        /// <para>
        /// If a failure occurs then the common object instance will not contain a reference to any remote record. In this scenario the same common object instance
        /// can be used to attempt to insert/update another record.
        /// </para>
        /// </remarks>
        public bool InsertOrUpdate(AcVTVeh commonObject, short keyNumber = 0)
        {
            var record = new AcVTVeh();
            // The caller's values are copied into a separate instance first, because Exists
            // overwrites commonObject with the stored record on a hit and clears it on a miss.
            // Without the copy the update would write back the old record and the insert would
            // write a cleared one.
            record.tRecBuffer = commonObject.tRecBuffer;
            // Exists also leaves the file positioned on the matching record, which Update needs.
            // Afterwards commonObject holds the stored record as it was before the save, or a
            // cleared record, not the saved values.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref record) == BtrStatus.Success;
            }
            return Insert(ref record) == BtrStatus.Success;
        }

        /// <summary>Saves a record in the data file and multi-locks it when it was inserted.</summary>
        /// <param name="commonObject">The common object instance that will contain the record retrieved, if any.</param>
        /// <param name="keyNumber">The key number to use to find the object using the Key fields.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance will be loaded with the value of the found record.  If a failure occurs then the common object will not contain a valid data record to reference.</para>
        /// </remarks>
        /// <exception cref="RecordLockedException" />
        public BtrStatus SaveAndLockMulti(AcVTVeh commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>Saves a record in the data file and single-locks it when it was inserted.</summary>
        /// <param name="commonObject">The common object instance that will contain the record retrieved, if any.</param>
        /// <param name="keyNumber">The key number to use to find the object using the Key fields.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>If success a valid common object instance will be loaded with the value of the found record.  If a failure occurs then the common object will not contain a valid data record to reference.</para>
        /// </remarks>
        /// <exception cref="RecordLockedException" />
        public BtrStatus SaveAndLockSingle(AcVTVeh commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>Updates a record in the data file with the common object parameter passed in.</summary>
        /// <param name="commonObject">The common object instance to be updated in the file.</param>
        /// <returns>BtrStatus value indicating the success of the operation.</returns>
        /// <remarks>
        /// <para>If the Btrieve file has a transaction, this function must be executed in context of the transaction.</para>
        /// <para>
        /// If the operation is successful a valid common object instance will be loaded with the new record's data value. If a failure occurs then the common object will not
        /// contain a valid data record to reference.
        /// </para>
        /// </remarks>
        public BtrStatus Update(ref AcVTVeh commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Btrieve updates the record at the current position, so the record must have been
            // read or locked through this instance first. On failure commonObject is left as it
            // was.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        BtrStatus Save(AcVTVeh commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.BtrInvalidOpCode)
        {

            // BtrInvalidOpCode means save without locking. Any op code other than the two lock
            // codes is rejected before the file is touched.
            if (lockType != BtrOpCode.BtrInvalidOpCode && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
                throw new ArgumentOutOfRangeException("lockType");
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This branch reads the status left by whatever operation this instance ran last, not
            // a fresh lookup. Run a Get or Exists on the same key right before Save. Success then
            // means the record is there and gets updated. Any other status, a miss included, leads
            // to an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                // No lock is taken on the update path, whatever lockType says.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            // After an insert the lock call overwrites _btrStatus, so Save returns
                            // the lock result rather than the insert result. If RecordWasLocked is
                            // set, RecordLockedException is thrown after the insert has already
                            // been written.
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

        /// <summary>Performs a Multi-Lock on the passed in common object instance.</summary>
        /// <param name="commonObject">The common object instance to be locked and updated in the file.</param>
        /// <param name="keyNumber">The key number to use to find the object using the key fields.</param>
        /// <returns>False if locking the record was unsuccessful, True if the record was locked.</returns>
        /// <exception cref="RecordLockedException" />
        /// <example>
        /// using (var recordDalc = new SomeDALC())
        /// {
        ///     var instance;
        ///     try
        ///     {
        ///         instance = new SomeCommonObject();
        ///         // set key fields as needed
        ///         instance.Key1.Value = someValue;
        ///         if (recordDalc.LockMultiRecord(ref instance, 0))... stuff... recordDalc.Update(ref instance);... stuff...
        ///     }
        ///     catch (RecordLockedException rLex)
        ///     {
        ///         // the record or file is still in use by someone else
        ///         /*... stuff in here may include forced retry attempts waiting a few seconds between each retry attampt ...*/
        ///         if (recordDalc.LockMultiRecord(ref instance, 0))
        ///             /* good to go, record locked, do something with it here */;
        ///         else
        ///             /* unable to lock record for editing before any retry attampt max is reached */;
        ///         // or this...
        ///         /* error out here and notify someone to try again later */;
        ///     }
        ///     catch (ObjectDisposedException odEx)
        ///     {
        ///         // instance was already disposed of when attempting to use it
        ///     }
        ///     catch (Exception ex)
        ///     {
        ///         // oops something else unexpected happened there
        ///     }
        /// }
        /// </example>
        public bool LockMultiRecord(ref AcVTVeh commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status. After a failed lock the object holds
            // whatever the file's record buffer then contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held elsewhere raises RecordLockedException instead of returning false.
            // False covers the other failures, such as no matching record.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>Performs a Single-Lock on the passed in common object instance.</summary>
        /// <param name="commonObject">The common object instance to be locked and updated in the file.</param>
        /// <param name="keyNumber">The key number to use to find the object using the key fields.</param>
        /// <returns>False if locking the record was unsuccessful, True if the record was locked.</returns>
        /// <exception cref="RecordLockedException" />
        /// <example>
        /// using (var recordDalc = new SomeDALC())
        /// {
        ///     var instance;
        ///     try
        ///     {
        ///         instance = new SomeCommonObject();
        ///         // set key fields as needed
        ///         instance.Key1.Value = someValue;
        ///         if (recordDalc.LockSingleRecord(ref instance, 0))... stuff... recordDalc.Update(ref instance);... stuff...
        ///     }
        ///     catch (RecordLockedException rLex)
        ///     {
        ///         // the record or file is still in use by someone else
        ///         /*... stuff in here may include forced retry attempts waiting a few seconds between each retry attampt ...*/
        ///         if (recordDalc.LockSingleRecord(ref instance, 0))
        ///             /* good to go, record locked, do something with it here */;
        ///         else
        ///             /* unable to lock record for editing before any retry attampt max is reached */;
        ///         // or this...
        ///         /* error out here and notify someone to try again later */;
        ///     }
        ///     catch (ObjectDisposedException odEx)
        ///     {
        ///         // instance was already disposed of when attempting to use it
        ///     }
        ///     catch (Exception ex)
        ///     {
        ///         // oops something else unexpected happened there
        ///     }
        /// }
        /// </example>
        public bool LockSingleRecord(ref AcVTVeh commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // As in LockMultiRecord, the buffer comes back whatever the status, and a held record
            // throws instead of returning false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return _btrStatus == BtrStatus.Success;
        }
    }
}
