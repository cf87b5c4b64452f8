namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;

	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;
	using QuaveVik.Zalvero.Database;

	/// <summary>
	/// This class is responsible for handling the Btrieve file-access logic required to persist 
	/// and retrieve data from the Btrieve database file related to the associated ChemSyns.  
	/// </summary> 
	public partial class ChemSynsDALC : _BaseDALC
	{ 
 
		/// <summary> 
		/// Deletes the record represented by the ChemSyns object from the database. 
		/// </summary>
		/// <param name="commonObject">Populated ChemSyns object</param>
		/// <param name="keyNumber">Index of the .dat file to utilize when searching for the record to be deleted. </param>
		public bool Delete(ChemSyns commonObject, short keyNumber = 0) 
		{ 
			// Exists positions the file on the matching record, and DeleteLast removes that
			// current record, so no other file operation may run between the two. The caller's
			// object is also overwritten or cleared by the lookup.
			if (Exists(ref commonObject, keyNumber)) 
			{
				_btrStatus = this.DeleteLast();
				if (_btrStatus == BtrStatus.Ok)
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
 
		/// <summary> 
		/// Insert a ChemSyns record into the file for the current instance of ChemSynsDALC.
		/// </summary> 
		/// <param name="commonObject">Populated ChemSyns object.</param>
		public BtrStatus Insert(ref ChemSyns commonObject)
		{ 
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = this._datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Ok)
			{
				// On failure the object keeps the caller's values; it is not cleared the way a
				// failed read clears it.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return this._btrStatus; 
		} 

		/// <summary>
		/// Inserts a new record or updates an existing record based on the existence of the 
		/// populated Instance of the ChemSyns passed in.  The Exists method is 
		/// called internally using the keyNumber specified.
		/// </summary>
		/// <param name="commonObject">ChemSyns object to be inserted or updated.</param>
		/// <param name="keyNumber">Key number to utilize when checking the existence of the ChemSyns</param>
		/// <returns>True if the ChemSyns was successfully inserted or updated</returns>
		public bool InsertOrUpdate(ChemSyns commonObject, short keyNumber = 0) 
		{ 
			// The copy is taken before Exists, because Exists overwrites commonObject with the
			// stored record or clears it. The copy keeps the caller's values for the write.
			ChemSyns commonObjectTemp = new ChemSyns(); 
			commonObjectTemp.tRecBuffer = commonObject.tRecBuffer;  
	
			if (Exists(ref commonObject, keyNumber)) 
			{ 
				// Update writes to the record that Exists just positioned on.
				return (this.Update(ref commonObjectTemp) == BtrStatus.Ok);
			} 
 
			return (this.Insert(ref commonObjectTemp) == BtrStatus.Ok);
		} 
 
		/// <summary>
		/// Saves the record represented by the provided ChemSyns by inserting a new record or updating an existing 
		/// record, locking a newly inserted record with a multi-record lock.
		/// </summary>
		/// <param name="commonObject">Populated ChemSyns object to be saved.</param>
		/// <param name="keyNumber">Key number to utilize when locking the ChemSyns</param>
		/// <returns>
		/// Returns the status of the operation.
		/// </returns>
		public BtrStatus SaveAndLockMulti(ChemSyns commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiLockingBias);
		}

		/// <summary>
		/// Saves the record represented by the provided ChemSyns by inserting a new record or updating an existing 
		/// record, locking a newly inserted record with a single-record lock.
		/// </summary>
		/// <param name="commonObject">Populated ChemSyns object to be saved.</param>
		/// <param name="keyNumber">Key number to utilize when locking the ChemSyns</param>
		/// <returns> 
		/// Returns the status of the operation.
		/// </returns>
		public BtrStatus SaveAndLockSingle(ChemSyns commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleLockingBias);
		}

		/// <summary> 
		/// Updates the record represented by the ChemSyns object in the database. 
		/// </summary> 
		/// <param name="commonObject">Populated ChemSyns object.</param>
		public BtrStatus Update(ref ChemSyns commonObject) 
 		{ 
			//initialize/reset the buffer to be sent to Btrieve
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// This updates the record the file is currently positioned on, so a successful read of
			// that record must come first.
			_btrStatus = this._datFile.UpdateRecord(-1);
			
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			
			return this._btrStatus; 
 		} 
 
		/// <summary>
		/// Saves the record represented by the provided ChemSyns.  If the last operation succeeded the current 
		/// record is updated; otherwise a new record is inserted and locked for the lock type specified.
		/// </summary>
		/// <param name="commonObject">Populated ChemSyns object to be saved.</param>
		/// <param name="keyNumber">Key number to utilize when locking the ChemSyns</param>
		/// <param name="lockType">Type of lock to obtain on the record being inserted.</param>
		/// <returns>
		/// Returns the status of the operation.
		/// </returns>
		private BtrStatus Save(ChemSyns commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Empty)
		{
			// Empty saves without taking a lock; any other opcode is rejected.
			if (lockType != BtrOpCode.Empty && lockType != BtrOpCode.SingleLockingBias && lockType != BtrOpCode.MultiLockingBias)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Update or insert is chosen from the status of the previous operation on this
			// instance, not from a lookup. After a successful read the current record is updated;
			// after any failure a new record is inserted.
			if (this._btrStatus == BtrStatus.Ok)
			{
				this._btrStatus = this._datFile.UpdateRecord(-1);
			}
			else
			{
				this._btrStatus = this._datFile.InsertRecord();

				if (this._btrStatus == BtrStatus.Ok)
				{
					// The lock call replaces _btrStatus, so the returned status is the lock's
					// result. If the lock throws RecordLockedException, the inserted record stays
					// in the file.
					switch (lockType)
					{ 
						case BtrOpCode.SingleLockingBias:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.MultiLockingBias:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}
 
		/// <summary>
		/// Locks the record represented by the ChemSyns object using the keyNumber specified with a multi-record lock.
		/// </summary>
		/// <param name="commonObject">Populated ChemSyns object to identify the record to lock</param>
		/// <param name="keyNumber">Key number to utilize to identify the record</param>
		/// <returns> 
		/// True if the record was locked, false if the record could not be locked.  A RecordLockedException is 
		/// thrown when the record was already locked.
		/// </returns> 
 		public bool LockMultiRecord(ref ChemSyns commonObject, short keyNumber) 
 		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = this._datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, unlike the read methods, which clear
			// it on failure.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock held elsewhere raises RecordLockedException rather than returning false;
			// false covers the other failures.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (this._btrStatus == BtrStatus.Ok);
  		} 
  
		/// <summary> 
		/// Locks the record represented by the ChemSyns using the keyNumber specified with a single-record lock.
		/// </summary> 
		/// <param name="commonObject">Populated ChemSyns object to identify the record to lock.</param> 
		/// <param name="keyNumber">Key number to utilize to identify the record</param>
		/// <returns>
		/// True if the record was locked, false if the record could not be locked.  A RecordLockedException is 
		/// thrown when the record was already locked.
		/// </returns> 
 		public bool LockSingleRecord(ref ChemSyns commonObject, short keyNumber) 
 		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = this._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// As in LockMultiRecord, a lock held elsewhere throws instead of returning false.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (this._btrStatus == BtrStatus.Ok);
 		}
	} 
}
