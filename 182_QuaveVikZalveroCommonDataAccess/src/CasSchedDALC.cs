using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    ///<summary>
    ///  This class is used to access the CASSCHED table
    ///</summary>
    public partial class CasSchedDALC : _BaseDALC
    {
        private static class CasSchedDC { internal enum KeyNumberEnum { ToPersonnel, CaseSchedIDReal, AutoCaseSchedID, CaseNumber, CaseNumberAndToPersonnel, ToDivision, CaseNumberAndToDivision } }
        private static class KeyReferenceEnum { internal enum KeyReferenceNumeric : short { None = -1 } }
        #region "Public Methods"

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public CasSchedDALC()
        {
        }

        /// <summary>
        /// Attempts to opens the specified database file.
        /// </summary>
        /// <param name="datFileName">Database file.</param>
        /// <param name="userId">User Id of calling functionality.</param>
        /// <param name="enableTimestamp"></param>
        /// <param name="accessMode"> </param>
        /// <param name="cacheTimeout">Cache Timeout value in milliseconds.</param>
        /// <param name="systemId">System Id of calling Computer.</param>
        public CasSchedDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile sets _btrStatus, and the switch turns any status other than NoError into an
            // exception, so a constructed instance always has an open file. A missing file gets
            // FileNotFoundException carrying the file name; every other failure gets IOException
            // quoting the status.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            //Check the file status for success
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    {
                        break;
                    }
                case BtrStatus.FileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                    }
            }
        }

        /// <summary>
        /// Initialize the CasSchedDALC class with a given DAT file.
        /// </summary>
        /// <param name="datFileName">Database file name.</param>
        /// <param name="accessMode">Empty, Normal, Accelerated or ReadOnly.</param>
        /// <param name="cacheTimeout">Cache Timeout value in milliseconds, -1 = disabled.</param>
        /// <param name="enableTimestamp">When True, UpdateRecord will always set the LASTUPDATETIMESTAMP value.</param>
        /// <param name="userId">User Id of calling functionality.</param>
        /// <param name="systemId">System Id of calling Computer.</param>
        /// <returns>BtrieveStatus</returns>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {

            // The result is kept in _btrStatus as well as returned, because the constructor and
            // later Save calls read it from there.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                134,
                142,
                146,
                -1,
                78,
                86,
                90,
                -1);

            return _btrStatus;
        }

        /// <summary>
        /// Indicates if the requested record (based upon the primary key matching the object)
        /// exists in the data file.
        /// </summary>
        /// <param name="commonObject">Data object to check for existance within the data file.</param>
        /// <param name="keyNumber"></param>
        /// <returns>True if exists; otherwise false.</returns>
        public bool Exists(ref CasSched commonObject, short keyNumber = 0)
        {
            // Exists is Get under another name. On a hit commonObject is overwritten with the
            // stored record, and on a miss it is cleared, so callers that need the original values
            // must copy them first.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Retrieves the a single record (using the object's primary key number), populates the incoming
        /// object with the data from the retrieved data file record.
        /// </summary>
        /// <param name="commonObject">Data object to retrieve and populate.</param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns true if successful; otherwise false.</returns>
        public bool Get(ref CasSched commonObject, short keyNumber = 0)
        {
            // Any status other than NoError, including a missing record, gives false; the status
            // stays in _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Retrieves a single record using the provided key and populates the incoming
        /// object with the data from the retrieved data file record.
        /// </summary>
        /// <param name="commonObject">Data object to retrieve and populate.</param>
        /// <param name="keyNumber">Number value representing which key to use for the GetEqual operation.</param>
        /// <returns>Returns true if successful; otherwise false.</returns>
        public BtrStatus GetEqual(ref CasSched commonObject, short keyNumber = 0)
        {
            // Returns the raw status, so callers can tell not found from other failures, which Get
            // cannot.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual , ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record using the provided key and populates the incoming
        /// object with the data from the retrieved data file record.
        /// </summary>
        /// <param name="commonObject">Data object to retrieve and populate.</param>
        /// <param name="keyNumber">Number value representing which key to use for the GetFirst operation.</param>
        /// <returns>Returns true if successful; otherwise false.</returns>
        public BtrStatus GetFirst(ref CasSched commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record using the provided key and populates the incoming
        /// object with the data from the retrieved data file record.
        /// </summary>
        /// <param name="commonObject">Data object to retrieve and populate.</param>
        /// <param name="keyNumber">Number value representing which key to use for the GetGreater operation.</param>
        /// <returns>Returns true if successful; otherwise false.</returns>
        public BtrStatus GetGreater(ref CasSched commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record using the provided key and populates the incoming
        /// object with the data from the retrieved data file record.
        /// </summary>
        /// <param name="commonObject">Data object to retrieve and populate.</param>
        /// <param name="keyNumber">Number value representing which key to use for the GetGreaterOrEqual operation.</param>
        /// <returns>Returns true if successful; otherwise false.</returns>
        public BtrStatus GetGreaterOrEqual(ref CasSched commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record using the provided key and populates the incoming
        /// object with the data from the retrieved data file record.
        /// </summary>
        /// <param name="commonObject">Data object to retrieve and populate.</param>
        /// <param name="keyNumber">Number value representing which key to use for the GetLast operation.</param>
        /// <returns>Returns true if successful; otherwise false.</returns>
        public BtrStatus GetLast(ref CasSched commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record using the provided key and populates the incoming
        /// object with the data from the retrieved data file record.
        /// </summary>
        /// <param name="commonObject">Data object to retrieve and populate.</param>
        /// <param name="keyNumber">Number value representing which key to use for the GetLess operation.</param>
        /// <returns>Returns true if successful; otherwise false.</returns>
        public BtrStatus GetLess(ref CasSched commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record using the provided key and populates the incoming
        /// object with the data from the retrieved data file record.
        /// </summary>
        /// <param name="commonObject">Data object to retrieve and populate.</param>
        /// <param name="keyNumber">Number value representing which key to use for the GetLessOrEqual operation.</param>
        /// <returns>Returns true if successful; otherwise false.</returns>
        public BtrStatus GetLessOrEqual(ref CasSched commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a list of records using the provided object and key number.
        /// </summary>
        /// <param name="commonObject">Data object to retrieve and populate.</param>
        /// <param name="keyNumber">Number value representing which key to use for the operation.</param>
        /// <returns>List of populated objects.</returns>
        public List<CasSched> GetList(CasSched commonObject, Int16 keyNumber)
        {
            // -1 is a reserved value meaning every record in key 0 order. Anything below it is
            // rejected before the file is touched.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            // A list is always returned, never null.
            List<CasSched> returningList = new List<CasSched>();

            bool searchKeyMatched = true;

            if(keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);           //First() operation...
            }
            else
            {
                // For -1 commonObject is never read, so null is allowed there. Every other key
                // needs it both as the search value and for the comparisons below.
                if(commonObject == null) { throw new ArgumentNullException("commonObject"); }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The search starts at the first record whose key is at or above the one in
                // commonObject. Records come back in key order, so matching ones are contiguous
                // and the loop can stop at the first mismatch.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first status other than NoError, such as end of file, or on the
            // first mismatch. If the opening read fails, the list comes back empty. An unknown
            // keyNumber throws only after a record has been read, so on an empty file or an
            // unmatched start it also returns an empty list.
            while (_btrStatus == BtrStatus.NoError && searchKeyMatched)
            {
                // tempObj holds the current record only for the comparison; a separate object from
                // GetRecordData is what goes into the list.
                using(CasSched tempObj = new CasSched())
                {
                    // Load the values in a new buffer
                    tempObj.tRecBuffer = _datFile.Record.ValueRaw;

                    // Only the key numbers listed below are accepted; any other value reaches
                    // default and throws ArgumentException.
                    switch (keyNumber)
                    {
                        case(-1): // return all these records, no check.
                            {
                                returningList.Add(this.GetRecordData());
                                break;
                            }
                        case (int)CasSchedDC.KeyNumberEnum.ToPersonnel:
                            {
                                // Key fields are compared after Trim and ToUpper, so "ab " in the
                                // file matches "AB" in commonObject.
                                if (tempObj.ToPersonnelID.Trim().ToUpper() == commonObject.ToPersonnelID.Trim().ToUpper())
                                {
                                    returningList.Add(this.GetRecordData());
                                }
                                else
                                {
                                    // The first record that differs ends the loop and is not
                                    // added.
                                    searchKeyMatched = false;
                                }
                                break;
                            }
                        case (int)CasSchedDC.KeyNumberEnum.CaseSchedIDReal:
                            {
                                if (tempObj.CaseSchedIDReal.Trim().ToUpper() == commonObject.CaseSchedIDReal.Trim().ToUpper())
                                {
                                    returningList.Add(this.GetRecordData());
                                }
                                else
                                {
                                    searchKeyMatched = false;
                                }
                                break;
                            }
                        case (int)CasSchedDC.KeyNumberEnum.AutoCaseSchedID:
                            {
                                if (tempObj.AutoCaseSchedID.Trim().ToUpper() == commonObject.AutoCaseSchedID.Trim().ToUpper())
                                {
                                    returningList.Add(this.GetRecordData());
                                }
                                else
                                {
                                    searchKeyMatched = false;
                                }
                                break;
                            }
                        case (int)CasSchedDC.KeyNumberEnum.CaseNumber:
                            {
                                if (tempObj.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                                {
                                    returningList.Add(this.GetRecordData());
                                }
                                else
                                {
                                    searchKeyMatched = false;
                                }
                                break;
                            }
                        case (int)CasSchedDC.KeyNumberEnum.CaseNumberAndToPersonnel:
                            {
                                if (tempObj.CurrentStatus.Trim().ToUpper() == commonObject.CurrentStatus.Trim().ToUpper())
                                {
                                    if (tempObj.ToPersonnelID.Trim().ToUpper() == commonObject.ToPersonnelID.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.ToPersonnelID.Trim()))
                                    {
                                        returningList.Add(this.GetRecordData());
                                    }
                                    else 
                                    {
                                        searchKeyMatched = false;
                                    }
                                }
                                else
                                {
                                    searchKeyMatched = false;
                                }
                                break;
                            }
                        case (int)CasSchedDC.KeyNumberEnum.ToDivision:
                            {
                                if (tempObj.ToDivision.Trim().ToUpper() == commonObject.ToDivision.Trim().ToUpper())
                                {
                                    returningList.Add(this.GetRecordData());
                                }
                                else
                                {
                                    searchKeyMatched = false;
                                }
                                break;
                            }
                        case (int)CasSchedDC.KeyNumberEnum.CaseNumberAndToDivision:
                            {
                                if (tempObj.CurrentStatus.Trim().ToUpper() == commonObject.CurrentStatus.Trim().ToUpper())
                                {
                                    if (tempObj.ToDivision.Trim().ToUpper() == commonObject.ToDivision.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.ToDivision.Trim()))
                                    {
                                        returningList.Add(this.GetRecordData());
                                    }
                                    else 
                                    {
                                        searchKeyMatched = false;
                                    }
                                }
                                else
                                {
                                    searchKeyMatched = false;
                                }
                                break;
                            }
                        default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]"); 
                            }
                    }                   
                }


                // Advances along the same key used for the first read, key 0 for a full scan, so
                // the order matches the one the early stop relies on.
                if(keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);             //Next() Operation
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return returningList;
        }

        /// <summary>
        /// Retrieves a single record using the provided key and populates the incoming
        /// object with the data from the retrieved data file record.
        /// </summary>
        /// <param name="commonObject">Data object to retrieve and populate.</param>
        /// <param name="keyNumber">Number value representing which key to use for the GetNext operation.</param>
        /// <returns>Returns true if successful; otherwise false.</returns>
        public BtrStatus GetNext(ref CasSched commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record using the provided key and populates the incoming
        /// object with the data from the retrieved data file record.
        /// </summary>
        /// <param name="commonObject">Data object to retrieve and populate.</param>
        /// <param name="keyNumber">Number value representing which key to use for the GetPrevious operation.</param>
        /// <returns>Returns true if successful; otherwise false.</returns>
        public BtrStatus GetPrevious(ref CasSched commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Repositions the file position to the last read record and populates the passed in object with the data from that record.
        /// </summary>
        /// <param name="commonObject">Data object to retrieve and populate.</param>
        /// <returns>BTR_OK if successful; otherwise the BtrStatus value set by ExecuteBtrieveGetOperation.</returns>
        public BtrStatus GoToBookMark(ref CasSched commonObject)
        {
            // Without a bookmark nothing is read and commonObject is left unchanged; the status
            // ReadingPositionBlockFromDisk is reported instead.
            if (_datFile.BookmarkIsSet)
            {
                // Reads by the saved position, using the key stored with the bookmark.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // On failure the object is cleared rather than left holding the data it had.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.ReadingPositionBlockFromDisk;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Steps to the first record then, if found, retrieves the record, translates and copies the struc
        /// into an object then returns it.
        /// </summary>
        /// <returns>Object of type CasSched.</returns>
        public BtrStatus StepFirst(ref CasSched commonObject)
        {
            // The 0 is not used: the step cases in ExecuteBtrieveGetOperation call the file
            // without a key.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Steps to the last record then, if found, retrieves the record, translates and copies the struc
        /// into an object then returns it.
        /// </summary>
        /// <returns>Object of type CasSched.</returns>
        public BtrStatus StepLast(ref CasSched commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Steps to the next record then, if found, retrieves the record, translates and copies the struc
        /// into an object then returns it.
        /// </summary>
        /// <returns>Object of type CasSched.</returns>
        public BtrStatus StepNext(ref CasSched commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Steps to the previous record then, if found, retrieves the record, translates and copies the struc
        /// into an object then returns it.
        /// </summary>
        /// <returns>Object of type CasSched.</returns>
        public BtrStatus StepPrevious(ref CasSched commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        #endregion "Public Methods"


        #region "Private Methods"
        /// <summary>
        /// A common object for loading the DAT file record.
        /// </summary>
        /// <returns></returns>
        private CasSched GetRecordData()
        {
            CasSched obj = new CasSched();
            // Load the values in a new buffer
            obj.tRecBuffer = _datFile.Record.ValueRaw;
            return obj;
        }

        /// <summary>
        /// Executes the requested BtrOpCode defined get operation.  This is a common process used by the following
        /// public get functions:  GetEqual, GetFirst, GetGreater, GetGreaterOrEqual, GetLast, GetLess, GetLessOrEqual,
        /// GetNext and GetPrevious.
        /// </summary>
        /// <param name="operation">BtrOpCode operation to be performed.</param>
        /// <param name="commonObject">Data object to retrieve and populate.</param>
        /// <param name="keyNumber">Number value representing which key to use for the operation.</param>
        /// <returns>BTR_OK if successful; otherwise, the BtrStatus value set by the 
        /// two underlying generic classes.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CasSched commonObject, Int16 keyNumber = 0)
        {

            // The object's buffer is loaded first on every call, so keyed reads start from the key
            // values the caller set in commonObject.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetFirst:
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreater:
                    {
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreaterOrEqual:
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLast:
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLess:
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLessOrEqual:
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetNext:
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.GetPrevious:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }
                case BtrOpCode.StepFirst:
                    {
                        // Steps move in physical order, not by key, so keyNumber plays no part in
                        // any of the four step cases.
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.StepLast:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }
                case BtrOpCode.StepNext:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }
                case BtrOpCode.StepPrevious:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }

            // Only a successful read replaces the object's buffer. Any failure, including not
            // found or end of file, clears it, so a caller never keeps the values it had before
            // the call.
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
        #endregion "Private Methods"
    }
}
