namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;
	using QuaveVik.Zalvero.Database;

	/// <summary>
	/// Data access for CdCrtd records. Every operation overwrites the stored last status, which
	/// later calls such as Save depend on, so one instance must not be shared across interleaved
	/// sequences of calls.
	/// </summary>
	public class CdCrtdDALC : _BaseDALC
	{
		#region CONSTRUCTORS

		public CdCrtdDALC()
		{
		} // constructor

		public CdCrtdDALC(
			string datFileName,
			string userId = " ",
			bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			string systemId = " "
			)
		{
			// Open failures are turned into exceptions, so a constructed instance always has its
			// file open. A missing file gives FileNotFoundException, and any other status gives
			// IOException naming that status.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// exception handling
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					{
						break;
					} // case

				case BtrStatus.FileNotFound:
					{
						throw new FileNotFoundException("Could not find DAT file.", datFileName);
					} // case

				default:
					{
						throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
					} // case
			} // switch
		} // constructor

		#endregion CONSTRUCTORS

		#region METHODS

		public BtrStatus OpenFile(
			string datFileName,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			bool enableTimestamp = true,
			string userId = " ",
			string systemId = " "
			)
		{
			// The status is kept as well as returned, because Save and the lock checks read the
			// last stored status.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

			return (_btrStatus);
		} // OpenFile()

		public bool Exists(ref CdCrtd commonObject, Int16 keyNumber = 0)
		{
			return (Get(ref commonObject, keyNumber));
		} // Exists()

		/// <summary>
		/// Looks for the record in the index identified by "keyNumber" that is equal to the data in the variable "commonObject" and then loads the record
		/// into that object.
		/// </summary>
		/// <param name="commonObject"> The object for which to look. </param>
		/// <param name="keyNumber">    An index into the Btrieve file. </param>
		/// <returns> true if the record is found, false otherwise </returns>
		public bool Get(ref CdCrtd commonObject, Int16 keyNumber = 0)
		{
			// Only NoError counts as found. Any error status also returns false, so a false result
			// does not prove that the record is absent.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		} // Get()

		public BtrStatus GetEqual(ref CdCrtd commonObject, Int16 keyNumber = 0)
		{
			// validate parameters
			{
				/* nothing to do, keyNumber is optional, and, by definition, valid */
			}

			return (ExecuteBtrieveGetOperation(BtrOpCode.GetMember_Equal, ref commonObject, keyNumber));
		} // GetEqual()

		public BtrStatus GetFirst(ref CdCrtd commonObject, Int16 keyNumber = 0)
		{
			// validate parameters
			{
				/* nothing to do, keyNumber is optional, and, by definition, valid */
			}

			return (ExecuteBtrieveGetOperation(BtrOpCode.GetMember_First, ref commonObject, keyNumber));
		} // GetFirst()

		public BtrStatus GetGreater(ref CdCrtd commonObject, Int16 keyNumber = 0)
		{
			// validate parameters
			{
				/* nothing to do, keyNumber is optional, and, by definition, valid */
			}

			return (ExecuteBtrieveGetOperation(BtrOpCode.GetMember_Greater, ref commonObject, keyNumber));
		} // GetGreater()

		public BtrStatus GetGreaterOrEqual(ref CdCrtd commonObject, Int16 keyNumber = 0)
		{
			// validate parameters
			{
				/* nothing to do, keyNumber is optional, and, by definition, valid */
			}

			return (ExecuteBtrieveGetOperation(BtrOpCode.GetMember_GreaterThanOrEqual, ref commonObject, keyNumber));
		} // GetGreaterOrEqual()

		public BtrStatus GetLast(ref CdCrtd commonObject, Int16 keyNumber = 0)
		{
			// validate parameters
			{
				/* nothing to do, keyNumber is optional, and, by definition, valid */
			}

			return (ExecuteBtrieveGetOperation(BtrOpCode.GetMember_Last, ref commonObject, keyNumber));
		} // GetLast()

		public BtrStatus GetLess(ref CdCrtd commonObject, Int16 keyNumber = 0)
		{
			// validate parameters
			{
				/* nothing to do, keyNumber is optional, and, by definition, valid */
			}

			return (ExecuteBtrieveGetOperation(BtrOpCode.GetMember_LessThan, ref commonObject, keyNumber));
		} // GetLess()

		public BtrStatus GetLessOrEqual(ref CdCrtd commonObject, Int16 keyNumber = 0)
		{
			// validate parameters
			{
				/* nothing to do, keyNumber is optional, and, by definition, valid */
			}

			return (ExecuteBtrieveGetOperation(BtrOpCode.GetMember_LessThanOrEqual, ref commonObject, keyNumber));
		} // GetLessOrEqual()

		/// <summary>
		/// <para>Loads all records fitting the provided key into one or more commonObjects.</para>
		/// <para>If keyNumber is -1, all records in the file are returned and commonObject is not used.</para>
		/// <para>Otherwise the records whose key matches the values provided in the commonObject are returned.</para>
		/// </summary>
		/// <param name="commonObject"> The object holding the key values to match. </param>
		/// <param name="keyNumber"> The key to use, or -1 for all records. </param>
		/// <returns> The list of matching records. </returns>
		public List<CdCrtd> GetList(CdCrtd commonObject, Int16 keyNumber)
		{
			// validate parameters
			{
				if (keyNumber < -1)
				{
					throw new ArgumentOutOfRangeException("keyNumber");
				} // if
			}

			List<CdCrtd> list = new List<CdCrtd>();
			Boolean continueLoop = true;

			// Key -1 starts from GetFirst() with no key and then walks with GetNext() with no key,
			// so every record is returned and commonObject is never read.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				} // if

				// The seek reads its key values from the record buffer, so the caller's key fields
				// must be loaded before the call.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			} // if

			// Keys are read in ascending order from the first match, so for key 0 all matches are
			// contiguous and the first mismatch ends the list.
			while ((_btrStatus == BtrStatus.NoError) && (continueLoop))
			{
				using (CdCrtd recordObject = new CdCrtd())
				{
					recordObject.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							{
								list.Add(GetRecordData());

								break;
							} // case

						case 0:
							{
								// Matching ignores case and surrounding blanks, so " ab" and "AB "
								// count as the same ID.
								if (recordObject.CDCreatedID.Trim().ToUpper() == commonObject.CDCreatedID.Trim().ToUpper())
								{
									list.Add(GetRecordData());
								}
								else
								{
									continueLoop = false;
								} // else

								break;
							} // case

						default:
							{
								// This throw is reached only once a record has been read. If
								// nothing is found, the method returns an empty list without
								// checking the key.
								throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
							} // case
					} // switch
				} // using

				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				} // if
			} // while

			return (list);
		} // GetList()

		public BtrStatus GetNext(ref CdCrtd commonObject, Int16 keyNumber = 0)
		{
			// validate parameters
			{
				/* nothing to do, keyNumber is optional, and, by definition, valid */
			}

			return (ExecuteBtrieveGetOperation(BtrOpCode.GetMember_Next, ref commonObject, keyNumber));
		} // GetNext()

		public BtrStatus GetPrevious(ref CdCrtd commonObject, Int16 keyNumber = 0)
		{
			// validate parameters
			{
				/* nothing to do, keyNumber is optional, and, by definition, valid */
			}

			return (ExecuteBtrieveGetOperation(BtrOpCode.GetMember_Previous, ref commonObject, keyNumber));
		} // GetPrevious()

		public BtrStatus GoToBookMark(ref CdCrtd commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				// The bookmark and the key it was taken under are both reused, so later
				// Next/Previous calls continue along that key.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.NoError)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				} // if

				return (_btrStatus);
			}
			else
			{
				// The failure is stored as the last status as well, so a following Save takes the
				// insert path.
				_btrStatus = BtrStatus.BookmarkNotFound;
				return (BtrStatus.BookmarkNotFound);
			} // if
		} // GoToBookMark()

		public BtrStatus StepFirst(ref CdCrtd commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepMember_First, ref commonObject, 0));
		} // StepFirst()

		public BtrStatus StepLast(ref CdCrtd commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepMember_Last, ref commonObject, 0));
		} // StepLast()

		public BtrStatus StepNext(ref CdCrtd commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepMember_Next, ref commonObject, 0));
		} // StepNext()

		public BtrStatus StepPrevious(ref CdCrtd commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepMember_Previous, ref commonObject, 0));
		} // StepPrevious()

		private CdCrtd GetRecordData()
		{
			CdCrtd recordObject = new CdCrtd();
			recordObject.tRecBuffer = _datFile.Record.ValueRaw;

			return (recordObject);
		} // GetRecordData()

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CdCrtd commonObject, Int16 keyNumber = 0)
		{
			// validate parameters
			{
				/* nothing to do, keyNumber is optional, and, by definition, valid */
			}

			// Btrieve get operations take their key values from the record buffer, so the caller's
			// buffer is loaded before the call.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case BtrOpCode.GetMember_Equal:
					{
						_btrStatus = _datFile.GetEqual(keyNumber);

						break;
					} // case

				case BtrOpCode.GetMember_First:
					{
						_btrStatus = _datFile.GetFirst(keyNumber);

						break;
					} // case

				case BtrOpCode.GetMember_Greater:
					{
						_btrStatus = _datFile.GetGreater(keyNumber);

						break;
					} // case

				case BtrOpCode.GetMember_GreaterThanOrEqual:
					{
						_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);

						break;
					} // case

				case BtrOpCode.GetMember_Last:
					{
						_btrStatus = _datFile.GetLast(keyNumber);

						break;
					} // case

				case BtrOpCode.GetMember_LessThan:
					{
						_btrStatus = _datFile.GetLess(keyNumber);

						break;
					} // case

				case BtrOpCode.GetMember_LessThanOrEqual:
					{
						_btrStatus = _datFile.GetLessOrEqual(keyNumber);

						break;
					} // case

				case BtrOpCode.GetMember_Next:
					{
						_btrStatus = _datFile.GetNext(keyNumber);

						break;
					} // case

				case BtrOpCode.GetMember_Previous:
					{
						_btrStatus = _datFile.GetPrevious(keyNumber);

						break;
					} // case

				// Step operations move by physical position and ignore keyNumber, which is why the
				// Step methods pass 0.
				case BtrOpCode.StepMember_First:
					{
						_btrStatus = _datFile.StepFirst();

						break;
					} // case

				case BtrOpCode.StepMember_Last:
					{
						_btrStatus = _datFile.StepLast();

						break;
					} // case

				case BtrOpCode.StepMember_Next:
					{
						_btrStatus = _datFile.StepNext();

						break;
					} // case

				case BtrOpCode.StepMember_Previous:
					{
						_btrStatus = _datFile.StepPrevious();

						break;
					} // case
			} // switch

			// On success the object holds the record read. On any failure it is cleared, so stale
			// data is never left behind after a miss.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			} // if

			return (_btrStatus);
		} // ExecuteBtrieveGetOperation()

		public Boolean Delete(CdCrtd commonObject, Int16 keyNumber = 0)
		{
			// Exists positions the file on the matching record, which DeleteLast then removes. On
			// a miss, commonObject is cleared.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();

				if (_btrStatus == BtrStatus.NoError)
				{
					return (true);
				}
				else
				{
					return (false);
				} // if
			}
			else
			{
				return (false);
			} // if
		} // Delete()

		/// <summary>
		/// <para> Inserts a new record with the data provided.</para>
		/// <para> The commonObject provided must already have its record buffer loaded correctly.</para>
		/// <para>(For example: it should be cleared with a call to commonObject.tClearRec() prior to having </para>
		/// <para>its fields set as desired. </para>
		/// </summary>
		/// <param name="commonObject"> The record to insert. </param>
		/// <returns> an Enumerations.BtrStatus indicating success or describing an error. </returns>
		public BtrStatus Insert(ref CdCrtd commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord();

			// The buffer is copied back only on success. On failure the object keeps the caller's
			// values so the insert can be retried.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			} // if

			return (_btrStatus);
		} // Insert()

		public Boolean InsertOrUpdate(CdCrtd commonObject, Int16 keyNumber = 0)
		{
			CdCrtd objectCopy = new CdCrtd();
			objectCopy.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref objectCopy) == BtrStatus.NoError);
			}
			else
			{
				return (Insert(ref objectCopy) == BtrStatus.NoError);
			} // if
		} // InsertOrUpdate()

		public BtrStatus SaveAndLockMulti(CdCrtd commonObject, Int16 keyNumber = 0)
		{
			return (Save(commonObject, keyNumber, BtrOpCode.GetMember_Equal_WithMultiLock));
		} // SaveAndLockMulti()

		public BtrStatus SaveAndLockSingle(CdCrtd commonObject, Int16 keyNumber = 0)
		{
			return (Save(commonObject, keyNumber, BtrOpCode.GetMember_Equal_WithSingleLock));
		} // SaveAndLockSingle()

		/// <summary>
		/// <para> Updates the provided object to the specified record in the file.</para>
		/// <para> The commonObject provided must have its primary key field set to indicate</para>
		/// <para>an existent record.</para>
		/// <para>(For example: it should be properly loaded from the file with a call to </para>
		/// <para>one of the "Get*" methods. </para>
		/// </summary>
		/// <param name="commonObject"> The updated record. </param>
		/// <returns> an Enumerations.BtrStatus indicating success or describing an error. </returns>
		public BtrStatus Update(ref CdCrtd commonObject)
		{
			// Btrieve updates the record at the current position, so a Get on this instance must
			// come right before this call.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.UpdateRecord();

			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			} // if

			return (_btrStatus);
		} // Update()

		private BtrStatus Save(CdCrtd commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
		{
			// validate parameters
			{
				// Invalid means save without locking. Any other opcode besides the two lock
				// opcodes is rejected.
				if (!((lockType == BtrOpCode.Invalid) || (lockType == BtrOpCode.GetMember_Equal_WithSingleLock) || (lockType == BtrOpCode.GetMember_Equal_WithMultiLock)))
				{
					throw new ArgumentOutOfRangeException("lockType");
				} // if
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The branch depends on the status left by the previous call on this instance, not on
			// a lookup made here. After a successful Get, the record is updated in place. After a
			// failed one, or after GoToBookMark found no bookmark, it is inserted. Callers must
			// position on the record with a Get just before saving.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				// A lock is requested only for a newly inserted record, and only when lockType
				// asks for one. The update path never locks.
				if (_btrStatus == BtrStatus.NoError)
				{
					switch (lockType)
					{
						case BtrOpCode.GetMember_Equal_WithSingleLock:
							{
								LockSingleRecord(ref commonObject, keyNumber);

								break;
							} // case

						case BtrOpCode.GetMember_Equal_WithMultiLock:
							{
								LockMultiRecord(ref commonObject, keyNumber);

								break;
							} // case
					} // switch
				} // if
			} // if

			return (_btrStatus);
		} // Save()

		/// <summary>
		/// <para> Requests a multi-client lock on the record matching the provided object in the index identified by keyNumber,</para>
		/// <para> and loads the record into the object.</para>
		/// <para> Throws a RecordLockedException if the record or file is in use.</para>
		/// <para> Returns true if the lock was obtained without error, false otherwise.</para>
		/// </summary>
		public Boolean LockMultiRecord(ref CdCrtd commonObject, Int16 keyNumber)
		{
			// The buffer is copied back whatever the status, unlike the Get methods, which clear
			// the object on failure.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held by another client surfaces as an exception, not as a false return.
			// False means some other error.
			if (RecordWasLocked)
			{
				throw new RecordLockedException(
					"Record or file is in use and cannot be locked for editing.",
					string.Empty,
					string.Empty,
					0
					);
			} // if

			return (_btrStatus == BtrStatus.NoError);
		} // LockMultiRecord()

		/// <summary>
		/// <para> Requests a single-client lock on the record matching the provided object in the index identified by keyNumber,</para>
		/// <para> and loads the record into the object.</para>
		/// <para> Throws a RecordLockedException if the record or file is in use.</para>
		/// <para> Returns true if the lock was obtained without error, false otherwise.</para>
		/// </summary>
		public Boolean LockSingleRecord(ref CdCrtd commonObject, Int16 keyNumber)
		{
			// The buffer is copied back whatever the status. A record held by another client
			// raises RecordLockedException instead of returning false.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException(
					"Record or file is in use and cannot be locked for editing.",
					string.Empty,
					string.Empty,
					0
					);
			} // if

			return (_btrStatus == BtrStatus.NoError);
		} // LockSingleRecord()

		#endregion METHODS
	} // class
} // namespace
