/*
 * Loads one XML configuration file into an in-memory XDocument, hands parts of it to callers as
 * element lists, edits individual sections, and writes the whole document back to the same file
 * after each change. SetConfigFile must run with a non-empty path first. Until it does, the shared
 * document is null: the getters that read it return empty lists or defaults, and the section
 * setters return false without saving. Export settings are keyed by their ID attribute, and most
 * readers and writers first find the ExportSetting with a given ID and then work on its child
 * sections. Errors are posted to the event board as trace entries and, in most methods, also shown
 * in a message box before the default result is returned. CanSaveSettings puts saving behind a
 * login and rights check, and caches a success for fifteen minutes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Diagnostics;
using System.IO;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.ZalveroLogin.Login;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.CadExchange.Host.Managers
{
    /// <summary>
    /// Subscribes itself to the event board during construction. The loaded document, the save
    /// permission and the last logon time are per-instance state, so each instance works on its own
    /// copy of the configuration.
    /// </summary>
    public class ConfigurationManager : IEventBoardSubscriber
    {
        #region - Declarations -
        /// <summary>
        /// Path of the loaded configuration file; every Save call in the setters writes the whole
        /// document to this path.
        /// </summary>
        private string _configFile = string.Empty;
        private string _SettingID = string.Empty;
        /// <summary>
        /// Set by SetConfigFile to the SavedConfigurationFiles folder under the executable folder
        /// and used there to build the template path.
        /// </summary>
        private String _sourcePath = string.Empty;
        /// <summary>
        /// Starts as a bare file name and is replaced by SetConfigFile with the full path inside
        /// the saved-configurations folder; it is the template copied when a requested
        /// configuration file does not exist yet.
        /// </summary>
        private String _defaultCAD = "CadExChangeConfigSettings.xml.default";
        /// <summary>
        /// Application base directory; after the constructor runs it ends in a backslash, so
        /// appending a folder name yields a child path.
        /// </summary>
        private String _exeFolder = string.Empty;
        /// <summary>
        /// Updated from TraceOnEventArgs posted on the event board.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Shared board used to register this instance as a subscriber and to post a trace entry
        /// from every catch block.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// In-memory configuration shared by all readers and writers; null until SetConfigFile
        /// loads a file. Elements handed out by the getters are live parts of this tree, so edits
        /// to them change it, but they reach disk only when a setter saves.
        /// </summary>
        private XDocument _configDoc;
        private bool _canSave; //indicates whether a user has rights to change the settings
        private DateTime _lastLogon; //last time that the user logged on
        /// <summary>
        /// Compared with a strict greater-than against minutes since _lastLogon, so a logon exactly
        /// 15.0 minutes ago still counts while 15.1 minutes forces a new prompt.
        /// </summary>
        private const int _logoutInterval = 15; //number of minutes that can elapse before user has to log in again
        #endregion - Declarations -
        #region - Properties - 
        /// <summary>
        /// Lets callers read or preset the cached permission; CanSaveSettings relies on it only
        /// while LastLogon is within the logout interval.
        /// </summary>
        public bool CanSave
        {
            get { return _canSave; }
            set { _canSave = value; }
        }
        /// <summary>
        /// Setting this to the current time together with CanSave true lets CanSaveSettings return
        /// true without a prompt for the next 15 minutes.
        /// </summary>
        public DateTime LastLogon
        {
            get { return _lastLogon; }
            set { _lastLogon = value; }
        }
        #endregion - Properties -
        
        public ConfigurationManager(EventBoard eventBoard)
        {
            try
            {
                // Base directory of the running application; the saved-configurations folder is
                // looked up beneath it.
                _exeFolder =AppDomain.CurrentDomain.BaseDirectory;
                // Guarantees the trailing separator that the later string concatenations rely on.
                if (!_exeFolder.EndsWith("\\"))
                {
                    _exeFolder = _exeFolder + "\\";
                }
                // A date far in the past makes the elapsed-time check in CanSaveSettings exceed
                // the interval, so the first save attempt always prompts for a logon.
                _lastLogon = new DateTime(2000, 1, 1, 0, 0, 0);
                _eventBoard = eventBoard;
                // Registers this instance as a subscriber so posted events can reach
                // EventBoard_EventPosted.
                _eventBoard.AddSubscriber(this);
            }
            catch (Exception ex)
            {
                // Failures are traced and shown but not rethrown, so construction completes with
                // whatever fields were set before the error.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "Constructor - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        
        //---------------------------------------
        /// <summary>   Handles the event sent by another part of this application.
        /// </summary>
        //-------
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only trace on/off notices are acted on; any other event type is ignored.
            if (e is TraceOnEventArgs)
            {
                this.OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }
        
        /// <summary>
        /// Stores the posted trace switch state in _traceOn.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        
        /// <summary>
        /// Points the manager at a configuration file and loads it into _configDoc; call it before
        /// any getter or setter. An empty path recomputes the template paths but loads nothing,
        /// leaving any earlier document in place. Unlike the other methods it has no catch block,
        /// so a missing template, an unreadable file or malformed XML raises an exception in the
        /// caller.
        /// </summary>
        public void SetConfigFile(string configFilePath)
        {
            _sourcePath = _exeFolder;
            // Plain concatenation; it gives a child folder only because _exeFolder ends in a
            // backslash.
            _sourcePath = _sourcePath + "SavedConfigurationFiles";
            _defaultCAD = Path.Combine(_sourcePath, "CadExChangeConfigSettings.xml.default");
            if (configFilePath != "")
            {
                _configFile = configFilePath;
                // A path that does not exist yet is seeded from the default template, so a new
                // configuration starts as a copy of it.
                if (!File.Exists(_configFile))
                {
                    //File doesn't exist so create one
                    string sourceFile = _defaultCAD;
                    string destinationFile = configFilePath;
                    File.Copy(sourceFile, destinationFile, true);
                }                
                // Replaces the shared document. Elements obtained earlier from the getters belong
                // to the old tree and no longer affect what is saved.
                _configDoc = XDocument.Load(_configFile);
            }
        }

        /// <summary>
        /// Returns each CadExchangeConfiguration element found at any depth, in document order; an
        /// unloaded document gives an empty list, never null.
        /// </summary>
        public List<XElement> GetXDocument()
        {
            List<XElement> resultSet = new List<XElement>();
            try
            {
                if (_configDoc != null)
                {
                    resultSet.AddRange(_configDoc.Descendants("CadExchangeConfiguration"));
                }
            }
            catch (Exception ex)
            {
                 _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "GetXDocument - Exception", ex.ToString(), TraceLevel.Error));
                 MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return resultSet;
        }

        /// <summary>
        /// Collects profile elements at any depth, in document order; an unloaded document or a
        /// file without them yields an empty list.
        /// </summary>
        public List<XElement> GetLegacyDocument()
        {
            List<XElement> resultSet = new List<XElement>();
            try
            {
                if (_configDoc != null)
                {
                    resultSet.AddRange(_configDoc.Descendants("profile"));
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "GetLegacyDocument - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return resultSet;
        }

        /// <summary>
        /// Checks that each of nine required section names appears somewhere in the document.
        /// Descendants matches at any depth, so neither the position nor the parent of a section is
        /// verified. All checks run even after one fails. A missing section yields false silently,
        /// whereas an exception, including the one raised when no document is loaded, is traced and
        /// shown before false is returned.
        /// </summary>
        public bool ValidateXML()
        {
            bool xmlValid = true;
            try
            {
                if (!_configDoc.Descendants("ApplicationSettings").Any())
                {
                    xmlValid = false;
                }
                if (!_configDoc.Descendants("DestinationTypes").Any())
                {
                    xmlValid = false;
                }
                if (!_configDoc.Descendants("ExportSettings").Any())
                {
                    xmlValid = false;
                }
                if (!_configDoc.Descendants("ExportSetting").Any())
                {
                    xmlValid = false;
                }
                if (!_configDoc.Descendants("Agencies").Any())
                {
                    xmlValid = false;
                }
                if (!_configDoc.Descendants("Folders").Any())
                {
                    xmlValid = false;
                }
                if (!_configDoc.Descendants("PageTemplates").Any())
                {
                    xmlValid = false;
                }
                if (!_configDoc.Descendants("ResponderTriggers").Any())
                {
                    xmlValid = false;
                }
                if (!_configDoc.Descendants("CallTriggers").Any())
                {
                    xmlValid = false;
                }
            }
            catch (Exception ex)
            {
                xmlValid = false;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "ValidateXML - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return xmlValid;
        }

        /// <summary>
        /// Returns the ExportSetting elements whose IsActive attribute equals TRUE in any letter
        /// case, so True and true both count. An ExportSetting without IsActive throws inside the
        /// query; the error is shown and the list stays empty, because it is assigned only after
        /// ToList finishes.
        /// </summary>
        public List<XElement> GetActiveXMLSettings()
        {
            List<XElement> activeSet = new List<XElement>();
            try
            {
                if (_configDoc != null)
                {
                    activeSet = (from e in _configDoc.Descendants("ExportSetting")
                                 where e.Attribute("IsActive").Value.ToUpper() == "TRUE"
                                 select e).ToList();
                }
            }
             catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "GetActiveXMLSettings - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }            
            return activeSet;
        }

        /// <summary>
        /// Reads one attribute of the given element. A null element returns an empty string
        /// quietly; a missing attribute throws, is reported, and also returns an empty string, so
        /// the return value alone does not separate an absent attribute from an empty one.
        /// </summary>
        public string GetXMLSetting(XElement activeElement, String elemKey)
        {
            string _value = string.Empty;
            try
            {
                if (activeElement != null)
                {
                    _value = activeElement.Attribute(elemKey).Value;  
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "GetXMLSetting - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return _value;
        }

        /// <summary>
        /// Reports whether the active export setting with ID exportID contains an elemName element
        /// whose ID equals elemKey and whose Value attribute matches compareValue. compareType Y
        /// asks for a case-insensitive equal Value; any other compareType asks for a different
        /// Value. Example: with compareType Y, compareValue yes and an element Value="YES", one
        /// element survives and the result is true; with compareType N the same element does not
        /// count.
        /// </summary>
        public bool SettingValueExists(String elemName, String elemKey, String compareValue, String compareType, String exportID)
        {
            bool result = false;
            List<XElement> resultSet = new List<XElement>();
            try
            {
                if (_configDoc != null)
                { 
                    if (compareType == "Y")
                    {
                        // A candidate missing its ID attribute, or a matching one missing Value,
                        // throws; the method then reports the error and returns false.
                        var sets = from exp in this.GetActiveXMLSettings().Where(a => a.Attribute("ID").Value == exportID).Descendants(elemName).Where(a => a.Attribute("ID").Value == elemKey).Where(a => a.Attribute("Value").Value.ToUpper() == compareValue.ToUpper()) select exp;
                        resultSet = sets.ToList<XElement>();
                    }
                    else
                    {
                        var sets = from exp in this.GetActiveXMLSettings().Where(a => a.Attribute("ID").Value == exportID).Descendants(elemName).Where(a => a.Attribute("ID").Value == elemKey).Where(a => a.Attribute("Value").Value.ToUpper() != compareValue.ToUpper()) select exp;
                        resultSet = sets.ToList<XElement>();
                    }
                    // Any surviving element is enough; the count itself is not returned.
                    if (resultSet.Count > 0)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SettingValueExists - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return result;
        }

        /// <summary>
        /// Works like SettingValueExists but without an export ID: it searches elemName elements
        /// under all active settings and compares the attribute named by elemKey instead of a fixed
        /// Value attribute. Example: compareType Y and compareValue abc match an element whose
        /// elemKey attribute is "ABC", so the result is true. An elemName element missing that
        /// attribute throws, and false is returned after the report.
        /// </summary>
        public bool SettingDeleteFileExists(String elemName, String elemKey, String compareValue, String compareType)
        {
            bool result = false;
            List<XElement> resultSet = new List<XElement>();
            try
            {
                if (_configDoc != null)
                {
                    if (compareType == "Y")
                    {
                        var sets = from exp in this.GetActiveXMLSettings().Descendants(elemName).Where(a => a.Attribute(elemKey).Value.ToUpper() == compareValue.ToUpper()) select exp;
                        resultSet = sets.ToList<XElement>();
                    }
                    else
                    {
                        var sets = from exp in this.GetActiveXMLSettings().Descendants(elemName).Where(a => a.Attribute(elemKey).Value.ToUpper() != compareValue.ToUpper()) select exp;
                        resultSet = sets.ToList<XElement>();
                    }
                    if (resultSet.Count > 0)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SettingValueExists - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return result;
        }
        
        /// <summary>
        /// Loads the first *.default file in the SavedConfigurationFiles folder under the
        /// executable folder and returns its single ExportSetting element. It builds its own folder
        /// path, so it does not depend on SetConfigFile having run. With no .default file the name
        /// stays empty and the load throws; with more than one ExportSetting, SingleOrDefault
        /// throws; both are reported and return null.
        /// </summary>
        public XElement GetDefaultExportSettings()
        {
            string filename = string.Empty;
            XElement resultSet = null;
            try
            {
                string folder = _exeFolder;
                folder = folder + "SavedConfigurationFiles";
                DirectoryInfo info = new DirectoryInfo(folder);
                //There should only ever be one
                foreach (FileInfo file in info.GetFiles("*.default"))
                {
                    // Only the first file found is used; if several exist, the directory listing
                    // order decides which one.
                    filename = folder + @"\" + file.Name;
                    break;
                }
                XDocument doc = XDocument.Load(filename);
                if (doc != null)
                {
                    // A template without any ExportSetting yields null without a message.
                    resultSet = doc.Descendants("ExportSetting").SingleOrDefault();
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "GetDefaultExportSettings - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return resultSet;
        }

        /// <summary>
        /// Counts active export settings, using the IsActive TRUE rule in any case. When none are
        /// active it returns -1 if inactive settings exist and every one has a blank or whitespace
        /// ID, and 0 if at least one has a real ID or there are no settings at all. Example:
        /// inactive IDs "" and " " give -1; inactive IDs "" and "4" give 0; two active settings
        /// give 2.
        /// </summary>
        public int GetActiveLicenceCount()
        {
            int licenceCount = 0;
            try 
            {
                if (_configDoc != null)
                {
                    // Same IsActive test as GetActiveXMLSettings, run directly on the document; a
                    // setting without IsActive throws and leaves the count at 0 after the report.
                    var setting = from cNode in _configDoc.Descendants("ExportSetting") where cNode.Attribute("IsActive").Value.ToUpper() == "TRUE" select cNode;
                    if (setting != null)
                    {
                        var resultSet = setting.ToList();
                        if (resultSet != null)
                        {
                            if (resultSet.Count == 0)
                            {
                                //No active results. Set count to 0, but if non active exports exist and none of them has an ID set count to -1
                                var settingAll = from cNode in _configDoc.Descendants("ExportSetting") where cNode.Attribute("IsActive").Value.ToUpper() != "TRUE" select cNode;
                                if (settingAll != null)
                                {
                                    var resultSetAll = settingAll.ToList();
                                    if (resultSetAll != null)
                                    {
                                        if (resultSetAll.Count != 0) // exports exist but not active
                                        {
                                            int available = 0;
                                            foreach (XElement setter in resultSetAll)
                                            {                                                
                                                // Trim makes whitespace-only IDs count as missing; a
                                                // setting without an ID attribute throws and leaves
                                                // the result at 0 after the report.
                                                if (setter.Attribute("ID").Value.Trim() !="") //check for a valid id
                                                {
                                                    available++;
                                                }
                                            }
                                            if (available == 0)
                                            {
                                                licenceCount = -1;
                                            }
                                            else
                                            {
                                                licenceCount = 0;
                                            }
                                        }
                                        else
                                        {
                                            licenceCount = 0;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //active licences
                                licenceCount = resultSet.Count;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "GetActiveLicenceCount - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return licenceCount;
        }
        
        /// <summary>
        /// Returns all ApplicationSettings elements as live references; SetApplicationSettings
        /// writes this section back.
        /// </summary>
        public List<XElement> GetApplicationSettings()
        {
            List<XElement> resultSet = new List<XElement>();
            try
            {
                if (_configDoc != null)
                {
                    resultSet.AddRange(_configDoc.Descendants("ApplicationSettings"));
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "GetApplicationSettings - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return resultSet;
        }
        
        /// <summary>
        /// Returns the ExportSettings container elements, not the individual ExportSetting
        /// children; the setters expect exactly one container.
        /// </summary>
        public List<XElement> GetExportSettings()
        {
            List<XElement> resultSet = new List<XElement>();
            try
            {
                if (_configDoc != null)
                {
                    resultSet.AddRange(_configDoc.Descendants("ExportSettings"));
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "GetExportSettings - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return resultSet;
        }

        /// <summary>
        /// Returns the Agency elements at any depth inside the first ExportSetting whose ID equals
        /// elemKey exactly, with no trimming or case folding. A blank key returns an empty list,
        /// unlike GetFolders and the other section getters, which fall back to the first
        /// ExportSetting. A null key throws on Trim and is reported.
        /// </summary>
        public List<XElement> GetAgencies(String elemKey)
        {
            List<XElement> resultSet = new List<XElement>();
            try
            {
                if (_configDoc != null)
                {
                    if (elemKey.Trim() != "")
                    {
                        XElement settings = _configDoc.Descendants("ExportSetting").Where(cNode => cNode.Attribute("ID").Value == elemKey).FirstOrDefault();
                        if (settings != null)
                        {
                            resultSet.AddRange(settings.Descendants("Agency"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "GetAgencies - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return resultSet;
        }

        /// <summary>
        /// Returns the Folders section elements of one export setting: the first ExportSetting in
        /// the document when elemKey is blank, otherwise the first whose ID equals elemKey. An
        /// unknown ID gives an empty list. The result holds the Folders containers, so callers read
        /// the Folder children from them.
        /// </summary>
        public List<XElement> GetFolders(String elemKey)
        {
            List<XElement> resultSet = new List<XElement>();
            try
            {
                if (_configDoc != null)
                {
                    if (elemKey.Trim() == "")
                    {
                        // A blank key selects the first ExportSetting in document order, whether
                        // or not it is active.
                        XElement settings = (from cNode in _configDoc.Descendants("ExportSetting") select cNode).FirstOrDefault();
                        if (settings != null)
                        {
                            resultSet.AddRange(settings.Descendants("Folders"));
                        } 
                    }
                    else
                    {
                        XElement settings = _configDoc.Descendants("ExportSetting").Where(cNode => cNode.Attribute("ID").Value == elemKey).FirstOrDefault();
                        if (settings != null)
                        {
                            resultSet.AddRange(settings.Descendants("Folders"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "GetFolders - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return resultSet;
        }
        
        /// <summary>
        /// Same selection rule as GetFolders, returning PageTemplates sections.
        /// </summary>
        public List<XElement> GetPageTemplates(String elemKey)
        {
            List<XElement> resultSet = new List<XElement>();
            try
            {
                if (_configDoc != null)
                {
                    if (elemKey.Trim() == "")
                    {
                        XElement settings = (from cNode in _configDoc.Descendants("ExportSetting") select cNode).FirstOrDefault();
                        if (settings != null)
                        {
                            resultSet.AddRange(settings.Descendants("PageTemplates"));
                        }
                    }
                    else
                    {
                        XElement settings = _configDoc.Descendants("ExportSetting").Where(cNode => cNode.Attribute("ID").Value == elemKey).FirstOrDefault();
                        if (settings != null)
                        {
                            resultSet.AddRange(settings.Descendants("PageTemplates"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "GetPageTemplates - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }  
            return resultSet;
        }

        /// <summary>
        /// Same selection rule as GetFolders, returning CallTriggers sections.
        /// </summary>
        public List<XElement> GetCallTriggers(String elemKey)
        {
            List<XElement> resultSet = new List<XElement>();
            try
            {
                if (_configDoc != null)
                {
                    if (elemKey.Trim() == "")
                    {
                        XElement settings = (from cNode in _configDoc.Descendants("ExportSetting") select cNode).FirstOrDefault();
                        if (settings != null)
                        {
                            resultSet.AddRange(settings.Descendants("CallTriggers"));
                        }
                    }
                    else
                    {    
                        XElement settings = _configDoc.Descendants("ExportSetting").Where(cNode => cNode.Attribute("ID").Value == elemKey).FirstOrDefault();
                        if (settings != null)
                        {
                            resultSet.AddRange(settings.Descendants("CallTriggers"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "GetCallTriggers - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return resultSet;
        }   
        
        /// <summary>
        /// Same selection rule as GetFolders, returning ResponderTriggers sections.
        /// </summary>
        public List<XElement> GetResponderTriggers(String elemKey)
        {
            List<XElement> resultSet = new List<XElement>();
            try
            {
                if (_configDoc != null)
                {
                    if (elemKey.Trim() == "")
                    {
                        XElement settings = (from cNode in _configDoc.Descendants("ExportSetting") select cNode).FirstOrDefault();
                        if (settings != null)
                        {
                            resultSet.AddRange(settings.Descendants("ResponderTriggers"));
                        }
                    }
                    else
                    {
                        XElement settings = _configDoc.Descendants("ExportSetting").Where(cNode => cNode.Attribute("ID").Value == elemKey).FirstOrDefault();
                        if (settings != null)
                        {
                            resultSet.AddRange(settings.Descendants("ResponderTriggers"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "GetResponderTriggers - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return resultSet;
        }

        /// <summary>
        /// Replaces the first ApplicationSettings child of the root with the given elements and
        /// saves. The new elements take the old one's place; an empty list removes the section,
        /// which ValidateXML would then reject. A root without that child throws, which is reported
        /// as false. A null list is refused with a warning before anything changes.
        /// </summary>
        public bool SetApplicationSettings(List<XElement> xmlData)
        {
            bool result = false;
            try
            {
                if (xmlData == null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SetApplicationSettings - Warning", "No Data Selected", TraceLevel.Warning));
                    MessageBox.Show("No Data Selected", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return result;
                }
                if (_configDoc != null)
                {
                    _configDoc.Root.Element("ApplicationSettings").ReplaceWith(xmlData);
                    _configDoc.Save(_configFile);
                    result = true;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SetApplicationSettings - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return result;
        }

        /// <summary>
        /// Adds a new ExportSetting when isNew is true, otherwise replaces the existing one with
        /// the same ID. The document is saved after each change, and true means the chosen path
        /// completed.
        /// </summary>
        public bool SetExportSettings(XElement xmlData, bool isNew)
        {
            bool result = false;
            try
            {
                if (xmlData == null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SetExportSettings - Warning", "No Data Selected", TraceLevel.Warning));
                    MessageBox.Show("No Data Selected", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return result;
                }
                if (_configDoc != null)
                {
                    // New path: the document must hold one ExportSettings container; with several,
                    // SingleOrDefault throws and false is returned. With none, nothing is added,
                    // but the blank-ID cleanup below still runs and the result is true.
                    if (isNew == true)
                    {
                        var settings = from exp in _configDoc.Descendants("ExportSettings") select exp;
                        XElement exportSettings = settings.SingleOrDefault();
                        if (exportSettings != null)
                        {
                            //Before adding a new one make sure it does not inadvertently overwrite an existing one
                            if (exportSettings.Descendants("ExportSetting").Count() == 1)
                            {
                                // The ID comparison happens only when exactly one setting exists,
                                // so a lone setting with the same ID is replaced; with two or more
                                // settings the new element is appended whatever its ID.
                                XElement checker = exportSettings.Descendants("ExportSetting").Single();
                                if (checker != null)
                                {
                                    if (checker.Attribute("ID").Value == xmlData.Attribute("ID").Value)
                                    {
                                        checker.Remove();
                                    }
                                }
                            }
                            // Appended as the last child of the container.
                            exportSettings.Add(xmlData);
                            _configDoc.Save(_configFile);
                            exportSettings = null;
                        }
                        //If it contains any blanks cull them now so that the setting are correctly renumbers next time.
                        exportSettings = (from exp in _configDoc.Descendants("ExportSetting") where exp.Attribute("ID").Value.Trim() == "" select exp).SingleOrDefault(); ;
                        // At most one blank-ID setting can be culled. If two have blank or
                        // whitespace IDs, SingleOrDefault throws and the method returns false,
                        // although the new setting was already saved.
                        if (exportSettings != null)
                        {
                            exportSettings.Remove();
                            _configDoc.Save(_configFile);
                            exportSettings = null;
                        }
                        
                    }
                    else
                    {    
                        // Update path: exactly one ExportSetting must carry the new element's ID.
                        // None returns false without saving; several make SingleOrDefault throw,
                        // reported as false. ReplaceWith puts xmlData in the same position, so the
                        // order of settings is kept.
                        var settings = from exp in _configDoc.Descendants("ExportSetting") where exp.Attribute("ID").Value == xmlData.Attribute("ID").Value select exp;
                        XElement exportSettings = settings.SingleOrDefault();
                        if (exportSettings != null)
                        {
                            exportSettings.ReplaceWith(xmlData);
                            _configDoc.Save(_configFile);
                            exportSettings = null;
                        }
                        else
                        {
                            return result;
                        }
                    }   
                    result = true;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SetExportSettings - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Replaces the whole content of the Agencies section of the export setting with ID
        /// exportID by the given Agency elements, then drops any whose ID is blank or whitespace.
        /// RemoveAll clears the attributes of Agencies as well as its children. An unknown exportID
        /// returns false; a setting without an Agencies element throws and is reported as false.
        /// </summary>
        public bool SetAgencies(List<XElement> xmlData, string exportID)
        {
            bool result = false;
            try
            {
                if (xmlData == null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SetAgencies - Warning", "No Data Selected", TraceLevel.Warning));
                    MessageBox.Show("No Data Selected", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return result;
                }
                if (_configDoc != null)
                {
                    var settings = from exp in _configDoc.Descendants("ExportSetting") where exp.Attribute("ID").Value == exportID select exp;
                    XElement exportSettings = settings.SingleOrDefault();
                    if (exportSettings != null)
                    {
                        XElement agencies = exportSettings.Descendants("Agencies").SingleOrDefault();
                                          
                        agencies.RemoveAll();
                        agencies.AddFirst(xmlData);
                        // The first save writes the list as given; the second, after the blank-ID
                        // removal, leaves the file without those entries.
                        _configDoc.Save(_configFile);
                        //Remove any irregularities if they exist
                        var agen = from e in agencies.Descendants("Agency") where e.Attribute("ID").Value.Trim() == "" select e;
                        agen.Remove();
                        _configDoc.Save(_configFile);
                         exportSettings = null;
                    }
                    else
                    {
                        return result;
                    }   
                    result = true;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SetAgencies - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Adds one Folder to the Folders section of the export setting with ID exportID when no
        /// Folder there has the same ID; an existing one is not updated. Example: folders with IDs
        /// 1 and 3 and xmlData with ID 3 give one match, so nothing is added, the file is saved
        /// unchanged and the result is true. Two existing matches skip both the add and the first
        /// save.
        /// </summary>
        public bool SetFolders(XElement xmlData, string exportID)
        {
            bool result = false;
            try
            {
                if (xmlData == null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SetFolders - Warning", "No Data Selected", TraceLevel.Warning));
                    MessageBox.Show("No Data Selected", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return result;
                }
                if (_configDoc != null)
                {
                    var settings = from exp in _configDoc.Descendants("ExportSetting") where exp.Attribute("ID").Value == exportID select exp;
                    XElement exportSettings = settings.SingleOrDefault();
                    if (exportSettings != null)
                    {
                        XElement folders = exportSettings.Descendants("Folders").SingleOrDefault();
                        if (folders != null)
                        {
                            // Matches on the exact, untrimmed ID of xmlData; a Folder without an
                            // ID attribute throws and the method returns false.
                            var currentNode = folders.Descendants("Folder").Where(exp => exp.Attribute("ID").Value == xmlData.Attribute("ID").Value).ToList();
                            if (currentNode != null)
                            {
                                if (currentNode.Count < 2)
                                {
                                    if (currentNode.Count == 0)
                                    {
                                        folders.AddFirst(xmlData);
                                    }
                                    _configDoc.Save(_configFile);
                                }
                                //Remove any irregularities if they exist
                                var fold = from e in folders.Descendants("Folder") where e.Attribute("ID").Value.Trim() == "" select e;
                                // Runs even when the add was skipped. If xmlData itself has a
                                // blank ID, it is added and then removed again here, so the call
                                // returns true with no new folder.
                                fold.Remove();
                                _configDoc.Save(_configFile);
                                folders = null;
                            }
                        } 
                        else
                        {
                            // Without a Folders section nothing can be added, so false is
                            // returned.
                            return result;
                        }
                        exportSettings = null;
                    }
                    else
                    {
                        return result;
                    }   
                    result = true;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SetFolders - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                result = false;  
            }
            return result;
        }
        
        /// <summary>
        /// Same add-if-absent rule as SetFolders, applied to PageTemplate elements inside
        /// PageTemplates: a template whose ID already exists is left as it is.
        /// </summary>
        public bool SetPageTemplates(XElement xmlData, string exportID)
        {
            bool result = false;
            try
            {
                if (xmlData == null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SetPageTemplates - Warning", "No Data Selected", TraceLevel.Warning));
                    MessageBox.Show("No Data Selected", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return result;
                }
                if (_configDoc != null)
                {
                    var settings = from exp in _configDoc.Descendants("ExportSetting") where exp.Attribute("ID").Value == exportID select exp;
                    XElement exportSettings = settings.SingleOrDefault();
                    if (exportSettings != null)
                    {
                        XElement pageTemplates = exportSettings.Descendants("PageTemplates").SingleOrDefault();
                        if (pageTemplates != null)
                        {
					        var currentNode = pageTemplates.Descendants("PageTemplate").Where(exp => exp.Attribute("ID").Value == xmlData.Attribute("ID").Value).ToList();
                            if (currentNode.Count < 2)
                            {
                                if (currentNode.Count == 0)
                                {
                                    pageTemplates.AddFirst(xmlData);     
                                }
                                _configDoc.Save(_configFile);
                            }
                            //Remove any irregularities if they exist
                            var paGETemplates = from e in pageTemplates.Descendants("PageTemplate") where e.Attribute("ID").Value.Trim() == "" select e;
                            // Blank-ID templates are removed whether or not the add happened,
                            // including a blank-ID xmlData just added.
                            paGETemplates.Remove();
                            _configDoc.Save(_configFile);
                            pageTemplates = null;
                        }
                        else
                        {
                            return result;
                        }
                        exportSettings = null;
                    }
                    else
                    {
                        return result;
                    }   
                    result = true;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SetPageTemplates - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Replaces the single ResponderTriggers element of the export setting with ID exportID by
        /// the given elements, in the same position, and saves. A setting without that element
        /// throws and returns false after the report; an empty list removes the section.
        /// </summary>
        public bool SetResponderTriggers(List<XElement> xmlData, string exportID)
        {
            bool result = false;
            try
            {
                if (xmlData == null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SetResponderTriggers - Warning", "No Data Selected", TraceLevel.Warning));
                    MessageBox.Show("No Data Selected", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return result;
                }
                if (_configDoc != null)
                {
                    var settings = from exp in _configDoc.Descendants("ExportSetting") where exp.Attribute("ID").Value == exportID select exp;
                    XElement exportSettings = settings.SingleOrDefault();
                    if (exportSettings != null)
                    {
                        XElement ResponderTriggers = exportSettings.Descendants("ResponderTriggers").SingleOrDefault();
                                          
                        ResponderTriggers.ReplaceWith(xmlData);
                        _configDoc.Save(_configFile);
                        exportSettings = null;
                    }
                    else
                    {
                        return result;
                    }   
                    result = true;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SetResponderTriggers - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Same replace-in-place rule as SetResponderTriggers, for the CallTriggers section.
        /// </summary>
        public bool SetCallTriggers(List<XElement> xmlData, string exportID)
        {
            bool result = false;
            try
            {
                if (xmlData == null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SetallTriggers - Warning", "No Data Selected", TraceLevel.Warning));
                    MessageBox.Show("No Data Selected", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return result;
                }
                if (_configDoc != null)
                {
                    var settings = from exp in _configDoc.Descendants("ExportSetting") where exp.Attribute("ID").Value == exportID select exp;
                    XElement exportSettings = settings.SingleOrDefault();
                    if (exportSettings != null)
                    {                        
                        XElement callTriggers = exportSettings.Descendants("CallTriggers").SingleOrDefault();
                                          
                        callTriggers.ReplaceWith(xmlData);
                        _configDoc.Save(_configFile);
                        exportSettings = null;
                    }
                    else
                    {
                        return result;
                    }   
                    result = true;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "SetCallTriggers - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Removes the ExportSetting whose trimmed ID equals the trimmed ID of xmlData, so " 5"
        /// matches "5", then saves. If that empties the container, the template setting from
        /// GetDefaultExportSettings is added when one is found. The result is true only when a
        /// setting was removed; adding the default does not change it. Several settings with the
        /// same trimmed ID make SingleOrDefault throw and return false.
        /// </summary>
        public bool RemoveExportSetting(XElement xmlData)
        {
            bool result = false;
            try
            {
                if (xmlData == null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "RemoveExportSetting - Warning", "No Data Selected", TraceLevel.Warning));
                    MessageBox.Show("No Data Selected", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return result;
                }
                if (_configDoc != null)
                {
                    var settings = from exp in _configDoc.Descendants("ExportSettings") select exp;
                    XElement exportSettings = settings.SingleOrDefault();
                    if (exportSettings != null)
                    {
                        //Get the matching export setting
                        var resultSet = from exp in _configDoc.Descendants("ExportSetting") where exp.Attribute("ID").Value.Trim() == xmlData.Attribute("ID").Value.Trim() select exp;
                        XElement resultSettings = resultSet.SingleOrDefault();
                        if (resultSettings != null)
                        {
                            //Remove it if it exists
                            resultSettings.Remove();
                            _configDoc.Save(_configFile);
                            resultSettings = null;
                            result = true;
                        }
                        if (exportSettings.Descendants("ExportSetting").Count() == 0)
                        {
                            //No settings left so create a default one
                            XElement defSettings = GetDefaultExportSettings();

                            if (defSettings != null)
                            {
                                // The template element still belongs to the document it was loaded
                                // from, so LINQ to XML adds a copy of it here.
                                exportSettings.Add(defSettings);
                                _configDoc.Save(_configFile);
                            }

                        }
                        exportSettings = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "RemoveExportSetting - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                result = false;
            }
            return result;
        }
        //---------------------------
        /// <summary>
        /// Determines whether or not to allow users to save a file to disk.
        /// </summary>
        public bool CanSaveSettings(QuasaLin quasaLin)
        {
            bool result = false;
            try
            {
                // Prompts again when more than 15 minutes have passed since the last successful
                // check, or when no permission is cached. Example: checked at 10:00, a call at
                // 10:14 returns the cached true without a prompt, while a call at 10:16 prompts
                // again. Failed attempts do not update _lastLogon.
                if ((((DateTime.Now - _lastLogon).TotalMinutes) > _logoutInterval) || (_canSave == false))
                {
                    // Clears the cached permission first, so a cancelled or refused logon leaves
                    // saving disabled until a later success.
                    _canSave = false;
                    Login login = new Login(quasaLin.Disk(2), false);
                    if (login.DisplayLogon())
                    {
                        //Check security to see if they can change settings
                        UserSecurityRights userSecurity = new UserSecurityRights(quasaLin);
                        // The rights record must load and expose SecMPS; otherwise the result
                        // stays false with no message beyond any logon error below.
                        if (userSecurity.LoadSecurity(login.PersonnelID, false, "") && userSecurity.SecMPS != null)
                        {
                            // DeptFileMaint grants saving only when it is Y or 1; any other value,
                            // including lowercase y, is refused.
                            if (userSecurity.SecMPS.DeptFileMaint == "Y" || userSecurity.SecMPS.DeptFileMaint == "1")
                            {
                                result = true;
                                _canSave = true;
                                // Starts a fresh 15-minute window measured from this check, not
                                // from any later save.
                                _lastLogon = DateTime.Now;
                            }
                            else
                            {
                                MessageBox.Show("You do not have sufficient rights to save Settings.", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        // Shown after a successful logon as well, whenever the login object
                        // reports a message.
                        if (login.ErrorMessage != string.Empty)
                        {
                            MessageBox.Show("Logon Warning- " + login.ErrorMessage, "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Unsuccessful Logon - " +  login.ErrorMessage, "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    login.Dispose();
                }
                else
                {
                    // Within the window the cached permission is returned with no prompt.
                    result = _canSave;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, failures here are traced without a message box; the
                // result is false unless it was set before the error.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConfigurationManager", "CanSaveSettings", ex.ToString(), TraceLevel.Error));
            }
            return result;
        }
    }
}
