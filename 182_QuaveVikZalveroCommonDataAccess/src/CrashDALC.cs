/*
 * Gives typed access to a keyed record file of Crash records: it opens the file, reads records by
 * key or by stored position, lists records that match a filter, and inserts, updates, deletes and
 * locks them. Each operation moves data the same way. The Crash object's record buffer is copied
 * into the file's shared record, the file call runs, and the record is copied back into the object
 * (or the object is cleared when a read fails). The status of the latest call is kept in
 * _btrStatus, and Save reads it to choose between update and insert, so the order of calls
 * matters. Delete and InsertOrUpdate run a lookup just before they write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Declares no fields of its own; the open file (_datFile) and the last status (_btrStatus)
    /// come from _BaseDALC, and each public method wraps one or a few file calls for the Crash
    /// record layout.
    /// </summary>
    public class CrashDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file; OpenFile can be called on the instance afterwards to open one.
        /// </summary>
        public CrashDALC()
        {

        }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception, so construction
        /// succeeds only when OpenFile reported NoError.
        /// </summary>
        public CrashDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFoundError becomes a FileNotFoundException carrying the path; any other
            // status except NoError becomes an IOException whose message includes the status name.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;

                case BtrStatus.FileNotFoundError:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Passes the fixed numeric arguments to the base OpenFile unchanged. The result is stored
        /// in _btrStatus as well as returned, so a Save with no read in between sees the open
        /// status; right after a successful open that is NoError, which sends Save down its update
        /// path.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 75, 83, 87, -1, 94, 102, 106, -1);
            
			return _btrStatus;
        }

        /// <summary>
        /// Same as Get. A hit loads the stored record into commonObject and a miss clears it, so a
        /// caller who needs its own field values kept must pass a copy.
        /// </summary>
        public bool Exists(ref Crash commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Reduces GetEqual's status to a bool; any status other than NoError reads as false,
        /// including errors that have nothing to do with a missing key.
        /// </summary>
        public bool Get(ref Crash commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// The key values for keyNumber are taken from commonObject's current buffer, so those
        /// fields must be filled in before the call.
        /// </summary>
        public BtrStatus GetEqual(ref Crash commonObject, short keyNumber = 0)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Crash commonObject, short keyNumber = 0)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// For GetGreater, GetLess and their OrEqual forms, the comparison is made against the key
        /// fields already set in commonObject.
        /// </summary>
        public BtrStatus GetGreater(ref Crash commonObject, short keyNumber = 0)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Crash commonObject, short keyNumber = 0)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Crash commonObject, short keyNumber = 0)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Crash commonObject, short keyNumber = 0)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Crash commonObject, short keyNumber = 0)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Collects the run of records that match commonObject on keyNumber, or every record from
        /// GetFirst onward when keyNumber is -1. For other keys it seeks the first record greater
        /// than or equal to the filter's key. It then reads forward with GetNext on the same key
        /// and stops at the first record that fails the match. Comparisons ignore surrounding
        /// spaces and letter case. Values below -1 throw at once. Values above 13 throw only after
        /// a record has been read, so for those a failed seek returns an empty list.
        /// </summary>
        public List<Crash> GetList(Crash commonObject, short keyNumber)
        {
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			
			var resultList = new List<Crash>();
			// isMatch only turns false in keyed scans; the -1 scan ends when the file stops
			// returning NoError.
			var isMatch = true;
			
			if (keyNumber == -1)
			{
			    // commonObject is never read on this path, so it may be null here.
			    _btrStatus = _datFile.GetFirst();
            }
            else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				
			    // Loads the filter's buffer so the seek starts from the filter's key fields.
			    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
			    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
			
			// Runs while the last read succeeded. When the file reports an end or an error, the
			// loop stops and returns the list built so far, leaving that status in _btrStatus.
			while (_btrStatus == BtrStatus.NoError && isMatch)
			{
			    // tempObject only exposes the current record's fields for the comparisons below
			    // and is disposed on each pass; GetRecordData builds the Crash that is actually
			    // added.
			    using (var tempObject = new Crash())
			    {
			        tempObject.tRecBuffer = _datFile.Record.ValueRaw;
			
			        #region Match Criteria
			
			        // Each key has leading fields that must equal the filter's. Its trailing
			        // fields are compared only when the filter's value is not blank after
			        // trimming. Any mismatch sets isMatch to false and ends the whole scan rather
			        // than skipping one record.
			        switch (keyNumber)
			        {
			            case -1: //Get All
			            {
			                resultList.Add(GetRecordData());
			                break;
			            }
			
			            case 0:
			            {
			                if (tempObject.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
			                {
			                    resultList.Add(GetRecordData());
			                }
			                else
			                {
			                    isMatch = false;
			                }
			                break;
			            }
			
			            // Example: filter CrashDate "D1" with a blank CrashTime returns every D1
			            // record in the run. With CrashTime "T1", the scan stops at the first D1
			            // record whose time is not T1 and returns only the records read before it.
			            case 1:
			            {
			                if (tempObject.CrashDate.Trim().ToUpper() == commonObject.CrashDate.Trim().ToUpper())
			                {
			                    if (tempObject.CrashTime.Trim().ToUpper() != commonObject.CrashTime.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.CrashTime.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    resultList.Add(GetRecordData());
			                }
			                else
			                {
			                    isMatch = false;
			                }
			                break;
			            }
			
			            // Troop must match; Barracks, then CrashDate, then CrashTime narrow the
			            // run, each only when the filter gives a value for it.
			            case 2:
			            {
			                if (tempObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
			                {
			                    if (tempObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    if (tempObject.CrashDate.Trim().ToUpper() != commonObject.CrashDate.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.CrashDate.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    if (tempObject.CrashTime.Trim().ToUpper() != commonObject.CrashTime.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.CrashTime.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    resultList.Add(GetRecordData());
			                }
			                else
			                {
			                    isMatch = false;
			                }
			                break;
			            }
			
			            // Same date-then-optional-time test as key 1, applied to the reported date
			            // and time.
			            case 3:
			            {
			                if (tempObject.ReportedDate.Trim().ToUpper() == commonObject.ReportedDate.Trim().ToUpper())
			                {
			                    if (tempObject.ReportedTime.Trim().ToUpper() != commonObject.ReportedTime.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.ReportedTime.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    resultList.Add(GetRecordData());
			                }
			                else
			                {
			                    isMatch = false;
			                }
			                break;
			            }
			
			            // Same Troop, optional Barracks, date and time test as key 2, using the
			            // reported pair.
			            case 4:
			            {
			                if (tempObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
			                {
			                    if (tempObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    if (tempObject.ReportedDate.Trim().ToUpper() != commonObject.ReportedDate.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.ReportedDate.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    if (tempObject.ReportedTime.Trim().ToUpper() != commonObject.ReportedTime.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.ReportedTime.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    resultList.Add(GetRecordData());
			                }
			                else
			                {
			                    isMatch = false;
			                }
			                break;
			            }
			
			            // Date-then-optional-time test on the arrived pair.
			            case 5:
			            {
			                if (tempObject.ArrivedDate.Trim().ToUpper() == commonObject.ArrivedDate.Trim().ToUpper())
			                {
			                    if (tempObject.ArrivedTime.Trim().ToUpper() != commonObject.ArrivedTime.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.ArrivedTime.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    resultList.Add(GetRecordData());
			                }
			                else
			                {
			                    isMatch = false;
			                }
			                break;
			            }
			
			            // Troop test followed by optional Barracks and arrived date and time.
			            case 6:
			            {
			                if (tempObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
			                {
			                    if (tempObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    if (tempObject.ArrivedDate.Trim().ToUpper() != commonObject.ArrivedDate.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.ArrivedDate.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    if (tempObject.ArrivedTime.Trim().ToUpper() != commonObject.ArrivedTime.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.ArrivedTime.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    resultList.Add(GetRecordData());
			                }
			                else
			                {
			                    isMatch = false;
			                }
			                break;
			            }
			
			            // Date-then-optional-time test on the approval pair.
			            case 7:
			            {
			                if (tempObject.ApprovalDate.Trim().ToUpper() == commonObject.ApprovalDate.Trim().ToUpper())
			                {
			                    if (tempObject.ApprovalTime.Trim().ToUpper() != commonObject.ApprovalTime.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.ApprovalTime.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    resultList.Add(GetRecordData());
			                }
			                else
			                {
			                    isMatch = false;
			                }
			                break;
			            }
			
			            // Troop test followed by optional Barracks and approval date and time.
			            case 8:
			            {
			                if (tempObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
			                {
			                    if (tempObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    if (tempObject.ApprovalDate.Trim().ToUpper() != commonObject.ApprovalDate.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.ApprovalDate.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    if (tempObject.ApprovalTime.Trim().ToUpper() != commonObject.ApprovalTime.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.ApprovalTime.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    resultList.Add(GetRecordData());
			                }
			                else
			                {
			                    isMatch = false;
			                }
			                break;
			            }
			
			            // Date-then-optional-time test on the created pair.
			            case 9:
			            {
			                if (tempObject.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper())
			                {
			                    if (tempObject.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    resultList.Add(GetRecordData());
			                }
			                else
			                {
			                    isMatch = false;
			                }
			                break;
			            }
			
			            // Troop test followed by optional Barracks and created date and time.
			            case 10:
			            {
			                if (tempObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
			                {
			                    if (tempObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    if (tempObject.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.CreatedDate.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    if (tempObject.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    resultList.Add(GetRecordData());
			                }
			                else
			                {
			                    isMatch = false;
			                }
			                break;
			            }
			
			            // Date-then-optional-time test on the modified pair.
			            case 11:
			            {
			                if (tempObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
			                {
			                    if (tempObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    resultList.Add(GetRecordData());
			                }
			                else
			                {
			                    isMatch = false;
			                }
			                break;
			            }
			
			            // Troop test followed by optional Barracks and modified date and time.
			            case 12:
			            {
			                if (tempObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
			                {
			                    if (tempObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    if (tempObject.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    if (tempObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()
			                        && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
			                    {
			                        isMatch = false;
			                        break;
			                    }
			
			                    resultList.Add(GetRecordData());
			                }
			                else
			                {
			                    isMatch = false;
			                }
			                break;
			            }
			
			            // Single-field key like key 0; only StateCrashCaseID is compared.
			            case 13:
			            {
			                if (tempObject.StateCrashCaseID.Trim().ToUpper() == commonObject.StateCrashCaseID.Trim().ToUpper())
			                {
			                    resultList.Add(GetRecordData());
			                }
			                else
			                {
			                    isMatch = false;
			                }
			                break;
			            }
			
			            // Reached only after a successful read, which is why a key number above 13
			            // can come back as an empty list instead of this exception.
			            default:
			                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
			
			            #endregion
			
			        }
			
			        // The next read uses the same key as the first so the scan follows that key's
			        // order; the -1 scan pairs the keyless GetNext with its keyless GetFirst.
			        if (keyNumber == -1)
			        {
			            //Retrieve All
			            _btrStatus = _datFile.GetNext();
			        }
			        else
			        {
			            //Match on key
			            _btrStatus = _datFile.GetNext(keyNumber);
			        }

                }
			}

		    return resultList;
        }
        
        /// <summary>
        /// Moves on from the position left by the previous read on the file, following keyNumber's
        /// order.
        /// </summary>
        public BtrStatus GetNext(ref Crash commonObject, short keyNumber = 0)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetPrevious(ref Crash commonObject, short keyNumber = 0)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Reads the record at the stored Bookmark, using BookmarkKey as the key. With no bookmark
        /// set it reports InvalidRecordAddressError and leaves commonObject untouched, whereas a
        /// failed read clears it.
        /// </summary>
        public BtrStatus GoToBookMark(ref Crash commonObject)
        {
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
			
				if (_btrStatus == BtrStatus.NoError)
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
				_btrStatus = BtrStatus.InvalidRecordAddressError;
				return _btrStatus;
			}
        }
        
        /// <summary>
        /// The Step reads take no key, so no keyNumber is passed and the default is ignored.
        /// </summary>
        public BtrStatus StepFirst(ref Crash commonObject)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        
        public BtrStatus StepLast(ref Crash commonObject)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        
        public BtrStatus StepNext(ref Crash commonObject)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        
        public BtrStatus StepPrevious(ref Crash commonObject)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        
        /// <summary>
        /// Builds a fresh Crash from the file's current record for each entry added to the list.
        /// </summary>
        private Crash GetRecordData()
        {
			var tempCommonObject = new Crash();
			tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return tempCommonObject;
		}
        
        /// <summary>
        /// Central read path. The object's buffer goes into the file record first, so key-based
        /// operations find their key values there. On NoError the object receives the record read;
        /// on any other status it is cleared, so a failed read never leaves old data in the
        /// caller's object.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Crash commonObject, short keyNumber = 0)
        {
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
					
				case BtrOpCode.GetGreaterThanOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
					
				case BtrOpCode.GetLast:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
					
				case BtrOpCode.GetLess:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
					
				case BtrOpCode.GetLessThanOrEqual:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
					
				case BtrOpCode.GetNext:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
					
				case BtrOpCode.GetPrevious:
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
					
				// The Step cases call the file without keyNumber.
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
			
			if (_btrStatus == BtrStatus.NoError)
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
        /// Looks up the record on keyNumber using commonObject's key fields and deletes only if
        /// that lookup succeeded. The lookup writes the stored record into commonObject's buffer,
        /// or clears it on a miss. A missing record and a failed delete both return false.
        /// </summary>
        public bool Delete(Crash commonObject, short keyNumber = 0)
        {
			if (Exists(ref commonObject, keyNumber))
			{
				// Runs only after a successful lookup; its status replaces the lookup's in
				// _btrStatus.
				_btrStatus = DeleteLast();
				
				if (_btrStatus == BtrStatus.NoError)
				{
					return true;
				}

			    return false;
			}

			return false;
        }
        
        /// <summary>
        /// Writes commonObject as a new record. On success the object is refreshed from the file
        /// record after the insert; on failure it keeps its own values and the returned status says
        /// why.
        /// </summary>
        public BtrStatus Insert(ref Crash commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
			
			if (_btrStatus == BtrStatus.NoError)
			{
			    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			
			return _btrStatus;
        }
        
        public bool InsertOrUpdate(Crash commonObject, short keyNumber = 0)
        {
			// Exists runs on a copy, because it reads the stored record into the object it is
			// given, or clears it on a miss, and would wipe the caller's new values.
			// The write then uses commonObject, and Update relies on the lookup having just
			// positioned on the existing record.
			var tempObject = new Crash {tRecBuffer = commonObject.tRecBuffer};

			return Exists(ref tempObject, keyNumber) ? (Update(ref commonObject) == BtrStatus.NoError) : (Insert(ref commonObject) == BtrStatus.NoError);
        }
        
		/// <summary>
		/// Save with a GetDirectMulti lock request; the lock is taken only when Save ends up
		/// inserting.
		/// </summary>
		public BtrStatus SaveAndLockMulti(Crash commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetDirectMulti);
		}
		
		/// <summary>
		/// Save with a GetDirectSingle lock request, under the same insert-only rule.
		/// </summary>
		public BtrStatus SaveAndLockSingle(Crash commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetDirectSingle);
		}
		
        /// <summary>
        /// Does no lookup itself, so which stored record is rewritten depends on the file's current
        /// position. commonObject is refreshed only on success.
        /// </summary>
        public BtrStatus Update(ref Crash commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
			
			if (_btrStatus == BtrStatus.NoError)
			{
			    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			
			return _btrStatus;
        }
        
		/// <summary>
		/// Chooses update or insert from the status left by the previous call, not from a lookup of
		/// its own: NoError means update and anything else means insert. Example: after GetEqual
		/// returns NoError, Save updates; after a miss it inserts and, if that works, locks the new
		/// record as lockType asks. Undefined takes no lock, and the update path never locks.
		/// </summary>
		private BtrStatus Save(Crash commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
		{
			// Only Undefined and the two GetDirect lock codes are accepted; any other opcode
			// throws before the file is touched.
			if ( ((int)lockType != (int)BtrOpCode.Undefined)
				 && ((int)lockType != (int)BtrOpCode.GetDirectSingle)
				 && ((int)lockType != (int)BtrOpCode.GetDirectMulti)
				 )
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			if (_btrStatus == BtrStatus.NoError)
			{
			    _btrStatus = _datFile.UpdateRecord();
			}
			else
			{
			    _btrStatus = _datFile.InsertRecord();
			
			    if (_btrStatus == BtrStatus.NoError)
			    {
					switch (lockType)
					{
						case BtrOpCode.GetDirectSingle:
							// The lock methods reassign _btrStatus, so after a lock Save returns
							// the lock's status, not the insert's. They can also throw
							// RecordLockedException out of Save.
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						
						case BtrOpCode.GetDirectMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
			    }
			}

		    return _btrStatus;
		}
		
        /// <summary>
        /// Reads and locks the record matching commonObject's key on keyNumber. Unlike the get
        /// methods, it copies the buffer back whatever the status, so after a failure commonObject
        /// holds whatever the file record then contains.
        /// </summary>
        public bool LockMultiRecord(ref Crash commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			
			// A lock conflict reported by RecordWasLocked is thrown as RecordLockedException;
			// other failures just return false.
			if (RecordWasLocked)
			{
		        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
	        }
			
			return (_btrStatus == BtrStatus.NoError);
        }
        
        /// <summary>
        /// Same flow as LockMultiRecord but with the file's single-record lock call, including the
        /// exception on a lock conflict.
        /// </summary>
        public bool LockSingleRecord(ref Crash commonObject, short keyNumber)
        {
		    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			
			if (RecordWasLocked)
			{
		        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
	        }
			
			return (_btrStatus == BtrStatus.NoError);
		}    }
}
