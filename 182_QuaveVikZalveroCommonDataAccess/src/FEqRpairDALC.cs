/*
 * Wraps one record file of FEqRpair records, with typed reads, scans, writes and locks. Every
 * operation moves data the same way: the caller's object buffer is copied into the shared
 * `_datFile.Record`, a single file operation runs, and the resulting status is stored in
 * `_btrStatus` and returned. On success the record buffer is copied back into the caller's object.
 * Several methods depend on the file position or status left by an earlier call, so call order
 * matters. `GetList` builds lists by starting at a key position and walking forward until a filter
 * fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
   public class FEqRpairDALC : _BaseDALC
   {
      /// <summary>
      /// Default lock type for `Save`; the value means the saved record is not locked afterwards.
      /// </summary>
      private const BtrOpCode NoLockType = BtrOpCode.None;

      public FEqRpairDALC() : base () { }

      /// <summary>
      /// Opens the file at construction and turns any non-Ok status into an exception, so an
      /// instance built this way always has an open file.
      /// </summary>
      public FEqRpairDALC(string datFileName,
                          string userId = " ",
                          bool enableTimestamp = true,
                          BtrFileMode accessMode = BtrFileMode.ReadWrite,
                          int cacheTimeout = -1,
                          string systemId = " ") : base()
      {
         OpenFile(datFileName,
                  accessMode,
                  cacheTimeout,
                  enableTimestamp,
                  userId,
                  systemId);

         // `_btrStatus` here is the status that `OpenFile` just stored.
         switch (this._btrStatus)
         {
            case BtrStatus.Ok:
               {
                  return;
               }

            case BtrStatus.FileNotFound:
               {
                  throw new FileNotFoundException("Could not find DAT file.", datFileName);
               }

            default:
               {
                  throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
               }
         }
      }

      /// <summary>
      /// Opens the file through the base overload, passing a fixed set of extra integer arguments
      /// for this record layout, and keeps the status for later calls.
      /// </summary>
      public BtrStatus OpenFile(string datFileName,
                                BtrFileMode accessMode = BtrFileMode.ReadWrite,
                                int cacheTimeout = -1,
                                bool enableTimestamp = true,
                                string userId = " ",
                                string systemId = " ")
      {
         this._btrStatus = this.OpenFile(datFileName,
                                        accessMode,
                                        cacheTimeout,
                                        enableTimestamp,
                                        userId,
                                        systemId,
                                        102,
                                        110,
                                        114,
                                        -1,
                                        121,
                                        129,
                                        133,
                                        -1);

         return this._btrStatus;
      }



      /// <summary>
      /// Finds the record by exact key match, so a true result leaves the file positioned on that
      /// record and `commonObject` holding the stored copy.
      /// </summary>
      public bool Exists(ref FEqRpair commonObject,
                         short keyNumber = 0)
      {
         return this.Get(ref commonObject, keyNumber);
      }


      /// <summary>
      /// Returns true only when `GetEqual` returns Ok; any other status, including not found, gives
      /// false and clears `commonObject`.
      /// </summary>
      public bool Get(ref FEqRpair commonObject,
                      short keyNumber = 0)
      {
         return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
      }


      public BtrStatus GetEqual(ref FEqRpair commonObject,
                                short keyNumber = 0)
      {
         return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
      }


      public BtrStatus GetFirst(ref FEqRpair commonObject,
                                short keyNumber = 0)
      {
         return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
      }


      public BtrStatus GetGreater(ref FEqRpair commonObject,
                                  short keyNumber = 0)
      {
         return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
      }


      public BtrStatus GetGreaterOrEqual(ref FEqRpair commonObject,
                                         short keyNumber = 0)
      {
         return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
      }


      public BtrStatus GetLast(ref FEqRpair commonObject,
                               short keyNumber = 0)
      {
         return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
      }


      public BtrStatus GetLess(ref FEqRpair commonObject,
                               short keyNumber = 0)
      {
         return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
      }


      public BtrStatus GetLessOrEqual(ref FEqRpair commonObject,
                                      short keyNumber = 0)
      {
         return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
      }


      /// <summary>
      /// Gathers matching records into a new list by starting at a key position and reading forward
      /// until a filter fails or the file returns a non-Ok status. A keyNumber of -1 means every
      /// record in key 0 order, and `commonObject` is ignored and may be null. Keys 0 and 1 need
      /// `commonObject` as the start key and filter.
      /// </summary>
      public List<FEqRpair> GetList(FEqRpair commonObject, short keyNumber)
      {
         if (keyNumber < -1)
         {
            throw new ArgumentOutOfRangeException("keyNumber");
         }

         List<FEqRpair> recordList = new List<FEqRpair>();
         bool shouldAddRecord = true;

         // The full-file scan starts at the first record on key 0 and needs no search value.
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

            // Loads the caller's key values so GetGreaterOrEqual starts at the first record at or
            // after them.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
         }

         // A failed first read, such as an empty file or nothing at or after the key, returns an
         // empty list. In that case keyNumber 2 or higher also returns empty rather than throwing,
         // because the default branch below is reached only when a record was read.
         while (this._btrStatus == BtrStatus.Ok && shouldAddRecord)
         {
            // Used only to read fields from the current record for comparison; records actually
            // added come from `GetRecordData`.
            using (var recordCheckObject = new FEqRpair())
            {
               recordCheckObject.tRecBuffer = this._datFile.Record.ValueRaw;

               switch (keyNumber)
               {
                  case -1:
                     {
                        recordList.Add(this.GetRecordData());
                        break;
                     }
                  // Key 0 keeps records whose EquipCat equals the search value, ignoring case and
                  // surrounding spaces. DepartID and SeqNum filter only when the caller set them
                  // to non-blank values. For example, with a search EquipCat of "PUMP" and a blank
                  // DepartID and SeqNum, records with EquipCat "pump " are added until another
                  // EquipCat appears. Any mismatch ends the whole scan instead of skipping that
                  // one record.
                  case 0:
                     {
                        if (recordCheckObject.EquipCat.Trim().ToUpper() == commonObject.EquipCat.Trim().ToUpper())
                        {
                           if (recordCheckObject.DepartID.Trim().ToUpper() != commonObject.DepartID.Trim().ToUpper() &&
                               !string.IsNullOrEmpty(commonObject.DepartID.Trim()))
                           {
                              shouldAddRecord = false;
                              // This exits the switch, not the loop; the cleared `shouldAddRecord`
                              // ends the loop at its next check.
                              break;
                           }
                           if (recordCheckObject.SeqNum.Trim().ToUpper() != commonObject.SeqNum.Trim().ToUpper() &&
                               !string.IsNullOrEmpty(commonObject.SeqNum.Trim()))
                           {
                              shouldAddRecord = false;
                              break;
                           }

                           recordList.Add(this.GetRecordData());
                        }
                        else
                        {
                           shouldAddRecord = false;
                        }
                        break;
                     }
                  case 1:
                     {
                        // Key 1 collects the run of records whose RepairedDate matches the search
                        // value, ignoring case and surrounding spaces, and stops at the first
                        // different date.
                        if (recordCheckObject.RepairedDate.Trim().ToUpper() == commonObject.RepairedDate.Trim().ToUpper())
                        {
                           recordList.Add(this.GetRecordData());
                        }
                        else
                        {
                           shouldAddRecord = false;
                        }
                        break;
                     }
                  default:
                     {
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                     }
               }
            }
            // Advances on the same key as the initial positioning, with key 0 for the full scan.
            // This read also runs after a filter fails, and its status becomes the one left in
            // `_btrStatus`.
            if (keyNumber == -1)
            {
               this._btrStatus = _datFile.GetNext(0);
            }
            else
            {
               this._btrStatus = _datFile.GetNext(keyNumber);
            }
         }

         return recordList;
      }


      public BtrStatus GetNext(ref FEqRpair commonObject,
                               short keyNumber = 0)
      {
         return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
      }


      public BtrStatus GetPrevious(ref FEqRpair commonObject,
                                   short keyNumber = 0)
      {
         return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
      }


      /// <summary>
      /// Reads the record at the bookmark held by `_datFile`, using the key stored with that
      /// bookmark. When no bookmark is set, it returns InvalidPositioning and leaves `commonObject`
      /// untouched.
      /// </summary>
      public BtrStatus GoToBookMark(ref FEqRpair commonObject)
      {
         if (this._datFile.BookmarkIsSet)
         {
            this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);

            if (this._btrStatus == BtrStatus.Ok)
            {
               commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
               // A failed direct read clears the caller's object so it never holds data from an
               // earlier record.
               commonObject.tClearRec();
            }

            return this._btrStatus;
         }

         this._btrStatus = BtrStatus.InvalidPositioning;
         return this._btrStatus;
      }


      /// <summary>
      /// The Step operations pass no key and move through records without key order, so keyNumber
      /// takes its default and is unused.
      /// </summary>
      public BtrStatus StepFirst(ref FEqRpair commonObject)
      {
         return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
      }


      public BtrStatus StepLast(ref FEqRpair commonObject)
      {
         return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
      }


      public BtrStatus StepNext(ref FEqRpair commonObject)
      {
         return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
      }


      public BtrStatus StepPrevious(ref FEqRpair commonObject)
      {
         return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
      }





      /// <summary>
      /// Builds a new object from the current record buffer, so each list entry has its own copy
      /// and is separate from the shared `_datFile.Record`.
      /// </summary>
      private FEqRpair GetRecordData()
      {
         var newRecord = new FEqRpair();
         newRecord.tRecBuffer = this._datFile.Record.ValueRaw;

         return newRecord;
      }


      /// <summary>
      /// Shared dispatcher for all typed reads. It loads the caller's buffer first because keyed
      /// reads such as GetEqual or GetGreater take their search value from the record buffer.
      /// </summary>
      private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FEqRpair commonObject, short keyNumber = 0)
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

         // On success the caller gets the record that was read; on failure the object is cleared,
         // so callers should check the status before using any field.
         if (this._btrStatus == BtrStatus.Ok)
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
      /// Deletes only after `Exists` succeeds, because its GetEqual leaves the file positioned on
      /// the matching record before `DeleteLast` runs. A missing record returns false without
      /// attempting a delete.
      /// </summary>
      public Boolean Delete(FEqRpair commonObject, Int16 keyNumber = 0)
      {
         if(this.Exists(ref commonObject, keyNumber))
         {
            this._btrStatus = this.DeleteLast();

            if(this._btrStatus == BtrStatus.Ok)
            {
               return true;
            }
            return false;
         }
         return false;
      }

      /// <summary>
      /// Copies the buffer back after a successful insert so the caller sees the record as the file
      /// returned it.
      /// </summary>
      public BtrStatus Insert(ref FEqRpair commonObject)
      {
         this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

         this._btrStatus = this._datFile.InsertRecord();

         if (this._btrStatus == BtrStatus.Ok)
         {
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
         }

         return this._btrStatus;
      }

      /// <summary>
      /// Copies the caller's buffer into `newRecord` before `Exists`, because `Exists` overwrites
      /// `commonObject`: with the stored record on a match, or with a cleared record on a miss. The
      /// write then uses the caller's original values. A match also leaves the file positioned on
      /// that record for `Update`.
      /// </summary>
      public Boolean InsertOrUpdate(FEqRpair commonObject,
                                    Int16 keyNumber = 0)
      {
         var newRecord = new FEqRpair();
         newRecord.tRecBuffer = commonObject.tRecBuffer;

         if (this.Exists(ref commonObject, keyNumber))
         {
            return (this.Update(ref newRecord) == BtrStatus.Ok);
         }
         return (this.Insert(ref newRecord) == BtrStatus.Ok);
      }

      /// <summary>
      /// `Save` decides between update and insert from the status of the previous operation, so the
      /// caller should run a read such as `Get` first.
      /// </summary>
      public BtrStatus SaveAndLockMulti(FEqRpair commonObject,
                                        Int16 keyNumber = 0)
      {
         return this.Save(commonObject, keyNumber, BtrOpCode.LockMulti);
      }

      public BtrStatus SaveAndLockSingle(FEqRpair commonObject,
                                         Int16 keyNumber = 0)
      {
         return this.Save(commonObject, keyNumber, BtrOpCode.Lock);
      }

      /// <summary>
      /// Writes over the record at the current file position, so a successful read of that record
      /// should come before this call.
      /// </summary>
      public BtrStatus Update(ref FEqRpair commonObject)
      {
         this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

         this._btrStatus = this._datFile.UpdateRecord(-1);

         if (this._btrStatus == BtrStatus.Ok)
         {
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
         }

         return this._btrStatus;
      }





      /// <summary>
      /// Accepts only no lock, Lock or LockMulti; any other opcode throws before the file is
      /// touched.
      /// </summary>
      private BtrStatus Save(FEqRpair commonObject,
                             Int16 keyNumber = 0,
                             BtrOpCode lockType = NoLockType)
      {
         if (lockType != NoLockType &&
             lockType != BtrOpCode.Lock &&
             lockType != BtrOpCode.LockMulti)
         {
            throw new ArgumentOutOfRangeException("lockType");
         }

         this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

         // An Ok status from the previous call, typically a successful read of this key, means the
         // record exists and is updated in place. Any other status leads to an insert.
         if (this._btrStatus == BtrStatus.Ok)
         {
            this._btrStatus = this._datFile.UpdateRecord(-1);
         }
         else
         {
            this._btrStatus = this._datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Ok)
            {
               // Locking is requested only after a successful insert, on the same key number.
               switch (lockType)
               {
                  case BtrOpCode.Lock:
                     {
                        this.LockSingleRecord(ref commonObject, keyNumber);
                        break;
                     }
                  case BtrOpCode.LockMulti:
                     {
                        this.LockMultiRecord(ref commonObject, keyNumber);
                        break;
                     }
               }
            }
         }
         return this._btrStatus;
      }

      /// <summary>
      /// Copies the buffer back whatever the status, so after a failure `commonObject` holds
      /// whatever the file left in the record buffer.
      /// </summary>
      public Boolean LockMultiRecord(ref FEqRpair commonObject, Int16 keyNumber)
      {
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;

         this._btrStatus = _datFile.LockMultiRecord(keyNumber);

         commonObject.tRecBuffer = _datFile.Record.ValueRaw;

         // A record or file held elsewhere is reported by throwing `RecordLockedException` instead
         // of returning false; false covers the remaining non-Ok statuses.
         if (this.RecordWasLocked)
         {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
         }
         return (this._btrStatus == BtrStatus.Ok);
      }

      /// <summary>
      /// Works like `LockMultiRecord` but asks for a single-record lock; `RecordWasLocked` is
      /// checked on the status that was just stored.
      /// </summary>
      public Boolean LockSingleRecord(ref FEqRpair commonObject, Int16 keyNumber)
      {
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;

         this._btrStatus = _datFile.LockSingleRecord(keyNumber);

         commonObject.tRecBuffer = _datFile.Record.ValueRaw;

         if (this.RecordWasLocked)
         {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
         }
         return (this._btrStatus == BtrStatus.Ok);
      }
   }
}
