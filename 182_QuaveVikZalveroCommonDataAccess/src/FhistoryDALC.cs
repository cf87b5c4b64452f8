using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for Fhistory records in one Btrieve file. Every operation stores its status in
    /// _btrStatus, and some methods act on the status left by an earlier call, so the order of
    /// calls on one instance matters.
    /// </summary>
    public class FhistoryDALC : _BaseDALC
    {
        /// <summary>
        /// This form opens nothing, so OpenFile must be called before any record operation.
        /// </summary>
        public FhistoryDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and throws when that fails, so a constructed instance always has
        /// the file open. A missing file gives FileNotFoundException; any other status gives
        /// IOException naming the status.
        /// </summary>
        public FhistoryDALC(String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, String systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (this._btrStatus)
            {
                case BtrStatus.Okay: { break; }
                case BtrStatus.DosFileNotFound:
                {
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                }
                default:
                {
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
                }
            }
        }

        /// <summary>Opens the table.  Nothing is done if the file is already open.</summary>
        /// <param name="datFileName">Path to the Btrieve Dat file.</param>
        /// <param name="accessMode">Indicates the type of open. (Usually 'Normal')</param>
        /// <param name="cacheTimeout">Sets the cache.  Set to -1 to leave in existing settings.</param>
        /// <param name="enableTimestamp">To enable or disable timestamp feature</param>
        /// <param name="userId">User Id that will be assigned to the xempfileid field in the record during any misc operations, on a multiuser operation BTR_OP_CODE.T_MULTI, this userId is stored on the disk</param>
        /// <param name="systemId">Name of system that will be asigned to the xsystemid field of the record during any misc operations, on a multiuser operation BTR_OP_CODE.T_MULTI, the systemId is stored on the disk</param>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, since later calls such as Save
            // act on it.
            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 44, 52, 56, -1, 63, 71, 75, -1);
            return this._btrStatus;
        }

        /// <summary>
        /// Determines if a record already exists with the data in the File object.  Uses primary key (0) if keyNumber not specified.
        /// </summary>
        /// <param name="commonObject">Source of primary key data.</param>
        /// <param name="keyNumber">Key to use in search.</param>
        /// <returns>True if a record exists, false otherwise.</returns>
        public Boolean Exists(ref Fhistory commonObject, short keyNumber = 0)
        {
            return (this.Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Retrieves the record from the Btrieve file using the keyNumber value as the index.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>True if a record is found; False when no record is found.</returns>
        /// - BtrStatus.OK [0]
        /// - BtrStatus.InvalidKeyPosition [3]
        /// - BtrStatus.KeyValueNotFound [4]
        /// - BtrStatus.EOF [9]
        public Boolean Get(ref Fhistory commonObject, short keyNumber = 0)
        {
            // Any status other than Okay gives false, so errors such as an invalid key read the
            // same as a missing record. The exact status stays in _btrStatus.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay);
        }

        /// <summary>
        /// Retrieves the record from the Btrieve file using the keyNumber value as the index.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>BtrStatus.OK when a record is found.</returns>
        /// - BtrStatus.OK [0]
        /// - BtrStatus.InvalidKeyPosition [3]
        /// - BtrStatus.KeyValueNotFound [4]
        /// - BtrStatus.EOF [9]
        public BtrStatus GetEqual(ref Fhistory commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }

        /// <summary>Convenience function to retrieves the record using the keyNumber value as the index.</summary>
        /// <remarks>
        /// <para>Returns Btrieve Status Code</para>
        /// <para>  0 Okay</para>
        /// <para>  3 Invalid KeyPosition</para>
        /// <para>  4 KeyValueNotFound</para>
        /// <para> 9 EOF</para>
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// - BtrStatus.OK [0]
        /// - BtrStatus.InvalidKeyPosition [3]
        /// - BtrStatus.KeyValueNotFound [4]
        /// - BtrStatus.EOF [9]
        public BtrStatus GetFirst(ref Fhistory commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        /// <summary>Convenience function to Gets the record using the keyNumber value as the index.</summary>
        /// <remarks>
        /// <para>Returns Btrieve Status Code</para>
        /// <para>  0 Okay</para>
        /// <para>  3 Invalid KeyPosition</para>
        /// <para>  4 KeyValueNotFound</para>
        /// <para> 9 EOF</para>
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// - BtrStatus.OK [0]
        /// - BtrStatus.InvalidKeyPosition [3]
        /// - BtrStatus.KeyValueNotFound [4]
        /// - BtrStatus.EOF [9]
        public BtrStatus GetGreater(ref Fhistory commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }

        /// <summary>Convenience function to Gets the record using the keyNumber value as the index.</summary>
        /// <remarks>
        /// <para>Returns Btrieve Status Code</para>
        /// <para>  0 Okay</para>
        /// <para>  3 Invalid KeyPosition</para>
        /// <para>  4 KeyValueNotFound</para>
        /// <para> 9 EOF</para>
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// - BtrStatus.OK [0]
        /// - BtrStatus.InvalidKeyPosition [3]
        /// - BtrStatus.KeyValueNotFound [4]
        /// - BtrStatus.EOF [9]
        public BtrStatus GetGreaterOrEqual(ref Fhistory commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>Convenience function to Gets the record using the keyNumber value as the index.</summary>
        /// <remarks>
        /// <para>Returns Btrieve Status Code</para>
        /// <para>  0 Okay</para>
        /// <para>  3 Invalid KeyPosition</para>
        /// <para>  4 KeyValueNotFound</para>
        /// <para> 9 EOF</para>
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// - BtrStatus.OK [0]
        /// - BtrStatus.InvalidKeyPosition [3]
        /// - BtrStatus.KeyValueNotFound [4]
        /// - BtrStatus.EOF [9]
        public BtrStatus GetLast(ref Fhistory commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        /// <summary>Convenience function to Gets the record using the keyNumber value as the index.</summary>
        /// <remarks>
        /// <para>Returns Btrieve Status Code</para>
        /// <para>  0 Okay</para>
        /// <para>  3 Invalid KeyPosition</para>
        /// <para>  4 KeyValueNotFound</para>
        /// <para> 9 EOF</para>
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// - BtrStatus.OK [0]
        /// - BtrStatus.InvalidKeyPosition [3]
        /// - BtrStatus.KeyValueNotFound [4]
        /// - BtrStatus.EOF [9]
        public BtrStatus GetLess(ref Fhistory commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        /// <summary>Convenience function to Gets the record using the keyNumber value as the index.</summary>
        /// <remarks>
        /// <para>Returns Btrieve Status Code</para>
        /// <para>  0 Okay</para>
        /// <para>  3 Invalid KeyPosition</para>
        /// <para>  4 KeyValueNotFound</para>
        /// <para> 9 EOF</para>
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// - BtrStatus.OK [0]
        /// - BtrStatus.InvalidKeyPosition [3]
        /// - BtrStatus.KeyValueNotFound [4]
        /// - BtrStatus.EOF [9]
        public BtrStatus GetLessOrEqual(ref Fhistory commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>Gets a list of records starting with the data in the commonObject.  Uses the specified keyNumber index to get records.</summary>
        /// <param name="commonObject">Fhistory object whose data will be used to compare to records in file.</param>
        /// <param name="keyNumber">Primary key(0), Alternate key (1+), or -1 to retrieve entire file.</param>
        /// <returns>List of _CommonObjectrecords found in Btrieve file.  List will be empty when no records are found.</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This method requires high complexity to read in the file and validate the records.")]
        public List<Fhistory> GetList(Fhistory commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<Fhistory> results = new List<Fhistory>();
            Boolean keepRecord = true;

            // -1 reads the whole file in key 0 order with no filtering, and commonObject may be
            // null only in this case.
            if (keyNumber == -1)
            {
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The caller's field values form the search key, so the scan starts at the first
                // record at or after them on that key.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan stops at the first record that fails a test. A record that matches the
            // leading key field but differs in a non-empty secondary field therefore ends the list
            // instead of being skipped.
            while ((this._btrStatus == BtrStatus.Okay)
                        && (keepRecord == true))
            {
                // tempObject is used only to read the current record's fields for the tests; the
                // object added to results comes from GetRecordData.
                using (Fhistory tempObject = new Fhistory())
                {
                    tempObject.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                        {
                            results.Add(this.GetRecordData());
                            break;
                        }
                        case 0:
                        {
                            // Comparisons ignore surrounding spaces and case. An empty or
                            // all-space filter field in commonObject matches any value, but the
                            // leading field of the key (ForDate here) must always match. Every
                            // compared field must be non-null, since Trim is called on it.
                            if (tempObject.ForDate.Trim().ToUpper() == commonObject.ForDate.Trim().ToUpper())
                            {
                                if ((tempObject.ForTime.Trim().ToUpper() != commonObject.ForTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ForTime.Trim())))
                                {
                                    keepRecord = false;
                                    // This break only leaves the switch case; the loop then ends
                                    // because keepRecord is false.
                                    break;
                                }
                                if ((tempObject.IDorUnit.Trim().ToUpper() != commonObject.IDorUnit.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.IDorUnit.Trim())))
                                {
                                    keepRecord = false;
                                    break;
                                }
                                if ((tempObject.Keycode.Trim().ToUpper() != commonObject.Keycode.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.Keycode.Trim())))
                                {
                                    keepRecord = false;
                                    break;
                                }
                                results.Add(this.GetRecordData());
                            }
                            else
                            {
                                keepRecord = false;
                            }
                            break;
                        }
                        case 1:
                        {
                            // Key 1 leads with Unit, then narrows by ForDate and ForTime when
                            // those are filled in.
                            if (tempObject.Unit.Trim().ToUpper() == commonObject.Unit.Trim().ToUpper())
                            {
                                if ((tempObject.ForDate.Trim().ToUpper() != commonObject.ForDate.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ForDate.Trim())))
                                {
                                    keepRecord = false;
                                    break;
                                }
                                if ((tempObject.ForTime.Trim().ToUpper() != commonObject.ForTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ForTime.Trim())))
                                {
                                    keepRecord = false;
                                    break;
                                }
                                results.Add(this.GetRecordData());
                            }
                            else
                            {
                                keepRecord = false;
                            }
                            break;
                        }
                        case 2:
                        {
                            // Key 2 leads with ID, then narrows by ForDate and ForTime when those
                            // are filled in.
                            if (tempObject.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
                            {
                                if ((tempObject.ForDate.Trim().ToUpper() != commonObject.ForDate.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ForDate.Trim())))
                                {
                                    keepRecord = false;
                                    break;
                                }
                                if ((tempObject.ForTime.Trim().ToUpper() != commonObject.ForTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ForTime.Trim())))
                                {
                                    keepRecord = false;
                                    break;
                                }
                                results.Add(this.GetRecordData());
                            }
                            else
                            {
                                keepRecord = false;
                            }
                            break;
                        }
                        // Key numbers above 2 throw only once a record has been read. When the
                        // start position finds nothing, the method returns an empty list without
                        // throwing.
                        default:
                        {
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }
                    }
                }

                // GetNext must use the same key the scan was positioned on, and the whole-file
                // read was started on key 0.
                if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }
            return (results);
        }

        /// <summary>
        /// Convenience function to Gets the record using the keyNumber value as the index.
        /// </summary>
        /// <remarks>
        /// <para>Returns Btrieve Status Code</para>
        /// <para>  0 Okay</para>
        /// <para>  3 Invalid KeyPosition</para>
        /// <para>  4 KeyValueNotFound</para>
        /// <para> 9 EOF</para>
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// - BtrStatus.OK [0]
        /// - BtrStatus.InvalidKeyPosition [3]
        /// - BtrStatus.KeyValueNotFound [4]
        /// - BtrStatus.EOF [9]
        public BtrStatus GetNext(ref Fhistory commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Convenience function to Gets the record using the keyNumber value as the index.
        /// </summary>
        /// <remarks>
        /// <para>Returns Btrieve Status Code</para>
        /// <para>  0 Okay</para>
        /// <para>  3 Invalid KeyPosition</para>
        /// <para>  4 KeyValueNotFound</para>
        /// <para> 9 EOF</para>
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// - BtrStatus.OK [0]
        /// - BtrStatus.InvalidKeyPosition [3]
        /// - BtrStatus.KeyValueNotFound [4]
        /// - BtrStatus.EOF [9]
        public BtrStatus GetPrevious(ref Fhistory commonObject, short keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>Gets the data from the bookmark position.</summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        /// - BtrStatus.OK [0]
        /// - BtrStatus.KeyValueNotFound [4]
        /// - BtrStatus.BookmarkNotSet [43]
        public BtrStatus GoToBookMark(ref Fhistory commonObject)
        {
            // Without a bookmark the status is BookmarkNotSet and commonObject is left untouched.
            // A failed read with a bookmark set clears it.
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.Okay)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                this._btrStatus = BtrStatus.BookmarkNotSet; //not available without bookmark
            }
            return (this._btrStatus);
        }

        public BtrStatus StepFirst(ref Fhistory commonObject)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject));
        }

        public BtrStatus StepLast(ref Fhistory commonObject)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
        }

        public BtrStatus StepNext(ref Fhistory commonObject)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject));
        }

        public BtrStatus StepPrevious(ref Fhistory commonObject)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject));
        }

        private Fhistory GetRecordData()
        {
            Fhistory tempObject = new Fhistory();
            tempObject.tRecBuffer = this._datFile.Record.ValueRaw;
            return (tempObject);
        }

        /// <summary>
        /// Shared body of the Get and Step methods. The caller's buffer is loaded first because the
        /// keyed operations read their search value from it. On success commonObject receives the
        /// record read; on any other status it is cleared, so a failed call never leaves the
        /// previous record in it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Fhistory commonObject, short keyNumber = 0)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                {
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetFirst:
                {
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                }
                case BtrOpCode.GetGreater:
                {
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                }
                case BtrOpCode.GetGreaterOrEqual:
                {
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetLast:
                {
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                }
                case BtrOpCode.GetLess:
                {
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                }
                case BtrOpCode.GetLessOrEqual:
                {
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetNext:
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                }
                case BtrOpCode.GetPrevious:
                {
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                }
                // Step operations move in physical order and take no key, so keyNumber has no
                // effect for them.
                case BtrOpCode.StepFirst:
                {
                    this._btrStatus = this._datFile.StepFirst();
                    break;
                }
                case BtrOpCode.StepLast:
                {
                    this._btrStatus = this._datFile.StepLast();
                    break;
                }
                case BtrOpCode.StepNext:
                {
                    this._btrStatus = this._datFile.StepNext();
                    break;
                }
                case BtrOpCode.StepPrevious:
                {
                    this._btrStatus = this._datFile.StepPrevious();
                    break;
                }
            }

            if (this._btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return (this._btrStatus);
        }

        /// <summary>
        /// Deletes the record.  Record must be locked before calling this function.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>True if record is successfully deleted.</returns>
        public Boolean Delete(Fhistory commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record and reloads commonObject with it.
            // When no record matches, nothing is deleted and false is returned; a failed delete
            // also returns false.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.Okay)
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
            return (false);
        }

        /// <summary>
        /// Inserts a record into the Btrieve file.
        /// </summary>
        /// <param name="commonObject">Fhistory object containing the new record data.</param>
        /// <returns>BtrStatus.OK (0) if successful.</returns>
        /// - BtrStatus.OK [0]
        /// - BtrStatus.DuplicateKey [5]
        public BtrStatus Insert(ref Fhistory commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            // On failure, such as DuplicateKey, commonObject keeps the data passed in. On success
            // it receives the record as the file now holds it.
            if (this._btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return (this._btrStatus);
        }

        /// <summary>
        /// Inserts the record in to the Btrieve file or Updates the record in the file (if exists).  No record locking involved.
        /// </summary>
        /// <param name="commonObject">Object containing the data to be stored in the file.</param>
        /// <param name="keyNumber">Key to used when storing record.</param>
        /// <returns>True if record is stored successfully.</returns>
        public Boolean InsertOrUpdate(Fhistory commonObject, short keyNumber = 0)
        {
            Fhistory tmpObject = new Fhistory();
            // The data to store is taken before Exists runs, because the lookup replaces
            // commonObject's buffer with the stored record, or clears it when none is found. The
            // caller's object ends up holding the looked-up record, not the data passed in.
            tmpObject.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref commonObject, keyNumber))
            {
                // The update is written at the position Exists just set, and no lock is taken
                // first.
                return (this.Update(ref tmpObject) == BtrStatus.Okay);
            }
            return (this.Insert(ref tmpObject) == BtrStatus.Okay);
        }

        /// <summary>
        /// Updates the current record (must be locked before calling) with the new data.  If record doesn't exist, it is Inserted.
        /// Uses MultiRecordLocking.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(Fhistory commonObject, short keyNumber = 0)
        {
            // As in Save, the choice between update and insert follows the status of the last call
            // on this instance.
            return (this.Save(commonObject, keyNumber, BtrOpCode.Lock_Multi));
        }

        /// <summary>
        /// Updates the current record (must be locked before calling) with the new data.  If record doesn't exist, it is Inserted.
        /// Uses SingleRecordLocking.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(Fhistory commonObject, short keyNumber = 0)
        {
            // As in Save, the choice between update and insert follows the status of the last call
            // on this instance.
            return (this.Save(commonObject, keyNumber, BtrOpCode.Lock_Single));
        }

        /// <summary>
        /// Updates the current record (must be locked before calling) with the new data. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus Update(ref Fhistory commonObject)
        {
            // Writes at the file's current position, so a Get or lock of this record must come
            // first. commonObject is refreshed only on success.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return (this._btrStatus);
        }

        /// <summary>
        /// Inserts non-existing records and updates existing records with data passed.  Record lock is optional.
        /// </summary>
        /// <param name="commonObject">_CommonObject _CommonObject to save.</param>
        /// <param name="keyNumber">Key to use when inserting/updating record.</param>
        /// <param name="lockType">Optional parameter.  Can be: -1 (for no locking or use of locking functions already in use), 200 (for Single Record Locking), 400 (for Multi Record Locking).</param>
        /// <returns>True if record was inserted/updated properly and in locking situation, record was locked as well.</returns>
        private BtrStatus Save(Fhistory commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only no locking (-1), Lock_Single or Lock_Multi are accepted; any other op code is
            // rejected before the file is touched.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.Lock_Single) && (lockType != BtrOpCode.Lock_Multi))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this updates or inserts depends on the _btrStatus left by the previous call
            // on this instance. Okay, for example after a successful Get or lock of the same
            // record, means an update at the current position; any other status means an insert.
            if (this._btrStatus == BtrStatus.Okay)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.Okay)
                {
                    // The lock is taken only after a fresh insert; the update path never locks.
                    // The lock call overwrites _btrStatus, so the status returned is the lock's
                    // result, and a record in use raises RecordLockedException after the insert
                    // has already been written.
                    switch (lockType)
                    {
                        case BtrOpCode.Lock_Single: { this.LockSingleRecord(ref commonObject, keyNumber); break; }
                        case BtrOpCode.Lock_Multi: { this.LockMultiRecord(ref commonObject, keyNumber); break; }
                        default: { break; }
                    }
                }
            }

            return (this._btrStatus);
        }

        /// <summary>
        /// Locks the record using MultiRecord Locking.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>True if lock was successful, false otherwise.</returns>
        public Boolean LockMultiRecord(ref Fhistory commonObject, short keyNumber)
        {
            // Unlike the Get methods, the buffer is copied back whatever the status, so after a
            // failed lock commonObject holds whatever the record buffer contains.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // A record in use raises RecordLockedException instead of returning false; other
            // failures return false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (this._btrStatus == BtrStatus.Okay);
        }

        /// <summary>
        /// Locks the record using SingleRecord Locking.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>True if lock was successful, false otherwise.</returns>
        public Boolean LockSingleRecord(ref Fhistory commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status, as in LockMultiRecord.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record in use raises RecordLockedException; other failures return false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.Okay);
        }

    }  //class

}
