using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace TorraNex.CustomControls
{
    public partial class usrWebServiceUpload
    {
        /// <summary>
        /// True when SUBMIT holds a pending submission of this control's type (SubmissionType) for the case.
        /// </summary>
        private bool PendingSubmissionExists(string caseNumber)
        {
            string rmsPath = Properties.Settings.Default.RMSPath;
            var installation = new QuaveVik.Zalvero.Common.QuasaLin(rmsPath.EndsWith("\\") ? rmsPath : rmsPath + "\\");
            using (var submits = new SubmitDALC(installation.DataFilePath("SUBMIT"), " "))
            {
                Submit record = new Submit();
                for (BtrStatus status = submits.GetFirst(ref record, 0); status == BtrStatus.OK; status = submits.GetNext(ref record, 0))
                {
                    if (record.Casenumber.Trim() == caseNumber.Trim() && record.SubmissionType.Trim() == SubmissionType && record.TransactionStatus.Trim() == "0")
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
