/*
 * Reads one assign record by its key from the ASSIGN data file and returns it wrapped in an
 * AssignReportDTO built by AssignReportMapper. The constructor captures the assembly title and
 * product, the caller's environment object and a LookupDataManager. Dispose releases the manager
 * and the assembly info and drops the environment reference. Each GetAssignData call opens its own
 * AssignDALC and closes it before returning, so the extractor keeps no data file open between
 * calls.
 */
using System;
using System.Reflection;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.ReportObjects;
using QuaveVik.Zalvero.Mps.ReportObjects.Enumerations;

namespace QuaveVik.Zalvero.Business.Mps.Export
{
    /// <summary>
    /// Extracts assign records and maps them to report DTOs.
    /// </summary>
    internal class AssignReportExtractor : IDisposable
    {
        #region Fields
        /// <summary>
        /// The constructor fills title and product from the executing assembly's metadata.
        /// </summary>
        private string _title = string.Empty;
        private string _product = string.Empty;
        private string _callDate = string.Empty;
        private string _callTime = string.Empty;
        #endregion Fields

        #region Properties
        private bool _disposed;
        private AssemblyInfo _thisApp;
        private QuasaLin _quasaLin;
        private LookupDataManager _lookupDataManager;
        private SubmissionMPSType _submissionType = SubmissionMPSType.Unknown;
        private bool _ignoreExclusions = false;
        #endregion Properties

        #region Construction
        /// <summary>
        /// Delegates to the three-argument constructor with exclusions not ignored.
        /// </summary>
        public AssignReportExtractor(QuasaLin quasaLin, QuaveVik.Zalvero.Mps.ReportObjects.Enumerations.SubmissionMPSType submissionType)
            : this(quasaLin, submissionType, false)
        {
            
        }

        public AssignReportExtractor(QuasaLin quasaLin, QuaveVik.Zalvero.Mps.ReportObjects.Enumerations.SubmissionMPSType submissionType, bool ignoreExclusions)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            _thisApp = new AssemblyInfo(assembly);
            _title = _thisApp.Title;
            _product = _thisApp.Product;
            _quasaLin = quasaLin;
            // The lookup manager is built on the same environment object and is owned by this
            // extractor, which disposes it.
            _lookupDataManager = new LookupDataManager(_quasaLin);
            _submissionType = submissionType;
            _ignoreExclusions = ignoreExclusions;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of all managed, unmanaged resources
        /// </summary>
        /// <param name="disposing"></param>
        protected internal void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless. The environment is only
            // dereferenced, not disposed, because the caller supplied it.
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (this._lookupDataManager != null)
                    {
                        this._lookupDataManager.Dispose();
                        this._lookupDataManager = null;
                    }

                    if (this._quasaLin != null)
                    {
                        this._quasaLin = null;
                    }

                    if (this._thisApp != null)
                    {
                        this._thisApp.Dispose();
                        this._thisApp = null;
                    }
                }

                this._disposed = true;
            }
        }
        #endregion Construction

        #region Methods

        #region Public Methods
        /// <summary>
        /// Gets the desired assign record from the database and maps it to a DTO, 
        /// that can be consumed by the client, which then serializes it out.
        /// </summary>
        /// <param name="adminKey"></param>
        /// <returns></returns>
        public AssignReportDTO GetAssignData(string adminKey)
        {
            // Passing false explicitly reaches the two-parameter overload. A one-argument call
            // binds here because C# prefers the overload that needs no default filled in.
            return GetAssignData(adminKey, false);
        }

        /// <summary>
        /// Gets the desired assign record from the database and maps it to a DTO, 
        /// that can be consumed by the client, which then serializes it out.
        /// </summary>
        /// <param name="adminKey"></param>
        /// <param name="isDelete"></param>
        /// <returns></returns>
        public AssignReportDTO GetAssignData(string adminKey, bool isDelete = false)
        {
            // Starting from an empty DTO means a delete request, or a key that is not found, still
            // returns an object rather than null.
            AssignReportDTO assignReportDTO = AssignReportMapper.MapSubmissionAssignRecord();

            if (isDelete)
            {
                // A delete needs no record contents, so no data file is opened.
                return assignReportDTO;
            }
            else
            {
                using (AssignDALC dispatchDALC = new AssignDALC(_quasaLin.DataFilePath("ASSIGN")))
                {
                    Assign record = new Assign();
                    record.AutoTrimFields = true;
                    // The admin key is written into the record buffer before Get, which takes the
                    // record by ref. On success the mapper reads the filled-in record.
                    record.tRecBuffer = adminKey;

                    bool getSuccessful = dispatchDALC.Get(ref record);

                    // If the key is not found, AssignRecord keeps whatever the new DTO set and no
                    // exception is raised.
                    if (getSuccessful)
                    {
                        assignReportDTO.AssignRecord = AssignReportMapper.MapSubmissionAssignRecord(record);
                    }
                }
            }

            return assignReportDTO;
        }
        #endregion Public Methods

        #endregion Methods
    }
}
