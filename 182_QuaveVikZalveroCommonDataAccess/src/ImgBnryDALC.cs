/*
 * Provides typed access to ImgBnry records in a single Btrieve-style DAT file, built on the shared
 * file handle and status field of _BaseDALC. Every operation copies the caller's record buffer
 * into _datFile.Record, runs a positioning, read, write or lock call, then copies the resulting
 * buffer back or clears the object. Each call stores its outcome in _btrStatus, and the next call
 * may read it: Save decides between update and insert from it. GetList walks the file from a start
 * position and gathers matching records into separate ImgBnry instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class ImgBnryDALC : _BaseDALC
	{
        #region Constructors

	    /// <summary>
	    /// Opens nothing, so OpenFile must be called before any record method touches the file.
	    /// </summary>
	    public ImgBnryDALC()
	    {
	    }

        /// <summary>
        /// Opens the DAT file at once and turns any failed open into an exception, so a constructed
        /// instance always has the file open.
        /// </summary>
        public ImgBnryDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			//open the file
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
				{
					break;
				}
				// A missing file gets its own exception type with the file name attached, so
				// callers can tell it apart from other open failures.
				case BtrStatus.FileNotFound:
				{
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
				}
				default:
				{
					throw new IOException(string.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus));
				}
			}
		}

        #endregion

        #region Methods

        /// <summary>
        /// Passes the caller's options to the base OpenFile overload together with a fixed set of
        /// integer arguments specific to this record layout, and keeps the status for later calls.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                56, 64,
                68, -1,
                75, 83, 87, -1);
            return _btrStatus;
        }

        #endregion

        #region Btrieve Methods

        /// <summary>
        /// Equivalent to Get: it performs a real GetEqual, so on success commonObject is
        /// overwritten with the stored record and the file is positioned on it, and on failure the
        /// object is cleared.
        /// </summary>
        public bool Exists(ref ImgBnry commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

        /// <summary>
        /// Collapses any non-success status, including errors other than not-found, into false.
        /// </summary>
        public bool Get(ref ImgBnry commonObject, short keyNumber = 0)
		{
			BtrStatus status = GetEqual(ref commonObject, keyNumber);
			return (status == BtrStatus.NoError);
		}

        public BtrStatus GetEqual(ref ImgBnry commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref ImgBnry commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

        public BtrStatus GetGreater(ref ImgBnry commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

        public BtrStatus GetGreaterOrEqual(ref ImgBnry commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

        public BtrStatus GetLast(ref ImgBnry commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

        public BtrStatus GetLess(ref ImgBnry commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

        public BtrStatus GetLessOrEqual(ref ImgBnry commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

        /// <summary>
        /// Returns all records when keyNumber is -1; otherwise walks forward from the first key
        /// value greater than or equal to commonObject's and keeps records while their key fields
        /// match the filter. Values below -1 throw; if no first record is found, an empty list is
        /// returned.
        /// </summary>
        public List<ImgBnry> GetList(ImgBnry commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			var result = new List<ImgBnry>();
		    var isFound = true;

            //get the first row
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The filter object's buffer provides the key value from which GetGreaterOrEqual
                // starts.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

			// The loop ends on the first non-success status or on the first record that fails the
			// filter, which relies on the key order grouping matching records together.
			while (_btrStatus == BtrStatus.NoError && isFound)
			{
                // tmp only reads the current buffer for comparison; the list gets a separate
                // object from GetRecordData.
                using (var tmp = new ImgBnry())
                {
                    tmp.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            //get all records
                            result.Add(GetRecordData());
                            break;

                                                case 0:
                        // Comparisons trim both sides and ignore case, so an ID of "ab " matches
                        // "AB".
                        if (tmp.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
                        {
                            // A blank ImageType or Seq in the filter acts as a wildcard. Example:
                            // a filter with ID "A1" and a blank ImageType collects records with ID
                            // "A1" of every image type, and stops at the first record whose ID
                            // differs.
                            if (tmp.ImageType.Trim().ToUpper() != commonObject.ImageType.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.ImageType.Trim())))
                            {
                                 isFound = false;
                                 // This break leaves only the switch; with isFound false, the
                                 // while loop then ends after the GetNext call below.
                                 break;
                            }

                            if (tmp.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.Seq.Trim())))
                            {
                                 isFound = false;
                                 break;
                            }

                             result.Add(GetRecordData());
                             break;
                        }
                        isFound = false;
                        break;
                    
                                 
                    // Key 1 matches on ModifiedDate, with ModifiedTime narrowing the match only
                    // when the filter's time is not blank.
                    case 1:
                        if (tmp.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                        {
                            if (tmp.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                            {
                                isFound = false;
                                break;
                            }

                            result.Add(GetRecordData());
                            break;
                        }
                        isFound = false;
                        break;
                 
                        // An unsupported key number only throws once a first record has been read,
                        // so an empty file returns an empty list for any key.
                        default:
                            throw new ArgumentException(string.Format("Invalid keyNumber parameter specified.  Key[{0}]", keyNumber));
                    }              
                }

				//Move next
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

			}

			return result;
		}

        public BtrStatus GetNext(ref ImgBnry commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

        public BtrStatus GetPrevious(ref ImgBnry commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

        /// <summary>
        /// Re-reads the record at the bookmark held by the base file, using the key stored with it.
        /// When no bookmark is set, commonObject is left untouched and NotPositioned is returned.
        /// </summary>
        public BtrStatus GoToBookMark(ref ImgBnry commonObject)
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
			_btrStatus = BtrStatus.NotPositioned;
			return _btrStatus;
		}

        /// <summary>
        /// The Step methods take no key and pass the default 0, which none of the step calls use.
        /// </summary>
        public BtrStatus StepFirst(ref ImgBnry commonObject)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

        public BtrStatus StepLast(ref ImgBnry commonObject)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

        public BtrStatus StepNext(ref ImgBnry commonObject)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

        public BtrStatus StepPrevious(ref ImgBnry commonObject)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}



        /// <summary>
        /// Builds a new ImgBnry from the current buffer so each list entry keeps its own data.
        /// </summary>
        private ImgBnry GetRecordData() 
        {
            ImgBnry tmp = new ImgBnry();
            tmp.tRecBuffer = _datFile.Record.ValueRaw;
            return tmp;
        }
        

        /// <summary>
        /// Shared path for all single-record reads: commonObject supplies the key value, and after
        /// the call it holds either the found record or a cleared record, so callers never see
        /// stale data after a failure.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ImgBnry commonObject, short keyNumber = 0)
        {
            
            //set the record in the client fiel
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            //run the operation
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
            
            //get the returned buffer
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

		#endregion

		#region Btrieve Convenience Methods

        /// <summary>
        /// Locates the record by keyNumber first, so DeleteLast acts on the record just found; if
        /// the lookup fails, nothing is deleted and false is returned.
        /// </summary>
        public bool Delete(ImgBnry commonObject, short keyNumber = 0)
		{
            if (Exists(ref commonObject, keyNumber))
			{
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.NoError);
			}
			return false;
		}

        /// <summary>
        /// On failure commonObject keeps the buffer it came in with.
        /// </summary>
        public BtrStatus Insert(ref ImgBnry commonObject)
		{
			//set the record in the data file
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//insert the record
			_btrStatus = _datFile.InsertRecord();

			//get the inserted record back into the collection
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

        /// <summary>
        /// Exists overwrites or clears commonObject, so a copy of the caller's data is taken first
        /// and the copy is what gets written. The update relies on the position left by Exists.
        /// </summary>
        public bool InsertOrUpdate(ImgBnry commonObject, short keyNumber = 0)
		{
			//preserve the passed in record
            ImgBnry save = new ImgBnry();
			// Assigning the buffer to save is what preserves the input before the lookup changes
			// commonObject.
			save.tRecBuffer = commonObject.tRecBuffer;

			//if the record already exists, then update it otherwise insert it
            if (Exists(ref commonObject, keyNumber))
			{
				//update
                return (Update(ref save) == BtrStatus.NoError);
			}
            //insert
            return (Insert(ref save) == BtrStatus.NoError);
		}

        /// <summary>
        /// Saves the record and, only when it is newly inserted, applies a multi-record lock to it.
        /// </summary>
        public BtrStatus SaveAndLockMulti(ImgBnry commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectMultiWithLock);
        }

        public BtrStatus SaveAndLockSingle(ImgBnry commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectSingleWithLock);
        }
		
        /// <summary>
        /// Writes to the record the file is currently positioned on, so a successful read or Exists
        /// must come before it.
        /// </summary>
        public BtrStatus Update(ref ImgBnry commonObject)
		{
			//set the record in the data file
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//update the record
			_btrStatus = _datFile.UpdateRecord();

			//get the updated record back into the collection
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

        /// <summary>
        /// Precondition: the outcome of the previous call on this instance selects the action.
        /// After a successful read, the current record is updated; after any failure, such as a
        /// not-found lookup, a new record is inserted.
        /// </summary>
        private BtrStatus Save(ImgBnry commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotSet)
        {
            // Only NotSet and the two GetDirect lock codes are accepted; NotSet saves without
            // locking.
            if (lockType != BtrOpCode.NotSet && lockType != BtrOpCode.GetDirectSingleWithLock && lockType != BtrOpCode.GetDirectMultiWithLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            //set the record in the data file
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //update existing record
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                //insert new record
                _btrStatus = _datFile.InsertRecord();

                //lock record after insert
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locking follows only a successful insert. An update never locks here, and if
                    // locking throws, the insert has already been written.
                    switch (lockType)
                    {
                        case BtrOpCode.GetDirectSingleWithLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetDirectMultiWithLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied back even when the lock fails. A lock refused because the record or
        /// file is in use, as reported by RecordWasLocked, raises RecordLockedException, and any
        /// other failure returns false.
        /// </summary>
        public bool LockMultiRecord(ref ImgBnry commonObject, short keyNumber)
        {
            //set the record in the client fiel
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //Call the locking method.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);


            //get the returned buffer
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Works like LockMultiRecord but asks the file for a single-record lock; failures are
        /// reported the same way.
        /// </summary>
        public bool LockSingleRecord(ref ImgBnry commonObject, short keyNumber)
        {
            //set the record in the client fiel
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //Call the locking method.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            //get the returned buffer
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion
    }
	
}
