/*
 * Provides typed reads, navigation, locking and writes of Attachmt records over the inherited file
 * handle, moving each record's bytes between the object's tRecBuffer and the file's record buffer.
 * Every operation leaves its result in the inherited _btrStatus, and later calls read it: Save
 * picks update or insert from whatever status the previous call left, and Delete calls DeleteLast
 * right after a successful Exists read. Key and step reads share ExecuteBtrieveGetOperation, which
 * copies the object in, runs the file call, then copies the record back or clears the object.
 * GetList walks the whole file or one run of key 0 matches into a list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AttachmtDALC : QuaveVik.Zalvero.Common.DataAccess._BaseDALC

    {
		#region Constructors & Destructors
        public AttachmtDALC()
		{
		}
		
		/// <summary>
		/// Opens the file at once. An Ok status continues, FileNotFound becomes
		/// FileNotFoundException, and any other status becomes IOException carrying the status
		/// text. The parameterless constructor opens nothing, so OpenFile must run before any other
		/// member.
		/// </summary>
		public AttachmtDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
            {
                case BtrStatus.Ok:
					break;
                case BtrStatus.FileNotFound :
				    throw new FileNotFoundException("Could not find DAT file.",datFileName);
                default :
			        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
		}
		#endregion
		
		#region OpenFile
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")

        {
            // The status is stored as well as returned so the constructor's switch can read
            // _btrStatus.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 588, 596, 600, -1, 607, 615, 619, -1);
            return _btrStatus;
        }
		#endregion
		
		#region Read Methods
        /// <summary>
        /// Same as Get. On a miss commonObject is cleared, so the caller's search values are lost.
        /// </summary>
        public bool Exists(ref Attachmt commonObject, short keyNumber = 0)

        {
        	return Get(ref commonObject, keyNumber);
        }
        
        public bool Get(ref Attachmt commonObject, short keyNumber = 0)

        {
        	// Every non-Ok status, errors included, becomes false.
        	bool result = (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        	return result;
        }
		
        public BtrStatus GetEqual(ref Attachmt commonObject, short keyNumber = 0)

        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqualOrExact, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetFirst(ref Attachmt commonObject, short keyNumber = 0)

        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetGreater(ref Attachmt commonObject, short keyNumber = 0)

        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetGreaterOrEqual(ref Attachmt commonObject, short keyNumber = 0)

        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetLast(ref Attachmt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetLess(ref Attachmt commonObject, short keyNumber = 0)

        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetLessOrEqual(ref Attachmt commonObject, short keyNumber = 0)

        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
		
		/// <summary>
		/// keyNumber -1 lists every record in key 0 order from the first. 0 starts at the first
		/// record at or after commonObject's key and collects while AttachmentGUID matches. Below
		/// -1 throws ArgumentOutOfRangeException. Any other value throws ArgumentException only
		/// once a record is found, so keyNumber 2 on an empty file returns an empty list.
		/// </summary>
		public List<Attachmt> GetList(Attachmt commonObject, short keyNumber)
        {
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");
			
			List<Attachmt> resultValues = new List<Attachmt>();

            bool stillValid = true;
            if (keyNumber == -1)
            	_btrStatus = _datFile.GetFirst(0);
            else
            {
				// commonObject is needed only as a search value, so null is accepted with
				// keyNumber -1.
				if (commonObject == null) throw new ArgumentNullException("commonObject");
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok && stillValid)
            {
                // tempValues is used only to read the current record's GUID. Each list entry comes
                // from GetRecordData as its own Attachmt.
                using(Attachmt tempValues = new Attachmt())
                {
                tempValues.tRecBuffer = _datFile.Record.ValueRaw;
                if (keyNumber == -1)
                {
                	resultValues.Add(GetRecordData());
            	}
            	else if (keyNumber == 0)
                {
                	// GUIDs are compared ignoring case and surrounding spaces. The loop stops at
                	// the first differing record, so only the run of matches directly after the
                	// start position is returned.
                	if (tempValues.AttachmentGUID.Trim().ToUpper() == commonObject.AttachmentGUID.Trim().ToUpper())
                	{
                		resultValues.Add(GetRecordData());
                    }
                	else
                		stillValid = false;
            	}
                else
                    throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                }
				
                // Any non-Ok status, end of file included, ends the loop and stays in _btrStatus.
                if (keyNumber == -1) 
                	_btrStatus = _datFile.GetNext(0);
                else
                	_btrStatus = _datFile.GetNext(keyNumber);
                
            }
            return resultValues;
		}

        public BtrStatus GetNext(ref Attachmt commonObject, short keyNumber = 0)

        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetPrevious(ref Attachmt commonObject, short keyNumber = 0)

        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Without a bookmark, returns PositionBlockError and leaves commonObject and the file
        /// untouched. Otherwise it reads the bookmarked record through its stored key.
        /// </summary>
        public BtrStatus GoToBookMark(ref Attachmt commonObject)

        {
    		if(_datFile.BookmarkIsSet)
    		{
	            _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
    	    	if (_btrStatus == BtrStatus.Ok)
				    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
		        else
			        commonObject.tClearRec();
                return _btrStatus;
            }
			else
			{
				_btrStatus = BtrStatus.PositionBlockError;
				return _btrStatus;
			}
        }
        
        public BtrStatus StepFirst(ref Attachmt commonObject)

        {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        
        public BtrStatus StepLast(ref Attachmt commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        
        public BtrStatus StepNext(ref Attachmt commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        
        public BtrStatus StepPrevious(ref Attachmt commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
		
		/// <summary>
		/// Wraps the current record buffer in a new object, so list entries are separate instances.
		/// </summary>
		private Attachmt GetRecordData()
        {
        	Attachmt resultValues = new Attachmt();
            resultValues.tRecBuffer = _datFile.Record.ValueRaw;
            return resultValues;
        }
        
        /// <summary>
        /// The step operations ignore keyNumber. Every caller in this class passes one of the
        /// listed codes.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Attachmt commonObject, short keyNumber = 0)
        {
            // Copied in first because the equal, greater and less searches take their key value
            // from this buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            switch (operation)
            {
                case BtrOpCode.GetEqualOrExact : _btrStatus = _datFile.GetEqual(keyNumber); break;
                case BtrOpCode.GetFirst : _btrStatus = _datFile.GetFirst(keyNumber); break;
                case BtrOpCode.GetGreater : _btrStatus = _datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GetGreaterOrEqual : _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.GetLast : _btrStatus = _datFile.GetLast(keyNumber); break;
                case BtrOpCode.GetLess : _btrStatus = _datFile.GetLess(keyNumber); break;
                case BtrOpCode.GetLessOrEqual : _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.GetNext : _btrStatus = _datFile.GetNext(keyNumber); break;
                case BtrOpCode.GetPrevious : _btrStatus = _datFile.GetPrevious(keyNumber); break;

                case BtrOpCode.StepFirst : _btrStatus = _datFile.StepFirst(); break;
                case BtrOpCode.StepLast : _btrStatus = _datFile.StepLast(); break;
                case BtrOpCode.StepNext : _btrStatus = _datFile.StepNext(); break;
                case BtrOpCode.StepPrevious : _btrStatus = _datFile.StepPrevious(); break;
            }
            // On failure the object is cleared, so callers never keep values from an earlier
            // record.
            if (_btrStatus == BtrStatus.Ok)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();
            return _btrStatus;
        }
		#endregion
        
		#region Write Methods
		/// <summary>
		/// Exists rewrites the caller's object with the stored record, or clears it, before
		/// anything is deleted. A missing record returns false without a delete.
		/// </summary>
		public Boolean Delete(Attachmt commonObject, short keyNumber = 0)
		{
			bool result = false;
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Ok)
					result = true;
				else
					result = false;
			}
			return result;
		}

		public BtrStatus Insert(ref Attachmt commonObject)

		{
			// On success the object is refreshed from the buffer as it stands after the insert. On
			// failure it keeps its own values.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Ok)
			    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

		public Boolean InsertOrUpdate(Attachmt commonObject, short keyNumber = 0)
		{
			// The values to save are taken before Exists, which overwrites or clears commonObject.
			// The caller's object therefore ends up holding the old stored record, or cleared.
			Attachmt cleanRecord = new Attachmt();
			cleanRecord.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
				return (Update(ref cleanRecord) == BtrStatus.Ok);
			else
				return (Insert(ref cleanRecord) == BtrStatus.Ok);
		}
        
        public BtrStatus SaveAndLockMulti(Attachmt commonObject, short keyNumber = 0)
        {
			return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
		}
		
        public BtrStatus SaveAndLockSingle(Attachmt commonObject, short keyNumber = 0)
        {
			return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
		}
        
		public BtrStatus Update(ref Attachmt commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Ok)
			    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

        /// <summary>
        /// No lookup happens here. The choice rests on _btrStatus from the previous call, so a read
        /// of the same record should come just before. After Ok it updates without locking.
        /// Otherwise it inserts and then, on success, applies the requested lock. Example: GetEqual
        /// misses, then SaveAndLockSingle inserts and calls LockSingleRecord.
        /// </summary>
        private BtrStatus Save(Attachmt commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock)
        {
			// Only the three no-wait lock codes and NoLock are accepted.
			if (lockType != BtrOpCode.NoLock && lockType != BtrOpCode.SingleNoWaitLock && lockType != BtrOpCode.MultipleNoWaitLock)
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
        	if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Ok)
				{
					switch (lockType)
					{
						case BtrOpCode.SingleNoWaitLock :
							// The lock call overwrites _btrStatus, so Save returns the lock's
							// status and may throw RecordLockedException. The bool result is
							// ignored.
							LockSingleRecord(ref commonObject,keyNumber);
							break;
						case BtrOpCode.MultipleNoWaitLock :
							LockMultiRecord(ref commonObject,keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
        }
		
        /// <summary>
        /// Unlike the reads, the buffer is copied back even when the lock fails. If the base
        /// reports RecordWasLocked, RecordLockedException is thrown. Otherwise the result is
        /// whether the status is Ok.
        /// </summary>
        public bool LockMultiRecord(ref Attachmt commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Works like LockMultiRecord, but requests the single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref Attachmt commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return (_btrStatus == BtrStatus.Ok);
        }

		#endregion
    }
}
