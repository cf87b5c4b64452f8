#region File Header

//*******************************************************************************//
//
// File: TestDALC.cs
//
// Description: A data access layer class to support the Tests table.
//
// Notes: 1. This class is code generated.
//        2. The code generator used to create this class is part of the
//           Database Assistant project
//
//=================END==========================================================

#endregion File Header
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess {
    /// <summary>
    /// Wraps one open Btrieve file of Test records. Every operation stores its result in the
    /// inherited _btrStatus, and Save chooses between update and insert from that value, so the
    /// order of calls on one instance matters.
    /// </summary>
    public class TestDALC : _BaseDALC
    {
        #region Public Methods

        //=======================================================================//
        // Standard sub-routines for this component.
        //=======================================================================//

        #region TestDALC

        /// <summary>
        /// Initializes a new instance of the <see cref="TestDALC"/> class.
        /// </summary>
        public TestDALC()
        {
        }

        #endregion TestDALC
        #region TestDALC(String, String, Boolean, BtrFileMode, Int32, String)

        /// <summary>
        /// Initializes a new instance of the <see cref="TestDALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name of the Test data datFileName.</param>
        /// <param name="userId">Optional User ID. Used for auto logging.</param>
        /// <param name="enableTimestamp">Optional flag that determines whether to automatically update timestamp fields on Save operations.</param>
        /// <param name="accessMode">Optional access mode for the physical data file (BtrFileMode)</param>
        /// <param name="cacheTimeout">Optional number of seconds to cache the Test datFileName. Specify -1 to use default cache timeout, 0 to permanently disable caching. Maximum timeout is 32000 seconds.</param>
        /// <param name="systemId">Optional logon system ID, or "workstationname_username".</param>
        /// <exception cref="T:IOException">Thrown when datFileName specified cannot be opened.</exception>
        public TestDALC(
            string datFileName, 
            string userId = " ",
            bool enableTimestamp = true, 
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " "
            )
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile stores its status in _btrStatus. Only NoError lets construction finish. A
            // missing file maps to FileNotFoundException, and every other status maps to
            // IOException carrying the status name.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    // NoError (00)	SUCCESSFUL OPERATION
                    break;
                case BtrStatus.FileNotFound:
                    // FILE NOT FOUND (12)	FILE NOT FOUND
                    // The file does not exist, or Btrieve could not find the file.
                    // Check the btrieve error log.
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion TestDALC(String, String, Boolean, BtrFileMode, Int32, String)

        #region OpenFile

        /// <summary>
        /// Opens the file specified. It's a wrapper for the 'Private' OpenFile method.
        /// </summary>
        /// <param name="datFileName">Name of the Test data datFileName.</param>
        /// <param name="accessMode">Optional access mode for the physical data file (BtrFileMode)</param>
        /// <param name="cacheTimeout">Optional number of seconds to cache the Test datFileName. Specify -1 to use default cache timeout, 0 to permanently disable caching. Maximum timeout is 32000 seconds.</param>
        /// <param name="enableTimestamp">Optional flag that determines whether to automatically update timestamp fields on Save operations.</param>
        /// <param name="userId">Optional User ID. Used for auto logging.</param>
        /// <param name="systemId">Optional logon system ID, or "workstationname_username".</param>
        /// <returns>
        /// The BtrStatus return code (0 or 4 for success else non-zero).
        /// </returns>
        public BtrStatus OpenFile(
            string datFileName, 
            BtrFileMode accessMode = BtrFileMode.Normal, 
            int cacheTimeout = -1,
            bool enableTimestamp = true, 
            string userId = " ", 
            string systemId = " "
            )
        {
            // Leaving out the parameters for the things you can't get the autolog for. 
            // You can only log what you pull back. So any operations of data you didn't
            // bring back is not loggable from a btrieve operation. 
            _btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            // This stored status is also the one Save reads later, so a successful open counts as
            // a successful last operation.
            return _btrStatus;
        }

        #endregion OpenFile

        //=======================================================================//
        // GET methods
        //=======================================================================//

        #region Exists

        /// <summary>
        /// Determines if a record exists.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>true if a record exists else false.</returns>
        public bool Exists(ref Test commonObject, short keyNumber = 0)
        {
            // Only NoError counts as existing. As a side effect the file is positioned on the
            // found record and commonObject is overwritten with it, or cleared when nothing
            // matches.
            return Get(ref commonObject, keyNumber);
        }

        #endregion Exists

        #region Get - Overloaded

        /// <summary>
        /// Retrieves an equal record in a Btrieve file (if any) based on the specified key number.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>True if a record was found, else false.</returns>
        public bool Get(ref Test commonObject, short keyNumber = 0)
        {
            // Only NoError counts as found; every other status gives false, and _btrStatus holds
            // the actual code.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);

        }

        #endregion Get - Overloaded
        #region GetEqual

        /// <summary>
        /// Retrieves equal record in a Btrieve file (if any).
        /// The btrieve file is selected based on the specified key number.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus GetEqual(ref Test commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        #endregion GetEqual
        #region GetFirst

        /// <summary>
        /// Retrieves the first record in a Btrieve file (if any).
        /// The btrieve file is selected based on the specified key number.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus GetFirst(ref Test commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        #endregion GetFirst
        #region GetGreater

        /// <summary>
        /// Retrieves greater record in a Btrieve file (if any).
        /// The btrieve file is selected based on the specified key number.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus GetGreater(ref Test commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        #endregion GetGreater
        #region GetGreaterOrEqual

        /// <summary>
        /// Retrieves equal or greater record in a Btrieve file (if any).
        /// The btrieve file is selected based on the specified key number.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref Test commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        #endregion GetGreaterOrEqual
        #region GetLast

        /// <summary>
        /// Retrieves the last record in a Btrieve file (if any).
        /// The btrieve file is selected based on the specified key number.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus GetLast(ref Test commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        #endregion GetLast
        #region GetLess

        /// <summary>
        /// Retrieves less record in a Btrieve file (if any).
        /// The btrieve file is selected based on the specified key number.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus GetLess(ref Test commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        #endregion GetLess
        #region GetLessOrEqual

        /// <summary>
        /// Retrieves equal or less record in a Btrieve file (if any).
        /// The btrieve file is selected based on the specified key number.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus GetLessOrEqual(ref Test commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        #endregion GetLessOrEqual
        #region GetList

        /// <summary>
        /// Gets the Test records (based on specified parameters).
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>List of Test objects.</returns>
        /// <exception cref="T:ArgumentNullException">Thrown if 'commonObject' is null and we're not getting the full list.</exception>
        /// <exception cref="T:ArgumentOutOfRangeException">Thrown if an invalid key number is specified.</exception>
        public List<Test> GetList(Test commonObject, short keyNumber)
        {
            // -1 is the only negative value accepted; it selects the full list.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            var list = new List<Test>();
            bool keysAreEqual = true;

            // keyNumber -1 returns every record in key 0 order and ignores commonObject, which may
            // then be null. Key 0 returns the run of records whose SSn matches commonObject's. Any
            // other key number passes the range check, but the switch below throws
            // ArgumentException on the first record found. If positioning finds nothing, an empty
            // list comes back with no exception.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // Positioning uses the caller's buffer as the search value. GetGreaterOrEqual
                // lands on the first record at or after it, so the loop below still has to test
                // for an exact SSn match.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first status other than NoError, such as reaching the end of
            // the file, or on the first SSn mismatch. The final status stays in _btrStatus. An
            // empty file or no match gives an empty list, never null.
            while (_btrStatus == BtrStatus.NoError && keysAreEqual)
            {
                // item is used only for the SSn comparison and is disposed at the end of each
                // pass; the record added to the list comes from GetRecordData.
                using (var item = new Test()) {
                    item.tRecBuffer = this._datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                      case -1:
                            list.Add(GetRecordData());
                            break;
                    case 0:
                            // Both sides are trimmed and upper-cased, so " ab12 " and "AB12" count
                            // as equal. The walk stops at the first mismatch instead of scanning
                            // the rest of the file.
                            if (item.SSn.Trim().ToUpper() == commonObject.SSn.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            } 
                            else
                            {
                                keysAreEqual = false;
                            }
                            break;
                    default:
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Get Next Record
                if (keyNumber == -1)
                {
                    // The walk continues on key 0 for the full list and on the positioning key
                    // otherwise, matching the key the loop was started on.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return list;
        }

        #endregion GetList
        #region GetNext

        /// <summary>
        /// Retrieves the next record in a Btrieve file (if any).
        /// The btrieve file is selected based on the specified key number.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus GetNext(ref Test commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        #endregion GetNext
        #region GetPrevious

        /// <summary>
        /// Retrieves the previous record in a Btrieve file (if any).
        /// The btrieve file is selected based on the specified key number.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus GetPrevious(ref Test commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        #endregion GetPrevious
        #region GoToBookMark

        /// <summary>
        /// Retrieves a record previously marked by SET.
        /// This operation uses a saved physical address in the obj object and retrieves
        /// the record that matches the key value arg that the obj function also had.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        /// <remarks>
        /// The in-memory copy of the bookmarked record, it’s physical address, and the
        /// BookmarkSet key are stored in this class.
        /// </remarks>
        public BtrStatus GoToBookMark(ref Test commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // The key number passed is the one stored with the bookmark, not one chosen by the
                // caller.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the caller's object, as the Get methods do.
                    commonObject.tClearRec();
                }
            }
            else
            {
                // No file call is made here and commonObject keeps its values.
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }
            return _btrStatus;
        }

        #endregion GoToBookMark

        #region StepFirst

        /// <summary>
        /// Retrieves the first record in a Btrieve file (if any).
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus StepFirst(ref Test commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        #endregion StepFirst

        #region StepLast

        /// <summary>
        /// Retrieves the last record in a Btrieve file (if any).
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus StepLast(ref Test commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        #endregion StepLast
        #region StepNext

        /// <summary>
        /// Retrieves the next record in a Btrieve file (if any).
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus StepNext(ref Test commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        #endregion StepNext
        #region StepPrevious

        /// <summary>
        /// Retrieves the previous record in a Btrieve file (if any).
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus StepPrevious(ref Test commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion StepPrevious
        #region GetRecordData

        /// <summary>
        /// Gets the Test record from the database.
        /// </summary>
        /// <returns>returns the Test object.</returns>
        private Test GetRecordData()
        {
            // Builds a Test from whatever the file's record buffer holds, which is the record left
            // there by the last Get or GetNext.
            var item = new Test();
            item.tRecBuffer = this._datFile.Record.ValueRaw;
            return item;
        }

        #endregion GetRecordData
        #region ExecuteBtrieveGetOperation

        /// <summary>
        /// Executes the btrieve get file operations.
        /// Supported Opcodes. GetEqual, GetFirst, GetGreater, GetGreatOrEqual, GetLast, GetLess, GetLessOrEqual, GetNext, GetPrevious, StepFirst, StepLast, StepNext, StepPrevious
        /// </summary>
        /// <param name="operation">The btrieve operation Code.</param>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation(
            BtrOpCode operation,
            ref Test commonObject,
            short keyNumber = 0)
        {
            // The caller's values are loaded first because the key-based operations have no other
            // source for the search value. Step operations take no key and move in physical order,
            // so keyNumber has no effect on them.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber); break;
                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber); break;
                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber); break;
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber); break;
                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber); break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber); break;
                case BtrOpCode.StepFirst:
                    _btrStatus = _datFile.StepFirst(); break;
                case BtrOpCode.StepLast:
                    _btrStatus = _datFile.StepLast(); break;
                case BtrOpCode.StepNext:
                    _btrStatus = _datFile.StepNext(); break;
                case BtrOpCode.StepPrevious:
                    _btrStatus = _datFile.StepPrevious(); break;
                // An opcode not listed here makes no call. _btrStatus keeps the previous
                // operation's value, and the buffer handling below follows that old status.
                default:
                    break;
            }
            // On failure the caller's object is cleared, so after a miss it no longer holds the
            // values used for the search. Keep a separate copy if they are needed again.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;

        }

        #endregion ExecuteBtrieveGetOperation

        //=======================================================================//
        // SAVE methods
        //=======================================================================//

        #region SAVE Methods

        #region Delete

        /// <summary>
        /// Deletes a record from the database.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// Returns true if the delete was successful else returns false.
        /// </returns>
        public bool Delete(Test commonObject, short keyNumber = 0)
        {
            // Exists performs a GetEqual on the given key, so on a hit the file is positioned on
            // that record when DeleteLast runs. It also overwrites commonObject with the stored
            // record, or clears it on a miss.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        #endregion Delete
        #region Insert

        /// <summary>
        /// Inserts a new Test record to the database.
        /// This routine always inserts a new record whether or not the object has been inserted previously.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus Insert(ref Test commonObject)
        {
            // The caller's buffer is written as it stands. On success the buffer is read back into
            // commonObject. On failure commonObject is left unchanged, unlike the Get methods,
            // which clear it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = this._datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion Insert
        #region InsertOrUpdate

        /// <summary>
        /// Saves a Test record to the database.
        /// If record does not exist then it attempts to insert it. Otherwise it attempts to update it.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// Returns true if the insert or update was successful else returns false.
        /// </returns>
        public bool InsertOrUpdate(Test commonObject, short keyNumber = 0)
        {
            // Use a local copy to prevent altering real object values.
            Test localCopy = new Test();
            // The copy must be taken before Exists runs. Exists replaces commonObject's buffer
            // with the stored record on a hit and clears it on a miss. Update and Insert then
            // write the caller's original values held in localCopy.
            localCopy.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref localCopy) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref localCopy) == BtrStatus.NoError);
            }
        }

        #endregion InsertOrUpdate
        #region SaveAndLockMulti

        /// <summary>
        /// Saves a Test record to the database and lock for editing.
        /// If record does not exist then it attempts to insert it. Otherwise it attempts to update it.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus SaveAndLockMulti(Test commonObject, short keyNumber = 0)
        {
            // When the last operation succeeded, Save updates and requests no lock. The lock is
            // taken only when the record is inserted.
            return Save(commonObject, keyNumber, BtrOpCode.MultipleWait);
        }

        #endregion SaveAndLockMulti
        #region SaveAndLockSingle

        /// <summary>
        /// Saves a Test record to the database and lock for editing.
        /// If record does not exist then it attempts to insert it. Otherwise it attempts to update it.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus SaveAndLockSingle(Test commonObject, short keyNumber = 0)
        {
            // Same path as SaveAndLockMulti, with SingleWait as the lock type.
            return Save(commonObject, keyNumber, BtrOpCode.SingleWait);
        }

        #endregion SaveAndLockSingle
        #region Update

        /// <summary>
        /// Updates a Test record to the database.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        public BtrStatus Update(ref Test commonObject)
        {
            // UpdateRecord changes the record at the file's current position, so a Get, Exists or
            // lock on the same record must come first. On failure commonObject is left unchanged.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = this._datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion Update

        #region DoSave_Values()

        /// <summary>
        /// Saves a Test record to the database.
        /// If the last operation succeeded it attempts to update the record. Otherwise it attempts to insert it.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <param name="lockType">the locking type.</param>
        /// <returns>
        /// The BtrStatus return code (0 for success else non-zero).
        /// </returns>
        /// <exception cref="T:ArgumentOutOfRangeException">Thrown if 'lockType' is out of range. Valid values are SingleWait, MulipleWait, or LockDisabled</exception>
        private BtrStatus Save(Test commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.LockDisabled)
        {
            // Only these three opcodes are accepted. LockDisabled, the default, saves without
            // taking a lock.
            if (!(lockType == BtrOpCode.LockDisabled ||
                  lockType == BtrOpCode.SingleWait ||
                  lockType == BtrOpCode.MultipleWait))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This branch reads the status left by whatever operation last ran on this instance;
            // it does not do a fresh lookup. After a successful Get, Exists or lock, the record is
            // updated in place. After any failure, including a miss, it is inserted. Opening the
            // file also sets this status, so a Save straight after a successful open takes the
            // update path.
            if (_btrStatus == BtrStatus.NoError)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locks are requested only after a new record was inserted; the update path
                    // makes no lock call. The lock methods overwrite _btrStatus, so on this path
                    // Save returns the lock's status rather than the insert's. A
                    // RecordLockedException from them propagates out of Save.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultipleWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }
            return _btrStatus;

        }

        #endregion DoSave_Values

        #endregion SAVE Methods
        #region LOCKING Methods

        #region LockMultiRecord

        /// <summary>
        /// Locks the record for edit.
        /// When this operation is successful, the object is positioned on the specified
        /// record key number and loaded into the object buffer. Other Btrieve clients
        /// cannot modify the locked record. However, other Btrieve clients can read this
        /// record from either the operating system cache or your local client cache.
        /// This operation allows multiple users to create locks.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// Returns true if it locked the record, else returns false.
        /// </returns>
        public bool LockMultiRecord(ref Test commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = this._datFile.LockMultiRecord(keyNumber);
            // Even if it returned false it may have updated the database buffer record so let's make sure local buffer gets this.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // A conflict reported by RecordWasLocked is raised as RecordLockedException, so false
            // is returned only for other failing statuses.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.",
                    string.Empty,
                    string.Empty,
                    0
                    );
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion LockMultiRecord
        #region LockSingleRecord

        /// <summary>
        /// Locks the record for edit.
        /// When this operation is successful, the object is positioned on the specified
        /// record key number and is loaded into the object buffer.
        /// Other btrieve clients cannot read or modify the locked record.
        /// The record is unlocked only when the operation is complete. This operation
        /// allows only one user at a time to create lock.
        /// </summary>
        /// <param name="commonObject">The Test Object.</param>
        /// <param name="keyNumber">key number of the Test data datFileName to use for the operation.</param>
        /// <returns>
        /// Returns true if it locked the record, else returns false.
        /// </returns>
        public bool LockSingleRecord(ref Test commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = this._datFile.LockSingleRecord(keyNumber);
            // Even if it returned false it may have updated the database buffer record so let's make sure local buffer gets this.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // As in LockMultiRecord, a conflict reported by RecordWasLocked throws
            // RecordLockedException; false covers only other failing statuses.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.",
                    string.Empty,
                    string.Empty,
                    0
                    );
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion LockSingleRecord

        #endregion LOCKING Methods         

        #endregion Public Methods
    }
}
