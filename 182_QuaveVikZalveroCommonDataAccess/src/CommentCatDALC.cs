namespace QuaveVik.Zalvero.Common.DataAccess
{
   using System.Collections.Generic;
   using System.IO;
   using QuaveVik.Zalvero.Common;
   using QuaveVik.Zalvero.Common.Enumerations;
   using QuaveVik.Zalvero.Common.Objects;
   
   /// <summary>
   /// Class definition for CommentCatDALC.
   /// <para>Business logic class object.</para>
   /// <para>Created by Btrieve Tool Version 1.0.28</para>
	/// <para>File name: COMCAT.DAT</para>
	/// <para>Description: Comment Category</para>
   /// </summary>
   public class CommentCatDALC : _BaseDALC
   {
      /// <summary>
      /// Constructor for CommentCatDALC.
      /// </summary>
      public CommentCatDALC()
         : base()
      {
      }

      /// <summary>
      /// Constructor for CommentCatDALC.
      /// <para>Opens file.</para>
      /// </summary>
      /// <param name="datFileName">Btrieve data filename.</param>
      /// <param name="userId">User identification string.</param>
      /// <param name="enableTimestamp">Enables the timestamp on the transaction log.</param>
      /// <param name="accessMode">Specifies the mode in which to open the Btrieve file.</param>
      /// <param name="cacheTimeout">File info caching timeout is seconds.  -1 = Tables.BTableCache.WriteCacheTimeoutSec, 0 = disable caching.  Primarily used for media shared over a network.</param>
      /// <param name="systemId">System identification string.</param>
      /// <exception cref="System.IO.IOException">Thrown for file open errors.</exception>
      /// <exception cref="System.IO.FileNotFoundException">Thrown for file open errors.</exception>
      public CommentCatDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
         : this()
      {
         this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId: userId, systemId: systemId);
         
         // Ok is the only status that returns normally. FileNotFound gets its own exception type,
         // and every other status becomes an IOException carrying the status.
         switch (_btrStatus)
         {
         default:
            throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
         case BtrStatus.Ok:
            break;
         case BtrStatus.FileNotFound:
            throw new FileNotFoundException("Could not find DAT file.", datFileName);
         }
      }

      #region Methods

      /// <summary>
      /// Opens the Btrieve data file with the specified parameters and sets the internal BtrStatus field.
      /// </summary>
      /// <param name="datFileName">Btrieve data filename.</param>
      /// <param name="accessMode">Specifies the mode in which to open the Btrieve file.</param>
      /// <param name="cacheTimeout">File info caching timeout is seconds.  -1 = Tables.BTableCache.WriteCacheTimeoutSec, 0 = disable caching.  Primarily used for media shared over a network.</param>
      /// <param name="enableTimestamp">Enables the timestamp on the transaction log.</param>
      /// <param name="userId">User identification string.</param>
      /// <param name="systemId">System identification string.</param>
      /// <returns>The BtrStatus value from the file open operation.</returns>
      public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
      {
         // The status is kept in _btrStatus as well as returned, because Save acts on it if Save
         // is the next call after opening.
         _btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
         return _btrStatus;
      }

      /// <summary>
      /// Determines if the parameter object's key exists in the DAT file.  The object is loaded with the record found, or cleared if none is found.
      /// </summary>
      /// <param name="commonObject">CommentCat object to be verified in the data file.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <returns>Boolean value indicating success.</returns>
      public bool Exists(ref CommentCat commonObject, short keyNumber = 0)
      {
         // Exists is not read-only: commonObject's buffer is replaced with the found record or
         // cleared.
         return Get(ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the record with a key value equal to the one specified.  The object is loaded with the record found, or cleared if none is found.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon and loaded with the record found.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <returns>Boolean value indicating success.</returns>
      public bool Get(ref CommentCat commonObject, short keyNumber = 0)
      {
         // Every status other than Ok gives false, so a missing record and a file error look the
         // same. Read _btrStatus to tell them apart.
         return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
      }

      /// <summary>
      /// Retrieves the record with a key value equal to the one specified.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon and loaded with the record found.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <returns>BtrStatus value from the file open operation.</returns>
      public BtrStatus GetEqual(ref CommentCat commonObject, short keyNumber = 0)
      {
          return this.ExecuteBtrieveGetOperation(BtrOpCode.EqualKey, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the first record based on the specified key value.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon and loaded with the record found.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <returns>BtrStatus value from the file open operation.</returns>
      public BtrStatus GetFirst(ref CommentCat commonObject, short keyNumber = 0)
      {
          return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the next record whose key is greater than the key specified.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon and loaded with the record found.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <returns>BtrStatus value from the file open operation.</returns>
      public BtrStatus GetGreater(ref CommentCat commonObject, short keyNumber = 0)
      {
          return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the record whose key is greater than or equal to the specified key value.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon and loaded with the record found.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <returns>BtrStatus value from the file open operation.</returns>
      public BtrStatus GetGreaterOrEqual(ref CommentCat commonObject, short keyNumber = 0)
      {
          return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the last record based on the specified key value.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon and loaded with the record found.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <returns>BtrStatus value from the file open operation.</returns>
      public BtrStatus GetLast(ref CommentCat commonObject, short keyNumber = 0)
      {
          return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the next record whose key is less than the specified key value.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon and loaded with the record found.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <returns>BtrStatus value from the file open operation.</returns>
      public BtrStatus GetLess(ref CommentCat commonObject, short keyNumber = 0)
      {
          return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the next record whose key is less than or equal to the specified key value.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon and loaded with the record found.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <returns>BtrStatus value from the file open operation.</returns>
      public BtrStatus GetLessOrEqual(ref CommentCat commonObject, short keyNumber = 0)
      {
          return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieve a list of records, filtered by key value.  The object's data is not updated.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon.  Used to filter records by key value.</param>
      /// <param name="keyNumber">Indexed Key number for the operator.  -1 = All records, Key 0 = Issue Id.</param>
      /// <exception cref="System.ArgumentOutOfRangeException">keyNumber</exception>
      /// <exception cref="System.ArgumentNullException">commonObject</exception>
      /// <exception cref="System.ArgumentException">Invalid keyNumber parameter specified.</exception>
      /// <returns>List{CommentCat} of all found objects.</returns>
      public List<CommentCat> GetList(CommentCat commonObject, short keyNumber)
      {
         // Only -1 and key 0 are accepted further down. Values below -1 fail here, before any file
         // access.
         if (keyNumber < -1)
         {
            throw new System.ArgumentOutOfRangeException("keyNumber");
         }
         
         var list = new List<CommentCat>();
         bool condition = true;
         bool resultIf1;
         bool resultIf2;
         
         #region Initial Btrieve GetFirst / GetGreaterOrEqual Operation
         
         #region Initial Btrieve GetFirst Operation
         
         // With -1, commonObject is never read and may be null. The walk uses key 0 order from the
         // first record and takes every record until a read fails.
         if (keyNumber == -1)
         {
            _btrStatus = _datFile.GetFirst(0);
         }
         
         #endregion
         #region Initial Btrieve GetGreaterOrEqual Operation
         
         else
         {
            if (commonObject == null)
            {
               throw new System.ArgumentNullException("commonObject");
            }
            
            // The filter object's buffer supplies the key value for the seek, so the list starts
            // at the first record whose key is equal or greater.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
         }
         
         #endregion
         
         #endregion
         
         while(_btrStatus == BtrStatus.Ok && condition)
         {
            // This object is only used to read the Issue Id of the current record. The list entry
            // is built separately by GetRecordData.
            using (var record = new CommentCat())
            {
               record.tRecBuffer = _datFile.Record.ValueRaw;
               
               #region IncludeInList Condition
               
               if (keyNumber == -1)
               {
                  resultIf1 = true;
               }
               #region Use GUID Comparison
               
               else if (keyNumber == 0)
               {
                  #region If/Else
                  
                  // Surrounding spaces and case are ignored, so a record Issue Id of " ab "
                  // matches a filter of "AB".
                  if (record.IssueId.Trim().ToUpper() == commonObject.IssueId.Trim().ToUpper())
                  {
                     resultIf2 = true;
                  }
                  else
                  {
                     resultIf2 = false;
                  }
                  
                  #endregion
                  
                  resultIf1 = resultIf2;
               }
               
               #endregion
               
               else
               {
                  // Keys other than -1 and 0 are only rejected once a record has been read. If the
                  // seek finds nothing, for example on an empty file, an empty list is returned
                  // and no exception is thrown.
                  throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
               }
               
               #endregion
               #region Add Record To List
               
               if (resultIf1)
               {
                  list.Add(this.GetRecordData());
               }
               #region Else
               
               else
               {
                  // Records come back in Issue Id order, so all matches sit together after the
                  // GreaterOrEqual seek. The first record with another Issue Id ends the scan.
                  condition = false;
               }
               
               #endregion
               
               #endregion
               #region Cleanup
            }
            
            #endregion

            #region Btrieve GetNext Operation

            // This read still runs after condition turns false, so the loop always ends with one
            // extra read. When GetList returns, _btrStatus reflects that read or the end of the
            // file, which a later Save then acts on.
            if (keyNumber == -1)
            {
               _btrStatus = _datFile.GetNext(0);
            }
            else
            {
               _btrStatus = _datFile.GetNext(keyNumber);
            }

            #endregion
         }
         
         return list;
      }

      /// <summary>
      /// Retrieves the next record based on the specified key value.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon and loaded with the record found.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <returns>BtrStatus value from the file open operation.</returns>
      public BtrStatus GetNext(ref CommentCat commonObject, short keyNumber = 0)
      {
          return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the previous record based on the specified key value.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon and loaded with the record found.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <returns>BtrStatus value from the file open operation.</returns>
      public BtrStatus GetPrevious(ref CommentCat commonObject, short keyNumber = 0)
      {
          return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
      }

      /// <summary>
      /// Retrieves the BookMark record.  The CommonObject contents are replaced with the recieved record, or cleared if there are no records retrieved.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon and loaded with the record found.</param>
      /// <returns>BtrStatus value from the file open operation.</returns>
      public BtrStatus GoToBookMark(ref CommentCat commonObject)
      {
         // Without a bookmark, no file access happens and commonObject is left untouched, not
         // cleared. The caller's buffer is not used here, because the read goes by the stored
         // bookmark and key.
         if (_datFile.BookmarkIsSet)
         {
            _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
            
            if (_btrStatus == BtrStatus.Ok)
            {
               commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
               commonObject.tClearRec();
            }
         }
         else
         {
            _btrStatus = BtrStatus.KeyOrPositionInvalid;
         }
         
         return _btrStatus;
      }

      /// <summary>
      /// Retrieves the physically first record in the data file.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon and loaded with the record found.</param>
      /// <returns>BtrStatus value from the file open operation.</returns>
      public BtrStatus StepFirst(ref CommentCat commonObject)
      {
          return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
      }

      /// <summary>
      /// Retrieves the physically last record in the data file.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon and loaded with the record found.</param>
      /// <returns>BtrStatus value from the file open operation.</returns>
      public BtrStatus StepLast(ref CommentCat commonObject)
      {
          return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
      }

      /// <summary>
      /// Retrieves the physically next record in the data file.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon and loaded with the record found.</param>
      /// <returns>BtrStatus value from the file open operation.</returns>
      public BtrStatus StepNext(ref CommentCat commonObject)
      {
          return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
      }

      /// <summary>
      /// Retrieves the physically previous record in the data file.
      /// </summary>
      /// <param name="commonObject">CommentCat object being operated upon and loaded with the record found.</param>
      /// <returns>BtrStatus value from the file open operation.</returns>
      public BtrStatus StepPrevious(ref CommentCat commonObject)
      {
          return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
      }

      /// <summary>
      /// Gets a <see cref="CommentCat"/> object that represents the current record.
      /// </summary>
      /// <returns>New <see cref="CommentCat"/> object that represents the current record.</returns>
      private CommentCat GetRecordData()
      {
         var returnRow = new CommentCat();
         returnRow.tRecBuffer = _datFile.Record.ValueRaw;
         return returnRow;
      }

      /// <summary>
      /// Executes the specified Btrieve GetEqual, GetFirst/Last, Step*, GetNext/Previous operation against the data file.
      /// <para/>If the return status is Ok, then the <see paramref="commonObject"/> data is updated with the recieved record.
      /// Otherwise, the object's data is cleared.
      /// </summary>
      /// <param name="operation"><see cref="BtrOpCode"/> value indicating the particular Btrieve operation to execute.</param>
      /// <param name="commonObject">The <see cref="CommentCat"/> object being operated upon and loaded with the record found.</param>
      /// <param name="keyNumber">The key positional operator.</param>
      /// <returns>The File Operation <see cref="BtrStatus"/> returned by the Btrieve operation.</returns>
      private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CommentCat commonObject, short keyNumber = 0)
      {
         // The caller's buffer is copied into the file's record buffer first, because the keyed
         // reads take their key value from it. The Step operations and GetFirst/GetLast do not
         // need it.
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;
         
         switch (operation)
         {
         case BtrOpCode.EqualKey:    _btrStatus = _datFile.GetEqual(keyNumber);          break;
         case BtrOpCode.GetFirst:    _btrStatus = _datFile.GetFirst(keyNumber);          break;
         case BtrOpCode.GetGreater:  _btrStatus = _datFile.GetGreater(keyNumber);        break;
         case BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
         case BtrOpCode.GetLast:     _btrStatus = _datFile.GetLast(keyNumber);           break;
         case BtrOpCode.GetLess:     _btrStatus = _datFile.GetLess(keyNumber);           break;
         case BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
         case BtrOpCode.GetNext:     _btrStatus = _datFile.GetNext(keyNumber);           break;
         case BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber);       break;
         case BtrOpCode.StepFirst:   _btrStatus = _datFile.StepFirst();                    break;
         case BtrOpCode.StepLast:    _btrStatus = _datFile.StepLast();                     break;
         case BtrOpCode.StepNext:    _btrStatus = _datFile.StepNext();                     break;
         case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious();                break;
         
         // An operation not listed leaves _btrStatus as the previous call set it. The object below
         // is then loaded or cleared according to that earlier status.
         default:
         {
            // DEVNOTE: This method should only be accessed from methods that have control of this.
            break;
         }
         }
         
         // On any status other than Ok, including end of file, the object is cleared rather than
         // left with its old data.
         if (_btrStatus == BtrStatus.Ok)
         {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         }
         else
         {
             commonObject.tClearRec();
         }
         
         return _btrStatus;
      }

      /// <summary>
      /// Deletes a record in the data file.  BtrStatus wiil be Ok if the commonObject was deleted.  Otherwise, commonObject was not deleted.
      /// </summary>
      /// <param name="commonObject">CommentCat object to be found and deleted.  Key values must be set prior to method call.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <returns>Boolean value indicating success.  True indicates deletion was performed.</returns>
      public bool Delete(CommentCat commonObject, short keyNumber = 0)
      {
         if(Exists(ref commonObject, keyNumber))
         {
            // DeleteLast takes no key or record, so it acts on the file state left by the Exists
            // lookup just above. It only runs when that lookup found a record.
            _btrStatus = DeleteLast();
            
            if(_btrStatus == BtrStatus.Ok)
            {
               return true;
            }
            
            return false;
         }
         
         return false;
      }

      /// <summary>
      /// Inserts a new record into the data file.  Upon successful completion, commonObject reflects the inserted record data.
      /// </summary>
      /// <param name="commonObject">The data to be used for the new record.</param>
      /// <returns>BtrStatus value from the file operation.</returns>
      public BtrStatus Insert(ref CommentCat commonObject)
      {
         // If the insert fails, commonObject keeps the caller's data, since only Ok copies the
         // file buffer back.
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;
         _btrStatus = _datFile.InsertRecord();
         
         if (_btrStatus == BtrStatus.Ok)
         {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         }
         
         return _btrStatus;
      }

      /// <summary>
      /// Updates a record into the data file or adds it if it is not currently in the data file.
      /// </summary>
      /// <param name="commonObject">CommentCat object to be compared for existance in data file.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <returns>Boolean value indicating success.  True indicates that commonObject was updated or inserted.</returns>
      public bool InsertOrUpdate(CommentCat commonObject, short keyNumber = 0)
      {
         // DEVNOTE: This method should only be used when single I/O record processing is necessary.  Otherwise, any subsequent operations performed could cause problems.
         CommentCat returnRow = new CommentCat() { tRecBuffer = commonObject.tRecBuffer };
         
         // returnRow took the caller's buffer before this call because Exists replaces
         // commonObject's buffer with the found record or clears it. The update or insert is then
         // issued from returnRow, so the caller's data is what gets written, while commonObject
         // ends holding the file's record or a cleared buffer.
         if (Exists(ref commonObject, keyNumber))
         {
            // Update takes no key, so it works on the record positioned by the Exists lookup just
            // above. Nothing may run on this file between the two.
            return (Update(ref returnRow) == BtrStatus.Ok);
         }
         
         return (Insert(ref returnRow) == BtrStatus.Ok);
      }

      /// <summary>
      /// Updates the current record in the data file if the last operation succeeded; otherwise inserts it and optionally locks it.
      /// </summary>
      /// <param name="commonObject">CommentCat object to be saved.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <param name="lockType">Btrieve data file access mode.</param>
      /// <returns>BtrStatus value from the file operation.</returns>
      private BtrStatus Save(CommentCat commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Default)
      {
         if(lockType != BtrOpCode.Default
         && lockType != BtrOpCode.GetSinglePositiontalLock
         && lockType != BtrOpCode.GetMultiPositionalLock)
         {
            throw new System.ArgumentOutOfRangeException("lockType");
         }
         
         #region One Lock Operation
         
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;
         
         // The choice between update and insert rests on the status left by whatever operation
         // last ran on this instance, not on a lookup made here. After a successful read, lookup
         // or open the positioned record is updated; after a not-found, an end of file, or the
         // final GetNext of GetList, the record is inserted.
         if(_btrStatus == BtrStatus.Ok)
         {
            _btrStatus = _datFile.UpdateRecord(-1);
         }
         #region Insert with Lock
         
         else
         {
            _btrStatus = _datFile.InsertRecord();
            
            if (_btrStatus == BtrStatus.Ok)
            {
               switch (lockType)
               {
               case BtrOpCode.GetSinglePositiontalLock: LockSingleRecord(ref commonObject, keyNumber); break;
               case BtrOpCode.GetMultiPositionalLock: LockMultiRecord(ref commonObject, keyNumber); break;
               default: break;
               }
            }
         }
         
         #endregion
         
         #endregion
         
         return _btrStatus;
      }

      /// <summary>
      /// Updates a record in the data file, if it exists.  The object's data is updated with the file's data.
      /// </summary>
      /// <param name="commonObject">CommentCat object to be saved.</param>
      /// <returns>BtrStatus value from the file operation.</returns>
      public BtrStatus Update(ref CommentCat commonObject)
      {
         // UpdateRecord takes no key, so it changes the record positioned by the last read on this
         // file. If it fails, commonObject keeps the caller's data.
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;
         _btrStatus = _datFile.UpdateRecord(-1);
         
         if (_btrStatus == BtrStatus.Ok)
         {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         }
         
         return _btrStatus;
      }
      #endregion
      #region Locking Methods

      /// <summary>
      /// Updates a record into the data file, or inserts it and places a multiple record lock on it.
      /// </summary>
      /// <param name="commonObject">CommentCat object to be compared for existance in data file.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <returns>BtrStatus value from the file operation.</returns>
      public BtrStatus SaveAndLockMulti(CommentCat commonObject, short keyNumber = 0)
      {
         // If the previous operation on this instance left Ok, this only updates and takes no
         // lock.
         return Save(commonObject, keyNumber: keyNumber, lockType: BtrOpCode.GetMultiPositionalLock);
      }

      /// <summary>
      /// Updates a record into the data file, or inserts it and places a single record lock on it.
      /// </summary>
      /// <param name="commonObject">CommentCat object to be compared for existance in data file.</param>
      /// <param name="keyNumber">Indexed Key number for the operator. 0 = Issue Id.</param>
      /// <returns>BtrStatus value from the file operation.</returns>
      public BtrStatus SaveAndLockSingle(CommentCat commonObject, short keyNumber = 0)
      {
         // If the previous operation on this instance left Ok, this only updates and takes no
         // lock.
         return Save(commonObject, keyNumber: keyNumber, lockType: BtrOpCode.GetSinglePositiontalLock);
      }

      /// <summary>
      /// Locks the record and fills the value of the CommentCat object.
      /// </summary>
      /// <param name="commonObject">CommentCat object to be compared for existance in data file.</param>
      /// <param name="keyNumber">Key number to use for the searching the index.</param>
      /// <returns>Boolean value indicating success.  True indicates that commonObject exists and was locked.</returns>
      public bool LockMultiRecord(ref CommentCat commonObject, short keyNumber)
      {
         // The caller's buffer supplies the key value for the locking read.
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;
         _btrStatus = _datFile.LockMultiRecord(keyNumber);
         
         // The object is overwritten with the file's record buffer whatever the status, unlike the
         // Get methods, which clear it on failure.
         commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         
         // A record held elsewhere raises RecordLockedException instead of returning false, so
         // callers must catch it as well as test the result.
         if (RecordWasLocked)
         {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
         }
         
         return (_btrStatus == BtrStatus.Ok);
      }

      /// <summary>
      /// Locks the record and fills the value of the CommentCat object.
      /// </summary>
      /// <param name="commonObject">CommentCat object to be compared for existance in data file.</param>
      /// <param name="keyNumber">Key number to use for the searching the index.</param>
      /// <returns>Boolean value indicating success.  True indicates that commonObject exists and was locked.</returns>
      public bool LockSingleRecord(ref CommentCat commonObject, short keyNumber)
      {
         // The caller's buffer supplies the key value for the locking read.
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;
         _btrStatus = _datFile.LockSingleRecord(keyNumber);
         
         // The object is overwritten with the file's record buffer whatever the status, unlike the
         // Get methods, which clear it on failure.
         commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         
         // A record held elsewhere raises RecordLockedException instead of returning false, so
         // callers must catch it as well as test the result.
         if (RecordWasLocked)
         {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
         }
         
         return (_btrStatus == BtrStatus.Ok);
      }
      #endregion
   }
}
