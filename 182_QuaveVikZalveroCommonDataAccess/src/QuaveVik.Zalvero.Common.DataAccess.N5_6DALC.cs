/*
 * Wraps one record file in typed reads, scans, writes and locks for N5_6 records, on top of the
 * shared _datFile handle and the _btrStatus field from _BaseDALC. Most single-record calls copy
 * the object's tRecBuffer into the file record, run one file operation, and store its status in
 * _btrStatus. On success they copy the record back into the object; on a failed read they clear
 * it. Because every call overwrites _btrStatus, each method's result reflects only the most recent
 * file operation. Save reads that status left over from an earlier call, so the order of calls
 * matters.
 */
namespace QuaveVik.Zalvero.Common.DataAccess {
	
	using System.Collections.Generic;
	using System.IO;
	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;


	public class N5_6DALC : _BaseDALC {
		/// <summary>
		/// Key 0 is the default for every key-based call and is the only key GetList can filter on.
		/// </summary>
		private const short PRIMARY_KEY = 0;
		/// <summary>
		/// The user and system id default to a single space each, and the constructor and OpenFile
		/// forward these defaults to the base open call.
		/// </summary>
		private const string INITIALIZE_USERID_TO_HEX_20 = " ", INITIALIZE_SYSTEM_ID_TO_HEX_20 = " ";

		public N5_6DALC() : base() {
		}

		/// <summary>
		/// Opens the file at once and turns any non-Okay open status into an exception, so a
		/// constructed instance always has an open file. The parameter order differs from
		/// OpenFile's, so callers must pass arguments by name or in this order.
		/// </summary>
		public N5_6DALC(string datFileName, string userId = INITIALIZE_USERID_TO_HEX_20, bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, string systemId = INITIALIZE_SYSTEM_ID_TO_HEX_20) :
			base() {
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (this._btrStatus) {
				case BtrStatus.Okay:
					break;
				// A missing file gets its own exception type carrying the file name; any other
				// status goes into an IOException message.
				case BtrStatus.FileNotFound:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
			}
		}

