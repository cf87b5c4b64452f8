using System;
using System.IO;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>Represents a class for database access to the Demographics Unit file</summary>
    public class DemUnitUDALC: _BaseDALC
    {
        #region Constructors

        /// <summary>Default constructor</summary>
        public DemUnitUDALC()
            : base()
        { }

        /// <summary>Constructor</summary>
        /// <remarks>This constructor opens the specified file.</remarks>
        /// <param name="datFileName">The name of the dat file to open.</param>
        /// <param name="userId">The logon user ID.</param>
        /// <param name="enableTimestamp">Indicates that the timestamp should auto-update.</param>
        /// <param name="accessMode">The requested btrieve file mode.</param>
        /// <param name="cacheTimeout">The length of time in seconds to cache the file.</param>
        /// <param name="systemId">Unique ID of the system to use with updating the timestamp.</param>
        public DemUnitUDALC(String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId = " ")
        {
            // OpenFile stores its result in _btrStatus, and the switch below turns every
            // non-success into an exception. A constructed instance therefore always has an open
            // file.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                // A missing file is reported separately from other open failures, which become
                // IOException carrying the status name.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '"
                        + datFileName + "'.  LastStatus = '"
                        + _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region File Access

        /// <summary>Opens the passed in database file.</summary>
        /// <param name="datFileName">The name of the dat file to open.</param>
        /// <param name="accessMode">The requested btrieve file mode.</param>
        /// <param name="cacheTimeout">The length of time in seconds to cache the file.</param>
        /// <param name="userId">The logon user ID.</param>
        /// <param name="systemId">Unique ID of the system to use with updating the timestamp.</param>
        /// <param name="enableTimestamp">Indicates that the timestamp should auto-update.</param>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            // The field layout values are passed unchanged to the base overload. The status is
            // kept for the constructor and for callers of LastStatus-style checks.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                26, 34, 38, -1, 45, 53, 57, -1);
            return _btrStatus;
        }

        #endregion

        #region Get/Set Functions

        /// <summary>Determines if the database contains a record with the same keyField values</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object containing the data to search for.</param>
        /// <param name="keyNumber">The key to search the index by.</param>
        /// <returns>True if the record was found, false if it does not exist.</returns>
        public Boolean Exists(ref DemUnitU commonObject, Int16 keyNumber = 0)
        {
            // Same as Get: a hit overwrites commonObject with the stored record and a miss clears
            // it.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>Gets the specified DemUnitU record from the database using the GetEqual function.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        /// <param name="keyNumber">The key to GetEqual records by.</param>
        /// <returns>True if the record was found, false if not found.</returns>
        public Boolean Get(ref DemUnitU commonObject, Int16 keyNumber = 0)
        {
            // Any non-success status, including errors other than not found, reads as false here.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>Gets the specified DemUnitU record from the database using the GetEqual function.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        /// <param name="keyNumber">The key to GetEqual records by.</param>
        /// <returns>The BtrStatus result indicating the status of the operation.</returns>
        public BtrStatus GetEqual(ref DemUnitU commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>Gets the first DemUnitU record from the database.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        /// <param name="keyNumber">The key to GetEqual records by.</param>
        /// <returns>Returns the result of the btrieve operation.</returns>
        public BtrStatus GetFirst(ref DemUnitU commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>Gets a DemUnitU record from the database with a greaterthan comparison</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        /// <param name="keyNumber">The key to GetEqual records by.</param>
        /// <returns>Returns the result of the btrieve operation.</returns>
        public BtrStatus GetGreater(ref DemUnitU commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>Gets a DemUnitU record from the database with a greaterthan orequal comparison</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        /// <param name="keyNumber">The key to GetEqual records by.</param>
        /// <returns>Returns the result of the btrieve operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref DemUnitU commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>Gets the last DemUnitU record from the database.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        /// <param name="keyNumber">The key to GetEqual records by.</param>
        /// <returns>Returns the result of the btrieve operation.</returns>
        public BtrStatus GetLast(ref DemUnitU commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>Gets a DemUnitU record from the database with a lessthan comparison</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        /// <param name="keyNumber">The key to GetEqual records by.</param>
        /// <returns>Returns the result of the btrieve operation.</returns>
        public BtrStatus GetLess(ref DemUnitU commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>Gets a DemUnitU record from the database with a lessthan or equal comparison</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        /// <param name="keyNumber">The key to GetEqual records by.</param>
        /// <returns>Returns the result of the btrieve operation.</returns>
        public BtrStatus GetLessOrEqual(ref DemUnitU commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>Gets a generic list of DemUnitU objects from the database file.</summary>
        /// <param name="commonObject">DemUnitU structure containing the search values.</param>
        /// <param name="keyNumber">Index to use when searching.  Specify -1 to get all records in file unsorted.</param>
        /// <returns>A generic list of objects with matching search values.</returns>
        public List<DemUnitU> GetList(DemUnitU commonObject, Int16 keyNumber)
        {
            //Validate passed parameters
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            //Setup local variables
            List<DemUnitU> demUnitUList = new List<DemUnitU>();
            // Cleared on the first record that fails the match, which ends the loop. The next
            // GetNext still runs first, so the file is left one record past the last one checked.
            Boolean validMatch = true;  //Only used when specific keyNumber passed in

            //GetFirst or GetEqual...
            if (keyNumber == -1)
            {
                // With -1 every record is read by walking key 0 from its first entry. The search
                // object is never read, so null is accepted only in this case.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positioning uses greater-or-equal on the search values, so the walk starts at
                // the first key not below them. The loop then stops at the first record that no
                // longer matches.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            //Loop through all records mathcing criteria...
            while ((_btrStatus == BtrStatus.Success) && (validMatch))
            {
                // A temporary copy of the current record, used only to compare it against the
                // search values.
                using (DemUnitU entity = new DemUnitU())
                {
                    entity.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            //Add record to list....
                            demUnitUList.Add(GetRecordData());
                            break;
                        case 0:
                            // Key 0 matches on UnitID, ignoring case and surrounding spaces. A
                            // blank Year collects every year for the unit. A non-blank Year stops
                            // at the first differing year, e.g. searching A1/2019 returns the
                            // A1/2019 record and stops at A1/2020.
                            if (entity.UnitID.Trim().ToUpper() == commonObject.UnitID.Trim().ToUpper())
                            {
                                if (entity.Year.Trim().ToUpper() != commonObject.Year.Trim().ToUpper()
                                        && (!String.IsNullOrEmpty(commonObject.Year.Trim())))
                                {
                                    validMatch = false;
                                }
                                else
                                {
                                    //Add record to list....
                                    demUnitUList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                validMatch = false;
                            }
                            break;
                        case 1:
                            // Key 1 follows the same rule with ModifiedDate and ModifiedTime: a
                            // blank time collects the whole date, and a set time stops at the
                            // first differing time.
                            if (entity.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (entity.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()
                                    && (!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                                {
                                    validMatch = false;
                                }
                                else
                                {
                                    //Add record to list....
                                    demUnitUList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                validMatch = false;
                            }
                            break;
                        // Keys above 1 are only rejected once a record has been read. If
                        // positioning finds nothing, an empty list is returned with no exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key["
                                + keyNumber.ToString() + "]");
                    }
                }

                //Setup next go around through loop...
                if (keyNumber == -1)
                {
                    // Stays on key 0 to match the GetFirst above; mixing keys would break the
                    // walk.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            //Return generic list....
            return demUnitUList;
        }

        /// <summary>Gets the next DemUnitU record from the database.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        /// <param name="keyNumber">The key to GetEqual records by.</param>
        /// <returns>Returns the result of the btrieve operation.</returns>
        public BtrStatus GetNext(ref DemUnitU commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>Gets the previous DemUnitU record from the database using.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        /// <param name="keyNumber">The key to GetEqual records by.</param>
        /// <returns>Returns the result of the btrieve operation.</returns>
        public BtrStatus GetPrevious(ref DemUnitU commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>Gets the specified DemUnitU record from the database using the GetBookmark function.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        /// <returns>Returns the result of the btrieve operation.</returns>
        public BtrStatus GoToBookMark(ref DemUnitU commonObject)
        {
            // With no bookmark set, neither the file nor commonObject is touched, and the result
            // is InvalidRecordAddress.
            if (_datFile.BookmarkIsSet)
            {
                // Reads the record directly at the stored bookmark, using the key saved with it.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    //Invalid, so clear the data...
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }

            // The status is still stored, so a later check of _btrStatus sees this failure.
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>Gets the specified DemUnitU record from the database using the StepFirst function.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        public BtrStatus StepFirst(ref DemUnitU commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>Gets the specified DemUnitU record from the database using the StepLast function.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        public BtrStatus StepLast(ref DemUnitU commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>Gets the specified DemUnitU record from the database using the StepNext function.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        public BtrStatus StepNext(ref DemUnitU commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>Gets the specified DemUnitU record from the database using the StepPrevious function.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        public BtrStatus StepPrevious(ref DemUnitU commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        #endregion

        #region Private Methods

        /// <summary>Retrieves the unmodified data from the record and returns a DemUnitU object.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <returns>Returns a DemUnitU object containing the data collected.</returns>
        private DemUnitU GetRecordData()
        {
            // The record buffer is copied at the current file position. Call this only right after
            // a successful read.
            DemUnitU entity = new DemUnitU();
            entity.tRecBuffer = _datFile.Record.ValueRaw;
            return entity;
        }

        /// <summary>Executes a Btrieve get operation and updates the passed in DemUnitU object.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="operation">The type of operation to execute.</param>
        /// <param name="commonObject">The DemUnitU object to update.</param>
        /// <param name="keyNumber">The Btrieve index to perform the operation on.</param>
        /// <returns>Returns the result of the btrieve operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DemUnitU commonObject, Int16 keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Op codes not listed here leave _btrStatus as set by the previous call. Only the
            // public wrappers in this class call this method, and each passes a listed code.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                // Step operations ignore keyNumber; their public wrappers always pass 0.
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

            // A failed read of any kind clears the caller's object, including the search values it
            // carried. Refill it before retrying.
            if (_btrStatus == BtrStatus.Success)
            {
                //If record was found, update commonObject...
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                //Invalid, so clear the data...
                commonObject.tClearRec();
            }
            return _btrStatus;
        }
        #endregion

        #region Insert/Update/Save Functions

        /// <summary>Deletes the last record which was accessed from the database file.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object to delete.</param>
        /// <param name="keyNumber">The key to GetEqual and delete records by.</param>
        /// <returns>True if they delete worked, false if not found or something failed.</returns>
        public Boolean Delete(DemUnitU commonObject, Int16 keyNumber = 0)
        {
            // DeleteLast removes the record last positioned, so the Exists lookup must come
            // straight before it. A miss clears commonObject, as with any failed read.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                    return true;
                else
                    return false;
            }

            // A missing record and a failed delete both return false; _btrStatus tells them apart.
            return false;
        }

        /// <summary>Inserts the specified DemUnitU object into the database file.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object to add to the database.</param>
        /// <returns>Returns the result of the btrieve operation.</returns>
        public BtrStatus Insert(ref DemUnitU commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // The buffer is copied back only on success. After a failed insert the caller's object
            // keeps the values it was given.
            if (_btrStatus == BtrStatus.Success)
            {
                //If record was inserted, udpate commonObject...
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>Performs record update, and if it doesn't exist, then it performs an insert</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.
        /// This procedure does not locked the records.  To perform a locked save, use the SaveAndLockSingle or SaveAndLockMulti functions.</remarks>
        /// <param name="commonObject">The DemUnitU object containing the data to insert or update.</param>
        /// <param name="keyNumber">Index to use when determining if the record exists.</param>
        /// <returns>True if the record was inserted or updated, false if something fails.</returns>
        public Boolean InsertOrUpdate(DemUnitU commonObject, Int16 keyNumber = 0)
        {
            DemUnitU newObject = new DemUnitU();
            // The copy is taken before Exists because Exists works on commonObject by reference:
            // on a hit it is overwritten with the stored record, and on a miss it is cleared.
            // Saving the copy keeps the caller's values for the update or insert.
            newObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists also positions the file on the found record, which Update relies on, so
            // nothing may run between the two calls.
            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref newObject) == BtrStatus.Success);
            }
            else
            {
                return (this.Insert(ref newObject) == BtrStatus.Success);
            }
        }

        /// <summary>Performs an insert or update on the specified DemUnitU record, and locks it after saving using a multi lock.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object to save to the database.</param>
        /// <param name="keyNumber">The key to GetEqual records by.</param>
        /// <returns>Returns the result of the btrieve operation.</returns>
        public BtrStatus SaveAndLockMulti(DemUnitU commonObject, Int16 keyNumber = 0)
        {
            // Validated in Save; only the two GetEqual lock codes or NotSet are accepted.
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualWithMultiLock);
        }

        /// <summary>Performs an insert or update on the specified DemUnitU record, and locks it after saving using a single lock.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object to save to the database.</param>
        /// <param name="keyNumber">The key to GetEqual records by.</param>
        /// <returns>Returns the result of the btrieve operation.</returns>
        public BtrStatus SaveAndLockSingle(DemUnitU commonObject, Int16 keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualWithSingleLock);
        }

        /// <summary>Updates the last DemUnitU record accessed from the database file.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object to update.</param>
        /// <returns>Returns the result of the btrieve operation.</returns>
        public BtrStatus Update(ref DemUnitU commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update works on the record last positioned, not on whatever key commonObject holds.
            // A successful read must come first, as in InsertOrUpdate.
            _btrStatus = _datFile.UpdateRecord(-1);
            // As with Insert, the caller's object is refreshed only when the update succeeds.
            if (_btrStatus == BtrStatus.Success)
            {
                //If record was updated, udpate commonObject...
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>Executes an insert or update on the specified record.</summary>
        /// <remarks>This procedure expects the Btrieve file to be open, and does not close the file.</remarks>
        /// <param name="commonObject">The DemUnitU object to save.</param>
        /// <param name="keyNumber">The key used to locate the record if it exists.</param>
        /// <param name="lockType">The type of lock to insert or update.</param>
        /// <returns>Returns the result of the btrieve operation.</returns>
        private BtrStatus Save(DemUnitU commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotSet)
        {
            //Validate passed parameters
            if ((lockType != BtrOpCode.NotSet) && (lockType != BtrOpCode.GetEqualWithSingleLock)
                && (lockType != BtrOpCode.GetEqualWithMultiLock))
                throw new ArgumentOutOfRangeException("lockType");

            //Copy passed Object to the record buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests on _btrStatus left by the previous call
            // on this instance, since no lookup is done here; a caller wanting an update must have
            // just read the record successfully.
            if (_btrStatus == BtrStatus.Success)
            {
                //Update Record
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                //Insert Record
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // Only a fresh insert is followed by a lock; the update path returns without
                    // locking. A RecordLockedException from the lock calls leaves this method
                    // after the insert has already been stored.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualWithSingleLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualWithMultiLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>Obtains a lock on the specified record(s).  Records selected will be locked for other user during same session.</summary>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        /// <param name="keyNumber">The key to GetEqual records by.</param>
        /// <exception cref="RecordLockedException">This exception is thrown if the record could not be locked because it is locked by another user.</exception>
        /// <returns>True if the lock succeeded, otherwise false.</returns>
        public Boolean LockMultiRecord(ref DemUnitU commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whatever the status, so the caller's object holds the
            // buffer as it was after the lock call.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user throws instead of returning false. Any other failure
            // only returns false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>Obtains a lock on the specified record.  Record will be locked for other user during same session.</summary>
        /// <param name="commonObject">The DemUnitU object where the database data will be placed.</param>
        /// <param name="keyNumber">The key to GetEqual records by.</param>
        /// <exception cref="RecordLockedException">This exception is thrown if the record could not be locked because it is locked by another user.</exception>
        /// <returns>True if the lock succeeded, otherwise false.</returns>
        public Boolean LockSingleRecord(ref DemUnitU commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whatever the status, so the caller's object holds the
            // buffer as it was after the lock call.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user throws instead of returning false. Any other failure
            // only returns false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        #endregion
    }
}
