using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;

using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for Breath2 records in a Btrieve DAT file. Every operation stores its result in
    /// _btrStatus, and Save reads that field to choose between update and insert, so the order of
    /// calls on one instance matters.
    /// </summary>
    public class Breath2DALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Instantiates the object without opening the DAT file.
        /// </summary>
        public Breath2DALC()
            : base()
        {
        }

        /// <summary>
        /// Instantiates the object and opens the DAT file.
        /// </summary>
        /// <param name="datFileName">Name or path to DAT file to be opened.</param>
        /// <param name="userId">User Id.  The Default is a single blank space</param>
        /// <param name="enableTimestamp">Specifies whether to overwrite record timestamp information on record updates.</param>
        /// <param name="accessMode">Access Mode to be used.  The default is Normal mode.</param>
        /// <param name="cacheTimeout">Timeout for Cached Record in ms.  The default is -1 or Infinite.</param>
        /// <param name="systemId">System Id.  The default is a single blank space.</param>
        public Breath2DALC(String datFileName, String userId = " ", Boolean enableTimestamp = true,
               BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, String systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than Success makes construction fail. A caller never receives an
            // instance whose open failed.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    // no action needed
                    break;
                // A missing file is raised separately so callers can tell it apart from other open
                // failures. The file name goes into the exception's FileName.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // The Btrieve status name is included in the message because it is the only
                    // detail kept about why the open failed.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Opens the data file
        /// </summary>
        /// <param name="datFileName">Name or path to the DAT file to open.</param>
        /// <param name="accessMode">Access Mode. The default value is Normal.</param>
        /// <param name="cacheTimeout">
        /// Value for the amount of time (in milliseconds) it takes for the data to timeout from the cache.
        /// The default value is Infinite (-1).
        /// </param>
        /// <param name="enableTimestamp">Specifies whether to overwrite record timestamp information on record updates.</param>
        /// <param name="userId">User Id.  The Default is a single blank space</param>
        /// <param name="systemId">System Id.  The default is a single blank space.</param>
        /// <returns>
        /// Last Btrieve Operation status code returned
        /// </returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            // The status is also kept in _btrStatus. This lets the constructor inspect it, and
            // lets a later Save treat a failed open as "insert".
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Determines if a Common Object exists.
        /// </summary>
        /// <param name="commonObject">Common Object to search for.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>True if the Common Object is found; False if it is not.</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public Boolean Exists(ref Breath2 commonObject, Int16 keyNumber = 0)
        {
            // Same as Get, so a found record replaces commonObject and a miss clears it. The call
            // also moves the file position.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a Common Object from the DAT file.
        /// This method is an alias for GetEqual.
        /// </summary>
        /// <param name="commonObject">Object to be built -- can be blank before calling this method.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>True if object was found or False if it was not found.</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public Boolean Get(ref Breath2 commonObject, Int16 keyNumber = 0)
        {
            // Any status other than Success gives false, so errors other than "not found" are not
            // told apart here. Callers can read the status from GetEqual instead.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Gets a Common Object from the DAT file by finding an equal key in the file.
        /// </summary>
        /// <param name="commonObject">Object to be built -- can be blank before calling this method.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>Btrieve Operation status code returned</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus GetEqual(ref Breath2 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a Common Object from the DAT file by finding the First key in the file.
        /// </summary>
        /// <param name="commonObject">Object to be built -- can be blank before calling this method.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>Btrieve Operation status code returned</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus GetFirst(ref Breath2 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.First, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a Common Object from the DAT file by finding a key greater than the specifed one in the file.
        /// </summary>
        /// <param name="commonObject">Object to be built -- can be blank before calling this method.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>Btrieve Operation status code returned</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus GetGreater(ref Breath2 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Greater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a Common Object from the DAT file by finding a key greater than or equal to the specifed one in the file.
        /// </summary>
        /// <param name="commonObject">Object to be built -- can be blank before calling this method.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>Btrieve Operation status code returned</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus GetGreaterOrEqual(ref Breath2 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GreaterEqual, ref commonObject, keyNumber);
        }
 
        /// <summary>
        /// Gets a Common Object from the DAT file by finding the Last key in the file.
        /// </summary>
        /// <param name="commonObject">Object to be built -- can be blank before calling this method.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>Btrieve Operation status code returned</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus GetLast(ref Breath2 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Last, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a Common Object from the DAT file by finding a key less than the specifed one in the file.
        /// </summary>
        /// <param name="commonObject">Object to be built -- can be blank before calling this method.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>Btrieve Operation status code returned</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus GetLess(ref Breath2 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Less, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a Common Object from the DAT file by finding a key less than or equal to the specifed one in the file.
        /// </summary>
        /// <param name="commonObject">Object to be built -- can be blank before calling this method.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>Btrieve Operation status code returned</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus GetLessOrEqual(ref Breath2 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.LessEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a list of records that may or may not match a given passed in key.
        /// </summary>
        /// <param name="commonObject">Object to use to find records.  May be blank as well.</param>
        /// <param name="keyNumber">
        /// Key to use to search for valid records.  If blank, DAT file will be searched in physical order.
        /// </param>
        /// <returns>List of valid records found.</returns>
        public List<Breath2> GetList(Breath2 commonObject, Int16 keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<Breath2> listOfObjects = new List<Breath2>();
            Boolean validRec = true;    // true if record matches criteria.  false if not.
            // With -1, commonObject is not read, so it may be null. With any other key it is
            // required and is checked only here.
            if (keyNumber == -1)
            {
                // Get first record in physical order
                _btrStatus = _datFile.GetFirst(0);

            }
            else if (commonObject == null)
            {
                throw new ArgumentNullException("commonObject");
            }
            else
            {
                // Get first match of criteria
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // The loop ends on the first non-Success status (end of file included) or on the first
            // record that no longer matches. If nothing is found at or after the start, an empty
            // list is returned.
            while (_btrStatus == BtrStatus.Success && validRec)
            {
                // Used only to read the current record's fields for the match test. The entries
                // added to the list are built separately by GetRecordData.
                using (Breath2 obj = new Breath2())     // "using" so object will get disposed of
                {
                    obj.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            // List all objects -- cannot be invalid, so add to list
                            listOfObjects.Add(GetRecordData());
                            break;
                        // Matching trims and uppercases both sides, so "ab12 " and "AB12" match.
                        // The scan stops at the first record with a different ArrestNum, so it
                        // relies on matching records lying next to each other in key 0 order.
                        case 0:
                            if (obj.ArrestNum.Trim().ToUpper().Equals(commonObject.ArrestNum.Trim().ToUpper()))
                            {
                                listOfObjects.Add(GetRecordData());
                            }
                            else
                            {
                                validRec = false;
                            }
                            break;

                        // Keys other than -1 and 0 throw only after a record was read
                        // successfully. With such a key, an empty result returns an empty list
                        // instead of throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }   // "using" object is disposed of.

                // Get next match of criteria
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }  // while
            return listOfObjects;
        }  // GetList

        /// <summary>
        /// Gets a Common Object from the DAT file by finding the Next key in the file.
        /// </summary>
        /// <param name="commonObject">Object to be built -- can be blank before calling this method.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>Btrieve Operation status code returned</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus GetNext(ref Breath2 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Next, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a Common Object from the DAT file by finding the Previous key in the file.
        /// </summary>
        /// <param name="commonObject">Object to be built -- can be blank before calling this method.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>Btrieve Operation status code returned</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus GetPrevious(ref Breath2 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Previous, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Sets the bookmark data into a CommonObject.
        /// </summary>
        /// <param name="commonObject">Common Object to set the bookmark data into.</param>
        /// <returns>Btrieve status code from operation.</returns>
        public BtrStatus GoToBookMark(ref Breath2 commonObject)
        {
            // With no bookmark set, neither the file nor commonObject is touched, and
            // NotABookmarkedObject is returned.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read back using the key that was current when the bookmark was
                // taken, so later Next and Previous calls move along that key.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the object, in line with the other read methods.
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.NotABookmarkedObject;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Gets a Common Object from the DAT file based on movement through the file from the First record in the file.
        /// </summary>
        /// <param name="commonObject">Object to be built -- can be blank before calling this method.</param>
        /// <returns>Btrieve Operation status code returned</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus StepFirst(ref Breath2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets a Common Object from the DAT file based on movement through the file from the Last record in the file.
        /// </summary>
        /// <param name="commonObject">Object to be built -- can be blank before calling this method.</param>
        /// <returns>Btrieve Operation status code returned</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus StepLast(ref Breath2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets a Common Object from the DAT file based on movement through the file starting with the record
        /// after the current one.
        /// </summary>
        /// <param name="commonObject">Object to be built -- can be blank before calling this method.</param>
        /// <returns>Btrieve Operation status code returned</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus StepNext(ref Breath2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets a Common Object from the DAT file based on movement through the file starting with the record
        /// before the current one.
        /// </summary>
        /// <param name="commonObject">Object to be built -- can be blank before calling this method.</param>
        /// <returns>Btrieve Operation status code returned</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus StepPrevious(ref Breath2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Returns a new object that represents the current state of the db record object.
        /// It is specifically used when multiple records need to be returned as opposed
        /// to a single record in which the commonObject can be used directly.
        /// </summary>
        /// <returns> A new Common Object with the values set to the current db record. </returns>
        private Breath2 GetRecordData()
        {
            var commonObject = new Breath2();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Executes a Btrieve Get Operation using the Common Object.
        /// </summary>
        /// <param name="operation">Btrieve Operation code to use.</param>
        /// <param name="commonObject">Object to be built -- can be blank before calling this method.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>Btrieve Operation status code returned</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Breath2 commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is loaded first so that the keyed lookups (Equal, Greater, Less
            // and their variants) search on its key values. The Step operations move by physical
            // position and ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.Greater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GreaterEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.Less:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.LessEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.Next:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.Previous:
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
            // On failure the caller's object is cleared rather than left as it was. A not-found
            // Get therefore returns a blank record, not the search values.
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
        #endregion Private Methods


        #region Write Methods

        /// <summary>
        /// Deletes a Common Object from the DAT file.
        /// </summary>
        /// <param name="commonObject">Common Object to delete from the database.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>True if the delete was successful or False if it was not.</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public Boolean Delete(Breath2 commonObject, Int16 keyNumber = 0)
         {

            // The delete runs only after Exists has found the record and positioned the file on
            // it. A record that is missing or unreadable gives false without any delete being
            // tried.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts a Common Object into the DAT file.
        /// </summary>
        /// <param name="commonObject">Common Object to insert.</param>
        /// <returns>Btrieve operation status code returned.</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus Insert(ref Breath2 commonObject)
        {
            // The whole caller buffer is written as is. Key fields must already be filled in by
            // the caller.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                // On success the buffer is copied back so the caller holds the record as the file
                // now stores it. On failure the caller's object keeps its own values.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts a Common Object into the DAT file or Updates if record already exists.
        /// </summary>
        /// <param name="commonObject">Common Object to insert or update.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>True if insert or update was successful or False if it was not.</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public Boolean InsertOrUpdate(Breath2 commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is copied before Exists runs. Exists overwrites commonObject
            // with the stored record when one is found and clears it when none is, so without this
            // copy the caller's new values would be lost before the write.
            Breath2 newCommonObject = new Breath2();
            newCommonObject.tRecBuffer = commonObject.tRecBuffer;
            // Update is used only when this lookup succeeds. That call has just positioned the
            // file on the matching record, and Btrieve updates the record at the current position.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref newCommonObject) == BtrStatus.Success);
            }
            return (Insert(ref newCommonObject) == BtrStatus.Success);
        }

        /// <summary>
        /// Saves a Common Object into the DAT file.
        /// This method will lock the Database for multi-user access.
        /// </summary>
        /// <param name="commonObject">Common Object to save.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>Btrieve operation status code returned.</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus SaveAndLockMulti(Breath2 commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Saves a Common Object into the DAT file.
        /// This method will lock the Database for Single-user access.
        /// </summary>
        /// <param name="commonObject">Common Object to save.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <returns>Btrieve operation status code returned.</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus SaveAndLockSingle(Breath2 commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Updates a Common Object into the DAT file.
        /// </summary>
        /// <param name="commonObject">Common Object to update.</param>
        /// <returns>Btrieve operation status code returned.</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        public BtrStatus Update(ref Breath2 commonObject)
        {
            // Btrieve updates the record at the current position. A read of this record (Get,
            // Exists or similar) on this instance must come first, with no other read in between.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// This method is used internally to encapsulate the logic for insert and update operations.
        /// </summary>
        /// <param name="commonObject">Common Object to save.</param>
        /// <param name="keyNumber">Key number to use for searching.  The default key number is 0.</param>
        /// <param name="lockType">Type of Lock Operation to use when "inserting" a record.</param>
        /// <returns>Btrieve operation status code returned.</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record is locked by another workstation.</exception>
        private BtrStatus Save(Breath2 commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Only Invalid (no lock), LockSingle and LockMulti are accepted. Any other opcode is
            // rejected before the file is touched.
            if (!lockType.Equals(BtrOpCode.Invalid) && !lockType.Equals(BtrOpCode.LockSingle) && !lockType.Equals(BtrOpCode.LockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update or insert is decided by the status left by the previous operation on this
            // instance, not by a lookup done here. After a successful Get or Exists the current
            // record is updated; after any failure, including a failed open or lookup, the record
            // is inserted.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);   
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // A lock is taken only after a successful insert, and only for LockSingle or
                    // LockMulti. The update path and BtrOpCode.Invalid never lock.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        #endregion

        #region Lock Methods

        /// <summary>
        /// Locks the record identified by commonObject's key, allowing several locks at once. The
        /// buffer is copied back whatever the status, so on failure commonObject holds whatever the
        /// file layer left in the record buffer.
        /// </summary>
        public bool LockMultiRecord(ref Breath2 commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record or file held elsewhere raises RecordLockedException instead of returning
            // false. Other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return ((_btrStatus == BtrStatus.Success) ? true : false);
        }

        /// <summary>
        /// Same as LockMultiRecord but with a single-record lock. The same exception is raised when
        /// the record is already held elsewhere.
        /// </summary>
        public bool LockSingleRecord(ref Breath2 commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return ((_btrStatus == BtrStatus.Success) ? true : false);
        }

        #endregion
    }
}
