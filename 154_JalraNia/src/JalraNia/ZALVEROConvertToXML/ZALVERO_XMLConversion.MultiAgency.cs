using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace JalraNia.ZALVEROConvertToXML
{
    /// <summary>
    /// Whether a lookup table is kept per agency: true when the agency-keyed codes file (CODESRMS, CODESMPS) of
    /// the installation of My.Settings.RMSPath holds at least one record of exactly this table and agency. Any
    /// error counts as not multi-agency, so the lookup falls back to RMTABLES / MPSCODES.
    /// </summary>
    public partial class ZALVERO_XMLConversion
    {
        private static QuaveVik.Zalvero.Common.QuasaLin RmsInstallation()
        {
            string rmsPath = My.MySettings.Default.RMSPath;
            return new QuaveVik.Zalvero.Common.QuasaLin(rmsPath.EndsWith("\\") ? rmsPath : rmsPath + "\\");
        }

        private static bool IsUsingMultiRmtables(string tableField, string agencyCodeToUse)
        {
            try
            {
                using (var codes = new CodesRMSDALC(RmsInstallation().DataFilePath("CODESRMS"), " ", true, BtrFileMode.ReadRegardlessOfLock))
                {
                    var record = new CodesRMS { AutoTrimFields = true, Table = tableField.Trim(), AgencyCode = agencyCodeToUse.Trim() };
                    return codes.GetGreaterOrEqual(ref record) == BtrStatus.Success && record.Table == tableField.Trim() && record.AgencyCode == agencyCodeToUse.Trim();
                }
            }
            catch
            {
                return false;
            }
        }

        private static bool IsUsingMultiMpsCodes(string tableField, string agencyCodeToUse)
        {
            try
            {
                using (var codes = new CodesMPSDALC(RmsInstallation().DataFilePath("CODESMPS"), " ", true, BtrFileMode.ReadRegardlessOfLock))
                {
                    var record = new CodesMPS { AutoTrimFields = true, Table = tableField.Trim(), AgencyCode = agencyCodeToUse.Trim() };
                    return codes.GetGreaterOrEqual(ref record) == BtrStatus.Success && record.Table == tableField.Trim() && record.AgencyCode == agencyCodeToUse.Trim();
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
