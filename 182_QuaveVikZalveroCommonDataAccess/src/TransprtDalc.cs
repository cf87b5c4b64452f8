using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
//THIS CODE IS AUTO-GENERATED DO NOT MODIFY**********

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data-access class for the transport file. Every call stores its result in _btrStatus, and
    /// Save reads that field back as "the last lookup succeeded", so the order of calls on one
    /// instance matters.
    /// </summary>
    public class TransprtDALC:_BaseDALC
    {
        public TransprtDALC()
        {
            
        }
        
        /// <summary>
        /// Opens the file at once. A missing file throws FileNotFoundException and any other failed
        /// status throws IOException carrying that status. userId and systemId default to a single
        /// space, not an empty string.
        /// </summary>
        public TransprtDALC(string datFileName, string userId = " ", bool enableTimestamp = true,QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The constructor reads _btrStatus, not the return value, so OpenFile must keep
            // setting the field.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            
            switch(_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
    }

 		//Overloaded OpenFile Method. Gets Called on Constructor. USES DEFAULT RECORD SIZE
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is stored in _btrStatus as well as returned, because the constructor
            // checks the field.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 504, 512, 516, 
                -1, 523, 531, 535, -1);
            return _btrStatus;
        }

                // This function will return true if the passed transport key is an existing record
      // in the database
      public bool Exists(ref Transprt commonObject, short keyNumber = 0)
      {
          // Same call as Get, so commonObject is overwritten with the stored record when found and
          // cleared when not. Callers who still need their own values must copy them first.
          return Get(ref commonObject, keyNumber);
      }

      // This function will perform a get equal on the passed transport and return true
      // if successful
      public bool Get(ref Transprt commonObject, short keyNumber = 0)
      {
          // Any status other than Success counts as "not found", including lock or I/O errors.
          return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
      }


        // This function will do an equal get looking for the record based on the given key
      public BtrStatus GetEqual(ref Transprt commonObject, short keyNumber = 0)
      {
          return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
      }
      
      // This function will do a get first on the transport dat file
      public BtrStatus GetFirst(ref Transprt commonObject, short keyNumber = 0)
      {
          return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
      }
      
      // This function will perform a get greater than on the transport dat file
      public BtrStatus GetGreater(ref Transprt commonObject, short keyNumber = 0)
      {
          return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
      }
      
      // This function will perform a get greater than or equal on the given key
      public BtrStatus GetGreaterOrEqual(ref Transprt commonObject, short keyNumber = 0)
      {
           return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
      }

      // This function will get the last transport in the dat file
      public BtrStatus GetLast(ref Transprt commonObject, short keyNumber = 0)
      {
          return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
      }
      
      // This function will get a transport less than the given key value
      public BtrStatus GetLess(ref Transprt commonObject, short keyNumber = 0)
      {
          return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
      }
      
      // This function will get a transport less than or equal to given transport
      public BtrStatus GetLessOrEqual(ref Transprt commonObject, short keyNumber = 0)
      {
          return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }

      //This Overload will return a list of all Transports matching the passed key values.
      //Reading stops at the first record that does not match.
      public List<Transprt> GetList(Transprt commonObject, short keyNumber)
        {
            //Check for Exception Conditions
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            List<Transprt> lstObjects = new List<Transprt>();
            var blnCompareMatches = true;

            //Position at the Beginning of the Key
            if (keyNumber == -1)
            {
                // Key -1 reads every record in key 0 order from the first one. commonObject is not
                // used on this path and may be null.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // commonObject is checked for null only when a key is given, since only then is
                // its buffer needed for the search.
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positions on the first record whose key is at or after commonObject's key. If
                // there is none, the loop never runs and an empty list is returned.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
                


            //Check for more records
            while (_btrStatus == BtrStatus.Success && blnCompareMatches)
            {
                //Get the next record
                using (Transprt rowObject = new Transprt())
                {
                // rowObject is only used to compare fields. Returned objects come from
                // GetRecordData.
                rowObject.tRecBuffer = _datFile.Record.ValueRaw;

                // Every field test trims both sides and ignores case, so "ab " matches "AB".
                switch (keyNumber)
                {
                    case -1:
                        //**************Get all records************
                        {
                            Transprt recordObject = GetRecordData();
                            lstObjects.Add(recordObject);
                        }
                        break;

                    case 0:
                        //**************primary key : Primary Key is Not Blank************
                        if (rowObject.TransPortNum.Trim().ToUpper() == commonObject.TransPortNum.Trim().ToUpper())
                        {
                            Transprt recordObject = GetRecordData();
                            {
                                lstObjects.Add(recordObject);
                            }
                        }
                        else
                        {
                            // Reading ends at the first record that fails the test. A later record
                            // that would match again after it is never returned.
                            blnCompareMatches = false;
                        }
                        break;

                    case 1:
                        //**************n_DepartStartDate I : Not Blank************
                        if (rowObject.DepartStartDate.Trim().ToUpper() == commonObject.DepartStartDate.Trim().ToUpper())
                        {

                            Transprt recordObject = GetRecordData();
                            {
                                lstObjects.Add(recordObject);
                            }
                        }
                        else
                        {
                            blnCompareMatches = false;
                        }
                        break;

                    // For keys 2 to 8, a blank DepartStartDate in commonObject matches any date. A
                    // non-blank one must match, or reading stops.
                    case 2:
                        //**************New I : Not Blank************
                        if (rowObject.CompleteYN.Trim().ToUpper() == commonObject.CompleteYN.Trim().ToUpper())
                        {
                            //*****Not Blank
                            if ((rowObject.DepartStartDate.Trim().ToUpper() == commonObject.DepartStartDate.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.DepartStartDate.Trim()))
                            {
                                Transprt recordObject = GetRecordData();
                                {
                                    lstObjects.Add(recordObject);
                                }
                            }
                            else
                            {
                                blnCompareMatches = false;
                            }
                        }
                        else
                        {
                            blnCompareMatches = false;
                        }
                        break;

                    case 3:
                        //**************n_DS_NewCanceledI : Not Blank************
                        if (rowObject.ID1.Trim().ToUpper() == commonObject.ID1.Trim().ToUpper())
                        {
                            //*****Not Blank
                            if ((rowObject.DepartStartDate.Trim().ToUpper() == commonObject.DepartStartDate.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.DepartStartDate.Trim()))
                            {
                                Transprt recordObject = GetRecordData();
                                {
                                    lstObjects.Add(recordObject);
                                }
                            }
                            else
                            {
                                blnCompareMatches = false;
                            }
                        }
                        else
                        {
                            blnCompareMatches = false;
                        }
                        break;

                    case 4:
                        //**************New I : Not Blank************
                        if (rowObject.ID2.Trim().ToUpper() == commonObject.ID2.Trim().ToUpper())
                        {
                            //*****Not Blank
                            if ((rowObject.DepartStartDate.Trim().ToUpper() == commonObject.DepartStartDate.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.DepartStartDate.Trim()))
                            {
                                Transprt recordObject = GetRecordData();
                                {
                                    lstObjects.Add(recordObject);
                                }
                            }
                            else
                            {
                                blnCompareMatches = false;
                            }
                        }
                        else
                        {
                            blnCompareMatches = false;
                        }
                        break;

                    case 5:
                        //**************New I : Not Blank************
                        if (rowObject.ID3.Trim().ToUpper() == commonObject.ID3.Trim().ToUpper())
                        {
                            //*****Not Blank
                            if ((rowObject.DepartStartDate.Trim().ToUpper() == commonObject.DepartStartDate.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.DepartStartDate.Trim()))
                            {
                                Transprt recordObject = GetRecordData();
                                {
                                    lstObjects.Add(recordObject);
                                }
                            }
                            else
                            {
                                blnCompareMatches = false;
                            }
                        }
                        else
                        {
                            blnCompareMatches = false;
                        }
                        break;
                    
                    case 6:
                        //**************New I : Not Blank************
                        if (rowObject.ID4.Trim().ToUpper() == commonObject.ID4.Trim().ToUpper())
                        {
                            //*****Not Blank
                            if ((rowObject.DepartStartDate.Trim().ToUpper() == commonObject.DepartStartDate.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.DepartStartDate.Trim()))
                            {
                                Transprt recordObject = GetRecordData();
                                {
                                    lstObjects.Add(recordObject);
                                }
                            }
                            else
                            {
                                blnCompareMatches = false;
                            }
                        }
                        else
                        {
                            blnCompareMatches = false;
                        }
                        break;

                    case 7:
                        //**************New I : Not Blank************
                        if (rowObject.ID5.Trim().ToUpper() == commonObject.ID5.Trim().ToUpper())
                        {
                            //*****Not Blank
                            if ((rowObject.DepartStartDate.Trim().ToUpper() == commonObject.DepartStartDate.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.DepartStartDate.Trim()))
                            {
                                Transprt recordObject = GetRecordData();
                                {
                                    lstObjects.Add(recordObject);
                                }
                            }
                            else
                            {
                                blnCompareMatches = false;
                            }
                        }
                        else
                        {
                            blnCompareMatches = false;
                        }
                        break;

                    case 8:
                        //**************New I : Not Blank************
                        if (rowObject.ID6.Trim().ToUpper() == commonObject.ID6.Trim().ToUpper())
                        {
                            //*****Not Blank
                            if ((rowObject.DepartStartDate.Trim().ToUpper() == commonObject.DepartStartDate.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.DepartStartDate.Trim()))
                            {
                                Transprt recordObject = GetRecordData();
                                {
                                    lstObjects.Add(recordObject);
                                }
                            }
                            else
                            {
                                blnCompareMatches = false;
                            }
                        }
                        else
                        {
                            blnCompareMatches = false;
                        }
                        break;

                    // Troop must always match. A blank Barracks or DepartStartDate in commonObject
                    // matches any value; a non-blank one must match.
                    case 9:
                        //**************New I : Not Blank************
                        if (rowObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                        {
                            //*****Not Blank
                            if ((rowObject.Barracks.Trim().ToUpper() == commonObject.Barracks.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                            {
                                //*****Not Blank
                                if ((rowObject.DepartStartDate.Trim().ToUpper() == commonObject.DepartStartDate.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.DepartStartDate.Trim()))
                                {
                                    Transprt recordObject = GetRecordData();
                                    {
                                        lstObjects.Add(recordObject);
                                    }
                                }
                                else
                                {
                                    blnCompareMatches = false;
                                }
                            }

                            else
                            {
                                blnCompareMatches = false;
                            }
                        }
                        else
                        {
                            blnCompareMatches = false;
                        }
                        break;

                    //* Else throw exception
                    default:
                        // This is reached only once a record has been read. An unknown key on an
                        // empty file, or one with no record at or past the key, returns an empty
                        // list without throwing.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                }
                }
                
                //Get Next Record on the Key in Use
				if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
				else
                {
                    // Steps along the same key used for positioning, so records come back in that
                    // key's order.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

            }
            // _btrStatus is left at the last read's status. After a mismatch that status is
            // Success, which a following Save would take as a found record.
            return lstObjects;
        }
        
        // This function will get next transport using given key number
        public BtrStatus GetNext(ref Transprt commonObject, short keyNumber = 0)
      {
          return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
      }
      
      // This function will get previous transport using given key number
      public BtrStatus GetPrevious(ref Transprt commonObject, short keyNumber = 0)
      {
         return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
      }      
      
      // This function will get the record in the bookmark and fill the passed object.
      // Returns InvalidRecordNum if no bookmark is set.
      public BtrStatus GoToBookMark(ref Transprt commonObject)
      {
         // Reads the record saved as the bookmark, through the key stored with it.
         if(_datFile.BookmarkIsSet)
          {
               _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
               if(_btrStatus == BtrStatus.Success)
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
              // With no bookmark set, commonObject is left unchanged and only the status reports
              // the failure.
              _btrStatus = BtrStatus.InvalidRecordNum;
              return _btrStatus;
          }
      }

                // This function will set the currency to the first transport
      public BtrStatus StepFirst(ref Transprt commonObject)
      {
           // The Step operations ignore keys, so records come back in whatever order the file
           // returns them, not in key order.
           return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
      }
      
      // This function will set the currency to the last transport
      public BtrStatus StepLast(ref Transprt commonObject)
      {
           return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
      }
      
      // This function will move the currency forward one record
      public BtrStatus StepNext(ref Transprt commonObject)
      {
           return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
      }
      
      // This function will move the currency back one record
      public BtrStatus StepPrevious(ref Transprt commonObject)
      {
           return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
      }

      
      // This function will get the Transport data object from the Transport Data File
      // built after reading specified BtrieveGetOperation
      private Transprt GetRecordData()
      {
          // Builds a new Transprt from the record buffer of the last successful read.
          Transprt rowObject = new Transprt();
          {
              rowObject.tRecBuffer = _datFile.Record.ValueRaw;
              return rowObject;
          }
      }
      
      
      // This function will allow you to pass a BtrOpCode to it and retrieve a record from 
      // the Transport Dat File.  This function will build the Transport Data Object
      // for you if made successfully made the Btrieve Call.
      private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Transprt commonObject, short keyNumber = 0)
      {
          //Get the Record and Fill Data
          _datFile.Record.ValueRaw = commonObject.tRecBuffer;
          
          // commonObject's buffer was loaded into the record just above, so the Get operations
          // search on its key fields. The Step operations never use keyNumber.
          switch(operation)
          {
              case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                break;
                case BtrOpCode.GetFirst:
                    _btrStatus  = _datFile.GetFirst(keyNumber);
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
          
          //Set the Stucture to Zero if Operation Failed
          if(_btrStatus == BtrStatus.Success)
          {
              commonObject.tRecBuffer = _datFile.Record.ValueRaw; 
          }
          else
          {
              // On failure the caller's object is cleared, search values included. A retry must
              // refill the key fields first.
              commonObject.tClearRec();
          }
          return _btrStatus;
      }

              //This function will delete the transport record if found based on the values of
          //the passed transport object.
          public bool Delete(Transprt commonObject, short keyNumber = 0)
          {
              // Exists does a get-equal on the given key just before, so DeleteLast follows a
              // successful read of the matching record. commonObject is overwritten by that read.
              if(Exists(ref commonObject,keyNumber) == true)
              {
                  // A failed delete returns false, and the status is kept in _btrStatus.
                  _btrStatus = DeleteLast();
                  if(_btrStatus == BtrStatus.Success)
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
      
          //This function will insert a transport record
          //and return the BtrStatus
          public BtrStatus Insert(ref Transprt commonObject)
          {
              // On failure commonObject keeps the caller's values. On success it takes the buffer
              // as stored.
              _datFile.Record.ValueRaw = commonObject.tRecBuffer;
              _btrStatus = _datFile.InsertRecord();
              
              if(_btrStatus == BtrStatus.Success)
              {
                  commonObject.tRecBuffer = _datFile.Record.ValueRaw;
              }
              
              return _btrStatus;
          }
          
          //This function will update the transport if found else it will insert the record
          public bool InsertOrUpdate(Transprt commonObject, short keyNumber = 0 )
          {
              // Exists rewrites commonObject with the found record, or clears it. The values to
              // save are therefore taken into a separate object before the lookup, and the
              // caller's object ends up holding the stored record or a cleared one.
              Transprt curCommonObject = new Transprt();
              curCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // The get-equal here is also the read that Update follows.
            if(Exists(ref commonObject, keyNumber) == true)
                {          
                    return (Update(ref curCommonObject) == BtrStatus.Success);
                }
                else
                {
                return (Insert(ref curCommonObject) == BtrStatus.Success);  
                }
            }
      
      //This Function will call the Save Method with Multi Record Lock Type.
      //If the last Get was successful, it will Update the Record,
      //Else Insert and Lock it With Lock Type
      public BtrStatus SaveAndLockMulti(Transprt commonObject, short keyNumber = 0)
      {
          // The lock is taken only when the record is inserted. The update path takes no lock.
          return Save(commonObject, keyNumber, BtrOpCode.MultiRecordLock);
      }
   
      //This Function will call the Save Method with Single Record Lock Type.
      //If the last Get was successful, it will Update the Record,
      //Else Insert and Lock it With Lock Type
      public BtrStatus SaveAndLockSingle(Transprt commonObject, short keyNumber = 0)
      {
          return Save(commonObject, keyNumber,BtrOpCode.SingleRecordLock);
      }
      
      //This function will Update the current transport record
          //And return the BtrStatus
          public BtrStatus Update(ref Transprt commonObject)
          {
              // Used right after a Get of the same record, as InsertOrUpdate does. On failure
              // commonObject keeps the caller's values.
              _datFile.Record.ValueRaw = commonObject.tRecBuffer;
              _btrStatus = _datFile.UpdateRecord();
              
              if(_btrStatus == BtrStatus.Success)
              {
                  commonObject.tRecBuffer = _datFile.Record.ValueRaw;
              }

              return _btrStatus;
          }
      
       
       //This Function will Save A Transport Record 
       private BtrStatus Save (Transprt commonObject , short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None )
      {
          // BtrOpCode.None means "no lock". Any other opcode except the two lock types is
          // rejected before the file is touched.
          if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleRecordLock && lockType != BtrOpCode.MultiRecordLock)
              throw new ArgumentOutOfRangeException("lockType");

          // The update-or-insert choice below uses the _btrStatus left by whatever call ran last
          // on this instance. A Get for this record must be the call just before Save.
          _datFile.Record.ValueRaw = commonObject.tRecBuffer;

          //* If the Get Check was Successful Update the Record
          if (_btrStatus == BtrStatus.Success)
          {
              // The update path never locks, whatever lockType is.
              _btrStatus =  _datFile.UpdateRecord();
          }
          else
          //* If the Get Check was Not Successfull, Insert
          {
              _btrStatus = _datFile.InsertRecord();

              //* After the Insert Check for the Lock Type(s) and Call the Appropriate Method
              //* If There was no Lock Type (Default) Case , Return the Last Status
              if(_btrStatus == BtrStatus.Success)
              {
                  // After a successful insert the lock call overwrites _btrStatus, so the lock's
                  // status is returned. A locked record throws RecordLockedException even though
                  // the insert has already been made.
                  switch (lockType)
                  {
                      case BtrOpCode.SingleRecordLock:
                          LockSingleRecord(ref commonObject, keyNumber);
                          break;
                      case BtrOpCode.MultiRecordLock:
                          LockMultiRecord(ref commonObject, keyNumber);
                          break;
                  }
              }           
          }

          return _btrStatus;
      }
      
      // This function will lock the record using multi record locking and
      // throw RecordLockedException if the record or file is in use.
      public bool LockMultiRecord(ref Transprt commonObject, short keyNumber)
      {
          _datFile.Record.ValueRaw = commonObject.tRecBuffer;
          // The buffer is written back even when the lock fails, so commonObject always holds
          // whatever the record now contains.
          _btrStatus = _datFile.LockMultiRecord(keyNumber);
          
          commonObject.tRecBuffer = _datFile.Record.ValueRaw;
          // Locked by another user throws RecordLockedException. Any other failure just returns
          // false.
          if(RecordWasLocked)
          {
             throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
          }
          
          return _btrStatus == BtrStatus.Success;
      }

      /// <summary>
      /// Locks one record the way LockMultiRecord does. It throws RecordLockedException when the
      /// record or file is in use, and returns false on any other failure.
      /// </summary>
      public bool LockSingleRecord(ref Transprt commonObject, short keyNumber)
      {
          _datFile.Record.ValueRaw = commonObject.tRecBuffer;
          _btrStatus = _datFile.LockSingleRecord(keyNumber);

          commonObject.tRecBuffer = _datFile.Record.ValueRaw;  
          if(RecordWasLocked)
          {
             throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
          }
         
          return _btrStatus == BtrStatus.Success;
      }
      
    }

}
