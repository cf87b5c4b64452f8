using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// All primary database operations are performed through functions exposed on this class.  Each function returns a <see cref='BtrStatus'>BtrStatus</see> value.  If successful, <see cref='BtrStatus.Success'>true</see> will be returned.
    ///   
    /// As a rule of thumb, any other <see cref='BtrStatus'>BtrStatus</see> value returned would constitute a failed operation.
    /// </summary>
    /// <remarks>
    /// <para>
    /// These values are mapped directly from the official Pervasive.SQL status code.&#160;Many methods support the use of the <see cref='BtrOpCode'>BtrOpCode</see> parameter.&#160;Some
    ///   operations will only be allowed based on the locking codes passed to the BtrOpCode parameter.&#160;Locking currently has some limitations
    ///   which will be described below.&#160;
    /// 
    /// Pervasive file locking is quite complex and not wholly within our control.&#160;Many factors can affect data integrity when using transactions and record locking.&#160;For example, Pervasive requires that every record locked must be a part
    ///   of a transaction.&#160;Therefore, transactions of some isolation level must be used in conjunction with locking.&#160;Pervasive itself
    ///   respects the transaction isolation level and may not allow a particular record to be viewed.&#160;Deleting and inserting records while
    ///   working inside a transaction requires that each record be locked before it is deleted or inserted back into the database (after
    ///   updating).&#160;This is because pervasive requires that each record affected via deleting, inserting, or updating must be locked
    ///   inside a transaction.&#160;Also worthy to note is that Pervasive will not try to obtain a lock twice within the same transaction. 
    ///   If the first attempt to lock failed, the second attempt will never be permitted to try to lock the record again.&#160;For this reason,
    ///   it is considered best to do all inserting, deleting, and updating outside of a transaction where freely makes more sense.
    /// </para>
    /// </remarks><seealso cref='BtrStatus'>BtrStatus</seealso><seealso cref='BtrOpCode'>BtrOpCode</seealso>
    /// <threadsafety instance="true" />
    public class AlertDALC : _BaseDALC
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public AlertDALC() { }

        /// <summary>
        /// Constructor which immediately calls <see cref="OpenFile">OpenFile</see>.
        /// </summary>
        public AlertDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName
                   , accessMode
                   , cacheTimeout
                   , enableTimestamp
                   , userId
                   , systemId);

            // The constructor reports a failed open by throwing rather than by status, so an
            // instance built this way always has its file open. A missing file gets its own
            // exception type, carrying the file name, so callers can tell it apart from every
            // other open failure.
            if (_btrStatus != BtrStatus.Success)
            {
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }




        /// <summary>
        /// Opens the Alert data file.
        /// </summary>
        /// <param name="datFileName">
        /// Either a valid Pervasive data file name and path (e.g., X:\DataPath\DataFile.DAT), or, a valid Pervasive Data Path defined data file name (e.g. DataPath:DataFile.DAT).
        /// </param>
        /// <param name="userId">
        /// Defaults to application ID.
        /// </param>
        /// <param name="enableTimestamp">
        /// If the data is configured to support change tracking or auditing, then timestamps for each record can be maintained within the data record.
        /// </param>
        /// <param name="accessMode">
        /// Setting a value for the accessMode parameter allows the application to override the current Mode value.
        /// </param>
        /// <param name="cacheTimeout">
        /// A value greater than 0 is required to have this value added to or overwrite an existing cache entry.&#160; This parameter may be used
        ///  to update the cache timeout for the file.
        /// </param>
        /// <param name="systemId">
        /// Currently defaults to " ", but, eventually, this will allow each data file set to be uniquely identified within the system. This value is also used in cache and reference key generations.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/>.
        /// </returns>
        public new BtrStatus OpenFile(string datFileName
                                    , BtrFileMode accessMode = BtrFileMode.Normal
                                    , int cacheTimeout = -1
                                    , bool enableTimestamp = true
                                    , string userId = " "
                                    , string systemId = " ")

        {
            // The open result is kept in _btrStatus as well as returned, because the constructor
            // and later Save calls read the stored status rather than a return value. The fixed
            // numeric arguments are specific to this file and must be passed exactly as they
            // stand.
            _btrStatus = base.OpenFile(datFileName
                                     , accessMode
                                     , cacheTimeout
                                     , enableTimestamp
                                     , userId
                                     , systemId
                                     , 171
                                     , 179
                                     , 183
                                     , -1
                                     , 190
                                     , 198
                                     , 25
                                     , -1);


            return _btrStatus;
        }




        /// <summary>
        /// This is an alias of Get and has the same side effects. Because commonObject is passed by
        /// ref, a hit overwrites it with the stored record and a miss clears it.
        /// </summary>
        public bool Exists(ref Alert commonObject, short keyNumber = 0) => Get(ref commonObject, keyNumber);

        /// <summary>
        /// Provides the ability to retrieve a record from the database matching the index and values provided.&#160; The index and code
        /// values must be set prior to executing this function.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the select criteria.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if record found and matches criteria; otherwise, <see langword="false"/> and the failure return value is set in <see cref="QuaveVik.Zalvero.Database.BaseDATFile.LastStatus"/>.
        /// </returns>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        public bool Get(ref Alert commonObject
                      , short keyNumber = 0
        )
        {
            // This collapses the status to a bool. The exact status is still available afterwards
            // through the stored last status.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }





        /// <summary>
        /// Provides the ability to retrieve a record from the database matching the index and values provided.&#160; The index and code
        /// values must be set prior to executing this function.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the select criteria.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record found and matches criteria; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        public BtrStatus GetEqual(ref Alert commonObject
                                , short keyNumber = 0
)
        {
            // This is an exact-match lookup on the chosen key. The key value is read from the
            // fields already set in commonObject.
            return ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
        }




        /// <summary>
        /// Provides the ability to retrieve the first record from the database in an index defined sort order.&#160; The index and code
        /// values must be set prior to executing this function.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the sort order.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record found and matches criteria; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        public BtrStatus GetFirst(ref Alert commonObject
                                , short keyNumber = 0
)
        {
            // GetFirst positions on the lowest key value of the chosen index, so the search fields
            // in commonObject do not narrow the result.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }




        /// <summary>
        /// Provides the ability to retrieve the record from the database which is greater than the passed index and values.&#160; The index and code
        /// values must be set prior to executing this function.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the select criteria.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record found and matches criteria; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        public BtrStatus GetGreater(ref Alert commonObject
                                  , short keyNumber = 0
)
        {
            // This finds the first record whose key is strictly greater than the one in
            // commonObject. An equal key is skipped.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }




        /// <summary>
        /// Provides the ability to retrieve the record from the database which is greater than or equal to the passed index and values.
        ///  The index and code values must be set prior to executing this function.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the select criteria.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record found and matches criteria; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        public BtrStatus GetGreaterOrEqual(ref Alert commonObject
                                         , short keyNumber = 0
)
        {
            // This is the same positioning that GetList uses to find the start of a run of
            // matching records.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }




        /// <summary>
        /// Provides the ability to retrieve the last record from the database in an index defined sort order.&#160; The index and code
        /// values must be set prior to executing this function.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the sort order.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record found and matches criteria; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        public BtrStatus GetLast(ref Alert commonObject
                               , short keyNumber = 0
)
        {
            // GetLast positions on the highest key value of the chosen index, whatever the search
            // fields hold.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }




        /// <summary>
        /// Provides the ability to retrieve the record from the database which is less than the passed index and values.&#160; The index and code
        /// values must be set prior to executing this function.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the select criteria.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record found and matches criteria; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        public BtrStatus GetLess(ref Alert commonObject
                               , short keyNumber = 0
)
        {
            // This finds the nearest record whose key is strictly lower than the one in
            // commonObject.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }




        /// <summary>
        /// Provides the ability to retrieve the record from the database which is less than or equal to the passed index and values.
        ///  The index and code values must be set prior to executing this function.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the select criteria.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record found and matches criteria; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        public BtrStatus GetLessOrEqual(ref Alert commonObject
                                      , short keyNumber = 0
)
        {
            // This finds the nearest record whose key is at or below the one in commonObject.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }





        /// <summary>
        /// <para>Provides the ability to retrieve the records from the database matching the index and values provided.&#160; The index and values must be set prior to using this function.&#160; If a keyNumber value of -1 is provided,
        ///  then all of the records in the file are returned.&#160; The list will look similar to
        /// a primary key driven snapshot in that they are sorted according to the index used.</para>
        /// <para>If an invalid keyNumber value is passed to
        ///  this function, then an ArgumentException will be raised. 
        /// In order for this function to succeed, the search object (commonObject) must have each and every element matching the record
        ///  class exactly, otherwise an exception will be raised.&#160; 
        /// All data must match exactly; no comparison is made between actual data values and the SearchValue identified in the commonObject
        /// search fields for exclusions.&#160; This is a simple retrieval mechanism.</para>
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between -1 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the select criteria.&#160; If the keyNumber value equals -1, a getFirst is executed, and each record
        /// in file is added to the generic list until no more records are available to retrieve.&#160; 
        /// </param>
        /// <returns>
        /// A list of dynamically allocated objects referenced in a generic List collection; the list is empty if no records found.
        /// </returns>
        /// <exception cref="ArgumentNullException"> if commonObject is null and a keyNumber is provided other than -1.</exception>
        /// <exception cref="ArgumentOutOfRangeException"> if the keyNumber parameter is less than -1.</exception>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        public List<Alert> GetList(Alert commonObject
                                     , short keyNumber)
        {
            // -1 is the only negative value accepted, and it means "every record". Values above 4
            // are rejected later, in the switch, and only once a record has been read.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException(nameof(keyNumber));

            var returnList = new List<Alert>();
            var bMatchFound = true;

            // With -1 the search object is never read. A null commonObject is therefore allowed
            // only in this case.
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst();
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException(nameof(commonObject));

                // The search values must be placed in the record buffer before positioning,
                // because the keyed read takes its key value from that buffer.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // GetGreaterOrEqual lands on the first record at or after the search key. Records
                // with equal keys sit next to each other in index order, so the loop below
                // collects matches until the first record that differs. For example, searching key
                // 1 with JailNum "A1" returns each "A1" record and stops at the first "A2".
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }


            // The loop ends when the file runs out, which shows as a non-success status, or when
            // the first non-matching record is reached. An empty file or no match gives an empty
            // list, never null.
            while ((_btrStatus == BtrStatus.Success) && bMatchFound)
            {
                // obj is used only to read the current record's fields for the key comparison. The
                // list receives separate objects built by GetRecordData.
                using (var obj = new Alert())
                {
                    obj.tRecBuffer = _datFile.Record.ValueRaw;
                    // An invalid key above 4 reaches the default case only if positioning
                    // succeeded. If positioning fails first, the loop never runs and an empty list
                    // comes back with no exception.
                    switch (keyNumber)
                    {
                        case -1:
                            returnList.Add(GetRecordData());
                            break;
                        case 0:
                            // Key values are compared after trimming and upper-casing on both
                            // sides. Padding or case differences in the stored fixed-width fields
                            // therefore do not end the run early.
                            if (obj.AlertNum.Trim().ToUpper() == commonObject.AlertNum.Trim().ToUpper())
                            {
                                returnList.Add(GetRecordData());
                            }
                            else
                                bMatchFound = false;
                            break;
                        case 1:
                            if (obj.JailNum.Trim().ToUpper() == commonObject.JailNum.Trim().ToUpper())
                            {
                                returnList.Add(GetRecordData());
                            }
                            else
                                bMatchFound = false;
                            break;
                        case 2:
                            if (obj.ActiveY.Trim().ToUpper() == commonObject.ActiveY.Trim().ToUpper())
                            {
                                returnList.Add(GetRecordData());
                            }
                            else
                                bMatchFound = false;
                            break;
                        case 3:
                            if (obj.ForDate.Trim().ToUpper() == commonObject.ForDate.Trim().ToUpper())
                            {
                                returnList.Add(GetRecordData());
                            }
                            else
                                bMatchFound = false;
                            break;
                        case 4:
                            // For key 4 only Troop decides where the run ends. Barracks and
                            // ForDate act as extra filters only when the search object has a
                            // non-blank value for them. A blank value matches anything.
                            if (obj.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                // A Barracks or ForDate mismatch sets bMatchFound to false, which
                                // ends the scan, so only the leading run of records that satisfy
                                // every set field is returned. The break here leaves the switch,
                                // not the while loop.
                                if ((obj.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Barracks.Trim())))
                                {
                                    bMatchFound = false;
                                    break;
                                }
                                if ((obj.ForDate.Trim().ToUpper() != commonObject.ForDate.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ForDate.Trim())))
                                {
                                    bMatchFound = false;
                                    break;
                                }
                                returnList.Add(GetRecordData());
                                break;
                            }
                            // This is reached only when Troop itself differs, meaning the index
                            // has moved past the requested Troop.
                            bMatchFound = false;
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The read after a record must follow the same path as the first read. A keyless
                // read continues with a keyless GetNext, and a keyed read continues along the same
                // index, so the order matches the order used to find the start.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext();
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }
            return returnList;
        }




        /// <summary>
        /// Provides the ability to retrieve the next sequential record from the database in an index defined sort order.&#160; The index and code
        /// values must be set prior to executing this function.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the sort order.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record found and matches criteria; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        public BtrStatus GetNext(ref Alert commonObject
                               , short keyNumber = 0
)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }




        /// <summary>
        /// Provides the ability to retrieve the last matching previous record from the database in an index defined sort order.&#160; The index and code
        /// values must be set prior to executing this function.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the sort order.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record found and matches criteria; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        public BtrStatus GetPrevious(ref Alert commonObject
                                   , short keyNumber = 0
)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }




        /// <summary>
        /// Provides the ability to retrieve the record from the database matching a previously established file
        /// bookmark.&#160; Typically, the <see cref="BookMark"/> function is used to save the next record to be retrieved, <see cref="GetNext(ref Alert, short)"/> is used to perform cursor based lookup through the data.&#160; After
        /// completing the cursor based operations, the <see cref="GoToBookMark"/> function may be used to reset the file position back to
        /// the next object.
        /// </summary>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if an unprocessed bookmark is available; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        public BtrStatus GoToBookMark(ref Alert commonObject)
        {
            // A bookmark must have been set on this file beforehand. Without one, no read is made
            // and commonObject is left exactly as it was passed in.
            if (_datFile.BookmarkIsSet)
            {
                // The saved key number is passed back with the position, so the following GetNext
                // and GetPrevious calls walk the same index that was in use when the bookmark was
                // taken.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                // The record is copied back only on success. On failure the object is cleared, so
                // stale search values are never mistaken for a fetched record.
                if (_btrStatus == BtrStatus.Success)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }
            else
            {
                // When no bookmark is set, this status stands for "nothing to return to" and is
                // also stored as the last status. Callers test it the same way as a failed read.
                _btrStatus = BtrStatus.InvalidPositionConId;
                return _btrStatus;
            }
        }




        /// <summary>
        /// Provides the ability to retrieve the first record from the database in an physical data order (i.e. no index used).&#160; The code
        /// values must be set prior to executing this function.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record retrieved; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        public BtrStatus StepFirst(ref Alert commonObject)
        {
            // Step operations ignore the key number and read in physical order. The 0 only fills
            // the parameter.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }




        /// <summary>
        /// Provides the ability to retrieve the last record from the database in an physical data order (i.e. no index used).&#160; The code
        /// values must be set prior to executing this function.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record retrieved; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        public BtrStatus StepLast(ref Alert commonObject)
        {
            // This reads the physically last record, which is not necessarily the one with the
            // highest key.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }




        /// <summary>
        /// Provides the ability to retrieve the next sequential record from the database in a physical data order (i.e. no index used).&#160; The code
        /// values must be set prior to executing this function.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record retrieved; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        public BtrStatus StepNext(ref Alert commonObject)
        {
            // StepNext continues from the current physical position. A Step call or a keyed read
            // must have set that position first.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }




        /// <summary>
        /// Provides the ability to retrieve the last previous record from the database in a physical data order (i.e. no index used).&#160; The code
        /// values must be set prior to executing this function.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record retrieved; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        public BtrStatus StepPrevious(ref Alert commonObject)
        {
            // This moves one record back in physical order from the current position.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }





        /// <summary>
        /// This builds a new Alert from the record that is currently positioned in the file buffer.
        /// It must be called before the next read replaces that buffer.
        /// </summary>
        private Alert GetRecordData()
        {
            var returnAlert = new Alert();
            returnAlert.tRecBuffer = _datFile.Record.ValueRaw;
            return returnAlert;
        }

        /// <summary>
        /// Used internally for all Btrieve get operations.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation
                                                   , ref Alert commonObject
                                                   , short keyNumber = 0)
        {
            // The object's buffer is loaded first on every operation because keyed reads take
            // their key value from it. Step reads do not need it, but loading it costs nothing.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Every op code that can be passed in needs a case here. A code with no case makes no
            // read and leaves _btrStatus as the previous call set it.
            switch (operation)
            {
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



            // This is the single place where every get operation sets the outcome on the caller's
            // object. On success the object gets the fetched record. On any other status it is
            // cleared, so a failed read never leaves the search values looking like a result.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }




        /// <summary>
        /// Wraps the <see cref="Exists"/> function and then <see cref="DeleteLast()"/> if the record is found in the file. 
        /// </summary>
        /// <param name="commonObject">
        /// A &lt;see cref="Alert"/&gt; object with the appropriate values set; the keyNumber, at a minimum, to
        /// execute the <see cref="Exists"/> function.</param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&lt;br&gt;
        /// The keyNumber value defines the index being
        /// accessed, and therefore, defines the search criteria.&lt;br&gt;</param>
        /// <returns>
        /// True if the record is succssfully deleted.</returns>
        public bool Delete(Alert commonObject, short keyNumber = 0)
        {
            // Delete is attempted only after the keyed lookup succeeds. A missing record returns
            // false without a delete call, and the status of the failed lookup stays as the last
            // status. The lookup also overwrites the object that was passed in.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }




        /// <summary>
        /// Provides the ability to write a new record to the Alert data file.&#160; The function will configure
        /// the InsertTimestamp value if create or change timestamps are enabled on your database.&#160; 
        /// If you relied upon the BookMark function prior to this operation, it will be reset to the record inserted.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/> with all values set appropriately.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record inserted; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        /// <remarks>
        /// <para>
        /// The function will configure the InsertTimestamp value if create or change timestamps are enabled on your database. The
        ///  InsertTimestamp property of commonObject will be updated to match the updated time information stored
        /// in the file.
        /// </para>
        /// </remarks>
        public BtrStatus Insert(ref Alert commonObject)
        {
            // The whole buffer is written as the new record. Fields the caller did not set are
            // stored exactly as they are in the buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // The buffer is copied back only on success, so values filled in during the insert,
            // such as a timestamp, reach the caller. On failure commonObject keeps the values the
            // caller set and is not cleared.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }





        /// <summary>
        /// Checks the database for a record within the Alert file which matches the keyNumber and criteria provided.  If found, 
        /// Update is called, otherwise, insert is called.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/>.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the select criteria.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if record found and matches criteria; otherwise, <see langword="false"/>.
        /// </returns>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        /// <remarks>
        /// <para>
        /// Near miss insert is disabled in this call intentionally.
        /// </para>
        /// </remarks>
        public bool InsertOrUpdate(Alert commonObject
                                 , short keyNumber = 0)
        {
            // A copy is taken before Exists because Exists overwrites commonObject with the stored
            // record on a hit and clears it on a miss. Without the copy, the caller's new values
            // would be lost before the write.
            var tmpObj = new Alert();
            tmpObj.tRecBuffer = commonObject.tRecBuffer;

            // The lookup decides between update and insert, and it also positions the file on the
            // matched record for the update. The key number matters only for the lookup. Only true
            // or false comes back; the exact status is left as the last status.
            if (Exists(ref commonObject, keyNumber))
                return (Update(ref tmpObj) == 0);
            else
                return (Insert(ref tmpObj) == 0);
        }




        /// <summary>
        ///  Provides the ability to lock an existing record within the Alert data file and save the values
        /// contained in the Alert passed to this fucntion.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/> with all values set appropriately.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the select criteria.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record exists and updated; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// If record not found, LastStatus will be set to <see cref="BtrStatus.InvalidKeyNumber"/>.
        /// </returns>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        /// <remarks>
        /// <para>
        /// You must acquire a record for update prior to executing Multi/SingleLockAndSave.
        /// </para>
        /// <para>
        /// No record checking is performed.&#160; It is assumed by virture of calling this method, that the record exists within the
        /// database and that it is able to be updated given the parameters passed.
        /// </para>
        /// </remarks>
        public BtrStatus SaveAndLockMulti(Alert commonObject
                                        , short keyNumber = 0)
        {
            // As the remarks require, the record must already have been read. Save picks update or
            // insert from the status of the previous operation on this instance.
            return Save(commonObject, keyNumber, BtrOpCode.MultiWaitRecLock);
        }





        /// <summary>
        /// Provides the ability to lock an existing record within the Alert data file and save the values
        /// contained in the Alert passed to this fucntion.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/> with all values set appropriately.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the select criteria.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record exists and updated; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// If record not found, LastStatus will be set to <see cref="BtrStatus.InvalidKeyNumber"/>.
        /// </returns>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        /// <remarks>
        /// <para>
        /// You must acquire a record for update prior to executing Multi/SingleLockAndSave.
        /// </para>
        /// <para>
        /// No record checking is performed.&#160; It is assumed by virture of calling this method, that the record exists within the
        /// database and that it is able to be updated given the parameters passed.
        /// </para>
        /// </remarks>
        public BtrStatus SaveAndLockSingle(Alert commonObject
                                          , short keyNumber = 0)
        {
            // This is the same as SaveAndLockMulti except for the lock style passed to Save.
            return Save(commonObject, keyNumber, BtrOpCode.SingleWaitRecLock);
        }





        /// <summary>
        /// Provides the ability to write changed information to the database via transactions.&#160;
        /// Transactions MUST be in place prior to calling this method. 
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/> with all values set appropriately.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus.Success"/> if record updated; otherwise, the failure return value is set in <see cref="BaseDATFile.LastStatus"/>.
        /// </returns>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        /// <remarks>
        /// <para>
        /// This function will always return a value relating to the lock state of a DAT file or a record within a DAT file.&#160; In this case, if an
        /// update occurs with the Alert update method, and the desired record is locked or the file is locked, 
        /// a <see cref="RecordLockedException"/> will be thrown and set the RecordWasLocked property to <see langword="true"/> so that the application can determine if the exception was related to a failed update attempt.
        /// </para>
        /// </remarks>
        public BtrStatus Update(ref Alert commonObject)
        {
            // The update applies to the record the file is currently positioned on. A read or lock
            // must therefore come first, and the buffer is loaded with the new values just before
            // the update.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            // This follows the same rule as Insert. The object is refreshed only on success and
            // otherwise keeps the caller's values.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }
        /// <summary>
        /// Will Update or insert the Alert record; however, if lock type is set the record will locked after this is done.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType">Valid values are the default (no lock), BtrOpCode.SingleWaitRecLock, BtrOpCode.MultiWaitRecLock</param>
        /// <returns></returns>
        /// <exception cref="ArgumentOutOfRangeException">If lockType is not one of the three allowed options.</exception>
        /// <exception cref="RecordLockedException">If lock type not normal, and LastStatus is set to aborted, conflict, dupe key on update, dead lock
        /// then thrown.  Caller must detect and deal with lock.</exception>
        private BtrStatus Save(Alert commonObject
                             , short keyNumber = 0
                             , BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None marks "no lock". Any other lock code is rejected before the file is
            // touched.
            if ((lockType != BtrOpCode.None)
                && (lockType != BtrOpCode.SingleWaitRecLock)
                && (lockType != BtrOpCode.MultiWaitRecLock))
                throw new ArgumentOutOfRangeException(nameof(lockType));

            // The buffer is loaded before the branch so that both UpdateRecord and InsertRecord
            // write the caller's values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert depends on the status left by whatever ran last
            // on this instance, not on a lookup made here. A successful read immediately before
            // this call leads to an update, and anything else leads to an insert. Any other call
            // in between changes which path is taken.
            if (_btrStatus == BtrStatus.Success)
                _btrStatus = _datFile.UpdateRecord();
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock is requested with the same key number, so the record just written
                    // is found again on that index.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleWaitRecLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiWaitRecLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }




        /// <summary>
        /// Locks a single record within the Alert data file with a multi-client locking
        /// style.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/> with all values set appropriately.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the select criteria.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if record found and matches criteria; otherwise, <see langword="false"/>.
        /// </returns>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        /// <exception cref="RecordLockedException"> if record or file is locked for editing or is in use.</exception>
        public bool LockMultiRecord(ref Alert commonObject
                                  , short keyNumber)
        {
            // The record is loaded so the lock call can find the record by its key on the given
            // index.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the outcome, unlike the get operations, which
            // clear the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is reported by throwing, not by returning false. A false return
            // means any other failure, such as the record not being found.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
                return (_btrStatus == BtrStatus.Success);
        }




        /// <summary>
        /// Locks a single record within the Alert data file with a single client locking
        /// style.
        /// </summary>
        /// <param name="commonObject">
        /// A value of type <see cref="Alert"/> with all values set appropriately.
        /// </param>
        /// <param name="keyNumber">
        /// An integer value between 0 and 4 which specifies a valid key within the Alert file.&#160; The keyNumber value defines the index being
        /// accessed, and therefore, defines the select criteria.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if record found and matches criteria; otherwise, <see langword="false"/>.
        /// </returns>
        /// <exception cref="ArgumentException"> is an invalid value is passed to keyNumber.</exception>
        /// <exception cref="Btrieve32Exception"> if a BtrStatus code is returned by btrieve API other than <see cref="BtrStatus.Success"/>.</exception>
        /// <exception cref="RecordLockedException"> if record or file is locked for editing or is in use.</exception>
        public bool LockSingleRecord(ref Alert commonObject
                                   , short keyNumber)
        {
            // This works the same way as LockMultiRecord except for the single-record lock style.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The lock-conflict check comes after the buffer is copied back, so the caller's
            // object already holds whatever the lock call returned when the exception is thrown.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
                return (_btrStatus == BtrStatus.Success);
        }
    }
}
