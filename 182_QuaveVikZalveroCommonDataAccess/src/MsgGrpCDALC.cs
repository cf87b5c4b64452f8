using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data access for MsgGrpC records. Each read loads the caller's buffer into the file record
	/// first, runs the operation and copies the result back. The status of every call is kept in
	/// _btrStatus, and later calls such as Save read it.
	/// </summary>
	public class MsgGrpCDALC : _BaseDALC
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="MsgGrpCDALC"/> class.
		/// </summary>
		public MsgGrpCDALC ()
		{
			//Default constructor
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MsgGrpCDALC"/> class attached to the specified BTRIEVE DAT file.
		/// </summary>
		/// <param name="datFileName">File path and name to the BTRIEVE DAT file.</param>
		/// <param name="userId">Used for time stamping, Not yet Implemented.</param>
		/// <param name="enableTimestamp">Enable or disable automatic record timestamping [default - enabled].</param>
		/// <param name="accessMode"><see cref="BtrFileMode"/> for file [default - Normal].</param>
		/// <param name="cacheTimeout">Cache timeout in seconds [-1 = no timeout, 0 = use db timeout].</param>
		/// <param name="systemId">Parameter is unused - only used in specialized sub classes.</param>
		public MsgGrpCDALC (string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// The status is checked here because OpenFile reports failure only through its return
			// value. A missing file throws FileNotFoundException, and any other failure throws
			// IOException naming the status.
			this.OpenFile (datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;

				case BtrStatus.FileNotFound:
					throw new FileNotFoundException ("Could not find DAT file.", datFileName);

				default:
					throw new IOException ("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString () + "'");
			}
		}
		#endregion


		#region Public Methods

		/// <summary>
		/// Opens the DAT file.
		/// </summary>
		/// <param name="datFileName">File path and name to the BTRIEVE DAT file.</param>
		/// <param name="accessMode"><see cref="BtrFileMode"/> for file [default - Normal].</param>
		/// <param name="cacheTimeout">Cache timeout in seconds [-1 = no timeout, 0 = use db timeout].</param>
		/// <param name="enableTimestamp">Enable or disable automatic record timestamping [default - enabled].</param>
		/// <param name="userId">Used for time stamping, Not yet Implemented.</param>
		/// <param name="systemId">Parameter is unused - only used in specialized sub classes.</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus OpenFile (string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Callers supply only the leading arguments; the trailing numeric arguments are the
			// same for every file opened through this class.
			_btrStatus = this.OpenFile (datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 32, 40, 22, -1, 54, 62, 44, -1);
			return _btrStatus;
		}


		/// <summary>
		/// Execute a GetEqual and returns true if record was found [if not, sets ClearRecord to true].
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <param name="keyNumber">Integer key number to use in search (0 - first key, 1 - second key, etc.).</param>
		/// <returns><para>True   = successful</para><para>False  = failure - check LastStatus for status code.</para></returns>
		public bool Exists (ref MsgGrpC commonObject, short keyNumber = 0)
		{
			// Same as Get. On a miss, commonObject is cleared, so its key values are lost.
			return this.Get (ref commonObject, keyNumber);
		}


		/// <summary>
		/// Execute a GetEqual and returns true if record was found [if not, sets ClearRecord to true].
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <param name="keyNumber">Integer key number to use in search (0 - first key, 1 - second key, etc.).</param>
		/// <returns><para>True   = successful</para><para>False  = failure - check LastStatus for status code.</para></returns>
		public bool Get (ref MsgGrpC commonObject, short keyNumber = 0)
		{
			return (GetEqual (ref commonObject, keyNumber) == BtrStatus.Success);
		}


		/// <summary>
		/// Executes a GetEqual.
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <param name="keyNumber">Integer key number to use in search (0 - first key, 1 - second key, etc.).</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus GetEqual (ref MsgGrpC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Executes a GetFirst.
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <param name="keyNumber">Integer key number to use in search (0 - first key, 1 - second key, etc.).</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus GetFirst (ref MsgGrpC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Executes a GetGreater.
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <param name="keyNumber">Integer key number to use in search (0 - first key, 1 - second key, etc.).</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus GetGreater (ref MsgGrpC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Executes a GetGreaterOrEqual.
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <param name="keyNumber">Integer key number to use in search (0 - first key, 1 - second key, etc.).</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus GetGreaterOrEqual (ref MsgGrpC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Executes a GetLast.
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <param name="keyNumber">Integer key number to use in search (0 - first key, 1 - second key, etc.).</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus GetLast (ref MsgGrpC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetLast, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Executes a GetLess.
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <param name="keyNumber">Integer key number to use in search (0 - first key, 1 - second key, etc.).</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus GetLess (ref MsgGrpC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetLess, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Executes a GetLessOrEqual.
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <param name="keyNumber">Integer key number to use in search (0 - first key, 1 - second key, etc.).</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus GetLessOrEqual (ref MsgGrpC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Gets a collection of records for the specified key-based Id.
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <param name="keyNumber">Integer key number to use in search (0 - first key, 1 - second key, etc.) [-1 = retrieve entire file].</param>
		/// <returns>Generic collection of <see cref="MsgGrpC"/> objects that meet the specified criteria.</returns>
		public List<MsgGrpC> GetList (MsgGrpC commonObject, short keyNumber)
		{
			// -1 walks the whole file and ignores commonObject, which may then be null. Keys 0 to
			// 2 filter by group or contact. A higher key throws only when a starting record is
			// found; if none is found, an empty list is returned.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException ("keyNumber");
			}

			var list = new List<MsgGrpC> ();
			var addVal = true;

			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst ();
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException ("commonObject");
				}

				// The search starts at the first record whose key is greater than or equal to the
				// caller's key values. The loop then stops at the first record that no longer
				// matches, so it relies on matching records being adjacent in key order.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual (keyNumber);
			}

			while (_btrStatus == BtrStatus.Success && addVal == true)
			{
				using (var tCommonObject = new MsgGrpC ())
				{
					tCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1: //Entire File -- retrieve all
							list.Add (GetRecordData ());
							break;

						// Group and contact compare case-insensitively after trimming. With a
						// blank ContactID, every record of the group is returned. With a
						// ContactID, the list stops at the first record of that group with another
						// contact.
						case 0: //GroupId + ContactId
							if (tCommonObject.GroupID.Trim ().ToUpper () == commonObject.GroupID.Trim ().ToUpper ())
							{
								if (tCommonObject.ContactID.Trim ().ToUpper () != commonObject.ContactID.Trim ().ToUpper () && !string.IsNullOrEmpty (commonObject.ContactID.Trim ()))
								{
									addVal = false;
									// This break only leaves the switch; addVal = false is what
									// ends the while loop.
									break;
								}
								list.Add (GetRecordData ());
							}
							else
							{
								addVal = false;
							}
							break;

						case 1: //GroupId
							if (tCommonObject.GroupID.Trim ().ToUpper () == commonObject.GroupID.Trim ().ToUpper ())
							{
								list.Add (GetRecordData ());
							}
							else
							{
								addVal = false;
							}
							break;

						case 2: //ContactId
							if (tCommonObject.ContactID.Trim ().ToUpper () == commonObject.ContactID.Trim ().ToUpper ())
							{
								list.Add (GetRecordData ());
							}
							else
							{
								addVal = false;
							}
							break;

						default:
							throw new ArgumentException ("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString () + "]");
					} //switch
				} //Using
				// The whole-file walk must keep using the keyless GetNext that matches the keyless
				// GetFirst. Keyed searches continue along the same key.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext ();
				}
				else
				{
					_btrStatus = _datFile.GetNext (keyNumber);
				}
			} //While

			return list;
		}


		/// <summary>
		/// Executes a GetNext.
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <param name="keyNumber">Integer key number to use in search (0 - first key, 1 - second key, etc.).</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus GetNext (ref MsgGrpC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetNext, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Executes a GetPrevious.
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <param name="keyNumber">Integer key number to use in search (0 - first key, 1 - second key, etc.).</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus GetPrevious (ref MsgGrpC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Sets the current record pointer to a previously bookmarked record.  Used in conjunction with SetBookmark.
		/// </summary>
		/// <param name="commonObject">Container for DAT file record data.</param>
		/// <returns><para><see cref="BtrStatus"/> code for this operation.</para> or <para>43 = Bookmark not set.</para></returns>
		public BtrStatus GoToBookMark (ref MsgGrpC commonObject)
		{
			// With no bookmark set, neither the file nor commonObject is touched, and
			// BookmarkNotSet is returned.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect (_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// A failed jump clears the caller's object, the same as the other gets.
					commonObject.tClearRec ();
				}
				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.BookmarkNotSet;
				return _btrStatus;
			}
		}


		/// <summary>
		/// Executes a StepFirst.
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus StepFirst (ref MsgGrpC commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepFirst, ref commonObject);
		}


		/// <summary>
		/// Executes a StepLast.
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus StepLast (ref MsgGrpC commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepLast, ref commonObject);
		}


		/// <summary>
		/// Executes a StepNext.
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus StepNext (ref MsgGrpC commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepNext, ref commonObject);
		}


		/// <summary>
		/// Executes a StepPrevious.
		/// </summary>
		/// <param name="commonObject">Filled buffer data object based on current key's data (only key data is used).</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus StepPrevious (ref MsgGrpC commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepPrevious, ref commonObject);
		}
		#endregion


		#region Private Methods
		private MsgGrpC GetRecordData ()
		{
			var tCommonObject = new MsgGrpC ();
			tCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return tCommonObject;
		}


		private BtrStatus ExecuteBtrieveGetOperation (BtrOpCode operation, ref MsgGrpC commonObject, short keyNumber = 0)
		{
			// The record buffer is loaded first because keyed gets read their key values from it.
			// Step operations ignore keyNumber.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation)
			{
				case BtrOpCode.GetEqual:
					_btrStatus = _datFile.GetEqual (keyNumber);
					break;

				case BtrOpCode.GetFirst:
					_btrStatus = _datFile.GetFirst (keyNumber);
					break;

				case BtrOpCode.GetGreater:
					_btrStatus = _datFile.GetGreater (keyNumber);
					break;

				case BtrOpCode.GetGreaterOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual (keyNumber);
					break;

				case BtrOpCode.GetLast:
					_btrStatus = _datFile.GetLast (keyNumber);
					break;

				case BtrOpCode.GetLess:
					_btrStatus = _datFile.GetLess (keyNumber);
					break;

				case BtrOpCode.GetLessOrEqual:
					_btrStatus = _datFile.GetLessOrEqual (keyNumber);
					break;

				case BtrOpCode.GetNext:
					_btrStatus = _datFile.GetNext (keyNumber);
					break;

				case BtrOpCode.GetPrevious:
					_btrStatus = _datFile.GetPrevious (keyNumber);
					break;

				case BtrOpCode.StepFirst:
					_btrStatus = _datFile.StepFirst ();
					break;

				case BtrOpCode.StepLast:
					_btrStatus = _datFile.StepLast ();
					break;

				case BtrOpCode.StepNext:
					_btrStatus = _datFile.StepNext ();
					break;

				case BtrOpCode.StepPrevious:
					_btrStatus = _datFile.StepPrevious ();
					break;
			}

			// On failure the caller's object is cleared, so it never keeps data from an earlier
			// record.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec ();
			}

			return _btrStatus;
		}
		#endregion


		#region WriteMethods

		#region Public Methods
		/// <summary>
		/// Delete a record - set commonObject to key values to delete and keyNumber to search by.
		/// </summary>
		/// <param name="commonObject">Defines key values and stores record values prior to deleting.</param>
		/// <param name="keyNumber">Key number to use when locating record to delete.</param>
		/// <returns>True = delete was successful, False = record was not deleted (check <see cref="_BaseDALC.LastStatus"/>).</returns>
		public bool Delete (MsgGrpC commonObject, short keyNumber = 0)
		{
			// The order matters: the GetEqual inside Exists positions the file on the record, and
			// DeleteLast removes that record. The caller's object is changed too. It holds the
			// stored record after a hit and is cleared after a miss.
			if (this.Exists (ref commonObject, keyNumber))
			{
				_btrStatus = this.DeleteLast ();
				if (_btrStatus == BtrStatus.Success)
					return true;
				else
					return false;
			}
			return false;
		}


		/// <summary>
		/// Inserts a <see cref="MsgGrpC"/> record to the DAT file.
		/// </summary>
		/// <param name="commonObject">Container for DAT file record data.</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus Insert (ref MsgGrpC commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord ();
			// On success the buffer is read back, so the caller holds the record as the file
			// returned it.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}


		/// <summary>
		/// Iserts or updates a <see cref="MsgGrpC"/> record to the DAT file.
		/// </summary>
		/// <param name="commonObject">Container for DAT file record data.</param>
		/// <param name="keyNumber">Integer key number to use when determining if record exists (0 - first key, 1 - second key, etc.).</param>
		/// <returns>Returns true is uccess else false</returns>
		public bool InsertOrUpdate (MsgGrpC commonObject, short keyNumber = 0)
		{
			// Exists overwrites commonObject with the stored record, or clears it on a miss. The
			// copy keeps the caller's new values for the Update or Insert below.
			var tCommonObject = new MsgGrpC ();
			tCommonObject.tRecBuffer = commonObject.tRecBuffer;
			// GetEqual also moves the current position to the matching record, which Update relies
			// on.
			if (this.Exists (ref commonObject, keyNumber))
			{
				return (this.Update (ref tCommonObject) == BtrStatus.Success);
			}
			else
			{
				return Insert (ref tCommonObject) == BtrStatus.Success;
			}
		}


		/// <summary>
		/// Saves and locks a record (assumes record has been retrieved first).
		/// </summary>
		/// <param name="commonObject">Container for DAT file record data.</param>
		/// <param name="keyNumber">Integer key number to use when determining if record exists (0 - first key, 1 - second key, etc.).</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus SaveAndLockMulti (MsgGrpC commonObject, short keyNumber = 0)
		{
			return Save (commonObject, keyNumber, BtrOpCode.InsertAndLockMulti);
		}


		/// <summary>
		/// Saves and locks a record (assumes record has been retrieved first).
		/// </summary>
		/// <param name="commonObject">Container for DAT file record data.</param>
		/// <param name="keyNumber">Integer key number to use when determining if record exists (0 - first key, 1 - second key, etc.).</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus SaveAndLockSingle (MsgGrpC commonObject, short keyNumber = 0)
		{
			return Save (commonObject, keyNumber, BtrOpCode.UpdateAndLock);
		}


		/// <summary>
		/// Updates a <see cref="MsgGrpC"/> record to the DAT file.
		/// </summary>
		/// <param name="commonObject">Container for DAT file record data.</param>
		/// <returns><see cref="BtrStatus"/> code for this operation.</returns>
		public BtrStatus Update (ref MsgGrpC commonObject)
		{
			// Updates the file's current record, so the record must have been positioned by a get
			// first. The -1 is passed through unchanged.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord (-1);
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		#endregion


		#region Private Methods
		/// <summary>
		/// Decides between update and insert from the status of the previous file operation, not
		/// from this record. A successful get just before this call means update; anything else
		/// means insert. Only the insert path takes a lock; the update path returns without
		/// locking.
		/// </summary>
		private BtrStatus Save (MsgGrpC commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None, UpdateAndLock and InsertAndLockMulti are accepted; any other code throws
			// before the file is touched.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.UpdateAndLock && lockType != BtrOpCode.InsertAndLockMulti)
			{
				throw new ArgumentOutOfRangeException ("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord (-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord ();
				if (_btrStatus == BtrStatus.Success)
				{
					// The lock call overwrites _btrStatus, so the returned status is the lock's.
					// If the lock throws RecordLockedException, the inserted record stays in the
					// file.
					switch (lockType)
					{
						case BtrOpCode.UpdateAndLock:
							this.LockSingleRecord (ref commonObject, keyNumber);
							break;

						case BtrOpCode.InsertAndLockMulti:
							this.LockMultiRecord (ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}


		/// <summary>
		/// Locks a <see cref="MsgGrpC"/> record in the DAT file with a multiple-record lock.
		/// </summary>
		/// <param name="commonObject">Container for DAT file record data.</param>
		/// <param name="keyNumber">Integer key number to use when determining if record exists (0 - first key, 1 - second key, etc.).</param>
		/// <returns>True = successful, False = failure - check <see cref="_BaseDALC.LastStatus"/> for status code.</returns>
		/// <exception cref="RecordLockedException">Thrown when the record cannot be locked due to either it or the entire file being locked by another process.</exception>
		public bool LockMultiRecord (ref MsgGrpC commonObject, short keyNumber)
		{
			// The buffer is copied back whatever the lock result, unlike the gets, which copy only
			// on success.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord (keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record or file held by another process raises RecordLockedException instead of
			// returning false. Other failures return false with the status in LastStatus.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException ("Record or file is in use and cannot be locked for editing.");
			}
			return (_btrStatus == BtrStatus.Success);
		}


		/// <summary>
		/// Locks a single <see cref="MsgGrpC"/> record to the DAT file.
		/// </summary>
		/// <param name="commonObject">Container for DAT file record data.</param>
		/// <param name="keyNumber">Integer key number to use when determining if record exists (0 - first key, 1 - second key, etc.).</param>
		/// <returns>True = successful, False = failure - check <see cref="_BaseDALC.LastStatus"/> for status code.</returns>
		/// <exception cref="RecordLockedException">Thrown when the record cannot be locked due to either it or the entire file being locked by another process.</exception>
		public bool LockSingleRecord (ref MsgGrpC commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord (keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException ("Record or file is in use and cannot be locked for editing.");
			}
			return _btrStatus == BtrStatus.Success;
		}
		#endregion

		#endregion
	}
}
