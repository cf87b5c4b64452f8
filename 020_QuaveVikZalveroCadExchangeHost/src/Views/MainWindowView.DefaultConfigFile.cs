/*
 * Finds a usable configuration file for the main window. When only a failing XML file is present,
 * it also carries that file's settings into a fresh copy of a default file. LoadDefaultConfigFile
 * first tries each *.xml file in _configFileDirectory through _configManager, and the first that
 * passes ValidateXML becomes _configFile. Otherwise the first passing *.default file is copied to
 * a name without that extension. If a failing *.xml file was seen, it is read through a second
 * ConfigurationManager, and its entries are written into the copy's application, export, trigger
 * and agency settings before the copy is saved again. Any exception is traced to _eventBoard,
 * shown in a message box and returned as false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.CadExchange.Host.AppExceptions;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Services;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
using QuaveVik.Zalvero.Common.Constants;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Views
{
    public partial class MainWindowView : Form, IApplicationView, IEventBoardSubscriber
    {
        /// <summary>
        /// Returns true once _configFile names a usable file, either an existing valid one or a
        /// freshly copied default. It returns false only through the catch block, after any failure
        /// along the way.
        /// </summary>
        private bool LoadDefaultConfigFile(bool isConfigured)
        {
            // Declared outside the try block so the finally block can see it; it stays null unless
            // a legacy file is migrated.
            ConfigurationManager legacy = null;
            // Every failure in the body, from directory access to the XML lookups, lands in the
            // single catch block below.
            try
            {
                // Set only when a *.default file passes validation; if it is still empty after
                // that scan, the error below is raised.
                string defaultFile = string.Empty;
                // Path of the first *.xml file that failed validation, used as the migration
                // source. It stays empty when the first file checked is valid or when the folder
                // holds no *.xml files.
                string legacyFile = string.Empty;
                // Becomes true either when an existing *.xml file validates or after a default has
                // been copied into place; it is the method's result on the success path.
                bool fileFound = false;

                // An empty folder yields no *.xml files, which sends control straight to the
                // default-file scan.
                DirectoryInfo configDirectory = new DirectoryInfo(_configFileDirectory);
                // GetFiles does not promise any order, so when several files qualify, which one
                // wins is not fixed. A missing directory makes GetFiles throw, and the catch block
                // turns that into a false result.
                foreach (FileInfo configFile in configDirectory.GetFiles("*.xml"))
                {
                    // The full path is built by joining the directory field and the file name with
                    // a backslash, the same way every later path in this method is built.
                    string configFileFullName = _configFileDirectory + "\\" + configFile.Name;

                    // Each candidate is handed to _configManager before ValidateXML is asked about
                    // it. After a scan with no valid file, the manager still points at the last
                    // file tried until the default scan re-points it.
                    _configManager.SetConfigFile(configFileFullName);
                    if (_configManager.ValidateXML())
                    {
                        // The first valid file ends the search at once; later files are never
                        // looked at and no migration runs.
                        _configFile = configFileFullName;
                        fileFound = true;
                        break;
                    }

                    // Only the first failing file is kept. Example: if Old1.xml and then Old2.xml
                    // both fail in GetFiles order, legacyFile holds Old1.xml and Old2.xml is
                    // ignored.
                    if (legacyFile.Trim().Equals(string.Empty))
                    {
                        legacyFile = configFileFullName;
                    }
                }

                // Reached only when no *.xml file validated, including when there were none at
                // all.
                if (!fileFound)
                {
                    // Searches the same folder as the first scan; default files sit beside the
                    // regular ones.
                    DirectoryInfo defaultDirectory = new DirectoryInfo(_configFileDirectory);

                    // Default files are validated the same way as regular ones; the first that
                    // passes is copied and the rest are skipped.
                    foreach (FileInfo defaultConfigFile in defaultDirectory.GetFiles("*.default"))
                    {
                        string defaultFileFullName = _configFileDirectory + "\\" + defaultConfigFile.Name;

                        // As in the first scan, each default candidate is set on _configManager
                        // before it is validated.
                        _configManager.SetConfigFile(defaultFileFullName);
                        if (_configManager.ValidateXML())
                        {
                            defaultFile = defaultFileFullName;

                            // Same path as defaultFileFullName; this is the file read for the
                            // copy.
                            String defaultFileSource =
                                _configFileDirectory + "\\" + defaultConfigFile.Name;

                            // Dropping the last extension gives the copy's name. For
                            // "Acme.xml.default" the copy is "Acme.xml", which a later *.xml scan
                            // will find; a file named "Acme.default" would be written as "Acme"
                            // with no extension.
                            String newFileDestination =
                                _configFileDirectory + "\\" +
                                Path.GetFileNameWithoutExtension(defaultConfigFile.Name);

                            // The default is loaded, and its markup is copied into a second
                            // XmlDocument that is saved under the new name. XmlDocument.Save
                            // replaces any file already at that path.
                            XmlDocument source = new XmlDocument();
                            source.Load(defaultFileSource);
                            XmlDocument copy = new XmlDocument();
                            // Assigning InnerXml re-parses the markup, so the copy gets the same
                            // content while the .default file itself is never written.
                            copy.InnerXml = source.InnerXml;
                            // From here on _configFile names the copy, and every later read and
                            // the final save go to that path.
                            _configFile = newFileDestination;
                            copy.Save(_configFile);
                            // The manager is re-pointed at the copy as soon as it exists.
                            _configManager.SetConfigFile(_configFile);

                            // At most one default is ever copied.
                            break;
                        }
                    }

                    // No *.default file validated, so there is nothing to fall back on. The
                    // exception is caught below, traced and shown to the user, and the method
                    // returns false.
                    if (defaultFile.Trim().Equals(string.Empty))
                    {
                        throw new Exception("No valid configuration file found");
                    }

                    // Since the default file is copied into the configuration folder,
                    // an actual configuration file now exists, so fileFound is set to true.
                    fileFound = true;

                    // Points _configManager at the copy again before its document is read, so
                    // GetXDocument below works on the copied defaults.
                    _configManager.SetConfigFile(_configFile);

                    // Migration runs only when a failing *.xml file was seen. Otherwise the copied
                    // default is left exactly as saved, and the method returns true.
                    if (!(legacyFile.Trim().Equals(string.Empty)))
                    {
                        // A separate ConfigurationManager, given the same _eventBoard, reads the
                        // legacy file so that _configManager stays on the copy.
                        legacy = new ConfigurationManager(_eventBoard);
                        legacy.SetConfigFile(legacyFile);

                        // Retrieve the documents
                        List<XElement> legData = legacy.GetLegacyDocument();
                        // From here on, any failure jumps to the catch block: a missing element,
                        // or a Single call that finds zero or two matches. The copy has already
                        // been saved, so it stays on disk without the migrated values and the
                        // method returns false.
                        List<XElement> confData = _configManager.GetXDocument();

                        // Translate the documents
                        confData.Descendants("ApplicationSettings").Elements("ApplicationSetting").
                            Where(e => e.Attribute("ID").Value.Equals("LoginID")).Select(e => e.Attribute("Value")).Single().SetValue
                                (legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("LoginID")).Select(e => e.Value).Single().Trim());

                        // Each application setting, starting with LoginID above, follows one
                        // pattern. The ApplicationSetting whose ID equals the name gets, as its
                        // Value attribute, the trimmed text of the legacy entry with that name.
                        // Both Single calls demand exactly one match on each side, so a setting
                        // absent from either file aborts the whole migration. Every
                        // ApplicationSetting needs an ID attribute and every legacy entry a name
                        // attribute, because the filters read them without a check.
                        confData.Descendants("ApplicationSettings").Elements("ApplicationSetting").
                            Where(e => e.Attribute("ID").Value.Equals("UpdateCallQueue")).Select(e => e.Attribute("Value")).Single().SetValue
                                (legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("UpdateCallQueue")).Select(e => e.Value).Single().Trim());
                        confData.Descendants("ApplicationSettings").Elements("ApplicationSetting").
                            Where(e => e.Attribute("ID").Value.Equals("UpdateResponderQueue")).Select(e => e.Attribute("Value")).Single().SetValue
                                (legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("UpdateResponderQueue")).Select(e => e.Value).Single().Trim());

                        // Intervals are copied as trimmed text; no number is parsed or
                        // range-checked here, so an empty or non-numeric legacy value is written
                        // as it stands.
                        confData.Descendants("ApplicationSettings").Elements("ApplicationSetting").
                            Where(e => e.Attribute("ID").Value.Equals("PollingInterval")).Select(e => e.Attribute("Value")).Single().SetValue
                                (legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("PollingInterval")).Select(e => e.Value).Single().Trim());
                        confData.Descendants("ApplicationSettings").Elements("ApplicationSetting").
                            Where(e => e.Attribute("ID").Value.Equals("InitializeInterval")).Select(e => e.Attribute("Value")).Single().SetValue
                                (legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("InitializeInterval")).Select(e => e.Value).Single().Trim());

                        // Directory values are copied verbatim after trimming; nothing here checks
                        // that the folders exist.
                        confData.Descendants("ApplicationSettings").Elements("ApplicationSetting").
                            Where(e => e.Attribute("ID").Value.Equals("MpsDataDirectory")).Select(e => e.Attribute("Value")).Single().SetValue
                                (legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("MpsDataDirectory")).Select(e => e.Value).Single().Trim());
                        confData.Descendants("ApplicationSettings").Elements("ApplicationSetting").
                            Where(e => e.Attribute("ID").Value.Equals("DepFileDirectory")).Select(e => e.Attribute("Value")).Single().SetValue
                                (legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("DepFileDirectory")).Select(e => e.Value).Single().Trim());
                        confData.Descendants("ApplicationSettings").Elements("ApplicationSetting").
                            Where(e => e.Attribute("ID").Value.Equals("ExeFileDirectory")).Select(e => e.Attribute("Value")).Single().SetValue
                                (legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("ExeFileDirectory")).Select(e => e.Value).Single().Trim());

                        // Flags such as AutoStart and Debug keep whatever text the legacy entry
                        // holds; nothing converts them to True or False.
                        confData.Descendants("ApplicationSettings").Elements("ApplicationSetting").
                            Where(e => e.Attribute("ID").Value.Equals("AutoStart")).Select(e => e.Attribute("Value")).Single().SetValue
                                (legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("AutoStart")).Select(e => e.Value).Single().Trim());

                        confData.Descendants("ApplicationSettings").Elements("ApplicationSetting").
                            Where(e => e.Attribute("ID").Value.Equals("Debug")).Select(e => e.Attribute("Value")).Single().SetValue
                                (legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("Debug")).Select(e => e.Value).Single().Trim());

                        // These display settings, like every setting in this group, use the strict
                        // Single lookup on the legacy side, unlike the export values below that
                        // fall back to "False".
                        confData.Descendants("ApplicationSettings").Elements("ApplicationSetting").
                            Where(e => e.Attribute("ID").Value.Equals("DisplayMessage")).Select(e => e.Attribute("Value")).Single().SetValue
                                (legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("DisplayMessage")).Select(e => e.Value).Single().Trim());
                        confData.Descendants("ApplicationSettings").Elements("ApplicationSetting").
                            Where(e => e.Attribute("ID").Value.Equals("DisplayCallList")).Select(e => e.Attribute("Value")).Single().SetValue
                                (legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("DisplayCallList")).Select(e => e.Value).Single().Trim());
                        // The empty catch swallows any exception from this one setting, whether
                        // the legacy entry or the copy's ApplicationSetting is missing. The copy's
                        // XsdValidation value is then left as the default had it.
                        try
                        {
                            confData.Descendants("ApplicationSettings").Elements("ApplicationSetting").
                                Where(e => e.Attribute("ID").Value.Equals("XsdValidation")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("XsdValidation")).Select(e => e.Value).Single().Trim());
                        }
                        catch { }  // Older config files may not have this setting.

                        // defaultTag is the legacy file name, upper-cased and cut off before the
                        // first "CONFIG". Example: "AcmeConfig.xml" gives "ACMECONFIG", idx 4 and
                        // tag "ACME", while "Config.xml" gives idx 0 and an empty tag. A name
                        // without "CONFIG" gives idx -1, Substring throws, and the catch block
                        // returns false.
                        int idx = (Path.GetFileNameWithoutExtension(legacyFile).ToUpper()).IndexOf("CONFIG");
                        string defaultTag = (Path.GetFileNameWithoutExtension(legacyFile).ToUpper()).Substring(0, idx);

                        // The export section is reached through SingleOrDefault twice, so the copy
                        // must hold exactly one ExportSettings and one ExportSetting below it.
                        // None gives null and a NullReferenceException; more than one makes
                        // SingleOrDefault throw. The export setting's ID and Type both take the
                        // tag.
                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants(
                                "ExportSetting").SingleOrDefault().Attribute("ID").Value = defaultTag;

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants(
                                "ExportSetting").SingleOrDefault().Attribute("Type").Value = defaultTag;

                        // IsActive is forced to "True" whatever the default held, so the migrated
                        // export is switched on.
                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants(
                                "ExportSetting").SingleOrDefault().Attribute("IsActive").Value = "True";

                        // Responder and content flags use a guarded lookup. Any first checks that
                        // some legacy entry has this name, and only then is its trimmed text read
                        // with Single. A missing entry yields "False" instead of an exception, but
                        // two entries with the same name still make Single throw.
                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants(
                                "ExportSetting").SingleOrDefault().Attribute("IncludePOLICEResponders").Value =
                                    legData.Descendants("entry").Attributes("name").Any(att => att.Value == "IncludePOLICEResponders") ?
                                    legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("IncludePOLICEResponders")).Select(e => e.Value).Single().Trim() : "False";

                        // Any looks only at entries that carry a name attribute, but the Where
                        // that follows reads that attribute on every entry, so an entry without
                        // one still throws.
                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants(
                                "ExportSetting").SingleOrDefault().Attribute("IncludeFIREResponders").Value =
                                    legData.Descendants("entry").Attributes("name").Any(att => att.Value == "IncludeFIREResponders") ?
                                    legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("IncludeFIREResponders")).Select(e => e.Value).Single().Trim() : "False";

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants(
                                "ExportSetting").SingleOrDefault().Attribute("IncludeEMSResponders").Value =
                                    legData.Descendants("entry").Attributes("name").Any(att => att.Value == "IncludeEMSResponders") ?
                                    legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("IncludeEMSResponders")).Select(e => e.Value).Single().Trim() : "False";

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants(
                                "ExportSetting").SingleOrDefault().Attribute("IncludeNarratives").Value =
                                    legData.Descendants("entry").Attributes("name").Any(att => att.Value == "IncludeNarratives") ?
                                    legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("IncludeNarratives")).Select(e => e.Value).Single().Trim() : "False";

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants(
                                "ExportSetting").SingleOrDefault().Attribute("IncludeVehicles").Value =
                                    legData.Descendants("entry").Attributes("name").Any(att => att.Value == "IncludeVehicles") ?
                                    legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("IncludeVehicles")).Select(e => e.Value).Single().Trim() : "False";

                        // The single Folder under the single Folders element takes the tag as its
                        // ID. Its FilePath, FileNamePrefix and DeleteFile come from the legacy
                        // entries of the same names, with "False" written for any that is missing,
                        // the path and prefix included.
                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "Folders").SingleOrDefault().Descendants("Folder").SingleOrDefault().Attribute("ID").Value = defaultTag;

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "Folders").SingleOrDefault().Descendants("Folder").SingleOrDefault().Attribute("FilePath").Value =
                                    legData.Descendants("entry").Attributes("name").Any(att => att.Value == "FilePath") ?
                                    legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("FilePath")).Select(e => e.Value).Single().Trim() : "False";

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "Folders").SingleOrDefault().Descendants("Folder").SingleOrDefault().Attribute("FileNamePrefix").Value =
                                    legData.Descendants("entry").Attributes("name").Any(att => att.Value == "FileNamePrefix") ?
                                    legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("FileNamePrefix")).Select(e => e.Value).Single().Trim() : "False";

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "Folders").SingleOrDefault().Descendants("Folder").SingleOrDefault().Attribute("DeleteFile").Value =
                                    legData.Descendants("entry").Attributes("name").Any(att => att.Value == "DeleteFile") ?
                                    legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("DeleteFile")).Select(e => e.Value).Single().Trim() : "False";


                        // The page template also takes the tag as its ID, the same value the
                        // agency's PageTemplateID default uses further down.
                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "PageTemplates").SingleOrDefault().Descendants("PageTemplate").SingleOrDefault().Attribute("ID").Value = defaultTag;

                        // The template path is read from the legacy entry named PageTemplate, not
                        // FilePath, and falls back to an empty string rather than "False" when
                        // that entry is absent.
                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "PageTemplates").SingleOrDefault().Descendants("PageTemplate").SingleOrDefault().Attribute("FilePath").Value =
                                    legData.Descendants("entry").Attributes("name").Any(att => att.Value == "PageTemplate") ?
                                    legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("PageTemplate")).Select(e => e.Value).Single().Trim() : "";

                        // ResponderTriggers
                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderDispatch")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderDispatch") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("ResponderDispatch")).Select(e => e.Value).Single().Trim() : "False");

                        // Responder triggers, starting with ResponderDispatch above, are found by
                        // ID among the ResponderTrigger children of any ResponderTriggers element,
                        // with no SingleOrDefault on the container. Single still needs exactly one
                        // trigger per ID, and a missing legacy entry writes "False".
                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderEnroute")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderEnroute") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("ResponderEnroute")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderArrive")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderArrive") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("ResponderArrive")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderClear")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderClear") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("ResponderClear")).Select(e => e.Value).Single().Trim() : "False");

                        // The hospital, quarters and service triggers use the same name in both
                        // files, unlike the three triggers further down.
                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderArriveAtHospital")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderArriveAtHospital") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("ResponderArriveAtHospital")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderClearFromHospital")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderClearFromHospital") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("ResponderClearFromHospital")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderPutBackInQuarters")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderPutBackInQuarters") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("ResponderPutBackInQuarters")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderPutBackInService")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderPutBackInService") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("ResponderPutBackInService")).Select(e => e.Value).Single().Trim() : "False");

                        // ResponderEMS, ResponderFIRE and ResponderPOLICE are filled from legacy
                        // entries named EMSResponder, FIREResponder and POLICEResponder, so the
                        // names differ between the files for these three.
                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderEMS")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "EMSResponder") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("EMSResponder")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderFIRE")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "FIREResponder") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("FIREResponder")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderPOLICE")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "POLICEResponder") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("POLICEResponder")).Select(e => e.Value).Single().Trim() : "False");

                        // CallTriggers
                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallCreated")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "CallCreated") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("CallCreated")).Select(e => e.Value).Single().Trim() : "False");

                        // Call triggers, starting with CallCreated above, use identical names in
                        // both files and the same guarded lookup. Each missing legacy entry
                        // becomes "False", while each trigger ID must appear exactly once in the
                        // copy.
                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallGeneral")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "CallGeneral") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("CallGeneral")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallLocation")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "CallLocation") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("CallLocation")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallParties")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "CallParties") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("CallParties")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallVehicles")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "CallVehicles") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("CallVehicles")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallNarrative")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "CallNarrative") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("CallNarrative")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallEMD")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "CallEMD") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("CallEMD")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallProtocols")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "CallProtocols") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("CallProtocols")).Select(e => e.Value).Single().Trim() : "False");

                        // CallLocationChanges is matched with an exact Equals on its full ID, so
                        // it and CallLocation never pick up each other's trigger or entry.
                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallLocationChanges")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "CallLocationChanges") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("CallLocationChanges")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallClose")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "CallClose") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("CallClose")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallPartyNumbers")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "CallPartyNumbers") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("CallPartyNumbers")).Select(e => e.Value).Single().Trim() : "False");

                        // CallEMS, CallFIRE and CallPOLICE keep their names across the files,
                        // unlike the responder triggers mapped from EMSResponder and the like.
                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallEMS")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "CallEMS") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("CallEMS")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallFIRE")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "CallFIRE") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("CallFIRE")).Select(e => e.Value).Single().Trim() : "False");

                        confData.Descendants("ExportSettings").SingleOrDefault().Descendants("ExportSetting").SingleOrDefault().Descendants(
                                "CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallPOLICE")).Select(e => e.Attribute("Value")).Single().SetValue
                                    (legData.Descendants("entry").Attributes("name").Any(att => att.Value == "CallPOLICE") ?
                                legData.Descendants("entry").Where(e => e.Attribute("name").Value.Equals("CallPOLICE")).Select(e => e.Value).Single().Trim() : "False");

                        // Agencies
                        if (confData.Descendants("ExportSettings").SingleOrDefault().Element("ExportSetting").Elements("Agencies").SingleOrDefault().Element("Agency").Attribute("ID").Value == "")
                        {
                            // The Agency ID is filled only when the copy left it as an empty
                            // string. Only the first Agency element of the single Agencies element
                            // is read, and its ID attribute must exist. The loop relies on the
                            // LoginID value copied from the legacy file above, so this block has
                            // to stay after the application settings are translated.
                            foreach (var data in confData.Descendants("ApplicationSettings").Elements("ApplicationSetting").Select(el => el))
                            {
                                // Only the LoginID setting triggers the lookup, and only when
                                // _utils and its QuasaLin member are not null; otherwise the
                                // Agency ID stays empty.
                                if ((string)data.Attribute("ID") == "LoginID" &&
                                    _utils != null && _utils.QuasaLin != null)
                                {
                                    // The migrated login is assigned to QuasaLin.LoggedInID before
                                    // GetDepartmentAgency is called on that same object.
                                    _utils.QuasaLin.LoggedInID = data.Attribute("Value").Value;
                                    string ag = _utils.QuasaLin.GetDepartmentAgency();
                                    // The manager is built on the same QuasaLin object and
                                    // disposed as soon as the one lookup is done.
                                    LookupDataManager mgr = new LookupDataManager(_utils.QuasaLin);
                                    // The trimmed description returned for the DENIAL_REASON
                                    // table, the fixed "JR" argument, the result of
                                    // _utils.GetJur() and the value from GetDepartmentAgency
                                    // becomes the Agency ID.
                                    confData.Descendants("ExportSettings").SingleOrDefault().Element(
                                        "ExportSetting").Elements("Agencies").SingleOrDefault().Element(
                                        "Agency").Attribute("ID").Value =
                                        mgr.GetDescriptionFromCode(LookupTableType.DENIAL_REASON, "JR", _utils.GetJur(), ag).Trim();
                                    mgr.Dispose();
                                    mgr = null;
                                }
                            }
                        }

                        // An empty FolderID is set to the tag, the same value given to the Folder
                        // ID above. A non-empty FolderID from the default is kept.
                        if (confData.Descendants("ExportSettings").SingleOrDefault().Element("ExportSetting").Elements("Agencies").SingleOrDefault().Element(
                                "Agency").Attribute("FolderID").Value == "")
                        {
                            confData.Descendants("ExportSettings").SingleOrDefault().Element("ExportSetting").Elements("Agencies").SingleOrDefault().Element(
                                "Agency").Attribute("FolderID").Value = defaultTag;
                        }

                        // PageTemplateID gets the same treatment, ending up equal to the
                        // PageTemplate ID set above when it was empty.
                        if (confData.Descendants("ExportSettings").SingleOrDefault().Element("ExportSetting").Elements("Agencies").SingleOrDefault().Element(
                                "Agency").Attribute("PageTemplateID").Value == "")
                        {
                            confData.Descendants("ExportSettings").SingleOrDefault().Element("ExportSetting").Elements("Agencies").SingleOrDefault().Element(
                                "Agency").Attribute("PageTemplateID").Value = defaultTag;
                        }

                        // The edited elements are turned back into text one by one and joined,
                        // then an XML declaration is put in front.
                        StringBuilder sb = new StringBuilder();
                        foreach (XElement xEle in confData)
                        {
                            sb.Append(xEle.ToString());
                        }
                        // XDocument.Parse needs a single root element, so this succeeds when
                        // confData holds one top-level element. Two or more concatenated elements
                        // would make it throw, and the catch block would return false.
                        XDocument xDoc = XDocument.Parse("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + sb.ToString());
                        // Overwrites the copy written earlier with the migrated content; the
                        // legacy file itself is never modified.
                        xDoc.Save(_configFile);
                    }
                }

                // True on both success paths; the migration branch also ends here once the save
                // has gone through.
                return fileFound;
            }
            catch (Exception ex)
            {
                // The full exception text goes to _eventBoard as an error-level trace from this
                // view before the user sees it.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MainWindowView", "LoadDefaultConfigFile - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                // MessageBox.Show is modal, so the calling thread waits until the user dismisses
                // the dialog before false is returned.
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs on success and failure alike; it only drops the local reference to the
                // legacy manager.
                if (legacy != null)
                {
                    legacy = null;
                }
            }
        }
    }
}
