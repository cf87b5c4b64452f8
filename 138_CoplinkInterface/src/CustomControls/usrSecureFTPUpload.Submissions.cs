using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace Coplink_Interface
{
    namespace CustomControls
    {
        public partial class usrSecureFTPUpload
        {
            /// <summary>
            /// True when SUBMIT holds a pending Coplink submission of the case, of any case type.
            /// </summary>
            private static bool PendingSubmissionExists(string caseNumber)
            {
                string rmsPath = Properties.Settings.Default.RMSPath;
                var installation = new QuaveVik.Zalvero.Common.QuasaLin(rmsPath.EndsWith("\\") ? rmsPath : rmsPath + "\\");
                string coplink = ((int)QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionType.Coplink).ToString();
                using (var submits = new SubmitDALC(installation.DataFilePath("SUBMIT"), " "))
                {
                    Submit record = new Submit();
                    for (BtrStatus status = submits.GetFirst(ref record, 0); status == BtrStatus.OK; status = submits.GetNext(ref record, 0))
                    {
                        if (record.Casenumber.Trim() == caseNumber.Trim() && record.SubmissionType.Trim() == coplink && record.TransactionStatus.Trim() == "0")
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
    }
}
