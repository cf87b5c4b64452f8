/*
 * Carries one extracted submission from TransactionManager to TransactionUpdate subscribers: the
 * submission's type, subtype, case type and ID, plus the CallReportDTO built for it.
 */
using System;
using QuaveVik.Zalvero.Mps.ReportObjects;
using QuaveVik.Zalvero.Mps.ReportObjects.Enumerations;

namespace QuaveVik.Zalvero.Business.Mps
{
    public class TransactionEventArgs : EventArgs
    {
        public SubmissionMPSType SubmissionMPSType;
        public string SubmissionMPSSubType;
        /// <summary>
        /// Declared without a modifier, so it is private and only set through the constructor.
        /// </summary>
        CaseTypeMPS CaseTypeMPS;
        public string SubmissionID;
        public CallReportDTO CallReportDTO;


        public TransactionEventArgs(SubmissionMPSType submissionMPSType, string submissionMPSSubType, CaseTypeMPS caseTypeMP, string submissionID, CallReportDTO callReportDTO)
        {
            SubmissionMPSType = submissionMPSType;
            SubmissionMPSSubType = submissionMPSSubType;
            CaseTypeMPS = caseTypeMP;
            SubmissionID = submissionID;
            CallReportDTO = callReportDTO;
        }
    }
}
