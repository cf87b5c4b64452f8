using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Reads and writes DVSA1 records through the shared Btrieve file held by the base class. Every
    /// operation stores its result in _btrStatus, and later calls such as Save act on that value,
    /// so the order of calls on one instance matters.
    /// </summary>
    public class DVSA1DALC : _BaseDALC
    {
        #region Constructors.
        /// <summary>
        /// Provides the database access from the class library.
        /// This class encapsulates all of the operations required to manipulate a DVSA1 file.
        /// </summary>
        /// <exception cref="System.IO.FileNotFoundException">Used when the DAT file could not be located.</exception>
        /// <exception cref="System.IO.IOException">Used when the DAT file could not be opened.</exception>
        public DVSA1DALC()
        { }

        /// <summary>
        /// Provides the database access from the class library.
        /// This class encapsulates all of the operations required to manipulate a DVSA1 file.
        /// </summary>
        /// <param name="datFileName">The full path to the DAT file.</param>
        /// <param name="userId">(Optional) The user associated to the loaded dat instance.  Default is a space.</param>
        /// <param name="enableTimestamp">(Optional) When true the Update and Insert methods will timestamp the record to indicate when it was modified.  Certain tables do not timestamp. default = true (enable the timestamp)</param>
        /// <param name="accessMode">(Optional) The file acccess mode to use when opening the file. Default is a BtrFileMode.Normal</param>
        /// <param name="cacheTimeout">(Optional) The timeout in seconds to allow the Btrieve file to remain open after there are no references to it.  Default = -1 which indicates not to change it (default to maximum time in gui processs).</param>
        /// <param name="systemId">(Optional) The system id associated to the loaded dat instance.  Default is a space.</param>
        /// <exception cref="System.IO.FileNotFoundException">Used when the DAT file could not be located.</exception>
        /// <exception cref="System.IO.IOException">Used when the DAT file could not be opened.</exception>
        public DVSA1DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile sets _btrStatus. The switch below turns any status other than OK into an
            // exception, so a constructed instance has always opened its file successfully.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.OK:
                    break;
                // A missing file gets its own exception type, so callers can tell it apart from
                // other open failures. Every other status becomes an IOException that reports the
                // status.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        #endregion Constructors.

        #region Methods.

        /// <summary>
        /// Open the specified Btrieve/Pervasive data file for usage.
        /// </summary>
        /// <param name="datFileName">The full path to the DAT file.</param>
        /// <param name="accessMode">(Optional) The file acccess mode to use when opening the file. Default is a BtrFileMode.Normal.</param>
        /// <param name="cacheTimeout">(Optional) The timeout in seconds to allow the Btrieve file to remain open after there are no references to it.  Default = -1 which indicates not to change it (default to maximum time in gui processs).</param>
        /// <param name="enableTimestamp">(Optional) When true the Update and Insert methods will timestamp the record to indicate when it was modified.  Certain tables do not timestamp. default = true (enabled the timestamp).</param>
        /// <param name="userId">(Optional) The user associated to the loaded dat instance.  Default is a space.</param>
        /// <param name="systemId">(Optional) The system id associated to the loaded dat instance.  Default is a space.</param>
        /// <returns>A <paramref name="BtrStatus"/> that indicates sucess or failure.</returns>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            // The fixed numeric arguments are passed unchanged to the base overload. The result is
            // stored in _btrStatus as well as returned, because the constructor and Save read that
            // field afterwards.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 80, 88, 92, -1, 99, 107, 111, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves a record from the Btrieve File matching the passed in object's Unique Index key to the file.
        /// Entries that evaluate to NULL are substituted with the a space ' ' and trailing spaces are trimmed.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition. This method
        /// will fill this object with the first record's values found from the file, if a record exists.</param>
        /// <param name="keyNumber">(Optional) The Index Number of the Btrieve file to use when searching, or 0 to use the Unique Index.</param>
        /// <returns>Returns true if a matching record exists, or false otherwise.</returns>
        public bool Exists(ref DVSA1 commonObject, short keyNumber = 0)
        {
            // This is the same lookup as Get, so it is not read-only. On success commonObject is
            // overwritten with the stored record, and on failure it is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the Btrieve File matching the passed in object's Unique Index key to the file.
        /// Entries that evaluate to NULL are substituted with the a space ' ' and trailing spaces are trimmed.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition.
        /// This method will fill this object with the first record's values found from the file, if a record exists.</param>
        /// <param name="keyNumber">(Optional) The Index Number of the Btrieve file to use when searching, or 0 to use the Unique Index.</param>
        /// <returns>Returns true if a matching record was successfully loaded, or false otherwise.</returns>
        public bool Get(ref DVSA1 commonObject, short keyNumber = 0)
        {
            // Any status other than OK returns false, not just a missing record. Read _btrStatus
            // to tell "not found" apart from an error.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.OK) ? true : false;
        }

        /// <summary>
        /// Retrieves a record from the Btrieve File matching the passed in object's Unique Index key to the file.
        /// Entries that evaluate to NULL are substituted with the a space ' ' and trailing spaces are trimmed.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition.
        /// This method will fill this object with the first record's values found from the file, if a record exists.</param>
        /// <param name="keyNumber">(Optional) The Index Number of the Btrieve file to use when searching, or 0 to use the Unique Index.</param>
        /// <returns>Returns a BtrStatus indicating success or failure.</returns>
        public BtrStatus GetEqual(ref DVSA1 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record from the Btrieve File the file matching the passed in object's
        /// Unique Index key to the file. Entries that evaluate to NULL are substituted with the a space ' '
        /// and trailing spaces are trimmed.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition.
        /// This method will fill this object with the first record's values found from the file, if a record exists.</param>
        /// <param name="keyNumber">(Optional) The Index Number of the Btrieve file to use when searching, or 0 to use the Unique Index.</param>
        /// <returns>Returns a BtrStatus indicating success or failure.</returns>
        public BtrStatus GetFirst(ref DVSA1 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the Btrieve File the file greater than the passed in object's Index Key to the file. Entries that evaluate to NULL are substituted with the a space ' ' and trailing spaces are trimmed.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition. This method will fill this object with the first record's values found from the file, if a record exists.</param>
        /// <param name="keyNumber">(Optional) The Index Number of the Btrieve file to use when searching, or 0 to use the Unique Index.</param>
        /// <returns>Returns a BtrStatus indicating success or failure.</returns>
        public BtrStatus GetGreater(ref DVSA1 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the Btrieve File the file greater than or equal to the passed in object's Index Key to the file. Entries that evaluate to NULL are substituted with the a space ' ' and trailing spaces are trimmed.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition. This method will fill this object with the first record's values found from the file, if a record exists.</param>
        /// <param name="keyNumber">(Optional) The Index Number of the Btrieve file to use when searching, or 0 to use the Unique Index.</param>
        /// <returns>Returns a BtrStatus indicating success or failure.</returns>
        public BtrStatus GetGreaterOrEqual(ref DVSA1 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last record from the file matching the passed in object's Unique Index key to the file. Entries that evaluate to NULL are substituted with the a space ' ' and trailing spaces are trimmed.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition. This method will fill this object with the first record's values found from the file, if a record exists.</param>
        /// <param name="keyNumber">(Optional) The Index Number of the Btrieve file to use when searching, or 0 to use the Unique Index.</param>
        /// <returns>Returns a BtrStatus indicating success or failure.</returns>
        public BtrStatus GetLast(ref DVSA1 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the Btrieve File the file less than the passed in object's Index Key to the file. Entries that evaluate to NULL are substituted with the a space ' ' and trailing spaces are trimmed.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition. This method will fill this object with the first record's values found from the file, if a record exists.</param>
        /// <param name="keyNumber">(Optional) The Index Number of the Btrieve file to use when searching, or 0 to use the Unique Index.</param>
        /// <returns>Returns a BtrStatus indicating success or failure.</returns>
        public BtrStatus GetLess(ref DVSA1 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the Btrieve File the file less than or equal to the passed in object's Index Key to the file. Entries that evaluate to NULL are substituted with the a space ' ' and trailing spaces are trimmed.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition. This method will fill this object with the first record's values found from the file, if a record exists.</param>
        /// <param name="keyNumber">(Optional) The Index Number of the Btrieve file to use when searching, or 0 to use the Unique Index.</param>
        /// <returns>Returns a BtrStatus indicating success or failure.</returns>
        public BtrStatus GetLessOrEqual(ref DVSA1 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves all records from the file whose fields partially match the passed in object.
        /// 
        /// Entries that evaluate to NULL are substituted with the a space ' ' and trailing spaces are trimmed.
        /// NOTE: If you want to return the full list of all records in the file use the key number '-1'.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition. This parameter may not be Nothing (null) when using a key other then '-1'</param>
        /// <param name="keyNumber">The Index Number of the Btrieve file to use when searching for records.  For example '0' would use the Unique Index.
        /// Use a '-1' value to return the full list of all records in the file.</param>
        /// <returns>Returns a <paramref name="List&lt;DVSA1&gt;"/> whose results match the conditions specified by the commonObject parameter. </returns>
        /// <exception cref="System.ArgumentOutOfRangeException">Exception thrown when the 'keyNumber' parameter is less than -1. </exception>
        /// <exception cref="System.ArgumentNullException">Exception thrown when the 'commonObject' parameter is null, and a keynum not equal to -1 was specified.</exception>
        /// <exception cref="System.ArgumentException">Exception thrown when a record is found for a 'keyNumber' parameter other than -1, 0, 1, 2 or 3.</exception>
        /// <remarks>
        /// The only valid 'keyNumber' parameter values are -1, 0, 1, 2, and 3.
        /// </remarks>
        public List<DVSA1> GetList(DVSA1 commonObject, short keyNumber)
        {
            //go try to find all of the records that match the specified criteria
            if (keyNumber < -1)
            {
                // The lower limit is checked before the file is touched. Values above 3 are only
                // rejected once a record is found, in the default case below, so an invalid key
                // with no records on it returns an empty list instead of throwing.
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var returnValues = new List<DVSA1>();
            // The loop stops at the first record that fails the comparison. This relies on records
            // being read in key order, so all matches sit next to each other from the starting
            // position onward.
            var searchCriteriaIsMet = true;

            //go loop through all of the records until the end of file in the file passed
            if (keyNumber == -1)
            {
                // Key -1 walks the whole file from its first record and ignores commonObject, so
                // null is allowed only here.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    // Every key other than -1 reads its search values from commonObject, so a null
                    // object is rejected before the file is positioned.
                    throw new ArgumentNullException("commonObject");
                }

                // The key values for GetGreaterOrEqual are taken from the record buffer, so the
                // criteria object's buffer is loaded before the call.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.OK &&
                   searchCriteriaIsMet)
            {
                using (var tempObject = new DVSA1())
                {
                    // tempObject holds the current file record only so its fields can be compared
                    // with commonObject. The added entries come from GetRecordData.
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1: // All records.
                        {
                            returnValues.Add(GetRecordData());
                            break;
                        }
                        case 0: // Compare DVSAIncidentArrestID.
                        {
                            // Comparisons ignore surrounding spaces and letter case. For example "
                            // ab12 " in the file matches "AB12" in the criteria.
                            if (tempObject.DVSAIncidentArrestID.Trim().ToUpper() != commonObject.DVSAIncidentArrestID.Trim().ToUpper())
                            {
                                searchCriteriaIsMet = false;
                            }
                            else
                            {
                                returnValues.Add(GetRecordData());
                            }
                            break;
                        }
                        case 1: // Compare DVSANumber:
                        {
                            if (tempObject.DVSANumber.Trim().ToUpper() != commonObject.DVSANumber.Trim().ToUpper())
                            {
                                searchCriteriaIsMet = false;
                            }
                            else
                            {
                                returnValues.Add(GetRecordData());
                            }
                            break;
                        }
                        case 2: // Compare CaseNumber and, when given, CaseType
                        {
                            if (tempObject.CaseNumber.Trim().ToUpper() != commonObject.CaseNumber.Trim().ToUpper())
                            {
                                searchCriteriaIsMet = false;
                            }
                            else if (tempObject.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CaseType.Trim()))
                            {
                                searchCriteriaIsMet = false;
                            }
                            else
                            {
                                returnValues.Add(GetRecordData());
                            }
                            break;
                        }
                        case 3: // Compare DVSANumber and, when given, CaseNumber
                        {
                            if (tempObject.DVSANumber.Trim().ToUpper() != commonObject.DVSANumber.Trim().ToUpper())
                            {
                                searchCriteriaIsMet = false;
                            }
                            else if (tempObject.CaseNumber.Trim().ToUpper() != commonObject.CaseNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CaseNumber.Trim()))
                            {
                                searchCriteriaIsMet = false;
                            }
                            else
                            {
                                returnValues.Add(GetRecordData());
                            }
                            break;
                        }
                        default:
                        {
                            // This is reached only when at least one record was found for the key.
                            // An unsupported key with no records returns an empty list without
                            // throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }
                    }
                }

                //step to the next record
                if (keyNumber == -1) //-1 indicates all records
                {
                    // The full-file walk advances without a key, matching the keyless GetFirst
                    // that started it. A filtered walk must advance on the same key it started
                    // with, or the order and the early stop would not hold.
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    //get the next item
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            // The list is empty when the first read fails or the first record does not match. A
            // read error in the middle of the scan ends the loop and returns the records collected
            // so far.
            return returnValues;
        }

        /// <summary>
        /// Retrieves the next record sequentially from the file matching the passed in object's
        /// Unique Index key to the file. Entries that evaluate to NULL are substituted with the a
        /// space ' ' and trailing spaces are trimmed.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition.
        /// This method will fill this object with the first record's values found from the file, if a record exists.</param>
        /// <param name="keyNumber">(Optional) The Index Number of the Btrieve file to use when searching, or 0 to use the Unique Index.</param>
        /// <returns>Returns a BtrStatus indicating success or failure.</returns>
        public BtrStatus GetNext(ref DVSA1 commonObject, short keyNumber = 0)
        {
            // This continues from the current file position on the given key. At the end of the
            // file the status is not OK and commonObject is cleared.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the previous record sequentially from the file matching the passed in object's
        /// Unique Index key to the file. Entries that evaluate to NULL are substituted with the a space
        /// ' ' and trailing spaces are trimmed.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition.
        /// This method will fill this object with the first record's values found from the file, if a record exists.</param>
        /// <param name="keyNumber">(Optional) The Index Number of the Btrieve file to use when searching, or 0 to use the Unique Index.</param>
        /// <returns>Returns a BtrStatus indicating success or failure.</returns>
        public BtrStatus GetPrevious(ref DVSA1 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the Btrieve File based on the BookmarkPosition value. Entries that
        /// evaluate to NULL are substituted with the a space ' ' and trailing spaces are trimmed.
        /// </summary>
        /// <returns>BtrStatus indicating success or failure.</returns>
        public BtrStatus GoToBookMark(ref DVSA1 commonObject)
        {
            // If no bookmark is set, the file is not read and commonObject is left unchanged. Only
            // a failed direct read clears it.
            if(_datFile.BookmarkIsSet)
            {
                // The record is re-read by its saved position, using the key that was active when
                // the bookmark was taken.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.OK)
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
                _btrStatus = BtrStatus.DataBookmarkNotSet;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Retrieves a record from the Btrieve File the file first without regard to its native Index
        /// Key order. Entries that evaluate to NULL are substituted with the a space ' ' and trailing
        /// spaces are trimmed.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition. This method will fill this object with the first record's values found from the file, if a record exists.</param>
        /// <returns>Returns a BtrStatus indicating success or failure.</returns>
        public BtrStatus StepFirst(ref DVSA1 commonObject)
        {
            // Step operations ignore keyNumber. ExecuteBtrieveGetOperation is called with its
            // default key, which the Step branches never pass on.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Retrieves a record from the Btrieve File the file last without regard to its native Index
        /// Key order. Entries that evaluate to NULL are substituted with the a space ' ' and trailing
        /// spaces are trimmed.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition. This method will fill this object with the first record's values found from the file, if a record exists.</param>
        /// <returns>Returns a BtrStatus indicating success or failure.</returns>
        public BtrStatus StepLast(ref DVSA1 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Retrieves a record from the Btrieve File the file next without regard to its native Index
        /// Key order. Entries that evaluate to NULL are substituted with the a space ' ' and trailing
        /// spaces are trimmed.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition. This method will fill this object with the first record's values found from the file, if a record exists.</param>
        /// <returns>Returns a BtrStatus indicating success or failure.</returns>
        public BtrStatus StepNext(ref DVSA1 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Retrieves a record from the Btrieve File the file previous without regard to its native
        /// Index Key order. Entries that evaluate to NULL are substituted with the a space ' ' and
        /// trailing spaces are trimmed.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the search condition. This method will fill this object with the first record's values found from the file, if a record exists.</param>
        /// <returns>Returns a BtrStatus indicating success or failure.</returns>
        public BtrStatus StepPrevious(ref DVSA1 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Gets the record data.
        /// </summary>
        /// <returns>DVSA1.</returns>
        private DVSA1 GetRecordData()
        {
            // This copies the file's current record buffer into a new DVSA1, independent of any
            // criteria object.
            var newRecord = new DVSA1();
            newRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return newRecord;
        }

        /// <summary>
        /// A private helper method used to execute the various Btrieve Get Operations of this class.
        /// This process is pretty straight forward.  In order to retrieve the appropriate result, the
        /// Data Buffer of the custom table class is loaded into the BtrieveFile's Record object.  The
        /// requested Operation is then performed.  If the resulting status is OK then the resulting
        /// data is loaded back into the DVSA1 object's Data Buffer.  Otherwise, it is cleared.
        /// </summary>
        /// <param name="operation">Type of Btrieve operation to be executed.</param>
        /// <param name="commonObject">The object which will be filled with the appropriate data.</param>
        /// <param name="keyNumber">The key number of the index to be used in the operation (if appropriate).  Default = 0 (Unique index).</param>
        /// <returns>A BtrStatus indicating sucess or failure</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DVSA1 commonObject, short keyNumber = 0 /* 0 = use primary index */)
        {
            // The caller's buffer is loaded first because the Get operations read their key values
            // from it. The Step operations move by position and ignore it.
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

            // On success the caller's object holds the record read. On any failure it is cleared,
            // so the search values passed in are lost. For example, a GetNext past the last record
            // leaves an empty object.
            if (_btrStatus == BtrStatus.OK)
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
        /// Looks up the record matching the passed in object and deletes it when found.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object to be deleted.</param>
        /// <param name="keyNumber">(Optional) The Index Number of the Btrieve file to use when searching, or 0 to use the Unique Index.  Default is 0.</param>
        /// <returns>True if the record was deleted False otherwise.</returns>
        public bool Delete(DVSA1 commonObject, short keyNumber = 0 /* 0 = used the primary index */)
        {
            // Exists positions the file on the matching record just before DeleteLast, and this
            // order must be kept. If the lookup fails, nothing is deleted and false is returned.
            // As a side effect, commonObject is refilled or cleared.
            if (Exists(ref commonObject, keyNumber))
            {
                // A delete that fails after a successful lookup also returns false. Its status is
                // kept in _btrStatus.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts the record to the file unless duplicates are found.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object to be inserted.</param>
        /// <returns>A BtrStatus indicating success or failure.</returns>
        public BtrStatus Insert(ref DVSA1 commonObject)
        {
            // Insert does not search for duplicates itself, and any rejection shows only in the
            // returned status. On failure the object keeps its own buffer, unlike the Get methods,
            // which clear it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.OK)
            {
                // The buffer is read back after the insert so that values set during the write are
                // returned to the caller.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates the record when it already exists, otherwise inserts it.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object to be Updated.</param>
        /// <param name="keyNumber">(Optional) The Index Number of the Btrieve file to use when searching for the record to update, or 0 to use the Unique Index.  Defaults to 0. </param>
        /// <returns>Returns true on success or false on failure.</returns>
        public bool InsertOrUpdate(DVSA1 commonObject, short keyNumber = 0)
        {
            // The values to be written are taken into tempDVSA1 before Exists. Exists refills
            // commonObject with the stored record on success and clears it on failure, either of
            // which would lose the caller's changes.
            var tempDVSA1 = new DVSA1();
            tempDVSA1.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update runs directly after the successful Exists lookup, so the record it
                // changes is the one just found on keyNumber.
                return (Update(ref tempDVSA1) == BtrStatus.OK) ? true : false;
            }
            else
            {
                return (Insert(ref tempDVSA1) == BtrStatus.OK) ? true : false;
            }
        }

        /// <summary>
        /// Saves the record, locking it with a multiple record lock (BtrOpCode.CreateMultirecLockBias) when it is inserted.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the insert or update condition when using the lock.</param>
        /// <param name="keyNumber">(Optional) The index number to use when locking the file.  Default = 0.</param>
        /// <returns>A BtrStatus indicating success or failure.</returns>
        public BtrStatus SaveAndLockMulti(DVSA1 commonObject, short keyNumber = 0)
        {
            // The lock is applied only when Save inserts. An update takes no lock here.
            return Save(commonObject, keyNumber, BtrOpCode.CreateMultirecLockBias);
        }

        /// <summary>
        /// Saves the record, locking it with a single record lock (BtrOpCode.CreateSingleRecLockBias) when it is inserted.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the insert or update condition when using the lock.</param>
        /// <param name="keyNumber">(Optional) The index number to use when locking the file.  Default = 0.</param>
        /// <returns>A BtrStatus indicating success or failure.</returns>
        public BtrStatus SaveAndLockSingle(DVSA1 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreateSingleRecLockBias);
        }

        /// <summary>
        /// Updates the current Record.  Or use the InsertOrUpdate() method.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object to be Updated.</param>
        /// <returns>A BtrStatus indicating success or failure.</returns>
        public BtrStatus Update(ref DVSA1 commonObject)
        {
            // UpdateRecord writes the buffer over the current record, so this method needs a
            // preceding successful Get on the same record. InsertOrUpdate provides that lookup.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.OK)
            {
                //load the new generic date time stamp value back from object being updated
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Updates the record when the last operation succeeded, otherwise inserts it and locks it with the given lock type.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the insert or update condition when using the lock.</param>
        /// <param name="keyNumber">(Optional) The index number to use when locking the file.  Default = 0.</param>
        /// <param name="lockType">(Optoinal) The lock type to use when locking the file.  Default = BtrOpCode.None.</param>
        /// <returns>A BtrStatus indicating success or failure.</returns>
        /// <remarks>
        /// Valid lockTypes are None, CreateSingleRecLockBias and CreateMultirecLockBias.
        /// </remarks>
        private BtrStatus Save(DVSA1 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // The lock type is checked before the buffer or file is touched, so an invalid type
            // changes nothing.
            if (lockType != BtrOpCode.None &&
                lockType != BtrOpCode.CreateSingleRecLockBias &&
                lockType != BtrOpCode.CreateMultirecLockBias)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status of the previous operation
            // on this instance, not on a search done here. Run a Get for the record just before
            // calling Save. Otherwise a leftover OK from an unrelated call sends this to
            // UpdateRecord.
            if (_btrStatus == BtrStatus.OK)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Only a successful insert is locked. The lock's true/false result is not passed
                // back, but a RecordLockedException from the lock methods propagates to the
                // caller, and the lock status replaces the insert status in _btrStatus.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.OK)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.CreateSingleRecLockBias:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.CreateMultirecLockBias:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks a record using the unique range of the specified key number.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the unique index bias when locking.</param>
        /// <param name="keyNumber">The index to use when locking the DVSA1 Record.</param>
        /// <returns>True if the record was locked successfully, False otherwise.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Exception thrown when the record could not be locked.  Typically means the record is in use or does not exist.</exception>
        public bool LockMultiRecord(ref DVSA1 commonObject, short keyNumber)
        {
            // The key values for the lock come from the buffer. The buffer is copied back to
            // commonObject before the status is checked, so the object reflects the file buffer
            // even when locking fails.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user causes an exception, not a false result. Any other
            // status that is not OK returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            else
            {
                return (_btrStatus == BtrStatus.OK) ? true : false;
            }
        }

        /// <summary>
        /// Locks a record using the unique range of the specified key number.
        /// </summary>
        /// <param name="commonObject">The DVSA1 object whose values will dictate the unique index bias when locking.</param>
        /// <param name="keyNumber">The index to use when locking the DVSA1 Record.</param>
        /// <returns>True if the record was locked successfully, False if the record could not be locked.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Exception thrown when the record could not be locked.  Typically means the record is in use or does not exist.</exception>
        /// <remarks>This call does not typically return a value of false.  It throws an exception upon failure to lock a record.</remarks>
        public bool LockSingleRecord(ref DVSA1 commonObject, short keyNumber)
        {
            // This uses the same buffer order as LockMultiRecord but requests a single-record
            // lock. The object is refreshed from the file buffer whatever the outcome.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Contention from another user causes an exception. Other failures, such as a record
            // that cannot be found on keyNumber, come back as false, with the status left in
            // _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            else
            {
                return (_btrStatus == BtrStatus.OK) ? true : false;
            }
        }

        #endregion Methods.
    }
}
