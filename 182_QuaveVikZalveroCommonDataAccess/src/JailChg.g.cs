using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class JailChgDALC : _BaseDALC
	{

		#region Constructors

        public JailChgDALC()
        {
        }

		public JailChgDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName,accessMode,cacheTimeout,enableTimestamp,userId,systemId);
			// Raise error if needed.
			switch (_btrStatus)
			{
				case BtrStatus.Success:
					//// No error.
					break;
				case BtrStatus.FileNotFound:
					throw new System.IO.FileNotFoundException("Could not find DAT file.",datFileName);
				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			} 
		}
		#endregion

		#region OpenFile
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
		                          bool enableTimestamp=true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName,accessMode,cacheTimeout,enableTimestamp,userId,systemId,88,96,100,(short)-1,107,115,119,(short)-1);
			return _btrStatus;
		}
		#endregion


		#region Exists
		public bool Exists(ref JailChg commonObject, short keyNumber = 0)
		{
		    return Get(ref commonObject, keyNumber);
		}
		#endregion

		#region Get Equal

		public bool Get(ref JailChg commonObject, short keyNumber = 0)
		{
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}


		public BtrStatus GetEqual(ref JailChg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual,ref commonObject, keyNumber);
		}
		#endregion

		#region Get First/Last

		public BtrStatus GetFirst(ref JailChg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst,ref commonObject, keyNumber);
		}


		public BtrStatus GetLast(ref JailChg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast,ref commonObject, keyNumber);
		}
		#endregion

		#region Get Greater/Less

		public BtrStatus GetGreater(ref JailChg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater,ref commonObject, keyNumber);
		}


		public BtrStatus GetGreaterOrEqual(ref JailChg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual,ref commonObject, keyNumber);
		}


		public BtrStatus GetLess(ref JailChg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess,ref commonObject, keyNumber);
		}


		public BtrStatus GetLessOrEqual(ref JailChg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual,ref commonObject, keyNumber);
		}
		#endregion

		public List<JailChg> GetList(JailChg commonObject, short keyNumber)
		{
			//// Determine key number.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			//// Prepare list.
			List<JailChg> ret = new List<JailChg>(); //// create the list
			Boolean goodRec = true;

			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				//// Retrieve all records in this key number, starting with 'commonObject' values if specified.
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			while (_btrStatus == BtrStatus.Success && goodRec)
			{
				using (JailChg tComObj = new JailChg())
				{
					tComObj.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
                        case -1:
                            ret.Add(GetRecordData());
                            break;
                        case 0:
                            if (tComObj.PostDate.Trim().ToUpper() == commonObject.PostDate.Trim().ToUpper())
                            {
                                if (tComObj.ChargeCode.Trim().ToUpper() != commonObject.ChargeCode.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ChargeCode.Trim()))
                                {
                                    goodRec = false;
                                    break;
                                }
                                if (tComObj.JailNum.Trim().ToUpper() != commonObject.JailNum.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.JailNum.Trim()))
                                {
                                    goodRec = false;
                                    break;
                                }
                                ret.Add(GetRecordData());
                                break;
                          
					        }
                            else
                            {
                                goodRec = false;
                            }
                            break;
                        case 1:
                            if (tComObj.InvoiceNumber.Trim().ToUpper() == commonObject.InvoiceNumber.Trim().ToUpper())
                            {
                                ret.Add(GetRecordData());
                                break;
                          
					        }
                            else
                            {
                                goodRec = false;
                            }
                            break;
                        case 2:
                            if (tComObj.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                if (tComObj.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    goodRec = false;
                                    break;
                                }
                                if (tComObj.PostDate.Trim().ToUpper() != commonObject.PostDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PostDate.Trim()))
                                {
                                    goodRec = false;
                                    break;
                                }
                                ret.Add(GetRecordData());
                                break;
                          
					        }
                            else
                            {
                                goodRec = false;
                            }
                            break;
                        case 3:
                            if (tComObj.JailNum.Trim().ToUpper() == commonObject.JailNum.Trim().ToUpper())
                            {
                                if (tComObj.ChargeCode.Trim().ToUpper() != commonObject.ChargeCode.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ChargeCode.Trim()))
                                {
                                    goodRec = false;
                                    break;
                                }
                                if (tComObj.PostDate.Trim().ToUpper() != commonObject.PostDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PostDate.Trim()))
                                {
                                    goodRec = false;
                                    break;
                                }
                                ret.Add(GetRecordData());
                                break;
                          
					        }
                            else
                            {
                                goodRec = false;
                            }
                            break;

						default:
                            throw new ArgumentException(String.Concat("Invalid keyNumber parameter specified.  Key[",keyNumber.ToString(), "]"));
                    }
				}


				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return ret;
		}
		

		#region Get Next/Prev

		public BtrStatus GetNext(ref JailChg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext,ref commonObject, keyNumber);
		}


		public BtrStatus GetPrevious(ref JailChg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious,ref commonObject, keyNumber);
		}
		#endregion

		#region GoToBookMark
        /// <summary>
        /// Restore a Bookmark
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GoToBookMark(ref JailChg commonObject)
		{
            if (_datFile.BookmarkIsSet)
            {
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
                _btrStatus = BtrStatus.InvalidPosition;
                return _btrStatus;
            }
		}
		#endregion

		#region Get Step
		public BtrStatus StepFirst(ref JailChg commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Get_StepFirst,ref commonObject, 0);
		}


		public BtrStatus StepLast(ref JailChg commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Get_StepLast,ref commonObject, 0);
		}


		public BtrStatus StepNext(ref JailChg commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Get_StepNext,ref commonObject, 0);
		}


		public BtrStatus StepPrevious(ref JailChg commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Get_StepPrevious,ref commonObject, 0);
		}
		#endregion

        private JailChg GetRecordData()
        {
	        JailChg tCo = new JailChg();
	        tCo.tRecBuffer = _datFile.Record.ValueRaw;
	        return tCo;
        }
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref JailChg commonObject, short keyNumber = 0)
		{
			//// Execute the specified operation.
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
				case BtrOpCode.Get_StepFirst:
					 _btrStatus = _datFile.StepFirst();
					break;
				case BtrOpCode.Get_StepLast:
					_btrStatus = _datFile.StepLast();
					break;
				case BtrOpCode.Get_StepNext:
					 _btrStatus = _datFile.StepNext();
					break;
				case BtrOpCode.Get_StepPrevious:
					_btrStatus = _datFile.StepPrevious();
					break;
			}
			//// Return the values.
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
		#region Delete

		public Boolean Delete(JailChg commonObject, short keyNumber = 0)
		{
			//// Look for the Object in the data file.
            if (Exists(ref commonObject, keyNumber))
            {
				_btrStatus = this.DeleteLast();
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

		#region Insert

		public BtrStatus Insert(ref JailChg commonObject)
		{
			
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
		        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
		    } 
			//// Return the status.
			return _btrStatus;
		}
		#endregion
		
		#region InsertOrUpdate

		public bool InsertOrUpdate(JailChg commonObject, short keyNumber = 0)
		{

            JailChg dataObject = new JailChg();
            dataObject.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref dataObject) == BtrStatus.Success);
            }
            else
            {
                return (this.Insert(ref dataObject) == BtrStatus.Success);
            }

		}
		#endregion


		#region Save
        public BtrStatus SaveAndLockMulti(JailChg commonObject, short keyNumber = 0)
        {
            return Save(commonObject,keyNumber,BtrOpCode.CreateDataRecordWithMultipleLock);
        }

		public BtrStatus SaveAndLockSingle(JailChg commonObject, short keyNumber = 0)
		{
			return Save(commonObject,keyNumber,BtrOpCode.CreateDataRecordWithSingleLock);
		}


		public BtrStatus Update(ref JailChg commonObject)
		{
          
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(((short)-1));
            if (_btrStatus == BtrStatus.Success)
            {
	            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
	        } 
			return _btrStatus;
		}

        private BtrStatus Save(JailChg commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoOp)
		{
            switch(lockType) {
                case  BtrOpCode.NoOp:
                case  BtrOpCode.CreateDataRecordWithMultipleLock:
                case  BtrOpCode.CreateDataRecordWithSingleLock:
                    break;
                default:
                throw new ArgumentOutOfRangeException("lockType");
            }

           _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(((short)-1));
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.CreateDataRecordWithSingleLock:
                            this.LockSingleRecord(ref commonObject,keyNumber);
                            break;
                        case BtrOpCode.CreateDataRecordWithMultipleLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
			    }
            }
            return _btrStatus;

		}
        /// <summary>
        /// Locks an existing record in the database.
        /// </summary>
        public bool LockMultiRecord(ref JailChg commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.","","",0);
            }
            return (_btrStatus == BtrStatus.Success);
        }
        
		public bool LockSingleRecord(ref JailChg commonObject, short keyNumber)
		{
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.","","",0);
            }
            return (_btrStatus == BtrStatus.Success);
		}
		#endregion
	}

}
