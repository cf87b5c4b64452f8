namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using Enumerations;
    using Common.Objects;
    using QuaveVik.Zalvero.Database;

   /// <summary>
   /// 
   /// 
   /// NOTES: 
   ///         Open defined here since a user name must be passed to the BaseDALC.OpenFile function
   ///         
   /// </summary>
   public class HazInDALC : _BaseDALC
   {

      #region Constructor/Destructor methods
      public HazInDALC()
          : base()
      {
      }

      /// <summary>
      /// The parameter order here (userId, enableTimestamp, accessMode, cacheTimeout, systemId)
      /// differs from OpenFile's, and values are handed on by position, so both lists must be kept
      /// in step when either one changes.
      /// </summary>
      public HazInDALC(String datFileName, String userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, String systemId = " ")
      {
         //  Nothing special here, just call the base BaseDALC.OpenFile since it has all the logic in there.
         OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
         // _btrStatus holds the result of the OpenFile call above. A file that cannot be opened
         // for IO_ErrorOpening becomes FileNotFoundException; every other failing status becomes
         // IOException, with the status name in the message.
         switch (_btrStatus)
         {
            case BtrStatus.Success:
               break;
            case BtrStatus.IO_ErrorOpening:
               throw new FileNotFoundException("Could not find DAT file.", datFileName);
            default:
               throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
         }
      }

      #endregion //  Constructor/Destructor methods



      #region Custom Table Methods


      public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                                bool enableTimestamp = true, String userId = " ", String systemId = " ")
      {
         // The layout values are positional arguments of the base OpenFile and must stay in this
         // order. The result is stored in _btrStatus because the constructor reads the status from
         // the field, not from the return value.
         _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                               -1, -1, -1, -1, //  Labels,  
                               494,            //  Number of fields
                               502,            //  Max record size,
                               506,            //  Minimum record size
                               -1              //  Number of indexes
                              );
         return _btrStatus;
      }


      #region Get* Methods

      /// <summary>
      /// Verifies that the item's Primary key exists in the 
      /// database and will put the record data into the supplied
      /// reference.
      /// 
      /// Use:    Verify EXISTENCE using the PrimaryKey and 
      ///         return the corresponding "item".
      ///         
      /// Returns: false if the record could not be found, true if the record is found.
      /// 
      /// </summary>
      /// <param name="commonObject">Reference to bind the data to</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>True if commonObject exists</returns>
      public bool Exists(ref HazIn commonObject, Int16 keyNumber = 0)
      {
         // This is the same call as Get. A found record replaces commonObject's contents and a
         // miss clears it, so it is not a read-only check.
         return Get(ref commonObject, keyNumber);
      }

      /// <summary>
      /// Verifies that the item's Primary key exists in the 
      /// database and will put the record data into the supplied
      /// reference.
      /// 
      /// Use:    Verify EXISTENCE using the PrimaryKey and 
      ///         return the corresponding "item".
      ///         
      /// Returns: false if the record could not be found, true if the record is found.
      /// 
      /// </summary>
      /// <param name="commonObject">Reference to bind the data to</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>True if commonObject exists</returns> 
      public bool Get(ref HazIn commonObject, Int16 keyNumber = 0)
      {
         // Every status other than Success gives false, not just a missing record; _btrStatus
         // keeps the actual status so callers can tell the cases apart.
         return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
      }

      /// <summary>
      /// Verifies that the item's Primary key exists in the 
      /// database and will put the record data into the supplied
      /// reference.
      /// 
      /// </summary>
      /// <param name="commonObject">Reference to bind the data to</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>Returns the status of the operation, 0 if the key specified exists</returns>
      public BtrStatus GetEqual(ref HazIn commonObject, Int16 keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the first record of the data file as determined by the supplied key number.
      /// </summary>
      /// <param name="commonObject">Reference to bind the data to</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>Returns the status of the operation, 0 if the key specified exists</returns>
      public BtrStatus GetFirst(ref HazIn commonObject, Int16 keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GetFirstRecord, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the next logical record greater than the    
      /// specified key value determined by the supplied 
      /// commonObject and keyNumber values.
      /// </summary>
      /// <param name="commonObject">Reference to bind the data to</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>Returns the status of the operation, 0 if the key specified exists</returns>
      public BtrStatus GetGreater(ref HazIn commonObject, Int16 keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the next logical record greater than the specified key value.
      /// If exact key value does not exist then it will retrieve the record
      /// based on the specified key that resides immediately after it.  
      /// </summary>
      /// <param name="commonObject">Reference to bind the data to</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>Returns the status of the operation, 0 if the key specified exists</returns>
      public BtrStatus GetGreaterOrEqual(ref HazIn commonObject, Int16 keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GetEqualOrGreater, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the LAST logical record as determined by the supplied key number.
      /// </summary>
      /// <param name="commonObject">Reference to bind the data to</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>Returns the status of the operation, 0 if the key specified exists</returns>
      public BtrStatus GetLast(ref HazIn commonObject, Int16 keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GetLastRecord, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the next logical record less than the specified key value.
      /// </summary>
      /// <param name="commonObject">Reference to bind the data to</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>Returns the status of the operation, 0 if the key specified exists</returns>
      public BtrStatus GetLess(ref HazIn commonObject, Int16 keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the previous logical record less than the specified key value.
      /// If exact key value does not exist then it will retrieve the record
      /// based on the specified key that resides immediately after it.  
      /// </summary>
      /// <param name="commonObject">Reference to bind the data to</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>Returns the status of the operation, 0 if the key specified exists</returns>
      public BtrStatus GetLessOrEqual(ref HazIn commonObject, Int16 keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves a _List of _CommonObjects that matches the supplied 
      /// CommonObject fields AND the supplied KeyNumber<-->if both HazIn and
      /// HazIn==null 
      /// </summary>
      /// <param name="commonObject">The commonObject to match or retrieve 
      /// if it is specified. Leave this parameter NULL if you want the
      /// entire CommonObject list sorted by the KeyNumber supplied.</param>
      /// 
      /// <param name="keyNumber">The common KeyNumber references
      /// that have been defined in the BtrieveDALC._CommonObject file
      /// objects.  (Since all zalvero common btrieve objects are programmed
      /// the same we may use the PHDALC.KeyNumber definitions as a 
      /// default guide.)</param>
      /// <returns></returns>
      public System.Collections.Generic.List<HazIn> GetList(HazIn commonObject, Int16 keyNumber)
      {
         //  We'll add up any matching CommonObjects in a _List
         List<HazIn> _List = new List<HazIn>();

         //  Initialized flag--to make sure the first time through
         //  the loop that the next record is read.
         bool _readNext = true;

         //  Validate the keyNumber parameter, it should be greater than PH_KEY_PRIMARY unless
         //      PH_KEY_PRIMARY.   When an PH_KEY_PRIMARY then HazIn is expected to be null
         //      or simply the first field of that key unset, HazIn == "".
         if (keyNumber < -1)
         {
            // -1 is the only negative value accepted. It asks for the whole file in primary-key
            // order, and only in that case may commonObject be null.
            throw new ArgumentOutOfRangeException("keyNumber");
         }
         else if (keyNumber == -1)
         {
            //  Get PRIMARY KEY sort DAT list
            _btrStatus = _datFile.GetFirst(0);
         }
         //  Validate the commonObject parameter for after PH_KEY_PRIMARY.
         //      If the keyNumber  is after PH_KEY_PRIMARY then you must supply the
         //      proper PH sort DAL parameters in HazIn.
         else if (commonObject == null)
         {
            throw new ArgumentNullException("commonObject");
         }
         else
         {
            //  Get the CommonObject list sorted by the KeyNumber
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The caller's buffer supplies the starting key value. GetGreaterOrEqual positions on
            // that value or on the first one after it, so a partial key starts at its first match.
            _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
         }


         // The loop ends on the first non-success status, such as running off the end of the key,
         // or when a record no longer matches; _btrStatus keeps that final status. If the starting
         // read fails, an empty list is returned and the key switch never runs, so a keyNumber
         // above 0 throws only when a starting record is found.
         while (_btrStatus == BtrStatus.Success && _readNext)
         {
            // The scratch object holds the current record only for the key comparison; list
            // entries are taken separately through GetRecordData.
            using (HazIn _dalDALCobject = new HazIn())
            {
               _dalDALCobject.tRecBuffer = _datFile.Record.ValueRaw;

               //  Manage the user's request based on the keyNumber
               switch (keyNumber)
               {
                  case -1:    //  Return the entire list sorted by primary key
                     _List.Add(GetRecordData());
                     break;
                  case 0:     //  KEY_HAZIN_PRIMARY;
                     // Records come back in key 0 order from the GetGreaterOrEqual start, so all
                     // matching records sit together and the first one with a different
                     // IncidentNum ends the run. The comparison ignores case and surrounding
                     // spaces, so " ab12 " matches "AB12".
                     if (_dalDALCobject.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                     {
                        //  From now on we need to verify the key - 0 we chought we were using earlier
                        //  because sometimes a partial key will be supplied (we wont have an error but
                        //  we will have some false positives).
                        if (_dalDALCobject.ExposureNum.Trim().ToUpper() != commonObject.ExposureNum.Trim().ToUpper() &&
                            commonObject.ExposureNum.Trim() != String.Empty)
                        {
                           _readNext = false;
                        }
                        else
                        {
                           _List.Add(GetRecordData());
                        }
                     }
                     else
                     {
                        _readNext = false;
                     }
                     break;
                  default:
                     throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
               }
            }

            // -1 is only this method's marker for a full listing; the database calls use key 0 in
            // its place.
            if (keyNumber == -1)
            {
               _btrStatus = _datFile.GetNext(0);
            }
            else
            {
               _btrStatus = _datFile.GetNext(keyNumber);
            }
         }

         return _List;
      }

      /// <summary>
      /// Retrieves the next sequential record as defined by the supplied key number.
      /// </summary>
      /// <param name="commonObject">Reference to bind the data to</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>Returns the status of the operation, 0 if the key specified exists</returns>
      public BtrStatus GetNext(ref HazIn commonObject, Int16 keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the prevoius logical record as defined by the supplied key number.
      /// </summary>
      /// <param name="commonObject">Reference to bind the data to</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>Returns the status of the operation, 0 if the key specified exists</returns>
      public BtrStatus GetPrevious(ref HazIn commonObject, Int16 keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
      }


      public BtrStatus GoToBookMark(ref HazIn commonObject)
      {
         // Without a bookmark no read is made, commonObject is left untouched, and PositionInteger
         // is returned as the status.
         if (_datFile.BookmarkIsSet)
         {
            // The key number saved with the bookmark, not a parameter, selects the index for this
            // read.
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
         else
         {
            _btrStatus = BtrStatus.PositionInteger;
            return _btrStatus;
         }
      }


      /// <summary>
      /// Retrieves the first record each time called. This method may be used as an iterative
      /// method call to step through the entire file.
      /// NAVIGATION: This method may be used along with <code>
      /// StepNext([ref, out UnitHistoryIdentifier])
      /// and StepPrevious([ref, out UnitHistoryIdentifier])
      /// and StepLast([ref, out UnitHistoryIdentifier])
      /// </code>
      /// to move through the supplied CommonObject in physical order.
      /// </summary>
      /// <param name="commonObject">Reference to bind the data to</param>
      /// <returns>Returns the status of the operation, 0 if the key specified exists</returns>
      public BtrStatus StepFirst(ref HazIn commonObject)
      {
         // The 0 passed here is never used, because the Step operations take no key number.
         return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
      }

      /// <summary>
      /// Retrieves the last record each time called. This method may be used as an iterative
      /// method call to step through the entire file.
      /// NAVIGATION: This method may be used along with <code>
      /// StepFirst([ref, out UnitHistoryIdentifier])
      /// and StepNext([ref, out UnitHistoryIdentifier])
      /// and StepPrevious([ref, out UnitHistoryIdentifier])
      /// </code>
      /// to move through the supplied CommonObject in physical order.
      /// </summary>
      /// <param name="commonObject">Reference to bind the data to</param>
      /// <returns>Returns the status of the operation, 0 if the key specified exists</returns>
      public BtrStatus StepLast(ref HazIn commonObject)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
      }

      /// <summary>
      /// Retrieves the next physical record. This method may be used as an iterative
      /// method call to step through the entire file.
      /// NAVIGATION: This method may be used along with <code>
      /// StepFirst([ref, out UnitHistoryIdentifier])
      /// and StepLast([ref, out UnitHistoryIdentifier])
      /// and StepPrevious([ref, out UnitHistoryIdentifier])
      /// </code>
      /// to move through the supplied CommonObject in physical order.
      /// </summary>
      /// <param name="commonObject">Reference to bind the data to</param>
      /// <returns>Returns the status of the operation, 0 if the key specified exists</returns>
      public BtrStatus StepNext(ref HazIn commonObject)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
      }

      /// <summary>
      /// Retrieves the previous physical record. This method may be used as an iterative
      /// method call to step through the entire file.
      /// NAVIGATION: This method may be used along with <code>
      /// StepFirst([ref, out UnitHistoryIdentifier])
      /// and StepLast([ref, out UnitHistoryIdentifier]) 
      /// and StepNext([ref, out UnitHistoryIdentifier])
      /// </code>
      /// to move through the supplied CommonObject in physical order.
      /// </summary>
      /// <param name="commonObject">Reference to bind the data to</param>
      /// <returns>Returns the status of the operation, 0 if the key specified exists</returns>
      public BtrStatus StepPrevious(ref HazIn commonObject)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
      }


      #endregion  [Get* Methods]

      #region Utility Methods that may contain privat casting

      /// <summary>
      /// This method simply returns a deep copy of an zalveroCommon object that was returned durint
      /// a btrieve retrieval but has been disposed for performance reasons.  Userd to return a list
      /// and tacking on a new item for example.
      /// </summary>
      /// <returns></returns>
      private HazIn GetRecordData()
      {
         HazIn retVal = new HazIn();
         // The copy comes from the current record buffer, so it must be taken before the next
         // database call replaces that buffer.
         retVal.tRecBuffer = _datFile.Record.ValueRaw;
         return retVal;
      }

      private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref HazIn commonObject, Int16 keyNumber = 0)
      {
         //  We must initialize the object to have current values in the ATM
         //      until the GetEqual/* function executes.
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;

         //  Manage the user's request based on the operation
         switch (operation)
         {
            // Key-based reads take their search value from the buffer loaded just above, so
            // commonObject must carry the key fields of keyNumber. The Step operations take no key
            // number.
            case BtrOpCode.GetEqual:
               _btrStatus = _datFile.GetEqual(keyNumber);
               break;
            case BtrOpCode.GetFirstRecord:
               _btrStatus = _datFile.GetFirst(keyNumber);
               break;
            case BtrOpCode.GetGreater:
               _btrStatus = _datFile.GetGreater(keyNumber);
               break;
            case BtrOpCode.GetEqualOrGreater:
               _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
               break;
            case BtrOpCode.GetLastRecord:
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

         // On success the record read is copied into commonObject. On any failure the object is
         // cleared rather than left as passed, so the key values the caller supplied are lost and
         // only the returned status tells what happened.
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
      #endregion [UTILITY METHODS]


      #endregion // [Custom Methods]





      #region BtrieveDALC Common interface methods
      /// <summary>
      /// The Delete function is used to remove specific records from 
      /// a file.
      /// 
      /// Use:  This operation is used to remove a record from the datFile.
      ///      
      /// NOTE: If the HazIn, the commonObject to be deleted isn't exact and
      /// an Exists call is done before the Delete call the wrong record 
      /// could be deleted.
      /// 
      /// </summary>
      /// <param name="commonObject">HazIn to delete</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>True if the Delete was successful</returns>
      public bool Delete(HazIn commonObject, Int16 keyNumber = 0)
      {

         // commonObject is a reference type, so Exists overwrites the caller's object with the
         // stored record when it is found and clears it when it is not. The caller sees that
         // change even though the parameter is not passed by ref.
         if (Exists(ref commonObject, keyNumber))
         {
            // DeleteLast acts on the position left by the GetEqual inside Exists, so no other
            // database call may run between the two. Any call placed in between would change which
            // record is removed.
            _btrStatus = DeleteLast();
            if (_btrStatus == BtrStatus.Success)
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
      /// The Btrieve Insert functoion provides the means to add new data to the database.
      /// You must pass in all pertinet CommonObject objects that are read in from the datFile 
      /// in order for the insert operation to be applied to the correct fields. 
      /// </summary>
      /// <param name="commonObject">HazIn object to be inserted</param>
      /// <returns>BtrStatus status of the operation</returns>
      public BtrStatus Insert(ref HazIn commonObject)
      {
         //  Load the CommonObject record to btrieve buffer
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;

         //  Insert the CommonObject record to the open .DAT file
         _btrStatus = _datFile.InsertRecord();

         // On failure commonObject keeps the data that was passed in, unlike the get methods,
         // which clear it.
         if (_btrStatus == BtrStatus.Success)
         {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         }

         return _btrStatus;
      }

      /// <summary>
      /// This function is used to insert a new record or update an existing record
      /// as determined by supplied data.  Before the HazIn (object) will be inserted
      /// or updated a check is made to verify if the record already exists or not. 
      /// If the record exists it is updated with the new data supplied otherwise a 
      /// new record is created using the supplied HazIn record.  If the record
      /// is created then the _btrStatus returned is updated.
      /// 
      /// NOTE: If /exists then value of HazIn is updated to correctly reflect the
      /// added or updated record.
      /// 
      /// </summary>
      /// <param name="commonObject">HazIn to Insert or update</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>True if the update is a success.</returns>
      public bool InsertOrUpdate(HazIn commonObject, Int16 keyNumber = 0)
      {
         HazIn _dalDALCobject = new HazIn();
         // The copy is taken before Exists because Exists replaces commonObject's buffer with the
         // stored record, or clears it on a miss. Without the copy, Update would write back the
         // record already on file and Insert would write a cleared record.
         _dalDALCobject.tRecBuffer = commonObject.tRecBuffer;

         if (Exists(ref commonObject, keyNumber))
         {
            // Update writes at the position Exists has just set through GetEqual. Only
            // _dalDALCobject is refreshed by the save; the caller's commonObject keeps whatever
            // Exists left in it.
            return Update(ref _dalDALCobject) == BtrStatus.Success;
         }
         else
         {
            return Insert(ref _dalDALCobject) == BtrStatus.Success;
         }
      }

      /// <summary>
      /// This function is used to insert a new record or update an existing record in the 
      ///  database file while maintaining an explicit record lock during the process.  
      ///  This is helpful when performance is critical and the current situation 
      ///  warrants it.  A before image is created by maintaining the record lock until
      ///  finished.  
      ///  
      /// NOTE: _btrStatus is updated to reflect the results of the operation
      /// 
      /// 
      /// </summary>
      /// <param name="commonObject">The CommonObject to save (whether updating or inserting</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>True if successful save and lock, _btrStatus is updated to reflect the results of the insert/update and lock</returns>
      public BtrStatus SaveAndLockMulti(HazIn commonObject, Int16 keyNumber = 0)
      {
         // The lock is applied only when Save takes the insert branch; an update through this call
         // is saved without a lock.
         return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
      }

      /// <summary>
      /// This function is used to insert a new record or update an existing record in the 
      ///  database file while maintaining an explicit record lock during the process.  
      ///  This is helpful when performance is critical and the current situation 
      ///  warrants it.  A before image is created by maintaining the record lock until
      ///  finished.  
      ///  
      /// NOTE: _btrStatus is updated to reflect the results of the operation
      /// 
      /// 
      /// </summary>
      /// <param name="commonObject">The CommonObject to save (whether updating or inserting</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>True if successful save and lock, _btrStatus is updated to reflect the results of the insert/update and lock</returns>
      public BtrStatus SaveAndLockSingle(HazIn commonObject, Int16 keyNumber = 0)
      {
         // The lock is applied only when Save takes the insert branch; an update through this call
         // is saved without a lock.
         return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
      }


      /// <summary>
      /// The Btrieve Update function is used to change the data in an existing database file.
      /// You must load the entire CommonObject structure, you cannot simply load the fields you want to change.  The 
      /// Update function requires the entire database record.
      /// </summary>
      /// <param name="commonObject">HazIn data to be updated in the database</param>
      /// <returns>BtrStatus status of the operation</returns>
      public BtrStatus Update(ref HazIn commonObject)
      {
         //  Load the CommonObject record to btrieve buffer
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;

         //  Insert the CommonObject record to the open .DAT file
         _btrStatus = _datFile.UpdateRecord(-1);

         // UpdateRecord replaces the record at the current position, so a get or lock on the same
         // record must come before this call, with no other call between them.
         if (_btrStatus == BtrStatus.Success)
         {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         }

         return _btrStatus;
      }

      #endregion

      #region : _BaseDALC Common Interface methods :

      /// <summary>
      /// This function is used to insert a new record or update an existing record in the 
      /// database natural view (PH.DAT for example).  If the last database operation 
      /// succeeded the record will be updated with the supplied data, otherwise a Btrieve 
      /// insert function will be called.
      /// 
      /// NOTE: _btrStatus is updated to reflect the results of the operation
      /// 
      /// 
      /// </summary>
      /// <param name="commonObject">The CommonObject to save (whether updating or inserting</param>
      /// <returns></returns>
      private BtrStatus Save(HazIn commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)

      {
         // BtrOpCode.None means no lock. Only that value, LockSingle and LockMulti are accepted
         // here.
         if (lockType != BtrOpCode.None &&
            (lockType != BtrOpCode.LockSingle) &&
            (lockType != BtrOpCode.LockMulti))
         {
            throw new ArgumentOutOfRangeException("lockType");
         }

         //  Load the CommonObject record to btrieve buffer
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;


         // The choice between update and insert rests on the status that the previous operation on
         // this object left in _btrStatus, not on the record passed in. A successful GetEqual or
         // Exists just before the call makes this an update of the record at that position. Any
         // failure before it, including an earlier not-found, makes it an insert.
         if (_btrStatus == BtrStatus.Success)
         {

            _btrStatus = _datFile.UpdateRecord(-1);
         }
         else
         {
            _btrStatus = _datFile.InsertRecord();

            // A lock is taken only after a successful insert; the update branch never locks.
            // LockSingleRecord and LockMultiRecord overwrite _btrStatus and throw
            // RecordLockedException when the record is held elsewhere, so that exception passes
            // out of Save and out of both SaveAndLock methods.
            if (_btrStatus == BtrStatus.Success)
            {
               //  Should we save and lock simultaneously?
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



      /// <summary>
      /// Takes a CommonObject object and attempts to place a MULTIPLE
      /// record lock on the corresponding database record.
      /// 
      /// NOTE: Ensure that explicit transactions are activated or else record locks
      ///       will be released at the end of each database access.
      /// 
      /// </summary>
      /// <param name="commonObject">HazIn object that must contain the key fields for the locking operation to succeed.)</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>True on success, false on nosuccess.</returns>
      public bool LockMultiRecord(ref HazIn commonObject, Int16 keyNumber)
      {
         //  We must initialize the object to have current values in the ATM
         //      until the GetEqual/* function executes.
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;

         // The key value for the lock read comes from the buffer loaded just above, so
         // commonObject must carry the key fields of keyNumber.
         _btrStatus = _datFile.LockMultiRecord(keyNumber);

         //  Update the DALCobject
         commonObject.tRecBuffer = _datFile.Record.ValueRaw;

         // The buffer has already been copied back whatever the status, so after a failed lock
         // commonObject holds the current buffer instead of being cleared. A record held elsewhere
         // raises RecordLockedException instead of returning false, so false means some other
         // failure.
         if (RecordWasLocked)
         {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
         }

         return _btrStatus == BtrStatus.Success;
      }

      /// <summary>
      /// Takes a CommonObject object and attempts to place a SINGLE
      /// record lock on the corresponding database record.
      /// 
      /// NOTE: Ensure that explicit transactions are activated or else record locks
      ///       will be released at the end of each database access.
      /// 
      /// </summary>
      /// <param name="commonObject">HazIn object that must contain the key fields for the locking operation to succeed.)</param>
      /// <param name="keyNumber">Database key id to search using (based on the supplied commonObject<-->the default key will be used if not specified)</param>
      /// <returns>True on success, false on nosuccess.</returns>
      public bool LockSingleRecord(ref HazIn commonObject, Int16 keyNumber)
      {
         //  We must initialize the object to have current values in the ATM
         //      until the GetEqual/* function executes.
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;

         _btrStatus = _datFile.LockSingleRecord(keyNumber);

         //  Update the DALCobject
         commonObject.tRecBuffer = _datFile.Record.ValueRaw;

         // As in LockMultiRecord, the buffer is copied back before this check, and a record held
         // elsewhere throws instead of returning false.
         if (RecordWasLocked)
         {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
         }

         return _btrStatus == BtrStatus.Success;
      }
      #endregion

   } //  end public class HazInDALC : _BaseDALC
} //  end namespace QuaveVik.Zalvero.Common.DataAccess
