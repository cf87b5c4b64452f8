using System;
using System.Linq;
using System.Xml;
using QuaveVik.Zalvero.CadExchange;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using System.Diagnostics;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using System.IO;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.CadExchange.Host.Managers
{
    /// <summary>
    /// Subscribes itself to the event board when constructed and follows the shared trace switch.
    /// File errors are posted to the board as error trace messages and are not rethrown.
    /// </summary>
    public class DeliveryManager : IEventBoardSubscriber
    {
        bool _traceOn;

        EventBoard _eventBoard;
        ConfigurationManager _configManager;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventBoard"></param>
        /// <param name="configManager"></param>
        public DeliveryManager(EventBoard eventBoard, ConfigurationManager configManager)
        {
            _eventBoard = eventBoard;
            _configManager = configManager;

            _eventBoard.AddSubscriber(this);
        }

        /// <summary>
        /// Called when [event posted].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only TraceOnEventArgs is handled; any other posted event is ignored.
            if (e is TraceOnEventArgs) OnTraceOn(sender, (TraceOnEventArgs)e);
        }


        /// <summary>
        /// Called when [trace on].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="TraceOnEventArgs"/> instance containing the event data.</param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Saves the data out to an XML file.
        /// </summary>
        /// <param name="stWrite"></param>
        public void SaveFileAsXML(StringWriter stWrite, string fileName)
        {
            try
            {
                XmlWriter writer = XmlWriter.Create(stWrite);
                XmlDocument doc = new XmlDocument();
                // The text written into stWrite so far must form one well-formed XML document, or
                // LoadXml throws and nothing is saved.
                doc.LoadXml(stWrite.ToString());
                // An existing file with this name is overwritten.
                doc.Save(fileName);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DeliveryManager", "SaveFileAsXML - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        public void DeleteFile(string callNumber)
        {
            try
            {
                foreach (XElement xml in _configManager.GetActiveXMLSettings())
                {
                    // Single() throws if a setting has no Folder element or more than one, which
                    // stops every remaining setting. Only the exact string "True" enables
                    // deletion.
                    if (_configManager.GetXMLSetting(xml.Descendants("Folder").Single(), "DeleteFile") == "True")
                    {
                        // Only .xml files directly in the configured folder are searched;
                        // subfolders are not.
                        foreach (string fileEntry in Directory.GetFiles(_configManager.GetXMLSetting(xml.Descendants("Folder").Single(), "FilePath") + @"\", "*.xml"))
                        {
                            // Only the file this export writes for the call (prefix, call number,
                            // .xml) matches.
                            if (!string.IsNullOrEmpty(callNumber) && string.Equals(Path.GetFileNameWithoutExtension(fileEntry), _configManager.GetXMLSetting(xml.Descendants("Folder").Single(), "FileNamePrefix") + callNumber, StringComparison.OrdinalIgnoreCase))
                            {
                                File.Delete(fileEntry);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Files deleted before an exception stay deleted; the remaining files and settings
                // are skipped.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DeliveryManager", "DeleteFile - Exception", ex.ToString(), TraceLevel.Error));
            }    
        }

    }
}
