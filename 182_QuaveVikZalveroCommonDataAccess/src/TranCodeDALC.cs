// ReSharper disable CheckNamespace

#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for TranCode records in a Btrieve file. Every operation stores its result in
    /// _btrStatus, and Save reads that value back, so the order of calls on one instance matters.
    /// </summary>
    public class TranCodeDALC : _BaseDALC
    {
        private const short LIST_ALL_INDEX = -1;
        #region CONSTRUCTORS

        #region TranCodeDALC()

        /// <summary>
        ///   Public default Constructor.
        /// </summary>
        public TranCodeDALC()
        {
        }
        #endregion

        #region TranCodeDALC(string datFileName, int cacheTimeout, bool enableTimestamp, string userId, BtrFileMode accessMode, string systemId)

        /// <summary>
        ///   Public Constructor for opening a TranCode record with an active connection.
        /// </summary>
        /// <param name = "datFileName">Name of the database file to open database object fields and properties. Ex. IMCDDST.DAT</param>
        /// <param name = "userId">ZALVERO UserId for reference in timestamp logging.</param>
        /// <param name = "enableTimestamp">If False, no audit field(s) will be updated during a database save operation.</param>
        /// <param name = "accessMode">Read, Write, or ReadWrite</param>
        /// <param name = "cacheTimeout">The number of seconds before cached data is considered stale.</param>
        public TranCodeDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, string systemId = " ") : this()
        {
            // OpenFile stores its result in _btrStatus. The switch below turns a missing file into
            // FileNotFoundException and every other failure into IOException carrying the status.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch(_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        #endregion

        #region OpenFile(string, BtrFileMode, int, bool, string, string)

        /// <summary>
        /// Opens TranCode database object with an active connection.
        /// </summary>
        /// <param name = "datFileName">Name of the database file to open database object fields and properties. Ex. IMCDDST.DAT</param>
        /// <param name = "userId">User's Id for logging</param>
        /// <param name = "enableTimestamp">If true, auditing attributes will be be updated when create and update operations occur.</param>
        /// <param name = "accessMode">How the data file is to be accessed upon opening whether it is read-only (ReadOnly) or enables reading and writing (ReadWrite).</param>
        /// <param name = "cacheTimeout">The length of time in seconds before the schema and indexes are reloaded from the file.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The public overload keeps _btrStatus and the return value in step, so the
            // constructor can read the status after the call.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 176, 184, 188, 195, 198, 206, 210, 217);
            return _btrStatus;
        }
        #endregion

        #endregion

        #region Exists(ref TranCode commonObject, short keyNumber)

        /// <summary>
        /// Determines whether or not the current TranCode record exists in the database.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <param name = "keyNumber">The index which dictates the sorting order of the returned records.</param>
        /// <returns>True, if the record is found and does exist.</returns>
        public bool Exists(ref TranCode commonObject, short keyNumber = 0)
        {
            // Same as Get. A hit replaces commonObject with the stored record and a miss clears
            // it, so pass a copy to keep the caller's values.
            return Get(ref commonObject, keyNumber);
        }

        #endregion

        #region Get(ref TranCode commonObject, short keyNumber)

        /// <summary>
        /// Populates the current TranCode record based on the supplied keyNumber.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <param name = "keyNumber">The index which dictates the sorting order of the returned records.</param>
        /// <returns>True, if the record is found and retrieved.</returns>
        public bool Get(ref TranCode commonObject, short keyNumber = 0)
        {
            // Any status other than NoError is reported as false, including errors other than not
            // found.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        #endregion

        #region GetEqual(TranCode commonObject, short keyNumber = 0)

        /// <summary>
        /// Populates the current TranCode record based on the last equal record found with the supplied keyNumber.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <param name = "keyNumber">The index which dictates the sorting order of the returned records.</param>
        /// <returns>BTrieve status code result, if GetEqual executed successfully the result is 0 otherwise non-zero.</returns>
        public BtrStatus GetEqual(ref TranCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region GetFirst(TranCode commonObject, short keyNumber = 0)

        /// <summary>
        /// Populates the current TranCode record based on the first equal record found with the supplied keyNumber.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <param name = "keyNumber">The index which dictates the sorting order of the returned records.</param>
        /// <returns>BTrieve status code result, if GetFirst executed successfully the result is 0 otherwise non-zero.</returns>
        public BtrStatus GetFirst(ref TranCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        #endregion

        #region GetGreater(TranCode commonObject, short keyNumber = 0)

        /// <summary>
        /// Populates the current TranCode record based on the first equal record found with the supplied keyNumber.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <param name = "keyNumber">The index which dictates the sorting order of the returned records.</param>
        /// <returns>BTrieve status code result, if GetGreater executed successfully the result is 0 otherwise non-zero.</returns>
        public BtrStatus GetGreater(ref TranCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        #endregion

        #region GetGreaterOrEqual(TranCode commonObject, short keyNumber = 0)

        /// <summary>
        /// Populates the current TranCode record based on the last equal record found with the supplied keyNumber.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <param name = "keyNumber">The index which dictates the sorting order of the returned records.</param>
        /// <returns>BTrieve status code result, if GetGreaterOrEqual executed successfully the result is 0 otherwise non-zero.</returns>
        public BtrStatus GetGreaterOrEqual(ref TranCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region GetLast(TranCode commonObject, short keyNumber = 0)

        /// <summary>
        /// Populates the current TranCode record based on the last equal record found with the supplied keyNumber.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <param name = "keyNumber">The index which dictates the sorting order of the returned records.</param>
        /// <returns>BTrieve status code result, if GetLast executed successfully the result is 0 otherwise non-zero.</returns>
        public BtrStatus GetLast(ref TranCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        #endregion

        #region GetLess(TranCode commonObject, short keyNumber = 0)

        /// <summary>
        /// Populates the current TranCode record based on the last equal record found with the supplied keyNumber.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <param name = "keyNumber">The index which dictates the sorting order of the returned records.</param>
        /// <returns>BTrieve status code result, if GetLess executed successfully the result is 0 otherwise non-zero.</returns>
        public BtrStatus GetLess(ref TranCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        #endregion

        #region GetLessOrEqual(TranCode commonObject, short keyNumber = 0)

        /// <summary>
        /// Populates the current TranCode record based on the last equal record found with the supplied keyNumber.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <param name = "keyNumber">The index which dictates the sorting order of the returned records.</param>
        /// <returns>BTrieve status code result, if GetLessOrEqual executed successfully the result is 0 otherwise non-zero.</returns>
        public BtrStatus GetLessOrEqual(ref TranCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region GetList(TranCode commonObject, short keyNumber)

        /// <summary>
        ///   Gets a list of records from the TranCode database file.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <param name = "keyNumber">The index which dictates the sorting order of the returned records.</param>
        /// <returns>Records from the TranCode database file.</returns>
        public List<TranCode> GetList(TranCode commonObject, short keyNumber)
        {
            // Values below -1 are rejected here. Other unsupported keys are caught only by the
            // default case inside the loop. They throw only after a first record is read;
            // otherwise the list comes back empty.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<TranCode> records = new List<TranCode>();

            // Cleared as soon as a record falls outside the search, which ends the scan. The
            // list-all path never clears it and runs until a read fails at end of file.
            bool ownRecord = true;

            if (keyNumber == LIST_ALL_INDEX)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // commonObject is needed only for keyed searches. The list-all path ignores it and
                // accepts null.
                if(commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The search values go into the record buffer so GetGreaterOrEqual starts at the
                // first key at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }


            while(_btrStatus == BtrStatus.NoError && ownRecord)
            {
                using(TranCode tempCommonObj = new TranCode())
                {
                    // Holds the current record only for comparison against the search values.
                    tempCommonObj.tRecBuffer = _datFile.Record.ValueRaw;

                    bool matched;

                    switch(keyNumber)
                    {
                        case LIST_ALL_INDEX:
                            // List-all adds every record without filtering.
                            records.Add(GetRecordData());
                            break;
                        case 0:
                            // All comparisons trim and ignore case. The leading field has no blank
                            // rule, so a blank search value there matches only blank stored
                            // values. The scan ends at the first record whose ForApi differs.
                            if(tempCommonObj.ForApi.Trim().ToUpper() == commonObject.ForApi.Trim().ToUpper())
                            {
                                matched = true;
                                // A blank filter field matches any value. A mismatch on a
                                // non-blank filter field skips only that record, so later
                                // matches are still reached. Example: ForApi
                                // "A" and Table "T1" over records read as A/T1, A/T2, A/T1 returns
                                // the first and the third.
                                if(tempCommonObj.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Table.Trim()))
                                {

                                    matched = false;
                                }
                                if(tempCommonObj.YourCode.Trim().ToUpper() != commonObject.YourCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.YourCode.Trim()))
                                {

                                    matched = false;
                                }
                                if(tempCommonObj.TheirCode.Trim().ToUpper() != commonObject.TheirCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.TheirCode.Trim()))
                                {

                                    matched = false;
                                }
                                if(matched)
                                {
                                    records.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                ownRecord = false;
                            }
                            break;
                        case 1:
                            // Same rules as key 0, except the last filter is PrimaryGoingOutYN
                            // instead of TheirCode.
                            if(tempCommonObj.ForApi.Trim().ToUpper() == commonObject.ForApi.Trim().ToUpper())
                            {
                                matched = true;
                                if(tempCommonObj.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Table.Trim()))
                                {

                                    matched = false;
                                }
                                if(tempCommonObj.YourCode.Trim().ToUpper() != commonObject.YourCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.YourCode.Trim()))
                                {

                                    matched = false;
                                }
                                if (tempCommonObj.PrimaryGoingOutYN.Trim().ToUpper() != commonObject.PrimaryGoingOutYN.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.PrimaryGoingOutYN.Trim()))
                                {
                                    matched = false;
                                }
                                if(matched)
                                {
                                    records.Add(GetRecordData());
                                }

                            }
                            else
                            {

                                ownRecord = false;
                            }
                            break;
                        case 2:

                            // Key 2 scans on TheirCode and filters on PrimaryCodeYN, ForApi and
                            // Table. The trim, case and blank rules are the same as for key 0.
                            if(tempCommonObj.TheirCode.Trim().ToUpper() == commonObject.TheirCode.Trim().ToUpper())
                            {

                                matched = true;
                                if (tempCommonObj.PrimaryCodeYN.Trim().ToUpper() != commonObject.PrimaryCodeYN.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.PrimaryCodeYN.Trim()))
                                {

                                    matched = false;
                                }
                                if(tempCommonObj.ForApi.Trim().ToUpper() != commonObject.ForApi.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ForApi.Trim()))
                                {

                                    matched = false;
                                }
                                if(tempCommonObj.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Table.Trim()))
                                {

                                    matched = false;
                                }
                                if(matched)
                                {
                                    records.Add(GetRecordData());
                                }

                            }
                            else
                            {
                                ownRecord = false;
                            }
                            break;
                        case 3:
                            // Key 3 scans on ModifiedDate. A blank ModifiedTime matches every time
                            // on that date.
                            if(tempCommonObj.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                matched = true;
                                if(tempCommonObj.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {

                                    ownRecord = false;
                                    matched = false;
                                }
                                if(matched)
                                {
                                    records.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                ownRecord = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The read-next must use the same key that positioned the scan. The unkeyed
                // GetNext pairs with the unkeyed GetFirst, and the keyed one with
                // GetGreaterOrEqual.
                if(keyNumber == LIST_ALL_INDEX)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
             }

            return records;
        }
        #endregion

        #region GetNext(TranCode commonObject, short keyNumber = 0)

        /// <summary>
        /// Populates the current TranCode record based on the last equal record found with the supplied keyNumber.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <param name = "keyNumber">The index which dictates the sorting order of the returned records.</param>
        /// <returns>BTrieve status code result, if GetNext executed successfully the result is 0 otherwise non-zero.</returns>
        public BtrStatus GetNext(ref TranCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        #endregion

        #region GetPrevious(TranCode commonObject, short keyNumber = 0)

        /// <summary>
        /// Populates the current TranCode record based on the last equal record found with the supplied keyNumber.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <param name = "keyNumber">The index which dictates the sorting order of the returned records.</param>
        /// <returns>BTrieve status code result, if GetPrevious executed successfully the result is 0 otherwise non-zero.</returns>
        public BtrStatus GetPrevious(ref TranCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        #endregion

        #region GoToBookMark(TranCode commonObject, short keyNumber = 0)

        /// <summary>
        /// Populates the current TranCode record based on the bookmarked record with the supplied keyNumber.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <returns>BTrieve status code result, if GoToBookMark executed successfully the result is 0 otherwise non-zero.</returns>
        public BtrStatus GoToBookMark(ref TranCode commonObject)
        {
            // Without a bookmark, the call returns InvalidRecordAddress and leaves commonObject
            // unchanged. With one, a failed read clears commonObject.
            if(_datFile.BookmarkIsSet)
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

            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        #endregion

        #region StepFirst(TranCode commonObject)
        /// <summary>
        /// Populates the current TranCode record with the first TranCode record in physical order.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        public BtrStatus StepFirst(ref TranCode commonObject)
        {
            // Step reads follow physical order in the file, not any key order.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        #endregion

        #region StepLast(TranCode commonObject)
        /// <summary>
        /// Populates the current TranCode record with the last TranCode record in physical order.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        public BtrStatus StepLast(ref TranCode commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        #endregion

        #region StepNext(TranCode commonObject)

        /// <summary>
        /// Populates the current TranCode record with the next TranCode record in physical order.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        public BtrStatus StepNext(ref TranCode commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        #endregion

        #region StepPrevious(TranCode commonObject)

        /// <summary>
        /// Populates the current TranCode record with the previous TranCode record in physical order.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        public BtrStatus StepPrevious(ref TranCode commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        #region GetRecordData()

        /// <summary>
        ///   Gets the TranCode record from the database file.
        /// </summary>
        /// <returns>TranCode Object.</returns>
        private TranCode GetRecordData()
        {
            // Builds a TranCode from the record the file is currently positioned on.
            TranCode commonObject = new TranCode();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        #endregion

        #region ExecuteBtrieveGetOperation(BtrOpCode operation, ref TranCode commonObject, short keyNumber)
        /// <summary>
        /// Executes a BTrieve get operation with the specified Op code as a parameter.
        /// </summary>
        /// <param name = "operation">BTrieve Op Code indicating the BTrieve Get operation to execute.</param>
        /// <param name="commonObject">TranCode commonObject reference.</param>
        /// <param name="keyNumber">Index to user for sorting BTrieve record data.</param>
        /// <returns>BTrieve status code result, if the Get operation executed successfully the result is 0 otherwise non-zero.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref TranCode commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because keyed reads take their search value from
            // the record buffer. Step reads ignore both the buffer contents and keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch(operation)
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

            // On success the caller's object receives the record read. On any failure, including
            // not found or end of file, it is cleared, so the key values set by the caller are
            // lost after a miss.
            if(_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            }else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion

        #region Delete(TranCode commonObject, short keyNumber)

        /// <summary>
        /// Deletes record from the database TranCode database file using column 0 as the index.
        /// </summary>
        /// <param name="commonObject">TranCode commonObject reference.</param>
        /// <param name="keyNumber">Index to user for sorting BTrieve record data.</param>
        /// <returns>True, if the record was deleted successfully.</returns>
        public bool Delete(TranCode commonObject, short keyNumber = 0)
        {
            if(Exists(ref commonObject, keyNumber))
            {
                // The lookup in Exists leaves the file positioned on the matching record, and the
                // delete works on that position. A missing record returns false and deletes
                // nothing.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
                    return true;

                return false;
            }

            return false;
        }
        #endregion

        #region Insert(ref TranCode commonObject)

        /// <summary>
        ///   Inserts the TranCode record to the database file.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <returns>BTrieve status code result, if Insert executed successfully the result is 0 otherwise non-zero.</returns>
        public BtrStatus Insert(ref TranCode commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            // The record is copied back only on success, so the caller sees it as written. On
            // failure commonObject keeps its values, unlike the get methods, which clear it.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region InsertOrUpdate(TranCode commonObject, short keyNumber = 0)

        /// <summary>
        /// Inserts or updates a record, based on if the record exists or not.
        /// </summary>
        /// <param name="commonObject">TranCode commonObject reference.</param>
        /// <param name="keyNumber">Index to user for sorting BTrieve record data.</param>
        /// <returns>True, if the record was inserted/updated successfully.</returns>
        public bool InsertOrUpdate(TranCode commonObject, short keyNumber = 0)
        {
            TranCode tempCommonObject = new TranCode();
            // The copy is taken before Exists because Exists replaces commonObject with the stored
            // record on a hit and clears it on a miss. The copy keeps the caller's new values for
            // the write.
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if(Exists(ref commonObject, keyNumber))
            {
                // Update works on the file position set by the successful lookup in Exists, so no
                // other operation on this file may run between the two calls.
                return (Update(ref tempCommonObject) == BtrStatus.NoError);
            }
            return (Insert(ref tempCommonObject) == BtrStatus.NoError);
        }
        #endregion

        #region Save (TranCode commonObject)

        /// <summary>
        /// Saves the record and locks the record for multi- use, i.e. allowing other accounts to read the record.
        /// </summary>
        /// <param name="commonObject">TranCode Object</param>
        /// <param name="keyNumber">0</param>
        /// <returns>BTrieve status code result, if Insert or Update executed successfully the result is 0 otherwise non-zero.</returns>
        public BtrStatus SaveAndLockMulti(TranCode commonObject, short keyNumber = 0)
        {
            // Public entry to Save with a multi-user lock. Save decides insert versus update from
            // the previous status.
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        /// <summary>
        /// Saves the record and locks the record for single use, i.e. preventing other accounts from reading the record.
        /// </summary>
        /// <param name="commonObject">TranCode Object</param>
        /// <param name="keyNumber">0</param>
        /// <returns>BTrieve status code result, if Insert or Update executed successfully the result is 0 otherwise non-zero.</returns>
        public BtrStatus SaveAndLockSingle(TranCode commonObject, short keyNumber = 0)
        {
            // Public entry to Save with a single-user lock. The same ordering rule applies as for
            // the multi lock.
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }
        #endregion

        #region Update(ref TranCode commonObject)

        /// <summary>
        ///   Updates the TranCode record to the database file.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <returns>BTrieve status code result, if Update executed successfully the result is 0 otherwise non-zero.</returns>
        public BtrStatus Update(ref TranCode commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            // As with Insert, the copy back happens only on success, and a failed update leaves
            // commonObject as the caller set it.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region Save (ref TranCode commonObject, short keyNumber, BtrOpCode lockType)
        ///<summary>
        /// Handles saving a record with standard Btrieve lock operations.
        /// </summary>
        /// <param name="commonObject">TranCode commonObject reference.</param>
        /// <param name="keyNumber">Index to user for sorting BTrieve record data.</param>
        /// <param name="lockType">The type of lock operation to be executed upon completion.</param>
        /// <returns>BtrStatus, NoError if successful.</returns>
        private BtrStatus Save(TranCode commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock)
        {
            // Only NoLock, SingleLock and MultiLock are accepted. NoLock saves without any lock
            // call.
            if (lockType != BtrOpCode.NoLock && lockType != BtrOpCode.SingleLock && lockType != BtrOpCode.MultiLock)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status left by the last operation on this
            // object, not from a lookup here. Callers must position on the record just before
            // saving. After a failed or missing lookup, the record is inserted.
            if(_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }else
            {
                _btrStatus = _datFile.InsertRecord();
                if(_btrStatus == BtrStatus.NoError)
                {
                    switch(lockType)
                    {
                        case BtrOpCode.SingleLock:
                            // The lock call overwrites _btrStatus, so after an insert the returned
                            // status is the lock's. A lock refused because another workstation
                            // holds the record comes out as RecordLockedException, not as a
                            // status.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }


            return _btrStatus;
        }
        #endregion

        #region LockMultiRecord(ref TranCode commonObject)

        /// <summary>
        ///   Locks multiple users via Btrieve Multi-User lock PreOperation code for editing the TranCode record.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <param name="keyNumber">Index to user for sorting BTrieve record data.</param>
        /// <returns>True, if the lock style used was successful.</returns>
        /// <exception cref="RecordLockedException">If a BtrStatus of 84 is returned, the record is locked by another workstation.</exception>
        public bool LockMultiRecord(ref TranCode commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so after a failed lock the object
            // holds whatever the file's record buffer held.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises RecordLockedException. Any other failure returns
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.",
                    "",
                    "",
                    0
                    );
            }

            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion

        #region LockSingleRecord(ref TranCode commonObject)

        /// <summary>
        ///   Locks a single user via Btrieve Single-User lock PreOperation code for editing the TranCode record.
        /// </summary>
        /// <param name = "commonObject">TranCode Object.</param>
        /// <param name="keyNumber">Index to user for sorting BTrieve record data.</param>
        /// <returns>True, if the lock style used was successful.</returns>
        /// <exception cref="RecordLockedException">If a BtrStatus of 84 is returned, the record is locked by another workstation.</exception>
        public bool LockSingleRecord(ref TranCode commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as the multi lock: a record held elsewhere throws, and any other failure
            // returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.",
                    "",
                    "",
                    0
                    );
            }

            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion
    }
}
