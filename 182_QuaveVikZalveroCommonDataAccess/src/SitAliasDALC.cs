using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Class SitAliasDALC, primary interaction point for all interactions with the SitAlias table.
	/// </summary>
	public class SitAliasDALC : _BaseDALC
	{
		#region Constructors

		/// <summary>
		///  Constructor used to create this object without specifying a table (setup for CAD).
		/// </summary>
		public SitAliasDALC()
		{ }

		/// <summary>
		///  Constructor used to create this object, specifying the name of the Btrieve
		///  file to open and access mode to use.
		/// </summary>
		/// <param name="datFileName">Specified name of the Btrieve file to open.</param>
		/// <param name="userId">Specified User Id, used for logging.</param>
		/// <param name="enableTimestamp">If set to <b>True</b> Timestamp would be updated for all updates, default value is <b>True</b>.</param>
		/// <param name="accessMode">Access mode to use when opening the Btrieve file, default value is <b>Normal</b>.</param>
		/// <param name="cacheTimeout">Cache timeout length in seconds, default value is <b>-1</b>.</param>
		/// <param name="systemId">ID to use when logging to Btrieve Journal for this file, may be optional based upon requirements.</param>
		public SitAliasDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, string systemId = " ")
		{
			// OpenFile records its status in _btrStatus, so the switch below checks the result of
			// this open rather than any earlier call.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.Ok:
					{
						break;
					}
				case BtrStatus.FileNotFound:
					{
						throw new FileNotFoundException("Could not find DAT file.", datFileName);
					}
				default:
					{
						throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
					}
			}
		}
		#endregion

		#region OpenFile

		/// <summary>Opens the btrieve file normally.</summary>
		/// <param name="datFileName">Path to the DAT file to open.</param>
		/// <param name="accessMode">Access mode to use when opening the Btrieve file, default value is <b>Normal</b>.</param>
		/// <param name="cacheTimeout">Cache timeout length in seconds, default value is <b>-1</b>.</param>
		/// <param name="enableTimestamp">If set to <b>True</b> Timestamp would be updated for all updates, default value is <b>True</b>.</param>
		/// <param name="userId">Specified User Id, used for logging.</param>
		/// <param name="systemId">ID to use when logging to Btrieve Journal for this file, may be optional based upon requirements.</param>
		/// <returns>The BTR status of the open operation.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 109, 117, 121, -1, 90, 98, 102, -1);

			return _btrStatus;
		} // OpenFile

		#endregion

		#region Exists

		/// <summary>
		/// Returns if record exists
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns>True if exists; false if not.</returns>
		public bool Exists(ref SitAlias commonObject, Int16 keyNumber = 0)
		{
			// Exists is Get under another name. It moves the file position and overwrites the
			// caller's object with the found record, or clears it when no record matches.
			return Get(ref commonObject, keyNumber);
		}
		#endregion

		#region Get

		/// <summary>
		/// Retrieves the current record
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns>True if successful; false if not.</returns>
		public bool Get(ref SitAlias commonObject, Int16 keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
		}
		
		/// <summary>
		/// Retrieves the current record (GetEqual)
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus GetEqual(ref SitAlias commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}
		/// <summary>
		///  Retrieves the First record
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus GetFirst(ref SitAlias commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		/// <summary>
		///  Retrieves the Greater record
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus GetGreater(ref SitAlias commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		/// <summary>
		///  Retrieves the GreaterOrEqual record
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus GetGreaterOrEqual(ref SitAlias commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
		/// <summary>
		///  Retrieves the Last record
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus GetLast(ref SitAlias commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		/// <summary>
		///  Retrieves the Less record
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus GetLess(ref SitAlias commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		/// <summary>
		///  Retrieves the LessOrEqual record
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus GetLessOrEqual(ref SitAlias commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}
		/// <summary>
		///  Automatically retrieves all records matching common SitAlias object.
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns>A list of SitAlias objects.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown if <b>commonObject</b> is null and <b>keyNumber</b> is not -1.</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">Thrown if <b>keyNumber</b> is less than -1.</exception>
		/// <exception cref="System.ArgumentException">Thrown if value for <b>keyNumber</b> is not valid.</exception>
		public List<SitAlias> GetList(SitAlias commonObject, Int16 keyNumber)
		{
			// -1 means the whole file. Values below it are rejected before any file access.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<SitAlias> commonObjectList = new List<SitAlias>();
			Boolean shouldContinue = true;

			//Step 1, Position record pointer using key number.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				// The null check happens only for keyed reads, because the key -1 branch never
				// reads commonObject.
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// Records arrive in key order, so the loop stops at the first record that no longer
			// matches instead of scanning the whole file.
			while ((shouldContinue) && (_btrStatus == BtrStatus.Ok))
			{
				using (SitAlias recordData = new SitAlias())
				{
					// recordData is used only for the comparisons below. The records added to the
					// list come from GetRecordData.
					recordData.tRecBuffer = _datFile.Record.ValueRaw;

					//Step 2, Check what key is associated with this
					switch (keyNumber)
					{
						case -1:
							{
								commonObjectList.Add(GetRecordData());
								break;
							}
						case 0:
							{
								if (recordData.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
								{
									if ((recordData.SiteNum.Trim().ToUpper() != commonObject.SiteNum.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.SiteNum.Trim())))
									{
										shouldContinue = false;
										// This break leaves only the switch. The loop then ends
										// through shouldContinue.
										break;
									}

									commonObjectList.Add(GetRecordData());
								}
								else
								{
									shouldContinue = false;
								}
								break;
							}
						case 1:
							{
								if (recordData.SiteAlias.Trim().ToUpper() == commonObject.SiteAlias.Trim().ToUpper())
								{
									commonObjectList.Add(GetRecordData());
								}
								else
								{
									shouldContinue = false;
								}
								break;
							}
						case 2:
							{
								if (recordData.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
								{
									if ((recordData.SiteAlias.Trim().ToUpper() != commonObject.SiteAlias.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.SiteAlias.Trim())))
									{
										shouldContinue = false;
										break;
									}

									commonObjectList.Add(GetRecordData());
								}
								else
								{
									shouldContinue = false;
								}
								break;
							}
						case 3:
							{
								// Key 3 requires the same Jur. SiteNum and SiteAlias are each
								// checked only when non-empty in commonObject.
								if (recordData.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
								{
									if ((recordData.SiteNum.Trim().ToUpper() != commonObject.SiteNum.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.SiteNum.Trim())))
									{
										shouldContinue = false;
										break;
									}

									if ((recordData.SiteAlias.Trim().ToUpper() != commonObject.SiteAlias.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.SiteAlias.Trim())))
									{
										shouldContinue = false;
										break;
									}

									commonObjectList.Add(GetRecordData());
								}
								else
								{
									shouldContinue = false;
								}
								break;
							}
						case 4:
							{
								if (recordData.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
								{
									if ((recordData.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
									{
										shouldContinue = false;
										break;
									}

									commonObjectList.Add(GetRecordData());
								}
								else
								{
									shouldContinue = false;
								}
								break;
							}
						// This is reached only once a record has been positioned. An unlisted key
						// whose positioning call fails returns an empty list without throwing.
						default:
							{
								throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
							}
					} // switch
				}

				//Step 3, Sequentially retrieve subsequent matching records.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					// GetNext must use the same key as the positioning call so the walk follows
					// that key's order.
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			} // while

			return commonObjectList;
		}
		/// <summary>
		/// Retrieves the next record (SFCGetNext)
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus GetNext(ref SitAlias commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		/// <summary>
		///  Retrieves the previous record
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus GetPrevious(ref SitAlias commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		/// <summary>
		///  Returns the record to where the bookmark is currently set.
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus GoToBookMark(ref SitAlias commonObject)
		{
			// With no bookmark set, commonObject is left untouched, unlike a failed read, which
			// clears it.
			if (_datFile.BookmarkIsSet)
			{
				// The bookmark is read back with the key it was saved under, so later GetNext and
				// GetPrevious calls continue in that key's order.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Ok)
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
				_btrStatus = BtrStatus.InvalidPositioning;
				return _btrStatus;
			}
		}
		/// <summary>
		///  Retrieves the first record using current Step direction.
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus StepFirst(ref SitAlias commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}
		/// <summary>
		///  Retrieves the last record using current Step direction.
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus StepLast(ref SitAlias commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}
		/// <summary>
		///  Retrieves the next record using current Step direction.
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus StepNext(ref SitAlias commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}
		/// <summary>
		///  Retrieves the previous record using current Step direction.
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus StepPrevious(ref SitAlias commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#endregion

		#region Get Helpers

		/// <summary>
		/// Copies the record currently in the file buffer into a new SitAlias, so each list entry
		/// is separate from the shared buffer.
		/// </summary>
		private SitAlias GetRecordData()
		{
			SitAlias recordData = new SitAlias();
			recordData.tRecBuffer = _datFile.Record.ValueRaw;
			return recordData;
		}
		/// <summary>
		/// Any call through here loads the caller's buffer first so keyed operations search on its
		/// key fields. Afterwards the object holds the record that was read, or is cleared on any
		/// status other than Ok. The Step operations ignore keyNumber.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SitAlias commonObject, Int16 keyNumber = 0)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case BtrOpCode.GetEqual:
					{
						_btrStatus = _datFile.GetEqual(keyNumber);
						break;
					}
				case BtrOpCode.GetFirst:
					{
						_btrStatus = _datFile.GetFirst(keyNumber);
						break;
					}
				case BtrOpCode.GetGreater:
					{
						_btrStatus = _datFile.GetGreater(keyNumber);
						break;
					}
				case BtrOpCode.GetGreaterOrEqual:
					{
						_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
						break;
					}
				case BtrOpCode.GetLast:
					{
						_btrStatus = _datFile.GetLast(keyNumber);
						break;
					}
				case BtrOpCode.GetLess:
					{
						_btrStatus = _datFile.GetLess(keyNumber);
						break;
					}
				case BtrOpCode.GetLessOrEqual:
					{
						_btrStatus = _datFile.GetLessOrEqual(keyNumber);
						break;
					}
				case BtrOpCode.GetNext:
					{
						_btrStatus = _datFile.GetNext(keyNumber);
						break;
					}
				case BtrOpCode.GetPrevious:
					{
						_btrStatus = _datFile.GetPrevious(keyNumber);
						break;
					}
                case BtrOpCode.StepFirst:
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.StepLast:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }
                case BtrOpCode.StepNext:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }
                case BtrOpCode.StepPrevious:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
			}

			if (_btrStatus == BtrStatus.Ok)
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

		#region Delete

		/// <summary>
		/// Deletes the selected (previously retrieved) record.
		/// </summary>
		/// <param name="commonObject">Object to delete.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns><b>True</b> if the record was deleted; <b>False</b> if not.</returns>
		public bool Delete(SitAlias commonObject, Int16 keyNumber = 0)
		{
			// Delete needs the lookup to succeed first, because DeleteLast acts on the record that
			// Exists just read. The caller's object is overwritten with that record, or cleared
			// when none is found.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();

				if (_btrStatus == BtrStatus.Ok)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		#endregion

		#region Insert

		/// <summary>
		/// Inserts record into DAT
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus Insert(ref SitAlias commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Ok)
			{
				// The buffer is read back after a successful insert so the caller sees whatever
				// the insert wrote into the record.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		#endregion

		#region InsertOrUpdate

		/// <summary>
		/// Insert or updates the record, if exists performs update, if not performs insert.
		/// </summary>
		/// <param name="commonObject">Object to insert or update.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns><b>True</b> if the record was successful updated or inserted; <b>False</b> if not.</returns>
		public bool InsertOrUpdate(SitAlias commonObject, Int16 keyNumber = 0)
		{
			// The buffer is copied before Exists, because Exists overwrites or clears
			// commonObject. Update and Insert must write the caller's values, not the record that
			// was read.
			SitAlias insertObject = new SitAlias();
			insertObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				// Update works on the record Exists just positioned on, so no other file operation
				// may run between the two calls.
				return (Update(ref insertObject) == BtrStatus.Ok);
			}
			else
			{
				return (Insert(ref insertObject) == BtrStatus.Ok);
			}
		}

		#endregion

		#region Locking and Saving

		/// <summary>
		/// Saves & Locks (lock type multi) Common SitAlias Object.
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus SaveAndLockMulti(SitAlias commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetLockMulti);
		}

		/// <summary>
		/// Saves & Locks (lock type single) Common SitAlias Object.
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus SaveAndLockSingle(SitAlias commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetLockSingle);
		}

		#endregion

		#region Update

		/// <summary>
		/// Updates record, which was previously retrieved using a GetOperation.
		/// </summary>
		/// <param name="commonObject">Common SitAlias object used for comparison/loading of a record.</param>
		/// <returns>The BTR status for the operation.</returns>
		public BtrStatus Update(ref SitAlias commonObject)
		{
			// Update writes over the record last read through this file, so the matching Get must
			// come first.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		#endregion

		#region Save Helpers

		/// <summary>
		/// Save decides between update and insert from the status of the previous operation on this
		/// file. An update happens only when that call returned Ok, so a successful Get must come
		/// right before it. A lock is taken only after an insert, never after an update.
		/// </summary>
		private BtrStatus Save(SitAlias commonObject, Int16 keyNumber = 0,
							  BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None and the two lock opcodes are accepted. Any other value throws before the
			// file is touched.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetLockSingle && lockType != BtrOpCode.GetLockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.Ok)
				{
					switch (lockType)
					{
						case BtrOpCode.GetLockSingle:
							{
								LockSingleRecord(ref commonObject, keyNumber);
								break;
							}

						case BtrOpCode.GetLockMulti:
							{
								LockMultiRecord(ref commonObject, keyNumber);
								break;
							}
					}
				}
			}

			return _btrStatus;
		}

		#endregion

		#region Locking Helpers

		/// <summary>
		/// Locks the current record with Multi-Record lock
		/// </summary>
		/// <param name="commonObject">Common Object of type SitAlias</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <throws>RecordLockedException</throws>
		/// <returns>Boolean value indicating if the lock was successful (true) or not (false).</returns>
		public bool LockMultiRecord(ref SitAlias commonObject, Int16 keyNumber)
		{
			// The buffer is copied back whatever the status, so commonObject reflects the buffer
			// after the lock attempt.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record that another user holds raises RecordLockedException, while other failures
			// return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

			return _btrStatus == BtrStatus.Ok;
		}

		/// <summary>
		/// Locks the current record with Single-Record lock
		/// </summary>
		/// <param name="commonObject">Common Object of type SitAlias</param>
		/// <param name="keyNumber">Specified key number used for retrieving a record.</param>
		/// <throws>RecordLockedException</throws>
		/// <returns>Boolean value indicating if the lock was successful (true) or not (false).</returns>
		public bool LockSingleRecord(ref SitAlias commonObject, Int16 keyNumber)
		{
			// The buffer is copied back whatever the status, so commonObject reflects the buffer
			// after the lock attempt.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record that another user holds raises RecordLockedException, while other failures
			// return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

			return _btrStatus == BtrStatus.Ok;
		}
		#endregion
	} // Class
} // Namespace
