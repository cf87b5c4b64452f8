namespace QuaveVik.Zalvero.Common.DataAccess
{
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    
    public partial class N5_9DALC
    {
        /// <summary>
        /// Places a multiple-record lock on the record matching the <paramref name="commonObject"/>.
        /// </summary>
        /// <exception cref="RecordLockedException">If the record or file is in use.</exception>
        public bool LockMultiRecord(ref N5_9 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, unlike the get operations, which
            // clear the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked is set, the call throws instead of returning false, so callers
            // must handle both outcomes.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Places a single-record lock on the record matching the <paramref name="commonObject"/>.
        /// </summary>
        /// <exception cref="RecordLockedException">If the record or file is in use.</exception>
        public bool LockSingleRecord(ref N5_9 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }
    }
}
