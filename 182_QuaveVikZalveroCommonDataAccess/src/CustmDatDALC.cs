using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Each operation stores its outcome in base._btrStatus and most return it. Save reads that
    /// stored value to choose between update and insert, so the order of calls on one instance
    /// matters.
    /// </summary>
    public class CustmDatDALC : _BaseDALC
    {
        #region Class constructors

        /// <summary>
        ///     Generates a new Component.
        /// </summary>
        /// <remarks>
        ///     Empty constructor to expose the class as a Component that can be dragged from the
        /// </remarks>
        public CustmDatDALC()
        {
        }


        /// <summary>
        ///     Instantiates a new CustmDatDALC instance and calls OpenFile()
        /// </summary>
        /// <param name="datFileName"> The name of the DAT file to access in the data directory.</param>
        /// <param name="userId">The ID of the user attempting to access the DAT file.  If setting UseTimestamp = False, you may omit this parameter.</param>
        /// <param name="enableTimestamp">A boolean value indicating if the class should use the timestamp feature.</param>
        /// <param name="accessMode">The access mode of the file as defined by the QuaveVik.Btrieve.Enumerations.FileMode enumeration.</param>
        /// <param name="cacheTimeout">Timeout in seconds to re-cache the file handle. Only for Service usage, null for all other usages. Can only be negative in VB. -1 = null.</param>
        /// <param name="systemId">System id</param>
        public CustmDatDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile sets base._btrStatus, which is then turned into an exception here. A
            // constructed instance therefore always has an open file.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // FileNotFound gets its own exception type so callers can tell a missing file from
            // other open failures. Those other failures carry the status in the message.
            switch (base._btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + base._btrStatus + "'");
            }
        }

        /// <summary>
        ///     Opens the specified DAT file with the options provided.
        /// </summary>
        /// <param name="datFileName">The name of the DAT file to access in the data directory.</param>
        /// <param name="userId">The ID of the user attempting to access the DAT file.  If setting UseTimestamps = False, you may omit this parameter.</param>
        /// <param name="enableTimestamp">A boolean value indicating if the class should use the timestamp feature.</param>
        /// <param name="accessMode">The access mode of the file as defined by the QuaveVik.Btrieve.BaseDATFile.FileMode Enumeration.</param>
        /// <param name="cacheTimeout">Timeout in seconds to re-cache the file handle. Only for Service usage, null for all other usages. Can only be negative in VB. -1 = null.</param>
        /// <param name="systemId">Specifies the instance of ICS running on the same machine.  If not specified, the default is used.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept so that a Save issued straight after opening sees the open
            // result. A success here makes that Save an update, not an insert.
            base._btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 164, 172, 176, 183, 186, 194, 198, 205);
            return base._btrStatus;
        }
        #endregion
        // End Class constructors


        /// <summary>
        ///     Returns a Boolean value denoting whether or not the file contains the specified record.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat to look for.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to for record in commmonObject</param>
        public bool Exists(ref CustmDat commonObject, short keyNumber = 0)
        {
            // This is a full read, not just a test. On a hit commonObject is loaded with the
            // stored record and the file is positioned on it. On a miss commonObject is cleared.
            // Delete and InsertOrUpdate depend on both effects.
            return Get(ref commonObject, keyNumber);
        }


        /// <summary>
        ///     Returns a Boolean value denoting whether or not the file contains the specified record.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat to look for.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup specified in commonObject</param>
        public bool Get(ref CustmDat commonObject, short keyNumber = 0)
        {
            // Any non-success status gives false, so an I/O error looks the same as "not found".
            // Check base._btrStatus to tell them apart.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }


        /// <summary>
        ///     Searches for the first occurance of the specified record.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat filled in with the location information to use for a lookup of type keyNumber .</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to specified for the lookup in commonObject</param>
        /// <returns> QuaveVik.Btrieve.Enumerations.BtrStatus</returns>
        public BtrStatus GetEqual(ref CustmDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        ///     Retrieves the first DAT record in the file.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat filled with the record data.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup in commonObject</param>
        /// <returns> QuaveVik.Btrieve.Enumerations.BtrStatus</returns>
        public BtrStatus GetFirst(ref CustmDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }


        /// <summary>
        ///     Retrieves the record next in sequence after the one specified.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat filled in with the location information to use for a lookup of type keyNumber, and filled with the record data on exit.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup in commonObject</param>
        /// <returns> QuaveVik.Btrieve.Enumerations.BtrStatus</returns>
        public BtrStatus GetGreater(ref CustmDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }


        /// <summary>
        ///     Retrieves the first record whose key is the same as, or next in sequence after, the one specified.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat filled in with the location information to use for a lookup of type keyNumber, and filled with the record data on exit.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup in commonObject</param>
        /// <returns> QuaveVik.Btrieve.Enumerations.BtrStatus</returns>
        public BtrStatus GetGreaterOrEqual(ref CustmDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        ///     Retrieves the last record in sequence of the file.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat filled with the record data.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup in commonObject</param>
        /// <returns> QuaveVik.Btrieve.Enumerations.BtrStatus</returns>
        public BtrStatus GetLast(ref CustmDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }


        /// <summary>
        ///     Retrieves the record immediately previous in relation to the one specified.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat filled in with the location information to use for a lookup of type keyNumber, and filled with the record data on exit.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup in commonObject</param>
        /// <returns> QuaveVik.Btrieve.Enumerations.BtrStatus</returns>
        public BtrStatus GetLess(ref CustmDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }


        /// <summary>
        ///     Retrieves the first record whose key is the same as, or next in sequence previous to, the one specified.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat filled in with the location information to use for a lookup of type keyNumber, and filled with the record data on exit.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup in commonObject</param>
        /// <returns> QuaveVik.Btrieve.Enumerations.BtrStatus</returns>
        public BtrStatus GetLessOrEqual(ref CustmDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Returns a list of all records for a given set of search parameters
        /// </summary>
        /// <param name="commonObject">The QuaveVik.Zalvero.Common.Objects.CustmDat  with fields set to search.</param>
        /// <param name="keyNumber">The key number to use in the search.  Set to -1 (NoKeyLookup) to search for all records in the table.
        ///     If keyNumber is not NoKeyLookup then only the key fields will be used in the search.
        ///     </param>
        /// <returns>List of QuaveVik.Btrieve.Objects.CustmDat </returns>
        public List<CustmDat> GetList(CustmDat commonObject, short keyNumber)
        {
            // -1 means a whole-file scan, and anything below it is rejected here. Values above 3
            // are rejected only inside the loop, so they throw only if the first read succeeds.
            // Otherwise the result is an empty list.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var outCustmDatList = new List<CustmDat>();
            var continueWhileLoop = true;
            // The whole-file scan never reads commonObject, so it may be null on this path. It
            // walks key 0 from the first record.
            if (keyNumber == -1)
            {
                base._btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // The null check covers only the keyed path, because only that path reads the
                // search values.
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The search object's key fields set the start point. GetGreaterOrEqual positions
                // on the first record whose key is at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                base._btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // The loop stops on the first non-success status, such as the end of the file, or when
            // a filter below clears continueWhileLoop.
            while (base._btrStatus == BtrStatus.Success)
            {
                // This object is used only for the comparisons. Each list entry is a separate
                // object made by GetRecordData.
                using (var curcustmdatObj = new CustmDat())
                {
                    curcustmdatObj.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                outCustmDatList.Add(GetRecordData());
                                break;
                            }

                        case 0:
                            {
                                // Key 0: System must match after trimming and upper-casing.
                                // Section, SubSection, FrmName, CaseNumber and CtrlName act as
                                // wildcards when blank in the search object. A mismatch on any
                                // non-blank field ends the whole scan rather than skipping that
                                // record. Only the unbroken run of matches from the start position
                                // is returned.
                                if (curcustmdatObj.System.Trim().ToUpper() == commonObject.System.Trim().ToUpper())
                                {
                                    if ((curcustmdatObj.Section.Trim().ToUpper() != commonObject.Section.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Section.Trim()))
                                    {
                                        continueWhileLoop = false;
                                        // This break leaves only the switch. The loop exits at the
                                        // continueWhileLoop check after GetNext has already run.
                                        break;
                                    }

                                    if ((curcustmdatObj.SubSection.Trim().ToUpper() != commonObject.SubSection.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.SubSection.Trim()))
                                    {
                                        continueWhileLoop = false;
                                        break;
                                    }

                                    if ((curcustmdatObj.FrmName.Trim().ToUpper() != commonObject.FrmName.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.FrmName.Trim()))
                                    {
                                        continueWhileLoop = false;
                                        break;
                                    }

                                    if ((curcustmdatObj.CaseNumber.Trim().ToUpper() != commonObject.CaseNumber.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.CaseNumber.Trim()))
                                    {
                                        continueWhileLoop = false;
                                        break;
                                    }

                                    if ((curcustmdatObj.CtrlName.Trim().ToUpper() != commonObject.CtrlName.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.CtrlName.Trim()))
                                    {
                                        continueWhileLoop = false;
                                        break;
                                    }

                                    outCustmDatList.Add(GetRecordData());
                                }
                                else
                                {
                                    continueWhileLoop = false;
                                }

                                break;
                            }

                        // Key 1 applies the same rules as key 0, with CtrlName checked before
                        // CaseNumber. Every check must pass, so this order does not change which
                        // records are returned.
                        case 1:
                            {
                                if (curcustmdatObj.System.Trim().ToUpper() == commonObject.System.Trim().ToUpper())
                                {
                                    if ((curcustmdatObj.Section.Trim().ToUpper() != commonObject.Section.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Section.Trim()))
                                    {
                                        continueWhileLoop = false;
                                        break;
                                    }

                                    if ((curcustmdatObj.SubSection.Trim().ToUpper() != commonObject.SubSection.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.SubSection.Trim()))
                                    {
                                        continueWhileLoop = false;
                                        break;
                                    }

                                    if ((curcustmdatObj.FrmName.Trim().ToUpper() != commonObject.FrmName.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.FrmName.Trim()))
                                    {
                                        continueWhileLoop = false;
                                        break;
                                    }

                                    if ((curcustmdatObj.CtrlName.Trim().ToUpper() != commonObject.CtrlName.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.CtrlName.Trim()))
                                    {
                                        continueWhileLoop = false;
                                        break;
                                    }

                                    if ((curcustmdatObj.CaseNumber.Trim().ToUpper() != commonObject.CaseNumber.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.CaseNumber.Trim()))
                                    {
                                        continueWhileLoop = false;
                                        break;
                                    }

                                    outCustmDatList.Add(GetRecordData());
                                }
                                else
                                {
                                    continueWhileLoop = false;
                                }

                                break;
                            }

                        // Key 2 has no wildcard. A blank CaseNumber in the search object matches
                        // only records whose CaseNumber is also blank.
                        case 2:
                            {
                                if (curcustmdatObj.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                                {
                                    outCustmDatList.Add(GetRecordData());
                                }
                                else
                                {
                                    continueWhileLoop = false;
                                }

                                break;
                            }

                        // Key 3: ModifiedDate must always match, and ModifiedTime is a wildcard
                        // when blank.
                        case 3:
                            {
                                if (curcustmdatObj.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                                {
                                    if ((curcustmdatObj.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                    {
                                        continueWhileLoop = false;
                                        break;
                                    }

                                    outCustmDatList.Add(GetRecordData());
                                }
                                else
                                {
                                    continueWhileLoop = false;
                                }

                                break;
                            }

                        // This throws for keys above 3 only after a record was read. See the range
                        // check at the top.
                        default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                            }
                    }
                }

                // A whole-file scan steps along key 0 to match the GetFirst(0) that started it.
                if (keyNumber == -1)
                {
                    base._btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // GetNext runs even when the scan is about to stop, so afterwards the file
                    // sits one record past the last match. base._btrStatus then holds this step's
                    // status, and a later Save on this instance will act on it.
                    base._btrStatus = _datFile.GetNext(keyNumber);
                }

                if (continueWhileLoop)
                {
                }
                else
                {
                    break;
                }
            }

            return outCustmDatList;
        }


        /// <summary>
        ///     Retrieves the record next in sequence to the one specified.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat filled in with the location information to use for a lookup of type keyNumber, and filled with the record data on exit.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup in commonObject</param>
        /// <returns> QuaveVik.Btrieve.Enumerations.BtrStatus</returns>
        public BtrStatus GetNext(ref CustmDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }


        /// <summary>
        ///     Retrieves the record immediately previous in relation to the one specified.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat filled in with the location information to use for a lookup of type keyNumber, and filled with the record data on exit.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup in commonObject</param>
        /// <returns> QuaveVik.Btrieve.Enumerations.BtrStatus</returns>
        public BtrStatus GetPrevious(ref CustmDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        /// <summary>
        ///     Retrieves the object at the previously provided BookMark location.
        /// </summary>
        /// <param name="commonObject"> The ref QuaveVik.Zalvero.Common.Objects.CustmDat object to populate with the data at the bookmark location.</param>
        public BtrStatus GoToBookMark(ref CustmDat commonObject)
        {
            // Without a bookmark the result is InvalidRecordAddress. commonObject is left
            // untouched on that path, unlike the read failure below, which clears it.
            if (_datFile.BookmarkIsSet)
            {
                base._btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (base._btrStatus == BtrStatus.Success)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;

                else
                    commonObject.tClearRec();

                return base._btrStatus;
            }

            base._btrStatus = BtrStatus.InvalidRecordAddress;
            return base._btrStatus;
        }


        /// <summary>
        ///     Retrieves the first page and the first record of this file without changing any currently established positioning.
        /// </summary>
        /// <param name="commonObject"> The ref QuaveVik.Zalvero.Common.Objects.CustmDat object to populate with the data at the first page.</param>
        public BtrStatus StepFirst(ref CustmDat commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }


        /// <summary>
        ///     Retrieves the last record and last page of this file without changing any currently established
        /// </summary>
        /// <param name="commonObject"> The ref QuaveVik.Zalvero.Common.Objects.CustmDat object to populate with the data at the next file page.</param>
        /// <remarks> positioning.  After a successful call, the Step_Next and Step_Prev operations, so you can page through the file sequentially.</remarks>
        public BtrStatus StepLast(ref CustmDat commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }


        /// <summary>
        ///     Retrieves the record on the next page of this file without changing any
        /// </summary>
        /// <param name="commonObject"> The ref QuaveVik.Zalvero.Common.Objects.CustmDat object to populate with the current record data.</param>
        /// <remarks>
        ///     currently established positioning.  A Step_First, Step_Last, or a
        ///     successful GetEqual operation must have been previously issued before this operation.
        /// </remarks>
        public BtrStatus StepNext(ref CustmDat commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }


        /// <summary>
        ///     Retrieves the record on the previous page of this file, leaving any currently established
        /// </summary>
        ///  <param name="commonObject"> The ref QuaveVik.Zalvero.Common.Objects.CustmDat object to populate with the data at the previous file page.</param>
        /// <remarks> positioning.  A Step_First, Step_Last, or a successful GetEqual operation must have been previously issued before this operation.</remarks>
        public BtrStatus StepPrevious(ref CustmDat commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        /// <summary>
        ///     Retrieves the data from the DATs internal tRecBuffer property and returns it as a commonObject object
        /// </summary>
        /// <remarks>
        ///     Meanwhile, Btrieve will be left in a current record state for this object  However, when the object is destroyed, this state is destroyed too.
        ///     The object being returned is an all new and unbound reference.
        /// </remarks>
        /// <returns> A new instance of the commonObject type</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1804:RemoveUnusedLocals", MessageId = "refCommonObj",
            Justification = "This just declares the type of commonObject as the commonObject for this class.")]
        private CustmDat GetRecordData()
        {
            // Each call returns a new CustmDat built from the current record buffer. List entries
            // therefore do not share one object.
            var refCommonObj = new CustmDat();
            refCommonObj.tRecBuffer = _datFile.Record.ValueRaw;
            return refCommonObj;
        }


        /// <summary>
        ///     Executes a Btrieve GetOperation based on the value for value, and returns the result in commonObject.
        /// </summary>
        /// <param name="operation"> The Btrieve QuaveVik.Btrieve.Enums.BtrOpCode to perform.</param>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat filled in with the (possibly partial) record data to use for the lookup.</param>
        /// <returns> QuaveVik.Btrieve.Enumerations.BtrStatus</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CustmDat commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so that operations which search by value take
            // their key from commonObject.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An op code not listed below sets no new status. The result would then reflect
            // whatever the previous operation left in base._btrStatus.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    {
                        base._btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }

                case BtrOpCode.GetFirst:
                    {
                        base._btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }

                case BtrOpCode.GetGreater:
                    {
                        base._btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }

                case BtrOpCode.GetGreaterOrEqual:
                    {
                        base._btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }

                case BtrOpCode.GetLast:
                    {
                        base._btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }

                case BtrOpCode.GetLess:
                    {
                        base._btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }

                case BtrOpCode.GetLessOrEqual:
                    {
                        base._btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }

                case BtrOpCode.GetNext:
                    {
                        base._btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }

                case BtrOpCode.GetPrevious:
                    {
                        base._btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }

                case BtrOpCode.StepFirst:
                    {
                        base._btrStatus = _datFile.StepFirst();
                        break;
                    }

                case BtrOpCode.StepLast:
                    {
                        base._btrStatus = _datFile.StepLast();
                        break;
                    }

                case BtrOpCode.StepNext:
                    {
                        base._btrStatus = _datFile.StepNext();
                        break;
                    }

                case BtrOpCode.StepPrevious:
                    {
                        base._btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }

            // On failure commonObject is cleared, so the search values the caller supplied are
            // lost. Pass a copy if they are needed again.
            if (base._btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            else
                commonObject.tClearRec();

            return base._btrStatus;
        }

        /// <summary>
        ///     Deletes the data at the current record position from the file.
        /// </summary>
        /// <param name="commonObject">
        /// The QuaveVik.Zalvero.Common.Objects.CustmDat object filled with the data to look for.
        /// This is used to make sure that the CustmDat has been saved because we always save before deleting.
        /// </param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup specified in commonObject.</param>
        public bool Delete(CustmDat commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record, and DeleteLast runs only after
            // that. Although commonObject is passed by value, Exists still loads or clears the
            // caller's object, because the same instance is assigned through.
            if (Exists(ref commonObject, keyNumber))
            {
                // A false result from Delete covers both a missing record and a failed delete.
                // base._btrStatus shows which one.
                base._btrStatus = DeleteLast();

                if (base._btrStatus == BtrStatus.Success)
                    return true;

                else
                    return false;
            }

            return false;
        }


        /// <summary>
        ///     Inserts a new record into the file with the fields specified in commonObject.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat object to use for the insert.</param>
        public BtrStatus Insert(ref CustmDat commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            base._btrStatus = _datFile.InsertRecord();

            if (base._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return base._btrStatus;
        }


        /// <summary>
        ///     Updates the record or inserts a new into the file with the fields specified in commonObject.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat object to use for the insert or update.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup specified in commonObject.</param>
        public bool InsertOrUpdate(CustmDat commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject. It loads the
            // stored record on a hit and clears the object on a miss. The copy keeps the values to
            // be written.
            var tempCommonObject = new CustmDat();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // Update writes at the position Exists just set. The caller's object ends up holding
            // the stored or cleared data, not the values written.
            if (Exists(ref commonObject, keyNumber))
                return Update(ref tempCommonObject) == BtrStatus.Success;
            return Insert(ref tempCommonObject) == BtrStatus.Success;
        }


        /// <summary>
        ///     Saves the fields in the commonObject to the file, removes the lock from the current record, and locks the new record.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat object used to as the record data to save to the DAT file.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup specified in commonObject.</param>
        public BtrStatus SaveAndLockMulti(CustmDat commonObject, short keyNumber = 0)
        {
            // The lock is applied only when Save takes the insert path. An update through this
            // method takes no lock.
            return Save(commonObject, keyNumber, BtrOpCode.CreateMultiLockOnSave);
        }


        /// <summary>
        ///     Saves the fields in the commonObject to the file, removes the lock from the current record, and locks the new record.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat object used to as the record data to save to the DAT file.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup specified in commonObject.</param>
        public BtrStatus SaveAndLockSingle(CustmDat commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreateSingleLockOnSave);
        }


        /// <summary>
        ///     Updates the record at the current position with the fields specified in commonObject.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat object to use for the update.</param>
        public BtrStatus Update(ref CustmDat commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This writes at the current position. A successful read or lock of the target record
            // must come right before it.
            base._btrStatus = _datFile.UpdateRecord(-1);

            if (base._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return base._btrStatus;
        }


        /// <summary>
        ///     Saves a record to the DAT file by calling Update if the last operation succeeded, or Insert otherwise.
        /// </summary>
        /// <param name="commonObject">The QuaveVik.Zalvero.Common.Objects.CustmDat to store.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup specified in commonObject.</param>
        private BtrStatus Save(CustmDat commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Only no lock (Invalid), single lock and multi lock are accepted. Any other op code
            // is a caller error.
            if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.CreateSingleLockOnSave && lockType != BtrOpCode.CreateMultiLockOnSave)
                throw new ArgumentOutOfRangeException("lockType");

            // The buffer is loaded before the status is tested. Both the update and the insert
            // write these values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status of the previous operation on this
            // instance, not from a lookup. Any failure just before, such as a miss, the end of a
            // GetList scan or a lock failure, makes this an insert.
            if (base._btrStatus == BtrStatus.Success)
            {
                base._btrStatus = _datFile.UpdateRecord(-1);
            }

            else
            {
                base._btrStatus = _datFile.InsertRecord();

                if (base._btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.CreateSingleLockOnSave:
                            {
                                // The lock's bool result is not used. base._btrStatus takes the
                                // lock status instead, so a successful insert can still return a
                                // lock failure code. A record already held by someone else throws
                                // RecordLockedException from here.
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }

                        case BtrOpCode.CreateMultiLockOnSave:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }
            return base._btrStatus;
        }

        /// <summary>
        ///     Locks the record for editing using a multi-lock and will not allow anyone else to delete or update the record.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat object to lock.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup specified in commonObject.</param>
        /// <remarks>
        ///     Calling this function will also reload the commonObject with the most recent data available.
        /// </remarks>
        /// <exception cref="QuaveVik.Btrieve.RecordLockedException">Throws an exception if lock is not successful.</exception>
        public bool LockMultiRecord(ref CustmDat commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            base._btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whether or not the lock succeeded. commonObject then holds
            // whatever the file layer left in the record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A locked record or file raises an exception. Any other failure returns false, with
            // the status left in base._btrStatus.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (base._btrStatus == BtrStatus.Success);
        }


        /// <summary>
        ///     Locks the record for editing using a single-lock and blocks all access to the file for the requesting user.
        /// </summary>
        /// <param name="commonObject">The  ref QuaveVik.Zalvero.Common.Objects.CustmDat object to lock.</param>
        /// <param name="keyNumber">The key number as defined by the QuaveVik.Btrieve.Objects.DATPositionalPaths enumeration to use for the lookup specified in commonObject.</param>
        /// <remarks>
        ///     Calling this function will also reload the commonObject with the most recent
        /// </remarks>
        /// <exception cref="QuaveVik.Btrieve.RecordLockedException">Throws an exception if lock is not successful.</exception>
        public bool LockSingleRecord(ref CustmDat commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            base._btrStatus = _datFile.LockSingleRecord(keyNumber);
            // This follows the same rule as LockMultiRecord. The buffer is copied back before the
            // status is checked, so commonObject changes even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return base._btrStatus == BtrStatus.Success;
        }
        //End Methods: OPERATIONS
    } // End class
}