		/// <summary>
		/// Forwards to the base overload with a fixed list of numbers for this record layout and
		/// records the status before returning it.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite , int cacheTimeout = -1 , bool enableTimestamp = true , string userId = INITIALIZE_USERID_TO_HEX_20, string systemId = INITIALIZE_SYSTEM_ID_TO_HEX_20) {
			this._btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 132, 140, 144, -1, 151, 159, 163, -1);
			return this._btrStatus;
		}

		/// <summary>
		/// Runs the same lookup as Get, so the object is overwritten with the found record or
		/// cleared when nothing matches.
		/// </summary>
		public bool Exists(ref N5_6 commonObject, short keyNumber = PRIMARY_KEY) {
			return (Get(ref commonObject, keyNumber));
		}

		public bool Get(ref N5_6 commonObject, short keyNumber = PRIMARY_KEY) {
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay);
		}

		public BtrStatus GetEqual(ref N5_6 commonObject, short keyNumber = PRIMARY_KEY) {
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
		}

		public BtrStatus GetFirst(ref N5_6 commonObject, short keyNumber = PRIMARY_KEY) {
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
		}

		public BtrStatus GetGreater(ref N5_6 commonObject, short keyNumber = PRIMARY_KEY) {
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
		}

		public BtrStatus GetGreaterOrEqual(ref N5_6 commonObject, short keyNumber = PRIMARY_KEY) {
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
		}

		public BtrStatus GetLast(ref N5_6 commonObject, short keyNumber = PRIMARY_KEY) {
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
		}

		public BtrStatus GetLess(ref N5_6 commonObject, short keyNumber = PRIMARY_KEY) {
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
		}

		public BtrStatus GetLessOrEqual(ref N5_6 commonObject, short keyNumber = PRIMARY_KEY) {
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Builds a list of records. With keyNumber -1 it returns every record in key 0 order, and
		/// commonObject may be null. With key 0 it starts at the first record greater than or equal
		/// to the object's key values and collects records until one stops matching the filter. The
		/// list is empty if the first read fails.
		/// </summary>
		public List<N5_6> GetList(N5_6 commonObject, short keyNumber) {
			// Only -1 and values of 0 and above get past this check, but any key other than -1 or
			// 0 throws later inside the loop, and only once a first record has been read.
			if (keyNumber < -1) {
				throw new System.ArgumentOutOfRangeException("keyNumber");
			}
			List<N5_6> aList = new List<N5_6>();
			bool valuesMatch = true;
			if (keyNumber == -1) {
				this._btrStatus = this._datFile.GetFirst(PRIMARY_KEY);
			} else {
				if (commonObject == null) {
					throw new System.ArgumentNullException("commonObject");
				}
				// Loading the filter object's buffer sets the key values that GetGreaterOrEqual
				// starts searching from.
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop ends on the first non-Okay read, for example at end of file, or on the
			// first record that fails the filter. Results come from a single forward pass, so a
			// mismatch ends the list even if later records would match.
			while (this._btrStatus == BtrStatus.Okay && valuesMatch) {
				using (N5_6 commonObjectToCheck = new N5_6()) {
					commonObjectToCheck.tRecBuffer = this._datFile.Record.ValueRaw;
					switch (keyNumber) {
						case -1:
							N5_6 commonDataTimestampRecData = this.GetRecordData();
							aList.Add(commonDataTimestampRecData);
							break;
						case PRIMARY_KEY:
							// DeptState must always match, ignoring case and surrounding spaces.
							// Each later field is compared only when the filter gives a non-blank
							// value. For example, a filter of DeptState "ny" with all other fields
							// blank collects consecutive records whose state is "NY ".
							if (commonObjectToCheck.DeptState.Trim().ToUpper() != commonObject.DeptState.Trim().ToUpper()) {
								valuesMatch = false;
								break;
							}
							if (commonObjectToCheck.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim())) {
								valuesMatch = false;
								break;
							}
							if (commonObjectToCheck.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.IncidentNum.Trim())) {
								valuesMatch = false;
								break;
							}
							if (commonObjectToCheck.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Exposure.Trim())) {
								valuesMatch = false;
								break;
							}
							if (commonObjectToCheck.SeqDate.Trim().ToUpper() != commonObject.SeqDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SeqDate.Trim())) {
								valuesMatch = false;
								break;
							}
							if (commonObjectToCheck.SeqTime.Trim().ToUpper() != commonObject.SeqTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SeqTime.Trim())) {
								valuesMatch = false;
								break;
							}

							// The record is added only after all six field checks pass.
							N5_6 commonDataPrimaryRecData = this.GetRecordData();
							aList.Add(commonDataPrimaryRecData);
							break;
						default:
							throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}
				// Scanning with -1 advances on key 0, the key the scan started with.
				if (keyNumber == -1) {
					this._btrStatus = this._datFile.GetNext(PRIMARY_KEY);
				} else {
					this._btrStatus = this._datFile.GetNext(keyNumber);
				}
			}
			return aList;
		}

		public BtrStatus GetNext(ref N5_6 commonObject, short keyNumber = PRIMARY_KEY) {
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
		}

		public BtrStatus GetPrevious(ref N5_6 commonObject, short keyNumber = PRIMARY_KEY) {
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Returns to the saved bookmark position. If no bookmark is set, it reports
		/// InvalidRecordAddress without touching the file or the object.
		/// </summary>
		public BtrStatus GoToBookMark(ref N5_6 commonObject) {
			if (this._datFile.BookmarkIsSet) {
				this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
				if (this._btrStatus == BtrStatus.Okay) {
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				} else {
					commonObject.tClearRec();
				}
			} else {
				this._btrStatus = BtrStatus.InvalidRecordAddress;
			}
			return this._btrStatus;
		}

		/// <summary>
		/// The Step operations ignore keys, so PRIMARY_KEY is passed only to fill the helper's
		/// parameter.
		/// </summary>
		public BtrStatus StepFirst(ref N5_6 commonObject) {
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, PRIMARY_KEY));
		}

		public BtrStatus StepLast(ref N5_6 commonObject) {
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, PRIMARY_KEY));
		}

		public BtrStatus StepNext(ref N5_6 commonObject) {
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, PRIMARY_KEY));
		}

		public BtrStatus StepPrevious(ref N5_6 commonObject) {
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, PRIMARY_KEY));
		}

		/// <summary>
		/// Gives each list entry its own new N5_6 object built from the current file record.
		/// </summary>
		private N5_6 GetRecordData() {
			N5_6 commonData = new N5_6();
			commonData.tRecBuffer = this._datFile.Record.ValueRaw;
			return (commonData);
		}


		/// <summary>
		/// Loading the object's buffer first lets key-based operations search on the object's own
		/// key values. An opcode missing from the switch leaves _btrStatus as the previous call set
		/// it, and that status is then applied here as if this call had produced it.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_6 commonObject, short keyNumber = PRIMARY_KEY) {
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation) {
				case BtrOpCode.GetEqual:
					this._btrStatus = this._datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GetFirst:
					this._btrStatus = this._datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.GetGreater:
					this._btrStatus = this._datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.GetGreaterOrEqual:
					this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLast:
					this._btrStatus = this._datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GetLess:
					this._btrStatus = this._datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.GetLessOrEqual:
					this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.GetNext:
					this._btrStatus = this._datFile.GetNext(keyNumber);
					break;
				case BtrOpCode.GetPrevious:
					this._btrStatus = this._datFile.GetPrevious(keyNumber);
					break;
				case BtrOpCode.StepFirst:
					this._btrStatus = this._datFile.StepFirst();
					break;
				case BtrOpCode.StepLast:
					this._btrStatus = this._datFile.StepLast();
					break;
				case BtrOpCode.StepNext:
					this._btrStatus = this._datFile.StepNext();
					break;
				case BtrOpCode.StepPrevious:
					this._btrStatus = this._datFile.StepPrevious();
					break;
			}
			if (this._btrStatus == BtrStatus.Okay) {
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			} else {
				commonObject.tClearRec();
			}
			return this._btrStatus;
		}

		/// <summary>
		/// Removes the record only after a lookup on the given key finds it. It returns false both
		/// when nothing matched and when DeleteLast returns a non-Okay status. The lookup also
		/// overwrites or clears the passed object.
		/// </summary>
		public bool Delete(N5_6 commonObject, short keyNumber = PRIMARY_KEY) {

			if (this.Exists(ref commonObject, keyNumber)) {
				this._btrStatus = this.DeleteLast();
				if (this._btrStatus == BtrStatus.Okay) {
					return (true);
				} else {
					return (false);
				}
			} else {
				return (false);
			}

		}

		/// <summary>
		/// After a successful insert, the record buffer is copied back so the caller holds what the
		/// file now stores. On failure the object is left unchanged.
		/// </summary>
		public BtrStatus Insert(ref N5_6 commonObject) {
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.InsertRecord();
			if (this._btrStatus == BtrStatus.Okay) {
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		}

		/// <summary>
		/// The copy is taken before Exists, because Exists overwrites or clears commonObject. The
		/// copy keeps the caller's original values for the following update or insert.
		/// </summary>
		public bool InsertOrUpdate(N5_6 commonObject, short keyNumber = PRIMARY_KEY) {
			N5_6 commonData = new N5_6();
			commonData.tRecBuffer = commonObject.tRecBuffer;
			if (this.Exists(ref commonObject, keyNumber)) {
				return (this.Update(ref commonData) == BtrStatus.Okay);
			} else {
				return (this.Insert(ref commonData) == BtrStatus.Okay);
			}
		}

		public BtrStatus SaveAndLockMulti(N5_6 commonObject, short keyNumber = PRIMARY_KEY) {
			return (this.Save(commonObject, keyNumber, BtrOpCode.GetGreaterOrEqualLockMulti));
		}

		public BtrStatus SaveAndLockSingle(N5_6 commonObject, short keyNumber = PRIMARY_KEY) {
			return (this.Save(commonObject, keyNumber, BtrOpCode.GetGreaterOrEqualLockSingle));
		}

		/// <summary>
		/// On success the object receives the stored record. A failed update leaves the object's
		/// buffer as it was.
		/// </summary>
		public BtrStatus Update(ref N5_6 commonObject) {
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.UpdateRecord(-1);
			if (this._btrStatus == BtrStatus.Okay) {
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		}

		/// <summary>
		/// Chooses update or insert from _btrStatus as the previous call left it, so a lookup must
		/// run first: Okay means update, any other status means insert. Locking is applied only
		/// after a successful insert, never after an update. The lockType check accepts just the
		/// three values that this switch and the NoLockNoWait default use.
		/// </summary>
		private BtrStatus Save(N5_6 commonObject, short keyNumber = PRIMARY_KEY, BtrOpCode lockType = BtrOpCode.NoLockNoWait) {
			if (lockType != BtrOpCode.NoLockNoWait && lockType != BtrOpCode.GetGreaterOrEqualLockSingle && lockType != BtrOpCode.GetGreaterOrEqualLockMulti) {
				throw new System.ArgumentOutOfRangeException("lockType");
			}
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (this._btrStatus == BtrStatus.Okay) {
				this._btrStatus = this._datFile.UpdateRecord(-1);
			} else {
				this._btrStatus = this._datFile.InsertRecord();
				if (this._btrStatus == BtrStatus.Okay) {
					// Lock if necessary
					switch (lockType) {
						case BtrOpCode.GetGreaterOrEqualLockSingle:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.GetGreaterOrEqualLockMulti:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return this._btrStatus;
		}

		/// <summary>
		/// The record buffer is copied back whatever the status. A lock conflict, as reported by
		/// RecordWasLocked, throws RecordLockedException instead of returning false.
		/// </summary>
		public bool LockMultiRecord(ref N5_6 commonObject, short keyNumber) {
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			if (this.RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			return (this._btrStatus == BtrStatus.Okay);
		}

		/// <summary>
		/// Works the same way as LockMultiRecord but calls the single-record lock on the file.
		/// </summary>
		public bool LockSingleRecord(ref N5_6 commonObject, short keyNumber) {
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			if (this.RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			return (this._btrStatus == BtrStatus.Okay);
		}

	} // End of class

} // End of namespace
