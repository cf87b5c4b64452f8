/*
 * Maintains one record per machine and service name in a Services data file: creating it, deleting
 * it, testing whether it exists, and stamping or clearing its last-access date and time to mark a
 * service as started, alive or stopped. Each operation builds its own ServicesDALC from a path
 * resolved by the QuasaLin instance made in the constructor and from the caller's user id. Most
 * operations put the machine and service names on a new Services record as the lookup key, lock
 * that record, check and change it, save it with InsertOrUpdate and unlock it. The QuasaLin
 * reference and the user id are the only state shared between calls.
 */
using System;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.WindowsServices.Objects
{
    public class ServiceManagement : IDisposable
    {
        /// <summary>
        /// Guards Dispose(bool) so that only the first Dispose call does any work.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Used only to resolve data file paths through DataFilePath.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Passed unchanged to every ServicesDALC this class creates.
        /// </summary>
        private string _userId = string.Empty;

        public ServiceManagement(string exeFolder, string userId)
        {
            _quasaLin = new QuasaLin(exeFolder, true);
            _userId = userId;
        }

        #region Disposal
        public void Dispose()
        {
            Dispose(true);
            //Take this object off the finalization queue
            //and prevent finalization code from executing twice
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The QuasaLin reference is only released here; nothing is called on it.
        /// </summary>
        private void Dispose(bool disposing)
        {
            //Cleanup code goes here.
            if (!_disposed)
            {
                if (disposing)
                {
                    //.NET objects, handles, connection objects, etc. That also have the IDisposable interface
                    //can be disposed of here...
                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }
                }
                // Set whether or not disposing is true, so a repeated call does nothing.
                _disposed = true;
            }
        }
        #endregion


        /// <summary>
        /// Updates the Services record with the current date/time signifying a service is currently running/live.
        /// </summary>        
        public void InitializeWindowsService(string machineName, string serviceName, string version)
        {
            // Declared outside the try so the finally block can see whatever was created before a
            // failure.
            ServicesDALC servicesDalc = null;
            Common.Objects.Services servicesRecord = null;
            try
            {
                servicesDalc = new ServicesDALC(_quasaLin.DataFilePath("Services"), _userId);
                if (servicesDalc != null)
                {
                    servicesRecord = new Common.Objects.Services();
                    servicesRecord.AutoTrimFields = true;
                    servicesRecord.ServiceName = serviceName;
                    servicesRecord.MachineName = machineName;
                    // The lookup uses the machine and service name set above, and the located
                    // record comes back through the ref argument. On failure nothing is locked.
                    if (!servicesDalc.LockSingleRecord(ref servicesRecord, 0))
                    {
                        throw (new Exception("Service record could not be found for '" + serviceName + "' on '" + machineName + "'. LastStatus = (" + servicesDalc.LastStatus + ")"));
                    }
                    // Only major.minor has to agree. For example, stored "2.5.1" and requested
                    // "2.5.7" both reduce to "2.5" and pass, while "2.6.0" against "2.5.7" throws.
                    if (majorVersion(servicesRecord.Version.Trim()) != majorVersion(version))
                    {
                        servicesDalc.UnlockSingleRecord();
                        throw (new Exception("Service version (" + version + ") does not match current install version (" + servicesRecord.Version + ")."));
                    }
                    // Only an exact "Y" counts as enabled; "y" or a blank value throws.
                    if (servicesRecord.EnabledYN != "Y")
                    {
                        servicesDalc.UnlockSingleRecord();
                        throw (new Exception("Service is currently disabled."));
                    }
                    // A single DateTime.Now feeds both fields, so the date and the time describe
                    // the same instant even around midnight.
                    var servicesRecordRetrieved = DateTime.Now;
                    servicesRecord.LastAccessDate = DateTimeHelper.ConvertToZalveroDate(servicesRecordRetrieved);
                    servicesRecord.LastAccessTime = DateTimeHelper.ConvertToZalveroTime(servicesRecordRetrieved);
                    if (!servicesDalc.InsertOrUpdate(servicesRecord))
                    {
                        servicesDalc.UnlockSingleRecord();
                        throw (new Exception("[InitializeWindowsService] Failed to save the Services record (" + servicesDalc.LastStatus + ")"));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // servicesRecord is non-null once it has been created, so this cleanup runs on
                // success and on any failure after that point. It does not run if the ServicesDALC
                // constructor throws.
                if (servicesRecord != null)
                {
                    if (servicesDalc != null)
                    {
                        //Since nobody will be calling close record, we really need to be sure we unlock it.
                        servicesDalc.UnlockSingleRecord();
                    }
                    servicesRecord.Dispose();
                    servicesRecord = null;
                }
            }
        }

        /// <summary>
        /// Appending ".." ensures the split yields at least three parts, so indexes 0 and 1 always
        /// exist. For example, "1.2.3" gives "1.2", and "3" becomes "3.." and gives "3.".
        /// </summary>
        private string majorVersion(string version)
        {
            string f = version;
            try
            {
                f = (version + "..").Split('.')[0] + "." + (version + "..").Split('.')[1];
            }
            catch { }
            return f;
        }

        /// <summary>
        /// Removes the current Services record timestamp.
        /// </summary>        
        public void DeinitializeWindowsService(string machineName, string serviceName, string version)
        {
            // The using block disposes the data access object on every exit, including the throws
            // below.
            using (ServicesDALC servicesDalc = new ServicesDALC(_quasaLin.DataFilePath("Services"), _userId))
            {
                Common.Objects.Services servicesRecord = new Common.Objects.Services();
                servicesRecord.AutoTrimFields = true;
                servicesRecord.ServiceName = serviceName;
                servicesRecord.MachineName = machineName;
                if (!servicesDalc.LockSingleRecord(ref servicesRecord, 0))
                {
                    throw (new Exception("Service record could not be found for '" + serviceName + "' on '" + machineName + "'. Laststatus = (" + servicesDalc.LastStatus + ")"));
                }
                
                // Unlike InitializeWindowsService, the whole trimmed version must match exactly,
                // so "2.5.1" against "2.5.7" throws here.
                if (servicesRecord.Version.Trim() != version)
                {
                    // LastStatus is read before unlocking so the message reports the state left by
                    // the lock, not by the unlock.
                    BtrStatus curStatus = servicesDalc.LastStatus;
                    servicesDalc.UnlockSingleRecord();
                    throw (new Exception("Service version (" + version + ") does not match current install version (" + servicesRecord.Version.Trim() + "). Laststatus = (" + curStatus + ")"));
                }
                // Empty last-access date and time mark the service as not running, which is the
                // opposite of the stamp written on start and on each heartbeat.
                servicesRecord.LastAccessDate = string.Empty;
                servicesRecord.LastAccessTime = string.Empty;

                // On failure the record is unlocked before throwing, because this path does not
                // reach the unlock below.
                if (!servicesDalc.InsertOrUpdate(servicesRecord))
                {
                    BtrStatus curStatus = servicesDalc.LastStatus;
                    servicesDalc.UnlockSingleRecord();
                    throw (new Exception("[DeinitializeWindowsService] Failed to save locked Services record (" + curStatus + ")"));
                }

                if (servicesRecord != null)
                {
                    // This is the success-path unlock; each failure path above unlocks for itself
                    // before throwing.
                    servicesDalc.UnlockSingleRecord();
                    servicesRecord.Dispose();
                    servicesRecord = null;
                }
            }
        }

        /// <summary>
        /// Send a service heartbeat by updating the timestamp.
        /// </summary>        
        public void SendServiceHeartbeat(string machineName, string serviceName)
        {
            // Takes the same lock, stamp and save steps as InitializeWindowsService, but without
            // the version or enabled checks.
            using (ServicesDALC servicesDalc = new ServicesDALC(_quasaLin.DataFilePath("Services"), _userId))
            {
                Common.Objects.Services servicesRecord = new Common.Objects.Services();
                servicesRecord.AutoTrimFields = true;
                servicesRecord.MachineName = machineName;
                servicesRecord.ServiceName = serviceName;
                if (!servicesDalc.LockSingleRecord(ref servicesRecord, 0))
                {
                    throw (new Exception("Service record could not be found for the '" + serviceName + "' service running on '" + machineName + "'. Laststatus = (" + servicesDalc.LastStatus + ")"));
                }
                // Same single-instant capture as in InitializeWindowsService, so date and time
                // stay consistent.
                var servicesRecordRetrieved = DateTime.Now;
                servicesRecord.LastAccessDate = DateTimeHelper.ConvertToZalveroDate(servicesRecordRetrieved);
                servicesRecord.LastAccessTime = DateTimeHelper.ConvertToZalveroTime(servicesRecordRetrieved);
                if (!servicesDalc.InsertOrUpdate(servicesRecord))
                {
                    BtrStatus curStatus = servicesDalc.LastStatus;
                    servicesDalc.UnlockSingleRecord();
                    throw (new Exception("[SendServiceHeartbeat] Failed to save the Services record. LastStatus = (" + curStatus + ")"));
                }
                if (servicesRecord != null)
                {
                    servicesDalc.UnlockSingleRecord();
                    servicesRecord.Dispose();
                    servicesRecord = null;
                }
            }
        }

        /// <summary>
        /// Create Services record.
        /// </summary>        
        public void CreateServicesRecord(string machineName, string serviceName, string version, string msiFile, string serviceType)
        {
            // No lock is taken; the record is written directly with the given version, MSI file
            // and type, and is marked enabled.
            using (ServicesDALC servicesDalc = new ServicesDALC(_quasaLin.DataFilePath("SERVICES"), _userId))
            {
                Common.Objects.Services servicesRecord = new Common.Objects.Services();
                servicesRecord.AutoTrimFields = true;
                servicesRecord.MachineName = machineName;
                servicesRecord.ServiceName = serviceName;
                servicesRecord.Version = version;
                servicesRecord.ServiceMSI = msiFile;
                servicesRecord.ServiceType = serviceType;
                servicesRecord.EnabledYN = "Y";
                // The last-access date and time are not set here, so a new record carries no
                // running stamp until InitializeWindowsService or a heartbeat writes one.
                if (!servicesDalc.InsertOrUpdate(servicesRecord))
                {
                    throw (new Exception("[CreateServicesRecord] Failed to save the Services record. LastStatus = (" + servicesDalc.LastStatus + ")"));
                }
                if (servicesRecord != null)
                {
                    servicesRecord.Dispose();
                    servicesRecord = null;
                }
            }
        }

        /// <summary>
        /// Delete Services record.
        /// </summary>        
        public void DeleteServicesRecord(string machineName, string serviceName)
        {
            // Only the key fields are filled in before Delete; no lock is taken first.
            using (ServicesDALC servicesDalc = new ServicesDALC(_quasaLin.DataFilePath("SERVICES"), _userId))
            {
                Common.Objects.Services servicesRecord = new Common.Objects.Services();
                servicesRecord.AutoTrimFields = true;

                servicesRecord.MachineName = machineName;
                servicesRecord.ServiceName = serviceName;

                // Any false result from Delete becomes an exception without the DALC status.
                if (!(servicesDalc.Delete(servicesRecord)))
                {
                    throw (new Exception("Failed to delete the Services record."));
                }
                if (servicesRecord != null)
                {
                    servicesRecord.Dispose();
                    servicesRecord = null;
                }
            }
        }

        /// <summary>
        /// Check for Services record existance
        /// </summary>        
        public bool ServicesRecordExists(string machineName, string serviceName)
        {
            // Stays false unless the lock attempt below succeeds.
            bool servicesRecordExists = false;
            using (ServicesDALC servicesDalc = new ServicesDALC(_quasaLin.DataFilePath("Services"), _userId))
            {
                Common.Objects.Services servicesRecord = new Common.Objects.Services();
                servicesRecord.AutoTrimFields = true;

                servicesRecord.MachineName = machineName;
                servicesRecord.ServiceName = serviceName;

                // Existence is tested by trying to lock the record, so any false result from
                // LockSingleRecord, whatever its cause, is reported as not existing.
                servicesRecordExists = servicesDalc.LockSingleRecord(ref servicesRecord, 0);
                if (servicesRecord != null)
                {
                    // UnlockSingleRecord is called whether or not the lock succeeded.
                    servicesDalc.UnlockSingleRecord();
                    servicesRecord.Dispose();
                    servicesRecord = null;
                }
            }
            return servicesRecordExists;
        }
    }
}
