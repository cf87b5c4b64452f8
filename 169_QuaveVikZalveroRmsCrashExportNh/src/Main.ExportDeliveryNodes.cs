/*
 * Names the XML element and attribute that GetPluginDeliverySettings reads from the stored
 * delivery setting: the ExportDelivery root, its Type attribute naming the delivery type, and the
 * child elements holding each type's own settings.
 */
using System.Diagnostics.CodeAnalysis;
using System.Web.Services.Protocols;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.SendMail;

namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh
{
    public partial class Main
    {
        #region Static Readonly Members

        // Export Settings file node and attribute names
        private const string cExportDeliveryNode = "ExportDelivery";
        private const string cExportDeliveryTypeAttribute = "Type";

        private const string cEmailDefaultsNode = "EmailDefaults";
        private const string cFtpSettingsNode = "FtpSettings";
        private const string cFileSettingsNode = "FileSettings";
        private const string cWebServiceSettingsNode = "WebServiceSettings";

        #endregion Static Readonly Members
    }
}
