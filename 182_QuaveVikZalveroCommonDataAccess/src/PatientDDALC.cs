using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This class provides singular and aggregate functionality for the PatientD collection.  
    /// A 'PatientD' object represents the layout of a single entity within the collection.
    /// </summary>
    public class PatientDDALC : _BaseDALC
    {
        /// <summary>
        /// A default constructor.
        /// </summary>
        public PatientDDALC()
        {
        }

        /// <summary>
        ///  A constructor that opens the specified data file and throws if the file cannot be opened.
        /// </summary>
        /// <param name="datFileName">The name of the actual data file to open.</param>
        /// <param name="userId">The user ID to log access as.</param>
        /// <param name="enableTimestamp">A boolean value that represents whether or not to generate time stamps when records are written.</param>
        /// <param name="accessMode">The BtrFileMode to open this file with.</param>
        /// <param name="cacheTimeout">The number of milliseconds to cache values for this file.</param>
        /// <param name="systemId">A meaningful identifier to audit errors by.</param>
        public PatientDDALC(string datFileName, string userId = " ", bool enableTimestamp = true, 
                            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,  
                            string systemId = " ")
        {
            // The open result is kept in _btrStatus, the same field the other methods set. A
            // constructor that returns without throwing therefore leaves No_Error there.
            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (this._btrStatus)
            {
                case BtrStatus.No_Error:
                    break;
                // A missing file raises FileNotFoundException carrying the file name. Every other
                // non-zero status raises IOException with the status name in the message.
                case BtrStatus.File_Not_Found_Error:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException(string.Concat("Unable to open file '", datFileName, "'.  LastStatus = '" + this._btrStatus.ToString() + "'"));
            }
        }

        /// <summary>
        /// A basic wrapper for the OpenFile command that'll open the specified file
        /// </summary>
        /// <param name="datFileName">The file (datFileName) you want to open.</param>
        /// <param name="accessMode">The access mode (BtrFileMode) you want to use.</param>
        /// <param name="cacheTimeout">The time (millisecs value) you want reads to be cached for.</param>
        /// <param name="enableTimestamp">Whether or not to generate time stamps when records are written.</param>
        /// <param name="userId">The ID of the user to audit this access to the repository by.</param>
        /// <param name="systemId">The 'ID' based upon the system used for the repository access audit.</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The numeric arguments are passed unchanged to the base OpenFile overload. The result
            // is stored as well as returned.
            return this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                                    48, 56, 41, -1,
                                                    67, 75, 60, -1);
        }

        /// <summary>
        /// Returns whether or not an entity record exists within this repository.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A boolean representing whether or not the entry exists within the repository; if found, the fields will be updated in the commonObject class instance.</returns>
        public bool Exists(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber = 0)
        {
            // This is the same call as Get, so a hit also moves the file position and replaces the
            // caller's object with the stored record.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns whether or not an entity record exists within the collection.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>
        ///   <c>true</c> if [is match] [the specified common object]; otherwise, <c>false</c>.
        /// </returns>
        public bool Get(ref PatientD commonObject, Int16 keyNumber = 0)
        {
            // Only No_Error counts as found. Not-found and every other error status both return
            // false, and the caller's object is cleared in either case.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.No_Error;
        }


        /// <summary>
        /// Gets a instance of this record type based upon criteria determined within 'commonObject' (this.tRecBuffer).
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus GetEqual(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the repository.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus GetFirst(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.FirstRecord, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first greater than instance of this record type based upon criteria determined within 'commonObject' (this.tRecBuffer).
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus GetGreater(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThan, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first greater than or equal instance of this record type based upon criteria determined within 'commonObject' (this.tRecBuffer).
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus GetGreaterOrEqual(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record in the repository.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus GetLast(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.LastRecord, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first less than instance of this record type based upon criteria determined within 'commonObject' (this.tRecBuffer).
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus GetLess(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessThan, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first less than or equal instance of this record type based upon criteria determined within 'commonObject' (this.tRecBuffer).
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus GetLessOrEqual(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>   
        public List<PatientD> GetList(PatientD commonObject, short keyNumber)
        {
            // -1 selects an unkeyed scan of the whole file, and 0 and 1 select the Patient1 and
            // Patient2 key paths. Values below -1 are rejected here before the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<PatientD> patients = new List<PatientD>();

            bool add = true;

            // With key -1 the scan starts at the first record of key path 0 and returns every
            // record in that order. commonObject is not read in this case and may be null.
            if (keyNumber == -1)
            {
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                // commonObject is required for keyed scans. Its buffer supplies the start value
                // for GetGreaterOrEqual and the names compared in the loop.
                if (commonObject == null)
                {
                    throw new System.ArgumentNullException("commonObject");
                }
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }


            // The loop ends on the first read that does not return No_Error, including end of
            // file, or when add is set to false. Records already collected are kept.
            while (this._btrStatus == BtrStatus.No_Error && add)
            {
                using (PatientD compare = new PatientD())
                {
                    compare.tRecBuffer = this._datFile.Record.ValueRaw;
                    // Key numbers above 1 only throw here, after a first record has been read. If
                    // the first read fails, an empty list is returned without an error.
                    switch (keyNumber)
                    {
                        case -1: // There is no key
                            patients.Add(GetRecordData());
                            break;
                        case 0: // Patient1
                            // Records come back in key order, so the first record whose trimmed,
                            // upper-cased Patient1 differs from the template ends the scan. For
                            // example, a template of "smith " matches a stored "SMITH".
                            if (compare.Patient1.Trim().ToUpper() == commonObject.Patient1.Trim().ToUpper())
                            {
                                // A blank Patient2 in the template matches any Patient2. A
                                // non-blank Patient2 that differs stops the whole scan rather than
                                // skipping that record, so matches further along the same Patient1
                                // run are not returned.
                                if (!(compare.Patient2.Trim().ToUpper() == commonObject.Patient2.Trim().ToUpper()
                                                                      || string.IsNullOrEmpty(commonObject.Patient2.Trim())))
                                {
                                    add = false;
                                }
                                else
                                    patients.Add(GetRecordData());
                            }
                            else
                            {
                                add = false;
                            }
                            break;

                        case 1: // Patient2
                            // This mirrors key 0 with the fields swapped. Patient2 must match to
                            // continue, and a blank Patient1 in the template matches any Patient1.
                            if (compare.Patient2.Trim().ToUpper() == commonObject.Patient2.Trim().ToUpper())
                            {
                                if (!(compare.Patient1.Trim().ToUpper() == commonObject.Patient1.Trim().ToUpper()
                                                                      || string.IsNullOrEmpty(commonObject.Patient1.Trim())))
                                {
                                    add = false;
                                }
                                else
                                    patients.Add(this.GetRecordData());
                            }
                            else
                            {
                                add = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                if (keyNumber == -1)
                {
                    // The next record is read on the same key path the scan started on, with path
                    // 0 for the unkeyed scan.
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }
            return patients;
        }


        /// <summary>
        /// Gets the next instance of this record type based upon position from the prior KeyPath call.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus GetNext(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous instance of this record type based upon position from the prior KeyPath call.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus GetPrevious(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Goes to the last BookMark call made.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <returns>
        /// A BtrStatus instance that contains the last raw API status.
        /// </returns>
        public BtrStatus GoToBookMark(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject)
        {
            // Without a stored bookmark the file is not touched, commonObject keeps its values,
            // and Invalid_Record_Address is returned.
            if (this._datFile.BookmarkIsSet)
            {
                // GetDirect uses both the saved address and the key path saved with it, so later
                // GetNext and GetPrevious calls continue along that key path.
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.No_Error)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the caller's object, matching the other read methods.
                    commonObject.tClearRec();
                }
                return this._btrStatus;
            }
            else
            {
                this._btrStatus = BtrStatus.Invalid_Record_Address;
                return this._btrStatus;
            }
        }  

        /// <summary>
        /// Gets the step first which does NOT take the current key path number.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus StepFirst(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject)
        {
            // The Step operations walk records in physical order and ignore key paths, so 0 is
            // passed only to fill the parameter.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the step last which does NOT take the current key path number.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus StepLast(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the step next which does NOT take the current key path number.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus StepNext(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the step previous which does NOT take the current key path number.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus StepPrevious(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the current record data of this collection at this positional index.
        /// </summary>
        /// <returns>A PatientD instance object.</returns>
        private PatientD GetRecordData()
        {
            PatientD pd = new PatientD();
            pd.tRecBuffer = this._datFile.Record.ValueRaw;
            return pd;
        }

        /// <summary>
        /// Executes the btrieve get operation.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber = 0)
        {
            // The template is loaded into the file buffer first because the keyed Get operations
            // take their search value from it. The Step operations and the First and Last
            // operations do not use its key fields.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An op code not listed here makes no call. The status returned is then whatever
            // _btrStatus already held.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.FirstRecord:
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreaterThan:
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterThanOrEqual:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.LastRecord:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLessThan:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessThanOrEqual:
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    this._btrStatus = this._datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    this._btrStatus = this._datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    this._btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    this._btrStatus = this._datFile.StepPrevious();
                    break;

            }
            // On success the record read is copied into the caller's object. On any failure the
            // object is cleared, so its search values are lost and the caller must set them again
            // before retrying.
            if (this._btrStatus == BtrStatus.No_Error)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return this._btrStatus;
        }   

        /// <summary>
        /// Deletes an entity record from this repository collection.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>
        ///   <c>true</c> if this instance was successful; otherwise, <c>false</c>.
        /// </returns>
        public bool Delete(PatientD commonObject, Int16 keyNumber = 0)
        {
            // Exists leaves the file positioned on the matching record. DeleteLast is called
            // straight after it, so the lookup must stay the last operation before the delete. A
            // missing record returns false without calling DeleteLast.
            if (Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.No_Error)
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
        /// Inserts a record of this collection into the repository object database.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus Insert(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            // As with Update, the caller's object is refreshed only on success, so it reflects the
            // buffer as it stands after the insert.
            if (this._btrStatus == BtrStatus.No_Error)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }   
        
        /// <summary>
        /// Inserts an item or updates it based upon a 'key' match.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A boolean instance that contains the last raw API result; true if successful, false otherwise.</returns>
        public bool InsertOrUpdate(QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber = 0)
        {
            // Exists takes commonObject by ref and overwrites it: a hit loads the stored record
            // into it, and a miss clears it with tClearRec. The values to be written are therefore
            // taken into a separate object before the lookup, and that object is the one passed to
            // Update or Insert.
            QuaveVik.Zalvero.Common.Objects.PatientD _compare = new QuaveVik.Zalvero.Common.Objects.PatientD();
            _compare.tRecBuffer = commonObject.tRecBuffer;
            QuaveVik.Zalvero.Common.Objects.PatientD _commonObject = _compare;
            // The lookup also sets the file position. Update then writes over the record that was
            // just found, so no other file operation may run between Exists and Update.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update the last found record with the passed in data...
                return this.Update(ref _commonObject) == BtrStatus.No_Error;
            }
            else
            {
                return this.Insert(ref _commonObject) == BtrStatus.No_Error;
            }
        }  
  
        /// <summary>
        /// Saves the specified common object behind a mult-record lock.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus SaveAndLockMulti(QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
        }

        /// <summary>
        /// Saves this specified object with a single record lock.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus SaveAndLockSingle(QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        /// <summary>
        /// Updates a record of this collection in the repository object database.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <returns>A BtrStatus instance that contains the last raw API status.</returns>
        public BtrStatus Update(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The write goes to the record at the current file position, which is set by an
            // earlier Get or Exists on this instance. The template's key fields do not choose
            // which record is changed.
            this._btrStatus = this._datFile.UpdateRecord(-1);
            // On failure the caller's object is left as passed in. On success it receives the
            // buffer as it stands after the write.
            if (this._btrStatus == BtrStatus.No_Error)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }  

        /// <summary>
        /// Executes a save-type operation upon this object type for the specified lock type to be used.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <param name="lockType">Type of the lock.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentOutOfRangeException">lockType</exception>
        private BtrStatus Save(QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Default)
        {
            // Only these three op codes are accepted. The check runs before the record buffer is
            // touched, so a bad lockType leaves the file buffer unchanged.
            if (!(lockType == BtrOpCode.Default || lockType == BtrOpCode.SingleNoWaitLock || lockType == BtrOpCode.MultipleNoWaitLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert depends on the status left by whatever call ran
            // last on this instance, not on a lookup made here. No_Error means the previous call
            // found and positioned on a record, so that record is overwritten. Any other status
            // leads to an insert.
            if (this._btrStatus == BtrStatus.No_Error)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.No_Error)
                {
                    // A lock is taken only after a successful insert. The update branch and a
                    // lockType of Default never lock. A lock failure can throw
                    // RecordLockedException out of Save, even though the insert has already been
                    // written.
                    switch (lockType)
                    {
                        case (BtrOpCode.SingleNoWaitLock):
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case (BtrOpCode.MultipleNoWaitLock):
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            {
                                break;
                            }
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks a series of Server side records onto this Client object.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A boolean result instance that reflects whether or not the record lock occurred successfully (true) or failed (false).</returns>
        public bool LockMultiRecord(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so the caller's object holds whatever
            // the lock call left in the file buffer, even on failure.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // A record held by another user is reported by exception, not by a false return. False
            // means some other status came back.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            return (this._btrStatus == BtrStatus.No_Error);
        }

        /// <summary>
        /// Locks a specific Server record onto this Client object.
        /// </summary>
        /// <param name="commonObject">The record template for this record type.</param>
        /// <param name="keyNumber">The numeric index number of a key field in the repository to use in retrieving the record (Key Path Number).</param>
        /// <returns>A boolean result instance that reflects whether or not the record lock occurred successfully (true) or failed (false).</returns>
        public bool LockSingleRecord(ref QuaveVik.Zalvero.Common.Objects.PatientD commonObject, Int16 keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whatever the status, so the caller's object always holds
            // what the lock call left in the file buffer.
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // A record held by another user throws RecordLockedException. Any other failure status
            // returns false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            return (this._btrStatus == BtrStatus.No_Error);
        }
    }
}
