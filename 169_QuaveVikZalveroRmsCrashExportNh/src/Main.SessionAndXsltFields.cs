using System.Diagnostics.CodeAnalysis;
using System.Xml.Schema;
using System.Xml.Xsl;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms.Crash.Objects;

namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh
{
    public partial class Main
    {
        #region Private fields
        /// <summary>
        /// Set by Initialize. Dispose sets it back to null, after which exports and deliveries
        /// cannot run.
        /// </summary>
        private QuasaLin _quasaLin;
        private LookupDataManager _lookupDataManager;
        /// <summary>
        /// Created only when Initialize is asked to start the poller; otherwise it stays null.
        /// </summary>
        private InterfacePoller _interfacePoller;
        #endregion Private fields

        #region Static Readonly Members

        //Folder Path for pickup of xslt transformation files relative to the common files path
        private const string _XsltFolderPath = @"DotNet\CrashExporter\NH\";

        //Files and variable content 
        private const string _XsltWorkFolderToken = "[WORK_FOLDER_PATH]";   //Tokenname changed in case we also have this string as part of the tag in the data file.
        /// <summary>
        /// Compiled only when a validation file is configured; otherwise it stays null and rule
        /// validation is skipped.
        /// </summary>
        private XslCompiledTransform _stateValidationXslTransform;

        #endregion Static Readonly Members
    }
}
