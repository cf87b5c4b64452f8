using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Objects;

using QuaveVik.Zalvero.Database;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// CdRqst Collection of DataAccess Logic Components for the BTI-Macro file 'CdRqst.dat'
    /// </summary>
    public class CdRqstDALC : _BaseDALC
    {
        #region Constructors

        #region CdRqstDALC()
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CdRqstDALC()
            : base()
        {
        }
        #endregion

        #region CdRqstDALC(string datFileName, string userId, bool enableTimestamp, BtrFileMode accessMode, int cacheTimeout)
        /// <summary>
        /// Constructor.  Create object instance and opens the given DAT file.  If DAT file is opened successfully, then the LastStatus is set to BtrStatus.Ok.
        /// </summary>
        /// <param name="datFileName">Path and file name of BTI-Macro DAT file.  Paths can be Windows (C:\MyDataFiles\CdRqst.dat) or Novell style (MySERVER/SYS:MyDataFiles/CdRqst.dat)</param>
        /// <param name="userId">Six character User Id.  Provide '?' to prompt for User Id.  Space (' ') is the default.</param>
        /// <param name="enableTimestamp">Indicator to enable Timestamp functionality on Lock operations</param>
        /// <param name="accessMode">Network Mode, Normal Mode, Accelerated Mode, or Exclusive Mode</param>
        /// <param name="cacheTimeout">Timeout value in server ticks (0 = use BTI-Macro default)</param>
        /// <param name="systemId">Identifier for the parent system using this common</param>
        /// <exception cref="System.IO.FileNotFoundException">Thrown when DAT file doesn't exist</exception>
        /// <exception cref="System.IO.IOException">Thrown when OpenFile fails for any reason</exception>
        public CdRqstDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Only BtrStatus.Ok lets construction finish. FileNotFound is mapped to its own
            // exception so callers can catch it apart from other open failures, which carry the
            // status in the message.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        #endregion

        #region public methods

        #region OpenFile - BTI-Macro open store
        /// <summary>
        /// Open store - performs setup if needed before the fopen_xter(). Allows changing of the Path (PN), Owner (OW) and Filename (FN) from default settings.
        /// eg. base:fn(MyAltName)pn("Drive:\Path\")ow("MyPassword").  Returns Status of Reset.
        /// </summary>
        /// <param name="datFileName">Path and file name of BTI-Macro DAT file.  Paths can be Windows (C:\MyDataFiles\CdRqst.dat) or Novell style (MySERVER/SYS:MyDataFiles/CdRqst.dat)</param>
        /// <param name="accessMode">Network Mode, Normal Mode, Accelerated Mode, or Exclusive Mode</param>
        /// <param name="cacheTimeout">Timeout value in server ticks (0 = use BTI-Macro default)</param>
        /// <param name="enableTimestamp">Indicator to enable Timestamp functionality on Lock operations</param>
        /// <param name="userId">Six character User Id.  Provide '?' to prompt for User Id.  Space (' ') is the default.</param>
        /// <param name="systemId">Identifier for the parent system using this common</param>
        /// <returns>BtrStatus result of file open operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Forwards to the base overload with -1 for the remaining eight settings. The result
            // is kept in _btrStatus as well as returned, so LastStatus reflects the open.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }
        #endregion

        #region Exists - Determine existance of a Direct equal key
        /// <summary>
        /// Determine existance of a Direct equal key.  The object specified must be populated with a valid unique key.  The keyNumber is assumed to be 0, unless overridden.  IsOK()==true, on success.
        /// </summary>
        /// <param name="commonObject">CdRqst Object used for Get operations</param>
        /// <param name="keyNumber">Index number</param>
        /// <returns>bool</returns>
        public bool Exists(ref CdRqst commonObject, short keyNumber = 0)
        {
            // Same as Get: true only on BtrStatus.Ok. It leaves _btrStatus set, which Save reads
            // to choose between update and insert. On a miss commonObject is cleared.
            return Get(ref commonObject, keyNumber);
        }
        #endregion

        #region Get - Read Equal
        /// <summary>
        /// Get an exact match using the given data and key provided.  Uncommitted Data Record will be returned (if any exist).
        /// <para/>
        /// BtrStatus.Ok on success.
        /// </summary>
        /// <param name="commonObject">CdRqst Object for return results</param>
        /// <param name="keyNumber">KeyNumber to be used for the Get.</param>
        /// <returns>bool</returns>
        public bool Get(ref CdRqst commonObject, short keyNumber = 0)
        {
            // Any non-Ok status gives false, not only not-found; _btrStatus tells the cases apart.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }
        #endregion

        #region GetEqual - Direct Read Equal
        /// <summary>
        /// Perform a Direct Read Equal using the given data and key provided.
        /// </summary>
        /// <param name="commonObject">CdRqst Object for return results</param>
        /// <param name="keyNumber">KeyNumber to be used for the GetEqual.</param>
        /// <returns>BtrStatus result of the GetEqual.  BtrStatus.Ok on success.</returns>
        public BtrStatus GetEqual(ref CdRqst commonObject, short keyNumber = 0)
        {
            // The object must carry the key fields of keyNumber; on a miss it is cleared.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        #endregion

        #region GetFirst - Direct Get First
        /// <summary>
        /// Perform a Direct Get First using the key provided.
        /// </summary>
        /// <param name="commonObject">CdRqst Object for return results</param>
        /// <param name="keyNumber">Index Number to use to sort by</param>
        /// <returns>BtrStatus result of the GetFirst.  BtrStatus.Ok on success.</returns>
        public BtrStatus GetFirst(ref CdRqst commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        #endregion

        #region GetGreater - Direct Read Greater Than
        /// <summary>
        /// Perform a Direct Read Greater Than using the given data and key provided.
        /// </summary>
        /// <param name="commonObject">CdRqst Object for return results</param>
        /// <param name="keyNumber">KeyNumber to be used for the GetGreater.</param>
        /// <returns>BtrStatus result of the GetGreater.  BtrStatus.Ok on success.</returns>
        public BtrStatus GetGreater(ref CdRqst commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        #endregion

        #region GetGreaterOrEqual - Direct Read Greater Than Or Equal
        /// <summary>
        /// Perform a Direct Read Greater Than Or Equal using the given data and key provided.
        /// </summary>
        /// <param name="commonObject">CdRqst Object for return results</param>
        /// <param name="keyNumber">KeyNumber to be used for the GetGreaterOrEqual.</param>
        /// <returns>BtrStatus result of the GetGreaterOrEqual.  BtrStatus.Ok on success.</returns>
        public BtrStatus GetGreaterOrEqual(ref CdRqst commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        #endregion

        #region GetLast - Get Last Direct
        /// <summary>
        /// Perform a Direct Get Last using the key provided.
        /// </summary>
        /// <param name="commonObject">CdRqst Object for return results</param>
        /// <param name="keyNumber">Index Number to use to sort by</param>
        /// <returns>BtrStatus result of the GetLast.  BtrStatus.Ok on success.</returns>
        public BtrStatus GetLast(ref CdRqst commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        #endregion

        #region GetLess - Direct Read Less Than
        /// <summary>
        /// Perform a Direct Read Less Than using the given data and key provided.
        /// </summary>
        /// <param name="commonObject">CdRqst Object for return results</param>
        /// <param name="keyNumber">KeyNumber to be used for the GetLess.</param>
        /// <returns>BtrStatus result of the GetLess.  BtrStatus.Ok on success.</returns>
        public BtrStatus GetLess(ref CdRqst commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        #endregion

        #region GetLessOrEqual - Direct Read Less Than Or Equal
        /// <summary>
        /// Perform a Direct Read Less Than Or Equal using the given data and key provided.
        /// </summary>
        /// <param name="commonObject">CdRqst Object for return results</param>
        /// <param name="keyNumber">KeyNumber to be used for the GetLessOrEqual.</param>
        /// <returns>BtrStatus result of the GetLessOrEqual.  BtrStatus.Ok on success.</returns>
        public BtrStatus GetLessOrEqual(ref CdRqst commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        #endregion

        #region GetList - Get a List of Records
        /// <summary>
        /// Get a List of Records.
        /// <para/>
        /// keyNumber/criteria provided determine what records are returned:
        /// <list type="bullet">
        ///   <item>
        ///     <term>-1</term>
        ///     <description>Entire data file as a list</description>
        ///   </item>
        ///   <item>
        ///     <term>0</term>
        ///     <description>CDRequestID</description>
        ///   </item>
        ///   <item>
        ///     <term>1</term>
        ///     <description>CustomerID and CDRequestStatus</description>
        ///   </item>
        ///   <item>
        ///     <term>2</term>
        ///     <description>CDRequestStatus</description>
        ///   </item>
        ///   <item>
        ///     <term>3</term>
        ///     <description>CustomerID</description>
        ///   </item>
        /// </list>
        /// </summary>
        /// <param name="commonObject">CdRqst Object for selection criteria. Pass NULL or empty object when using keyNumber = -1</param>
        /// <param name="keyNumber">Index Number to use for gathering the list</param>
        /// <returns>List{CdRqst} result</returns>
        /// <exception cref="System.ArgumentException">Thrown when invalid keyNumber is specified</exception>
        /// <exception cref="System.ArgumentNullException">Thrown when commonObject = null</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown when keyNumber is less than -1</exception>
        public List<CdRqst> GetList(CdRqst commonObject, short keyNumber)
        {
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            // Stays true while records keep matching; the first mismatch sets it to false and ends
            // the loop.
            bool exitWhileLoop = true;
            List<CdRqst> resultList = new List<CdRqst>();

            // The whole-file listing ignores commonObject, so it may be null on this path.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Null is rejected only for the key-based listings, which need the object's key
                // fields.
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The criteria object's buffer supplies the key value, and GetGreaterOrEqual lands
                // on the first record at or after it. GetNext then returns records in that key's
                // order, so the first non-matching record means no later one can match, and the
                // loop stops there.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while ((_btrStatus == BtrStatus.Ok) && (exitWhileLoop == true))
            {
                using (CdRqst tmpCdRqst = new CdRqst())
                {
                    // tmpCdRqst holds the current record only for the field comparisons below.
                    tmpCdRqst.tRecBuffer = _datFile.Record.ValueRaw;

                    // A keyNumber above 3 throws only here, after a record has been read. If the
                    // positioning read fails, an empty list is returned instead.
                    switch (keyNumber)
                    {
                        case -1: // -1 asks for everything
                            resultList.Add(GetRecordData());
                            break;

                        case 0: // CDRequestID
                            // Both sides are trimmed and upper-cased, so a stored "ab1 " matches a
                            // criterion "AB1".
                            if (tmpCdRqst.CDRequestID.Trim().ToUpper() != commonObject.CDRequestID.Trim().ToUpper())
                            {
                                exitWhileLoop = false;
                            }
                            else
                            {
                                resultList.Add(GetRecordData());
                            }
                            break;
                        case 1: // CustomerID & CDRequestStatus
                            if (tmpCdRqst.CustomerID.Trim().ToUpper() != commonObject.CustomerID.Trim().ToUpper())
                            {
                                exitWhileLoop = false;
                            }
                            else
                            {
                                // A blank CDRequestStatus criterion matches every status of the
                                // customer, while a non-blank one ends the list at the first other
                                // status. Example: CustomerID "C1" with status "" returns all C1
                                // records until the next customer appears.
                                if ((tmpCdRqst.CDRequestStatus.Trim().ToUpper() != commonObject.CDRequestStatus.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.CDRequestStatus.Trim())))
                                {
                                    exitWhileLoop = false;
                                }
                                else
                                {
                                    resultList.Add(GetRecordData());
                                }
                            }
                            break;
                        case 2: // CDRequestStatus
                            if (tmpCdRqst.CDRequestStatus.Trim().ToUpper() != commonObject.CDRequestStatus.Trim().ToUpper())
                            {
                                exitWhileLoop = false;
                            }
                            else
                            {
                                resultList.Add(GetRecordData());
                            }
                            break;
                        case 3: // CustomerID
                            if (tmpCdRqst.CustomerID.Trim().ToUpper() != commonObject.CustomerID.Trim().ToUpper())
                            {
                                exitWhileLoop = false;
                            }
                            else
                            {
                                resultList.Add(GetRecordData());
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    } //switch (keyNumber)
                } //using (CdRqst tmpCdRqst = new CdRqst())

                // This read also runs after the record that set exitWhileLoop to false. The file
                // is therefore left one record past the last match, and _btrStatus reports that
                // read, not the mismatch. Key -1 walks with key 0 because the walk began with
                // GetFirst(0). Advancing on a different key than the one used to position would
                // break the key order the early exit relies on.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            } //while ((_btrStatus == BtrStatus.Ok) && (exitWhileLoop == true))

            // The list is empty when the file has no records or nothing matches. No ending status
            // is turned into an exception; _btrStatus keeps it.
            return resultList;
        }
        #endregion

        #region GetNext - Direct Read Next
        /// <summary>
        /// Perform a Direct Read Next using the given data and key provided.
        /// </summary>
        /// <param name="commonObject">CdRqst Object for return results</param>
        /// <param name="keyNumber">KeyNumber to be used for the GetNext.</param>
        /// <returns>BtrStatus result of the GetNext.  BtrStatus.Ok on success.</returns>
        public BtrStatus GetNext(ref CdRqst commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        #endregion

        #region GetPrevious - Direct Read Previous
        /// <summary>
        /// Perform a Direct Read Previous using the given data and key provided.
        /// </summary>
        /// <param name="commonObject">CdRqst Object for return results</param>
        /// <param name="keyNumber">KeyNumber to be used for the GetPrevious.</param>
        /// <returns>BtrStatus result of the GetPrevious.  BtrStatus.Ok on success.</returns>
        public BtrStatus GetPrevious(ref CdRqst commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        #endregion

        #region GoToBookMark - Get Record using Bookmark
        /// <summary>
        /// Perform a Direct Read using the current Bookmark.
        /// </summary>
        /// <param name="commonObject">CdRqst Object for return results</param>
        /// <returns>BtrStatus result of the operation.  BtrStatus.Ok on success.</returns>
        public BtrStatus GoToBookMark(ref CdRqst commonObject)
        {
            // Without a bookmark no read happens: the result is CodeUsageError and commonObject is
            // left untouched.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // As with the other reads, a failed read clears the object.
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.CodeUsageError;
            }

            return _btrStatus;
        }
        #endregion

        #region StepFirst
        /// <summary>
        /// Execute StepFirst Operation.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>
        ///   <para>LastStatus  = BtrStatus.Ok on success.</para>
        /// </returns>
        public BtrStatus StepFirst(ref CdRqst commonObject)
        {
            // Step operations ignore key numbers. The object's buffer is still loaded first and is
            // then replaced or cleared by the result.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        #endregion

        #region StepLast
        /// <summary>
        /// Execute StepLast Operation
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>
        ///   <para>LastStatus = BtrStatus.Ok on success.</para>
        /// </returns>
        public BtrStatus StepLast(ref CdRqst commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        #endregion

        #region StepNext
        /// <summary>
        /// Execute StepNext Operation
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>
        ///     LastStatus = BtrStatus.Ok on success.
        /// </returns>
        public BtrStatus StepNext(ref CdRqst commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        #endregion

        #region StepPrevious
        /// <summary>
        /// Execute StepPrevious Operation.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>
        /// LastStatus = BtrStatus.Ok on success.
        /// </returns>
        public BtrStatus StepPrevious(ref CdRqst commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        // Private methods
        #region GetRecordData
        /// <summary>
        /// Get data from the current record buffer.
        /// </summary>
        /// <returns>CdRqst object.</returns>
        private CdRqst GetRecordData()
        {
            // return mapped results into a CdRqst using the raw buffer data
            CdRqst results = new CdRqst();
            results.tRecBuffer = _datFile.Record.ValueRaw;
            return results;
        }
        #endregion

        #region ExecuteBtrieveGetOperation
        /// <summary>
        /// Execute Btrieve Get Operation.
        /// </summary>
        /// <param name="operation">Btrieve Operation.</param>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">Key Number (0-31).</param>
        /// <returns>
        /// LastStatus = BtrStatus.Ok on success.
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CdRqst commonObject, short keyNumber = 0)
        {
            // Key-based reads take their key value from the record buffer, so the object's buffer
            // is loaded before every operation. The Step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual: _btrStatus = _datFile.GetEqual(keyNumber); break;
                case BtrOpCode.GetFirst: _btrStatus = _datFile.GetFirst(keyNumber); break;
                case BtrOpCode.GetGreater: _btrStatus = _datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;
                case BtrOpCode.GetLess: _btrStatus = _datFile.GetLess(keyNumber); break;
                case BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.GetNext: _btrStatus = _datFile.GetNext(keyNumber); break;
                case BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber); break;
                case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
                case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
                case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
                case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
            }

            // On failure the object is cleared, so a miss never leaves the caller's search key
            // looking like a found record. The key fields must be set again before retrying.
            if (_btrStatus == BtrStatus.Ok)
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
        #endregion

        #region public Transaction methods

        #region Delete - Tries to Get Equal and if Found Deletes
        /// <summary>
        /// Try to find a direct match and will delete the record if found.
        /// </summary>
        /// <param name="commonObject">CdRqst Object used for Get and Delete operation</param>
        /// <param name="keyNumber">Index number</param>
        /// <returns>True if the record was found and deleted.</returns>
        public bool Delete(CdRqst commonObject, short keyNumber = 0)
        {
            // On a miss, Exists clears the caller's object even though it isn't passed by ref,
            // because the clear acts on the same instance. On a hit the object holds the stored
            // record.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast takes no key or record from commonObject, so the Exists read must
                // stay directly before this call.
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.Ok);
            }
            return false;
        }
        #endregion

        #region Insert - Insert the given record
        /// <summary>
        /// Insert the given record.  Must call Get immediately prior to insert in order to populate command object control variables.  LastStatus = BtrStatus.Ok on success.
        /// </summary>
        /// <param name="commonObject">CdRqst Object used for for the Insert</param>
        /// <returns>BtrStatus result of the insert operation.  BtrStatus.Ok on success.</returns>
        public BtrStatus Insert(ref CdRqst commonObject)
        {
            // The key is not checked here, so a duplicate or other failure comes back only as the
            // status, and the object keeps its own values. On success the buffer is reloaded with
            // what the file holds after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion

        #region InsertOrUpdate
        /// <summary>
        /// Performs either an Insert when the record doesn't exist or an Update if the record already exists.
        /// </summary>
        /// <param name="commonObject">CdRqst Object used for Exists and Update</param>
        /// <param name="keyNumber">Index number</param>
        /// <returns>
        /// True if InsertOrUpdate succeeds.  LastStatus = BtrStatus.Ok on success.
        /// </returns>
        public bool InsertOrUpdate(CdRqst commonObject, short keyNumber = 0)
        {
            // since CommonObject is a reference type, any Get operation will change the buffer and return the buffer with lower level
            // transactions still pending which then throws an exception - Consider using a new object for the commonObject parameter
            // to avoid this issue - required behaviour is that the record it not actually committed until the top level transaction is ended
            // which allows lower level logic to be rolled back if necessary.

            CdRqst tmpObject = new CdRqst();
            // Copy the caller's values first. Exists below overwrites commonObject with the stored
            // record on a hit and clears it on a miss. Without this copy the update would write
            // back the old record and the insert would write an empty one. The caller's object
            // ends up holding that stored record, or cleared.
            tmpObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update depends on the Exists read just above having positioned the file on the
                // matching record, so no other file operation may run between the two.
                return (Update(ref tmpObject) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref tmpObject) == BtrStatus.Ok);
            }
        }
        #endregion

        #region SaveAndLockMulti - Save record, keeping multiple record lock
        /// <summary>
        /// Save current record without using the TCD and keep all other records locked.
        /// </summary>
        /// <param name="commonObject">
        /// CdRqst Object used for for the Save
        /// </param>
        /// <param name="keyNumber">
        /// Index number
        /// </param>
        /// <returns>
        /// BtrStatus result of the save operation.  BtrStatus.Ok on success.
        /// </returns>
        public BtrStatus SaveAndLockMulti(CdRqst commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }
        #endregion

        #region SaveAndLockSingle - Save record, keeping Single record lock
        /// <summary>
        /// Save current record without using the TCD and keep all other records locked.
        /// </summary>
        /// <param name="commonObject">
        /// CdRqst Object used for for the Save
        /// </param>
        /// <param name="keyNumber">
        /// Index number
        /// </param>
        /// <returns>
        /// BtrStatus result of the save operation.  BtrStatus.Ok on success.
        /// </returns>
        public BtrStatus SaveAndLockSingle(CdRqst commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }
        #endregion

        #region Update - Update the given record
        /// <summary>
        /// Update the record with the values passed.  commonObject must contain a valid record, found through Get() methods.  LastStatus = BtrStatus.Ok on success.
        /// </summary>
        /// <param name="commonObject">CdRqst Object used for for the Update</param>
        /// <returns>BtrStatus result of the operation.  BtrStatus.Ok on success.</returns>
        public BtrStatus Update(ref CdRqst commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Only the object's buffer is taken, so the file must still be positioned on the
            // record read by an earlier Get. The buffer is copied back only on success.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion

        // private methods used by Save() methods
        #region Save
        /// <summary>
        /// Save current record using various locking strategies.
        /// </summary>
        /// <param name="commonObject">CdRqst Object used for for the Save</param>
        /// <param name="keyNumber">Index number</param>
        /// <param name="lockType">Record Lock (BtrOpCode.LockSingle) or Multi Lock (BtrOpCode.LockMulti) or None (default)</param>
        /// <returns>BtrStatus result of the save operation.  BtrStatus.Ok on success.</returns>
        private BtrStatus Save(CdRqst commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.InvalidOperation)
        {
            // Only no lock (InvalidOperation), LockMulti or LockSingle are accepted, checked
            // before anything touches the record buffer.
            if (
                (lockType != BtrOpCode.InvalidOperation)
                && (lockType != BtrOpCode.LockMulti)
                && (lockType != BtrOpCode.LockSingle)
            )
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // the LastStatus must be "BtrStatus.Ok" as a result of a Exists() operation in order to perform an Update below
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Every non-Ok status reaches this branch, not only a missing record, so an
                // earlier failed read or lock turns the save into an insert.
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    // Only a fresh insert is locked; the update path takes no lock. The lock call
                    // overwrites _btrStatus, so the returned status is the lock's. A
                    // RecordLockedException here is thrown after the insert has already been
                    // written. With the default InvalidOperation no case matches and the record is
                    // left unlocked.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle: LockSingleRecord(ref commonObject, keyNumber); break;
                        case BtrOpCode.LockMulti: LockMultiRecord(ref commonObject, keyNumber); break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region LockMultiRecord
        /// <summary>
        /// Perform a Get Direct with Multi-Lock on the record of the specified key given.  Multi-Lock allows multiple readers but no writers.
        /// </summary>
        /// <param name="commonObject">CdRqst Object used for for the LockMultiRecord</param>
        /// <param name="keyNumber">Key Number to be used for the LockMultiRecord.</param>
        /// <returns>True if LockMultiRecord successful.  LastStatus = BtrStatus.Ok on success.</returns>
        /// <exception cref="RecordLockedException">Thrown when record is already locked</exception>
        public bool LockMultiRecord(ref CdRqst commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, unlike the Get methods, which clear
            // the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked is set this throws instead of returning false; any other
            // failure returns false with _btrStatus set.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion

        #region LockSingleRecord
        /// <summary>
        /// Perform a Get Direct with Lock on the record of the specified key given.  Single lock means only 1 client, many readers.
        /// </summary>
        /// <param name="commonObject">CdRqst Object used for for the LockSingleRecord</param>
        /// <param name="keyNumber">Key Number to be used for the LockSingleRecord.</param>
        /// <returns>True if LockSingleRecord successful.  LastStatus = BtrStatus.Ok on success.</returns>
        /// <exception cref="RecordLockedException">Thrown when record is already locked</exception>
        public bool LockSingleRecord(ref CdRqst commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // As in LockMultiRecord, the buffer is copied back whatever the status.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked is set this throws; other failures return false with _btrStatus
            // set.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion

        #endregion
    }
}
