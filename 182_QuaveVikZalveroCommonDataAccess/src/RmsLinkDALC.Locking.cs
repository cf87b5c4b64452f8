/*
 * Locks a link record by key, either as a single or a multiple lock. The object's buffer goes into
 * the file record, the lock runs, and the record is copied back into the object even when the lock
 * fails. When RecordWasLocked reports after the call, a RecordLockedException is thrown instead of
 * returning false.
 */
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public partial class RmsLinkDALC
    {
        #region Public Methods

        public bool LockMultiRecord(ref RmsLink commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Checked after the buffer is copied back, so the object already holds what the lock
            // call left in the record when the exception is thrown.
            if(RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.DS_Success;
        }

        public bool LockSingleRecord(ref RmsLink commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if(RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.DS_Success;
        }

        #endregion Public Methods
    }
}
