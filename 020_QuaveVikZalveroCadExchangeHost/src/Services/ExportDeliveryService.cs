/*
 * Reads export delivery options from attributes of a single configuration element and writes
 * edited options back through ConfigurationManager. Construction registers the instance on the
 * EventBoard, after which posted TraceOnEventArgs update the trace flag. Saving fills the folder
 * element's attributes, stores that element, and then points every agency of the export at the
 * folder's ID.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Dialogs;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Services
{
    public class ExportDeliveryService : IExportDeliveryService, IEventBoardSubscriber
    {
        #region Members

        private EventBoard _eventBoard;

        private bool _traceOn;
        #endregion

        #region Constructors

        public ExportDeliveryService(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Registering in the constructor means trace toggles reach EventBoard_EventPosted from
            // creation onward.
            _eventBoard.AddSubscriber(this);
        }
        #endregion

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// A blank or whitespace-only value counts as false. Any other value goes to bool.Parse,
        /// which accepts only true or false in any letter case and throws on anything else. The
        /// attribute named by key must be present.
        /// </summary>
        public bool GetExportTrigger(string key, XElement configFile)
        {
            if (configFile.Attribute(key).Value.Trim() == "")
                return false;
            else
                return bool.Parse(configFile.Attribute(key).Value);
        }

        public string GetFilePath(string key, XElement configFile)
        {
            return configFile.Attribute(key).Value;
        }

        public string GetFileNamePrefix(string key, XElement configFile)
        {
            return configFile.Attribute(key).Value;
        }

        public void SaveFolderOptions(ExportDeliveryModel exportModel, ConfigurationManager configManager, XElement curSetting, string exportID)
        {
            curSetting.Attribute("FileNamePrefix").Value = exportModel.FileNamePrefix;
            curSetting.Attribute("FilePath").Value = exportModel.FilePath;
            // Convert.ToString on a bool writes True or False.
            curSetting.Attribute("DeleteFile").Value = Convert.ToString(exportModel.DeleteFile);
            configManager.SetFolders(curSetting, exportID);
            List<XElement> agencyList = configManager.GetAgencies(exportID);
            // Each agency of this export gets its FolderID set to the folder element's ID, so all
            // of them refer to the folder just saved; the changed list is then written back in one
            // call.
            agencyList.ForEach(e => e.Attribute("FolderID").Value = curSetting.Attribute("ID").Value);
            configManager.SetAgencies(agencyList, exportID);
        }
    }
}
