#region

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Definition of the MSGWKSV2.DAT file Data Access Layer Component
    /// </summary>
    public class MsgwksV2DALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MsgwksV2DALC" /> class.
        /// </summary>
        public MsgwksV2DALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MsgwksV2DALC" /> class.
        /// </summary>
        /// <param name="datFileName">The Dat File Name</param>
        /// <param name="userId">The user with which to access this file</param>
        /// <param name="enableTimestamp">if set to true the record timestamping will occur</param>
        /// <param name="accessMode">The Access Mode to open the file.</param>
        /// <param name="cacheTimeout">The DAT file cache timeout in seconds or -1 for no-cache</param>
        public MsgwksV2DALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                              BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only a missing file becomes a FileNotFoundException. Every other failing status,
            // including a failed Btrieve load, becomes an IOException whose message carries the
            // status name.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                case BtrStatus.FailedToLoadBtrieveDLL:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region Members (wrappers for built in functionality)

        /// <summary>
        /// Explicitly opens the specified file.
        /// </summary>
        /// <param name="datFileName">The Dat File Name</param>
        /// <param name="accessMode">The Access Mode.</param>
        /// <param name="cacheTimeout">The DAT file cache timeout in seconds or -1 for no-cache</param>
        /// <param name="enableTimestamp">if set to true the record timestamping will occur</param>
        /// <param name="userId">The user with which to access this file</param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                         int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
                                         string systemId = " ")
        {
            // The status is stored in _btrStatus as well as returned, because the constructor
            // reads it from there.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 195, 203, 207, -1);
            return _btrStatus;
        }

        #endregion

        #region Members - Primary Get Database Functions
        /// <summary>
        /// Properly Checks for Existence of Common Object in DAT File
        ///  It searches using the specified KeyNumber and passed in object reference
        /// </summary>
        /// <param name="keyNumber">The key number to use in the lookup</param>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        public new bool Exists(ref MsgwksV2 commonObject, short keyNumber = 0)
        {
            // This makes the same lookup as Get, so it also replaces or clears commonObject as a
            // side effect.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the common object from disk, based on the specified
        ///  KeyNumber and values set in the passed in object reference
        /// </summary>
        /// <param name="keyNumber">The key number to use in the lookup</param>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        public new bool Get(ref MsgwksV2 commonObject, short keyNumber = 0)
        {
            // Any status other than NoError, including real errors, returns false here. The status
            // itself stays in _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Gets the common object from disk, based on the specified 
        ///  KeyNumber and values set in the passed in object reference.
        /// </summary>
        /// <param name="keyNumber">The key number to use in the lookup</param>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        public new BtrStatus GetEqual(ref MsgwksV2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the common object from disk, based on the specified 
        ///  KeyNumber and values set in the passed in object reference
        /// </summary>
        /// <param name="keyNumber">The key number to use in the lookup</param>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        public new BtrStatus GetFirst(ref MsgwksV2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the common object from disk, based on the specified 
        ///  KeyNumber and values set in the passed in object reference
        /// </summary>
        /// <param name="keyNumber">The key number to use in the lookup</param>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        public new BtrStatus GetGreater(ref MsgwksV2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the common object from disk, based on the specified 
        ///  KeyNumber and values set in the passed in object reference
        /// </summary>
        /// <param name="keyNumber">The key number to use in the lookup</param>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        public new BtrStatus GetGreaterOrEqual(ref MsgwksV2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the common object from disk, based on the specified 
        ///  KeyNumber and values set in the passed in object reference
        /// </summary>
        /// <param name="keyNumber">The key number to use in the lookup</param>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        public new BtrStatus GetLast(ref MsgwksV2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the common object from disk, based on the specified 
        ///  KeyNumber and values set in the passed in object reference
        /// </summary>
        /// <param name="keyNumber">The key number to use in the lookup</param>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        public new BtrStatus GetLess(ref MsgwksV2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the common object from disk, based on the specified 
        ///  KeyNumber and values set in the passed in object reference
        /// </summary>
        /// <param name="keyNumber">The key number to use in the lookup</param>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        public new BtrStatus GetLessOrEqual(ref MsgwksV2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the Generic Object List.
        /// </summary>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <param name="keyNumber">The key number to use in the lookup</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber</exception>
        /// <exception cref="System.ArgumentNullException">commonObject</exception>
        /// <exception cref="System.ArgumentException">Invalid keyNumber parameter specified.</exception>
        public new List<MsgwksV2> GetList(MsgwksV2 commonObject, short keyNumber)
        {
            // -1 is allowed and means a full scan with the parameterless GetFirst and GetNext. In
            // that case commonObject is never read and may be null.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");
            List<MsgwksV2> tDataList = new List<MsgwksV2>();

            bool tContinue = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // For keyed scans the search object supplies the start position and the comparison
                // values, so it is required.
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records arrive in key order, from GetGreaterOrEqual and then GetNext on the same
            // key. The first record whose key fields differ from the search values therefore ends
            // the run.
            while (_btrStatus == BtrStatus.NoError)
            {
                // Setting tContinue to false does not stop the loop at once. The GetNext at the
                // bottom still makes one more read, and the loop ends here on the next pass, so
                // the final _btrStatus belongs to that extra read.
                if (!tContinue) break;

                // recordObject only supplies the key fields for comparison. The list items are
                // built separately by GetRecordData.
                using (MsgwksV2 recordObject = new MsgwksV2())
                {
                    recordObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        // In a full scan every record is added, with no comparison.
                        case -1:
                            {
                                tDataList.Add(GetRecordData());
                                break;
                            }
                        case 0:
                            {
                                // Comparisons ignore surrounding spaces and letter case, so a
                                // padded stored value matches an unpadded search value.
                                if (recordObject.WKSConnectType.Trim().ToUpper() ==
                                    commonObject.WKSConnectType.Trim().ToUpper())
                                {
                                    // A blank WorkstationID in the search object widens the match
                                    // to every workstation with the same connect type. With a
                                    // non-blank value, the first differing WorkstationID ends the
                                    // scan. This break leaves only the switch, so the Add below is
                                    // skipped.
                                    if (recordObject.WorkstationID.Trim().ToUpper() !=
                                        commonObject.WorkstationID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.WorkstationID.Trim()))
                                    {
                                        tContinue = false;
                                        break;
                                    }

                                    tDataList.Add(GetRecordData());
                                }
                                else
                                {
                                    tContinue = false;
                                }
                                break;
                            }
                        case 1:
                            {
                                if (recordObject.IPAddress.Trim().ToUpper() == commonObject.IPAddress.Trim().ToUpper())
                                {
                                    tDataList.Add(GetRecordData());
                                }
                                else
                                {
                                    tContinue = false;
                                }
                                break;
                            }
                        case 2:
                            {
                                if (recordObject.UnitIDRef.Trim().ToUpper() == commonObject.UnitIDRef.Trim().ToUpper())
                                {
                                    tDataList.Add(GetRecordData());
                                }
                                else
                                {
                                    tContinue = false;
                                }
                                break;
                            }
                        case 3:
                            {
                                if (recordObject.ModifiedDate.Trim().ToUpper() ==
                                    commonObject.ModifiedDate.Trim().ToUpper())
                                {
                                    // This follows the same rule as key 0. A blank ModifiedTime
                                    // returns every record on that ModifiedDate, while a non-blank
                                    // time ends the scan at the first different time.
                                    if (recordObject.ModifiedTime.Trim().ToUpper() !=
                                        commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                    {
                                        tContinue = false;
                                        break;
                                    }

                                    tDataList.Add(GetRecordData());
                                }
                                else
                                {
                                    tContinue = false;
                                }
                                break;
                            }
                        case 4:
                            {
                                if (recordObject.IPv6Address.Trim().ToUpper() == commonObject.IPv6Address.Trim().ToUpper())
                                {
                                    tDataList.Add(GetRecordData());
                                }
                                else
                                {
                                    tContinue = false;
                                }
                                break;
                            }
                        // A key number above 4 is rejected only once a record has been read. If
                        // the first positioning finds nothing, the method returns an empty list
                        // without throwing.
                        default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                            keyNumber.ToString() + "]");
                            }
                    }
                }

                // A full scan must keep using the parameterless GetNext to follow the path
                // GetFirst started. A keyed scan must pass the same key, so the read order matches
                // the fields compared in the switch.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return tDataList;
        }

        /// <summary>
        /// Gets the common object from disk, based on the specified 
        ///  KeyNumber and values set in the passed in object reference. 
        /// </summary>
        /// <param name="keyNumber">The key number to use in the lookup</param>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        public new BtrStatus GetNext(ref MsgwksV2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the common object from disk, based on the specified 
        ///  KeyNumber and values set in the passed in object reference
        /// </summary>
        /// <param name="keyNumber">The key number to use in the lookup</param>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        public new BtrStatus GetPrevious(ref MsgwksV2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the common object from the bookmark.  The bookmark will
        ///  point to the last commonObject that was found by this structure's
        ///  GetData() function.  
        /// </summary>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        /// <remarks>Bookmarking is an expensive operation.  It is recommended that you 
        /// use it sparingly.
        /// 
        /// Never Bookmark then goto the bookmark in tight loops.  It is 
        /// recommended you use the GetFirst/GetNext pattern instead.
        /// 
        /// To be most effective use bookmarking to store your spot before you
        /// do some update/delete commands.  Slip back to the bookmark after the commands.
        /// 
        /// Also, keep in mind, if you open this structyure as 
        ///  read only, or bookmarking is turned off while in read/write
        ///  mode, this will fail because no book mark has been recorded.
        /// </remarks>
        public new BtrStatus GoToBookMark(ref MsgwksV2 commonObject)
        {
            // With no recorded bookmark, no read is made and commonObject is left as it was. The
            // fixed GotoBookMarkedRecordFailed status is returned instead.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the caller's object, as the other get methods
                    // do.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.GotoBookMarkedRecordFailed;
            return _btrStatus;

        }

        /// <summary>
        /// Gets the common object from disk, based on the specified 
        ///  KeyNumber and values set in the passed in object reference
        /// </summary>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        public new BtrStatus StepFirst(ref MsgwksV2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the common object from disk, based on the specified 
        ///  KeyNumber and values set in the passed in object reference
        /// </summary>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        public new BtrStatus StepLast(ref MsgwksV2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the common object from disk, based on the specified 
        ///  KeyNumber and values set in the passed in object reference. 
        /// </summary>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        public new BtrStatus StepNext(ref MsgwksV2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the common object from disk, based on the specified 
        ///  KeyNumber and values set in the passed in object reference. 
        /// </summary>
        /// <param name="commonObject">The common object containing the key to look-up</param>
        /// <returns></returns>
        public new BtrStatus StepPrevious(ref MsgwksV2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion
        #region Private utility functions

        /// <summary>
        /// Gets the Common Object data of the current record
        /// </summary>
        /// <returns></returns>
        private MsgwksV2 GetRecordData()
        {
            MsgwksV2 tRecordData = new MsgwksV2();
            tRecordData.tRecBuffer = _datFile.Record.ValueRaw;

            return tRecordData;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MsgwksV2 commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded into the file record before the call, so the key-based
            // reads start from the caller's key values. Step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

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

            // On success the record that was read replaces the caller's buffer. On any other
            // status the caller's object is cleared, so search values do not survive a miss.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw; ;
            }
            else
            {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        #endregion

        #region Members - Primary Write Database functions
        /// <summary>
        /// Deletes a record from the specified location in the file
        ///  using the passed in key and number to locate the record, and then
        ///  performs some verification on the located record.
        /// 
        /// No data returned
        /// </summary>
        /// <returns>True for success</returns>
        public new bool Delete(MsgwksV2 commonObject, short keyNumber = 0)
        {
            // DeleteLast is reached only after Exists has found a record for the given key. Exists
            // also overwrites commonObject with the stored record, or clears it when nothing
            // matches.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.NoError ? true : false;
            }

            return false;
        }

        /// <summary>
        /// Inserts the passed in common object into the DAT File using the buffer
        ///  attribute of the object.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public new BtrStatus Insert(ref MsgwksV2 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            // The buffer is copied back only on success, so the caller sees the record as the file
            // layer holds it after the write. On failure the caller's object keeps its own values.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates the common record in the DAT file if it exists,
        ///  otherwise inserts it.
        /// </summary>
        /// <returns>True for success</returns>
        public new bool InsertOrUpdate(MsgwksV2 commonObject, short keyNumber = 0)
        {
            // The copy must be taken before Exists, because Exists writes the stored record into
            // commonObject on a hit and clears it on a miss. The write then uses the caller's
            // original values held in tPassedObject.
            MsgwksV2 tPassedObject = new MsgwksV2();
            tPassedObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update runs straight after the lookup that found the record, with no other read
                // in between.
                return (Update(ref tPassedObject) == BtrStatus.NoError ? true : false);
            }
            else
            {
                return (Insert(ref tPassedObject) == BtrStatus.NoError ? true : false);
            }
        }

        #endregion

        #region Members - Specialized Write Database functions
        /// <summary>
        /// This function is used in the object broker to insert or 
        /// update and the current locking code marks 7 as INSERT and 
        /// 11 as UPDATE and -1 as none. 
        /// </summary>
        /// <param name="commonObject">The common object to use, by reference, this object will be the returned object in the lock call.</param>
        /// <param name="keyNumber">The key number to use in the lookup</param>
        /// <returns></returns>
        public new BtrStatus SaveAndLockMulti(MsgwksV2 commonObject, short keyNumber = 0)
        {
            // The two SaveAndLock methods differ only in the lock type passed to Save. Save
            // decides between update and insert.
            return Save(commonObject,
                        keyNumber,
                        BtrOpCode.MultipleNoWaitLock);
        }

        /// <summary>
        /// This function is used in the object broker to insert or 
        /// update and the current locking code marks 7 as INSERT and 
        /// 11 as UPDATE and -1 as none. 
        /// </summary>
        /// <param name="commonObject">The common object to use, by reference, this object will be the returned object in the lock call.</param>
        /// <param name="keyNumber">The key number to use in the lookup</param>
        /// <returns></returns>
        public new BtrStatus SaveAndLockSingle(MsgwksV2 commonObject, short keyNumber = 0)
        {
            return Save(commonObject,
                        keyNumber,
                        BtrOpCode.SingleNoWaitLock);
        }

        /// <summary>
        /// Updates the passed in common object on disk.
        /// </summary>
        /// <param name="commonObject">The common object to use, by reference, this object will be the returned object in the lock call.</param>
        /// <returns>BtrStatus</returns>
        public new BtrStatus Update(ref MsgwksV2 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            // As with Insert, the caller's buffer is replaced only when the update succeeds.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion

        #region Save, Locking
        /// <summary>
        /// Saves the specified data record
        /// </summary>
        /// <param name="commonObject">The common object to use, by reference, this object will be the returned object in the lock call.</param>
        /// <param name="keyNumber">The key number to use in the lookup</param>
        /// <param name="lockType">locking type</param>
        /// <returns>BtrStatus</returns>
        private BtrStatus Save(MsgwksV2 commonObject,
                                     short keyNumber = 0,
                                     BtrOpCode lockType = BtrOpCode.nop)
        {
            // Only no lock, a single no-wait lock or a multiple no-wait lock is accepted. Anything
            // else throws before the record buffer is touched.
            if (lockType != BtrOpCode.nop
                && lockType != BtrOpCode.SingleNoWaitLock
                && lockType != BtrOpCode.MultipleNoWaitLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Whether this updates or inserts depends on the status left by whatever call ran on
            // this instance before Save. No lookup is made here. Callers must run one first, such
            // as Exists or GetEqual, so that NoError means the record is present and positioned.
            // Any earlier failure, of any kind, sends the record to InsertRecord.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locking is applied only after a successful insert. The lock call overwrites
                    // _btrStatus, so on this path Save returns the lock result. A
                    // RecordLockedException from the lock methods passes out of Save.
                    if (lockType == BtrOpCode.SingleNoWaitLock)
                    {
                        LockSingleRecord(ref commonObject,
                                         keyNumber);
                    }
                    else if (lockType == BtrOpCode.MultipleNoWaitLock)
                    {
                        LockMultiRecord(ref commonObject,
                                        keyNumber);
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks all records, from the specified location in the
        /// file until some condition is met. 
        /// 
        /// Success is determined based on the results of the operation
        /// 
        /// Returns commonObject with the locked records
        /// </summary>

        public new bool LockMultiRecord(ref MsgwksV2 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, so after a failed lock commonObject
            // holds whatever the file record now contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record in use elsewhere is raised as a RecordLockedException rather than returned
            // as false. False is left for other failing statuses.
            if (RecordWasLocked)
            {
                //throw an exception;
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }
        /// <summary>
        /// Locks a single record, from the specified location in the
        /// file 
        /// 
        /// Success is determined based on the results of the operation
        /// 
        /// Returns commonObject with the locked record
        /// </summary>

        public new bool LockSingleRecord(ref MsgwksV2 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // As in LockMultiRecord, the buffer is copied back before the status is checked.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                //throw an exception;
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion


    }
}
