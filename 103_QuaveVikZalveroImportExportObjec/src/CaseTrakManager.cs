/*
 * Creates, locks and later deletes case-tracking rows in the CASETRAK data file for the logged-in
 * user. CreateCaseTrakRecordLock fills a Casetrak row from the case number and the Code attributes
 * of the suffix and action. It writes the row with InsertOrUpdate, locks it, and remembers its key
 * as a CaseTrakRecord. DeleteCaseTrakRecordLock rebuilds the same key fields, unlocks and deletes.
 * Dispose walks the remembered keys and deletes each one, so rows made by this manager are removed
 * when it is disposed.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.ImportExport.Objects
{
    public class CaseTrakManager : IDisposable
    {
        /// <summary>
        /// Set after the first Dispose call, so later calls skip the cleanup.
        /// </summary>
        private bool _disposed;
        private QuasaLin _quasaLin;

        /// <summary>
        /// Keys of the rows this instance created; Dispose deletes every one of them.
        /// </summary>
        private List<CaseTrakRecord> _caseTrakList;

        public CaseTrakManager(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;

            _caseTrakList = new List<CaseTrakRecord>();
        }
        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Cleanup runs once, and only when disposing is true. The list is set to null after
        /// deletion, so this path cannot delete the same rows twice.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_caseTrakList != null)
                    {
                        // Each delete result is ignored, so a row that fails to delete is still
                        // dropped along with the list.
                        DeleteCasetrakRecords(_caseTrakList);
                        _caseTrakList = null;
                    }
                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }
                }
            }

            _disposed = true;
        }
        #endregion


        /// <summary>
        /// Returns true only when InsertOrUpdate succeeds. The result of LockSingleRecord is not
        /// checked, and a failed write adds nothing to the list.
        /// </summary>
        public bool CreateCaseTrakRecordLock(string casenumber, CaseType ctype, CasetrakActionType atype)
        {
            bool success = false;

            using (CasetrakDALC dalc = new CasetrakDALC(_quasaLin.DataFilePath("CASETRAK"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Casetrak casetrak = new Casetrak();
                casetrak.ControlNum = casenumber;
                // Suffix and action are stored as their Code attribute strings, the same
                // conversion the delete path uses to find the row again.
                casetrak.CaseSuffix = EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.Code, ctype);
                casetrak.Action = EnumExtensions.GetAttribute<CasetrakActionType>(PerformEnumerationAttributeField.Code, atype);
                casetrak.ActionID = _quasaLin.LoggedInID;
                // Date and time come from two separate reads of DateTime.Now, each converted to
                // its Zalvero format.
                casetrak.ActionDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                casetrak.ActionTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                if(dalc.InsertOrUpdate(casetrak, 0))
                {
                    dalc.LockSingleRecord(ref casetrak, 0);
                    CaseTrakRecord record = new CaseTrakRecord(casenumber, ctype, atype);
                    
                    // The list is null after Dispose, so it is rebuilt here to keep tracking new
                    // rows.
                    if (_caseTrakList != null)
                        _caseTrakList.Add(record);
                    else
                    {
                        _caseTrakList = new List<CaseTrakRecord>();
                        _caseTrakList.Add(record);
                    }
                    success = true;
                }
                else
                    success = false;
            }

            return success;
        }
        /// <summary>
        /// Only number, suffix and action are set, matching the key fields written at creation. The
        /// return value is the result of Delete.
        /// </summary>
        public bool DeleteCaseTrakRecordLock(string casenumber, CaseType ctype, CasetrakActionType atype)
        {
            bool success = false;


            using (CasetrakDALC dalc = new CasetrakDALC(_quasaLin.DataFilePath("CASETRAK"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Casetrak casetrak = new Casetrak();
                casetrak.ControlNum = casenumber;
                casetrak.CaseSuffix = EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.Code, ctype);
                casetrak.Action = EnumExtensions.GetAttribute<CasetrakActionType>(PerformEnumerationAttributeField.Code, atype);

                dalc.UnlockSingleRecord();
                success = dalc.Delete(casetrak, 0);
            }


            return success;
        }
        /// <summary>
        /// A null record returns false without opening the data file.
        /// </summary>
        public bool DeleteCaseTrakRecordLock(CaseTrakRecord record)
        {
            if (record == null)
                return false;

            return DeleteCaseTrakRecordLock(record.CaseNumber, record.Casesuffix, record.Casetrakaction);
        }


        /// <summary>
        /// Calls the single-key delete for each entry in list order and keeps no results.
        /// </summary>
        private void DeleteCasetrakRecords(List<CaseTrakRecord> list)
        {
            foreach (CaseTrakRecord caseTrakRecord in list)
            {
                DeleteCaseTrakRecordLock(caseTrakRecord);
            }
        }
    }


    /// <summary>
    /// Key of one case-tracking row as the manager recorded it. The string properties give the Code
    /// attributes of the suffix and action.
    /// </summary>
    public sealed class CaseTrakRecord
    {
        private string _casenumber = string.Empty;
        private string _caseid = string.Empty;
        private string _casesequence = string.Empty;

        private CaseType _casesuffix;
        /// <summary>
        /// Defaults to Closed, but both constructors overwrite it.
        /// </summary>
        private CasetrakActionType _casetrakaction = CasetrakActionType.Closed;

        public string CaseNumber { get { return _casenumber; } set { _casenumber = value; } }
        public CaseType Casesuffix { get { return _casesuffix; } set { _casesuffix = value; } }
        public CasetrakActionType Casetrakaction { get { return _casetrakaction; } set { _casetrakaction = value; } }

        public string CasetrakActionString { get { return EnumExtensions.GetAttribute<CasetrakActionType>(PerformEnumerationAttributeField.Code, _casetrakaction); } }
        public string CaseSuffixString { get { return EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.Code, _casesuffix); } }

        public string CaseID { get { return _caseid; } set { _caseid = value; } }
        public string CaseSeq { get { return _casesequence; } set { _casesequence = value; } }


        /// <summary>
        /// ID and sequence start empty; the five-argument form sets them as well.
        /// </summary>
        public CaseTrakRecord(string casenumber, CaseType casesuffix, CasetrakActionType casetrakaction)
        {
            _casenumber = casenumber;
            _casetrakaction = casetrakaction;
            _casesuffix = casesuffix;
            _caseid = string.Empty;
            _casesequence = string.Empty;
        }
        public CaseTrakRecord(string casenumber, CaseType casesuffix, CasetrakActionType casetrakaction, string caseid, string caseseq)
        {
            _casenumber = casenumber;
            _casetrakaction = casetrakaction;
            _casesuffix = casesuffix;
            _caseid = caseid;
            _casesequence = caseseq;
        }
    }
}
