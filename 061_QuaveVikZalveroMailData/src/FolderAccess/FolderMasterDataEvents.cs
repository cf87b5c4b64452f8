/*
 * Declares the handler signatures for the agency folder conversion events of FolderMasterData and
 * IFolderRepository.
 */
using QuaveVik.Zalvero.Dto.Security;

namespace QuaveVik.Zalvero.Mail.Data.FolderAccess
{
    public delegate void AgencyFolderConvertedEventHandler(object sender, AgencyFolderConvertedEventArgs e);
    public delegate void AgencyFolderConversionCompletedEventHandler(object sender, AgencyFolderConversionCompletedEventArgs e);
}
