using System;
using System.IO;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Common.DataAccess
{                 
    public class JRNLSTADALC : _BaseDALC
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public JRNLSTADALC()
        {
        }
        
        /// <summary>
        /// Constructor
        /// 
        /// Creates a new object and opens a Dat file using DatLib.
        /// </summary>
        /// <param name="datFileName">
        /// Filename including full folder path
        /// </param>
        /// <param name="userId">
        /// Userid to pass to each dat object used
        /// </param>
        /// <param name="enableTimestamp">
        /// For the datFile, will enable timestamps on it if it does not have them already.
        /// </param>
        /// <param name="accessMode">
        /// Dat Open/Create mode
        /// </param>
        /// <param name="cacheTimeout">
        /// Specify the Max Cache Timeout
        /// </param>
        /// <param name="systemId">
        /// SystemId to be passed to any Datlib object
        /// </param>
        public JRNLSTADALC(String datFileName, String userId=" ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId=" " )
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Only Success leaves a usable object. A missing file and every other failure status
            // become exceptions, so a constructed instance always has an open file.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Open file wrapper
        /// </summary>
        /// <param name="datFileName">
        /// datFile name including any required path information
        /// </param>
        /// <param name="accessMode">
        /// Dat file open mode
        /// </param>
        /// <param name="cacheTimeout">
        /// Cache timeout override
        /// </param>
        /// <param name="enableTimestamp">
        /// EnableTimestamps Flag
        /// </param>
        /// <param name="userId">
        /// Userid flag used for any record creation/modification
        /// </param>
        /// <param name="systemId">
        /// systemId flag used for any record creation/modification
        /// </param>
        /// <returns>
        /// Open Operation status
        /// </returns>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, bool enableTimestamp=true, String userId=" ", String systemId = " ")
        {
            // The fixed values are passed by position, so their order must be kept. The status is
            // stored in _btrStatus, which the constructor's switch reads.
            _btrStatus = OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  53,
                                  61,
                                  65,
                                  -1,
                                  72,
                                  80,
                                  84,
                                  -1 );
            return _btrStatus;
        }

        #region Get Operations
        /// <summary>
        /// 
        /// Determines if an equal record exists
        /// 
        /// </summary>
        /// <returns>True/False</returns>
        public Boolean Exists(ref JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            // Same result as Get. On success it fills commonObject and positions the file on the
            // record, which Delete and InsertOrUpdate rely on. On failure it clears commonObject.
            return Get(ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// 
        /// Wrapper for Get Operations on the Journalstation File.
        /// 
        /// Returns a boolean to make it easier for programmers not to worry about the BtrStatus class.
        /// 
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <returns>True/False</returns>
        public Boolean Get(ref JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            // Only Success gives true, so not-found and any error look the same to the caller.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }


        /// <summary>
        /// 
        /// Wrapper for GetEqual functionality for the JOURNALSTATION dat object
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetEqual(ref JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// Wrapper for GetFirst functionality for the JOURNALSTATION dat object
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetFirst(ref JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// Wrapper for GetGreater functionality for the JOURNALSTATION dat object
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetGreater(ref JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// Wrapper for GetGreaterOrEqual functionality for the JOURNALSTATION dat object
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetGreaterOrEqual(ref JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// Wrapper for GetLast functionality for the JOURNALSTATION dat object
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLast(ref JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// Wrapper for GetLess functionality for the JOURNALSTATION dat object
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLess(ref JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// 
        /// Wrapper for GetLessOrEqual functionality for the JOURNALSTATION dat object
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLessOrEqual(ref JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// Allows specialized queries on the database and returns a list of applicable
        /// JOURNALSTATION common objects
        /// 
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object containing criteria to search dat by.</param>
        /// <returns>List of JOURNALSTATION objects which match specified criteria.</returns>
        public List<JRNLSTA> GetList(JRNLSTA commonObject, Int16 keyNumber )
        {
            // -1 means all records in key 0 order, and anything below it is rejected here. Values
            // above 0 pass this check but throw in the loop, and only if the first read succeeds;
            // if it fails, an empty list comes back with no exception.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<JRNLSTA> list = new List<JRNLSTA>();

            // Set to false to stop the scan once a record falls outside the requested journal or
            // station.
            bool listCompleted = true;

            //Step through the results...
            
            //If no key is specified, then we want to get all data...
            if (keyNumber == -1)
            {
                    // In this mode commonObject is neither read nor checked, so it may be null.
                    _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The caller's buffer supplies the key values, so the scan starts at the first
                // record whose key is at least that value.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;      
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
          
            }  

            // Any status other than Success ends the loop, including reaching the end of the file.
            while (_btrStatus == BtrStatus.Success && listCompleted)
            {
                // Used only to compare fields; the record added to the list is built separately by
                // GetRecordData.
                using (JRNLSTA localCommonObject = new JRNLSTA())
                {

                    localCommonObject.tRecBuffer = base._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;

                        case 0:
                              // Matching trims and ignores case, so a stored " ab " matches "AB".
                              // The scan ends at the first record with another JournalID, so only
                              // matches reached one after another from the start position are
                              // returned. JournalID and StationCode in the criteria must not be
                              // null.
                              if (localCommonObject.JournalID.Trim().ToUpper() == commonObject.JournalID.Trim().ToUpper()) 
                              {
                                   // A blank or all-space StationCode means any station. Otherwise
                                   // the first record of the journal with another station ends the
                                   // scan, even if later records of that journal match.
                                   if (localCommonObject.StationCode.Trim().ToUpper() != commonObject.StationCode.Trim().ToUpper() &&
                                       !string.IsNullOrEmpty(commonObject.StationCode.Trim()))
                                  {
                                      listCompleted = false;
                                      // This break leaves only the switch. The while loop ends
                                      // through listCompleted.
                                      break;
                                  }
                                  else
                                  { 
                                      list.Add(GetRecordData());
                                  }
                              }
                              else
                              {
                                  listCompleted = false;
                              }                                                             
                            break;                


                        // deliberately not implemented...due to functionality which is not required by the original spec
                        // requirement which is ambiguous and open ended....
                        default:
                          // Only -1 and 0 are handled; any other key number is rejected here.
                          throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber+ "]");                          
                    }

                    // This runs even after listCompleted was set to false, so on return the file
                    // is positioned one record past the last one examined.
                    if (keyNumber == -1)
                        _btrStatus = _datFile.GetNext(0);
                    else
                        _btrStatus = _datFile.GetNext(keyNumber);                 
                    
                }
            }

            return list;            
        }

        /// <summary>
        /// 
        /// Wrapper for GetNext functionality for the JOURNALSTATION dat object
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetNext(ref JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);            
        }

        /// <summary>
        /// 
        /// Wrapper for GetPrevious functionality for the JOURNALSTATION dat object
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetPrevious(ref JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);            
        }

        /// <summary>
        /// 
        /// Wrapper for GoToBookmark functionality for the JOURNALSTATION dat object
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GoToBookMark(ref JRNLSTA commonObject)
        {
            //If the bookmark is set, then get the record via GetDirect to ensure we don't
            //move it...
            if (_datFile.BookmarkIsSet)
            {
                // Reads by the stored bookmark and its key rather than by the caller's buffer, so
                // commonObject needs no key values here.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }                

                return _btrStatus;            
            }
            else
            {
                // Without a bookmark, commonObject is left as it was, unlike a failed read, which
                // clears it.
                _btrStatus = BtrStatus.NotSet;
                return _btrStatus;
            }
        }
        
        /// <summary>
        /// 
        /// Wrapper for StepFirst functionality for the JOURNALSTATION dat object
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepFirst(ref JRNLSTA commonObject)
        {
            // Step operations follow stored order and take no key; the 0 only fills the parameter.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }
        
        /// <summary>
        /// 
        /// Wrapper for StepLast functionality for the JOURNALSTATION dat object
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepLast(ref JRNLSTA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// 
        /// Wrapper for StepNext functionality for the JOURNALSTATION dat object
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepNext(ref JRNLSTA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// 
        /// Wrapper for StepPrevious functionality for the JOURNALSTATION dat object
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepPrevious(ref JRNLSTA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        #endregion             
   
        #region Local Implementations

        /// <summary>
        /// 
        /// Builds a JOURNALSTATION common object from the current record buffer.
        /// 
        /// </summary>
        /// <returns>JOURNALSTATION common object</returns>
        private JRNLSTA GetRecordData()
        {
            JRNLSTA recordData = new JRNLSTA();
            recordData.tRecBuffer = _datFile.Record.ValueRaw;
            return recordData;
        }

        /// <summary>
        /// 
        /// Given that most of these functions are simple passthroughs the 
        /// actual implementations are in a single function.
        /// 
        /// </summary>
        /// <param name="operation">Specific Function to execute</param>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <param name="keyNumber">Btrieve Key to check (if necessary)</param>
        /// <returns>BtrStatus</returns>
        private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            // Loading the caller's buffer first gives the Equal, Greater and Less reads their key
            // values. Next, Previous and Step reads work from the current position instead.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
           
            //Determine which function to execute...
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                   _btrStatus =  _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirst:
                   _btrStatus =  _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGreater:
                    _btrStatus =  _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus =  _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    _btrStatus =  _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLess:
                    _btrStatus =  _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessOrEqual:
                    _btrStatus =  _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetNext:
                    _btrStatus =  _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GetPrevious:
                    _btrStatus =  _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.StepFirst:
                     _btrStatus =  _datFile.StepFirst();
                    break;

                case BtrOpCode.StepLast:
                     _btrStatus =  _datFile.StepLast();
                    break;

                case BtrOpCode.StepNext:
                    _btrStatus =  _datFile.StepNext();
                    break;

                case BtrOpCode.StepPrevious:
                     _btrStatus =  _datFile.StepPrevious();
                    break;

                // An opcode not listed leaves _btrStatus as the previous call set it, and the
                // copy-back or clear below follows that stale value.
                default:
                    break;
            }

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
            }
            else
            {
                // A failed read clears the caller's object, including any key values it supplied,
                // so the caller must rebuild the key before trying again.
                commonObject.tClearRec();
            }                
   
            return _btrStatus ;               
        }        

        #endregion
        #region Delete Operations        
        /// <summary>
        /// 
        /// Wrapper for the Delete Operations for the JOURNALSTATION file.
        /// 
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <returns>True/False</returns>
        public Boolean Delete(JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            // Exists fills the caller's object with the stored record, or clears it, and positions
            // the file. DeleteLast then removes the record at that position.
            if (Exists(ref commonObject, keyNumber) == true)
            {
                _btrStatus = this.DeleteLast();  //Cache should already be in the correct position...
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
        #endregion
        #region Insert/Update Operations
        /// <summary>
        /// 
        /// Inserts a new record in the JOURNALSTATION dat file
        /// 
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Insert(ref JRNLSTA commonObject)
        {
            // On failure commonObject keeps the caller's data, because it is copied back only on
            // success.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
               commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }        

        /// <summary>
        /// 
        /// Performs an Insert Or Update operation.
        /// 
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <returns>True/False</returns>
        public bool  InsertOrUpdate(JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            // Taken before Exists, which assigns or clears commonObject's buffer. The write below
            // goes through this object, not commonObject. The caller's object ends up holding the
            // stored record, or cleared, not the data it passed in.
            JRNLSTA localCommonObject = new JRNLSTA();
            localCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists leaves the file positioned on the matching record, and Update writes at that
            // position, so nothing may move the position in between.
            if (Exists(ref commonObject,keyNumber) == true)
            {
                //Record was Found.  
                if (Update(ref localCommonObject) == BtrStatus.Success)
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
                //Record Wasn't Found
                if (Insert(ref localCommonObject) == BtrStatus.Success)
                {                   
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 
        /// Saves record with multiple lock.
        /// 
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockMulti(JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            // Multi lock is taken only when Save inserts; see Save.
            return Save(commonObject, keyNumber, BtrOpCode.UpdateWithMultiLock);
        }

        /// <summary>
        /// 
        /// Saves record with Single lock.
        /// 
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockSingle(JRNLSTA commonObject, Int16 keyNumber = 0)
        {
            // Single lock is taken only when Save inserts; see Save.
            return Save(commonObject, keyNumber, BtrOpCode.UpdateWithSingleLock);
        }

        /// <summary>
        /// 
        /// Update a record in the JOURNALSTATION dat file
        /// 
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Update(ref JRNLSTA commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Writes the record at the current position, so a successful read of that record must
            // come first on this instance.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }


        /// <summary>
        /// 
        /// Performs a Save operation
        /// 
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object to contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <param name="lockType">Single/Multi lock Types</param>
        /// <returns>BtrStatus</returns>
        private BtrStatus Save(JRNLSTA commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Invalid is accepted and means "no lock"; any other opcode is rejected before the
            // file buffer is touched.
            if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.UpdateWithSingleLock && lockType != BtrOpCode.UpdateWithMultiLock)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this updates or inserts depends only on _btrStatus from the previous
            // operation on this instance, not on a lookup here. After a successful read it updates
            // the record at the current position; after any other status, including a failed read,
            // it inserts.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // Only a new insert is locked. The update branch above takes no lock, whatever
                    // lockType says.
                    switch (lockType)
                    {
                        case BtrOpCode.UpdateWithSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.UpdateWithMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            // After an insert with a lock, this is the lock's status, not the insert's, because
            // the lock call assigns _btrStatus. A lock refused as in use throws
            // RecordLockedException instead of returning.
            return _btrStatus;
        }
        #endregion
        #region Lock Operations
        /// <summary>
        /// 
        /// Attempts to lock the record in the current position
        /// using a multi lock.
        /// 
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object which will contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <returns>True/False</returns>
        public bool LockMultiRecord(ref JRNLSTA commonObject, Int16 keyNumber)
        {
            //Update our common object...
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Lock the record...
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            //Update the common object...
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Data in the common object may be trashed if we couldn't do it.... so throw an exception...
            if (RecordWasLocked == true)
            {
                // The buffer has already been copied back, so the caller's object holds whatever
                // the lock call left even when this throws.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // Failures other than an in-use record return false without an exception.
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// 
        /// Attempts to lock the record in the current position
        /// using a single lock.
        /// 
        /// </summary>
        /// <param name="commonObject">JOURNALSTATION common object which will contain the data.</param>
        /// <param name="keyNumber">Btrieve key reference</param>
        /// <returns>True/False</returns>
        public bool LockSingleRecord(ref JRNLSTA commonObject, Int16 keyNumber)
        {
            //Update our common object...
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Lock the record...
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            //Update the common object...
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Data in the common object may be trashed if we couldn't do it.... so throw an exception...
            if (RecordWasLocked == true)
            {
                // The buffer has already been copied back, so the caller's object holds whatever
                // the lock call left even when this throws.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // Failures other than an in-use record return false without an exception.
            return _btrStatus == BtrStatus.Success;
        }
        #endregion
    }
}
