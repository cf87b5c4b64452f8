using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
   public class TrackIdDALC : _BaseDALC
      {
      #region Constructors (2) 

      /// <summary>
      /// Opens no file. OpenFile must be called before any record operation.
      /// </summary>
      public TrackIdDALC() : base()
      {

      }

      /// <summary>
      /// Opens the file immediately and throws rather than returning a status, so a constructed
      /// instance always has an open file.
      /// </summary>
      public TrackIdDALC(string          datFileName,
                         string          userId             = " ",
                         bool            enableTimestamp    = true,
                         BtrFileMode     accessMode         = BtrFileMode.BTR_FILE_NORMAL,
                         int             cacheTimeout       = -1,
                         string          systemId           = " ")
      {
         // -- Opens the DAT file with the specified file settings.
         this.OpenFile(datFileName,
                       accessMode,
                       cacheTimeout,
                       enableTimestamp,
                       userId,
                       systemId);

         // A missing file becomes FileNotFoundException. Every other non-normal status becomes
         // IOException carrying the status name.
         switch (_btrStatus)
         {
            case BtrStatus.BTR_STATUS_NORMAL:
               break;
            case BtrStatus.BTR_STATUS_CANNOT_OPEN:
               throw new FileNotFoundException("Could not find DAT file.", datFileName);
            default:
               throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
         }
      }

      #endregion Constructors 

      #region Methods (20) 

      // Public Methods (18) 

      public BtrStatus OpenFile(string          datFileName,
                                BtrFileMode     accessMode      = BtrFileMode.BTR_FILE_NORMAL,
                                int             cacheTimeout    = -1,
                                bool            enableTimestamp = true,
                                string          userId          = " ",
                                string          systemId        = " ")
      {
         // The status is also kept in _btrStatus so the constructor and later callers can inspect
         // the result of the open.
         _btrStatus = OpenFile(datFileName,
                               accessMode,
                               cacheTimeout,
                               enableTimestamp,
                               userId,
                               systemId,
                               56,
                               64,
                               68,
                               -1,
                               75,
                               83,
                               87,
                               -1);

         return _btrStatus;
      }

      /// <summary>
      /// Checks to see if an TrackId found matching the specified commonObject's PK exists in the database, and saves the data
      /// in the specified commonObject if found.
      /// </summary>
      /// <param name="commonObject">The TrackId to check for.</param>
      /// <param name="keyNumber">The keyNumber (index) to use in the Btrieve query.</param>
      /// <returns>True if the TrackId exists; False if not.</returns>
      public bool Exists(ref TrackId commonObject, short keyNumber = 0)
      {
         // On a miss commonObject is cleared, not left as passed in. Copy it first if the original
         // values are still needed.
         return Get(ref commonObject, keyNumber);
      }

      /// <summary>
      /// Gets an TrackId with primary keys matching the specified commonObject's primary keys.
      /// </summary>
      /// <param name="commonObject">The primary keys to match.</param>
      /// <param name="keyNumber">The keyNumber (index) to use in the Btrieve query.</param>
      /// <returns>True if the query was successful (found a record matching the primary keys); False if not.</returns>
      public bool Get(ref TrackId commonObject, short keyNumber = 0)
      {
         // True only for a normal status. Not-found and engine errors both give false, and
         // _btrStatus tells them apart.
         return (GetEqual(ref commonObject, keyNumber) == BtrStatus.BTR_STATUS_NORMAL);
      }

      /// <summary>
      /// Gets an TrackId with primary keys matching the specified commonObject's primary keys.
      /// </summary>
      /// <param name="commonObject">The primary keys to match.</param>
      /// <param name="keyNumber">The keyNumber (index) to use in the Btrieve query.</param>
      public BtrStatus GetEqual(ref TrackId commonObject, short keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GET_EQUAL, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Gets the first record in the specified keyNumber index.
      /// </summary>
      /// <param name="commonObject">The data object to fill with the query results.</param>
      /// <param name="keyNumber">The keyNumber (index) to use in the Btrieve query.</param>
      public BtrStatus GetFirst(ref TrackId commonObject, short keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GET_FIRST, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Gets an TrackId with primary keys greater than the specified commonObject's primary keys.
      /// </summary>
      /// <param name="commonObject">The primary keys to match.</param>
      /// <param name="keyNumber">The keyNumber (index) to use in the Btrieve query.</param>
      public BtrStatus GetGreater(ref TrackId commonObject, short keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Gets an TrackId with primary keys greater than or equal to the specified commonObject's primary keys.
      /// </summary>
      /// <param name="commonObject">The primary keys to match.</param>
      /// <param name="keyNumber">The keyNumber (index) to use in the Btrieve query.</param>
      public BtrStatus GetGreaterOrEqual(ref TrackId commonObject, short keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_OR_EQUAL, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Gets the last record in the specified keyNumber index.
      /// </summary>
      /// <param name="commonObject">The data object to fill with the query results.</param>
      /// <param name="keyNumber">The keyNumber (index) to use in the Btrieve query.</param>
      public BtrStatus GetLast(ref TrackId commonObject, short keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GET_LAST, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Gets an TrackId with primary keys less than the specified commonObject's primary keys.
      /// </summary>
      /// <param name="commonObject">The primary keys to match.</param>
      /// <param name="keyNumber">The keyNumber (index) to use in the Btrieve query.</param>
      public BtrStatus GetLess(ref TrackId commonObject, short keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Gets an TrackId with primary keys less than or equal to the specified commonObject's primary keys.
      /// </summary>
      /// <param name="commonObject">The primary keys to match.</param>
      /// <param name="keyNumber">The keyNumber (index) to use in the Btrieve query.</param>
      public BtrStatus GetLessOrEqual(ref TrackId commonObject, short keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_OR_EQUAL, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Gets all objects that match the specified keyNumber index and the information in the specified object.
      /// </summary>
      /// <param name="commonObject">The TrackId containing the keys to use in the search.  Can be NULL if keyNumber == -1.</param>
      /// <param name="keyNumber">The keyNumber (index) to use.  To get all elements in the file regardless of key, use -1.</param>
      public List<TrackId> GetList(TrackId commonObject, short keyNumber)
      {
         if (keyNumber < -1)
         {
            throw new ArgumentOutOfRangeException("keyNumber");
         }

         List<TrackId>                     mList          = new List<TrackId>();
         bool                                 pCondition     = true;

         if (keyNumber == -1)
         {
            // Key -1 still walks key 0 from its first record, so every record is returned in key 0
            // order. commonObject is not read and may be null.
            _btrStatus = _datFile.GetFirst(0);
         }
         else
         {
            if (commonObject == null)
            {
               throw new ArgumentNullException("commonObject");
            }

            // GetGreaterOrEqual takes its search value from the record buffer, so commonObject's
            // key fields must be loaded first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
         }

         // The loop also ends as soon as GetNext returns anything but a normal status, such as
         // reaching the end of the index. The list gathered so far is returned either way.
         while (_btrStatus == BtrStatus.BTR_STATUS_NORMAL)
         {
            using (TrackId mTempData = new TrackId())
               {
                  mTempData.tRecBuffer = _datFile.Record.ValueRaw;
                  switch (keyNumber)
                  {
                  case -1: //sequential (no index)
                        {

                            TrackId obj = GetRecordData();
                            {
                                mList.Add(obj);
                            }
                        }
                        break;
                  case 0:
                     {
                        // Comparison ignores case and surrounding spaces, so " ab" matches "AB".
                        // The scan stops at the first record whose Code differs, which relies on
                        // key 0 keeping equal Codes next to each other.
                        if ((mTempData.Code.Trim ().ToUpper () == commonObject.Code.Trim ().ToUpper ()))
                        {
                         // A blank ID in commonObject acts as a wildcard, so every record with the
                         // matching Code is kept. A non-blank ID ends the scan at the first record
                         // with the right Code but a different ID.
                         if (mTempData.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ID.Trim()))
                         {
                             pCondition = false;
                             // This break leaves only the switch, not the while loop. Clearing
                             // pCondition is what ends the scan after the following GetNext.
                             break;
                         }

                         TrackId obj = GetRecordData();
                         {
                            mList.Add(obj);
                         }
                        }
                        else
                        {
                         pCondition = false;
                        }
                     }
                     break;
                  case 1:
                     {
                        // Mirrors key 0 with the fields swapped: ID must match, and Code narrows
                        // the match only when it is non-blank.
                        if ((mTempData.ID.Trim ().ToUpper () == commonObject.ID.Trim ().ToUpper ()))
                        {
                         if (mTempData.Code.Trim().ToUpper() != commonObject.Code.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Code.Trim()))
                         {
                             pCondition = false;
                             break;
                         }

                               TrackId obj = GetRecordData();
                               {
                            mList.Add(obj);
                               }
                        }
                        else
                        {
                         pCondition = false;
                        }
                     }
                     break;
                  default:
                     {
                        // The key is only checked here, inside the loop. For an unsupported key
                        // with no record at or after the search value, the list comes back empty
                        // instead of throwing.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                     }
                  }
               }
            // Sequential mode keeps advancing on key 0 to match the GetFirst(0) that started the
            // scan.
            if (keyNumber == -1)
            {
               _btrStatus = _datFile.GetNext(0);
            }
            else
            {
               _btrStatus = _datFile.GetNext(keyNumber);
            }

            //the list of keys is dependant on whether or not the comparison value changes.
            if (_btrStatus == BtrStatus.BTR_STATUS_NORMAL)
            {
               if (pCondition == true)
               {
                  continue;
               }
               else
               {
                  break;
               }
            }
         }

         return mList;
      }

      /// <summary>
      /// Gets the next record in the specified keyNumber index based on the data found in the specified commonObject's
      /// primary keys.
      /// </summary>
      /// <param name="commonObject">The primary keys to use as sort order.</param>
      /// <param name="keyNumber">The keyNumber (index) to use to search.</param>
      public BtrStatus GetNext(ref TrackId commonObject, short keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GET_NEXT_RECORD, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Gets the previous record in the specified keyNumber index based on the data found in the specified commonObject's
      /// primary keys.
      /// </summary>
      /// <param name="commonObject">The primary keys to use as sort order.</param>
      /// <param name="keyNumber">The keyNumber (index) to use to search.</param>
      public BtrStatus GetPrevious(ref TrackId commonObject, short keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GET_PREV_RECORD, ref commonObject, keyNumber);
      }

      public BtrStatus GoToBookMark(ref TrackId commonObject)
      {
         if (_datFile.BookmarkIsSet == true)
         {
            // Reads the record directly by its saved position, using the key stored with the
            // bookmark.
            _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

            if (_btrStatus == BtrStatus.BTR_STATUS_NORMAL)
            {
               commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
               commonObject.tClearRec();
            }

            return _btrStatus;
         }
         else
         {
            // With no bookmark set, commonObject is left untouched rather than cleared, and the
            // status is set to invalid position.
            _btrStatus = BtrStatus.BTR_STATUS_INVALID_POSITION;
            return _btrStatus;
         }
      }

      /// <summary>
      /// Step operations move in physical record order with no index, so the key argument is fixed
      /// at 0 and unused.
      /// </summary>
      public BtrStatus StepFirst(ref TrackId commonObject)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.STEP_FIRST, ref commonObject, 0);
      }

      public BtrStatus StepLast(ref TrackId commonObject)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.STEP_LAST, ref commonObject, 0);
      }

      public BtrStatus StepNext(ref TrackId commonObject)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.STEP_NEXT, ref commonObject, 0);
      }

      public BtrStatus StepPrevious(ref TrackId commonObject)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.STEP_PREVIOUS, ref commonObject, 0);
      }

      // Private Methods (2) 

      private TrackId GetRecordData()
      {
            TrackId pComObj = new TrackId();
            {
                  pComObj.tRecBuffer = _datFile.Record.ValueRaw;
                  return pComObj;
            }
      }

      private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref TrackId commonObject, short keyNumber = 0)
      {
         // Every Get operation reads its key values from the record buffer, so the caller's object
         // is loaded before the call. The Step operations ignore both the buffer and keyNumber.
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;

         switch (operation)
         {
            case BtrOpCode.GET_EQUAL:
               _btrStatus = _datFile.GetEqual(keyNumber);
               break;
            case BtrOpCode.GET_FIRST:
               _btrStatus = _datFile.GetFirst(keyNumber);
               break;
            case BtrOpCode.GET_GREATER:
               _btrStatus = _datFile.GetGreater(keyNumber);
               break;
            case BtrOpCode.GET_GREATER_OR_EQUAL:
               _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
               break;
            case BtrOpCode.GET_LAST:
               _btrStatus = _datFile.GetLast(keyNumber);
               break;
            case BtrOpCode.GET_LESS:
               _btrStatus = _datFile.GetLess(keyNumber);
               break;
            case BtrOpCode.GET_LESS_OR_EQUAL:
               _btrStatus = _datFile.GetLessOrEqual(keyNumber);
               break;
            case BtrOpCode.GET_NEXT_RECORD:
               _btrStatus = _datFile.GetNext(keyNumber);
               break;
            case BtrOpCode.GET_PREV_RECORD:
               _btrStatus = _datFile.GetPrevious(keyNumber);
               break;
            case BtrOpCode.STEP_FIRST:
               _btrStatus = _datFile.StepFirst();
               break;
            case BtrOpCode.STEP_LAST:
               _btrStatus = _datFile.StepLast();
               break;
            case BtrOpCode.STEP_NEXT:
               _btrStatus = _datFile.StepNext();
               break;
            case BtrOpCode.STEP_PREVIOUS:
               _btrStatus = _datFile.StepPrevious();
               break;
         }

         // On success the object receives the found record. On any failure it is cleared, so a
         // caller never keeps stale field values after a miss.
         if (_btrStatus == BtrStatus.BTR_STATUS_NORMAL)
         {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         }
         else
         {
            commonObject.tClearRec();
         }

         return _btrStatus;
      }

      #endregion Methods 

      #region editing and saving

      // Public Methods (6) 

      /// <summary>
      /// Deletes the record matching the specified commonObject's primary keys if it exists.
      /// </summary>
      /// <param name="commonObject">The TrackId.</param>
      /// <param name="keyNumber">The keyNumber (index) to use when searching for the TrackId to delete.</param>
      /// <returns>True if the delete operation was successful; False otherwise.</returns>
      public bool Delete(TrackId commonObject, short keyNumber = 0)
      {
         //if found, and no errors... then delete it.
         if (this.Exists (ref commonObject, keyNumber) == true)
         {
            // Relies on Exists having just positioned the file on the matching record. Any call
            // between the two would change which record is current.
            _btrStatus = this.DeleteLast();

            if (_btrStatus == BtrStatus.BTR_STATUS_NORMAL)
            {
               return true;
            }
         }

         return false;
      }

      /// <summary>
      /// Inserts the specified commonObject into the database.
      /// </summary>
      /// <param name="commonObject">The data object to insert.</param>
      public BtrStatus Insert(ref TrackId commonObject)
      {
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;
         _btrStatus = _datFile.InsertRecord();

         // The buffer is copied back only on success. On failure commonObject keeps the caller's
         // data, unlike the Get operations, which clear it.
         if (_btrStatus == BtrStatus.BTR_STATUS_NORMAL)
         {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         }

         return _btrStatus;
      }

      /// <summary>
      /// Inserts a record with the specified commonObject's primary keys, or updates the found record with the specified
      /// commonObject data.
      /// </summary>
      /// <param name="commonObject">The data to save.</param>
      /// <param name="keyNumber">The keyNumber (index) to use when searching for the TrackId to update.</param>
      /// <returns>True if the save was successful; False otherwise.</returns>
      public bool InsertOrUpdate(TrackId commonObject, short keyNumber = 0)
      {
         // clone the TrackId and check if it exists in the database
         TrackId               pComObjClone    = new TrackId();
                                 // The clone is taken before Exists runs because Exists overwrites
                                 // commonObject with the stored record on a match and clears it on
                                 // a miss. The caller's data survives only in the clone, so the
                                 // clone is what gets updated or inserted.
                                 pComObjClone.tRecBuffer = commonObject.tRecBuffer;

         //if TrackId exists in the database, update it,
         //otherwise, insert it.
         if (this.Exists (ref commonObject, keyNumber) == true)
         {
            return (this.Update(ref pComObjClone) == BtrStatus.BTR_STATUS_NORMAL);
         }
         else
         {
            return (this.Insert(ref pComObjClone) == BtrStatus.BTR_STATUS_NORMAL);
         }
      }

      /// <summary>
      /// Inherits Save's rule that the prior status picks update or insert. The multi-record lock
      /// is applied only when a new record is inserted.
      /// </summary>
      public BtrStatus SaveAndLockMulti(TrackId commonObject, short keyNumber = 0)
      {
         return this.Save(commonObject, keyNumber, BtrOpCode.BTR_OPCODE_GET_MULTI);
      }

      /// <summary>
      /// Same as SaveAndLockMulti, but with a single-record lock after a successful insert.
      /// </summary>
      public BtrStatus SaveAndLockSingle(TrackId commonObject, short keyNumber = 0)
      {
         return this.Save(commonObject, keyNumber, BtrOpCode.BTR_OPCODE_GET_SINGLE);
      }

      /// <summary>
      /// Updates the current position to the data stored in the specified commonObject.
      /// </summary>
      /// <param name="commonObject">The data to update in the databse.</param>
      public BtrStatus Update(ref TrackId commonObject)
      {
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;
         _btrStatus = _datFile.UpdateRecord();

         // Same rule as Insert: commonObject is refreshed from the engine buffer only when the
         // update succeeds.
         if (_btrStatus == BtrStatus.BTR_STATUS_NORMAL)
         {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         }

         return _btrStatus;
      }

      // Private Methods (1) 

      private BtrStatus Save(TrackId commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.INVALID)
      {
         // Only no lock, single or multi is accepted. Any other opcode is rejected before the
         // record buffer is touched.
         if (lockType != BtrOpCode.INVALID && lockType != BtrOpCode.BTR_OPCODE_GET_SINGLE && lockType != BtrOpCode.BTR_OPCODE_GET_MULTI)
         {
            throw new ArgumentOutOfRangeException("lockType");
         }

         _datFile.Record.ValueRaw = commonObject.tRecBuffer;

         // Whether to update or insert depends on the status left by the previous operation on
         // this instance, not on a fresh lookup. Position on the record with Get or Exists first.
         // A normal status means update the current position; any other status means insert.
         if (_btrStatus == BtrStatus.BTR_STATUS_NORMAL)
         {
            _btrStatus = _datFile.UpdateRecord();
         }
         else
         {
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.BTR_STATUS_NORMAL)
            {
               // Locking follows only a successful insert. The update branch never takes a lock.
               switch (lockType)
               {
                  case BtrOpCode.BTR_OPCODE_GET_SINGLE:
                     LockSingleRecord(ref commonObject, keyNumber);
                     break;
                  case BtrOpCode.BTR_OPCODE_GET_MULTI:
                     LockMultiRecord(ref commonObject, keyNumber);
                     break;
               }
            }
         }

         return (_btrStatus);
      }

      #endregion editing and saving
      #region lock record wrappers

      public bool LockMultiRecord(ref TrackId commonObject, short keyNumber)
      {
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;

         _btrStatus = _datFile.LockMultiRecord(keyNumber);
         // The buffer is copied back whatever the lock status, so commonObject reflects the
         // engine's buffer even when the lock fails.
         commonObject.tRecBuffer = _datFile.Record.ValueRaw;

         // A record held by someone else raises RecordLockedException instead of returning false.
         // False is returned only for other non-normal statuses.
         if (RecordWasLocked == true)
         {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
         }

         return _btrStatus == BtrStatus.BTR_STATUS_NORMAL;
      }

      public bool LockSingleRecord(ref TrackId commonObject, short keyNumber)
      {
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;

         _btrStatus = _datFile.LockSingleRecord(keyNumber);
         commonObject.tRecBuffer = _datFile.Record.ValueRaw;

         if (RecordWasLocked == true)
         {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
         }

         return _btrStatus == BtrStatus.BTR_STATUS_NORMAL;
      }

      #endregion
   }
}
