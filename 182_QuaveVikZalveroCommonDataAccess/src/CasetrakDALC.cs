#region Using

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess {
    /// <summary>
    /// Data Access Layer for Casetrak DAT file.
    /// </summary>
    public class CasetrakDALC : _BaseDALC {
        #region Constructors and Finalizers

        /// <summary>
        /// Initializes a new instance of the <see cref="CasetrakDALC"/> class.
        /// </summary>
        public CasetrakDALC() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="CasetrakDALC"/> class using the <paramref name="datFileName"/>
        /// parameter.
        /// </summary>
        /// <exception cref="FileNotFoundException">Could not find DAT file.</exception>
        /// <exception cref="IOException">Unable to open file '{filename}'.</exception>
        /// <param name="datFileName">Name of the .DAT file to open via Btrieve.</param>
        /// <param name="userId">OPTIONAL: 4-byte ID of the user opening the file.</param>
        /// <param name="enableTimestamp">OPTIONAL: Enable the ability to store "updated by" data in hidden fields within the file specified.</param>
        /// <param name="accessMode">OPTIONAL: Object access mode for record buffering.</param>
        /// <param name="cacheTimeout">OPTIONAL: Number of seconds to wait before closing the file. (Cache, Default: NEVER)</param>
        /// <param name="systemId">OPTIONAL: Number to be stored in the hidden FID_CAD field within the file. (Cache, Default: " ")</param>
        public CasetrakDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " ") {
            //Open the file
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Unlike the parameterless constructor, this one either ends with an open file or
            // throws. FileNotFound becomes a FileNotFoundException carrying the file name. Every
            // other non-Ok status becomes an IOException naming the status.
            switch (_btrStatus) {
                case BtrStatus.Ok:
                    break;
                //Something went wrong
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
            }
        }

        #endregion


        #region Open / Close / Etc.

        /// <summary>
        /// Opens the .DAT at the specified file name.
        /// </summary>
        /// <param name="datFileName">Name of the .DAT file to open.</param>
        /// <param name="accessMode">OPTIONAL: Object access mode for record buffering.</param>
        /// <param name="cacheTimeout">OPTIONAL: Number of seconds to wait before closing the file. (Cache, Default: NEVER)</param>
        /// <param name="enableTimestamp">OPTIONAL: Enable the ability to store "updated by" data in hidden fields within the file specified.</param>
        /// <param name="userId">OPTIONAL: 4-byte ID of the user opening the file.</param>
        /// <param name="systemId">OPTIONAL: Number to be stored in the hidden FID_CAD field within the file. (Cache, Default: " ")</param>
        /// <returns>The Btrieve status code of the open operation.</returns>
        public new BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ") {
            // This overload fixes the remaining eight base settings at -1 for every open through
            // this class. The open status is kept in _btrStatus, which the constructor then
            // inspects.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1,
                                  -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #endregion


        #region Record Exists

        /// <summary>
        /// Determines whether there is a record that matches the specified <paramref name="commonObject"/> and <paramref name="keyNumber"/>.
        /// </summary>
        /// <remarks>Performs a 'GetEqual' operation in Btrieve.  The <paramref name="commonObject"/> passed into this 
        /// method will be overwritten with the returned data available from the operation on a successful find.</remarks>
        /// <param name="commonObject">The common object that contains the fields to look and compare for a match.</param>
        /// <param name="keyNumber">OPTIONAL: The key number to use to determine which fields must match (Default: 0).</param>
        /// <returns>True if exists.  False if record doesn't exist.</returns>
        public bool Exists(ref Casetrak commonObject, short keyNumber = 0) {
            // Exists is a full read, as Get is: a match overwrites commonObject and a miss clears
            // it.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Tries to find a record that matches the specified <paramref name="commonObject"/> and <paramref name="keyNumber"/>.
        /// </summary>
        /// <remarks>Performs a 'GetEqual' operation in Btrieve.  The <paramref name="commonObject"/> passed into this 
        /// method will be overwritten with the returned data available from the operation on a successful find.</remarks>
        /// <param name="commonObject">The common object that contains the fields to look and compare for a match.</param>
        /// <param name="keyNumber">OPTIONAL: The key number to use to determine which fields must match (Default: 0).</param>
        /// <returns>True if get was successful.  False if unable to get record.</returns>
        public bool Get(ref Casetrak commonObject, short keyNumber = 0) {
            // Any status other than Ok gives false, so a missing record and a file error look the
            // same here. The stored status tells them apart.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        #endregion


        #region Record Operations

        #region Get Recs

        /// <summary>
        /// Tries to find a record that matches the specified <paramref name="commonObject"/> and <paramref name="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">The common object that contains the fields to look and compare for a match.</param>
        /// <param name="keyNumber">OPTIONAL: The key number to use to determine which fields must match (Default: 0).</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus GetEqual(ref Casetrak commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Tries to find the first record in the Btrieve file.
        /// </summary>
        /// <remarks>Sorted using the provided <paramref name="keyNumber">key number</paramref>.</remarks>
        /// <param name="commonObject">The common object that contains the fields to look and compare for a match.</param>
        /// <param name="keyNumber">OPTIONAL: The key number to use to determine which fields must match (Default: 0).</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus GetFirst(ref Casetrak commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Tries to find the record that comes after the specified <paramref name="commonObject"/> and 
        /// <paramref name="keyNumber"/> in the Btrieve file within the ordered list.
        /// </summary>
        /// <param name="commonObject">The common object that contains the fields to look and compare for a match.</param>
        /// <param name="keyNumber">OPTIONAL: The key number to use to determine which fields must match (Default: 0).</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus GetGreater(ref Casetrak commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Tries to find a record that matches the specified <paramref name="commonObject"/> and <paramref name="keyNumber"/>.
        /// or the record that comes after that record in the Btrieve file within the ordered list.
        /// </summary>
        /// <remarks>Performs a 'GetGreaterOrEqual' operation in Btrieve.</remarks>
        /// <param name="commonObject">The common object that contains the fields to look and compare for a match.</param>
        /// <param name="keyNumber">OPTIONAL: The key number to use to determine which fields must match (Default: 0).</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus GetGreaterOrEqual(ref Casetrak commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Tries to find the last record in the Btrieve file.
        /// </summary>
        /// <remarks>Sorted using the provided <paramref name="keyNumber">key number</paramref>.</remarks>
        /// <param name="commonObject">The common object that contains the fields to look and compare for a match.</param>
        /// <param name="keyNumber">OPTIONAL: The key number to use to determine which fields must match (Default: 0).</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus GetLast(ref Casetrak commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Tries to find the record that comes before the specified <paramref name="commonObject"/> and 
        /// <paramref name="keyNumber"/> in the Btrieve file within the ordered list.
        /// </summary>
        /// <param name="commonObject">The common object that contains the fields to look and compare for a match.</param>
        /// <param name="keyNumber">OPTIONAL: The key number to use to determine which fields must match (Default: 0).</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus GetLess(ref Casetrak commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Tries to find a record that matches the specified <paramref name="commonObject"/> and <paramref name="keyNumber"/>.
        /// or the record that comes before that record in the Btrieve file within the ordered list.
        /// </summary>
        /// <remarks>Performs a 'GetLessOrEqual' operation in Btrieve.</remarks>
        /// <param name="commonObject">The common object that contains the fields to look and compare for a match.</param>
        /// <param name="keyNumber">OPTIONAL: The key number to use to determine which fields must match (Default: 0).</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus GetLessOrEqual(ref Casetrak commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the list of all records within the .DAT file.  If a valid <paramref name="keyNumber"/> is provided,
        /// the file will be sorted based with the ordering provided by keyNumber
        /// </summary>
        /// <param name="commonObject">The common object that contains the fields to use and compare. (Only used for 
        /// certain <paramref name="keyNumber">keys</paramref>).</param>
        /// <param name="keyNumber">The key number to use where -1 == Unordered.)</param>
        /// <returns>A list of Casetrak objects that match the provided criteria from <paramref name="commonObject"/>.</returns>
        public List<Casetrak> GetList(Casetrak commonObject, short keyNumber) {
            // -1 selects the unordered listing, and 0, 1 and 2 are the keys handled below. Any
            // other non-negative key is rejected only when the loop reaches its first record. A
            // key whose starting read fails therefore returns an empty list without an exception.
            if (keyNumber < -1) {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Casetrak> returnValue = new List<Casetrak>();
            bool shouldAdd = true;
            // Key -1 reads every record from the start with the key-less GetFirst. commonObject is
            // not read at all on this path, so it may be null.
            if (keyNumber == -1) {
                _btrStatus = _datFile.GetFirst();
            } else {
                if (commonObject == null) {
                    throw new ArgumentNullException("commonObject");
                }

                // The search starts at the first record whose key value is equal to or greater
                // than the one in commonObject's buffer.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan stops at the first record that fails its key's test, or at any non-Ok
            // status such as end of file. The keyed start is a GetGreaterOrEqual, so matches are
            // collected only while they sit next to each other in key order from the starting
            // point.
            while (_btrStatus == BtrStatus.Ok && shouldAdd) {
                using (Casetrak currentObject = new Casetrak()) {
                    // currentObject is used only for the comparisons below. Each item added to the
                    // list is a separate object built by GetRecordData from the same buffer.
                    currentObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber) {
                        //Unordered
                        case -1: {
                            returnValue.Add(GetRecordData());

                            break;
                        }
                            //CTN's Key
                        case 0: {
                            // Comparisons ignore surrounding whitespace and letter case, so a
                            // stored " ab12 " matches a search value of "AB12". ControlNum must
                            // always match. ID, Seq, CaseSuffix and Action are compared only when
                            // the search value is not blank.
                            if (currentObject.ControlNum.Trim().ToUpper() == commonObject.ControlNum.Trim().ToUpper()) {
                                if ((currentObject.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.ID.Trim())) {
                                    shouldAdd = false;
                                    break;
                                }
                                if ((currentObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.Seq.Trim())) {
                                    shouldAdd = false;
                                    break;
                                }
                                if ((currentObject.CaseSuffix.Trim().ToUpper() !=
                                     commonObject.CaseSuffix.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.CaseSuffix.Trim())) {
                                    shouldAdd = false;
                                    break;
                                }
                                if ((currentObject.Action.Trim().ToUpper() != commonObject.Action.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.Action.Trim())) {
                                    shouldAdd = false;
                                    break;
                                }

                                returnValue.Add(GetRecordData());
                            } else {
                                shouldAdd = false;
                            }

                            break;
                        }
                            //Response Date/Time key
                        case 1: {
                            // Key 1 collects the run of records whose ActionDate equals the search
                            // value; the first different date ends the scan.
                            if (currentObject.ActionDate.Trim().ToUpper() == commonObject.ActionDate.Trim().ToUpper()) {
                                returnValue.Add(GetRecordData());
                            } else {
                                shouldAdd = false;
                            }

                            break;
                        }
                            //Bid Bunching Key
                        case 2: {
                            // Key 2 collects the run of records sharing the search
                            // GroupControlNumber, with the same stop rule.
                            if (currentObject.GroupControlNumber.Trim().ToUpper() ==
                                commonObject.GroupControlNumber.Trim().ToUpper()) {
                                returnValue.Add(GetRecordData());
                            } else {
                                shouldAdd = false;
                            }

                            break;
                        }
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber.ToString() + "]");
                    } //End switch
                } //End using

                // This read still runs after a record has ended the scan, so the file is left
                // positioned one record past the first non-matching one. The unordered case uses
                // the key-less GetNext and the keyed cases use GetNext with the same key, matching
                // how the scan was started.
                if (keyNumber == -1) {
                    _btrStatus = _datFile.GetNext();
                } else {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            } //End while

            return returnValue;
        }

        /// <summary>
        /// Tries to find the record located within the ordered list that comes after the specified 
        /// <paramref name="commonObject"/> and <paramref name="keyNumber"/> information.
        /// </summary>
        /// <param name="commonObject">The common object that contains the fields to use to navigate.</param>
        /// <param name="keyNumber">The key number to use to navigate.</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus GetNext(ref Casetrak commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Tries to find the record located within the ordered list that comes before the specified 
        /// <paramref name="commonObject"/> and <paramref name="keyNumber"/> information.
        /// </summary>
        /// <param name="commonObject">The common object that contains the fields to use to navigate.</param>
        /// <param name="keyNumber">The key number to use to navigate.</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus GetPrevious(ref Casetrak commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves the current position of the file to the last bookmark that was set.
        /// </summary>
        /// <remarks> Uses the previously set <paramref name="commonObject"/> to set the values to be stored into the
        /// record buffer.</remarks>
        /// <seealso cref="QuaveVik.Zalvero.Database.BaseDATFile.BookmarkIsSet"/> 
        /// <param name="commonObject">The common object to be set with the new data.</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus GoToBookMark(ref Casetrak commonObject) {
            // The bookmark, and the key number it was set with, come from the underlying file.
            // Without a bookmark, InvalidPosition is returned and commonObject is left untouched.
            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                // Same buffer rule as the other reads: the record is copied into the object on
                // success, and the object is cleared otherwise.
                if (_btrStatus == BtrStatus.Ok) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidPosition;
            return _btrStatus;
        }

        /// <summary>
        /// Tries to find the first record in the Btrieve file.
        /// </summary>
        /// <param name="commonObject">The common object that contains the fields to look and compare for a match.</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus StepFirst(ref Casetrak commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Tries to find the last record in the Btrieve file.
        /// </summary>
        /// <param name="commonObject">The common object that contains the fields to look and compare for a match.</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus StepLast(ref Casetrak commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Tries to find the next record in the specified order to the common object.
        /// </summary>
        /// <param name="commonObject">The common object that contains the fields to look and compare for a match.</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus StepNext(ref Casetrak commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Tries to find the previous record in the specified order to the common object.
        /// </summary>
        /// <param name="commonObject">The common object that contains the fields to look and compare for a match.</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus StepPrevious(ref Casetrak commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Marshals the raw bytes in the Btrieve record array to a new <see cref="Casetrak"/> object.
        /// </summary>
        /// <returns>New <see cref="Casetrak"/> object populated with data from the .DAT file transaction.</returns>
        private Casetrak GetRecordData() {
            Casetrak commonObject = new Casetrak();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }


        /// <summary>
        /// Executes the desired Btrieve operation.
        /// </summary>
        /// <param name="operation">The Btrieve operation to perform.</param>
        /// <param name="commonObject">The common object to use to store raw data in.</param>
        /// <param name="keyNumber">OPTIONAL: The key number to use to determine which fields must match (Default: 0).</param>
        /// <returns>The Btrieve status code.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Casetrak commonObject,
                                                     short keyNumber = 0) {
            // The search values travel in the record buffer, so it is loaded from commonObject
            // before every operation. The step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation) {
                case BtrOpCode.GetEqual: {
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetFirst: {
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                }
                case BtrOpCode.GetGreater: {
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                }
                case BtrOpCode.GetGreaterOrEqual: {
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetLast: {
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                }
                case BtrOpCode.GetLess: {
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                }
                case BtrOpCode.GetLessOrEqual: {
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetNext: {
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                }
                case BtrOpCode.GetPrevious: {
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                }
                case BtrOpCode.StepFirst: {
                    _btrStatus = _datFile.StepFirst();
                    break;
                }
                case BtrOpCode.StepLast: {
                    _btrStatus = _datFile.StepLast();
                    break;
                }
                case BtrOpCode.StepNext: {
                    _btrStatus = _datFile.StepNext();
                    break;
                }
                case BtrOpCode.StepPrevious: {
                    _btrStatus = _datFile.StepPrevious();
                    break;
                }
            }

            // On success the object receives the record read. On any failure it is cleared, so
            // callers lose the values they searched with when nothing is found.
            if (_btrStatus == BtrStatus.Ok) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion


        #region Record Modification

        #region Delete Records

        /// <summary>
        /// Deletes the record that currently has the buffer locked.  Only works if the object previously had a lock 
        /// established on it on using the last Btrieve operation that was performed.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">OPTIONAL: The key number to use to determine which fields must match (Default: 0).</param>
        /// <returns>True if delete was successful, false otherwise.</returns>
        public bool Delete(Casetrak commonObject, short keyNumber = 0) {
            // Exists performs a GetEqual, so the matched record is the most recent read when
            // DeleteLast runs. As a side effect the caller's object is overwritten with the stored
            // record on a match, or cleared when none is found.
            if (Exists(ref commonObject, keyNumber)) {
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.Ok) {
                    return true;
                }

                return false;
            }

            return false;
        }

        #endregion


        #region Insert Records

        /// <summary>
        /// Inserts the Casetrak object into underlying DAT file.
        /// </summary>
        /// <remarks>If the record is inserted, the <paramref name="commonObject"/> will be updated with the values in
        /// the Btrieve record buffer.</remarks>
        /// <param name="commonObject">The common object to be inserted.</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus Insert(ref Casetrak commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On a failed insert commonObject keeps its own values. On success it takes the buffer
            // back, so the object reflects whatever the insert left there.
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates the provided <paramref name="commonObject">Casetrak</paramref> object into the Casetrak.dat.
        /// </summary>
        /// <remarks>Without the provided <paramref name="keyNumber">key number</paramref> it will follow the default 
        /// key sequence order.</remarks>
        /// <param name="commonObject">The <see cref="Casetrak "/> object to be inserted or updated.</param>
        /// <param name="keyNumber">OPTIONAL: The key number to use to determine which fields must match (Default: 0).</param>
        /// <returns>True if successful transaction, false otherwise.</returns>
        public bool InsertOrUpdate(Casetrak commonObject, short keyNumber = 0) {
            // The caller's values are copied aside first because Exists overwrites the object it
            // is given with the stored record on a match and clears it on a miss. The lookup uses
            // the copy and commonObject is what gets written. A successful Exists also leaves the
            // file positioned on the stored record that Update replaces.
            Casetrak tempObject = new Casetrak();
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref tempObject, keyNumber)) {
                return (Update(ref commonObject) == BtrStatus.Ok);
            }

            return (Insert(ref commonObject) == BtrStatus.Ok);
        }

        #endregion


        #region Save and Lock Records

        /// <summary>
        /// Saves the and locks multi record.
        /// </summary>
        /// <remarks>
        /// <para> If the Casetrak object already exists, use the existing buffer and modify (Update).</para>
        /// <para> If the Casetrak object doesn't exist, create a new one (Insert). </para>
        /// <para> And then relock the file as a multi record lock.</para>
        /// </remarks>
        /// <param name="commonObject">The Casetrak object to save.</param>
        /// <param name="keyNumber">OPTIONAL: The key number to use to determine which fields must match (Default: 0).</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus SaveAndLockMulti(Casetrak commonObject, short keyNumber = 0) {
            // The lock is taken only when Save ends in an insert.
            return Save(commonObject, keyNumber, BtrOpCode.NoWaitLockMulti);
        }

        /// <summary>
        /// Saves the and locks single record.
        /// </summary>
        /// <remarks>
        /// <para> If the Casetrak object already exists, use the existing buffer and modify (Update).</para>
        /// <para> If the Casetrak object doesn't exist, create a new one (Insert). </para>
        /// <para> And then relock the file as a single record lock.</para>
        /// </remarks>
        /// <param name="commonObject">The Casetrak object to save.</param>
        /// <param name="keyNumber">OPTIONAL: The key number to use to determine which fields must match (Default: 0).</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus SaveAndLockSingle(Casetrak commonObject, short keyNumber = 0) {
            // The lock is taken only when Save ends in an insert.
            return Save(commonObject, keyNumber, BtrOpCode.NoWaitLockSingle);
        }

        #endregion


        #region Update Records

        /// <summary>
        /// Attempts to update a Casetrak object in this DALC.
        /// </summary>
        /// <exception cref="RecordUpdatedException">The record has been modified by another user since the RecordKey().</exception>
        /// <param name="commonObject">The common object to be updated.</param>
        /// <returns>The Btrieve status code.</returns>
        public BtrStatus Update(ref Casetrak commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // As with Insert, the object is refreshed only on Ok and keeps its own values
            // otherwise.
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Ok) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves the <paramref name="commonObject"/> and optionally re-locks the data as specified by <paramref name="lockType"/>.
        /// </summary>
        /// <param name="commonObject">Casetrak object to be saved and optionally locked.</param>
        /// <param name="keyNumber">OPTIONAL: The key number to use to determine which fields must match (Default: 0).</param>
        /// <param name="lockType">OPTIONAL: The lock type to re-lock any existing data with.</param>
        /// <exception cref="ArgumentOutOfRangeException"> lockType is not a valid type.</exception>
        /// <returns>The Btrieve status code.</returns>
        private BtrStatus Save(Casetrak commonObject, short keyNumber = 0,
                               BtrOpCode lockType = BtrOpCode.Undefined) {
            if ((lockType != BtrOpCode.Undefined) && (lockType != BtrOpCode.NoWaitLockSingle) &&
                (lockType != BtrOpCode.NoWaitLockMulti)) {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status of the last operation on
            // this file, not on a lookup made here. A caller must run a successful get on the same
            // record (for example Exists) just before, so that _btrStatus is Ok and the file is
            // positioned on that record. Any other prior status, including a failed get, leads to
            // an insert.
            if (_btrStatus == BtrStatus.Ok) {
                _btrStatus = _datFile.UpdateRecord();
            } else {
                _btrStatus = _datFile.InsertRecord();

                // Only a successful insert is followed by a lock; the update branch returns
                // without calling either lock method. When a lock runs, _btrStatus becomes the
                // lock's status, so that is what Save returns. A record held elsewhere surfaces as
                // a RecordLockedException rather than as a status.
                if (_btrStatus == BtrStatus.Ok) {
                    switch (lockType) {
                        case BtrOpCode.NoWaitLockSingle: {
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        }

                        case BtrOpCode.NoWaitLockMulti: {
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        }
                    } //End switch on locktype
                }
            }

            return _btrStatus;
        }

        #endregion


        #region Lock Data

        /// <summary>
        /// Locks the multi record.
        /// </summary>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number to use to determine which fields must match.</param>
        /// <returns>True if the lock was successful and false otherwise.</returns>
        public bool LockMultiRecord(ref Casetrak commonObject, short keyNumber) {
            // Unlike the reads, the buffer is copied back into the object whatever the lock
            // status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises RecordLockedException instead of returning false.
            // False is returned only for other non-Ok statuses.
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "",
                                                0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Locks the single record.
        /// </summary>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number to use to determine which fields must match.</param>
        /// <returns>True if the lock was successful and false otherwise.</returns>
        public bool LockSingleRecord(ref Casetrak commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as the multi-record lock: a held record throws, and other failures return
            // false.
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "",
                                                0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        #endregion

        #endregion

        #endregion
    }
}
