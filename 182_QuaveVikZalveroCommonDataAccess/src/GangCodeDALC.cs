using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class GangCodeDALC : _BaseDALC
	{

		public GangCodeDALC()
		{
		}

		public GangCodeDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Any status other than NoError makes construction fail. A missing file gets its own
			// exception type so callers can tell it apart.
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					//continue on as if nothing was wrong
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus + "'");
			}
		}

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
			                                280, 288, 292, -1, 299, 307, 311, -1);
			return this._btrStatus;
		}

		///<summary>Determines if the item exists in the database.</summary>
		///<param name="commonObject">The item to find.</param>
		///<param name="keyNumber">The index to use.</param>
		///<returns>True if the item exists.</returns>
		public bool Exists(ref GangCode commonObject, short keyNumber = 0)
		{
			// On success commonObject is replaced by the stored record. On failure it is cleared.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>Gets the item by key.</summary>
		/// <param name="commonObject">The object to find.</param>
		/// <param name="keyNumber">The key to use.</param>
		/// <returns>True if successful.</returns>
		public bool Get(ref GangCode commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}

		public BtrStatus GetEqual(ref GangCode commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref GangCode commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref GangCode commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref GangCode commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref GangCode commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref GangCode commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref GangCode commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Walks one index from the caller's key value and stops at the first record whose leading
		/// field no longer matches, so the results form one contiguous run in key order. Matching
		/// ignores surrounding spaces and letter case.
		/// </summary>
		public List<GangCode> GetList(GangCode commonObject, short keyNumber)
		{
			// -1 means every record, read through key 0 from its first entry; commonObject is not
			// read and may be null in that case only.
			if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

			List<GangCode> results = new List<GangCode>();
			bool include = true;

			switch (keyNumber)
			{
				case -1:
					this._btrStatus = this._datFile.GetFirst(0);
					break;
				default:
					// Key fields are read from the record buffer, so the caller's values must be
					// loaded before GetGreaterOrEqual positions the file.
					if (commonObject == null) throw new ArgumentNullException("commonObject");
					_datFile.Record.ValueRaw = commonObject.tRecBuffer;
					this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
					break;
			}

			// If nothing is at or after the key, an empty list comes back, even for a key number
			// above 4; the ArgumentException below is thrown only once a record has been read.
			if (this._btrStatus == BtrStatus.NoError)
			{
				do
				{
					using (GangCode recordObject = new GangCode() { tRecBuffer = this._datFile.Record.ValueRaw })
					{
						switch (keyNumber)
						{
							case -1:
								results.Add(GetRecordData()); //this is the commonObject to be added
								break;
							case 0: //GangCodeGUID
								if (recordObject.GangCodeGUID.Trim().ToUpper() == commonObject.GangCodeGUID.Trim().ToUpper())
								{
									results.Add(GetRecordData()); //this is the commonObject to be added

								}
								else { include = false; }
								break;
							case 1: //CodeTable
								// An empty type or sequence in commonObject matches any value. A
								// record with the same gang but a different non-empty type or
								// sequence also ends the walk, so matching records after it are
								// not returned.
								if (recordObject.GangGUID.Trim().ToUpper() == commonObject.GangGUID.Trim().ToUpper())
								{
									if ((recordObject.GangCodeType.Trim().ToUpper() != commonObject.GangCodeType.Trim().ToUpper())
									  && (!string.IsNullOrEmpty(commonObject.GangCodeType.Trim())))
									{
										include = false;
									}
									else if (((recordObject.GangCodeTypeSequence.Trim().ToUpper() != commonObject.GangCodeTypeSequence.Trim().ToUpper())
									  && (!string.IsNullOrEmpty(commonObject.GangCodeTypeSequence.Trim()))))
									{
										include = false;
									}
									else
									{
										results.Add(GetRecordData()); //this is the commonObject to be added
									}
								}
								else { include = false; }
								break;
							case 2: //ModifiedID
								// An empty ModifiedTime matches any time on the same date.
								if (recordObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
								{
									if ((recordObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper())
									  && (!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
									{
										include = false;
									}
									else
									{
										results.Add(GetRecordData()); //this is the commonObject to be added
									}
								}
								else { include = false; }
								break;
							case 3: //DetailedDesc
								if (recordObject.GangCodeType.Trim().ToUpper() == commonObject.GangCodeType.Trim().ToUpper())
								{
									if ((recordObject.DetailedDescription.Trim().ToUpper() != commonObject.DetailedDescription.Trim().ToUpper())
									  && (!string.IsNullOrEmpty(commonObject.DetailedDescription.Trim())))
									{
										include = false;
									}
									else
									{
										results.Add(GetRecordData()); //this is the commonObject to be added
									}
								}
								else { include = false; }
								break;
							case 4: //KeyCode
								if (recordObject.GangCodeType.Trim().ToUpper() == commonObject.GangCodeType.Trim().ToUpper())
								{
									if ((recordObject.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper())
									  && (!string.IsNullOrEmpty(commonObject.KeyCode.Trim())))
									{
										include = false;
									}
									else
									{
										results.Add(GetRecordData()); //this is the commonObject to be added
									}
								}
								else { include = false; }
								break;

							default: throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
						}/* switch statement */
					}

					//get the next record
					if (keyNumber == -1)
					{
						this._btrStatus = this._datFile.GetNext(0);
					}
					else
					{
						this._btrStatus = this._datFile.GetNext(keyNumber);
					}
					//to get into the loop, the first parameter must be correct
					//to stay in the loop, the second parameter must also be correct
				} while ((this._btrStatus == BtrStatus.NoError) && (include));
			}

			return results;

		}
		public BtrStatus GetNext(ref GangCode commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref GangCode commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the record to which the DAT file has established a bookmark. 
		/// This operation is not affected by the entry key. 
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GoToBookMark(ref GangCode commonObject)
		{
			// With no bookmark set the file is not touched and commonObject keeps its values.
			if (!_datFile.BookmarkIsSet)
			{
				_btrStatus = BtrStatus.NotAValidPosition;
				return _btrStatus;
			}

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

		/// <summary>Retrieves the first physical record, in the position order currently maintained for the file.</summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepFirst(ref GangCode commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>Retrieves the last physical record, in the position order currently maintained for the file.</summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepLast(ref GangCode commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		///<summary>
		///Physically retrieves the record physically after the current one (i.e. retrieved by the last operation, since 
		///Step-Next does not travel through an index). 
		///The entry key is ignored for this operation.
		///Note that Get-Next would be similar to this, but would return the next record in key order rather than in physical
		///chronological order.
		///</summary>
		///<param name="commonObject"></param>
		///<returns></returns>
		public BtrStatus StepNext(ref GangCode commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		///<summary>
		///Physically retrieves the record physically before the current one (i.e. retrieved by the last operation, since 
		///Step-Previous does not travel through an index). 
		///The entry key is ignored for this operation.
		///Note that Get-Previous would be similar to this, but would return the previous record in key order rather than in physical
		///chronological order.
		///</summary>
		///<param name="commonObject"></param>
		///<returns></returns>
		public BtrStatus StepPrevious(ref GangCode commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>Creates a new object that is a duplicate of the current DAT file position.</summary>
		/// <returns></returns>
		private GangCode GetRecordData()
		{
			GangCode _commonObject = new GangCode();
			_commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _commonObject;
		}

		/// <summary>
		/// Every public Get and Step call comes through here. The buffer is loaded first because
		/// the Get operations take their key value from it. On any error the caller's object is
		/// cleared rather than left with its old values.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref GangCode commonObject, short keyNumber = 0)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case BtrOpCode.GetEqual: this._btrStatus = this._datFile.GetEqual(keyNumber); break;
				case BtrOpCode.GetFirst: this._btrStatus = this._datFile.GetFirst(keyNumber); break;
				case BtrOpCode.GetGreater: this._btrStatus = this._datFile.GetGreater(keyNumber); break;
				case BtrOpCode.GetGreaterOrEqual: this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber); break;
				case BtrOpCode.GetLast: this._btrStatus = this._datFile.GetLast(keyNumber); break;
				case BtrOpCode.GetLess: this._btrStatus = this._datFile.GetLess(keyNumber); break;
				case BtrOpCode.GetLessOrEqual: this._btrStatus = this._datFile.GetLessOrEqual(keyNumber); break;
				case BtrOpCode.GetNext: this._btrStatus = this._datFile.GetNext(keyNumber); break;
				case BtrOpCode.GetPrevious: this._btrStatus = this._datFile.GetPrevious(keyNumber); break;
				case BtrOpCode.StepFirst: this._btrStatus = this._datFile.StepFirst(); break;
				case BtrOpCode.StepLast: this._btrStatus = this._datFile.StepLast(); break;
				case BtrOpCode.StepNext: this._btrStatus = this._datFile.StepNext(); break;
				case BtrOpCode.StepPrevious: this._btrStatus = this._datFile.StepPrevious(); break;
			}

			if (this._btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return this._btrStatus;
		}

		///<summary>Deletes the underlying object from the database if it exists.</summary>
		///<param name="commonObject">The item to be deleted.</param>
		///<param name="keyNumber">The index to use.</param>
		///<returns>True if the item was deleted.</returns>
		public bool Delete(GangCode commonObject, short keyNumber = 0)
		{
			// Exists loads commonObject with the stored record and positions the file on it, and
			// DeleteLast then removes that positioned record. If no record matches, nothing is
			// deleted and commonObject is cleared.
			if (Exists(ref commonObject, keyNumber))
			{
				this._btrStatus = this.DeleteLast();
				if (this._btrStatus == BtrStatus.NoError) return true;
			}

			return false;
		}

		/// <summary>Stores the underlying object in the database regardless of existence.</summary>
		/// <param name="commonObject">The object to be stored.</param>
		/// <returns>The status of the operation.</returns>
		public BtrStatus Insert(ref GangCode commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.InsertRecord();

			// On failure the caller's object keeps the values it was given.
			if (this._btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}

			return this._btrStatus;
		}

		/// <summary>
		/// Stores the object in the database if it doesn't exist, or updates it if it does exist.
		/// </summary>
		/// <param name="commonObject">The object to be inserted or updated.</param>
		/// <param name="keyNumber">The index to use.</param>
		/// <returns>True if the operation is successful.</returns>
		public bool InsertOrUpdate(GangCode commonObject, short keyNumber = 0)
		{
			GangCode copy = new GangCode();

			// The copy holds the caller's values, because Exists overwrites commonObject with the
			// stored record or clears it. Update relies on the position Exists leaves on the file.
			copy.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref copy) == BtrStatus.NoError);
			}
			else
			{
				return (Insert(ref copy) == BtrStatus.NoError);
			}
		}

		public BtrStatus SaveAndLockMulti(GangCode commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetForUpdateMultiNoWait);
		}

		public BtrStatus SaveAndLockSingle(GangCode commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetForUpdateSingleNoWait);
		}

		/// <summary>Stores the underlying object in the database regardless of existence.</summary>
		/// <param name="commonObject">The object to be stored.</param>
		/// <returns>The status of the operation.</returns>
		public BtrStatus Update(ref GangCode commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.UpdateRecord();

			// On failure the caller's object keeps the values it was given.
			if (this._btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}

			return this._btrStatus;
		}

		/// <summary>
		/// Whether to update or insert is decided by _btrStatus from the previous operation, not by
		/// the object. A caller must first read the record successfully, so the file is positioned
		/// on it, to get an update. Any other status, including a failed read, leads to an insert.
		/// </summary>
		private BtrStatus Save(GangCode commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None and the two no-wait lock codes are accepted.
			if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.GetForUpdateSingleNoWait) && (lockType != BtrOpCode.GetForUpdateMultiNoWait))
			{
				throw new System.ArgumentOutOfRangeException("lockType");
			}

			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			if (this._btrStatus == BtrStatus.NoError)
			{
				this._btrStatus = this._datFile.UpdateRecord();
			}
			else
			{
				this._btrStatus = this._datFile.InsertRecord();
				// The lock is taken only after a successful insert; an update is never locked
				// here.
				if (this._btrStatus == BtrStatus.NoError)
				{
					switch (lockType)
					{
						case BtrOpCode.GetForUpdateSingleNoWait: LockSingleRecord(ref commonObject, keyNumber); break;
						case BtrOpCode.GetForUpdateMultiNoWait: LockMultiRecord(ref commonObject, keyNumber); break;
					}
				}
			}

			return this._btrStatus;

		}

		public bool LockMultiRecord(ref GangCode commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock held elsewhere is raised as an exception instead of returning false; other
			// failures return false.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			return (this._btrStatus == BtrStatus.NoError);
		}

		public bool LockSingleRecord(ref GangCode commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock held elsewhere is raised as an exception instead of returning false; other
			// failures return false.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			return (this._btrStatus == BtrStatus.NoError);
		}

	}
}
