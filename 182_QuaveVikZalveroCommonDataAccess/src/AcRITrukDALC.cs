/*
 * Reads and writes AcRITruk records in a keyed record file through the base data-access class by
 * moving each object's tRecBuffer in and out of the shared _datFile.Record buffer. Most operations
 * load the object's buffer first, so keyed searches use the key values it holds, then copy the
 * file's record back on success; the get operations clear the object when they fail. The status of
 * every call is kept in _btrStatus, and Save uses it to choose between updating and inserting, so
 * the call made just before Save matters. GetList walks the file either in stored order or along
 * key 0, grouping by accident number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using System.IO;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class AcRITrukDALC : _BaseDALC
	{
		/// <summary>
		/// -1 makes GetList read every record without a key, and it is also the lowest key number
		/// GetList accepts; 0 is the default key for every keyed call.
		/// </summary>
		private enum BtrKeyNumber : short { AcRITruk_Num_Rcd = -1, AcRITruk_CAD_Incident_Key_0 = 0 }
		#region Constructors
		public AcRITrukDALC()
			: base()
		{
			// Do nothing.
		}
		/// <summary>
		/// Opens the file at once, and any status other than Success becomes an exception, so a
		/// constructed instance is always ready for reads.
		/// </summary>
		public AcRITrukDALC(string datFileName, string userId = " ",
								 bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadOnly,
								 int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (this._btrStatus)
			{
				case BtrStatus.Success:
					{
						// Do nothing.
						break;
					}
				case BtrStatus.DatFileNotFound:
					{
						throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
					}
				default:
					{
						throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
					}
			}
		}
		#endregion // Constructors

		#region File Management
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadOnly,
								int cacheTimeout = -1, bool enableTimestamp = true,
								string userId = " ", string systemId = " ")
		{
			// Passes the record's created and modified stamp positions to the base open and keeps
			// the resulting status for later checks.
			this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
									220, 228, 232, -1, 239, 247, 251, -1);
			// The stored status is also what a later Save will inspect.
			return this._btrStatus;
		}
		#endregion // File Management

		#region Widget Methods
		/// <summary>
		/// This is a GetEqual lookup, so it replaces the object's record with the stored one when
		/// found and clears it when not found.
		/// </summary>
		public bool Exists(ref AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			return this.Get(ref commonObject, keyNumber);
		}

		public bool Get(ref AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		public BtrStatus GetEqual(ref AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
		}

		public BtrStatus GetFirst(ref AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
		}

		public BtrStatus GetGreater(ref AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
		}

		public BtrStatus GetGreaterOrEqual(ref AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
		}

		public BtrStatus GetLast(ref AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
		}

		public BtrStatus GetLess(ref AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
		}

		public BtrStatus GetLessOrEqual(ref AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
		}

		/// <summary>
		/// With key -1 it returns every record in file order. With key 0 it starts at the first
		/// record whose key is greater than or equal to commonObject's and collects records while
		/// AccidentNum matches, ignoring case and surrounding spaces. For example, AccidentNum "a1
		/// " with a blank UnitNum collects the run of A1 records, but UnitNum "U2" stops at the
		/// first A1 record whose unit differs. If the start search finds nothing, an empty list is
		/// returned without an error.
		/// </summary>
		public List<AcRITruk> GetList(AcRITruk commonObject, short keyNumber)
		{
			if (keyNumber < (int)BtrKeyNumber.AcRITruk_Num_Rcd)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<AcRITruk> returnList = new List<AcRITruk>();
			bool rowFilter = true;

			if (keyNumber == (int)BtrKeyNumber.AcRITruk_Num_Rcd)
			{
				// Unkeyed GetFirst starts at the beginning of the file, and commonObject is not
				// read on this path, so it may be null.
				this._btrStatus = this._datFile.GetFirst();
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				// The object's key fields in the buffer are what GetGreaterOrEqual searches from.
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
			}

			while (this._btrStatus == BtrStatus.Success && rowFilter == true)
			{
				// tempTable is used only to compare fields, and it is disposed on each pass; the
				// list gets separate copies from GetRecordData.
				using (AcRITruk tempTable = new AcRITruk())
				{
					tempTable.tRecBuffer = this._datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case (int)BtrKeyNumber.AcRITruk_Num_Rcd:
							{
								returnList.Add(this.GetRecordData());
								break;
							}
						case (int)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0:
							{
								// Valid key to read on.
								if (tempTable.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
								{
									// A blank UnitNum means any unit matches; a non-blank one ends
									// the list at the first record for another unit, even if
									// matching records come later.
									if (tempTable.UnitNum.Trim().ToUpper() != commonObject.UnitNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.UnitNum.Trim()))
									{
										rowFilter = false;
										// This break leaves only the switch; the loop still calls
										// GetNext once more before rowFilter ends it.
										break;
									}
									returnList.Add(this.GetRecordData());
								}
								else
								{
									rowFilter = false;
								}
								break;
							}
						// Any other key number throws only once a record has been fetched; if the
						// start search fails, the loop never runs.
						default:
							{
								// Invalid key to read on.
								throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
							}
					}
				}

				// Key -1 follows file order, while a key number follows that key's index order.
				if (keyNumber == (int)BtrKeyNumber.AcRITruk_Num_Rcd)
				{
					this._btrStatus = this._datFile.GetNext();
				}
				else
				{
					this._btrStatus = this._datFile.GetNext(keyNumber);
				}
			}

			return (returnList);
		}

		public BtrStatus GetNext(ref AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
		}

		public BtrStatus GetPrevious(ref AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
		}

		/// <summary>
		/// With no bookmark set, neither the file nor commonObject is touched, and RecordDeleted is
		/// reported. Otherwise the record is fetched directly from the saved position and key.
		/// </summary>
		public BtrStatus GoToBookMark(ref AcRITruk commonObject)
		{
			if (this._datFile.BookmarkIsSet)
			{
				this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
				if (this._btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return (this._btrStatus);
			}
			else
			{
				this._btrStatus = BtrStatus.RecordDeleted;
				return (this._btrStatus);
			}
		}

		/// <summary>
		/// Step operations ignore key numbers and move through the file's physical order.
		/// </summary>
		public BtrStatus StepFirst(ref AcRITruk commonObject)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject));
		}

		public BtrStatus StepLast (ref AcRITruk commonObject)
		{

			return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
		}

		public BtrStatus StepNext(ref AcRITruk commonObject)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject));
		}

		public BtrStatus StepPrevious (ref AcRITruk commonObject)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject));
		}

		/// <summary>
		/// A fresh object per call keeps list entries from sharing one buffer.
		/// </summary>
		private AcRITruk GetRecordData()
		{
			AcRITruk tempRecord = new AcRITruk();
			tempRecord.tRecBuffer = this._datFile.Record.ValueRaw;
			return (tempRecord);
		}

		/// <summary>
		/// The object's buffer is loaded first so keyed operations search on its key values. For an
		/// op code not handled in the switch, _btrStatus keeps its earlier value, and the object is
		/// filled or cleared according to that earlier value.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation)
			{
				case BtrOpCode.GetEqual:
					{
						this._btrStatus = this._datFile.GetEqual(keyNumber);
						break;
					}
				case BtrOpCode.GetFirst:
					{
						this._btrStatus = this._datFile.GetFirst(keyNumber);
						break;
					}
				case BtrOpCode.GetGreater:
					{
						this._btrStatus = this._datFile.GetGreater(keyNumber);
						break;
					}
				case BtrOpCode.GetGreaterOrEqual:
					{
						this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
						break;
					}
				case BtrOpCode.GetLast:
					{
						this._btrStatus = this._datFile.GetLast(keyNumber);
						break;
					}
				case BtrOpCode.GetLess:
					{
						this._btrStatus = this._datFile.GetLess(keyNumber);
						break;
					}
				case BtrOpCode.GetLessOrEqual:
					{
						this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
						break;
					}
				case BtrOpCode.GetNext:
					{
						this._btrStatus = this._datFile.GetNext(keyNumber);
						break;
					}
				case BtrOpCode.GetPrevious:
					{
						this._btrStatus = this._datFile.GetPrevious(keyNumber);
						break;
					}
				case BtrOpCode.StepFirst:
					{
						this._btrStatus = this._datFile.StepFirst();
						break;
					}
				case BtrOpCode.StepLast:
					{
						this._btrStatus = this._datFile.StepLast();
						break;
					}
				case BtrOpCode.StepNext:
					{
						this._btrStatus = this._datFile.StepNext();
						break;
					}
				case BtrOpCode.StepPrevious:
					{
						this._btrStatus = this._datFile.StepPrevious();
						break;
					}
			}
			if (this._btrStatus == BtrStatus.Success)
			{
				// Set commonObject based on return information only on good operation.
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			else
			{
				// Set record count in commonObject to 0 to indicate no record.
				commonObject.tClearRec();
			}
			return (this._btrStatus);
		}
		#endregion // Widget Methods

		#region Delete Methods
		/// <summary>
		/// Exists positions the file on the matching record, and DeleteLast then removes it.
		/// Because Exists fills or clears the passed object, the caller's object is changed even
		/// though it is not passed by ref.
		/// </summary>
		public bool Delete(AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			if (this.Exists(ref commonObject, keyNumber) == true)
			{
				this._btrStatus = this.DeleteLast();
				if (this._btrStatus == BtrStatus.Success)
				{
					return (true);
				}
				else
				{
					return (false);
				}
			}
			else
			{
				return (false);
			}
		}
		#endregion // Delete Methods

		#region Insert Methods
		public BtrStatus Insert(ref AcRITruk commonObject)
		{
			// The object must hold a complete record, because the whole buffer is written as the
			// new record.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.InsertRecord();
			if (this._btrStatus == BtrStatus.Success)
			{
				// Set commonObject based on return information only on good operation.
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return (this._btrStatus);
		}

		/// <summary>
		/// The buffer is taken into tempRecord before Exists, which replaces or clears
		/// commonObject's record, so Insert or Update works from the record as the caller passed it
		/// in.
		/// </summary>
		public bool InsertOrUpdate(AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			// Insert or update the passed in commonObject, and still return it to the caller.
			AcRITruk tempRecord = new AcRITruk();
			tempRecord.tRecBuffer = commonObject.tRecBuffer;
			if (this.Exists(ref commonObject, keyNumber) == true)
			{
				return (this.Update(ref tempRecord) == BtrStatus.Success);
			}
			else
			{
				return (this.Insert(ref tempRecord) == BtrStatus.Success);
			}
		}
		#endregion // Insert Methods

		#region Save Methods
		/// <summary>
		/// Locks are applied only when Save inserts a new record, not when it updates an existing
		/// one.
		/// </summary>
		public BtrStatus SaveAndLockMulti(AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.UpdateWithMultiLock);
		}

		public BtrStatus SaveAndLockSingle(AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.UpdateWithSingleLock);
		}
		#endregion // Save Methods

		#region Update Methods
		/// <summary>
		/// Update acts on the file's current position, so a successful Get or Exists for the same
		/// record should come first.
		/// </summary>
		public BtrStatus Update(ref AcRITruk commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.UpdateRecord();
			if (this._btrStatus == BtrStatus.Success)
			{
				// Set commonObject based on return information only on good operation.
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return (this._btrStatus);
		}

		/// <summary>
		/// Only Unspecified and the two update-with-lock codes are accepted. The choice between
		/// update and insert depends on the status left by the previous call on this instance. For
		/// example, a successful GetEqual followed by Save gives UpdateRecord, while a failed
		/// lookup gives InsertRecord followed by the requested lock. keyNumber is used only for
		/// that lock.
		/// </summary>
		private BtrStatus Save(AcRITruk commonObject, short keyNumber = (short)BtrKeyNumber.AcRITruk_CAD_Incident_Key_0, BtrOpCode lockType = BtrOpCode.Unspecified)
		{
			if (lockType != BtrOpCode.Unspecified && lockType != BtrOpCode.UpdateWithMultiLock && lockType != BtrOpCode.UpdateWithSingleLock)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (this._btrStatus == BtrStatus.Success)
			{
				// Then we're coming from an existing record, and can do a straight update.
				this._btrStatus = this._datFile.UpdateRecord();
			}
			else
			{
				this._btrStatus = this._datFile.InsertRecord();

				if (this._btrStatus == BtrStatus.Success)
				{
					switch (lockType)
					{
						case BtrOpCode.UpdateWithSingleLock:
							{
								this.LockSingleRecord(ref commonObject, keyNumber);
								break;
							}
						case BtrOpCode.UpdateWithMultiLock:
							{
								this.LockMultiRecord(ref commonObject, keyNumber);
								break;
							}
					}
				}
			}

			return (this._btrStatus);
		}

		/// <summary>
		/// The file's buffer is copied back into the object whatever the status. A lock held
		/// elsewhere raises RecordLockedException rather than returning false.
		/// </summary>
		public bool LockMultiRecord(ref AcRITruk commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (this._btrStatus == BtrStatus.Success);
		}

		/// <summary>
		/// Same sequence as LockMultiRecord, asking for a single-record lock instead.
		/// </summary>
		public bool LockSingleRecord(ref AcRITruk commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (this._btrStatus == BtrStatus.Success);
		}
		#endregion Update Methods
	}
}
