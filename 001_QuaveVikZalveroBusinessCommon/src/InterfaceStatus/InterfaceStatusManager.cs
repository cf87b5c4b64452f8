namespace QuaveVik.Zalvero.Business.Common.InterfaceStatus
{
    #region Using Directives

    using System;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.DataAccess;

    #endregion

    /// <summary>
    ///     Reads, saves and deletes interface status records in the interface status data file.
    /// </summary>
    public class InterfaceStatusManager : IDisposable
    {
        #region ========== MEMBER VARIABLES ==========

        private bool _disposed;
        private string _userId = string.Empty;
        private QuaveVik.Zalvero.Common.QuasaLin _quasaLin;
        private string _LastErrorDescription = string.Empty;

        #endregion

        public InterfaceStatusManager(QuaveVik.Zalvero.Common.QuasaLin quasaLinValue)
        {
            _quasaLin = quasaLinValue;
        }

        #region ========== DISPOSE ==========

        /// <summary>
        ///     Dispose of the class instance.
        ///     Disposes managed and unmanaged objects if and only if the object
        ///     runs the dispose procedure and isn't already disposed.
        /// </summary>
        /// <remarks>
        ///     Dispose(bool disposing) executes in two distinct scenarios.
        ///     If disposing equals true, the method has been called directly
        ///     or indirectly by a user's code. Managed and unmanaged resources
        ///     can be disposed.
        ///     If disposing equals false, the method has been called by the
        ///     runtime from inside the finalizer and you should not reference
        ///     other objects. Only unmanaged resources can be disposed.
        /// </remarks>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing && _quasaLin != null)
                {
                    _quasaLin = null;
                }
            }
            _disposed = true;
        }

        #endregion

        #region ========== FUNCTIONS ==========

        /// <summary>
        ///     Retrieves interface status row from the database based on the input interface type
        ///     and interface workstation id passed in.
        /// </summary>
        /// <param name="interfaceTypeValue">Type of the interface.</param>
        /// <param name="interfaceWorkstationId">Workstation the interface runs on.</param>
        /// <returns> The match interfaceStatus, or null if it does not exist. </returns>
        public IntStat GetInterfaceStatus(enInterfaceType interfaceTypeValue, string interfaceWorkstationId)
        {
            IntStat aInterfaceStatus = null;
            // The enum is stored as its integer in text. For example, a member with value 6 is
            // stored as "6".
            string strIdType = ((int)interfaceTypeValue).ToString();
            try
            {
                using (IntStatDALC aDalc = new IntStatDALC(
                _quasaLin.DataFilePath("INTSTAT"),
                _userId,
                true))
                {
                    IntStat aRecord = new IntStat();
                    aRecord.tClearRec();
                    aRecord.InterfaceType = strIdType;
                    // Reads from the first record at or after the requested type. The loop stops
                    // at the first record of a different type, so it relies on records of one type
                    // being contiguous in key order.
                    aDalc.GetGreaterOrEqual(ref aRecord, 1);
                    while (aDalc.LastStatus == BtrStatus.Success)
                    {
                        if (
                            aRecord.InterfaceType.Trim() != strIdType.Trim()
                            )
                        {
                            break;
                        }
                        // Both sides are trimmed, so padding in the stored field does not prevent
                        // a match.
                        if (aRecord.WorkstationId.Trim() == interfaceWorkstationId.Trim())
                        {
                            aInterfaceStatus = new IntStat();
                            aInterfaceStatus.tRecBuffer = aRecord.tRecBuffer;
                            break;
                        }
                        aDalc.GetNext(ref aRecord, 1);
                    }
                    aDalc.CloseFile();
                }
            }
            catch (Exception)
            {
                // Any failure reads as "not found", which makes SaveInterfaceStatus insert with a
                // new id.
                aInterfaceStatus = null;
            }
            return aInterfaceStatus;
        }

        /// <summary>
        ///     Inserts/updates a new InterfaceStatus in the database.
        /// </summary>
        /// <param name="interfaceTypeValue">Type of the interface.</param>
        /// <param name="interfaceStatusValue">Status to save.</param>
        /// <param name="interfaceWorkstationId">Workstation the interface runs on.</param>
        /// <param name="interfaceVersion">Version of the interface.</param>
        /// <returns>True if the status was saved.</returns>
        public bool SaveInterfaceStatus(enInterfaceType interfaceTypeValue, enInterfaceStatus interfaceStatusValue, string interfaceWorkstationId, string interfaceVersion)
        {
            bool rtn = false;
            IntStat aInterfaceStatus = new IntStat();
            string strIdType = ((int)interfaceTypeValue).ToString();
            string strStatus = ((int)interfaceStatusValue).ToString();
            try
            {
                using (IntStatDALC aDalc = new IntStatDALC(
                _quasaLin.DataFilePath("INTSTAT"),
                _userId,
                true))
                {
                    // The lookup opens its own handle on the same data file while aDalc is still
                    // open.
                    IntStat tmpInterfaceStatus = GetInterfaceStatus(interfaceTypeValue, interfaceWorkstationId);
                    if (tmpInterfaceStatus == null)
                    {
                        aInterfaceStatus.InterfaceId = StringHelper.GetGUID();
                    }
                    else
                    {
                        aDalc.GetEqual(ref aInterfaceStatus);
                        if (String.IsNullOrEmpty(tmpInterfaceStatus.InterfaceId.Trim()))
                        {
                            // An existing record with a blank id gets a fresh GUID, the same as a
                            // new record.
                            aInterfaceStatus.InterfaceId = StringHelper.GetGUID();
                        }
                        else
                        {
                            aInterfaceStatus.InterfaceId = tmpInterfaceStatus.InterfaceId;
                        }
                    }
                    aInterfaceStatus.InterfaceType = strIdType;
                    aInterfaceStatus.WorkstationId = interfaceWorkstationId.Trim();
                    aInterfaceStatus.InterfaceStatus = strStatus;
                    DateTime now = DateTime.Now;
                    // Local time, not UTC, is written.
                    aInterfaceStatus.ModifiedDate = DateTimeHelper.ConvertToZalveroDate(now);
                    aInterfaceStatus.ModifiedTime = DateTimeHelper.ConvertToZalveroTime(now);
                    aInterfaceStatus.Version = interfaceVersion.Trim();
                    rtn = aDalc.InsertOrUpdate(aInterfaceStatus);
                    aDalc.CloseFile();
                }
            }
            catch (Exception)
            {
                // Failure detail is discarded. Callers only see false, and LastErrorDescription is
                // not updated.
                rtn = false;
            }
            finally
            {
                aInterfaceStatus = null;
            }
            return rtn;
        }

        /// <summary>
        ///     Deletes an InterfaceStatus in the database.
        /// </summary>
        /// <param name="interfaceTypeValue">Type of the interface.</param>
        /// <param name="interfaceWorkstationId">Workstation the interface runs on.</param>
        /// <returns>True if the status was deleted.</returns>
        public bool DeleteInterfaceStatus(enInterfaceType interfaceTypeValue, string interfaceWorkstationId)
        {
            bool rtn = false;
            // Finding the record first supplies the id. The result is false when there is no
            // record or its id is blank.
            IntStat tmpInterfaceStatus = GetInterfaceStatus(interfaceTypeValue, interfaceWorkstationId);
            if (tmpInterfaceStatus == null)
            {
                rtn = false;
            }
            else
            {
                if (String.IsNullOrEmpty(tmpInterfaceStatus.InterfaceId.Trim()))
                {
                    rtn = false;
                }
                else
                {
                    rtn = DeleteInterfaceStatusById(tmpInterfaceStatus.InterfaceId.Trim());
                }
            }
            return rtn;
        }

        /// <summary>
        ///     Delete InterfaceStatus row associated with the input InterfaceStatus id.
        /// </summary>
        /// <param name="interfaceIdValue">Id of the interface status row.</param>
        /// <returns>True if the row was deleted.</returns>
        public bool DeleteInterfaceStatusById(string interfaceIdValue)
        {
            bool rtn = false;
            IntStat aInterfaceStatus = new IntStat();
            try
            {
                using (IntStatDALC aDalc = new IntStatDALC(
                _quasaLin.DataFilePath("INTSTAT"),
                _userId,
                true))
                {
                    aInterfaceStatus.InterfaceId = interfaceIdValue.Trim();
                    // Only the id is set on the record passed to Delete.
                    rtn = aDalc.Delete(aInterfaceStatus, 0);
                    aDalc.CloseFile();
                }
            }
            catch (Exception)
            {
                rtn = false;
            }
            finally
            {
                aInterfaceStatus = null;
            }
            return rtn;
        }

        /// <summary>
        ///     Gets the Last Error Description
        /// </summary>
        public string LastErrorDescription
        {
            get { return _LastErrorDescription; }
            set { _LastErrorDescription = value; }
        }
        #endregion
    }
}
