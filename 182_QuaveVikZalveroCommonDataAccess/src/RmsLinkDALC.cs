/*
 * Opens a link data file and reads its records, keeping the status of every file call in
 * _btrStatus, which the other parts of this class also read. Each positioned or stepped read goes
 * through ExecuteBtrieveGetOperation. That method loads the object's buffer into the file record,
 * runs the operation, and then either copies the found record back or clears the object. GetList
 * walks a key from a starting record and collects consecutive records whose key fields match the
 * given object, while GoToBookMark rereads a bookmarked position.
 */
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public partial class RmsLinkDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Opens no file itself, so OpenFile has to be called before any record operation uses
        /// _datFile.
        /// </summary>
        public RmsLinkDALC() : base()
        {
            // Intentionally left empty.
        }

        /// <summary>
        /// Opens the file at once, and construction completes only on a Success status. A missing
        /// file raises FileNotFoundException, and every other status raises an IOException that
        /// carries the status name.
        /// </summary>
        public RmsLinkDALC(string datFileName,
                           string userId = " ",
                           bool enableTimestamp = true,
                           BtrFileMode accessMode = BtrFileMode.Normal,
                           int cacheTimeout = -1,
                           string systemId = " ")
            : base()
        {
            // Arguments are passed in OpenFile's order, which differs from this constructor's
            // parameter order.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch(_btrStatus)
            {
                case BtrStatus.DS_Success: break;
                case BtrStatus.DS_ErrorFileNotFound: throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default: throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
             }
        }

        #endregion Constructors

        #region Public Methods

        public BtrStatus OpenFile(
                   string datFileName,
                   BtrFileMode accessMode = BtrFileMode.Normal,
                   int cacheTimeout = -1,
                   bool enableTimestamp = true,
                   string userId = " ",
                   string systemId = " "
                                            )
        {

            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                        87,
                                        95,
                                        99,
                                        -1,
                                        106,
                                        114,
                                        118,
                                        -1
                                     );
            // The same status is left in _btrStatus, which is what the constructor's switch reads.
            return _btrStatus;
        }

        /// <summary>
        /// Same lookup as Get: on a match the object's buffer is replaced by the stored record, and
        /// on a miss it is cleared. Callers that need their own data afterwards must keep a copy.
        /// </summary>
        public bool Exists(ref RmsLink commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref RmsLink commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.DS_Success;
        }

        public BtrStatus GetEqual(ref RmsLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref RmsLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref RmsLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref RmsLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref RmsLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref RmsLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref RmsLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 returns every record in key 0 order and allows a null commonObject. Keys 0
        /// to 2 start at the first record greater than or equal to commonObject and continue while
        /// the key fields match, and anything below -1 is rejected. A key above 2 throws
        /// ArgumentException only once a record is found, so an empty read returns an empty list.
        /// </summary>
        public List<RmsLink> GetList(RmsLink commonObject, short keyNumber)
        {
            if(keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<RmsLink> RmsLinkCollection = new List<RmsLink>();

            bool retValue = true;

            if(keyNumber == -1)
            {
                // Get all records
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if(commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Get specific related records
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // commonObject's buffer supplies the starting key values for this positioning.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-Success read or when a case sets retValue to false,
            // so records after a mismatch are never examined.
            while((_btrStatus == BtrStatus.DS_Success) && (retValue))
            {
                // testClass is only used to compare fields and is disposed each pass; the
                // collected records come from GetRecordData.
                using(RmsLink testClass = new RmsLink())
                {
                    testClass.tRecBuffer = _datFile.Record.ValueRaw;

                    switch(keyNumber)
                    {
                        case -1:
                            // get all
                            
                            RmsLinkCollection.Add(GetRecordData());

                            break;

                        // Comparisons trim and upper-case both sides, so " abc" and "ABC " match.
                        // A blank LinkedCaseGUID in commonObject accepts any linked value, while a
                        // non-blank one ends the scan at the first record whose linked value
                        // differs.
                        case 0:

                            // Key 0 Duplicates - (CaseGUID)

                            if(testClass.CaseGUID.Trim().ToUpper() == commonObject.CaseGUID.Trim().ToUpper())
                            {
                                if((testClass.LinkedCaseGUID.Trim().ToUpper() != commonObject.LinkedCaseGUID.Trim().ToUpper()) &&
                                  (commonObject.LinkedCaseGUID.Trim() != ""))
                                {
                                    retValue = false;
                                    // This break leaves the switch, not the while loop; the loop
                                    // ends because retValue is now false.
                                    break;
                                }

                                RmsLinkCollection.Add(GetRecordData());
                            }
                            else
                            {
                                retValue = false;
                            }

                            break;

                        case 1:

                            // Key 1 Duplicates - (LinkedCaseGUID)
                            
                            if(testClass.LinkedCaseGUID.Trim().ToUpper() == commonObject.LinkedCaseGUID.Trim().ToUpper())
                            {
                                RmsLinkCollection.Add(GetRecordData());
                            }
                            else
                            {
                                retValue = false;
                            }

                            break;

                        // Same pattern, with CaseType as the filter. With commonObject CaseNum
                        // "ab12" and CaseType blank, records with CaseNum "AB12" of every type are
                        // added until CaseNum changes; with CaseType "X", a record of type "Y"
                        // ends the list.
                        case 2:

                            // Key 2 Duplicates - (CaseNum)
                            if(testClass.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                if((testClass.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper()) &&
                                  (commonObject.CaseType.Trim() != ""))
                                {
                                    retValue = false;
                                    break;
                                }

                                RmsLinkCollection.Add(GetRecordData());
                            }
                            else
                            {
                                retValue = false;
                            }

                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString(CultureInfo.CurrentCulture) + "]");
                    }
                }

                // The next read follows the same key used for positioning, which is key 0 in the
                // all-records case.
                if(keyNumber == -1)
                {
                    // Get all records
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // Get specific related records
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return RmsLinkCollection;
        }

        public BtrStatus GetNext(ref RmsLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref RmsLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Unlike the other reads, this one does not load the object's buffer first. When no
        /// bookmark is set, the object is left unchanged and DS_BookmarkNotSet is returned.
        /// </summary>
        public BtrStatus GoToBookMark(ref RmsLink commonObject)
        {
            if(_datFile.BookmarkIsSet)
            {
                // There is a book mark so we can get a valid row
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if(_btrStatus == BtrStatus.DS_Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.DS_BookmarkNotSet;
            return _btrStatus;
        }

        /// <summary>
        /// Step reads move through the file without a key, so the 0 passed here is not used.
        /// </summary>
        public BtrStatus StepFirst(ref RmsLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref RmsLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref RmsLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref RmsLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new RmsLink from the file's current record on each call, so list entries are
        /// objects separate from testClass.
        /// </summary>
        private RmsLink GetRecordData()
        {
            RmsLink record = new RmsLink();
            record.tRecBuffer = _datFile.Record.ValueRaw;

            return record;
        }

        #endregion Public Methods

        #region Private Methods

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RmsLink commonObject, short keyNumber = 0)
        {
            // Loaded before every operation so the object's key values are in the record that the
            // file call uses.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An opcode without a case runs nothing, and the result below then depends on the
            // _btrStatus left by the previous call.
            switch(operation)
            {
                case BtrOpCode.GetEqual: _btrStatus            = _datFile.GetEqual(keyNumber);             break;
                case BtrOpCode.GetFirst: _btrStatus            = _datFile.GetFirst(keyNumber);             break;
                case BtrOpCode.GetGreater: _btrStatus          = _datFile.GetGreater(keyNumber);           break;
                case BtrOpCode.GetGreaterOrEqual: _btrStatus   = _datFile.GetGreaterOrEqual(keyNumber);    break;
                case BtrOpCode.GetLast: _btrStatus             = _datFile.GetLast(keyNumber);              break;
                case BtrOpCode.GetLess: _btrStatus             = _datFile.GetLess(keyNumber);              break;
                case BtrOpCode.GetLessOrEqual: _btrStatus      = _datFile.GetLessOrEqual(keyNumber);       break;
                case BtrOpCode.GetNext: _btrStatus             = _datFile.GetNext(keyNumber);              break;
                case BtrOpCode.GetPrevious: _btrStatus         = _datFile.GetPrevious(keyNumber);          break;
                case BtrOpCode.StepFirst: _btrStatus           = _datFile.StepFirst();                     break;
                case BtrOpCode.StepLast: _btrStatus            = _datFile.StepLast();                      break;
                case BtrOpCode.StepNext: _btrStatus            = _datFile.StepNext();                      break;
                case BtrOpCode.StepPrevious: _btrStatus        = _datFile.StepPrevious();                  break;
            }

            // A failed read clears the object, so after a miss it no longer holds the values used
            // for the search.
            if(_btrStatus == BtrStatus.DS_Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion Private Methods
    }
}
