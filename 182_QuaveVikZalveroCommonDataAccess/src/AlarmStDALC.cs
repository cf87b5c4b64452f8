/*
 * Reads and writes AlarmSt records in a Btrieve-style DAT file through the _datFile and _btrStatus
 * members inherited from _BaseDALC. Most single-record methods follow one pattern: the caller's
 * AlarmSt buffer is copied into _datFile.Record, a file operation runs, and the record buffer is
 * copied back into the caller's object. The get methods copy back only on success and clear the
 * caller's object when the get fails. _btrStatus is shared by every method and holds the last
 * operation's result, and Save reads it to choose between update and insert. Delete and
 * InsertOrUpdate run Exists first and act only on its outcome. GetList walks the file from a
 * starting key and collects matching records into new AlarmSt objects until a record falls outside
 * the criteria.
 */
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

using System;
using System.Collections.Generic;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>DAT file access component for the AlarmSt file.</summary>
    public class AlarmStDALC : _BaseDALC
    {
        //---------------------------------------------------------------------------------------------------
        public AlarmStDALC()
            : base()
        {
            //Defferred DAT open/create.
        }//AlarmStDALC
        /// <summary>
        /// Opens the file at once and turns any failure into an exception, so the constructor
        /// returns only when OpenFile reported Okay; the parameterless constructor instead leaves
        /// the OpenFile call to the caller. A FileNotFound status becomes FileNotFoundException
        /// carrying the path, and every other non-Okay status becomes IOException with the status
        /// name in its message.
        /// </summary>
        public AlarmStDALC(string datFileName,
                           string userId = " ",
                           bool enableTimestamp = true,
                           BtrFileMode accessMode = BtrFileMode.ReadWrite,
                           int cacheTimeout = -1,
                           string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Okay:
                    {
                        break;
                    }//BtrStatus.Okay
                case BtrStatus.FileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }//BtrStatus.FileNotFound
                default:
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                    }//default
            }//_btrStatus
        }//AlarmStDALC

        //---------------------------------------------------------------------------------------------------
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.ReadWrite,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            // Passes the caller's settings to the base overload together with two fixed groups of
            // four integers that are the same for every file opened here. The result is stored in
            // _btrStatus as well as returned, so code that later tests _btrStatus sees the open
            // result.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  282, 290, 294, -1,
                                  301, 309, 313, -1);
            return _btrStatus;
        }//OpenFile

        //---------------------------------------------------------------------------------------------------
        public bool Exists(ref AlarmSt commonObject,
                           short keyNumber = 0)
        {
            // Same lookup as Get, and it changes its argument. On a hit commonObject receives the
            // stored record, on a miss it is cleared through tClearRec, and either way _btrStatus
            // holds the GetEqual status.
            return Get(ref commonObject, keyNumber);
        }//Exists

        //---------------------------------------------------------------------------------------------------
        public bool Get(ref AlarmSt commonObject,
                        short keyNumber = 0)
        {
            // Only Okay counts as found, so any other status, not just a missing record, gives
            // false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay);
        }//Get

        //---------------------------------------------------------------------------------------------------
        public BtrStatus GetEqual(ref AlarmSt commonObject,
                                  short keyNumber = 0)
        {
            // The key fields of commonObject for key keyNumber supply the search value, because
            // ExecuteBtrieveGetOperation copies the whole buffer into the record before the call.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }//GetEqual

        //---------------------------------------------------------------------------------------------------
        public BtrStatus GetFirst(ref AlarmSt commonObject,
                                  short keyNumber = 0)
        {
            // keyNumber is passed through, so "first" means first in that key's order rather than
            // in the order of the step operations.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }//GetFirst

        //---------------------------------------------------------------------------------------------------
        public BtrStatus GetGreater(ref AlarmSt commonObject,
                                    short keyNumber = 0)
        {
            // Returns the first record whose keyNumber key is strictly above the key held in
            // commonObject; GetGreaterOrEqual differs only in also accepting an equal key.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }//GetGreater

        //---------------------------------------------------------------------------------------------------
        public BtrStatus GetGreaterOrEqual(ref AlarmSt commonObject,
                                           short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }//GetGreaterOrEqual

        //---------------------------------------------------------------------------------------------------
        public BtrStatus GetLast(ref AlarmSt commonObject,
                                 short keyNumber = 0)
        {
            // Maps to BtrOpCode.GetLastRecord, which the dispatch switch sends to
            // _datFile.GetLast.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLastRecord, ref commonObject, keyNumber);
        }//GetLast

        //---------------------------------------------------------------------------------------------------
        public BtrStatus GetLess(ref AlarmSt commonObject,
                                 short keyNumber = 0)
        {
            // Strictly below the key in commonObject; GetLessOrEqual also accepts an equal key.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }//GetLess

        //---------------------------------------------------------------------------------------------------
        public BtrStatus GetLessOrEqual(ref AlarmSt commonObject,
                                        short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }//GetLessOrEqual

        //---------------------------------------------------------------------------------------------------
        public List<AlarmSt> GetList(AlarmSt commonObject,
                                     short keyNumber)
        {
            //the keyNumber parm does not have a default value in order to differentiate this method from the
            //getequal method and avoid some compiler errors since there is an optional parameter on that one.

            //some verification
            if (keyNumber < -1)
            {
                // Only -1 (the whole file) and the key numbers 0 to 3 are handled. Values below -1
                // are rejected here, while values above 3 reach the default case inside the loop.
                throw new ArgumentOutOfRangeException("keyNumber");
            }//keyNumber is less than -1
            if (keyNumber != -1
            &&  commonObject == null)
            {
                // commonObject supplies the search values for every key-based scan, but with -1 it
                // is never read, so null is accepted in that mode.
                throw new ArgumentNullException("commonObject");
            }//commonObject == null

            List<AlarmSt> foundList = new List<AlarmSt>();
            bool keyMatch = true; //assume true for full list so we are done in one loop
            // There are two start modes. With -1 the scan starts at _datFile's first record with
            // no key given. Otherwise the criteria buffer is copied into the record, and
            // GetGreaterOrEqual lands on the first record whose key is at least the criteria,
            // where a run of matches would begin.
            if (keyNumber == -1)
            {
                //retrieve the first record
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                //copy parms to record
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                //search for the first record that matches the provided key number and selection criteria
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }//KeyNumber

            // The loop ends on the first non-Okay status or once keyMatch turns false, so the
            // first record outside the criteria ends the scan. If the opening positioning fails,
            // the empty list is returned without reaching the key switch, so an unsupported
            // keyNumber above 3 then throws nothing.
            while (_btrStatus == BtrStatus.Okay
            &&     keyMatch)
            {
                //=============== Key objects must be processed with using blocks prior to any method return.=============
                using (AlarmSt tempObj = new AlarmSt())
                {
                    // tempObj only exposes the current record's fields for comparison. The record
                    // kept in the list is a separate object built by GetRecordData, because
                    // tempObj is disposed at the end of the using block.
                    tempObj.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1: //get all objects
                            {
                                foundList.Add(GetRecordData());
                                break;
                            }//-1
                        case 0: //alarm key
                            {
                                // Every comparison trims and upper-cases both sides, so padding
                                // and letter case are ignored. With key 0 the scan continues only
                                // while AlarmStatusGUID equals the criteria.
                                if (tempObj.AlarmStatusGUID.Trim().ToUpper() == commonObject.AlarmStatusGUID.Trim().ToUpper())
                                {
                                    foundList.Add(GetRecordData());
                                }//key match
                                else
                                {
                                    keyMatch = false;
                                }//key don't match
                                break;
                            }//0
                        case 1: //date/time/box
                            {
                                // StatusDate must match, while StatusTime and BoxNum are compared
                                // only when the criteria value is non-blank after trimming. A
                                // mismatch on an optional filter also sets keyMatch false, which
                                // ends the scan rather than skipping the record. Example: criteria
                                // date D, blank time, box 7, with records (D,T1,7), (D,T2,9),
                                // (D,T3,7) read in that order, yields one result, because the
                                // second record stops the loop before the third is read.
                                if (tempObj.StatusDate.Trim().ToUpper() == commonObject.StatusDate.Trim().ToUpper())
                                {
                                    //box num and time are optional filters.
                                    if (tempObj.StatusTime.Trim().ToUpper() != commonObject.StatusTime.Trim().ToUpper()
                                    &&  !String.IsNullOrEmpty(commonObject.StatusTime.Trim()))
                                    {
                                        keyMatch = false;
                                    }//time no match
                                    else
                                    {
                                        if (tempObj.BoxNum.Trim().ToUpper() != commonObject.BoxNum.Trim().ToUpper()
                                        &&  !String.IsNullOrEmpty(commonObject.BoxNum.Trim()))
                                        {
                                            keyMatch = false;
                                        }//box no match
                                        else
                                        {
                                            foundList.Add(GetRecordData());
                                        }
                                    }//time/box match
                                }//date match
                                else
                                {
                                    keyMatch = false;
                                }//date don't match

                                break;
                            }//1
                        case 2: //box/date/time
                            {
                                // BoxNum is required, then StatusDate and StatusTime are checked
                                // in that order and only when non-blank in the criteria. Any
                                // mismatch stops the scan, as with key 1.
                                if (tempObj.BoxNum.Trim().ToUpper() == commonObject.BoxNum.Trim().ToUpper())
                                {
                                    //date and time are optional filters.
                                    if (tempObj.StatusDate.Trim().ToUpper() != commonObject.StatusDate.Trim().ToUpper()
                                    &&  !String.IsNullOrEmpty(commonObject.StatusDate.Trim()))
                                    {
                                        keyMatch = false;
                                    }//date no match
                                    else
                                    {
                                        if (tempObj.StatusTime.Trim().ToUpper() != commonObject.StatusTime.Trim().ToUpper()
                                        &&  !String.IsNullOrEmpty(commonObject.StatusTime.Trim()))
                                        {
                                            keyMatch = false;
                                        }//time no match
                                        else
                                        {
                                            foundList.Add(GetRecordData());
                                        }
                                    }//date/time match
                                }//box match
                                else
                                {
                                    keyMatch = false;
                                }//box don't match
                                break;
                            }//2
                        case 3: //box/Type/date/time
                            {
                                // BoxNum is required. StatusType, StatusDate and StatusTime follow
                                // as optional filters in that order, each skipped when blank in
                                // the criteria, and any mismatch ends the scan.
                                if (tempObj.BoxNum.Trim().ToUpper() == commonObject.BoxNum.Trim().ToUpper())
                                {
                                    //status type, date and time are optional filters.
                                    if (tempObj.StatusType.Trim().ToUpper() != commonObject.StatusType.Trim().ToUpper()
                                    &&  !String.IsNullOrEmpty(commonObject.StatusType.Trim()))
                                    {
                                        keyMatch = false;
                                    }//type no match
                                    else
                                    {
                                        if (tempObj.StatusDate.Trim().ToUpper() != commonObject.StatusDate.Trim().ToUpper()
                                        &&  !String.IsNullOrEmpty(commonObject.StatusDate.Trim()))
                                        {
                                            keyMatch = false;
                                        }//date no match
                                        else
                                        {
                                            if (tempObj.StatusTime.Trim().ToUpper() != commonObject.StatusTime.Trim().ToUpper()
                                            &&  !String.IsNullOrEmpty(commonObject.StatusTime.Trim()))
                                            {
                                                keyMatch = false;
                                            }//time no match
                                            else
                                            {
                                                foundList.Add(GetRecordData());
                                            }
                                        }//date/time match
                                    }//type/date/time match
                                }//box match
                                else
                                {
                                    keyMatch = false;
                                }//box don't match
                                break;
                            }//3
                        default:
                            {
                                // Reached only after a successful first read, so an unknown key
                                // number above 3 throws ArgumentException here, rather than the
                                // ArgumentOutOfRangeException raised at the top. No records have
                                // been added by then.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }//default
                    }//keyNumber
                }//tempObj

                // Advances along the same key that positioned the scan, so records keep that key's
                // order. The -1 mode uses the parameterless GetNext to match the parameterless
                // GetFirst it started with.
                if (keyNumber != -1)
                {
                    //move to the next record
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                else
                {
                    //move to the next record
                    _btrStatus = _datFile.GetNext();
                }//keyNumber != -1
            }//_btrStatus

            // Returns a new list of separate AlarmSt objects. An empty list means nothing matched
            // or positioning failed. _btrStatus keeps the last positioning status, which is still
            // Okay when the loop ended on a key mismatch.
            return foundList;
        }//GetList

        //---------------------------------------------------------------------------------------------------
        public BtrStatus GetNext(ref AlarmSt commonObject,
                                 short keyNumber = 0)
        {
            // Continues from the position left by the previous get on this instance's _datFile
            // along key keyNumber, so a positioning get should come first.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }//GetNext

        //---------------------------------------------------------------------------------------------------
        public BtrStatus GetPrevious(ref AlarmSt commonObject,
                                     short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }//GetPrevious

        //---------------------------------------------------------------------------------------------------
        public BtrStatus GoToBookMark(ref AlarmSt commonObject)
        {
            // Unlike the other gets, nothing is copied from commonObject first, because the stored
            // bookmark position and key alone pick the record. Without a bookmark the status
            // becomes PositionError and commonObject is left untouched, not cleared.
            if (_datFile.BookmarkIsSet)
            {
                //reposition the record cursor at the desired record
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Okay)
                {
                    //copy values to calling record
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    //clear any data in the passed record
                    commonObject.tClearRec();
                }
            }
            else
            {
                //a bookmark has not been set!
                _btrStatus = BtrStatus.PositionError;
            }//_datFile.BookmarkIsSet

            return _btrStatus;
        }//GoToBookMark

        //---------------------------------------------------------------------------------------------------
        public BtrStatus StepFirst(ref AlarmSt commonObject)
        {
            // The step operations take no key number, so ExecuteBtrieveGetOperation is called with
            // its default key, which the step cases of its switch never pass on.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }//StepFirst

        //---------------------------------------------------------------------------------------------------
        public BtrStatus StepLast(ref AlarmSt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }//StepLast

        //---------------------------------------------------------------------------------------------------
        public BtrStatus StepNext(ref AlarmSt commonObject)
        {
            // Moves on from the current position with no key involved; a failure clears
            // commonObject like every other get.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }//StepNext

        //---------------------------------------------------------------------------------------------------
        public BtrStatus StepPrevious(ref AlarmSt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }//StepPrevious


        ///-------------------------------------------------------------------------------------------------
        private AlarmSt GetRecordData()
        {
            // Builds a fresh AlarmSt from the record _datFile currently holds, so each list entry
            // is its own object, separate from the disposed tempObj.
            AlarmSt foundObj = new AlarmSt();
            foundObj.tRecBuffer = _datFile.Record.ValueRaw;
            return foundObj;
        }//GetRecordData

        /// <summary>
        /// Shared body for the keyed gets and the step operations. The caller's buffer is copied
        /// into _datFile.Record first, so key searches read their search value from it. The
        /// operation is then dispatched by BtrOpCode, and the caller's object is refreshed on Okay
        /// or cleared with tClearRec otherwise. The status is also kept in _btrStatus for Save and
        /// other callers.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,
                                                     ref AlarmSt commonObject,
                                                     short keyNumber = 0)
        {
            //copy parms to record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }//GetEqual
                case BtrOpCode.GetFirst:
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }//GetFirst
                case BtrOpCode.GetGreater:
                    {
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }//GetGreater
                case BtrOpCode.GetGreaterOrEqual:
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }//GetGreaterOrEqual
                case BtrOpCode.GetLastRecord:
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }//GetLast
                case BtrOpCode.GetLess:
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }//GetLess
                case BtrOpCode.GetLessOrEqual:
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }//GetLessOrEqual
                case BtrOpCode.GetNext:
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }//GetNext
                case BtrOpCode.GetPrevious:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }//GetPrevious
                // The four step cases call _datFile without keyNumber, so the key argument has no
                // effect for them.
                case BtrOpCode.StepFirst:
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }//StepFirst
                case BtrOpCode.StepLast:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }//StepLast
                case BtrOpCode.StepNext:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }//StepNext
                case BtrOpCode.StepPrevious:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }//StepPrevious
            }//operation

            // Only Okay copies the record back. Any other status, including a missing record,
            // clears the caller's object.
            if (_btrStatus == BtrStatus.Okay)
            {
                //copy values to calling record
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                //clear any data in the passed record
                commonObject.tClearRec();
            }

            return _btrStatus;
        }//ExecuteBtrieveGetOperation

        //---------------------------------------------------------------------------------------------------
        public bool Delete(AlarmSt commonObject,
                           short keyNumber = 0)
        {
            // Exists runs GetEqual on keyNumber and fills or clears the passed object. DeleteLast
            // is called only when that lookup found a match, so a missing record returns false
            // without any delete attempt.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast runs straight after the successful GetEqual with no other file call
                // between them. Its status is kept in _btrStatus, and any non-Okay result gives
                // false.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Okay)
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
        }//Delete

        //---------------------------------------------------------------------------------------------------
        public BtrStatus Insert(ref AlarmSt commonObject)
        {
            //copy values being saved to the DAT record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On failure the caller's object is left as passed, neither refreshed nor cleared. On
            // Okay it is refreshed from the record buffer after the insert.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Okay)
            {
                //copy values back
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }//Insert

        //---------------------------------------------------------------------------------------------------
        public bool InsertOrUpdate(AlarmSt commonObject,
                                   short keyNumber = 0)
        {
            // The insert-or-update choice is made by looking up commonObject on key keyNumber.
            // saveObj is what gets written, so commonObject ends up holding the stored record or a
            // cleared buffer, not the saved values.
            AlarmSt saveObj = new AlarmSt();

            //since these methods change the contents of the passed arguement, must create another
            //obj here so we don't mess up the calling method.
            saveObj.tRecBuffer = commonObject.tRecBuffer;
            // Update runs straight after the successful GetEqual in Exists with no other file call
            // between them, so the record it rewrites is the one just found. Either branch returns
            // true only for Okay.
            if (Exists(ref commonObject, keyNumber))
            {
                //does exist, update
                return (Update(ref saveObj) == BtrStatus.Okay ? true : false);
            }
            else
            {
                //does not exist, insert
                return (Insert(ref saveObj) == BtrStatus.Okay ? true : false);
            }//Exists
        }//InsertOrUpdate

        //---------------------------------------------------------------------------------------------------
        public BtrStatus SaveAndLockMulti(AlarmSt commonObject,
                                          short keyNumber = 0)
        {
            // Goes through Save with the multi-record lock code. The lock is applied only when
            // Save takes its insert path.
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdatePlusLockMulti);
        }//SaveAndLockMulti

        //---------------------------------------------------------------------------------------------------
        public BtrStatus SaveAndLockSingle(AlarmSt commonObject,
                                           short keyNumber = 0)
        {
            // Same as SaveAndLockMulti but with the single-record lock code, again applied only
            // after an insert.
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdatePlusLockSingle);
        }//SaveAndLockSingle

        //---------------------------------------------------------------------------------------------------
        public BtrStatus Update(ref AlarmSt commonObject)
        {
            //copy values being saved to the DAT record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // UpdateRecord takes no key and works on the record the file is currently positioned
            // on, so a get for the same record must come first, as InsertOrUpdate does through
            // Exists.
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Okay)
            {
                //copy values back
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }//Update

        /// <summary>
        /// Does no lookup of its own. It branches on the _btrStatus left by the previous operation
        /// on this instance, updating when that was Okay and inserting otherwise. Example: a
        /// GetEqual that returned Okay followed by SaveAndLockSingle updates the record and takes
        /// no lock. A GetEqual that missed leads to an insert followed by LockSingleRecord.
        /// </summary>
        private BtrStatus Save(AlarmSt commonObject,
                               short keyNumber = 0,
                               BtrOpCode lockType = BtrOpCode.InsertOrUpdate)
        {
            // Only the three InsertOrUpdate op codes are accepted, and plain InsertOrUpdate saves
            // without any lock.
            if (lockType != BtrOpCode.InsertOrUpdate
            &&  lockType != BtrOpCode.InsertOrUpdatePlusLockSingle
            &&  lockType != BtrOpCode.InsertOrUpdatePlusLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }//lock

            //do the record save
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Okay)
            {
                //update the record
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                //insert the record
                _btrStatus = _datFile.InsertRecord();
                // The lock runs only after a successful insert. The lock methods overwrite
                // _btrStatus, so Save then returns the lock status. They also refresh
                // commonObject, and a RecordLockedException they raise reaches Save's caller.
                // Their bool results are not used.
                if (_btrStatus == BtrStatus.Okay)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.InsertOrUpdatePlusLockSingle:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }//BtrOpCode.InsertOrUpdatePlusLockSingle
                        case BtrOpCode.InsertOrUpdatePlusLockMulti:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }//BtrOpCode.InsertOrUpdatePlusLockMulti
                    }//lockType
                }
            }//_btrStatus

            return _btrStatus;
        }//Save

        //---------------------------------------------------------------------------------------------------
        public bool LockMultiRecord(ref AlarmSt commonObject,
                                    short keyNumber)
        {
            // Copies the caller's buffer in, asks the file to lock on keyNumber, and copies the
            // record buffer back whatever the status, so commonObject is overwritten even when the
            // lock fails.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //check to see if the record was in use
            if (RecordWasLocked)
            {
                // When the base RecordWasLocked flag is set, the call throws RecordLockedException
                // instead of returning false.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }//RecordWasLocked

            // Any other non-Okay status returns false, with the status kept in _btrStatus.
            return (_btrStatus == BtrStatus.Okay);
        }//LockMultiRecord

        //---------------------------------------------------------------------------------------------------
        public bool LockSingleRecord(ref AlarmSt commonObject,
                                     short keyNumber)
        {
            // Same sequence as LockMultiRecord but using the file's single-record lock. The
            // caller's object is overwritten from the record buffer whatever the outcome.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //check to see if the record was in use
            if (RecordWasLocked)
            {
                // An in-use record throws here, so a false return means some other non-Okay
                // status.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }//RecordWasLocked

            return (_btrStatus == BtrStatus.Okay);
        }//LockSingleRecord
    }//AlarmStDALC
}//QuaveVik.Zalvero.Common.DataAccess
