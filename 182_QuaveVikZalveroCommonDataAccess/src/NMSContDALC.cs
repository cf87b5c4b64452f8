#region Imports

using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public partial class NMSContDALC : _BaseDALC
    {
        public NMSContDALC() : base() { }

        /// <summary>
        /// The file is opened at once. A missing file throws FileNotFoundException, and any other
        /// non-success status throws IOException carrying that status.
        /// </summary>
        public NMSContDALC(string datFileName,
                           string userId = @" ",
                           bool enableTimestamp = true,
                           BtrFileMode accessMode = BtrFileMode.Normal,
                           int cacheTimeout = -1,
                           string systemId = " ")
            : this()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            if (_btrStatus != BtrStatus.Success)
            {
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }

        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = @" ",
                                  string systemId = " ")
        {
            // The result is kept in _btrStatus because later calls, such as Save, decide their
            // action from the last status.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                142, 150, 154,
                -1,
                123, 131, 135,
                -1);
            return _btrStatus;
        }

        /// <summary>
        /// Returns TRUE if the given item exists in the Btrieve file.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <param name="keyNumber">The key for the segment index from which to search.</param>
        /// <returns></returns>
        public bool Exists(ref NMSCont commonObject, short keyNumber = 0)
        {
            // This is the same as Get. On success the object's data is replaced by the stored row
            // and the file is positioned on it; on a miss the object is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// For finding a specific record. Returns TRUE if the record is found.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <param name="keyNumber">The key for the segment index by which to just return the first node.</param>
        /// <returns></returns>
        public bool Get(ref NMSCont commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Returns an equal row.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <param name="keyNumber">The key for the segment index by which to just return the first node.</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref NMSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the first row.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <param name="keyNumber">The key for the segment index by which to just return the first node.</param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref NMSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the next row.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <param name="keyNumber">The key for the segment index by which to just return the first node.</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref NMSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns an equal or next row.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <param name="keyNumber">The key for the segment index by which to just return the first node.</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref NMSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the final row.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <param name="keyNumber">The key for the segment index by which to just return the first node.</param>
        /// <returns></returns>
        public BtrStatus GetLast(ref NMSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a previous row.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <param name="keyNumber">The key for the segment index by which to just return the first node.</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref NMSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns an equal or previous row.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <param name="keyNumber">The key for the segment index by which to just return the first node.</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref NMSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a list-object containing all rows that match the
        /// properties of the passed business object. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public List<NMSCont> GetList(NMSCont commonObject, short keyNumber)
        {
            // -1 reads every row, and keys 0 to 3 are handled below. Values above 3 are rejected
            // only inside the loop, so if the first read fails they give an empty list instead of
            // an exception.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<NMSCont> commonObjList1 = new List<NMSCont>();
            bool success = true; //assume

            // With -1 the criteria object is never read, so it may be null only in this case.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0); //start at beginning of the data set.
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The criteria record is the search value: reading starts at the first row whose
                // key is equal to or greater than it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Rows come back in key order, so matching rows are contiguous. The scan ends at the
            // first row that fails a test instead of skipping it, and also when a read stops
            // succeeding, such as at end of file. If the first row does not match, the list is
            // empty.
            while (_btrStatus == BtrStatus.Success && success)
            {
                using (NMSCont innerObj = new NMSCont())
                {
                    innerObj.tRecBuffer = _datFile.Record.ValueRaw; //place current row data into the object
                    switch (keyNumber)
                    {
                        case -1: //-1 for all records
                            commonObjList1.Add(GetRecordData()); //add a new object
                            break;
                        case 0: //SSN
                            // Comparisons trim and ignore case, so " ab " matches "AB". A blank
                            // criteria field acts as a wildcard, while a non-blank one that
                            // differs ends the scan. Its break leaves only the switch, and the
                            // loop then stops because success is false.
                            if (innerObj.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                if ((innerObj.InfoType.Trim().ToUpper() != commonObject.InfoType.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.InfoType.Trim())))
                                {success = false; break;}
                                if ((innerObj.ContactInfo.Trim().ToUpper() != commonObject.ContactInfo.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ContactInfo.Trim())))
                                {success = false; break;}
                                if ((innerObj.PhoneExt.Trim().ToUpper() != commonObject.PhoneExt.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.PhoneExt.Trim())))
                                {success = false; break;}
                                commonObjList1.Add(GetRecordData());
                            }
                            else
                            {
                                success = false;
                            }
                            break;
                        // This uses the same SSN rule as key 0, but the optional filters are
                        // InfoType, ModifiedDate and ModifiedTime.
                        case 1: //DateTime
                            if (innerObj.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                if ((innerObj.InfoType.Trim().ToUpper() != commonObject.InfoType.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.InfoType.Trim())))
                                {success = false; break; }
                                if ((innerObj.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ModifiedDate.Trim())))
                                {success = false; break;}
                                if ((innerObj.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                                {success = false; break;}
                                commonObjList1.Add(GetRecordData());
                            }
                            else
                            {
                                success = false;
                            }
                            break;
                        // Within the SSN, key 2 filters only on ModifiedDate and ModifiedTime.
                        case 2: //Date Time
                            if (innerObj.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                if ((innerObj.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ModifiedDate.Trim())))
                                {success = false; break;}
                                if ((innerObj.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                                {success = false; break;}
                                commonObjList1.Add(GetRecordData());
                            }
                            else
                            {
                                success = false;
                            }
                            break;
                        // Key 3 matches on ContactInfo alone, with no optional filters. A blank
                        // ContactInfo matches only rows whose ContactInfo is also blank.
                        case 3: //Contact info
                            if (innerObj.ContactInfo.Trim().ToUpper() == commonObject.ContactInfo.Trim().ToUpper())
                            {
                                commonObjList1.Add(GetRecordData());
                            }
                            else
                            {
                                success = false; 
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                } //end using()

                // Advance on the same key that positioned the scan. Otherwise the order, and with
                // it the contiguous-match rule, would no longer hold.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0); //all records were read by key 0
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return commonObjList1;
        }

        /// <summary>
        /// Returns the next row.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <param name="keyNumber">The key for the segment index by which to just return the first node.</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref NMSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the previous row.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <param name="keyNumber">The key for the segment index by which to just return the first node.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref NMSCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the physical row.  A physical 'read' of data.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref NMSCont commonObject)
        {
            // Without a set bookmark no read is made. InvalidPosition is returned and the object
            // is left untouched.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed read clears the object rather than leaving its previous data in
                    // place.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPosition;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Moves the file pointer to the first row without changing 
        /// position or currency.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref NMSCont commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Moves the file pointer to the last row without changing 
        /// position or currency.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref NMSCont commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Moves the file pointer to the next row without changing 
        /// position or currency.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref NMSCont commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Moves the file pointer to the previous row without changing 
        /// position or currency.
        /// </summary>
        /// <param name="commonObject">The business object instance holder</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref NMSCont commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #region Helper Methods

        private NMSCont GetRecordData()
        {
            NMSCont commonObject = new NMSCont();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Every keyed and step read goes through here. The buffer is loaded first because the
        /// keyed reads take their search value from the record buffer. On success the row read
        /// replaces the object's data; on failure the object is cleared, so a miss never leaves the
        /// search values behind.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref NMSCont commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual://5
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst://12
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater://8
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual://9
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast://13
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess://10
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual://11
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext://6
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious://7
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                // Step operations move in physical order and take no key, so keyNumber is ignored
                // for them.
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
                commonObject.tClearRec();
            }

            return _btrStatus;
        }


        #endregion
    }
}
