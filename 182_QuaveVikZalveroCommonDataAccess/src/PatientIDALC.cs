using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Encapsulates Btrieve functionality specifically for interacting with the PatientI
    /// record structure.
    /// </summary>
    public class PatientIDALC : _BaseDALC
    {
        #region constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public PatientIDALC() : base()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="datFileName">Full path name of DAT file to open.</param>
        /// <param name="userId">User ID passed to B2BB that will be stored in record unless the <paramref name="enableTimestamp"/>
        /// is <b>false</b>.</param>
        /// <param name="enableTimestamp">Flag indicates whether or not to enable the timestamp capabilities.</param>
        /// <param name="accessMode">System.Database.BtrieveFile.BtrFileMode enum.  This property enables the developer
        /// to open the data file in exclusive (single-user) mode or normal (multi-user) mode.  This in essence
        /// determines whether the data file is shared (multi-user) or not shared (single-user).  Btrieve exhibits
        /// different behavior depending on the mode that the file is opened in.</param>
        /// <param name="cacheTimeout">Amount of time (seconds) a data file that has been opened with the accelerated btrieve engine
        /// will stay in memory after the last connection to the data file has been closed.</param>
        /// <param name="systemId">SystemID for this implentation of the ServiceLink.</param>
        public PatientIDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // The constructor never finishes over an unopened file. FileNotFound becomes
            // FileNotFoundException, and every other status apart from Success becomes an
            // IOException that carries the status.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus + "'");
            }
        }

        #endregion constructors

        #region public methods

        /// <summary>
        /// Opens the given data file.
        /// </summary>
        /// <param name="datFileName">Full path name of DAT file to open.</param>
        /// <param name="accessMode">System.Database.BtrieveFile.BtrFileMode enum.  This property enables the developer
        /// to open the data file in exclusive (single-user) mode or normal (multi-user) mode.  This in essence
        /// determines whether the data file is shared (multi-user) or not shared (single-user).  Btrieve exhibits
        /// different behavior depending on the mode that the file is opened in.</param>
        /// <param name="cacheTimeout">Amount of time (seconds) a data file that has been opened with the accelerated btrieve engine
        /// will stay in memory after the last connection to the data file has been closed.</param>
        /// <param name="enableTimestamp">Flag indicates whether or not to enable the timestamp capabilities.</param>
        /// <param name="userId">User ID passed to B2BB that will be stored in record unless the <paramref name="enableTimestamp"/>
        /// is false.</param>
        /// <param name="systemId">SystemID for this implentation of the ServiceLink.</param>
        /// <returns>The result of the Btrieve operation.  Note that when <paramref name="accessMode"/> equals 2, <i>Exclusive</i>,
        /// Btrieve will return error 161 when the file is opened.  This is okay.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true,
            string userId = " ", string systemId = " ")
        {
            // The status is stored as well as returned, because the constructor and Save both read
            // _btrStatus after this call.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  318, 326, 330,
                                  -1, 337, 345,
                                  349, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get() but included out of convenience.
        /// </summary>
        /// <param name="commonObject">A copy of the current value stored in PatientI pre-populated with the key value.</param>
        /// <param name="keyNumber">The zero-based key number to use for the operation.</param>
        /// <returns><b>true</b> if the record exists, otherwise <b>false</b>.</returns>
        public bool Exists(ref PatientI commonObject, short keyNumber = 0)
        {
            // Exists has side effects. On success commonObject receives the stored record,
            // otherwise it is cleared, and _btrStatus is updated, which later steers Save.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// <para>Executes a GetEqual() using the given key number.  The first matching record is returned,
        /// if there is one.</para>
        /// </summary>
        /// <param name="commonObject">Holds the key value to be retrieved.</param>
        /// <param name="keyNumber">Key number to use, if not specified then the first is used by default.
        /// Zero-based key number.  Default value is key 0.</param>
        /// <returns><b>true</b> if the record is found otherwise <b>false</b>.</returns>
        public bool Get(ref PatientI commonObject, short keyNumber = 0)
        {
            // Every status other than Success reads as false, including errors other than not
            // found. Call GetEqual instead when the difference matters.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Executes a GetEqual() using the given key number.  The first matching record is returned,
        /// if there is one.
        /// </summary>
        /// <param name="commonObject">Holds the key value to be sought and then populated with all data
        /// from the record if it exists.</param>
        /// <param name="keyNumber">Key number to use, if not specified then the first is used by default.
        /// Zero-based key number.  Default value is key 0.</param>
        /// <returns>The result from the Btrieve operation.</returns>
        public BtrStatus GetEqual(ref PatientI commonObject, short keyNumber = 0)
        {
            // Only the first record matching the key value is returned. With duplicate keys,
            // GetNext on the same key reaches the rest.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record based on the given key.
        /// </summary>
        /// <param name="commonObject">Common object that will be populated if the record exists.</param>
        /// <param name="keyNumber">Key number that will be used to fetch the first record.  Key 0
        /// is the default.</param>
        /// <returns>The Btrieve status for the operation.</returns>
        public BtrStatus GetFirst(ref PatientI commonObject, short keyNumber = 0)
        {
            // The key value in commonObject does not affect which record GetFirst returns. It is
            // still copied into the buffer beforehand, and the buffer is cleared if the file is
            // empty.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record greater than a value based on the key specified.
        /// </summary>
        /// <param name="commonObject">Common object that will be populated if the record exists.</param>
        /// <param name="keyNumber">Key number that will be used to fetch the first record greater than </param>
        /// on the key that was specified.  Key 0 is the default.
        /// <returns>The Btrieve status for the operation.</returns>
        public BtrStatus GetGreater(ref PatientI commonObject, short keyNumber = 0)
        {
            // The comparison uses the key fields in commonObject's buffer. When no greater record
            // exists, the object is cleared and the search value is lost.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record greater than or equal to a value based on the key specified.
        /// </summary>
        /// <param name="commonObject">Common object that will be populated if the record exists.</param>
        /// <param name="keyNumber">Key number that will be used to fetch the first record of that greater than or equal
        /// on the key that was specified.  Key 0 is the default.
        /// <returns>The Btrieve status for the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref PatientI commonObject,
                                           short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last record based on the given key.
        /// </summary>
        /// <param name="commonObject">Common object that will be populated if the record exists.</param>
        /// <param name="keyNumber">Key number that will be used to fetch the last record.  Key 0
        /// is the default.</param>
        /// <returns>The Btrieve status for the operation.</returns>
        public BtrStatus GetLast(ref PatientI commonObject, short keyNumber = 0)
        {
            // GetLast behaves the same at the other end of the key. An empty file clears
            // commonObject.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record less than a value based on the key specified.
        /// </summary>
        /// <param name="commonObject">Common object that will be populated if the record exists.</param>
        /// <param name="keyNumber">Key number that will be used to fetch the first record of that less than
        /// on the key that was specified.  Key 0 is the default.
        /// <returns>The Btrieve status for the operation.</returns>
        public BtrStatus GetLess(ref PatientI commonObject, short keyNumber = 0)
        {
            // GetLess mirrors GetGreater in the other direction, with the same clearing of
            // commonObject on failure.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record less than or equal to a value based on the key specified.
        /// </summary>
        /// <param name="commonObject">Common object that will be populated if the record exists.</param>
        /// <param name="keyNumber">Key number that will be used to fetch the first record of that less than or equal
        /// on the key that was specified.  Key 0 is the default.
        /// <returns>The Btrieve status for the operation.</returns>
        public BtrStatus GetLessOrEqual(ref PatientI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns bulk records in a List.
        /// </summary>
        /// <param name="commonObject">Stores the positioned record data when looking for and documenting
        /// secondary matches.  Can also store the opportunity to put in main search criteria.</param>
        /// <param name="keyNumber">Key number to use, if secondary matching is used too see parameter docs.</param>
        /// <returns>A list of PatientI objects.</returns>
        public List<PatientI> GetList(PatientI commonObject, short keyNumber)
        {
            // Values below -1 are rejected here. Values above 2 pass this check and only throw
            // from the default case in the loop, and only when the first positioning call
            // succeeds. A search that positions on nothing returns an empty list without any
            // error.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            //Create the return list object right away.
            var listOfPatientInformation = new List<PatientI>();
            var greaterOrEqual = true;

            /*When key number is -1, we don't care about the contents of the passed commonObject as we
            are specifying that we want all records.*/
            if (keyNumber == -1)
            {
                //get first patient record
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                //Make sure that we didn't get a null reference passed in for commonObject.
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                //If the key number is not -1 then we can use the common object contents.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                //Position cursor at first record that is greater than or equal to the one specified.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records come back in key order, so the scan stops at the first record that no longer
            // matches instead of filtering the rest of the file. Setting greaterOrEqual to false
            // ends the loop even though the last status was still Success.
            while (_btrStatus == BtrStatus.Success && greaterOrEqual)
            {
                //Default greaterOrEqual to true, then if we find a mismatch on any key we turn it off and exit loop.
                greaterOrEqual = true;

                using (var info = new PatientI {tRecBuffer = _datFile.Record.ValueRaw})
                {
                    //Format booleans based on key being used.
                    switch (keyNumber)
                    {
                        // With key -1, commonObject is never read, so it may be null. Every record
                        // reached from GetFirst through the following GetNext calls is added.
                        case -1:
                            listOfPatientInformation.Add(GetRecordData());
                            break;
                        // Key 0 compares PatientNum trimmed and upper-cased, so "ab12 " in
                        // commonObject matches a stored "AB12". A blank seq in commonObject
                        // returns every record for that patient. A non-blank seq stops the scan at
                        // the first record for the same patient whose seq differs, so matching
                        // records after it are not reached.
                        case 0:
                            //Check for difference.  If the patient number is different break out of the loop.
                            //since we are doing a secondary sort on a field we do not want them to get the last records either.
                            //If the wildcard is empty we do look for everything.
                            if (info.PatientNum.Trim().ToUpper() == commonObject.PatientNum.Trim().ToUpper())
                            {
                                //This will be used in case they are still entering the key field.  Let them get everthing until
                                //they finish the key field.
                                if (info.seq.Trim().ToUpper() != commonObject.seq.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.seq.Trim()))
                                {
                                    //keys don't match so exit the while loop.
                                    greaterOrEqual = false;
                                    // This break leaves the switch, not the while. The loop ends
                                    // because greaterOrEqual is now false, and the GetNext below
                                    // still runs once before the condition is tested again.
                                    break;
                                }

                                //If a case imports the last three years without any key fields this would pull it all.
                                //Populate the return list with the stuff you found.  Wildcard must match also.
                                listOfPatientInformation.Add(GetRecordData());
                            }
                            else
                            {
                                greaterOrEqual = false;
                                //Consider this pretty much an else from the IF above.
                                break;
                            }
                            break;

                        // Key 1 needs an exact trimmed, upper-cased policyNum match and has no
                        // wildcard. A blank policyNum in commonObject only matches records whose
                        // policyNum is also blank.
                        case 1:
                            if (info.policyNum.Trim().ToUpper() == commonObject.policyNum.Trim().ToUpper())
                            {
                                //Populate the return list with the stuff you found.  Wildcard must match also.
                                listOfPatientInformation.Add(GetRecordData());
                            }
                            else
                            {
                                greaterOrEqual = false;
                                //Consider this pretty much an else from the IF above.
                                break;
                            }
                            break;

                        // Key 2 follows the same rule as key 0, with policyNum in place of seq as
                        // the field that narrows the match once it is filled in.
                        case 2:
                            //Check for difference.  If the patient number is different break out of the loop.
                            if (info.PatientNum.Trim().ToUpper() == commonObject.PatientNum.Trim().ToUpper())
                            {
                                //This will be used in case they are still entering the key field.  Let them get everthing until
                                //they finish the key field.
                                if (info.policyNum.Trim().ToUpper() != commonObject.policyNum.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.policyNum.Trim()))
                                {
                                    //keys don't match so exit the while loop.
                                    greaterOrEqual = false;
                                    break;
                                }

                                //If a case imports the last three years without any key fields this would pull it all.
                                //Populate the return list with the stuff you found.  Wildcard must match also.
                                listOfPatientInformation.Add(GetRecordData());
                            }
                            else
                            {
                                greaterOrEqual = false;
                                //Consider this pretty much an else from the IF above.
                                break;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                //get more records
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext();
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            //create list object for return
            return listOfPatientInformation;
        }

        /// <summary>
        /// Executes a GetNext() using the given key number.  This should be used for record scanning purposes
        /// only usually after performing a previous GetEqual().
        /// </summary>
        /// <param name="commonObject">Holds the key value to be sought and then populated with all data
        /// from the record if it exists.</param>
        /// <param name="keyNumber">Key number to use, if not specified then the first is used by default.
        /// Zero-based key number.  Default value is key 0.</param>
        /// <returns>The result from the Btrieve operation.</returns>
        public BtrStatus GetNext(ref PatientI commonObject, short keyNumber = 0)
        {
            // A keyed GetNext follows keyNumber's order from the current position. An earlier Get
            // on the same key should establish that position, and commonObject is cleared when the
            // end is reached.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNextKeyed, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetPrevious() using the given key number.  This should be used for record scanning purposes
        /// only usually after performing a previous GetEqual().
        /// </summary>
        /// <param name="commonObject">Holds the key value to be sought and then populated with all data
        /// from the record if it exists.</param>
        /// <param name="keyNumber">Key number to use, if not specified then the first is used by default.
        /// Zero-based key number.  Default value is key 0.</param>
        /// <returns>The result from the Btrieve operation.</returns>
        public BtrStatus GetPrevious(ref PatientI commonObject, short keyNumber = 0)
        {
            // A keyed GetPrevious walks backwards along keyNumber from the current position, with
            // the same positioning rule as GetNext.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPreviousKeyed, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Jumps to the record pointed to by the bookmark for the open Btrieve file, and populates the
        /// common object with the record.
        /// </summary>
        /// <param name="commonObject">Object to hold record data.</param>
        /// <returns>The Btrieve status code for the operation.</returns>
        public BtrStatus GoToBookMark(ref PatientI commonObject)
        {
            // Without a bookmark no file operation is made and commonObject is left untouched.
            // _btrStatus is still set to InvalidRecordAddress, so a Save called next would insert
            // rather than update.
            if (_datFile.BookmarkIsSet)
            {
                // A failed direct read clears commonObject, the same way the Get methods do.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// Returns the first record in the opened file in physical order.
        /// </summary>
        /// <param name="commonObject">An object that will hold the newly requested record.</param>
        /// <returns>The Btrieve operation status code.  If the record was found then populate the common object
        /// with the contents from the record otherwise the common object is cleared.</returns>
        public BtrStatus StepFirst(ref PatientI commonObject)
        {
            // Step operations walk physical order and ignore keyNumber and the buffer contents.
            // Their order does not follow any key, so mixing them with keyed scans gives no sorted
            // sequence.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Returns the last record in the opened file in physical order.
        /// </summary>
        /// <param name="commonObject">An object that will hold the newly requested record.</param>
        /// <returns>The Btrieve operation status code.  If the record was found then populate the common object
        /// with the contents from the record otherwise the common object is cleared.</returns>
        public BtrStatus StepLast(ref PatientI commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Returns the next record in the opened file in physical order.
        /// </summary>
        /// <param name="commonObject">An object that will hold the newly requested record.</param>
        /// <returns>The Btrieve operation status code.  If the record was found then populate the common object
        /// with the contents from the record otherwise the common object is cleared.</returns>
        public BtrStatus StepNext(ref PatientI commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Returns the previous record in the opened file in physical order.
        /// </summary>
        /// <param name="commonObject">An object that will hold the newly requested record.</param>
        /// <returns>The Btrieve operation status code.  If the record was found then populate the common object
        /// with the contents from the record otherwise the common object is cleared.</returns>
        public BtrStatus StepPrevious(ref PatientI commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion public methods

        #region private methods

        /// <summary>
        /// Constructs a common object with the record buffer specified and populates it with values from
        /// the buffer.
        /// </summary>
        /// <returns>The populated common object.</returns>
        PatientI GetRecordData()
        {
            // The object is built from the engine's current record buffer, so it reflects
            // whichever record the last file operation read.
            var info = new PatientI {tRecBuffer = _datFile.Record.ValueRaw};
            return info;
        }

        /// <summary>
        /// Performs the database GetXXX operation.
        /// </summary>
        /// <param name="operation">BtrOpCode for the get operation.</param>
        /// <param name="commonObject">Common object that will be passed to the Btrieve record buffer.</param>
        /// <param name="keyNumber">Key number to use for the operation.  Default is key 0.</param>
        /// <returns>The result from the Btrieve operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PatientI commonObject,
                                                     short keyNumber = 0)
        {
            // Keyed Gets take their search value from the record buffer, so the key fields of
            // commonObject must be set before the call. commonObject must not be null even for the
            // Step operations, since its buffer is read here first.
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

                case BtrOpCode.GetNextKeyed:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GetPreviousKeyed:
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

            // Any failure, including not found, clears commonObject. The key value the caller
            // supplied is then lost and must be set again before a retry.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        #endregion private methods

        #region btrieve wrappers

        /// <summary>
        /// Deletes the record described by the given common object with the object key.
        /// </summary>
        /// <param name="commonObject">Record structure containing patient information.</param>
        /// <param name="keyNumber">Key number [0..n] to use for retrieving the record to delete.</param>
        /// <returns><b>true</b> if successful, otherwise <b>false</b>.</returns>
        public bool Delete(PatientI commonObject, short keyNumber = 0)
        {
            // Exists both looks the record up and positions the file on it. On a miss no delete is
            // attempted and false is returned. Either way the caller's object ends up holding the
            // stored record or a cleared buffer.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Performs a Btrieve insert operation also populating the Common Object with the value that was
        /// inserted.
        /// </summary>
        /// <param name="commonObject">Common object holding a connection to the record buffer.</param>
        /// <returns>The result from the Btrieve operation.</returns>
        public BtrStatus Insert(ref PatientI commonObject)
        {
            // On a failed insert commonObject is left as it was passed, unlike the Get methods,
            // which clear it. On success it receives the buffer the engine returns.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Will attempt to find a record based on the key being passed.  If the record is found
        /// it will be updated, otherwise the record will be created with an insert.
        /// </summary>
        /// <param name="commonObject">Patient object to be stored in the DB.  Must have the key values populated if
        /// the user wants to use the key to search for a pre-existing patient.</param>
        /// <param name="keyNumber">Key number to use when searching for the patient, has to tell us when we have a
        /// duplicate key (update) or new key (insert).</param>
        /// <returns>Indicates whether or not the operation was successful or not.</returns>
        public bool InsertOrUpdate(PatientI commonObject, short keyNumber = 0)
        {
            var objectCopy = new PatientI {tRecBuffer = commonObject.tRecBuffer};
            // The copy is built from the buffer before Exists runs, because Exists replaces
            // commonObject's buffer with the stored record or clears it. The update branch also
            // depends on the GetEqual inside Exists having just positioned the file on the
            // matching record.
            return Exists(ref commonObject, keyNumber)
                       ? (Update(ref objectCopy) == BtrStatus.Success)
                       : (Insert(ref objectCopy) == BtrStatus.Success);
        }

        /// <summary>
        /// Saves the patient object passed; locks the record performing a multi-record lock
        /// when a new record was inserted successfully.
        /// </summary>
        /// <param name="commonObject">Patient common object holding data that is to be stored in the
        /// patient file.</param>
        /// <param name="keyNumber">Key number used to find the record when locking it.</param>
        /// <returns>Result from the Btrieve operation.</returns>
        public BtrStatus SaveAndLockMulti(PatientI commonObject, short keyNumber = 0)
        {
            // Save picks update or insert from the _btrStatus left by whatever operation ran last
            // on this instance. Call it straight after the Get that found or missed the record,
            // because any call in between changes that choice.
            return Save(commonObject, keyNumber, BtrOpCode.UpdateLockMulti);
        }

        /// <summary>
        /// Saves the patient object passed; locks the record performing a single record lock
        /// when a new record was inserted successfully.
        /// </summary>
        /// <param name="commonObject">Patient common object holding data that is to be stored in the
        /// patient file.</param>
        /// <param name="keyNumber">Key number used to find the record when locking it.</param>
        /// <returns>Result from the Btrieve operation.</returns>
        public BtrStatus SaveAndLockSingle(PatientI commonObject, short keyNumber = 0)
        {
            // The single-record lock goes through the same Save rules. The lock only happens on
            // the insert path, never when an existing record is updated.
            return Save(commonObject, keyNumber, BtrOpCode.UpdateLockSingle);
        }

        /// <summary>
        /// Updates the patient record and returns the result.
        /// </summary>
        /// <param name="commonObject">PatientI common object holding the patient to save.</param>
        /// <returns>The result of the operation.</returns>
        public BtrStatus Update(ref PatientI commonObject)
        {
            // The caller's buffer is written over whatever record the file is currently positioned
            // on. A successful Get on the target record should come first, as InsertOrUpdate does
            // through Exists. A failed update leaves commonObject unchanged.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        #endregion

        #region save

        /// <summary>
        /// Saves the patient object passed.  The record is updated when the last operation succeeded,
        /// otherwise it is inserted and optionally locked.
        /// </summary>
        /// <param name="commonObject">PatientI common object holding data that is to be
        /// stored in the patient file.</param>
        /// <param name="keyNumber">Key number used to find the record when locking it.  Key 0
        /// is the default.</param>
        /// <param name="lockType">Lock operation code, either not used (Unknown) or single or multi.</param>
        /// <returns>Result from the Btrieve operation.</returns>
        BtrStatus Save(PatientI commonObject, short keyNumber = 0,
                       BtrOpCode lockType = BtrOpCode.Unknown)
        {
            //Ensure that values for the lockType specified represent correct operation codes.
            if (lockType != BtrOpCode.Unknown && lockType != BtrOpCode.UpdateLockSingle && lockType != BtrOpCode.UpdateLockMulti)
                throw new ArgumentOutOfRangeException("lockType");

            //Put the data for processing into the data buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //Update when the last operation succeeded, otherwise insert.
            if (_btrStatus == BtrStatus.Success)
                _btrStatus = _datFile.UpdateRecord(-1);
            else
            {
                //Insert the record.
                _btrStatus = _datFile.InsertRecord();

                //Check for successful insert.
                if (_btrStatus == BtrStatus.Success)
                {
                    //Check for record lock to be applied.
                    switch (lockType)
                    {
                        case BtrOpCode.UpdateLockSingle:
                            // LockSingleRecord overwrites _btrStatus, so Save returns the lock
                            // status, not the insert status. If the lock throws
                            // RecordLockedException, the record has already been inserted and
                            // stays in the file.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.UpdateLockMulti:
                            // The same rule applies to the multi-record lock. The returned status
                            // is the lock's, and the insert is not undone if the lock throws.
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            //Return result.
            return _btrStatus;
        }

        #endregion save

        #region btrieve helpers

        /// <summary>
        /// Locks the record for editing using a multi-record lock.
        /// </summary>
        /// <param name="commonObject">Common object holding the link to the record buffer.</param>
        /// <param name="keyNumber">Key number used to find the record just read.</param>
        /// <returns><b>true</b> if the lock operation could be performed.</returns>
        public bool LockMultiRecord(ref PatientI commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            // The buffer is copied back into commonObject before this check, so the object already
            // holds what the engine returned when the exception is thrown. When RecordWasLocked is
            // true the method throws instead of returning. Otherwise it returns whether the lock
            // status is Success.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Locks the record for editing using a single record lock.
        /// </summary>
        /// <param name="commonObject">Common object holding the link to the record buffer.</param>
        /// <param name="keyNumber">Key number used to find the record just read.</param>
        /// <returns><b>true</b> if the lock operation could be performed.</returns>
        public bool LockSingleRecord(ref PatientI commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            // The same rule applies to the single-record lock. RecordWasLocked means an exception,
            // any other failed status returns false, and commonObject has already been refreshed
            // either way.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Success;
        }

        #endregion btrieve helpers
    }
}
