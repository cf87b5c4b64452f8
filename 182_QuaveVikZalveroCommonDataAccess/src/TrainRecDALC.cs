using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Typed access to the training record file. Every call stores its outcome in _btrStatus, which
	/// later calls such as Save read.
	/// </summary>
	public class TrainRecDALC : _BaseDALC
	{
		#region Constructors
		/// <summary>
		/// This leaves the file unopened, so OpenFile must be called before any other member.
		/// </summary>
		public TrainRecDALC()
		{

		}

		public TrainRecDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
			BtrFileMode accessMode = Enumerations.BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Only NoError keeps the instance. A missing file throws FileNotFoundException, and
			// any other status throws IOException with that status in the message.
			switch(this._btrStatus)
			{
				case BtrStatus.NoError:
					break;

				case BtrStatus.FileNotFound:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName +
						"'.  LastStatus = '" + this._btrStatus.ToString() + "'");
			}
		}
		#endregion Constructors


		#region OpenFile function
		/// <summary>
		/// Open data access file.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = Enumerations.BtrFileMode.Normal,
			int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The status is kept on the instance so callers and Save can read the outcome of the
			// last operation.
			this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId,
				systemId, 199, 207, 211, -1, 218, 226, 230, -1);

			return this._btrStatus;
		}
		#endregion OpenFile function


		#region Hybrid Btrieve Methods
		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a
		/// specified plot of the dat record (the key plot).
		/// As an output, it receives the dat record data from the DAT File.
		/// </param>
		/// <returns>True if the record was found. False for all else.</returns>
		public bool Exists(ref Objects.TrainRec commonObject, short keyNumber = 0)
		{
			// This is the same lookup as Get. On a hit, commonObject is replaced by the stored
			// record; on a miss, it is cleared.
			return this.Get(ref commonObject, keyNumber);
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public bool Get(ref Objects.TrainRec commonObject, short keyNumber = 0)
		{
			// Any status other than NoError, including a read error, is reported as false.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public BtrStatus GetEqual(ref Objects.TrainRec commonObject, short keyNumber = 0)
		{
			this._btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);

			return this._btrStatus;
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public BtrStatus GetFirst(ref Objects.TrainRec commonObject, short keyNumber = 0)
		{
			this._btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);

			return this._btrStatus;
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public BtrStatus GetGreater(ref Objects.TrainRec commonObject, short keyNumber = 0)
		{
			this._btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);

			return this._btrStatus;
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public BtrStatus GetGreaterOrEqual(ref Objects.TrainRec commonObject, short keyNumber = 0)
		{
			this._btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);

			return this._btrStatus;
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public BtrStatus GetLast(ref Objects.TrainRec commonObject, short keyNumber = 0)
		{
			this._btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);

			return this._btrStatus;
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public BtrStatus GetLess(ref Objects.TrainRec commonObject, short keyNumber = 0)
		{
			this._btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);

			return this._btrStatus;
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public BtrStatus GetLessOrEqual(ref Objects.TrainRec commonObject, short keyNumber = 0)
		{
			this._btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);

			return this._btrStatus;
		}

		/// <param name="commonObject">
		/// If keyNumber is not -1, then this commonObject
		/// is used as an input/output parameter.
		/// As input:
		/// - It is used as a filter and must contain a non-blank value for a specified
		///	plot of the dat record (defined by the key number).
		/// As an output:
		/// - It receives the dat record data retrieved from the DAT File.
		/// </param>
		/// <returns>A List&lt;TrainRec> for all records matching the filter.</returns>
		public List<Objects.TrainRec> GetList(Objects.TrainRec commonObject, short keyNumber)
		{
			// -1 means all records. Any lower value is rejected before the file is touched.
			if(keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			bool recordPassed;
			List<Objects.TrainRec> commonObjectList = new List<Objects.TrainRec>();

			// Check key number for indication that get first should be performed
			if(keyNumber == -1)
			{
				// Do nothing and override filter
				this._btrStatus = this._datFile.GetFirst(0);
			}
			else
			{
				if(commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

				// Move btrieve to first record of the filter
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
			}

			// If nothing is positioned (an empty file or no key at or past the filter), the loop
			// never runs and an empty list is returned. An unsupported key number above 1 also
			// goes unreported in that case.
			while(this._btrStatus == BtrStatus.NoError)
			{
				recordPassed = true;

				using(Objects.TrainRec currentRecord = new Objects.TrainRec() { tRecBuffer = this._datFile.Record.ValueRaw })
				{
					switch(keyNumber)
					{
						// Get all
						case -1:
							Objects.TrainRec allRecordData = GetRecordData();
							{
								commonObjectList.Add(allRecordData);
							}
							break;

						// By CourseDate/EventNumber/Person
						case 0:
							// Matches are compared after trimming and upper-casing. A blank
							// EventNum or PersonnelID in the filter matches any value.
							if(currentRecord.CourseDate.Trim().ToUpper() == commonObject.CourseDate.Trim().ToUpper())
							{
								if(currentRecord.EventNum.Trim().ToUpper() != commonObject.EventNum.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.EventNum.Trim()))
								{
									recordPassed = false;
									// This break leaves the switch only. The loop still advances
									// and then stops because recordPassed is false.
									break;
								}
								else if(currentRecord.PersonnelID.Trim().ToUpper() != commonObject.PersonnelID.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.PersonnelID.Trim()))
								{
									recordPassed = false;
									break;
								}
								else
								{
									Objects.TrainRec recordData = GetRecordData();
									{
										commonObjectList.Add(recordData);
									}
								}
							}
							else
							{
								// The first record that fails the filter ends the scan. Matching
								// records are expected to be contiguous in key order from the
								// start position.
								recordPassed = false;
							}

							break;

						// By RefresherDate
						case 1:
							if(currentRecord.RefresherDate.Trim().ToUpper() == commonObject.RefresherDate.Trim().ToUpper())
							{
								Objects.TrainRec refresherRecordData = GetRecordData();
								{
									commonObjectList.Add(refresherRecordData);
								}
							}
							else
							{
								recordPassed = false;
							}

							break;

						// This is reached only when a record was positioned, so the throw happens
						// after the first read.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
								keyNumber.ToString() + "]");
					}
				}

				// The file advances before the pass check. After the loop, the position is one
				// record past the last one examined.
				if(keyNumber == -1)
				{
					this._btrStatus = this._datFile.GetNext(0);
				}
				else
				{
					this._btrStatus = this._datFile.GetNext(keyNumber);
				}

				if(this._btrStatus == BtrStatus.NoError)
				{
					if(recordPassed)
					{
						continue;
					}
				}

				break;
			}

			return commonObjectList;
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public BtrStatus GetNext(ref Objects.TrainRec commonObject, short keyNumber = 0)
		{
			this._btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);

			return this._btrStatus;
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public BtrStatus GetPrevious(ref Objects.TrainRec commonObject, short keyNumber = 0)
		{
			this._btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);

			return this._btrStatus;
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as an output value.
		/// If the book mark is not set, then the commonObject is left unchanged
		/// and a status of 'BadKeyNumber' is returned.
		/// </param>
		public BtrStatus GoToBookMark(ref Objects.TrainRec commonObject)
		{
			// Without a bookmark, the status is set to BadKeyNumber and commonObject is left
			// unchanged. If the direct read fails, commonObject is cleared instead.
			if(this._datFile.BookmarkIsSet)
			{
				// The record is read back directly at the saved bookmark, using the key number
				// that was saved with it.
				this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);

				if(this._btrStatus == BtrStatus.NoError)
				{
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
			}
			else
			{
				this._btrStatus = BtrStatus.BadKeyNumber;
			}

			return this._btrStatus;
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public BtrStatus StepFirst(ref Objects.TrainRec commonObject)
		{
			this._btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);

			return this._btrStatus;
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public BtrStatus StepLast(ref Objects.TrainRec commonObject)
		{
			this._btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);

			return this._btrStatus;
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public BtrStatus StepNext(ref Objects.TrainRec commonObject)
		{
			this._btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);

			return this._btrStatus;
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public BtrStatus StepPrevious(ref Objects.TrainRec commonObject)
		{
			this._btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);

			return this._btrStatus;
		}


		private TrainRec GetRecordData()
		{
			TrainRec currentRecord = new TrainRec() { tRecBuffer = this._datFile.Record.ValueRaw };
			{
				return currentRecord;
			}
		}


		/// <summary>
		/// The file buffer is loaded from commonObject first, so the key value for the Get
		/// operations comes from the caller's object. The Step operations ignore keyNumber.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Objects.TrainRec commonObject, short keyNumber = 0)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch(operation)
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

			if(this._btrStatus == BtrStatus.NoError)
			{
				// Return the data in this commonObject
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			else
			{
				// No record was returned, so clear the commonObject
				commonObject.tClearRec();
			}

			return this._btrStatus;
		}
		#endregion Hybrid Btrieve Methods


		#region BTR Duplicates
		/// <param name="commonObject">
		/// Work as an input and output.
		/// If the common object exists then it will be returned with the data from the DAT File.
		/// If the common object does not exist it will be cleared.
		/// </param>
		public bool Delete(TrainRec commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the matching record and loads it into commonObject.
			// DeleteLast runs only after that succeeds; when no match is found, nothing is deleted
			// and commonObject is cleared.
			if(Exists(ref commonObject, keyNumber))
			{
				this._btrStatus = DeleteLast();

				if(this._btrStatus == BtrStatus.NoError)
				{
					return true;
				}
				else
				{
					return false;
				}
			}

			return false;
		}

		/// <param name="commonObject">
		/// Work as an input and output.
		/// If the insert is successful, then the common object will have its data returned.
		/// </param>
		public BtrStatus Insert(ref TrainRec commonObject)
		{
			// On failure the caller's object keeps its input values. On success it receives the
			// buffer as it stands after the insert.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.InsertRecord();

			if(this._btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}

			return this._btrStatus;
		}

		/// <summary>
		/// Inserts or Updates a commonObject element based on commonObject's ability to be retrieved
		/// using keyNumber.
		/// </summary>
		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and an output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public bool InsertOrUpdate(Objects.TrainRec commonObject, short keyNumber = 0)
		{
			// The buffer is copied before Exists because Exists overwrites commonObject with the
			// stored record on a hit and clears it on a miss. The copy keeps the caller's new
			// values for Update or Insert.
			Objects.TrainRec commonObject2 = new Objects.TrainRec() { tRecBuffer = commonObject.tRecBuffer };

			if(Exists(ref commonObject, keyNumber))
			{
				// Exists has just found the record, so the file is positioned on it for the
				// update.
				return (this.Update(ref commonObject2) == BtrStatus.NoError);
			}
			else
			{
				return (this.Insert(ref commonObject2) == BtrStatus.NoError);
			}
		}

		/// <param name="commonObject">
		/// Work as an input and output.
		/// If the save is successful, then the common object will have its data returned.
		/// </param>
		public BtrStatus SaveAndLockMulti(TrainRec commonObject, short keyNumber = 0)
		{
			return (this.Save(commonObject, keyNumber, BtrOpCode.MultipleReadAndLock));
		}

		/// <param name="commonObject">
		/// Work as an input and output.
		/// If the save is successful, then the common object will have its data returned.
		/// </param>
		public BtrStatus SaveAndLockSingle(TrainRec commonObject, short keyNumber = 0)
		{
			return (this.Save(commonObject, keyNumber, BtrOpCode.SingleReadAndLock));
		}

		/// <param name="commonObject">
		/// Work as an input and output.
		/// If the update is successful, then the common object will
		/// have its data returned.
		/// </param>
		public BtrStatus Update(ref TrainRec commonObject)
		{
			// Update acts on the file's current record, so a Get or Exists for the same record
			// should precede it.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.UpdateRecord();

			if(this._btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}

			return this._btrStatus;
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and an output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		private BtrStatus Save(Objects.TrainRec commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotApplicable)
		{
			// Only no lock, a single lock or a multiple lock is accepted. Any other op code throws
			// before the file is touched.
			if(lockType != BtrOpCode.NotApplicable && lockType != BtrOpCode.SingleReadAndLock &&
				lockType != BtrOpCode.MultipleReadAndLock)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Insert versus update is decided from the status left by the previous call on this
			// instance, not by a lookup here. A Get or Exists for the same record must run just
			// before; any failed earlier call, including not found, leads to an insert.
			if(this._btrStatus == BtrStatus.NoError)
			{
				this._btrStatus = this._datFile.UpdateRecord();
			}
			else
			{
				// Locks are taken only after a successful insert. The update branch never locks,
				// and keyNumber is used only for the lock.
				this._btrStatus = this._datFile.InsertRecord();

				if(this._btrStatus == BtrStatus.NoError)
				{
					switch(lockType)
					{
						case BtrOpCode.SingleReadAndLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.MultipleReadAndLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;

						default:
							break;
					}
				}
			}

			return this._btrStatus;
		}
		#endregion BTR Duplicates


		#region Locking Methods
		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public bool LockMultiRecord(ref Objects.TrainRec commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so commonObject holds what the file
			// buffer holds after the call, even on failure.
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			// A lock conflict throws RecordLockedException instead of returning false. The buffer
			// has already been copied back into commonObject before the throw.
			if(base.RecordWasLocked)
			{
				throw new RecordLockedException(@"Record or file is in use and cannot be locked for editing.");
			}

			return (this._btrStatus == BtrStatus.NoError);
		}

		/// <param name="commonObject">
		/// The passed in commonObject is used as both an input and output value.
		/// As input, it requires the user to pass in a non-blank value for a specified
		/// plot of the dat record (defined by the key number).
		/// As an output, it receives the dat record data retrieved from the DAT File.
		/// </param>
		public bool LockSingleRecord(ref Objects.TrainRec commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
			// The buffer is copied back whatever the status, as in LockMultiRecord.
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			if(base.RecordWasLocked)
			{
				throw new RecordLockedException(@"Record or file is in use and cannot be locked for editing.");
			}

			return (this._btrStatus == BtrStatus.NoError);
		}
		#endregion Locking Methods
	}
}
