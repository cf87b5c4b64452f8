using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Contains Quavevik defined methods for interacting with the given data file(s).
    /// </summary>
    public class AcNyEntyDALC : _BaseDALC
    {
        /// <summary>
        /// Initializes an empty instance of the <see cref="AcNyEntyDALC"/>.
        /// </summary>
        /// <remarks>
        /// <name>AcNyEntyDALC</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Constructor.</summary>
        /// <returns>
        /// <para><b>N/A</b></para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public AcNyEntyDALC()
            : base()
        { }

        /// <summary>
        /// Opens the specified file, and sets up the relevant <c>_datFile</c> and <c>_keyBuffer</c> objects.
        /// </summary>
        /// <param name="datFileName">(<see cref="String"/>) The fully qualified name of the file to open.</param>
        /// <param name="userId">(<see cref="String"/>) The identifier of the user accessing the file.</param>
        /// <param name="enableTimestamp">(<see cref="Boolean"/>) Indicates whether the QuaveVik timestamp code should be invoked.</param>
        /// <param name="accessMode">(<see cref="BtrFileMode"/>) The mode to open the file in, if we expect to update the data.</param>
        /// <param name="cacheTimeout">(<see cref="Int32"/>) The timeout value for the file cache; in seconds.  The default, -1, results in the use of the default cache value (that contained in VBZSYS.ZALVERO)</param>
        /// <param name="systemId">(<see cref="String"/>) The identifier, in the form SYSTEM_6, of the system.</param>
        /// <remarks>
        /// <name>AcNyEntyDALC</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Constructor.</summary>
        /// <returns>
        /// <para><b>N/A</b></para>
        /// <para><i>N/A.</i></para>
        /// <para>To prevent lock-ups on our btrieve files, we should always try to close as soon as we're done with the file.</para>
        /// <para type="note">Open the file and set it up for access.</para>
        /// </returns>
        public AcNyEntyDALC(string datFileName,
                             string userId = " ",
                             bool enableTimestamp = true,
                             BtrFileMode accessMode = BtrFileMode.Normal,
                             int cacheTimeout = -1,
                             string systemId = " ")
            : base()
        {
            // Open the file and set it up for access.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Any status other than Success ends construction with an exception, so a constructed
            // instance always has its file open. FileNotFound becomes a FileNotFoundException
            // carrying the path. Every other status becomes an IOException whose message includes
            // the status name.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens the specified pre-defined btrieve file with the provided access, cache, and userid data
        /// (Note: Use of this method implies that you don't use the BaseDALC class "OpenFile" method.
        /// </summary>
        /// <param name="datFileName">(<see cref="String"/>) The fully qualified name of the file to open.</param>
        /// <param name="accessMode">(<see cref="BtrOpCode"/>) The mode to open the file for (normal, accelerated, read only, exclusive, etc.).</param>
        /// <param name="cacheTimeout">(<see cref="Int32"/>) The length in seconds for which get operations may come from cache;
        /// where Number &gt;= 0 is the length of the timeout in seconds, and -1 means use the default cache configuration settings. [Default = -1]</param>
        /// <param name="enableTimestamp">(<see cref="Boolean"/>) Indicates whether we should or should not apply the QuaveVik timestamp code. [Default = <c>True</c>]</param>
        /// <param name="userId">(<see cref="String"/></param>
        /// <param name="systemId">(<see cref="String"/>) The identifier of the system on which this action is being performed.</param>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        /// <remarks>
        /// <name>OpenFile(5)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Opens the specified file using the specified access mode.</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>N/A.</i></para>
        /// <para type="note">The remaining file settings are left at their defaults (-1); other expected negotations to the file should be handled by our calling code.</para>
        /// </returns>
        public BtrStatus OpenFile(string datFileName,
                                   BtrFileMode accessMode = BtrFileMode.Normal,
                                   int cacheTimeout = -1,
                                   bool enableTimestamp = true,
                                   string userId = " ",
                                   string systemId = " ")
        {
            // The remaining file settings are left at their defaults (-1); other expected negotations to the file should
            // be handled by our calling code.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

            // The status is also kept in _btrStatus. The constructor's switch and Save read it
            // from there rather than from the return value.
            return _btrStatus;
        }

        /// <summary>
        /// <para>This function checks for the existance of the given object.</para>
        /// <para>NOTE: Even if the btrieve status returns an error, the commonObject may contain
        /// valid information.</para> 
        /// </summary>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to check for containment.  This object will contain the information of the <b>last</b> 
        /// <c>Get</c>, <c>Insert</c>, or <c>Update</c> operation.</param>
        /// <param name="keyNumber">(<see cref="Int16"/>) The 0-based key to use to check for containment.  NOTE: <b>-1 is <u>NOT</u> a valid key number.</b></param>
        /// <remarks>
        /// <name>Exists(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Checks to see if a specified object already exists in the database.</summary>
        /// <returns>
        /// <para>(<see cref="Boolean"/>) The result of the operation, in the form success or failure.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public bool Exists(ref AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            // This is a full GetEqual, not a read-only probe. On a hit, commonObject is
            // overwritten with the stored record and the file is positioned on it. On a miss,
            // commonObject is cleared. Callers that still need their own data afterwards must copy
            // it first.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a specific record.
        /// </summary>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to be returned by the function.</param>
        /// <param name="keyNumber">(<see cref="Int16"/>) The 0-based key to use on the requested <see cref="AcNyEnty"/>, 0 means by default.</param>
        /// <returns>
        /// <para>(<see cref="Boolean"/>) <c>True</c> if the requested object was found in the database; otherwise, <c>False</c></para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        /// <remarks>
        /// <name>Get(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Checks to see if a specified object already exists in the database.</summary>
        /// <returns>
        /// <para>(<see cref="Boolean"/>) The result of the operation, in the form success or failure.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public bool Get(ref AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            // Only Success counts as found. Not found, locked and every other status all give
            // false; the exact code stays in _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Gets the first instance of the given object.
        /// </summary>
        /// <remarks>
        /// <name>GetEqual</name><date>06/22/2003</date>
        /// <summary>Method for getting a specific item from a .dat file.</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The results of the operation, in the form success or failure.</para>
        /// </returns>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to be returned by the function.</param>
        /// <param name="keyNumber">(<see cref="Int16"/>) The 0-based key to use on the requested <see cref="AcNyEnty"/>, 0 means by default.</param>
        /// <returns>
        /// <para>(<see cref="Boolean"/>) <c>True</c> if the requested object was found; otherwise, <c>False</c></para>
        /// <para><i>N/A.</i></para>
        /// <para type="note">The code was <c>GetEqual</c>, but due to the fact that we call this function a lot, we implemented the <c>shortcut</c> <c>Get</c> instead.</para>
        /// </returns>
        public BtrStatus GetEqual(ref AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            // The key value is read from commonObject's buffer, and keyNumber picks which index to
            // search.
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the requested file, based on the provided key.
        /// </summary>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to be returned by the function.</param>
        /// <param name="keyNumber">(<see cref="Int16"/>) The 0-based key to use on the requested <see cref="AcNyEnty"/>, 0 means by default.</param>
        /// <remarks>
        /// <name>GetFirst(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method. Get first .</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public BtrStatus GetFirst(ref AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_First, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the records in the requested file, after the specified record, where the specified record is greater than the specified key.
        /// </summary>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to be returned by the function.</param>
        /// <param name="keyNumber">(<see cref="Int16"/>) The 0-based key to use on the requested <see cref="AcNyEnty"/>, 0 means by default.</param>
        /// <remarks>
        /// <name>GetGreater(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Returns the next logical record in the file</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public BtrStatus GetGreater(ref AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record in the requested file where the specified record is the first one equal to or greater than the specified key.
        /// </summary>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to be returned by the function.</param>
        /// <param name="keyNumber">(<see cref="Int16"/>) The 0-based key to use on the requested <see cref="AcNyEnty"/>, 0 means by default.</param>
        /// <remarks>
        /// <name>GetGreaterOrEqual(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Returns the next logical record in the file that is greater or equal to the inputted unique identifier.</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater_Or_Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record in the requested file, given the provided key.
        /// </summary>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to be returned by the function.</param>
        /// <param name="keyNumber">(<see cref="Int16"/>) The 0-based key to use on the requested <see cref="AcNyEnty"/>, 0 means by default.</param>
        /// <remarks>
        /// <name>GetLast(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Returns the last logical record in the file.</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public BtrStatus GetLast(ref AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Last, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the records in the requested file, before the specified record, where the specified record is less than the specified key.
        /// </summary>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to be returned by the function.</param>
        /// <param name="keyNumber">(<see cref="Int16"/>) The 0-based key to use on the requested <see cref="AcNyEnty"/>, 0 means by default.</param>
        /// <remarks>
        /// <name>GetLess(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Returns the next logical record in the file after the inputted unique identifier.</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public BtrStatus GetLess(ref AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the the record in the requested file where the specified record is the first one equal to or less than the specified key.
        /// </summary>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to be returned by the function.</param>
        /// <param name="keyNumber">(<see cref="Int16"/>) The 0-based key to use on the requested <see cref="AcNyEnty"/>, 0 means by default.</param>
        /// <remarks>
        /// <name>GetLessOrEqual(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Returns the next logical record in the file.</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public BtrStatus GetLessOrEqual(ref AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less_Or_Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list containing every data-set present in the file.
        /// </summary>
        /// <param name="commonObject">(<see cref="AcNyEnty"/>) The set of data to scan for, in the resulting set.</param>
        /// <param name="keyNumber">(<see cref="Int16"/>) The 0-based key to use on the requested <see cref="AcNyEnty"/>, 0 means by default.</param>
        /// <returns>
        /// <para>(<see cref="List{AcNyEnty}"/>) A list of data sets.</para>
        /// <para><i>This method is designed to return a complete list of items.  Because of this issue, we don't return a status.</i></para>
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">The value of <paramref name="keyNumber"/> is less than -1.</exception>
        /// <remarks>
        /// <name>GetList(2)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.</summary>
        /// <returns>
        /// <para>(<see cref="List{AcNyEnty}"/>) A list of data sets.</para>
        /// <para><i>This method is designed to return a complete list of items.  Because of this issue, we don't return a status.</i></para>
        /// </returns>
        public List<AcNyEnty> GetList(AcNyEnty commonObject, short keyNumber)
        {
            // -1 is accepted and means "whole file in key 0 order". Values above 0 pass this check
            // but reach the ArgumentException in the switch only if the first lookup finds a
            // record. If it finds nothing, an empty list comes back with no exception.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var listOfObjects = new List<AcNyEnty>();
            bool filter = true;

            // On the -1 path commonObject is never read, so it may be null here.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // The keyed path needs commonObject both for the search key and for the case and
                // entity comparisons in the loop.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // GetGreaterOrEqual lands on the first record whose key is at or after the given
                // value. Records sharing the same case then follow one another in key order, which
                // is what lets the loop stop at the first mismatch.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Step 2. List Population
            while (_btrStatus == BtrStatus.Success && filter)
            {
                using (AcNyEnty newNyEnty = new AcNyEnty())
                {
                    newNyEnty.tRecBuffer = _datFile.Record.ValueRaw;

                    // Only -1 and 0 are handled. Any other key throws on the first record found,
                    // after the file has already been positioned.
                    switch (keyNumber)
                    {
                        case -1:
                            listOfObjects.Add(GetRecordData());

                            break;
                        // Both sides are trimmed and upper-cased, and whole values are compared.
                        // For example, a stored "ab12  " matches a passed "AB12", but "AB123" does
                        // not match "AB12". Any case mismatch ends the list, because key 0 order
                        // keeps one case's records together.
                        case 0:
                            // Every incident number must begin with the incident number that was passed in.
                            // So, exit this method as soon as the Incident Number string is not matched.
                            if (newNyEnty.CaseNumber.Trim().ToUpper() == (commonObject.CaseNumber).Trim().ToUpper())
                            {
                                // Every entity number must begin with the entity number that was passed in.
                                // So, exit this method as soon as the Entity Number string is not matched.
                                if (newNyEnty.EntityNumber.Trim().ToUpper() != (commonObject.EntityNumber).Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.EntityNumber.Trim()))
                                {
                                    // A blank or all-space EntityNumber on commonObject skips this
                                    // test, so every entity of the case is listed. A non-blank one
                                    // stops the walk at the first record whose entity differs.
                                    // Setting filter still lets the GetNext below run once more
                                    // before the loop test sees it.
                                    filter = false;
                                }
                                else
                                {
                                    listOfObjects.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                // The first record of another case ends the walk; records after it
                                // are never examined.
                                filter = false;
                            }

                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The walk must continue on the same key that started it. The -1 path began with
                // GetFirst on key 0, so it steps with key 0 too.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // The loop also ends when GetNext returns any non-Success status, such as end of file.
            // No status is returned, but the last one is left in _btrStatus. If the first lookup
            // failed, the list is empty.
            return listOfObjects;
        }

        /// <summary>
        /// Gets the record in the requested table after the specified record.
        /// </summary>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to be returned by the function.</param>
        /// <param name="keyNumber">(<see cref="Int16"/>) The 0-based key to use on the requested <see cref="AcNyEnty"/>, 0 means by default.</param>
        /// <remarks>
        /// <name>GetNext(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Returns the next logical record in the file</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public BtrStatus GetNext(ref AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Next, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record in the requested table before the specified record.
        /// </summary>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to be returned by the function.</param>
        /// <param name="keyNumber">(<see cref="Int16"/>) The 0-based key to use on the requested <see cref="AcNyEnty"/>, 0 means by default.</param>
        /// <remarks>
        /// <name>GetPrevious(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Gets the next logical record in the table.</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public BtrStatus GetPrevious(ref AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Previous, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Causes a call to the GetDirect method; leaving the data in the provided object.
        /// </summary>
        ///  <remarks>
        /// <name>gotoBookMark</name><date>06/25/2003</date>
        /// <summary>Method.</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the method, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// </returns>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to be returned by the function.</param>
        public BtrStatus GoToBookMark(ref AcNyEnty commonObject)
        {
            // With no bookmark set, no file call is made. The status becomes InvalidPosition and
            // commonObject is left as it was, not cleared.
            if (_datFile.BookmarkIsSet)
            {
                // The bookmark's own key number is passed, so later Next or Previous calls follow
                // the key that was current when the bookmark was taken.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears commonObject, matching the keyed Get methods.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPosition;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record in the requested file.
        /// </summary>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to be returned by the function.</param>
        /// <remarks>
        /// <name>StepFirst(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Gets the first record in the table.</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public BtrStatus StepFirst(ref AcNyEnty commonObject)
        {
            // The 0 is ignored. Step operations walk physical record order, not any key, so
            // records come back in no guaranteed key order.
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_First, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the last record in the requested file.
        /// </summary>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to be returned by the function.</param>
        /// <remarks>
        /// <name>StepLast(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Gets the last record in the table.</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public BtrStatus StepLast(ref AcNyEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Last, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the record in the requested table after the specified record.
        /// </summary>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to be returned by the function.</param>
        /// <remarks>
        /// <name>StepNext(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Gets the next record in the table after the specified record</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public BtrStatus StepNext(ref AcNyEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Next, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the record in the requested table before the specified record.
        /// </summary>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The set of data to be returned by the function.</param>
        /// <remarks>
        /// <name>StepPrevious(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Gets the next logical record in the table.</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public BtrStatus StepPrevious(ref AcNyEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Previous, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the current record data in the current <c>.dat</c> object file, and places that data into a <see cref="AcNyEnty"/>
        /// structure.
        /// </summary>
        /// <returns>
        /// <para>(<see cref="AcNyEnty"/>) The result of the method, in the form of the data object specified.</para>
        /// <para><i>This method is designed to return a complete list of items.  Because of this issue, we don't return a status.</i></para>
        /// </returns>
        /// <remarks>
        /// <name>GetRecordData</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.</summary>
        /// <returns>
        /// <para>(<see cref="AcNyEnty"/>) The result of the method, in the form of the data object specified.</para>
        /// <para><i>This method is designed to return a complete list of items.  Because of this issue, we don't return a status.</i></para>
        /// </returns>
        private AcNyEnty GetRecordData()
        {
            AcNyEnty record = new AcNyEnty();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Executes a <c>GET*</c> operation on the specified record, and populates the data in the given object.  NOTE: Some o these operations have optimistic locking specified, but we don't put locks in, since we assume all operations are exclusive single operations.
        /// </summary>
        /// <param name="operation">(<see cref="BtrOpCode"/>) The specific operation to perform on the requested btrieve file.  <i>This method expects a <u>SINGLE</u> operation.</i></param>
        /// <param name="commonObject">(<see cref="_AcBase"/>) The data object type.</param>
        /// <param name="keyNumber">(<see cref="Int16"/>) The 0-based key to use on the requested <see cref="AcNyEnty"/>, 0 means by default.</param>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>This method sets the current working status (<c>_btrStatus</c>) to the value returned from the data file.</i></para>
        /// </returns>
        /// <remarks>
        /// <name>ExecuteBtrieveGetOperation</name><date>02/17/2006</date>
        /// <summary>Executes a <c>GET*</c> operation on the specified record, and populates the data in the given object. NOTE: Some o these operations have optimistic locking specified, but we don't put locks in, since we assume all operations are exclusive single operations.</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The result of the operation, in the form <c>Success</c> or <c>Failure</c>.</para>
        /// <para><i>This method sets the current working status (<c>_btrStatus</c>) to the value returned from the data file.</i></para>
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            // The buffer is loaded before every operation because keyed gets take their search
            // value from it. First, Last and Step calls do not depend on its contents.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Callers pass only the opcodes listed below. Any other opcode makes no file call, and
            // the branch after the switch acts on whatever _btrStatus held from the previous
            // operation.
            switch (operation)
            {
                case BtrOpCode.Get_Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.Get_First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.Get_Greater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.Get_Greater_Or_Equal:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.Get_Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.Get_Less:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.Get_Less_Or_Equal:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.Get_Next:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.Get_Previous:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.Step_First:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.Step_Last:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.Step_Next:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.Step_Previous:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On failure, commonObject is cleared, so the key the caller supplied is gone. A
            // failed GetEqual cannot be retried with the same object without setting its key
            // again.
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

        /// <summary>
        /// Deletes the specified data.
        /// </summary>
        /// <remarks>
        /// <name>Delete</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Deletes the specified data.</summary>
        /// <returns>
        /// <para>(<see cref="Boolean"/>) True if the delete action was successful; otherwise, False.</para>
        /// </returns>
        public bool Delete(AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            // The lookup positions the file on the matching record before DeleteLast is called. A
            // miss returns false without calling it, and _btrStatus keeps the lookup's status.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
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
        /// Inserts the data contained in the given object.
        /// </summary>
        /// <remarks>
        /// <name>Insert</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method. Inserts the data contained in the given object.</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The resulting btrieve operation.</para>
        /// </returns>
        public BtrStatus Insert(ref AcNyEnty commonObject)
        {
            // Unlike the gets, a failed insert leaves commonObject's buffer untouched, so the
            // caller can retry with the same data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // On success the object takes back whatever the insert left in the file's record
                // buffer.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates the specified data into the database.  NOTE: This method will write to the database,
        /// but will supply no audit trail for either action.
        /// </summary>
        /// <remarks>
        /// <name>InsertOrUpdate</name><date>July 9, 2007</date>
        /// <summary>Inserts or updates the specified data into the database.</summary>
        /// <returns>
        /// <para>(<see cref="Boolean"/>) The result of the operation, in the form success or failure.</para>
        /// </returns>
        public bool InsertOrUpdate(AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            AcNyEnty recordOfInterest = new AcNyEnty();
            // Exists below replaces commonObject's buffer with the stored record on a hit and
            // clears it on a miss. The caller's data to be written is therefore taken into
            // recordOfInterest before the lookup runs.
            recordOfInterest.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the record the lookup has just positioned on, and writes the
                // caller's data over it.
                return (Update(ref recordOfInterest) == BtrStatus.Success);
            }
            else
            {
                // The insert happens only after a key lookup on keyNumber missed. A duplicate on
                // some other unique key can still make it fail; the status is then lost and only
                // false is returned.
                return (Insert(ref recordOfInterest) == BtrStatus.Success);
            }
        }

        /// <summary>
        /// Saves the current record, keeping a multiple-record lock on the current record.
        /// </summary>
        /// <remarks>
        /// <name>SaveAndLockMulti(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Updates the currently locked record and unlocks it.</summary>
        /// <returns>
        /// <para><para>[<c>BtrStatus</c>] The results of the operation.</para></para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public BtrStatus SaveAndLockMulti(AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            // On the insert path, the returned status is that of the lock call, not the insert. A
            // RecordLockedException may be thrown after the record has already been inserted.
            return Save(commonObject, keyNumber, BtrOpCode.Save_And_MultiLock);
        }

        /// <summary>
        /// Saves the current record, keeping a single lock on the current record.
        /// </summary>
        /// <remarks>
        /// <name>SaveAndLockSingle(1)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Updates the currently locked record and unlocks it.</summary>
        /// <returns>
        /// <para>[<c>BtrStatus</c>] The results of the operation.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public BtrStatus SaveAndLockSingle(AcNyEnty commonObject, Int16 keyNumber = 0)
        {
            // Same as SaveAndLockMulti but with a single-record lock. The update path never takes
            // a lock.
            return Save(commonObject, keyNumber, BtrOpCode.Save_And_SingleLock);
        }

        /// <summary>
        /// Updates the current record, without unlocking it.
        /// </summary>
        /// <remarks>
        /// <name>Update</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.  Updates the currently locked record and unlocks it.</summary>
        /// <returns>
        /// <para>[<c>BtrStatus</c>] The results of the operation.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        public BtrStatus Update(ref AcNyEnty commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update applies to the record the file is currently positioned on. The caller
            // must have read it, through a Get or a lock, on this instance beforehand.
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // On failure the caller's buffer is kept, so the same data can be written again.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates the currently locked record, if there is one.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">If the value of <paramref name="lockType"/> is anything but <see cref="BtrOpCode"/>.<c>{Save_And_SingleLock,
        /// Save_And_MultiLock, -1}</c>.</exception>
        /// <remarks>
        /// <name>Save(2)</name><date>Unknown</date><acronym>UNK</acronym>
        /// <summary>Method.</summary>
        /// <returns>
        /// <para>(<see cref="BtrStatus"/>) The resulting btrieve operation.</para>
        /// <para><i>N/A.</i></para>
        /// </returns>
        private BtrStatus Save(AcNyEnty commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means save without locking. Any other opcode is rejected before the
            // file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.Save_And_SingleLock && lockType != BtrOpCode.Save_And_MultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // The buffer is loaded before the update or insert branch is chosen, so both branches
            // write the caller's data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // First attempt to update an existing record...
            if (_btrStatus == BtrStatus.Success)
            {
                // The choice between update and insert comes from _btrStatus as left by the
                // previous operation on this instance, not from a fresh lookup. For example, after
                // a successful GetEqual this updates that record; after a failed one it inserts.
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Assume that we are currently at a valid location -- for adding new records.
                _btrStatus = _datFile.InsertRecord();

                // A lock is taken only after a successful insert. When the insert fails, its
                // status is returned and no lock is attempted.
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        // Finally, check for the type of locking to lock the new data-set.
                        case BtrOpCode.Save_And_SingleLock:
                            // The bool result is not used. The lock call overwrites _btrStatus,
                            // and that value is what Save returns.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.Save_And_MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the current record as part of a multiple-record lock group.
        /// </summary>
        /// <param name="commonObject">Our data object.</param>
        /// <param name="keyNumber">Our 0-based key number.</param>
        /// <remarks>
        /// <name>LockMultiRecord</name><date>06/25/2003</date>
        /// <summary>Method to lock the current record.</summary>
        /// <returns>
        /// <para>(<see cref="Boolean"/>) <c>True</c>, if the record is locked; otherwise, <c>False</c>.</para>
        /// </returns>
        /// </remarks>
        public bool LockMultiRecord(ref AcNyEnty commonObject, Int16 keyNumber)
        {
            // The key value used to find the record to lock comes from commonObject's buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // commonObject's buffer is replaced even when the lock fails, and it is not cleared.
            // After a failure it holds whatever the file's record buffer contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The "in use by another" case throws instead of returning false. A false return
            // therefore means some other failure, whose code is in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks the current record with a single-record lock.
        /// </summary>
        /// <remarks>
        /// <name>LockSingleRecord</name><date>06/25/2003</date>
        /// <summary>Method to lock the current record.</summary>
        /// <returns>
        /// <para>(<see cref="Boolean"/>) <c>True</c>, if the record is locked; otherwise, <c>False</c>.</para>
        /// </returns>
        /// </remarks>
        public bool LockSingleRecord(ref AcNyEnty commonObject, Int16 keyNumber)
        {
            // The key value used to find the record to lock comes from commonObject's buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // commonObject's buffer is replaced even when the lock fails, and it is not cleared.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The "in use by another" case throws instead of returning false. A false return
            // therefore means some other failure, whose code is in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }
    }
}
