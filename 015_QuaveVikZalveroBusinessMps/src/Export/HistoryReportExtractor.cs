using System;
using System.Reflection;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.ReportObjects;
using QuaveVik.Zalvero.Mps.ReportObjects.Enumerations;

namespace QuaveVik.Zalvero.Business.Mps.Export {
    /// <summary>
    /// HistoryReportExtractor builds a HistoryReport based on the AdminKey that is passed to
    /// it and returns it to the caller.
    /// </summary>
    internal class HistoryReportExtractor : IDisposable {
        /// <summary>
        /// Find out if the Dispose method has been called yet.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// AssemblyInfo object, used to display the application's title and product name.
        /// </summary>
        private AssemblyInfo _thisApp;

        /// <summary>
        /// QuasaLin object, used to provide access to file paths.
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// An object to access the lookup data.
        /// </summary>
        private LookupDataManager _lookupDataManager;

        private bool _ignoreExclusions;

        /// <summary>
        /// ignoreExclusions defaults to false.
        /// </summary>
        public HistoryReportExtractor(QuasaLin quasaLin, SubmissionMPSType submissionType)
            : this(quasaLin, submissionType, false)
        {
        }

        private string _title = string.Empty;
        private string _product = string.Empty;
        private string _callDate = string.Empty;
        private string _callTime = string.Empty;
        private SubmissionMPSType _submissionType;

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryReportExtractor" /> class.
        /// </summary>
        /// <param name="quasaLin">The _quasalin.</param>
        /// <param name="submissionType">Type of the submission.</param>
        public HistoryReportExtractor(QuasaLin quasaLin, SubmissionMPSType submissionType, bool ignoreExclusions) {
            // The title and product come from the assembly that holds this class, not from the
            // host application.
            var executingAssembly = Assembly.GetExecutingAssembly();
            _thisApp = new AssemblyInfo(executingAssembly);
            _title = _thisApp.Title;
            _product = _thisApp.Product;
            _quasaLin = quasaLin;
            _lookupDataManager = new LookupDataManager(_quasaLin);
            _submissionType = submissionType;
            _ignoreExclusions = ignoreExclusions;
        }

        /// <summary>
        /// Dispose method that conforms to the IDisposable interface.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose method that disposes of all managed and unmanaged resources and objects.
        /// </summary>
        /// <param name="disposing">True to set managed objects to null, false to leave alone.</param>
        protected internal void Dispose(bool disposing) {
            // Repeated calls do nothing. After disposal the environment is null, so GetHistoryData
            // and GetShiftCodeFromCurInfo throw NullReferenceException.
            if (!_disposed) {
                if (disposing) {
                    // dispose managed resources
                    if (_lookupDataManager != null) {
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }
                    // The environment belongs to the caller, so only the reference is dropped and
                    // it is never disposed.
                    if (_quasaLin != null) {
                        _quasaLin = null;
                    }
                    if (_thisApp != null) {
                        _thisApp.Dispose();
                        _thisApp = null;
                    }
                }
            }
            // This is set even when disposing is false, so a later Dispose(true) will not release
            // the lookup manager or the assembly info.
            _disposed = true;
        }

        /// <summary>
        /// Method that builds and returns a valid <see cref="HistoryReportDTO"/>.
        /// </summary>
        /// <param name="adminKey"></param>
        /// <returns>Returns an object containing an exposed form of History.</returns>
        public HistoryReportDTO GetHistoryData(string adminKey) {
            // False is passed explicitly. A single-argument call resolves to this overload, not to
            // the one with the optional parameter.
            return GetHistoryData(adminKey, false);
        }

        /// <summary>
        /// Method that builds and returns a valid <see cref="HistoryReportDTO"/>.
        /// </summary>
        /// <param name="adminKey"></param>
        /// <param name="isDelete"></param>
        /// <returns>Returns an object containing an exposed form of History.</returns>
        public HistoryReportDTO GetHistoryData(string adminKey, bool isDelete = false)
        {
            // A delete submission gets an empty report with no HistoryRecord, and the HISTORY file
            // is never opened.
            var historyReport = HistoryReportMapper.MapSubmissionHistoryRecord();
            if (isDelete)
            {
                return historyReport;
            }
            // The file is opened read-only on each call and closed by the using block.
            using (var historyManager = new HistoryDALC(
                _quasaLin.DataFilePath("HISTORY"),
                " ",
                true,
                BtrFileMode.FileIsReadOnly)) {
                // The lookup key is supplied by placing adminKey in the record buffer.
                var historyRecord = new History() {
                    AutoTrimFields = true,
                    tRecBuffer = adminKey
                };
                // When no record matches adminKey, HistoryRecord keeps the DTO's default value.
                if (historyManager.Get(ref historyRecord)) {
                    historyReport.HistoryRecord = HistoryReportMapper.MapSubmissionHistoryRecord(historyRecord);
                }
            }
            return historyReport;
        }

        /// <summary>
        /// Method that retrieves the shiftcode 
        /// </summary>
        /// <param name="codeType"></param>
        /// <param name="keyCode"></param>
        /// <param name="shift"></param>
        /// <returns></returns>
        public string GetShiftCodeFromCurInfo(string codeType, string keyCode, string shift) {
            // This empty value is returned when no CURINFO record matches the code type, key code
            // and shift.
            var shiftCode = string.Empty;

            using (var curinfoManager = new CurinfoDALC(
                _quasaLin.DataFilePath("CURINFO"),
                " ",
                true,
                BtrFileMode.FileIsReadOnly)) {
                var curinfo = new Curinfo() {
                    AutoTrimFields = true,
                    CODETYPE = codeType,
                    KeyCode = keyCode,
                    Shift = shift
                };

                if (curinfoManager.Get(ref curinfo)) {
                    shiftCode = curinfo.ShiftCode;
                }
            }
            return shiftCode;
        }

    }
}
