/*
 * Windows Forms main-window logic for the CAD-to-CAD server: startup checks, rewriting the WCF
 * endpoints in the exe configuration, saving a settings record, manual test buttons and disposal.
 * CheckValidLicense sets _licenseCount or ends the process, and CheckForConfigFile makes sure
 * ConfigSettings.xml exists under _appPath. UpdateAppConfigFile copies the selected API item's
 * endpoint values into system.serviceModel. SaveSettingsRecord scans _cad2CadConfig and sends the
 * names of fully configured APIs to the presenter. Most helpers catch exceptions and write them to
 * _traceLogSource rather than rethrow.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Configuration;
using System.ServiceModel.Configuration;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Cad2Cad.Server.Presenters;
using QuaveVik.Zalvero.Cad2Cad.Server;
using QuaveVik.Zalvero.Cad2Cad.Server.Managers;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;
using QuaveVik.Zalvero.Cad2Cad.Server.Views.Interfaces;
using QuaveVik.Zalvero.Business.Mps;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Views
{
    public partial class MainWindowView : Form, IMainWindowView
    {
        #region Private Methods

        /// <summary>
        /// Gets the common data folder path.
        /// </summary>
        /// <returns></returns>
        string GetCmnDataFolderPath()
        {
            try
            {
                // The path is built from the working directory, not the exe location, by going up
                // two levels: a current directory of C:\A\B\C gives C:\A\CmnData. At a drive root
                // GetDirectoryName yields null, Path.Combine then throws ArgumentNullException,
                // and the catch below handles it.
                return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(Environment.CurrentDirectory)), "CmnData");
            }
            catch (Exception ex)
            {
                // Log error
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}"
                                                       , "ClassName"
                                                       , "MainWindowView"
                                                       , "MethodName"
                                                       , "GetCmnDataFolderPath"
                                                       , "Exception"
                                                       , ex.Message);
            }

            // An empty string is the failure result, so callers must check for it before using the
            // path.
            return "";
        }

        /// <summary>
        /// Checks the validity of the license.
        /// </summary>
        void CheckValidLicense()
        {
            try
            {
                // The license manager is disposed when the block ends, including when an exception
                // reaches the catch.
                using (LicenseManager licenseManager = new LicenseManager(_quasaLin))
                {
                    // The system code is read from an enumeration attribute on the current system
                    // value, not from the value itself.
                    licenseManager.SystemCode = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Code, _quasaLin.CurrentSystem);

                    // The registration object is disposed as soon as its registration number has
                    // been copied to the license manager.
                    using (ZALVERORegistration zalveroReg = new ZALVERORegistration(_quasaLin.Depart.ZALVERORegString))
                    {
                        licenseManager.SerialNumber = zalveroReg.RegistrationNumber;
                    }

                    // On success the CAD2CAD user count is stored. If the license check fails, the
                    // process is ended.
                    if (licenseManager.ProcessLicenseAndUserCount(LicenseType.enCAD2CAD, _quasaLin.Disk(10)))
                    {
                        _licenseCount = licenseManager.UserCount(LicenseType.enCAD2CAD);
                        if (_licenseCount == -1)
                        {
                            // unlimited connections
                            _licenseCount = int.MaxValue;
                        }
                    }
                    else
                    {
                        // Environment.Exit ends the process with code 0 straight away, without the
                        // usual form closing. If an exception is thrown instead, it is only logged
                        // and _licenseCount keeps its earlier value.
                        if (MessageBox.Show("This agency is not licensed for this application", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                        {
                            Environment.Exit(0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Log error
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}"
                                                       , "ClassName"
                                                       , "MainWindowView"
                                                       , "MethodName"
                                                       , "CheckValidLicense"
                                                       , "Exception"
                                                       , ex.Message);
            }
        }

        /// <summary>
        /// Checks for config file.
        /// </summary>
        /// <returns></returns>
        bool CheckForConfigFile()
        {
            // The result starts as true, so an existing ConfigSettings.xml needs no further work.
            bool success = true;

            try
            {
                // _appPath is joined by plain concatenation, so it must already end with a
                // directory separator.
                if (!File.Exists(_appPath + "ConfigSettings.xml"))
                {
                    // For first time - rename default file
                    if (File.Exists(_appPath + "ConfigSettings.Default.xml"))
                    {
                        // On first run the shipped default file is renamed by a helper so the
                        // normal file name exists afterwards.
                        ExtendedMethod.Rename(new FileInfo(_appPath + "ConfigSettings.Default.xml"), "ConfigSettings.xml");
                    }
                    else  //could not find config file or default file, so exit.
                    {
                        // Neither file is present, so the caller is told to stop.
                        success = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any I/O or rename exception also reports failure, as well as being logged.
                success = false;
                // Log error
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}"
                                                       , "ClassName"
                                                       , "MainWindowView"
                                                       , "MethodName"
                                                       , "CheckForConfigFile"
                                                       , "Exception"
                                                       , ex.Message);
            }

            return success;
        }

        /// <summary>
        /// Updates the application configuration file.
        /// </summary>
        void UpdateAppConfigFile()
        {
            try
            {
                // With no API item selected, the configuration file is left unchanged.
                if (_currentlySelectedApiItemToEdit != null)
                {
                    // Opens the executable's own .config file, not a per-user file.
                    System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    ServiceModelSectionGroup serviceModelSectionGroup = ServiceModelSectionGroup.GetSectionGroup(config);

                    // *START* Client section
                    ClientSection clientSection = serviceModelSectionGroup.Client;
                    // Only the first client endpoint is rewritten. If the section has no
                    // endpoints, the indexer throws and the error is logged.
                    clientSection.Endpoints[0].Name = _currentlySelectedApiItemToEdit.EndPoint.ClientName;
                    clientSection.Endpoints[0].Address = new Uri("http://" + _currentlySelectedApiItemToEdit.EndPoint.ClientIP + ":" + _currentlySelectedApiItemToEdit.EndPoint.ClientPort + "/Cad2CadExchangeService");
                    // *END* Client section

                    // *START* Service section
                    ServicesSection serviceSection = serviceModelSectionGroup.Services;
                    // Likewise only the first service's first endpoint name and first base address
                    // are changed.
                    serviceSection.Services[0].Endpoints[0].Name = _currentlySelectedApiItemToEdit.EndPoint.ServerName;
                    serviceSection.Services[0].Host.BaseAddresses[0].BaseAddress = "http://" + _currentlySelectedApiItemToEdit.EndPoint.ServerIP + ":" + _currentlySelectedApiItemToEdit.EndPoint.ServerPort + "/Cad2CadExchangeService"; 
                    // *END* Service section

                    config.Save();

                    // Without this refresh, later reads in this process would see the cached
                    // system.serviceModel section instead of the saved one.
                    ConfigurationManager.RefreshSection("system.serviceModel");
                }
            }
            catch (System.Exception ex)
            {
                // Log error
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}"
                                                       , "ClassName"
                                                       , "MainWindowView"
                                                       , "MethodName"
                                                       , "UpdateAppConfigFile"
                                                       , "Exception"
                                                       , ex.Message);
            }
        }

        /// <summary>
        /// Saves the settings record.
        /// </summary>
        void SaveSettingsRecord()
        {
            // A comma-terminated list of API names, built from every machine in the configuration,
            // not only this computer.
            string enabledApiItemsList = string.Empty;

            foreach (Machine machine in _cad2CadConfig.Items)
            {
                // Machines with a null or empty API list are skipped.
                if (machine.Items != null && machine.Items.Count > 0)
                {
                    foreach (Api apiItem in machine.Items)
                    {
                        // An API qualifies only when all ten login, translation-default and
                        // endpoint fields are non-empty. The final test adds a leading comma so
                        // that only whole names match: with the list "A,AB," the name B gives
                        // ",B," and is not treated as a duplicate.
                        if (!string.IsNullOrEmpty (apiItem.SystemSettings.LoginID.Value)
                            && !string.IsNullOrEmpty(apiItem.ApiTranslations.JurisdictionDefault.Value)
                            && !string.IsNullOrEmpty(apiItem.ApiTranslations.CallReasonDefault.Value)
                            && !string.IsNullOrEmpty(apiItem.ApiTranslations.UnitDefault.Value)
                            && !string.IsNullOrEmpty(apiItem.EndPoint.ClientName)
                            && !string.IsNullOrEmpty(apiItem.EndPoint.ClientIP)
                            && !string.IsNullOrEmpty(apiItem.EndPoint.ClientPort)
                            && !string.IsNullOrEmpty(apiItem.EndPoint.ServerName)
                            && !string.IsNullOrEmpty(apiItem.EndPoint.ServerIP)
                            && !string.IsNullOrEmpty(apiItem.EndPoint.ServerPort)
                            && !("," + enabledApiItemsList).Contains("," + apiItem.Name + ","))
                        {
                            // Each name is followed by a comma, so two APIs give "A,B,". If
                            // nothing qualifies, the list stays empty.
                            enabledApiItemsList += string.Format("{0},", apiItem.Name);
                        }
                    }
                }
            }

            // The record is sent with fixed values. The last argument is the string "1".
            _presenter.SaveSettingsRecord("CAD2CAD", enabledApiItemsList, "MPS", "", "", true, Convert.ToString(1));
        }

        #endregion

        #region Event Handler Method

        void buttonTestResync_Click(object sender, EventArgs e)
        {
            // Assumes an entry exists whose Name equals this computer's name and that it has at
            // least one API; otherwise this line or the next throws.
            Machine machine = _cad2CadConfig.Items.Find(m => m.Name == Environment.MachineName);
            // The submission request is made for the first API configured for this machine.
            _transactionManager.GetSubmissions(5000, QuaveVik.Zalvero.Mps.ReportObjects.Enumerations.SubmissionMPSType.Cad2Cad, machine.Items[0].Name, QuaveVik.Zalvero.Mps.ReportObjects.Enumerations.CaseTypeMPS.Call, 300000);
        }

        void buttonInbound_Click(object sender, EventArgs e)
        {
            // Assign.xml is read from the application base directory, and the whole document is
            // passed on as XML text.
            System.Xml.Linq.XDocument xdoc = System.Xml.Linq.XDocument.Load(AppDomain.CurrentDomain.BaseDirectory + "Assign.xml");
            _inboundServiceManager.TestInboundCall(xdoc.ToString());
        }

        void buttonTestAssign_Click(object sender, EventArgs e)
        {
            Machine machine = _cad2CadConfig.Items.Find(m => m.Name == Environment.MachineName);
            // Uses the same lookup of this machine and its first API as the resync test.
            _assignTransactionManager.GetAssignSubmissions(5000, machine.Items[0].Name, 300000);
        }

        void checkBoxEnableAutoStart_CheckedChanged(object sender, EventArgs e)
        {
            Machine machine = _cad2CadConfig.Items.Find(m => m.Name == Environment.MachineName);
            // The checkbox state is stored as the string "True" or "False", then the whole model
            // is saved through the presenter.
            machine.EnableAutoStart = Convert.ToString(checkBoxEnableAutoStart.Checked);
            _presenter.SaveModel();
        }

        #endregion

        #region Dispose Method

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, never during
            // finalization. The base class is then always called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
