using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// DALC for the <see cref="ZalveroField"/> common object.
    /// </summary>
    public partial class ZalveroFieldDALC : _BaseDALC
    {
        ///<summary>
        /// Default constructor.
        /// </summary>
        public ZalveroFieldDALC()
            : base()
        {
            ;
        }

        ///<summary>
        /// Constructor.
        /// </summary>
        public ZalveroFieldDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                            string systemId = " ")
            : base()
        {
            // OpenFile leaves its result in _btrStatus, which the switch below reads. Only BtrOK
            // gives a usable object; every other status throws.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.BtrOK:
                    //do nothing.  file is open
                    break;

                // A missing file gets its own exception type. Every other open failure becomes an
                // IOException that carries the status name.
                case BtrStatus.BtrFileNotFound:
                    throw new FileNotFoundException(@"Could not find DAT file.", datFileName);

                default:
                    throw new IOException(
                        "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <see cref="_BaseDALC.OpenFile(string,BtrFileMode,Int32,Boolean,System.String,System.String,Int16,Int16,Int16,Int16,Int16,Int16,Int16,Int16)"/>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1, bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, because the constructor and
            // Save both branch on it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1,
                                  -1, 141, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Check if the specified record exists in the data file.
        /// </summary>
        /// <param name="commonObject">The object to check.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>Whether the record exists in the data file.</returns>
        public bool Exists(ref ZalveroField commonObject, Int16 keyNumber = 0)
        {
            // This is not a read-only check. On success the object is filled from the file, on
            // failure it is cleared, and a found record becomes the current position that Delete
            // and InsertOrUpdate rely on.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the "equal to" specified record from the data file.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>Whether the search was successful.</returns>
        public bool Get(ref ZalveroField commonObject, Int16 keyNumber = 0)
        {
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.BtrOK);
        }

        /// <summary>
        /// Gets the "equal to" specified record from the data file.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus GetEqual(ref ZalveroField commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first specified record from the data file.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus GetFirst(ref ZalveroField commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the "greater than" specified record from the data file.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus GetGreater(ref ZalveroField commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the "greater than or equal to" specified record from the data file.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref ZalveroField commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last specified record from the data file.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus GetLast(ref ZalveroField commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the "less than" specified record from the data file.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus GetLess(ref ZalveroField commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the "less than or equal to" specified record from the data file.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus GetLessOrEqual(ref ZalveroField commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of all records from the data file that match the specified commonObject.
        /// </summary>
        /// <param name="commonObject">The record to search by.</param>
        /// <param name="keyNumber">The key to use for searching and sorting.  Use -1 to ignore the commonObject and 
        /// return the entire file ordered by key 0.</param>
        /// <returns>The list of records that matched the search.</returns>
        public List<ZalveroField> GetList(ZalveroField commonObject, Int16 keyNumber)
        {
            // -1 is the only negative key allowed. Keys above 3 are rejected only inside the loop,
            // so when no record lies at or after the search values they return an empty list
            // instead of throwing.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            var resultSet = new List<ZalveroField>();
            bool validRecord = true;

            //start at the top of the data file
            if (keyNumber == -1)
            {
                // A full listing never reads commonObject, so it may be null here.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");

                // The search values come from commonObject's buffer. GetGreaterOrEqual lands on
                // the first record at or after them, and the loop expects the matching records to
                // follow in one unbroken run.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            //while records correspond with commonObject's key criteria, add to result list
            while (_btrStatus == BtrStatus.BtrOK)
            {
                using (ZalveroField currObject = new ZalveroField())
                {
                    currObject.tRecBuffer = _datFile.Record.ValueRaw;
                    //Find out which search we are using    
                    switch (keyNumber)
                    {
                        case -1: //get all records
                            resultSet.Add(GetRecordData());
                            break;

                        case 0: //TableName + FieldName
                            // Matching trims and ignores case, so a stored "ABC   " matches a
                            // search for "abc". A blank FieldName in commonObject matches every
                            // field of the table.
                            if (currObject.TableName.Trim().ToUpper() == commonObject.TableName.Trim().ToUpper())
                            {
                                if (currObject.FieldName.Trim().ToUpper() != commonObject.FieldName.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.FieldName.Trim()))
                                {
                                    validRecord = false;
                                    // This break leaves only the switch. The scan stops after the
                                    // next read below.
                                    break;
                                }
                                resultSet.Add(GetRecordData());
                            }
                            else
                            {
                                validRecord = false;
                            }
                            break;

                        case 1: //TableName
                            if (currObject.TableName.Trim().ToUpper() == commonObject.TableName.Trim().ToUpper())
                            {
                                resultSet.Add(GetRecordData());
                            }
                            else
                            {
                                validRecord = false;
                            }
                            break;

                        case 2: //FieldName
                            // Same stop-at-first-mismatch rule as the other keys, so equal field
                            // names must sit together in key 2's order.
                            if (currObject.FieldName.Trim().ToUpper() == commonObject.FieldName.Trim().ToUpper())
                            {
                                resultSet.Add(GetRecordData());
                            }
                            else
                            {
                                validRecord = false;
                            }
                            break;

                        case 3: //ForeignFile + ForeignTable
                            // ForeignFile must always match. A blank ForeignTable in commonObject
                            // lists every table linked to that file; a non-blank one must match
                            // too.
                            if (currObject.ForeignFile.Trim().ToUpper() == commonObject.ForeignFile.Trim().ToUpper())
                            {
                                if (currObject.ForeignTable.Trim().ToUpper() !=
                                    commonObject.ForeignTable.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ForeignTable.Trim()))
                                {
                                    validRecord = false;
                                    break;
                                }
                                resultSet.Add(GetRecordData());
                            }
                            else
                            {
                                validRecord = false;
                            }
                            break;

                        // This is reached only after the first positioning call succeeded, so an
                        // unsupported key with no starting record never gets here.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber.ToString() + "]");
                    }
                }
                //read next record
                if (keyNumber == -1)
                {
                    // The scan continues in the order it began: the keyless call for a full
                    // listing, the search key otherwise.
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                // The read after the first non-matching record happens before this check. On an
                // early stop the file therefore sits one record past that mismatch with _btrStatus
                // still BtrOK. At end of file the while condition ends the loop instead.
                if (_btrStatus == BtrStatus.BtrOK && validRecord == false)
                {
                    break;
                }
            }

            //return list resultset
            return resultSet;
        }

        /// <summary>
        /// Gets the next specified record from the data file.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus GetNext(ref ZalveroField commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous specified record from the data file.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus GetPrevious(ref ZalveroField commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the bookmarked record from the data file.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus GoToBookMark(ref ZalveroField commonObject)
        {
            //is bookmark set?
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.BtrOK)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed read clears the object, as the other reads do.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            // With no bookmark, no file call is made and commonObject is left untouched, unlike a
            // failed read, which clears it.
            _btrStatus = BtrStatus.BtrInvalidPositionBlock;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record from the data file in physical order, regardless of any key.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus StepFirst(ref ZalveroField commonObject)
        {
            // Step operations take no key, so keyNumber keeps its default and is never used.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last record from the data file in physical order, regardless of any key.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus StepLast(ref ZalveroField commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next record from the data file in physical order, regardless of any key.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus StepNext(ref ZalveroField commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record from the data file in physical order, regardless of any key.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus StepPrevious(ref ZalveroField commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepPrevious, ref commonObject);
        }

        /// <summary>
        /// Populates a new object with the records data file data.
        /// </summary>
        /// <returns>The populated object.</returns>
        private ZalveroField GetRecordData()
        {
            var tempClass = new ZalveroField();
            {
                // This copies whatever the last positioning call left in the record buffer. Call
                // it only right after a read that returned BtrOK.
                tempClass.tRecBuffer = _datFile.Record.ValueRaw;
                return tempClass;
            }
        }

        /// <summary>
        /// Executes a specified Btrieve get operation on the data file and populates the specified object with the retrieved data.
        /// </summary>
        /// <param name="operation">The Btrieve operation to execute.</param>
        /// <param name="commonObject">The object to populate.</param>
        /// <param name="keyNumber">The key number to use in the search.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ZalveroField commonObject,
                                                     Int16 keyNumber = 0)
        {
            // The caller's buffer is loaded first because the key-based reads take their search
            // values from it. Whatever the read returns then replaces it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Each supported operation needs its own case. An operation without one makes no call,
            // and the status of the previous operation then decides the fill or clear below.
            switch (operation)
            {
                case (BtrOpCode.BtrGetEqual):
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case (BtrOpCode.BtrGetFirst):
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case (BtrOpCode.BtrGetGreater):
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case (BtrOpCode.BtrGetGreaterOrEqual):
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case (BtrOpCode.BtrGetLast):
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case (BtrOpCode.BtrGetLess):
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case (BtrOpCode.BtrGetLessOrEqual):
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case (BtrOpCode.BtrGetNext):
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case (BtrOpCode.BtrGetPrevious):
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case (BtrOpCode.BtrStepFirst):
                    _btrStatus = _datFile.StepFirst();
                    break;

                case (BtrOpCode.BtrStepLast):
                    _btrStatus = _datFile.StepLast();
                    break;

                case (BtrOpCode.BtrStepNext):
                    _btrStatus = _datFile.StepNext();
                    break;

                case (BtrOpCode.BtrStepPrevious):
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }
            // Failure clears the object so no values from an earlier record survive. For example,
            // a GetEqual that finds nothing leaves commonObject empty rather than still holding
            // its search values.
            if (_btrStatus == BtrStatus.BtrOK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }
    }
}
