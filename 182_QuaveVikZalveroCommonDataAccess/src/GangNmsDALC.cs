/*
 * Wraps a keyed record file so that GangNms objects can be read, listed, inserted, updated,
 * deleted and locked, moving data as a raw record buffer between each object's tRecBuffer and the
 * file's current record. Every operation copies the caller's buffer into the file record, runs one
 * file call, stores the outcome in the shared _btrStatus, and then copies the record back on
 * success or clears the object on failure. Because reads leave the file positioned on a record,
 * operations can be chained: Exists or Get positions the file before Delete, InsertOrUpdate or
 * Save act on it. Save also reads the status left by the previous call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
		/// <summary>
		/// Each instance holds one open file, and its last status is kept in the inherited
		/// _btrStatus, which later calls read as well as write.
		/// </summary>
		public class GangNmsDALC : _BaseDALC
		{
					/// <summary>
					/// Leaves the file unopened, so OpenFile must succeed before any read, write or
					/// lock call is made.
					/// </summary>
					public GangNmsDALC()
		    {
		    }
			
		    /// <summary>
		    /// The parameter order here differs from OpenFile, so the call below passes arguments
		    /// in OpenFile's order rather than in the order they appear here.
		    /// </summary>
		    public GangNmsDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            {
                OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
                // Any status other than Success aborts construction. A missing file raises
                // FileNotFoundException with the file name, and every other status raises
                // IOException with the status text, so a constructed instance always has an open
                // file.
                switch (this._btrStatus)
                {
                    case BtrStatus.Success:
                        break;
                    case BtrStatus.FileNotFound:
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    default:
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus + "'");
                }
            }
			
			#region File Operation Methods
			public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
            {
                // The fixed integer list is passed through unchanged to the base open call
                // together with the caller's options, and the result is also returned so callers
                // of the parameterless constructor can check it.
                this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 44, 52, 56, -1, 63, 71, 75, -1);
                return this._btrStatus;
            }

			/// <summary>
			/// Behaves exactly like Get, so on a miss the caller's object is cleared, and on a hit
			/// the file stays positioned on the matched record for a following Delete or Update.
			/// </summary>
			public bool Exists(ref GangNms commonObject, short keyNumber = 0)
            {
                return this.Get(ref commonObject, keyNumber);
            }	
			
			public bool Get(ref GangNms commonObject, short keyNumber = 0)
            {
                // Collapses every non-Success status, including not-found and I/O errors, to
                // false; use GetEqual when the reason matters.
                return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
            }		
			
			public BtrStatus GetEqual(ref GangNms commonObject, short keyNumber = 0)
			{
				return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
			}

			public BtrStatus GetFirst(ref GangNms commonObject, short keyNumber = 0)
			{
				return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
			}
			
			public BtrStatus GetGreater(ref GangNms commonObject, short keyNumber = 0)
			{
				return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
			}

			public BtrStatus GetGreaterOrEqual(ref GangNms commonObject, short keyNumber = 0)
			{
				return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
			}

			public BtrStatus GetLast(ref GangNms commonObject, short keyNumber = 0)
			{
				return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
			}
			
			public BtrStatus GetLess(ref GangNms commonObject, short keyNumber = 0)
			{
				return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
			}
			
			public BtrStatus GetLessOrEqual(ref GangNms commonObject, short keyNumber = 0)
			{
				return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
			}
			
			/// <summary>
			/// Returns every record whose key field equals the value in commonObject, scanning
			/// forward from the first key match. Passing -1 returns the whole file in key-0 order,
			/// and in that case commonObject may be null. Values below -1 throw.
			/// </summary>
			public List<GangNms> GetList(GangNms commonObject, short keyNumber)
            {
                if (keyNumber < -1)
                {
                    throw new ArgumentOutOfRangeException("keyNumber");
                }

                var returnList = new List<GangNms>();
                var checkKeyValue = true;

                if (keyNumber == -1)
                {
                    // With -1, the scan starts at the first record on key 0 and never compares key
                    // values, so the loop runs until the read fails at end of file.
                    this._btrStatus = this._datFile.GetFirst(0);
                }
                else
                {
                    if (commonObject == null)
                    {
                        throw new ArgumentNullException("commonObject");
                    }

                    // The caller's buffer supplies the key value, and GetGreaterOrEqual lands on
                    // the first match or on the next higher key. The loop's comparison then
                    // rejects a record that does not match.
                    this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                }

                // The loop stops at the first record whose key differs. This works because records
                // with equal keys sit together in key order. If positioning fails, for example an
                // empty file or no key at or above the value, an empty list is returned without
                // reaching the key switch.
                while (this._btrStatus == BtrStatus.Success && checkKeyValue)
                {
                    // listRecord is only used to read the current record's fields for comparison;
                    // the list gets a separate copy from GetRecordData.
                    using (var listRecord = new GangNms())
                    {
                        listRecord.tRecBuffer = this._datFile.Record.ValueRaw;

                        switch (keyNumber)
                        {
                            case -1:
                                returnList.Add(this.GetRecordData());
                                break;

                            case 0:
                                // Comparison trims and upper-cases both sides, so " abc" and "ABC
                                // " count as equal.
                                checkKeyValue = (listRecord.GangMemberGUID.Trim().ToUpper() ==
                                                 commonObject.GangMemberGUID.Trim().ToUpper());
                                if (checkKeyValue)
                                {
                                    returnList.Add(this.GetRecordData());
                                }
                                break;

                            case 1:
                                checkKeyValue = (listRecord.SSN.Trim().ToUpper() ==
                                                 commonObject.SSN.Trim().ToUpper());
                                if (checkKeyValue)
                                {
                                    returnList.Add(this.GetRecordData());
                                }
                                break;

                            // Key 2 is treated as date plus time. The date must match, and the
                            // time must also match unless the caller's ModifiedTime is blank after
                            // trimming, in which case every time on that date is accepted.
                            case 2:
                                checkKeyValue = (listRecord.ModifiedDate.Trim().ToUpper() ==
                                                 commonObject.ModifiedDate.Trim().ToUpper());
                                if (checkKeyValue)
                                {
                                    checkKeyValue = (listRecord.ModifiedTime.Trim().ToUpper() ==
                                                     commonObject.ModifiedTime.Trim().ToUpper() ||
                                                     String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()));
                                }

                                if (checkKeyValue)
                                {
                                    returnList.Add(this.GetRecordData());
                                }
                                break;

                            // Reached only after positioning succeeded, so an unsupported key
                            // above 2 throws only when at least one record is found; otherwise an
                            // empty list comes back.
                            default:
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                            keyNumber + "]");
                        }
                    }

                    // Advances along the same key the scan started on, using key 0 for the -1
                    // case, so GetNext keeps the key order used for positioning.
                    if (keyNumber == -1)
                    {
                        this._btrStatus = this._datFile.GetNext(0);
                    }
                    else
                    {
                        this._btrStatus = this._datFile.GetNext(keyNumber);
                    }
                }

                return returnList;
            }

			public BtrStatus GetNext(ref GangNms commonObject, short keyNumber = 0)
			{
				return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
			}
			
			public BtrStatus GetPrevious(ref GangNms commonObject, short keyNumber = 0)
			{
				return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
			}

			/// <summary>
			/// Repositions on the record saved in the file's bookmark, using the key stored with
			/// it. If no bookmark is set, the status becomes ClientBookmarkNotSet and commonObject
			/// is left untouched.
			/// </summary>
			public BtrStatus GoToBookMark(ref GangNms commonObject)
			{
                if (this._datFile.BookmarkIsSet)
                {
                    this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark,this._datFile.BookmarkKey);
                    if (this._btrStatus == BtrStatus.Success)
                    {
                        commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                    }
                    else
                    {
                        commonObject.tClearRec();
                    }
                    return this._btrStatus;
                }
                else
                {
                    this._btrStatus = BtrStatus.ClientBookmarkNotSet;
                    return this._btrStatus;
                }
			}
			
			/// <summary>
			/// The Step methods read in physical file order without using a key, so no key number
			/// is passed and the key values in the buffer are ignored.
			/// </summary>
			public BtrStatus StepFirst(ref GangNms commonObject)
			{
				return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
			}

			public BtrStatus StepLast(ref GangNms commonObject)
			{
				return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
			}
			
			public BtrStatus StepNext(ref GangNms commonObject)
			{
				return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
			}
			
			public BtrStatus StepPrevious(ref GangNms commonObject)
			{
				return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
			}
			
			/// <summary>
			/// Copies the file's current record into a new object, so each list entry has its own
			/// buffer rather than sharing the one being read.
			/// </summary>
			private GangNms GetRecordData()
            {
                var newRecord = new GangNms();
                newRecord.tRecBuffer = this._datFile.Record.ValueRaw;
                return newRecord;
            }

			/// <summary>
			/// Single path for all positioned reads. The caller's buffer is loaded first so that
			/// key-based operations (GetEqual, GetGreater and so on) take their search value from
			/// it. On success the found record replaces the caller's buffer; on any failure the
			/// object is cleared with tClearRec.
			/// </summary>
			private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref GangNms commonObject, short keyNumber = 0)
			{
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// An opcode not listed here makes no file call, so the status from the previous
				// operation decides what is copied back and returned.
				switch (operation)
				{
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

				if (this._btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return this._btrStatus;
			}

			/// <summary>
			/// Deletion depends on positioning. Exists looks the record up by the chosen key, and
			/// DeleteLast then removes whatever record that lookup left current. Both a missing
			/// record and a failed delete return false; the final status stays in _btrStatus. The
			/// caller's object is overwritten with the found record, or cleared.
			/// </summary>
			public bool Delete(GangNms commonObject, short keyNumber = 0)
			{
				if (this.Exists(ref commonObject, keyNumber))
				{
					this._btrStatus = this.DeleteLast();
					if (this._btrStatus == BtrStatus.Success)
					{
						return true;
					}
					return false;
				}
				return false;
			}

			public BtrStatus Insert(ref GangNms commonObject)
			{
				// On success the buffer is copied back, so any values the file fills in during
				// insert reach the caller's object.
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				this._btrStatus = this._datFile.InsertRecord();
				if (this._btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				}
				return this._btrStatus;
			}

 			public bool InsertOrUpdate(GangNms commonObject, short keyNumber = 0)
			{
                // The caller's data is copied before Exists runs, because Exists overwrites the
                // object with the stored record or clears it on a miss. Update or Insert then
                // writes the caller's original values.
                GangNms tempCommonObject = new GangNms();
                tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

				// On a hit, Update writes over the record that Exists just made current; on a
				// miss, the saved copy is inserted as a new record.
				if (this.Exists(ref commonObject, keyNumber))
				{
					return (this.Update(ref tempCommonObject) == BtrStatus.Success);
				}
				return (this.Insert(ref tempCommonObject) == BtrStatus.Success);
			}

			/// <summary>
			/// Saves without waiting on locks and, only when a new record is inserted, takes a
			/// multi-record lock on it. A lock conflict surfaces as RecordLockedException.
			/// </summary>
			public BtrStatus SaveAndLockMulti(GangNms commonObject, short keyNumber = 0)
			{
				return this.Save(commonObject, keyNumber, BtrOpCode.MultiLockNoWait);
			}

			public BtrStatus SaveAndLockSingle(GangNms commonObject, short keyNumber = 0)
			{
				return this.Save(commonObject, keyNumber, BtrOpCode.SingleLockNoWait);
			}

			public BtrStatus Update(ref GangNms commonObject)
			{
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Updates whichever record the file is currently positioned on, so a Get or Exists
                // call must come first. The buffer is copied back only on success.
                this._btrStatus = this._datFile.UpdateRecord(-1);
                if (this._btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                return this._btrStatus;
			}

            /// <summary>
            /// Chooses between update and insert from _btrStatus as left by the previous operation:
            /// Success means the file is positioned on an existing record, so it is updated; any
            /// other status leads to an insert. Callers should run a lookup such as Exists
            /// immediately before. Unsupported lock types throw before anything is written.
            /// </summary>
            private BtrStatus Save(GangNms commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Nothing)
            {
                if(lockType != BtrOpCode.Nothing && lockType != BtrOpCode.SingleLockNoWait && lockType != BtrOpCode.MultiLockNoWait)
                {
                    throw new ArgumentOutOfRangeException("lockType");
                }
				
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Update here uses the file's current position, not a fresh lookup by keyNumber.
                if(this._btrStatus == BtrStatus.Success)
                {
                    this._btrStatus = this._datFile.UpdateRecord(-1);
                }
                else
                {
                    this._btrStatus = this._datFile.InsertRecord();
                    if(this._btrStatus == BtrStatus.Success)
                    {
                        // Locking happens only after a successful insert. On the update path
                        // keyNumber and lockType have no effect. The lock result overwrites
                        // _btrStatus, so the returned status reflects the lock rather than the
                        // insert.
                        switch(lockType)
                        {

                            case BtrOpCode.MultiLockNoWait:
                                // If we're user wants the records locked (x-lock),
                                // we do it now...
                                this.LockMultiRecord(ref commonObject, keyNumber);
                                break;

                            case BtrOpCode.SingleLockNoWait:
                                // If we're user wants the records locked (x-lock),
                                // we do it now...
                                this.LockSingleRecord(ref commonObject, keyNumber);											
                                break;
                        }
                    }
                }
				
                return this._btrStatus;
            }

			#endregion
			
			#region Locking Methods
			/// <summary>
            /// Locks the current record with a multi-record lock.
            /// </summary>
            /// <returns>Boolean True for success, False otherwise.</returns>
            public bool LockMultiRecord(ref GangNms commonObject, short keyNumber)
            {
                // The buffer is copied back whatever the lock status is, so the caller's object
                // reflects the record as the file holds it after the call.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

                // A lock refused because another user holds the record becomes an exception rather
                // than a false return; false means some other failure.
                if (this.RecordWasLocked)
                {
                    throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
                }

                return (this._btrStatus == BtrStatus.Success);
            }

            /// <summary>
            /// Locks the current record with a single-record lock.
            /// </summary>
            /// <returns>Boolean True for success, False otherwise.</returns>
            public bool LockSingleRecord(ref GangNms commonObject, short keyNumber)
            {
                // Same flow as LockMultiRecord, but takes a single-record lock. The buffer is
                // copied back on every outcome, and a busy record raises RecordLockedException.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

                if (this.RecordWasLocked)
                {
                    throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
                }

                return (this._btrStatus == BtrStatus.Success);
            }
			#endregion
		}
}
