using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for the Mlogncic DAT file. Every operation stores its result in _btrStatus, and
    /// several methods read that shared status or the engine's current record position, so calls on
    /// one instance depend on the order they are made in.
    /// </summary>
    public class MlogncicDALC : _BaseDALC
    {
        public MlogncicDALC()
            : base()
        {
        }

        /// <summary>
        ///     Creates a new MlogncicDALC instance and opens the DAT file for data access.
        /// </summary>
        /// <param name="datFileName">[Required] The DAT (including path) to be first accessed. </param>
        /// <param name="userId">[Optional] </param>
        /// <param name="enableTimestamp"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="systemId">[Optional] Used by the audit trail functionality </param>
        /// <remarks>
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public MlogncicDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // This sets _btrStatus, which the switch below reads to decide whether the constructor
            // throws.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // If the file could not be opened, throw an exception as a guard condition
            switch (_btrStatus)
            {
                // A missing file becomes FileNotFoundException so callers can tell it apart from
                // other open failures.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                case BtrStatus.NoError:
                    break;
                // Any other status besides NoError fails construction with IOException, with the
                // status in the message. An instance built by this constructor therefore always
                // has an open file.
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'" + "."
                        + "  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        ///     Opens a DAT file for data access.  If successful, all subsequent operations are refer to
        ///     this file until another file is opened with this method.
        /// </summary>
        /// <param name="datFileName">[Required] The Btrieve DAT (including path) to be opened. </param>
        /// <param name="accessMode">[Optional] The Btrieve file mode in which to open the file </param>
        /// <param name="cacheTimeout">[Optional] The timeout (in milliseconds) before closing the Btrieve DAT file; -1 defaults to the configured setting </param>
        /// <param name="enableTimestamp">[Optional] IFF True, the ERR file will capture the date/time and source of each Btrieve error instance  </param>
        /// <param name="userId">[Optional] Used by the audit trail functionality </param>
        /// <param name="systemId">[Optional] Used by the audit trail functionality </param>
        /// <returns>A BtrStatus enumeration indicating the results of the open operation.  The open was successful if BtrStatus = BtrStatus.NoError.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, because later methods such as
            // Save read the last status instead of taking it as a parameter.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            return _btrStatus;
        }

        /// <summary>
        ///     Determines if the specified Mlogncic records exists in the file (based on the keyNumber passed).
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object representing the Mlogncic to look for </param>
        /// <param name="keyNumber">[Optional/Defaulted] The key number to use for the index </param>
        /// <returns>Returns TRUE if record exists; otherwise FALSE.</returns>
        public bool Exists(ref Mlogncic commonObject, short keyNumber = 0)
        {
            // This is not read-only. It runs GetEqual, which moves the file position to the match
            // and replaces commonObject's buffer with the stored record. On a miss it clears that
            // buffer. Delete and InsertOrUpdate rely on the position it leaves.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        ///     Determines if the specified Mlogncic records exists in the file (based on the keyNumber passed).
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object representing the Mlogncic to look for </param>
        /// <param name="keyNumber">[Optional/Defaulted] The key number to use for the index </param>
        /// <returns>Returns TRUE if record exists; otherwise FALSE.</returns>
        public bool Get(ref Mlogncic commonObject, short keyNumber = 0)
        {
            // Only NoError counts as found. Any other status, whether not-found or a real engine
            // error, returns false, so the cause is only in _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        ///     Retrieves the record from the data file that matches the passed commonObject.  On a successful get-- the record
        ///     in the file will be copied to the commonObject.
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object representing the Mlogncic to look for </param>
        /// <param name="keyNumber">[Optional/Defaulted] The key number to use for the index </param>
        /// <returns>Returns a BtrStatus enumeration indicating success (NoError); otherwise a BtrStatus enumeration indicating the cause for failure</returns>
        /// <example>
        ///     var status = Mlogncic.GetEqual(ref _file, 0);
        ///     if (status == BtrStatus.NoError) {
        ///     ... do something here because the record was found
        ///     } else {
        ///     ... the record wasn't found, take appropriate action here.
        ///     }
        /// </example>
        public BtrStatus GetEqual(ref Mlogncic commonObject, short keyNumber = 0)
        {
            // The key fields for index keyNumber must already be set in commonObject's buffer.
            // After a miss the buffer is cleared, so the search values have to be set again before
            // retrying.
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }


        /// <summary>
        ///     Retrieves the 1st record from the data file.
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object to be output from the successful get </param>
        /// <param name="keyNumber">[Optional/Defaulted] The key number to use for the index </param>
        /// <returns>Returns a BtrStatus enumeration indicating success (NoError); otherwise a BtrStatus enumeration indicating the cause for failure</returns>
        /// <example>
        ///     var status = Mlogncic.GetFirst(ref _file, 0);
        ///     if (status == BtrStatus.NoError) {
        ///     ... do something here because the record was found
        ///     } else {
        ///     ... the record wasn't found, take appropriate action here.
        ///     }
        /// </example>
        public BtrStatus GetFirst(ref Mlogncic commonObject, short keyNumber = 0)
        {
            // GetFirst ignores the key values in the buffer and starts at the lowest entry of the
            // keyNumber index.
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        /// <summary>
        ///     Retrieves the 1st record from the data file that is greater than the record in the Mlogncic object passed.
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object to be output from the successful get </param>
        /// <param name="keyNumber">[Optional/Defaulted] The key number to use for the index </param>
        /// <returns>Returns a BtrStatus enumeration indicating success (NoError); otherwise a BtrStatus enumeration indicating the cause for failure</returns>
        /// <example>
        ///     var status = Mlogncic.GetGreater(ref _file, 0);
        ///     if (status == BtrStatus.NoError) {
        ///     ... do something here because the record was found
        ///     } else {
        ///     ... the record wasn't found, take appropriate action here.
        ///     }
        /// </example>
        public BtrStatus GetGreater(ref Mlogncic commonObject, short keyNumber = 0)
        {
            // This is a strict comparison on the key fields of keyNumber. An exact match is
            // skipped.
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }

        /// <summary>
        ///     Retrieves the 1st record from the data file that is greater than or equal to the record in the Mlogncic object passed.
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object to be output from the successful get </param>
        /// <param name="keyNumber">[Optional/Defaulted] The key number to use for the index </param>
        /// <returns>Returns a BtrStatus enumeration indicating success (NoError); otherwise a BtrStatus enumeration indicating the cause for failure</returns>
        /// <example>
        ///     var status = Mlogncic.GetGreaterOrEqual(ref _file, 0);
        ///     if (status == BtrStatus.NoError) {
        ///     ... do something here because the record was found
        ///     } else {
        ///     ... the record wasn't found, take appropriate action here.
        ///     }
        /// </example>
        public BtrStatus GetGreaterOrEqual(ref Mlogncic commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        ///     Retrieves the last record from the data file.
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object to be output from the successful get </param>
        /// <param name="keyNumber">[Optional/Defaulted] The key number to use for the index </param>
        /// <returns>Returns a BtrStatus enumeration indicating success (NoError); otherwise a BtrStatus enumeration indicating the cause for failure</returns>
        /// <example>
        ///     var status = Mlogncic.GetLast(ref _file, 0);
        ///     if (status == BtrStatus.NoError) {
        ///     ... do something here because the record was found
        ///     } else {
        ///     ... the record wasn't found, take appropriate action here.
        ///     }
        /// </example>
        public BtrStatus GetLast(ref Mlogncic commonObject, short keyNumber = 0)
        {
            // GetLast ignores the key values in the buffer and starts at the highest entry of the
            // keyNumber index.
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        /// <summary>
        ///     Retrieves the 1st record from the data file that is less than the record in the Mlogncic object passed.
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object to be output from the successful get </param>
        /// <param name="keyNumber">[Optional/Defaulted] The key number to use for the index </param>
        /// <returns>Returns a BtrStatus enumeration indicating success (NoError); otherwise a BtrStatus enumeration indicating the cause for failure</returns>
        /// <example>
        ///     var status = Mlogncic.GetLess(ref _file, 0);
        ///     if (status == BtrStatus.NoError) {
        ///     ... do something here because the record was found
        ///     } else {
        ///     ... the record wasn't found, take appropriate action here.
        ///     }
        /// </example>
        public BtrStatus GetLess(ref Mlogncic commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        /// <summary>
        ///     Retrieves the 1st record from the data file that is less than or equal to the record in the Mlogncic object passed.
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object to be output from the successful get </param>
        /// <param name="keyNumber">[Optional/Defaulted] The key number to use for the index </param>
        /// <returns>Returns a BtrStatus enumeration indicating success (NoError); otherwise a BtrStatus enumeration indicating the cause for failure</returns>
        /// <example>
        ///     var status = Mlogncic.GetLessOrEqual(ref _file, 0);
        ///     if (status == BtrStatus.NoError) {
        ///     ... do something here because the record was found
        ///     } else {
        ///     ... the record wasn't found, take appropriate action here.
        ///     }
        /// </example>
        public BtrStatus GetLessOrEqual(ref Mlogncic commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }


        /// <summary>
        /// Gets the list of records from the file based upon the given search parameters.
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object to be output from the successful get </param>
        /// <param name="keyNumber">
        /// The key number to use for the index.
        /// <para>-1 = get all</para>
        /// <para>0 = Mlogncic_Mlogncic_Idx</para>
        /// <para>1 = Mlogncic_MLogncic_Idx2</para>
        /// <para>2 = Mlogncic_MLogncic_Idx3</para>
        /// <para>3 = Mlogncic_MLogncic_Idx4</para>
        /// <para>4 = Mlogncic_MLogncic_Idx1</para>
        /// </param>
        /// <returns>
        /// A <see cref="List(Of Mlogncic)"/> representing the currently loaded database.
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public List<Mlogncic> GetList(Mlogncic commonObject, short keyNumber)
        {
            // -1 means a full walk of the file. Values above 4 are not rejected here. The default
            // case below throws only after a first record is read, so on an empty file or a failed
            // first read an empty list comes back instead of an exception.
            if (keyNumber < -1){
                throw new ArgumentOutOfRangeException("keyNumber");
            }


            var itemList = new List<Mlogncic>();
            // The scan stops at the first record that fails the filter, not just skipping it. This
            // works because records with equal leading key fields sit next to each other in the
            // index order.
            bool matches = true;

            //if all list is being retrieved, get the first record to start the process
            if (keyNumber == -1){
                // For a full walk commonObject is never read, so it may be null.
                _btrStatus = _datFile.GetFirst();
            //otherwise, set the commonObject reference, and call the Btrieve API
            } else {
                if (commonObject == null){
                    throw new ArgumentNullException("commonObject");
                }

                // The filter's buffer is loaded so GetGreaterOrEqual starts at the first index
                // entry at or after the filter's key values. For example, with MsgServerID "A" and
                // the other fields blank, the walk starts at the first record for server "A".
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            } //if (keyNumber = -1) ...... else

            // The loop ends on any non-NoError status, including end of file. So a read error part
            // way through returns the records gathered so far, and the status is left in
            // _btrStatus.
            while (_btrStatus == BtrStatus.NoError && matches){
                using (var localMlogncic = new Mlogncic()){
                    localMlogncic.tRecBuffer = _datFile.Record.ValueRaw;
                    // In cases 0 to 3, MsgServerID must always match. Each later field acts as a
                    // filter only when the filter value is not blank, so a blank field matches
                    // anything. All comparisons ignore surrounding spaces and letter case. A
                    // mismatch sets matches to false and breaks out of the switch before the
                    // record is added, which also ends the loop.
                    switch (keyNumber){
                        case -1:
                            itemList.Add(GetRecordData());
                            break;

                        case 0:
                            // The fields are checked in the order used by index 0: server, date,
                            // time, instance, sequence. Reordering or adding fields changes where
                            // the scan stops.
                            if (localMlogncic.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper()){

                                // A blank date in the filter matches every date. For example, with
                                // filter date "" and time "1200", every record for the server is
                                // checked against the time only.
                                if ((localMlogncic.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim())){
                                    matches = false;
                                    break;
                                }

                                if ((localMlogncic.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim())){
                                    matches = false;
                                    break;
                                }

                                if ((localMlogncic.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.Instance.Trim())){
                                    matches = false;
                                    break;
                                }

                                if ((localMlogncic.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.Seq.Trim())){
                                    matches = false;
                                    break;
                                }

                                itemList.Add(GetRecordData());
                            } else {
                                matches = false;
                            }
                            break;

                        case 1:
                            // Index 1 adds PersonnelID between time and instance. It is checked
                            // with the same blank-means-any rule.
                            if (localMlogncic.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper()){

                                if ((localMlogncic.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim())){
                                    matches = false;
                                    break;
                                }

                                if ((localMlogncic.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim())){
                                    matches = false;
                                    break;
                                }

                                if ((localMlogncic.PersonnelID.Trim().ToUpper() != commonObject.PersonnelID.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.PersonnelID.Trim())){
                                    matches = false;
                                    break;
                                }

                                if ((localMlogncic.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.Instance.Trim())){
                                    matches = false;
                                    break;
                                }

                                if ((localMlogncic.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.Seq.Trim())){
                                    matches = false;
                                    break;
                                }

                                itemList.Add(GetRecordData());
                            } else {
                                matches = false;
                            }
                            break;

                        case 2:
                            // Index 2 adds DeviceIDFrom between time and instance. It is checked
                            // with the same blank-means-any rule.
                            if (localMlogncic.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper()){

                                if ((localMlogncic.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim())){
                                    matches = false;
                                    break;
                                }

                                if ((localMlogncic.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim())){
                                    matches = false;
                                    break;
                                }

                                if ((localMlogncic.DeviceIDFrom.Trim().ToUpper() != commonObject.DeviceIDFrom.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.DeviceIDFrom.Trim())){
                                    matches = false;
                                    break;
                                }

                                if ((localMlogncic.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.Instance.Trim())){
                                    matches = false;
                                    break;
                                }

                                if ((localMlogncic.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.Seq.Trim())){
                                    matches = false;
                                    break;
                                }

                                itemList.Add(GetRecordData());
                            } else {
                                matches = false;
                            }
                            break;

                        case 3:
                            // Index 3 adds MessageType between time and instance. It is checked
                            // with the same blank-means-any rule.
                            if (localMlogncic.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper()){

                                if ((localMlogncic.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim())){
                                    matches = false;
                                    break;
                                }

                                if ((localMlogncic.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim())){
                                    matches = false;
                                    break;
                                }

                                if ((localMlogncic.MessageType.Trim().ToUpper() != commonObject.MessageType.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.MessageType.Trim())){
                                    matches = false;
                                    break;
                                }

                                if ((localMlogncic.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.Instance.Trim())){
                                    matches = false;
                                    break;
                                }

                                if ((localMlogncic.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) 
                                        && !string.IsNullOrEmpty(commonObject.Seq.Trim())){
                                    matches = false;
                                    break;
                                }

                                itemList.Add(GetRecordData());
                            } else {
                                matches = false;
                            }
                            break;

                        case 4:
                            // Index 4 compares only AutoIncID, after trim and upper-casing, with
                            // no wildcard. A blank filter AutoIncID matches only records whose
                            // trimmed AutoIncID is also blank.
                            if (localMlogncic.AutoIncID.Trim().ToUpper() == commonObject.AutoIncID.Trim().ToUpper()){
                                itemList.Add(GetRecordData());
                            } else {
                                matches = false;
                            }
                            break;

                        default:
                            // This is reached only after a record was read, so an invalid key
                            // throws only when the file has a record at or after the filter
                            // position.
                            throw new ArgumentException("Invalid keyNumber parameter specified." + "  " + "Key[" + keyNumber.ToString() + "]");
                    } //select case keyNumber
                } //using localMlogncic

                //if all records are being retrieved, then get the next record for the next loop iteration
                if (keyNumber == -1){
                    // The full walk uses GetNext without a key, following the order set by the
                    // GetFirst call above.
                    _btrStatus = _datFile.GetNext();
                //otherwise, the index is specified, so get the next record using the index value
                //when passed in
                } else {
                    // The same keyNumber must be passed so the walk stays in the index order that
                    // the filter checks depend on.
                    _btrStatus = _datFile.GetNext(keyNumber);
                } //if (keyNumber = -1) ....... else
            }

            return itemList;
        }

        /// <summary>
        ///     Retrieves the next record from the data file.
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object to be output from the successful get </param>
        /// <param name="keyNumber">[Optional/Defaulted] The key number to use for the index </param>
        /// <returns>Returns a BtrStatus enumeration indicating success (NoError); otherwise a BtrStatus enumeration indicating the cause for failure</returns>
        /// <example>
        ///     var status = Mlogncic.GetNext(ref _file, 0);
        ///     if (status == BtrStatus.NoError) {
        ///     ... do something here because the record was found
        ///     } else {
        ///     ... the record wasn't found, take appropriate action here.
        ///     }
        /// </example>
        public BtrStatus GetNext(ref Mlogncic commonObject, short keyNumber = 0)
        {
            // This continues in keyNumber order from the current file position, so an earlier get
            // on the same key must have positioned the file.
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        /// <summary>
        ///     Retrieves the previous record from the data file.
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object to be output from the successful get </param>
        /// <param name="keyNumber">[Optional/Defaulted] The key number to use for the index </param>
        /// <returns>Returns a BtrStatus enumeration indicating success (NoError); otherwise a BtrStatus enumeration indicating the cause for failure</returns>
        /// <example>
        ///     var status = Mlogncic.GetPrevious(ref _file, 0);
        ///     if (status == BtrStatus.NoError) {
        ///     ... do something here because the record was found
        ///     } else {
        ///     ... the record wasn't found, take appropriate action here.
        ///     }
        /// </example>
        public BtrStatus GetPrevious(ref Mlogncic commonObject, short keyNumber = 0)
        {
            // This moves backward in keyNumber order from the current position, so it also needs
            // an earlier positioning get on the same key.
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Goes to the bookmark and retrieves the record and stores it to the commonObject.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref Mlogncic commonObject)
        {
            // Without a bookmark, PositionError is returned and commonObject is left as it was.
            if (_datFile.BookmarkIsSet){
                // The stored bookmark key is used so the record is fetched with the index that was
                // current when the bookmark was set.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                //If the record exists set the common object's record buffer to the record data
                if (_btrStatus == BtrStatus.NoError){
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;

                //otherwise, if the record is no longer in the database set the common obj property to be empty
                } else {
                    // The record may have been deleted since the bookmark was taken. The caller's
                    // object is then emptied, so it can never hold stale data.
                    commonObject.tClearRec();
                }
            } else {
                _btrStatus = BtrStatus.PositionError;
            }

            return _btrStatus;
        }

        /// <summary>
        ///     Retrieves the 1st record from the data file that is positioned by a previous GetEqual, GetGreater, GetGreaterOrEqual,
        ///     GetLess, GetLessOrEqual or StepNext operation.
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object to be output from the successful get </param>
        /// <returns>Returns a BtrStatus enumeration indicating success (NoError); otherwise a BtrStatus enumeration indicating the cause for failure</returns>
        /// <example>
        ///     var status = Mlogncic.StepFirst(ref _file);
        ///     if (status == BtrStatus.NoError) {
        ///     ... do something here because the record was found
        ///     } else {
        ///     ... the record wasn't found, take appropriate action here.
        ///     }
        /// </example>
        public BtrStatus StepFirst(ref Mlogncic commonObject)
        {
            // Step operations take no key number. They move in the file's physical order rather
            // than any index order, so keyNumber is not passed.
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject));
        }


        /// <summary>
        ///     Retrieves the last record from the data file that is positioned by a previous GetEqual, GetGreater, GetGreaterOrEqual,
        ///     GetLess, GetLessOrEqual or StepNext operation.
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object to be output from the successful get </param>
        /// <returns>Returns a BtrStatus enumeration indicating success (NoError); otherwise a BtrStatus enumeration indicating the cause for failure</returns>
        /// <example>
        ///     var status = Mlogncic.StepLast(ref _file);
        ///     if (status == BtrStatus.NoError) {
        ///     ... do something here because the record was found
        ///     } else {
        ///     ... the record wasn't found, take appropriate action here.
        ///     }
        /// </example>
        public BtrStatus StepLast(ref Mlogncic commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
        }

        /// <summary>
        ///     Retrieves the next record from the data file that is positioned by a previous GetEqual, GetGreater, GetGreaterOrEqual,
        ///     GetLess, GetLessOrEqual or StepNext operation.
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object to be output from the successful get </param>
        /// <returns>Returns a BtrStatus enumeration indicating success (NoError); otherwise a BtrStatus enumeration indicating the cause for failure</returns>
        /// <example>
        ///     var status = Mlogncic.StepNext(ref _file);
        ///     if (status == BtrStatus.NoError) {
        ///     ... do something here because the record was found
        ///     } else {
        ///     ... the record wasn't found, take appropriate action here.
        ///     }
        /// </example>
        public BtrStatus StepNext(ref Mlogncic commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject));
        }

        /// <summary>
        ///     Retrieves the previous record from the data file that is positioned by a previous GetEqual, GetGreater, GetGreaterOrEqual,
        ///     GetLess, GetLessOrEqual or StepNext operation.
        /// </summary>
        /// <param name="commonObject">[required] A reference to the Mlogncic object to be output from the successful get </param>
        /// <returns>Returns a BtrStatus enumeration indicating success (NoError); otherwise a BtrStatus enumeration indicating the cause for failure</returns>
        /// <example>
        ///     var status = Mlogncic.StepPrevious(ref _file);
        ///     if (status == BtrStatus.NoError) {
        ///     ... do something here because the record was found
        ///     } else {
        ///     ... the record wasn't found, take appropriate action here.
        ///     }
        /// </example>
        public BtrStatus StepPrevious(ref Mlogncic commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject));
        }

        /// <summary>
        ///     Returns the contents of the currently loaded record.
        /// </summary>
        /// <returns>Mlogncic.</returns>
        private Mlogncic GetRecordData()
        {
            // This reads whatever record _datFile holds now, so it is only meaningful right after
            // a successful get.
            Mlogncic returnMlogncic = new Mlogncic();
            returnMlogncic.tRecBuffer = _datFile.Record.ValueRaw;
            return returnMlogncic;
        }

        /// <summary>
        ///     Executes the appropriate Btrieve "Get" operation against the DAT file
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Mlogncic commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is loaded before every operation because the key-based gets
            // search on the key values in it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation){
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

            //If the record exists set the common object to the record data
            if (_btrStatus == BtrStatus.NoError){
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //otherwise clear the common object
            } else {
                // On any failure, including end of file, the caller's object is cleared rather
                // than left with its search values.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        ///     Attempts to match and delete the passed record.
        /// </summary>
        /// <param name="commonObject">[required] The Mlogncic object to be deleted.</param>
        /// <param name="keyNumber">[optional] The index in which to check for the commonObject</param>
        /// <returns> 
        ///     <para>TRUE = Record was found and deleted</para>
        ///     <para>FALSE = Record was not found or an error has occured</para>
        /// </returns>
        /// <remarks>The record can be identified using any index in the Mlogncic file.</remarks>
        public bool Delete(Mlogncic commonObject, Int16 keyNumber = 0)
        {
            // Exists positions the file on the match, and DeleteLast removes the record last
            // retrieved, so nothing may run between them. The lookup also overwrites
            // commonObject's buffer with the stored record, or clears it on a miss.
            if (Exists(ref commonObject, keyNumber)){
                // Any status besides NoError, such as a lock conflict, returns false, and the
                // status is left in _btrStatus.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                    return true;
                return false;
            }

            return false;
        }


        /// <summary>
        ///     Attempts the insert passed record into the data file.  Upon success-- the commonObject
        ///     will be updated with the post-data so that the commonObject will be synched with the record
        ///     in the data file.  Thus any continued operations against the
        ///     commonObject will be using the contents of the data file.
        /// </summary>
        /// <param name="commonObject">[required] The Mlogncic object to be inserted.</param>
        /// <returns>BtrStatus enumeration denoting the results of the insert operation; otherwise on failure a BtrStatus enumeration denoting the cause of the failure</returns>           
        public BtrStatus Insert(ref Mlogncic commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The insert writes the current Record buffer, so the assignment above must come
            // first.
            _btrStatus = _datFile.InsertRecord();
            //If the record was successfully inserted -- update the commonObject with the
            //modified post-data
            if (_btrStatus == BtrStatus.NoError){
                // The buffer is copied back only on success. On failure commonObject keeps the
                // caller's values, unlike the gets, which clear it.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        ///     Attempts the insert (or update if there is already a matching record) to the passed
        ///     record into the data file.
        /// </summary>
        /// <param name="commonObject">[required] The Mlogncic object to be inserted.</param>
        /// <param name="keyNumber">[optional] The index in which to check for the commonObject</param>
        /// <returns> 
        ///     <para>TRUE = Record was successfully inserted or updated</para>
        ///     <para>FALSE = Record failed to insert or an error has occured</para>
        /// </returns>
        public bool InsertOrUpdate(Mlogncic commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is given to tempMlogncic before Exists runs, because Exists
            // replaces commonObject's buffer with the stored record on a hit and clears it on a
            // miss. The write below uses tempMlogncic.
            Mlogncic tempMlogncic = new Mlogncic();
            tempMlogncic.tRecBuffer = commonObject.tRecBuffer;
            //try updating it first and only try inserting it if it wasn't found
            if (Exists(ref commonObject, keyNumber))
                return (Update(ref tempMlogncic) == BtrStatus.NoError);
            // A false result from Exists covers both "not found" and other read errors. In either
            // case an insert is attempted.
            return (Insert(ref tempMlogncic) == BtrStatus.NoError);
        }

        /// <summary>
        ///     Saves (updates or inserts if not found-- must have all indexes locked forMulti edit) 
        ///     The update occurs based upon the key passed (or if not passed based upon the natural key of the object being passed).
        /// </summary>
        /// <param name="commonObject">[required] The Mlogncic object to be saved.</param>
        /// <param name="keyNumber">[optional] Index that's used to identify the record to be updated.</param>
        /// <returns>Returns BtrStatus enumeration indicating the results of the Btrieve save operation.</returns>
        public BtrStatus SaveAndLockMulti(Mlogncic commonObject, Int16 keyNumber = 0)
        {
            // Save reads the status left by the previous operation. A lock or get for this record
            // must run just before this call, or the choice between update and insert follows an
            // unrelated status.
            return (Save(commonObject, keyNumber, BtrOpCode.LockMultiMask));
        }

        /// <summary>
        ///     Saves (updates or inserts if not found-- must have all indexes locked forSingle edit.
        ///     The update occurs based upon the key passed (or if not passed based upon the natural key of the object being passed).
        /// </summary>
        /// <param name="commonObject">[required] The Mlogncic object to be saved.</param>
        /// <param name="keyNumber">[optional] Index that's used to identify the record to be updated.</param>
        /// <returns>Returns BtrStatus enumeration indicating the results of the Btrieve save operation.</returns>
        public BtrStatus SaveAndLockSingle(Mlogncic commonObject, Int16 keyNumber = 0)
        {
            // The same order applies as for SaveAndLockMulti: the single lock or get must come
            // right before this call so _btrStatus reflects this record.
            return (Save(commonObject, keyNumber, BtrOpCode.LockSingleMask));
        }

        /// <summary>
        /// Attempts to update the record in the database with values from properties on the passed commonObject.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "UpdateRecord(System.Int16,System.Boolean,System.Boolean)")]
        public BtrStatus Update(ref Mlogncic commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update applies to the record the file is positioned on. A get or lock on this
            // record must come first, or the engine reports an error.
            _btrStatus = _datFile.UpdateRecord();
            //If the record was successfully updated -- update the commonObject with the
            //modified post-data
            if (_btrStatus == BtrStatus.NoError){
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        ///     Saves (updates or inserts if not found) and reacquires the requested lock after an insert.
        /// </summary>
        /// <param name="commonObject">[required] The Mlogncic object to be saved.</param>
        /// <param name="keyNumber">[optional] Index that's used to identify the record to be updated.</param>
        /// <param name="lockType"></param>
        /// <returns>Returns BtrStatus enumeration indicating the results of the Btrieve save operation.</returns>
        private BtrStatus Save(Mlogncic commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Default)
        {
            // Validate the lock type
            if ((int)lockType != (int)BtrOpCode.Default
                && (int)lockType != (int)BtrOpCode.LockSingleMask
                && (int)lockType != (int)BtrOpCode.LockMultiMask){
                // Only Default and the two lock masks are accepted. Default means no lock is taken
                // again after an insert.
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            //To update the record
            if (_btrStatus == BtrStatus.NoError){
                // The update path does not lock again. Any lock held from the earlier lock call is
                // left as the engine keeps it.
                _btrStatus = _datFile.UpdateRecord();
                //To insert the record
            } else {
                _btrStatus = _datFile.InsertRecord();
                //If the insert succeeded then reacquire the lock if required
                if (_btrStatus == BtrStatus.NoError){
                    // After an insert the record is fetched again with GetEqual under the
                    // requested lock on keyNumber. This may throw RecordLockedException even
                    // though the insert has already happened. The lock call's result replaces the
                    // insert status that is returned.
                    switch (lockType){
                        case BtrOpCode.LockSingleMask:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMultiMask:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Executes a multi-locked GetEqual against the database to obtain a multiple record lock and populate the passed
        /// record's properties.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "LockMultiRecord(System.Int16)")]
        public bool LockMultiRecord(ref Mlogncic commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Apart from taking the lock, this is a GetEqual on keyNumber, so the key fields of
            // commonObject must be set first.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure commonObject holds
            // whatever the engine left in Record rather than the caller's values.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            //handle record locked exception here
            if (RecordWasLocked){
                // A lock held elsewhere is reported by throwing. Other failures only return false,
                // and their status is left in _btrStatus.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Executes a single-locked GetEqual against the database to obtain a single record lock and populate the passed
        /// record's properties.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "LockSingleRecord(System.Int16)")]
        public bool LockSingleRecord(ref Mlogncic commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This is a GetEqual on keyNumber with a single-record lock, so the key fields must be
            // set in commonObject first.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back before the status is checked, so even after a failed lock
            // it holds what the engine returned.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            //handle record locked exception here
            if (RecordWasLocked){
                // A lock conflict throws, while not-found and other errors return false. Callers
                // must handle both.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }
    }
}
