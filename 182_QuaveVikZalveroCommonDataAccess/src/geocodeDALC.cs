using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Database Access class for <see cref="geocode"/>.
    /// </summary>
    public class geocodeDALC : _BaseDALC
    {
        /// <summary>
        /// Constructor for the class.
        /// </summary>
        public geocodeDALC() { }

        /// <summary>
        /// Provides a way to Open a DAT file, checking the LastStatus and throwing an exception if it doesn't open.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="userId">Id to track which user/machine created/modified the record.</param>
        /// <param name="enableTimestamp">Whether or not to track when the record was created/modified.</param>
        public geocodeDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile leaves its status in _btrStatus, so a newly opened instance starts with
            // Success as its last status. A Save called straight after construction therefore
            // takes the update branch.
            if (this._btrStatus != BtrStatus.Success)
            {
                if (this._btrStatus == BtrStatus.FileNotFound)
                {
                    // A missing file gets its own exception type carrying the file name, so
                    // callers can tell it apart from other open failures. Those raise IOException
                    // with the status text.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
                }
            }
        }

        /// <summary>
        /// Opens a record set file.
        /// </summary>
        /// <param name="datFileName">Name of the file to open.</param>
        /// <param name="accessMode">Access mode in which to open the file.</param>
        /// <param name="cacheTimeout">Determines when the record will be refreshed. A -1 means it will always refresh.</param>
        /// <param name="enableTimestamp">Whether or not to include timestamp information.</param>
        /// <param name="userId">Id indicating who/what created the record.</param>
        /// <param name="systemId">Id indicating what system created the record.</param>
        /// <returns>Last-Status of the Open operation.</returns>
        public BtrStatus OpenFile
        (
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " "
        )
        {
            // The eight trailing -1 arguments go to the base overload unchanged; this overload
            // gives callers no way to set them.
            _btrStatus = OpenFile(
                                    datFileName,
                                    accessMode,
                                    cacheTimeout,
                                    enableTimestamp,
                                    userId,
                                    systemId,
                                    -1,
                                    -1,
                                    -1,
                                    -1,
                                    -1,
                                    -1,
                                    -1,
                                    -1);
            return _btrStatus;
        }

        /// <summary>
        /// Checks to see if a record exists in the database, based on the key. If the GetEqual fails, returns false.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>Whether or not the record exists.</returns>
        public bool Exists(ref geocode commonObject, short keyNumber = 0)
        {
            // Exists is a full read. On success commonObject holds the stored record and the file
            // is positioned on it, and on failure the object is cleared. Any status other than
            // Success yields false, not only a missing record.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Checks to see if a record exists in the database, based on the key. If the GetEqual fails, returns false.
        /// Same as Exists, but provides a more appropriate name when used in GetEqual because the record is retrieved even if there is a value mismatch.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        public bool Get(ref geocode commonObject, short keyNumber = 0)
        {
            // Any non-success status maps to false, so a locked or unreadable record looks the
            // same as a missing one.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// The GetEqual operation retrieves the first occurrence of the value specified, based on the key. A GetEqual is akin to an exact match.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetEqual(ref geocode commonObject, short keyNumber = 0)
        {
            // The status stored here is also the one Save consults when deciding between update
            // and insert.
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// The GetFirst operation locates the first record within a file according to the key order supplied in the key number parameter.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetFirst(ref geocode commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Akin to GetNext, the GetGreater operation retrieves the next record with a key value that is greater than the key specified.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetGreater(ref geocode commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThan, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// The getGreaterOrEqual retrieves the next record with a key value that is greater than or equal to the key specified.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetGreaterOrEqual(ref geocode commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// The GetLast operation locates the alphanumerically last record within a file according to the key order supplied in the key number parameter.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetLast(ref geocode commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Akin to GetPrevious, retrieves the previous record in the file.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetLess(ref geocode commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLessThan, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the previous record, if the value of the key matches the one from the specified key number.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetLessOrEqual(ref geocode commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }


        /// <summary>
        /// Provides a collection of <see cref="geocode"/> objects that match the search criteria provided.
        /// </summary>
        /// <param name="commonObject">The object to use as the search criteria.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>Collection of <see cref="geocode"/> objects.</returns>
        public List<geocode> GetList(geocode commonObject, short keyNumber)
        {
            // -1 means every record, walked in key 0 order with no filtering. Any lower value is
            // rejected here, and a null commonObject is accepted only with -1.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<geocode> result = new List<geocode>();
            bool recordMatches = true;

            // On the -1 path commonObject is never read, neither here nor in the -1 case below.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The scan starts at the first record whose key is at or above the values in the
                // caller's buffer. Records before that point are never read.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends at the end of the file, on any failed read, or at the first record
            // that fails the test for its key. Records are never skipped one at a time, so the
            // scan relies on records with equal key values lying next to each other in key order.
            while (_btrStatus == BtrStatus.Success && recordMatches)
            {
                using (geocode tempClass = new geocode())
                {
                    // tempClass decodes the current record only for the tests below, and it is
                    // disposed when the using block ends.
                    tempClass.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: // Get all records, regardless of key value
                            result.Add(GetRecordData());
                            break;
                        case 0: // K(0) LocationText - Dup
                            // Comparisons ignore case and surrounding spaces. A stored "Main St "
                            // equals a search value of "MAIN ST".
                            if (tempClass.LocationText.Trim().ToUpper() == commonObject.LocationText.Trim().ToUpper())
                            {
                                result.Add(GetRecordData());
                            }
                            else
                            {
                                recordMatches = false;
                            }

                            break;
                        case 1: // K(1) Latitude - Dup
                            // Only Latitude is compared. Every following record with the same
                            // value is returned.
                            if (tempClass.Latitude.Trim().ToUpper() == commonObject.Latitude.Trim().ToUpper())
                            {
                                result.Add(GetRecordData());
                            }
                            else
                            {
                                recordMatches = false;
                            }

                            break;
                        case 2: // K(2) Longitude - Dup
                            if (tempClass.Longitude.Trim().ToUpper() == commonObject.Longitude.Trim().ToUpper())
                            {
                                result.Add(GetRecordData());
                            }
                            else
                            {
                                recordMatches = false;
                            }

                            break;
                        case 3: // K(3) Primary_Key
                            // Is:state. And:City. And:STREETNAME. And:STREETSUF. And:STREETPREDIR. And:STREETPOSTDIR. And:STREETNUM. And:STREETAPT. With:true.
                            if (tempClass.State.Trim().ToUpper() == commonObject.State.Trim().ToUpper())
                            {
                                // State must match. Each following field filters only when the
                                // caller gave a non-blank value, so blank criteria match any
                                // stored value. A non-blank field that differs sets recordMatches
                                // to false, which ends the scan.
                                if ((tempClass.City.Trim().ToUpper() != commonObject.City.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.City.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetName.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetSuf.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetPreDir.Trim().ToUpper() != commonObject.StreetPreDir.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetPreDir.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetPostDir.Trim().ToUpper() != commonObject.StreetPostDir.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetPostDir.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetNum.Trim().ToUpper() != commonObject.StreetNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetNum.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetApt.Trim().ToUpper() != commonObject.StreetApt.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetApt.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else
                                {
                                    result.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                recordMatches = false;
                            }

                            break;
                        case 4: // K(4) Juristiction
                            // Jur is the required match. State and the street fields act as
                            // optional filters in the same way as under key 3.
                            if (tempClass.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                            {
                                if ((tempClass.State.Trim().ToUpper() != commonObject.State.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.State.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetName.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetSuf.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetPreDir.Trim().ToUpper() != commonObject.StreetPreDir.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetPreDir.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetPostDir.Trim().ToUpper() != commonObject.StreetPostDir.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetPostDir.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetNum.Trim().ToUpper() != commonObject.StreetNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetNum.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetApt.Trim().ToUpper() != commonObject.StreetApt.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetApt.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else
                                {
                                    result.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                recordMatches = false;
                            }

                            break;
                        case 5: // K(5) Zip
                            // Zip is the required match. State and the street fields filter only
                            // when the caller gave them.
                            if (tempClass.Zip.Trim().ToUpper() == commonObject.Zip.Trim().ToUpper())
                            {
                                if ((tempClass.State.Trim().ToUpper() != commonObject.State.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.State.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetName.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetSuf.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetPreDir.Trim().ToUpper() != commonObject.StreetPreDir.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetPreDir.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetPostDir.Trim().ToUpper() != commonObject.StreetPostDir.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetPostDir.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetNum.Trim().ToUpper() != commonObject.StreetNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetNum.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else if ((tempClass.StreetApt.Trim().ToUpper() != commonObject.StreetApt.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetApt.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else
                                {
                                    result.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                recordMatches = false;
                            }

                            break;
                        case 6: // K(6) coord_key
                            // Latitude must match, and Longitude narrows the result only when
                            // given. Key 7 below applies the same rule with the two fields
                            // swapped.
                            if (tempClass.Latitude.Trim().ToUpper() == commonObject.Latitude.Trim().ToUpper())
                            {
                                if ((tempClass.Longitude.Trim().ToUpper() != commonObject.Longitude.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Longitude.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else
                                {
                                    result.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                recordMatches = false;
                            }

                            break;
                        case 7: // K(7) coord_key
                            if (tempClass.Longitude.Trim().ToUpper() == commonObject.Longitude.Trim().ToUpper())
                            {
                                if ((tempClass.Latitude.Trim().ToUpper() != commonObject.Latitude.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Latitude.Trim())))
                                {
                                    recordMatches = false;
                                }
                                else
                                {
                                    result.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                recordMatches = false;
                            }

                            break;
                        default:
                            // Execution reaches this only when the first read succeeded. If the
                            // record manager rejects an unknown key number at positioning, the
                            // list comes back empty instead of throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key["
                                + keyNumber.ToString() + "]");
                    }
                }

                // The scan advances along the same key that positioned it, which is key 0 for -1,
                // so the order matches the GetFirst(0) above.
                if (keyNumber == -1)
                {
                    // Key 0 here must stay in step with the GetFirst(0) that started the walk.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return result;
        }

        /// <summary>
        /// Akin to GetNext, the GetNext operation retrieves the next record with a key value that is greater than or equal to the current record’s key value.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetNext(ref geocode commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// The GetPrevious operation retrieves the record with the alphanumerically preceding key value of the current record according to the supplied key order specified in the keyNumber parameter.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetPrevious(ref geocode commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the record at the previously set bookmark, if a bookmark is set.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GoToBookMark(ref geocode commonObject)
        {
            // Without a bookmark nothing is read and commonObject keeps its data. Only a failed
            // GetDirect clears it.
            if (_datFile.BookmarkIsSet)
            {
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

            // InvalidPosition becomes the last status, so a later Save on this instance takes the
            // insert branch.
            _btrStatus = BtrStatus.InvalidPosition;
            return _btrStatus;
        }

        /// <summary>
        /// Moves the target to the first record in physical order.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus StepFirst(ref geocode commonObject)
        {
            // Step operations walk physical order and use no key; 0 only fills the parameter.
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
            return _btrStatus;
        }

        /// <summary>
        /// Moves the target to the last record in physical order.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus StepLast(ref geocode commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
            return _btrStatus;
        }

        /// <summary>
        /// Moves the target to the next record in physical order.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus StepNext(ref geocode commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
            return _btrStatus;
        }

        /// <summary>
        /// Moves the target to the previous record in physical order.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus StepPrevious(ref geocode commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
            return _btrStatus;
        }
        #region Private Methods

        /// <summary>
        /// Obtains the current record data from the datafile.
        /// </summary>
        /// <returns>A <see cref="geocode"/> object.</returns>
        private geocode GetRecordData()
        {
            geocode result = new geocode();
            result.tRecBuffer = _datFile.Record.ValueRaw;
            return result;
        }

        /// <summary>
        /// Performs the actual Get operation on the physical DAT file.
        /// </summary>
        /// <param name="operation">The operation to be performed.</param>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>The last-status resulting from the Btrieve operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref geocode commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because key-based reads take their search value
            // from the record buffer, as GetList also does. Step operations do not use it to
            // position.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreaterThan:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterThanOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLessThan:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessThanOrEqual:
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

            // On failure the object is cleared, so the caller's search values are lost. A caller
            // that retries with the same key must set them again.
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
        #region Data Modification Methods

        /// <summary>
        /// Deletes a record in the file
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>The success of the delete operation.</returns>
        public bool Delete(geocode commonObject, short keyNumber = 0)
        {
            // Exists replaces commonObject's data with the stored record, or clears it when
            // nothing matches. DeleteLast then removes the record at the position that lookup set.
            // On a miss nothing is deleted and false is returned.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Inserts a new record into the file
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <returns>The resulting Last-Status.</returns>
        public BtrStatus Insert(ref geocode commonObject)
        {
            // On success the buffer is copied back, so commonObject reflects the record as the
            // file returned it. On failure it keeps the values passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts a record if it doesn't already exist, or updates if it does.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>Whether or not the Upsert operation was a success.</returns>
        public bool InsertOrUpdate(geocode commonObject, short keyNumber = 0)
        {
            // The commonObject may be changed, but an update needs the original status in order to do the update/insert accordingly.
            // Making a shallow copy to make sure the original isn't changed when we save() will ensure we don't lose the state of the original commonObject
            geocode tempCommonObject = new geocode();
            // This assignment must come before Exists, which rewrites commonObject's buffer with
            // the stored record on a hit and clears it on a miss. The write below has to use the
            // values the caller passed in, not the stored or cleared ones.
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update writes at the position left by the GetEqual inside Exists, so no other
                // operation on this file may run between the two calls.
                return this.Update(ref tempCommonObject) == BtrStatus.Success;
            }
            else
            {
                return this.Insert(ref tempCommonObject) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Saves the record (update if the last operation succeeded, insert otherwise); a newly inserted record is then locked with a multi-record lock.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>The last-status resulting from the Upsert operation.</returns>
        public BtrStatus SaveAndLockMulti(geocode commonObject, short keyNumber = 0) => Save(commonObject, keyNumber, BtrOpCode.DataIndependentLock);

        /// <summary>
        /// Saves the record (update if the last operation succeeded, insert otherwise); a newly inserted record is then locked with a single-record lock.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>The last-status resulting from the Upsert operation.</returns>
        public BtrStatus SaveAndLockSingle(geocode commonObject, short keyNumber = 0) => Save(commonObject, keyNumber, BtrOpCode.DataDependentLock);

        /// <summary>
        /// Updates a record in the file
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <returns>The resulting Last-Status.</returns>
        public BtrStatus Update(ref geocode commonObject)
        {
            // UpdateRecord acts on the current position, so the same record must have been read
            // just before. On failure commonObject keeps the caller's values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Writes the record using an Update if the last operation succeeded, or an Insert otherwise. A newly inserted record is then locked with the requested lock type.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <param name="lockType">The type of lock to obtain afterwards. -1 means to not lock the record.</param>
        /// <returns>The last-status resulting from the Upsert operation.</returns>
        private BtrStatus Save(geocode commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.UpdateStat)
        {
            // UpdateStat means write without locking afterwards. Only the two lock opcodes handled
            // in the switch below are accepted besides it.
            if (lockType != BtrOpCode.UpdateStat && lockType != BtrOpCode.DataDependentLock && lockType != BtrOpCode.DataIndependentLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Update the record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save picks update or insert from the status of whatever operation last ran on this
            // instance, not from a fresh lookup. A successful GetEqual just before Save leads to
            // an update of that record. A failed GetEqual, or a failed earlier call of any kind,
            // leads to an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                // Last operation succeeded, use update.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Something else wrong, try to insert.
                _btrStatus = _datFile.InsertRecord();
                // A lock is taken only after a successful insert; the update path never locks. The
                // lock methods assign _btrStatus, so after an insert the value returned is the
                // lock's status. A record held elsewhere raises RecordLockedException out of Save
                // even though the insert itself went through.
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.DataDependentLock:
                            {
                                LockSingleRecord(ref commonObject, keyNumber); // Exclusive
                                break;
                            }

                        case BtrOpCode.DataIndependentLock:
                            {
                                LockMultiRecord(ref commonObject, keyNumber); // Shared
                                break;
                            }
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region Lock Methods

        /// <summary>
        /// Locks the record with LockMultiRecord() locking, allowing other readers access to the record.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>Whether or not the Lock operation was a success.</returns>
        public bool LockMultiRecord(ref geocode commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // Unlike the read methods, the buffer is copied back whatever the status, so a failed
            // lock does not clear commonObject.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record already held surfaces as RecordLockedException, not as false, so callers
            // must catch it. Only other failures return false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException
                (
                    "Record or file is in use and cannot be locked for editing.",
                    "",
                    "",
                    0
                );
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Locks the record with LockSingleRecord() locking.
        /// </summary>
        /// <param name="commonObject">The object to be kept up-to-date with the latest from the database.</param>
        /// <param name="keyNumber">The key number to hit the record. Base 0.</param>
        /// <returns>Whether or not the Lock operation was a success.</returns>
        public bool LockSingleRecord(ref geocode commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Same rule as the shared lock: a held record throws, and other failures return false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException
                (
                    "Record or file is in use and cannot be locked for editing.",
                    "",
                    "",
                    0
                );
            }

            return _btrStatus == BtrStatus.Success;
        }
        #endregion
    }
}
