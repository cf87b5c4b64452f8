using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Holds the open file and the status of the latest operation. Derived classes store each
	/// result in _btrStatus, so RecordWasLocked and later saves read whatever the last call left.
	/// </summary>
	public class _BaseDALC
	{
		//--------------------------------------------------
		// Protected section
		//--------------------------------------------------

		//--------------------------------------------------
		// Variables
		//--------------------------------------------------
		protected BaseDATFile			_datFile	= null;
		protected BtrStatus				_btrStatus	= BtrStatus.NotYetSet;

		//--------------------------------------------------
		// Protected methods
		//--------------------------------------------------
		protected BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
		                             int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
		                             string systemId = " ", int tIdOffset = -1, int tTimestampOffset = -1,
		                             int tSysIdOffset = -1, int defDriveOffset = -1, int systemRcrdOffset = -1,
		                             int lastCallerTableIdOffset = -1, int rcrdSizeOffset = -1, int tActiveRecOffset = -1)
		{
			//--------------------------------------------------------
			// If the timestamp parameter is appropriately set to true,
			// then include all the required offset locations.
			//--------------------------------------------------------
			if (enableTimestamp)
			{
				// With timestamps on, the ID, timestamp and system ID offsets must all be
				// non-negative; the remaining offsets are passed through unchecked.
				if ((tIdOffset < 0) || (tTimestampOffset < 0) || (tSysIdOffset < 0))
				{
					throw new System.ArgumentOutOfRangeException("tIdOffset | tTimestampOffset | tSysIdOffset");
				}
				_datFile = new BaseDATFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
				                           tIdOffset, tTimestampOffset, tSysIdOffset, defDriveOffset, systemRcrdOffset,
				                           lastCallerTableIdOffset, rcrdSizeOffset, tActiveRecOffset);
			}
			else
			{
				// Without timestamps, the user ID, system ID and all offsets are ignored.
				_datFile = new BaseDATFile(datFileName, accessMode, cacheTimeout);
			}
			return _btrStatus;
		}

		//--------------------------------------------------
		// Public methods
		//--------------------------------------------------

		public BtrStatus DeleteLast()
		{
			// Acts on the file's current record; Delete calls this only right after a successful
			// Exists.
			_btrStatus = _datFile.DeleteRecord();
			return _btrStatus;
		}

		//--------------------------------------------------
		// Properties
		//--------------------------------------------------
		public bool RecordWasLocked
		{
			// True only when the most recently stored status is RecordInUse.
			get { return _btrStatus == BtrStatus.RecordInUse; }
		}
		//--------------------------------------------------
		// End of protected section
		//--------------------------------------------------
	}
}
