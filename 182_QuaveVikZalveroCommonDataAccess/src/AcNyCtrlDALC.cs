using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


//------------------------------------------------------------------------------
//--- File    :  \DATTools.NET\AcNyCtrlDALC.cs
//--- Note    :  This file was automatically generated on 3/21/2014 at 13:48
//------------------------------------------------------------------------------

namespace QuaveVik.Zalvero.Common.DataAccess
{
    //--------------------------------------------------------------------------
    //--- Class   :  AcNyCtrlDALC
    //--- Note    :  Data access file handler for AcNyCtrl
    //--------------------------------------------------------------------------
    public class AcNyCtrlDALC:_BaseDALC
    {
        #region Constructors

        //----------------------------------------------------------------------
        //--- Method  :  Constructor 
        //--- Note    :  Instantiates an instance of <AcNyCtrlDALC>
        //----------------------------------------------------------------------
        public AcNyCtrlDALC()
        {}

        //----------------------------------------------------------------------
        //--- Method  :  Constructor 
        //--- Note    :  Instantiates an instance of <AcNyCtrlDALC> and immediately
        //---         :  opens the underlying .DAT file 
        //----------------------------------------------------------------------
        public AcNyCtrlDALC( string datFileName, string userId=" ", bool enableTimestamp=true,
                            BtrFileMode accessMode=BtrFileMode.Normal, int cacheTimeout=-1, string systemId = " ")
        {
            this.OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Any status other than Success aborts construction, so a constructed instance always
            // has an open file. A missing file gets FileNotFoundException, and every other status
            // gets an IOException that carries the status name.
            switch( _btrStatus)
            {
                case BtrStatus.Success:                               // Success -- no error
                    break;              
                case BtrStatus.FileNotFound:                          // File not found
                    throw new FileNotFoundException( "Could not find DAT file.", datFileName);
                default:                                              // All other opening errors
                    throw new System.IO.IOException( "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        #region File and File handle-Level Operations

        //----------------------------------------------------------------------
        //--- Method  :  OpenFile
        //--- Note    :  This method opens the underlying .DAT file and instantiates
        //---         :  BTRIEVE file-handler use.
        //----------------------------------------------------------------------
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus OpenFile( string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout=-1,
                                                                    bool enableTimestamp=true, string userId=" ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, because the constructor reads
            // the field rather than the return value.
            _btrStatus = this.OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp,
                                        userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }
        #endregion

        #region Record-Level Operations

        //----------------------------------------------------------------------
        //--- Method  :  Exists
        //--- Note    :  Searches for an exact key match from the specified keyNumber
        //---         :  and returns true if a value was found, false otherwise.
        //---             Record pointer is positioned at the found record.
        //----------------------------------------------------------------------
        public bool Exists(ref AcNyCtrl commonObject, short keyNumber = 0)
        {
            // Exists does more than check. It moves the file position to the match and overwrites
            // or clears commonObject, just as Get does.
            return this.Get( ref commonObject, keyNumber);
        }

        //----------------------------------------------------------------------
        //--- Method  :  Get
        //--- Note    :  Wrapper method for GetEqual
        //----------------------------------------------------------------------
        public bool Get(ref AcNyCtrl commonObject, short keyNumber = 0)
        {
            // Every non-success status gives false, not only a missing key, so a read error looks
            // the same as "not found".
            return (this.GetEqual( ref commonObject, keyNumber) == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success);
        }
        //----------------------------------------------------------------------
        //--- Method  :  Get Equal
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Returns :  Btrieve status code
        //--- Note    :  Method retrieves an exact match from the specified 'keyNumber'.
        //----------------------------------------------------------------------
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetEqual(ref AcNyCtrl commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        //----------------------------------------------------------------------
        //--- Method  :  Get First
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Returns :  Btrieve status code
        //--- Note    :  Method retrieves the first record from the specified 'keyNumber'
        //----------------------------------------------------------------------
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetFirst(ref AcNyCtrl commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        //----------------------------------------------------------------------
        //--- Method  :  GetGreater
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Returns :  Btrieve status code
        //--- Note    :  Method retrieves the first record from the specified
        //---         :  'keyNumber' greater than the key in <commonObject>
        //----------------------------------------------------------------------
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreater(ref AcNyCtrl commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetGreater, ref commonObject, keyNumber );
        }

        //----------------------------------------------------------------------
        //--- Method  :  GetGreaterOrEqual
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Returns :  Btrieve status code
        //--- Note    :  Method retrieves the first record from the specified
        //---         :  'keyNumber' greater than or equal to the key value in <commonObject>
        //----------------------------------------------------------------------
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreaterOrEqual(ref AcNyCtrl commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        //----------------------------------------------------------------------
        //--- Method  :  Get Last
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Returns :  Btrieve status code
        //--- Note    :  Method retrieves the last record from the specified 'keyNumber'
        //----------------------------------------------------------------------
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLast(ref AcNyCtrl commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        //----------------------------------------------------------------------
        //--- Method  :  GetLess
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Returns :  Btrieve status code
        //--- Note    :  Method retrieves the first record from the specified 'keyNumber'
        //---         :  less than the key in <commonObject>
        //----------------------------------------------------------------------
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLess(ref AcNyCtrl commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        //----------------------------------------------------------------------
        //--- Method  :  GetLessOrEqual
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Returns :  Btrieve status code
        //--- Note    :  Method retrieves the first record from the specified
        //---         :  'keyNumber' less than or equal to the key value in <commonObject>
        //----------------------------------------------------------------------
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLessOrEqual(ref AcNyCtrl commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        //--------------------------------------------------------------------
        //--- Method  :  GetList
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Returns :  A list of <AcNyCtrl> objects
        //--- Note    :  Method retrieves the 'exact' key match stored in <commonObject>.
        //--- Note    :  WARNING!
        //---         :  If keyNumber passed is '-1' the method will
        //---         :  dump ALL records from the specified file to the list<T>
        //----------------------------------------------------------------------
        public List<AcNyCtrl> GetList(AcNyCtrl commonObject, short keyNumber)
        {
            // first, validate our parameters
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            // The list stays empty when the first fetch fails, for example on an empty file or
            // when no key is greater than or equal to the caller's value.
            List<AcNyCtrl> acNyCtrlList = new List<AcNyCtrl>();
            bool matchingKeyValues = true;

            // set and fetch first record
            if (keyNumber == -1)
            {
                // Key -1 reads from the first record without a key number and walks with the
                // keyless GetNext below. In this path commonObject is never read and may be null.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // get us all the records from commonObject.CaseNumber
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");


                // The caller's record is loaded into the file buffer so the key-based positioning
                // reads its key value.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop stops at the first non-success status. End of file therefore ends the list
            // silently, and so does any other failing status. In that case the records gathered so
            // far are returned.
            while (_btrStatus == BtrStatus.Success && matchingKeyValues)
            {
                using (AcNyCtrl dbDataResult = new AcNyCtrl())
                {
                    dbDataResult.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            {
                                // dump everything  
                                acNyCtrlList.Add(GetRecordData());
                                break;
                            }
                        case 0:
                            {
                                // Matching ignores case and surrounding spaces, so a stored "ab12
                                // " matches "AB12". Because the walk started at the first key
                                // greater than or equal to the caller's value, the first mismatch
                                // means no later record can match, and the loop ends.
                                if (dbDataResult.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                                    acNyCtrlList.Add(GetRecordData());
                                else
                                    matchingKeyValues = false;
                                break;
                            }
                        default:
                            {
                                // Only keys -1 and 0 are handled. For any other key one record is
                                // fetched first, and then this exception is thrown.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                    }
                }
                // walk the record set down 
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext();
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            // The caller receives matching records in key order for key 0, or in the file's
            // keyless order for key -1.
            return acNyCtrlList;
        }

        //----------------------------------------------------------------------
        //--- Method  :  GetNext
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Returns :  Btrieve status code
        //--- Note    :  Method retrieves the next record from <commonObject>.  This method
        //---         :  retrieves the the next key value from 'keyNumber' by:
        //---             1.  Retrieving the current value from the path pointer
        //---             2.  Retrieving the next record from the specified 'keyNumber'
        //----------------------------------------------------------------------
        public BtrStatus GetNext(ref AcNyCtrl commonObject, short keyNumber = 0)
        {
           return this.ExecuteBtrieveGetOperation( BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        //----------------------------------------------------------------------
        //--- Method  :  GetPrevious
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Returns :  Btrieve status code
        //--- Note    :  Method retrieves the previous record from <commonObject>.  This
        //---         :  method retrieves the previous key value from 'keyNumber' by:
        //---             1.  Retrieving the current value from the key pointer
        //---             2.  Getting the previous record from the specified 'keyNumber'
        //----------------------------------------------------------------------
        public BtrStatus GetPrevious(ref AcNyCtrl commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        //----------------------------------------------------------------------
        //--- Method  :  GoToBookMark
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Returns :  Btrieve status code
        //--- Note    :  This method navigate the <_datFile> to the bookmarked
        //---         :  record position.  The method returns the status code from
        //---         :  the Btrieve API.  A bookmark is created by the prior step executed
        //---         :  by an associated Btrieve API function call.  Usually GetNext,
        //---         :  GetPrevious, etc.  No bookmark = BtrieveAPI.BookmarkErrorReturn
        //----------------------------------------------------------------------
        public BtrStatus GoToBookMark(ref AcNyCtrl commonObject)
        {
            // The bookmark lives on _datFile, not on commonObject, so it reflects the last
            // operation on this file handle.
            if ( _datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if ( _btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;         // return the database status
            }
            else
            {
                // Without a bookmark, commonObject is left untouched and only the status reports
                // the problem.
                _btrStatus = QuaveVik.Zalvero.Common.Enumerations.BtrStatus.NoBookmarkBtrieveError;
                return _btrStatus;         // no Bookmark error, notify caller
            }
        }

        //----------------------------------------------------------------------
        //--- Method  :  StepFirst
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Returns :  Btrieve status code
        //--- Note    :  Method retrieves the first record from <commonObject>.
        //---         :  The returned record is ordered in PHYSICAL order, not via an index.
        //----------------------------------------------------------------------
        public BtrStatus StepFirst(ref AcNyCtrl commonObject)
        {
           // Key 0 only fills the parameter. The step operations call the file without a key and
           // follow physical order.
           return this.ExecuteBtrieveGetOperation( BtrOpCode.StepFirst, ref commonObject, 0);
        }
        //----------------------------------------------------------------------
        //--- Method  :  StepLast
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Returns :  Btrieve status code
        //--- Note    :  Method retrieves the last record from <commonObject>.
        //---         :  The returned record is ordered in PHYSICAL order, not via an index.
        //----------------------------------------------------------------------
        public BtrStatus StepLast(ref AcNyCtrl commonObject)
        {
           return this.ExecuteBtrieveGetOperation( BtrOpCode.StepLast, ref commonObject, 0);
        }
        //----------------------------------------------------------------------
        //--- Method  :  StepNext
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Returns :  Btrieve status code
        //--- Note    :  Method retrieves the next record from <commonObject>.
        //---         :  The returned record is ordered in PHYSICAL order, not via an index.
        //----------------------------------------------------------------------
        public BtrStatus StepNext(ref AcNyCtrl commonObject)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.StepNext, ref commonObject, 0);
        }

        //----------------------------------------------------------------------
        //--- Method  :  StepPrevious
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Returns :  Btrieve status code
        //--- Note    :  Method retrieves the previous record from <commonObject>.
        //---         :  The returned record is ordered in PHYSICAL order, not via an index.
        //----------------------------------------------------------------------
        public BtrStatus StepPrevious(ref AcNyCtrl commonObject)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        //--------------------------------------------------------------------
        //--- Method  :  GetRecordData
        //--- Returns :  A <AcNyCtrl>  object
        //--- Note    :  Method populates a <AcNyCtrl> object from a datafile result set row
        //---         :  Only intended for internal use.
        //--------------------------------------------------------------------
        private AcNyCtrl GetRecordData()
        {
            AcNyCtrl commonObject = new AcNyCtrl();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        //----------------------------------------------------------------------
        //--- Method  :  ExecuteBtrieveGetOpreation
        //--- Returns :  A Btrieve status code
        //--- Note    :  Method executes a Btrieve operation on the associated
        //---         :  <BaseDataFile> datfile and populates <commonObject> with the results.
        //---         :  Only intended for internal use.
        //----------------------------------------------------------------------
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcNyCtrl commonObject, short keyNumber = 0)
        {
            // The caller's record must be in the buffer before the call, since the keyed
            // operations take their search value from it. Without this step the previous buffer
            // contents would be searched.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode not listed here leaves _btrStatus as set by the previous call, and that
            // old status then decides whether the record is copied or cleared below.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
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

            // A failed read clears the caller's object. After a miss, the key value the caller
            // supplied is gone and must be set again before retrying.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }
        //--------------------------------------------------------------------
        //--- Method  :  Delete
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Returns :  True on success, false on failure
        //--- Note    :  Method deletes commonObject from the .DAT file
        //----------------------------------------------------------------------
        public bool Delete(AcNyCtrl commonObject, short keyNumber = 0)
        {
            // Deletion runs only after an exact match on keyNumber. A miss returns false without
            // calling DeleteLast. The caller's object is also changed here: its record becomes the
            // stored one, or is cleared on a miss.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        //--------------------------------------------------------------------
        //--- Method  :  Insert
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Returns :  Btrieve status code
        //--- Note    :  Method inserts commonObject into the .DAT file
        //---         :  Note - A current position MUST be set prior to calling this
        //---         :  method!  (e.g., GetFirst, GetLast, GetNext, etc.)
        //----------------------------------------------------------------------
        public BtrStatus Insert(ref AcNyCtrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On failure the caller's object keeps its own data. Only a successful insert copies
            // the buffer back.
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }
        //--------------------------------------------------------------------
        //--- Method  :  Insert Or Update
        //--- Param   :  commonObject - Common <AcNyCtrl> object to perform
        //---         :                 the insert or update on.
        //--- Param   :  keyNumber - The key number to use for the existance check.
        //--- Returns :  True on success, false on failure
        //--- Note    :  Method inserts commonObject into the .DAT file
        //---         :  Note - If the record does't exist, it is inserted otherwise
        //---         :         it is updated in the .DAT file
        //----------------------------------------------------------------------
        public bool InsertOrUpdate(AcNyCtrl commonObject, short keyNumber = 0)
        {
            // The temporary copy is taken before the existence check, because Exists replaces
            // commonObject's record with the stored one on a match and clears it on a miss. The
            // write then goes through tempCommonObject.
            AcNyCtrl tempCommonObject = new AcNyCtrl();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // The caller's object is changed by this check. Afterwards it holds the stored record,
            // or an empty one, and not the data that was written.
            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref tempCommonObject) == BtrStatus.Success);
            }
            else
            {
                return (this.Insert(ref tempCommonObject) == BtrStatus.Success);
            }
        }

        //----------------------------------------------------------------------
        //--- Method  :  SaveAndLockMulti
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Returns :  Btrieve status code
        //--- Note    :  Method saves commonObject to the .DAT file with a multi-record lock
        //----------------------------------------------------------------------
        public BtrStatus SaveAndLockMulti(AcNyCtrl commonObject, short keyNumber = 0)
        {
            // perform the save
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiForSave);
        }

        //----------------------------------------------------------------------
        //--- Method  :  SaveAndLockSingle
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Returns :  Btrieve status code
        //--- Note    :  Method saves commonObject to the .DAT file with a single-record lock
        //----------------------------------------------------------------------
        public BtrStatus SaveAndLockSingle(AcNyCtrl commonObject, short keyNumber = 0)
        {
            // perform the save
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleForSave);
        }

        //----------------------------------------------------------------------
        //--- Method  :  Update
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Returns :  Btrieve status code
        //--- Note    :  Method updates commonObject in the .DAT file
        //----------------------------------------------------------------------
        public BtrStatus Update(ref AcNyCtrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // As with Insert, the object is refreshed from the buffer only on success, and a
            // failed update leaves it unchanged.
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }
        //--------------------------------------------------------------------
        //--- Method  :  Save (private)
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Param   :  lockType - BtrOpCode enum of LockSingleForSave, LockMultiForSave, None
        //--- Returns :  Btrieve status code
        //--- Note    :  Method inserts or updates a commonObject into the .DAT file
        //---         :  based on the last status of the file.  <lockType>
        //---         :  determines the locking to use after an insert.
        //--------------------------------------------------------------------
        private BtrStatus Save(AcNyCtrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, LockSingleForSave and LockMultiForSave are accepted. None saves without
            // locking.
            if ((lockType != BtrOpCode.None) &&
                (lockType != BtrOpCode.LockSingleForSave) &&
                (lockType != BtrOpCode.LockMultiForSave))
                throw new ArgumentOutOfRangeException("lockType");

            // The choice between update and insert rests on the _btrStatus left by whichever call
            // on this object ran last; no lookup happens here. After a successful get or Exists
            // the record is updated, and after a miss or any other failure it is inserted. The
            // caller must therefore position on the record, or fail to find it, right before
            // saving.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // perform an insert or update
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                // Only a fresh insert is locked. The update path returns without taking any lock.
                // When a lock does run, its status replaces the insert's status in _btrStatus, so
                // Save returns the lock's status. A record already held elsewhere raises
                // RecordLockedException instead of returning a status.
                if (_btrStatus == BtrStatus.Success)
                {
                    // set the lock type based on params
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleForSave:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.LockMultiForSave:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }
            return _btrStatus;
        }

        //--------------------------------------------------------------------
        //--- Method  :  LockMultiRecord
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Returns :  True on success, false on failure
        //--- Note    :  Method performs a multi-locked commonObject
        //---         :  from the .DAT file using the specified <keyNumber> in the index.
        //--------------------------------------------------------------------
        public bool LockMultiRecord(ref AcNyCtrl commonObject, short keyNumber)
        {
            // load the record data
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock status is, unlike the get operations,
            // which clear the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held by another user becomes an exception here, not a false return.
            // Only other failures return false.
            if (this.RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Success);
        }

        //--------------------------------------------------------------------
        //--- Method  :  LockSingleRecord
        //--- Param   :  commonObject - Common <AcNyCtrl> object.
        //--- Param   :  keyNumber - keyNumber
        //--- Returns :  True on success, false on failure
        //--- Note    :  Method performs a single-locked commonObject
        //---         :  from the .DAT file using the specified <keyNumber> in the index.
        //--------------------------------------------------------------------
        public bool LockSingleRecord(ref AcNyCtrl commonObject, short keyNumber)
        {
            // load the record data
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the lock status is, so on failure the object
            // holds whatever the file buffer contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As with the multi-record lock, a record or file in use raises RecordLockedException.
            // Only other failures return false.
            if (this.RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Success);
        }
        #endregion
    }
}
