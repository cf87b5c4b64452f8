using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    ///     Provides a data access layer component for performing Get, Insert, Update, Delete operations against the
    ///     Nms2a database.
    /// </summary>
    public class Nms2aDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        ///     Creates a new instance of the <see cref="Nms2aDALC" /> class.
        /// </summary>
        public Nms2aDALC()
        {
        }

        /// <summary>
        ///     Creates a new instance of the <see cref="Nms2aDALC" /> class and attempts to open the specified database.
        /// </summary>
        /// <param name="datFileName">
        ///     <para>The name of the file to open.</para>
        /// </param>
        /// <param name="userId">
        ///     <para>The UserId to use when logging database transactions.</para>
        ///     <para>If not specified, then an empty all-space string will be used.</para>
        /// </param>
        /// <param name="enableTimestamp">
        ///     <para>Indicates whether database transactions are to be logged.</para>
        ///     <para>If not specified, then the database transactions will be logged.</para>
        /// </param>
        /// <param name="accessMode">Defines the sharing mode for the file.</param>
        /// <param name="cacheTimeout">How long, in seconds, to keep the file in the Open File Cache.</param>
        /// <param name="systemId">
        ///     <para>
        ///         The System ID of the ZalveroIII system preforming the database operations.  This value should be in the
        ///         format of IP address (excluding periods).
        ///     </para>
        ///     <para>If not specified, the an empty all-space string will be used.</para>
        /// </param>
        /// <exception cref="FileNotFoundException">
        ///     The file specified within parameter <paramref name="datFileName"/> cannot be found.
        /// </exception>
        /// <exception cref="IOException">
        ///     The file cannot be open due to specified access mode or other reasons.
        /// </exception>
        public Nms2aDALC(
            string       datFileName,
            string       userId          = " ",
            bool         enableTimestamp = true,
            BtrFileMode  accessMode      = BtrFileMode.Normal,
            int          cacheTimeout    = -1,
            string       systemId        = " "
        )
        {
            // The constructor takes userId second, but OpenFile takes it fifth, so the arguments
            // here follow OpenFile's order rather than the constructor's. The call leaves its
            // outcome in _btrStatus, and the switch below reads that field instead of a return
            // value.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only FileNotFound gets its own exception type. Every other non-success status
            // becomes an IOException that includes the status, so the constructor never returns an
            // instance without an open file.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                {
                    //open the file successfully; no exception to be thrown.
                    break;
                }

                case BtrStatus.FileNotFound:
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }

                default:
                {
                    //raise a General IO error.
                    throw new IOException(
                        "Unable to open file '" + datFileName + "'.  " +
                        "LastStatus = '" + _btrStatus + "'"
                    );
                }
            }
        }

        #endregion

        #region OpenFile

        /// <summary>
        ///     Opens the Nms2a file.
        /// </summary>
        /// <param name="datFileName">
        ///     <para>The name of the file to open.</para>
        /// </param>
        /// <param name="userId">
        ///     <para>The UserId to use when logging database transactions.</para>
        ///     <para>If not specified, then an empty all-space string will be used.</para>
        /// </param>
        /// <param name="enableTimestamp">
        ///     <para>Indicates whether database transactions are to be logged.</para>
        ///     <para>If not specified, then the database transactions will be logged.</para>
        /// </param>
        /// <param name="accessMode">Defines the sharing mode for the file.</param>
        /// <param name="cacheTimeout">How long, in seconds, to keep the file in the Open File Cache.</param>
        /// <param name="systemId">
        ///     <para>
        ///         The System ID of the ZalveroIII system preforming the database operations.  This value should be in the
        ///         format of IP address (excluding periods).
        ///     </para>
        ///     <para>If not specified, the an empty all-space string will be used.</para>
        /// </param>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus OpenFile(
            string       datFileName,
            BtrFileMode  accessMode      = BtrFileMode.Normal,
            int          cacheTimeout    = -1,
            bool         enableTimestamp = true,
            string       userId          = " ",
            string       systemId        = " "
        )
        {
            // These values are passed straight to the base OpenFile and are not used anywhere else
            // in this class. The sizes and the offsets are numbered 0 to 3 so they match by index,
            // and slot 3 of each is set to -1.
            const short keyBufferSize0 = 70;
            const short keyBufferSize1 = 78;
            const short keyBufferSize2 = 82;
            const short keyBufferSize3 = -1;

            const short segmentOffset0 = 51;
            const short segmentOffset1 = 59;
            const short segmentOffset2 = 63;
            const short segmentOffset3 = -1;

            // The outcome is stored in _btrStatus as well as returned, because the constructor
            // reads _btrStatus after calling this method. The base overload receives these values
            // by position: the four sizes first, then the four offsets, each in index order.
            // Swapping any two arguments would still compile but would pass different values per
            // slot.
            _btrStatus = OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                keyBufferSize0,
                keyBufferSize1,
                keyBufferSize2,
                keyBufferSize3,
                segmentOffset0,
                segmentOffset1,
                segmentOffset2,
                segmentOffset3
            );

            return _btrStatus;
        }

        #endregion

        #region Exists

        /// <summary>
        ///     Checks if a record with matching key segments exists in the Nms2a database.
        /// </summary>
        /// <param name="commonObject">
        ///     The key segments to check against.
        ///     <para>
        ///         Upon returning, this parameter will contain the record data for the first match; or will be cleared if no
        ///         match is found.
        ///     </para>
        /// </param>
        /// <param name="keyNumber">Btrieve key number specifier.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <para><paramref name="keyNumber" /> must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </exception>
        /// <returns>
        ///     <para><c>true</c> if at least one record was found with matching key segments; otherwise, <c>false</c>.</para>
        /// </returns>
        public bool Exists(ref Nms2a commonObject, short keyNumber = 0)
        {
            // Exists is Get under another name. It shares the ref side effect on commonObject and
            // moves the file position to the match.
            return Get(ref commonObject, keyNumber);
        }

        #endregion

        #region Get

        /// <summary>
        ///     Gets the first record whose key segments match the key segments specified in the argument
        ///     <paramref name="commonObject">commonObject</paramref>.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="Nms2a" /> object containing the key segments to be matched.
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data of the matched record; or
        ///         will be cleared if no match was found.
        ///     </para>
        /// </param>
        /// <param name="keyNumber">Btrieve key number specifier.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <para><paramref name="keyNumber" /> must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </exception>
        /// <returns>
        ///     <para><c>true</c> if at least one record was found with matching key segments; otherwise, <c>false</c>.</para>
        /// </returns>
        public bool Get(ref Nms2a commonObject, short keyNumber = 0)
        {
            // Any non-success status, including end of file or a lock conflict, returns false.
            // Callers that need to tell these apart should use GetEqual instead.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        #endregion

        #region GetEqual

        /// <summary>
        ///     Gets the first record whose key segments match the key segments specified in the argument
        ///     <paramref name="commonObject">commonObject</paramref>.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="Nms2a" /> object containing the key segments to be matched.
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data of the matched record; or
        ///         will be cleared if no match was found.
        ///     </para>
        /// </param>
        /// <param name="keyNumber">Btrieve key number specifier.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <para><paramref name="keyNumber" /> must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </exception>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus GetEqual(ref Nms2a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region GetFirst

        /// <summary>
        ///     Gets the first record in the Nms2a database.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="Nms2a" /> object containing the first record of the Nms2a database.
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data of the matched record; or
        ///         will be cleared if no records exist in the Nms2a database.
        ///     </para>
        /// </param>
        /// <param name="keyNumber">Btrieve key number specifier.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <para><paramref name="keyNumber" /> must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </exception>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus GetFirst(ref Nms2a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        #endregion

        #region GetGreater

        /// <summary>
        ///     Gets the next record whose key value is greater than the value in the Nms2a <paramref name="commonObject" />
        ///     parameter.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="Nms2a" /> object containing the first record of the Nms2a database.
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data of the matched record; or
        ///         will be cleared if no records exist in the Nms2a database.
        ///     </para>
        /// </param>
        /// <param name="keyNumber">Btrieve key number specifier.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <para><paramref name="keyNumber" /> must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </exception>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus GetGreater(ref Nms2a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        #endregion

        #region GetGreaterOrEqual

        /// <summary>
        ///     Gets the next record whose key value is equal to, or greater than, the value in the Nms2a
        ///     <paramref name="commonObject" /> parameter.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="Nms2a" /> object containing the first record of the Nms2a database.
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data of the matched record; or
        ///         will be cleared if no records exist in the Nms2a database.
        ///     </para>
        /// </param>
        /// <param name="keyNumber">Btrieve key number specifier.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <para><paramref name="keyNumber" /> must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </exception>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref Nms2a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region GetLast

        /// <summary>
        ///     Gets the last record in the Nms2a database.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="Nms2a" /> object containing the last record of the Nms2a database.
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data of the matched record; or
        ///         will be cleared if no records exist in the Nms2a database.
        ///     </para>
        /// </param>
        /// <param name="keyNumber">Btrieve key number specifier.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <para><paramref name="keyNumber" /> must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </exception>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus GetLast(ref Nms2a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        #endregion

        #region GetLess

        /// <summary>
        ///     Gets the next record whose key value is less than the value in the Nms2a <paramref name="commonObject" />
        ///     parameter.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="Nms2a" /> object containing the first record of the Nms2a database.
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data of the matched record; or
        ///         will be cleared if no records exist in the Nms2a database.
        ///     </para>
        /// </param>
        /// <param name="keyNumber">Btrieve key number specifier.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <para><paramref name="keyNumber" /> must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </exception>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus GetLess(ref Nms2a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        #endregion

        #region GetLessOrEqual

        /// <summary>
        ///     Gets the next record whose key value is equal to, or less than, the value in the Nms2a
        ///     <paramref name="commonObject" /> parameter.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="Nms2a" /> object containing the first record of the Nms2a database.
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data of the matched record; or
        ///         will be cleared if no records exist in the Nms2a database.
        ///     </para>
        /// </param>
        /// <param name="keyNumber">Btrieve key number specifier.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <para><paramref name="keyNumber" /> must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </exception>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus GetLessOrEqual(ref Nms2a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region GetList

        /// <summary>
        ///     Gets a List&lt;Nms2a&gt; containing the Nms2a records in the database.  The parameter
        ///     <paramref name="commonObject" /> can be used as the MATCH criteria for the resulting data.
        ///     <para>
        ///         <see cref="Nms2a" />
        ///     </para>
        /// </summary>
        /// <param name="commonObject">
        ///     <para>
        ///         The <see cref="Nms2a" /> object that will be used as the MATCH criteria for the resulting
        ///         <see cref="List{Nms2a}" />.
        ///     </para>
        ///     <para>The list of records will also be ordered by the key for this object.</para>
        ///     <para>
        ///         This parameter is only used IF <paramref name="keyNumber" /> is greater than or equal to zero(0);
        ///         otherwise, it's value is ignored.
        ///     </para>
        /// </param>
        /// <param name="keyNumber">
        ///     The Btrieve key number used specifier.
        ///     <para>
        ///         If keyNumber is less than zero(0) an <see cref="ArgumentOutOfRangeException" /> will be thrown; unless,
        ///         keyNumber is equal to negative one(-1).
        ///     </para>
        ///     <para>
        ///         If keyNumber is equal to -1, then the resulting list will contain all records in the database and the
        ///         parameter <paramref name="commonObject" /> will be ignored.
        ///     </para>
        /// </param>
        /// <returns>The List&lt;Nms2a&gt; that was retrieved.</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <para><paramref name="keyNumber" /> must be greater than or equal to -1</para>
        ///     <para>Exception condition.</para>
        /// </exception>
        /// <exception cref="ArgumentNullException">
        ///     <para><paramref name="commonObject" /> cannot be null</para>
        ///     <para>Exception condition.</para>
        /// </exception>
        public List< Nms2a > GetList(Nms2a commonObject, short keyNumber)
        {
            // Every negative value except -1 is rejected here. Key numbers 2 and above pass this
            // check but reach the default case, which throws only after a record has been read. If
            // no record is found at or after the key, those key numbers return an empty list
            // instead.
            if (keyNumber < 0 && keyNumber != -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var list = new List< Nms2a >();

            bool isMatch = true;

            //Setup the Btrieve record buffer
            //--------------------------------------
            if (keyNumber == -1)
            {
                // With -1, the list follows key 0 order from the first record, and commonObject is
                // never read. This is why a null commonObject is accepted only on this path.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // On the keyed path, commonObject supplies the key segments and is compared
                // against each record, so it must not be null.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                //Assign the key segment to the directory's buffer
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // Positioning starts at the first key value that is equal to or greater than the
                // caller's segments. The loop then reads forward in key order and stops at the
                // first record that fails a checked segment.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            //--------------------------------------

            while (_btrStatus == BtrStatus.Success && isMatch)
            {
                // This object is a copy of the current buffer used only for comparison. It is
                // disposed at the end of each pass. The entry added to the list comes from
                // GetRecordData, not from this object.
                using (var dataObject = new Nms2a())
                {
                    dataObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                        {
                            list.Add(GetRecordData());

                            break;
                        }

                        // SSN must always match. The second and third segments are compared only
                        // when the caller's value is non-blank after trimming, so a blank segment
                        // acts as a wildcard. All comparisons ignore surrounding spaces and letter
                        // case. For example, a stored SSN padded with trailing spaces matches the
                        // same SSN without padding, and a blank Seq accepts every sequence under
                        // that SSN and mark.
                        case 0: //SSN+CAR_MARK_TATTOO_MO+SEQ
                        {
                            //Match the first key segment
                            if (dataObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                //Check for second segment
                                if (dataObject.SCar_MArk_TAttoo_MO.Trim().ToUpper() != commonObject.SCar_MArk_TAttoo_MO.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SCar_MArk_TAttoo_MO.Trim()))
                                {
                                    isMatch = false;

                                    // This break leaves the switch, not the while loop. GetNext
                                    // still runs once more below, and only then does isMatch =
                                    // false end the loop. The record read by that extra call is
                                    // discarded.
                                    break;
                                }

                                //Check for third segment
                                if (dataObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    isMatch = false;

                                    break;
                                }

                                list.Add(GetRecordData());

                                break;
                            }

                            //not a match
                            isMatch = false;

                            break;
                        }

                        // Key 1 matches on SCar_MArk_TAttoo_MO and then on Code. A blank Code
                        // accepts any code. A mark that does not match ends the loop.
                        case 1:
                        {
                            if (dataObject.SCar_MArk_TAttoo_MO.Trim().ToUpper() == commonObject.SCar_MArk_TAttoo_MO.Trim().ToUpper())
                            {
                                //Check for second segment
                                if (dataObject.Code.Trim().ToUpper() != commonObject.Code.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Code.Trim()))
                                {
                                    isMatch = false;

                                    break;
                                }

                                list.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        }

                        default:
                        {
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                        }
                    }
                }

                //Get the next database record
                if (keyNumber == -1)
                {
                    // The next record must be read on the same key number used for positioning, or
                    // the order of records and the segment checks would no longer agree. For -1
                    // that key is key 0, to match the GetFirst(0) above.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            } //end while

            return list;
        }

        #endregion

        #region GetNext

        /// <summary>
        ///     Gets the next record, according to the criteria set by a preceding GetEqual, GetFirst,
        ///     GetGreater, GetGreaterOrEqual, GetLast, GetLess, or GetLessOrEqual call.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="Nms2a" /> object containing the next Nms2a record, depending on the preceeding
        ///     Btrieve GetXXX operation.
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data; or will be cleared if the
        ///         end of file has been reached.
        ///     </para>
        /// </param>
        /// <param name="keyNumber">Btrieve key number specifier.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <para><paramref name="keyNumber" /> must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </exception>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus GetNext(ref Nms2a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        #endregion

        #region GetPrevious

        /// <summary>
        ///     Gets the previous record, according to the criteria set by a preceding GetEqual, GetFirst,
        ///     GetGreater, GetGreaterOrEqual, GetLast, GetLess, or GetLessOrEqual call.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="Nms2a" /> object containing the preceeding the Nms2a record, depending on the
        ///     preceeding Btrieve GetXXX operation.
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data; or will be cleared if the
        ///         beginning of file has been reached.
        ///     </para>
        /// </param>
        /// <param name="keyNumber">Btrieve key number specifier.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <para><paramref name="keyNumber" /> must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </exception>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus GetPrevious(ref Nms2a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        #endregion

        #region GoToBookMark

        /// <summary>
        ///     Resets the database record buffer to the last record read.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="Nms2a" /> object to reset to the bookmarked position.
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data of the bookmarked record;
        ///         or cleared if the bookmark was unset.
        ///     </para>
        /// </param>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus GoToBookMark(ref Nms2a commonObject)
        {
            // When no bookmark is set, the engine is not called and commonObject is left exactly
            // as it was passed in. Only the BookmarkUnset status tells the caller that nothing was
            // read.
            if (_datFile.BookmarkIsSet)
            {
                // The read uses the key that was stored with the bookmark, so later GetNext and
                // GetPrevious calls should use that same key.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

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

            _btrStatus = BtrStatus.BookmarkUnset;

            return _btrStatus;
        }

        #endregion

        #region StepXXX

        /// <summary>
        ///     Gets the first record in the physical database.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="Nms2a" /> object containing first record in the Nms2a database.
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data of the record; or will
        ///         be cleared if no records exist in the Nms2a database.
        ///     </para>
        /// </param>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus StepFirst(ref Nms2a commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        ///     Gets the last record in the physical database.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="Nms2a" /> object containing last record in the Nms2a database.
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data of the record; or will
        ///         be cleared if no records exist in the Nms2a database.
        ///     </para>
        /// </param>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus StepLast(ref Nms2a commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        ///     Gets the next record in the physical database.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="Nms2a" /> object containing next record in the Nms2a database.
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data of the record; or will
        ///         be cleared if the end of the file has been reached.
        ///     </para>
        /// </param>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus StepNext(ref Nms2a commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        ///     Gets the previous record in the physical database.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="Nms2a" /> object containing previous record in the Nms2a database.
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data of the record; or will
        ///         be cleared if the beginning of the file has been reached.
        ///     </para>
        /// </param>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus StepPrevious(ref Nms2a commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #region GetRecordData

        /// <summary>
        ///     Gets a <see cref="Nms2a" /> instance from the current record buffer
        /// </summary>
        /// <returns>The <see cref="Nms2a" /> instance.</returns>
        private Nms2a GetRecordData()
        {
            // The buffer copy is taken from the current record. It must be called while the file
            // is still positioned on the record being listed.
            var commonObject = new Nms2a();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return commonObject;
        }

        #endregion

        #region Executes Btrieve operations

        /// <summary>
        ///     Executes the Btrieve operation specified by parameter <paramref name="operation" />.
        /// </summary>
        /// <param name="operation">
        ///     One of the <see cref="BtrOpCode" /> operation codes.
        ///     <para>Supported operation codes are:</para>
        ///     <list type="bullet">
        ///         <item>
        ///             <term><see cref="BtrOpCode.GetEqual" /></term>
        ///         </item>
        ///         <item>
        ///             <term><see cref="BtrOpCode.GetFirst" /></term>
        ///         </item>
        ///         <item>
        ///             <term><see cref="BtrOpCode.GetGreater" /></term>
        ///         </item>
        ///         <item>
        ///             <term><see cref="BtrOpCode.GetGreaterOrEqual" /></term>
        ///         </item>
        ///         <item>
        ///             <term><see cref="BtrOpCode.GetLast" /></term>
        ///         </item>
        ///         <item>
        ///             <term><see cref="BtrOpCode.GetLess" /></term>
        ///         </item>
        ///         <item>
        ///             <term><see cref="BtrOpCode.GetLessOrEqual" /></term>
        ///         </item>
        ///         <item>
        ///             <term><see cref="BtrOpCode.GetNext" /></term>
        ///         </item>
        ///         <item>
        ///             <term><see cref="BtrOpCode.GetPrevious" /></term>
        ///         </item>
        ///         <item>
        ///             <term><see cref="BtrOpCode.StepFirst" /></term>
        ///         </item>
        ///         <item>
        ///             <term><see cref="BtrOpCode.StepLast" /></term>
        ///         </item>
        ///         <item>
        ///             <term><see cref="BtrOpCode.StepNext" /></term>
        ///         </item>
        ///         <item>
        ///             <term><see cref="BtrOpCode.StepPrevious" /></term>
        ///         </item>
        ///     </list>
        /// </param>
        /// <param name="commonObject">
        ///     <para>The <see cref="Nms2a" /> object that contains the search criteria to be used.</para>
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the record data of the matched record; or
        ///         will be cleared if no match was found.
        ///     </para>
        /// </param>
        /// <param name="keyNumber">
        ///     <para>Btrieve key number specifier.</para>
        ///     <para>Must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </param>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Nms2a commonObject, short keyNumber = 0)
        {
            //Setup the Btrieve record buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The caller's data was just loaded into the record buffer, and the key-based Get
            // operations take their key segments from it. Only the thirteen listed opcodes are
            // handled. For any other opcode no engine call runs, and _btrStatus keeps the status
            // of the earlier operation.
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
                    // GetNext and GetPrevious continue from the position and key path set by the
                    // last Get on this file. They need the same keyNumber as that earlier call.
                    _btrStatus = _datFile.GetNext(keyNumber);

                    break;
                }

                case BtrOpCode.GetPrevious:
                {
                    _btrStatus = _datFile.GetPrevious(keyNumber);

                    break;
                }

                // The Step operations ignore keyNumber and move in physical file order rather than
                // key order.
                case BtrOpCode.StepFirst:
                {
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

            // On success the caller's object receives the record that was read. On any other
            // status it is cleared, so the search values it held are lost and must be set again
            // before retrying.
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

        #region Delete

        /// <summary>
        ///     Deletes any records from the Nms2a database whose key value is equal to the key value in the Nms2a
        ///     <paramref name="commonObject" /> parameter.
        /// </summary>
        /// <param name="commonObject">
        ///     <para>The <see cref="Nms2a" /> object that contains the key criteria for deleting matching records.</para>
        /// </param>
        /// <param name="keyNumber">
        ///     <para>Btrieve key number specifier.</para>
        ///     <para>Must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </param>
        /// <returns>
        ///     <c>true</c> if at least one record was deleted; otherwise returns <c>false</c>.
        /// </returns>
        public bool Delete(Nms2a commonObject, short keyNumber = 0)
        {
            // Exists sends commonObject by ref, so the caller's object may be overwritten with the
            // matching record or cleared. A successful match leaves the file positioned on that
            // record before DeleteLast is called.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Insert

        /// <summary>
        ///     Inserts the specified <paramref name="commonObject" /> into the database as a new record.
        /// </summary>
        /// <param name="commonObject">
        ///     <para>The record to be inserted; containing the field data to be inserted.</para>
        ///     <para>
        ///         Upon returning, <paramref name="commonObject" /> will contain the current record in the Nms2a
        ///         database.
        ///     </para>
        /// </param>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus Insert(ref Nms2a commonObject)
        {
            //Assign the record data to the buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // If the insert fails, commonObject is left as the caller passed it. Unlike the Get
            // operations, it is not cleared.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                // After a successful insert, the caller's object takes the buffer as the engine
                // left it.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region InsertOrUpdate

        /// <summary>
        ///     <para>
        ///         This function essentially checks if  a record with a matching key value already exists in the database.
        ///     </para>
        ///     <para>
        ///         If such a record DOES exists, then it is updated with the data contained in <paramref name="commonObject" />
        ///         parameter;
        ///     </para>
        ///     <para>
        ///         otherwise, the data within <paramref name="commonObject" /> is inserted into the database as a new record.
        ///     </para>
        /// </summary>
        /// <param name="commonObject">
        ///     <para>The <see cref="Nms2a" /> object that contains the Nms2a record information.</para>
        /// </param>
        /// <param name="keyNumber">
        ///     <para>Btrieve key number specifier.</para>
        ///     <para>Must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </param>
        /// <returns>
        ///     <c>true</c> if the record was inserted or updated; otherwise, <c>false</c>.
        /// </returns>
        public bool InsertOrUpdate(Nms2a commonObject, short keyNumber = 0)
        {
            // Exists takes commonObject by ref and overwrites its buffer with the stored record,
            // or clears it when there is no match. The caller's data is copied into a separate
            // object before that call, so the values written by Update or Insert are the caller's
            // and not the ones read back.
            var tempCommonObject = new Nms2a();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            //check if the record exists
            if (Exists(ref commonObject, keyNumber))
            {
                // The match found by Exists leaves the file positioned on the existing record.
                // Update then rewrites that current record rather than searching again, so no
                // other file operation may run between these two calls.
                return (Update(ref tempCommonObject) == BtrStatus.Success);
            }

            return (Insert(ref tempCommonObject) == BtrStatus.Success);
        }

        #endregion

        #region SaveAndLockXXX

        /// <summary>
        ///     <para>
        ///         Saves the specified record into the Nms2a database.  If a matching key value, for the specified
        ///         <paramref name="commonObject" />, already exists; then it is updated; otherwise, it is inserted as a new record in
        ///         the database.
        ///     </para>
        ///     <para>
        ///         This method will also lock attempt to lock the record.  If the lock cannot be obtained; a
        ///         <see cref="RecordLockedException" /> will be thrown.
        ///     </para>
        ///     <para>
        ///         This method will also lock the file preventing other clients from locking the file until the locks
        ///         currently held have been released.
        ///     </para>
        /// </summary>
        /// <param name="commonObject">
        ///     <para>The <see cref="Nms2a" /> object that contains the Nms2a record information.</para>
        /// </param>
        /// <param name="keyNumber">
        ///     <para>Btrieve key number specifier.</para>
        ///     <para>Must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </param>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus SaveAndLockMulti (Nms2a commonObject, short keyNumber = 0)
        {
            // Locks are taken only when Save inserts a new record.
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockMulti);
        }

        /// <summary>
        ///     <para>
        ///         Saves the specified record into the Nms2a database.  If a matching key value, for the specified
        ///         <paramref name="commonObject" />, already exists; then it is updated; otherwise, it is inserted as a new record in
        ///         the database.
        ///     </para>
        ///     <para>
        ///         This method will also lock attempt to lock the record.  If the lock cannot be obtained; a
        ///         <see cref="RecordLockedException" /> will be thrown.
        ///     </para>
        /// </summary>
        /// <param name="commonObject">
        ///     <para>The <see cref="Nms2a" /> object that contains the Nms2a record information.</para>
        /// </param>
        /// <param name="keyNumber">
        ///     <para>Btrieve key number specifier.</para>
        ///     <para>Must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </param>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus SaveAndLockSingle(Nms2a commonObject, short keyNumber = 0)
        {
            // Locks are taken only when Save inserts a new record.
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockSingle);
        }

        #endregion

        #region Update

        /// <summary>
        ///     Updates the specified record into the Nms2a database; the record fields are overwritten with the values
        ///     contained in <paramref name="commonObject" />.
        /// </summary>
        /// <param name="commonObject">
        ///     <para>The <see cref="Nms2a" /> object that contains the Nms2a record information.</para>
        /// </param>
        /// <returns>
        ///     The specific <see cref="BtrStatus" /> returned by the Btrieve operation.
        /// </returns>
        public BtrStatus Update(ref Nms2a commonObject)
        {
            //Assign the record data to the buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update rewrites the record at the current file position. A Get or Exists on the
            // target record must have run just before this call on the same instance.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                // On failure, commonObject keeps the caller's values. It is not cleared.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region Save

        /// <summary>
        ///     <para>
        ///         Saves the specified record into the Nms2a database.  If a matching key value, for the specified
        ///         <paramref name="commonObject" />, already exists; then it is updated; otherwise, it is inserted as a new record in
        ///         the database.
        ///     </para>
        ///     <para>
        ///         This method will optionally attempt to lock the record based on the <paramref name="lockType"/> criteria.  If
        ///         the lock cannot be obtained; a <see cref="RecordLockedException" /> will be thrown.
        ///     </para>
        /// </summary>
        /// <param name="commonObject">
        ///     <para>The <see cref="Nms2a" /> object that contains the Nms2a record information.</para>
        /// </param>
        /// <param name="keyNumber">
        ///     <para>Btrieve key number specifier.</para>
        ///     <para>Must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </param>
        /// <param name="lockType">
        ///     <para>
        ///         Must be one of the following integer values representing the
        ///         appropriate locking method to be used when inserting or updating records in the datafile.
        ///     </para>
        ///     <para>One of the following Btrieve locking method constants from the <see cref="BtrOpCode" /> enumeration.</para>
        ///     <list type="bullet">
        ///         <item>
        ///             <term><see cref="BtrOpCode.Normal"/></term>
        ///         </item>
        ///         <item>
        ///             <term><see cref="BtrOpCode.SaveAndLockSingle"/></term>
        ///         </item>
        ///         <item>
        ///             <term><see cref="BtrOpCode.SaveAndLockMulti"/></term>
        ///         </item>
        ///     </list>
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <para><paramref name="lockType" /> is not a valid value for a lock data sharing method.</para>
        ///     <para>Exception condition.</para>
        /// </exception>
        private BtrStatus Save(Nms2a commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Normal)
        {
            // Only Normal, SaveAndLockSingle and SaveAndLockMulti are accepted. The check runs
            // before the record buffer is touched, so a bad lockType leaves the file buffer and
            // _btrStatus unchanged.
            if (lockType != BtrOpCode.Normal && lockType != BtrOpCode.SaveAndLockSingle && lockType != BtrOpCode.SaveAndLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            //Assign the record data to the buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This branch tests whatever status the last operation on this instance left in
            // _btrStatus. Nothing in this method looks the key up first. A caller that wants the
            // update path must therefore end its previous operation on the record to be replaced
            // with Success.
            if (_btrStatus == BtrStatus.Success)
            {
                //Key value exists; so we have to update the record
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                //Attempt to insert the record
                _btrStatus = _datFile.InsertRecord();

                // Locking is attempted only after a successful insert. The update path returns
                // without taking any lock. If the lock then throws RecordLockedException, the
                // insert has already been made and is not undone.
                if (_btrStatus == BtrStatus.Success)
                {
                    //Got here; so we inserted the record
                    //Now lock the data using the desired locking method

                    switch (lockType)
                    {
                        case BtrOpCode.SaveAndLockSingle:
                        {
                            // The caller's object still holds the inserted data, which lets the
                            // lock call find the record.
                            LockSingleRecord(ref commonObject, keyNumber);

                            break;
                        }

                        case BtrOpCode.SaveAndLockMulti:
                        {
                            LockMultiRecord(ref commonObject, keyNumber);

                            break;
                        }
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region LockMultiRecord

        /// <summary>
        ///     Locks the specified record using Multi record locking mode.
        /// </summary>
        /// <param name="commonObject">
        ///     <para>The <see cref="Nms2a" /> object that contains matching Nms2a record information.</para>
        /// </param>
        /// <param name="keyNumber">
        ///     <para>Btrieve key number specifier.</para>
        ///     <para>Must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </param>
        /// <exception cref="RecordLockedException">
        ///     A lock could not be obtained; because the record was locked by another client.
        ///     <para>Exception condition.</para>
        /// </exception>
        /// <returns>
        ///     <c>true</c> if the lock was successful; otherwise, <c>false</c>.
        /// </returns>
        public bool LockMultiRecord(ref Nms2a commonObject, short keyNumber)
        {
            //Assign the record data to the buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The record buffer is copied back to commonObject whatever the status is, before the
            // lock check. So commonObject already reflects the engine's buffer when
            // RecordLockedException is thrown.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked reports true, the method throws instead of returning false. A
            // false return therefore means some other non-success status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        #endregion

        #region LockSingleRecord

        /// <summary>
        ///     Locks the specified record using Single record sharing mode.
        /// </summary>
        /// <param name="commonObject">
        ///     <para>The <see cref="Nms2a" /> object that contains matching Nms2a record information.</para>
        /// </param>
        /// <param name="keyNumber">
        ///     <para>Btrieve key number specifier.</para>
        ///     <para>Must be greater than or equal to zero(0); or, exactly equal to -1</para>
        /// </param>
        /// <exception cref="RecordLockedException">
        ///     A lock could not be obtained; because the record was locked by another client.
        ///     <para>Exception condition.</para>
        /// </exception>
        /// <returns>
        ///     <c>true</c> if the lock was successful; otherwise, <c>false</c>.
        /// </returns>
        public bool LockSingleRecord(ref Nms2a commonObject, short keyNumber)
        {
            //Assign the record data to the buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Works the same way as LockMultiRecord. Only the engine lock call is different.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked reports true, the method throws instead of returning false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        #endregion
    }
}
