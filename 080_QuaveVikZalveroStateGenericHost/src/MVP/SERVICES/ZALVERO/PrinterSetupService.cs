/*
 * Loads and saves printer settings for a printer setup screen, and looks up stored query
 * responses. LoadRecord fills a PrinterSetupModel from ten PRTISET printer slots and the QRYPRT
 * record. For a multi-agency model, LoadRecord first creates oAgencyList and then calls
 * GetAgencyList to fill it, because GetAgencyList reads that field and does not create it.
 * SaveRecord writes the same slots and record back under the same keys. FindResponses and
 * FindResponsesByCorrelationID search the STQRYRSP file and then filter the hits in memory on the
 * trimmed correlation ID. All four data methods catch their own exceptions, post them as error
 * traces on the event board, and return what they collected so far, null or false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO
{
    public partial class PrinterSetupService : IPrinterSetupService, IEventBoardSubscriber
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Registers with the event board so that trace switches reach EventBoard_EventPosted.
        /// tmpPrintersList gets ten two-string entries, the same count as the printer slots handled
        /// below.
        /// </summary>
        public PrinterSetupService(Utils utils, EventBoard eventBoard)
        {
            _oldDepartFilePath = string.Empty;
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;

            tmpPrintersList = new List<string[]>();

            for (int index = 0; index <= 9; index++)
            {
                tmpPrintersList.Add(new string[2]);
            }
        }
        #endregion

        #region VARIABLES

        EventBoard _eventBoard;
        bool _traceOn;

        /// <summary>
        /// Holds four-column agency rows filled by GetAgencyList. LoadRecord replaces it with a new
        /// list on every multi-agency load.
        /// </summary>
        JalvoLix.DOList oAgencyList;
        /// <summary>
        /// Holds the department directory read through Disk(DAT_FILENO) at the start of
        /// GetAgencyList. F and E agencies reload DEPART.ZUR from this path, not from their own
        /// path.
        /// </summary>
        string _oldDepartFilePath;
        /// <summary>
        /// A new record is made on each GetAgencyList call. It is filled from DEPART.ZUR only when
        /// that file exists under _oldDepartFilePath.
        /// </summary>
        DepartString _oldDepartFileString;

        List<string[]> tmpPrintersList;
        #endregion

        /// <summary>
        /// a mechanism to hand-off messages to different parts of the application
        /// Not really using this method yet but forseeing situtations where there
        /// will be a need.  Most likely to happen with the Event subpanels where
        /// we may want to turn on full tracing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only TraceOnEventArgs are acted on; every other posted event is ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, ((TraceOnEventArgs)e));
            }

        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // Stores the latest trace switch and changes nothing else.
            _traceOn = e.TraceOn;
        }

        #region Public Methods

        /// <summary>
        /// Finds the responses of an officer for each day of the date range that match the correlation ID
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="officerID"></param>
        /// <param name="correlationID"></param>
        /// <returns></returns>
        public List<StQryRsp> FindResponses(DateTime startDate, DateTime endDate, string officerID, string correlationID)
        {
            // Collects hits across all days. It is returned as built so far, even when an
            // exception ends the loop early.
            var returnVal = new List<StQryRsp>();

            // One DALC and one key record serve every day's lookup, and both are disposed in
            // finally.
            StQryRspDALC stQryRspDALC = new StQryRspDALC(_utils.QuasaLin.FullDB("STQRYRSP"), " ", true, BtrFileMode.AccessNormal, -1, " ");
            StQryRsp stQryRsp = new StQryRsp();

            try
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupService", "FindResponses", "Stepping in", System.Diagnostics.TraceLevel.Info));

                // Days are compared by Date only, so the time of day doesn't matter and both end
                // days are searched. A startDate later than endDate runs no lookups and returns an
                // empty list.
                DateTime currentDate = startDate;

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupService", "DateTime currentDate = startDate", currentDate.ToString(), System.Diagnostics.TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupService", "endDate", endDate.ToString(), System.Diagnostics.TraceLevel.Info));
                // A null officerID or correlationID throws on ToString before any lookup. The
                // catch traces it and an empty list comes back.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupService", "officerID", officerID.ToString(), System.Diagnostics.TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupService", "correlationID", correlationID.ToString(), System.Diagnostics.TraceLevel.Info));

                /// loop through each date starting at startDate and ending at endDate
                while (currentDate.Date <= endDate.Date)
                {
                    // reset so data is clean
                    if (!string.IsNullOrEmpty(officerID))
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupService", "!string.IsNullOrEmpty(officerID)", officerID, System.Diagnostics.TraceLevel.Info));
                        stQryRsp.tClearRec();
                        stQryRsp.OfficerId = officerID;
                        // The key is officer plus created date in Zalvero date format, one Simple
                        // search per calendar day. For example, 1 to 3 March runs three lookups.
                        stQryRsp.CreatedDate = DateTimeHelper.ConvertToZalveroDate(currentDate);
                        foreach (StQryRsp localResponse in stQryRspDALC.GetList(stQryRsp, (short)SearchMethod.Simple))
                        {
                            // The Simple search narrows only by officer and day, so the
                            // correlation ID is matched here. Both sides are trimmed and the
                            // comparison is case-sensitive.
                            if (localResponse.CorrelationId.Trim() == correlationID.Trim())
                            {
                                returnVal.Add(localResponse);
                            }
                        }
                    }
                    // The day advances whether or not a lookup ran, so a blank officerID walks the
                    // whole range and returns nothing.
                    currentDate = currentDate.AddDays(1);
                }

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupService", "returnVal.Count", returnVal.Count.ToString(), System.Diagnostics.TraceLevel.Info));
            }
            catch (Exception Ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupService", "FindResponses - Exception", Ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (stQryRspDALC != null)
                {
                    stQryRspDALC.Dispose();
                }
                if (stQryRsp != null)
                {
                    stQryRsp.Dispose();
                }
            }
            return returnVal;
        }

        public List<StQryRsp> FindResponsesByCorrelationID(string agencyID, string officerID, string correlationID, string msgType, string msgKey, string zalveroMsgKey)
        {
            var returnVal = new List<StQryRsp>();

            StQryRspDALC stQryRspDALC = new StQryRspDALC(_utils.QuasaLin.FullDB("STQRYRSP"), " ", true, BtrFileMode.AccessNormal, -1, " ");
            StQryRsp stQryRsp = new StQryRsp();

            try
            {
                // "ALL" returns every message of the correlation ID, whatever its message type
                if (msgType.Trim() == "ALL")
                {
                    // Takes this path only when msgType, once trimmed, is exactly "ALL" in upper
                    // case; a null msgType throws and returns an empty list. The FullKey search
                    // uses agency plus correlation ID, and the message type stays cleared.
                    stQryRsp.tClearRec();
                    stQryRsp.AgencyId = agencyID;
                    stQryRsp.CorrelationId = correlationID;

                    foreach (StQryRsp localResponse in stQryRspDALC.GetList(stQryRsp, (short)SearchMethod.FullKey))
                    {
                        if (localResponse.CorrelationId.Trim() == correlationID.Trim())
                        {
                            returnVal.Add(localResponse);
                        }
                    }
                }
                else
                {
                    // reset so data is clean
                    stQryRsp.tClearRec();
                    stQryRsp.AgencyId = agencyID;
                    stQryRsp.CorrelationId = correlationID;
                    // The message type joins the agency and correlation ID in the key. Hits are
                    // then checked again on both trimmed fields before being kept.
                    stQryRsp.MessageType = msgType;

                    foreach (StQryRsp localResponse in stQryRspDALC.GetList(stQryRsp, (short)SearchMethod.FullKey))
                    {
                        // only worried about the correlationID and message type - just making sure
                        // each record matches what we passed in
                        if (localResponse.CorrelationId.Trim() == correlationID.Trim()
                            && localResponse.MessageType.Trim() == msgType.Trim())
                        {
                            returnVal.Add(localResponse);
                        }
                    }
                }

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupService", "returnVal.Count", returnVal.Count.ToString(), System.Diagnostics.TraceLevel.Info));
            }
            catch (Exception Ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupService", "FindResponses - Exception", Ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (stQryRspDALC != null)
                {
                    stQryRspDALC.Dispose();
                }
                if (stQryRsp != null)
                {
                    stQryRsp.Dispose();
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Reads the ten PRTISET printer slots of the agency (the model's own when multi-agency, else
        /// the department's) and the QRYPRT query printer, as SaveRecord writes them; a multi-agency
        /// model also gets the agencies that GetAgencyList finds. Null after a traced exception.
        /// </summary>
        public PrinterSetupModel LoadRecord(string settingID, string moduleID, string useSystem, bool multiAgency, string agencyCode)
        {
            PrinterSetupModel model = new PrinterSetupModel();
            SettingsIntPrintersString settingsIntPrintersString = new SettingsIntPrintersString();
            SettingStPrinterString settingStPrinterString = new SettingStPrinterString();

            try
            {
                model.MessageServerID = settingID;
                model.ModuleID = moduleID;
                model.UseSystem = useSystem;
                model.MultiAgency = multiAgency;
                // Without multi-agency, agencyCode is ignored and the department agency is used.
                // SaveRecord makes the same choice, so both touch the same PRTISET keys.
                model.AgencyCode = multiAgency ? agencyCode : _utils.GetDepartmentAgency();

                List<string[]> printers = new List<string[]>();
                for (int index = 0; index <= 9; index++)
                {
                    // A slot key is the 1-based slot number right-aligned in ten characters. For
                    // example, index 0 gives nine spaces then "1", and index 9 gives eight spaces
                    // then "10".
                    string id = Convert.ToString(index + 1).PadLeft(10, ' ');
                    settingsIntPrintersString.tRecBuffer = _utils.GetSetting(settingID, useSystem, "PRTISET", model.AgencyCode, id, false);
                    // Each entry is {printer ID, associated printer} with trailing padding
                    // removed. SaveRecord reads the same two positions.
                    printers.Add(new string[] { settingsIntPrintersString.PrinterId.TrimEnd(), settingsIntPrintersString.AssociatedPrinter.TrimEnd() });
                }
                model.Printers = printers;

                // The query printer record is read with no agency and no key, so it is one record
                // for the whole setting ID.
                settingStPrinterString.tRecBuffer = _utils.GetSetting(settingID, useSystem, "QRYPRT", "", "", false);
                model.QueryPrinted = settingStPrinterString.QryPrinted;
                model.QueryPrinter = settingStPrinterString.QryPrinterName;

                if (multiAgency)
                {
                    // A fresh four-column list is made on each load, so GetAgencyList starts empty
                    // and no rows carry over from an earlier load.
                    oAgencyList = new JalvoLix.DOList();
                    oAgencyList.Columns.QuickColumns(4);
                    GetAgencyList();
                    // ListItems is 1-based here. Each model row takes columns 3, 2 and 4 in that
                    // order: agency code or troop, routing agency, and P/F/E type.
                    for (int i = 1; i <= oAgencyList.ListItems.Count; i++)
                    {
                        model.Agencies.Items.Add(new ListViewItem(new string[] { oAgencyList.ListItems[i].get_SubItem(3), oAgencyList.ListItems[i].get_SubItem(2), oAgencyList.ListItems[i].get_SubItem(4) }));
                    }
                }
            }
            catch (Exception Ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupService", "LoadRecord - Exception", Ex.ToString(), System.Diagnostics.TraceLevel.Error));
                // A failure anywhere throws away the partly built model. This includes failures
                // inside GetAgencyList, which has no handler of its own.
                model = null;
            }
            finally
            {
                settingsIntPrintersString.Dispose();
                settingStPrinterString.Dispose();
            }
            return model;
        }

        /// <summary>
        /// 1. Save or delete the ten interface printer settings of the agency.
        /// 2. For the department agency, save the query printer setting.
        /// </summary>
        /// <param name="printerSetupModel"></param>
        /// <returns></returns>
        public bool SaveRecord(PrinterSetupModel printerSetupModel)
        {
            bool blnReturn = true;

            SettingsIntPrintersString settingsIntPrintersString = new SettingsIntPrintersString();
            SettingStPrinterString settingStPrinterString = new SettingStPrinterString();

            string tmpAgencyCode = string.Empty;

            try
            {
                if (printerSetupModel.MultiAgency)
                {
                    tmpAgencyCode = printerSetupModel.AgencyCode;
                }
                else
                {
                    tmpAgencyCode = _utils.GetDepartmentAgency();
                }

                // Printers must hold at least ten entries of two non-null strings. Fewer entries
                // or a null field throws, is traced and returns false, and the slots before it
                // stay written.
                for (int index = 0; index <= 9; index++)
                {
                    string id = Convert.ToString(index + 1);
                    id = id.PadLeft(10, ' ');

                    // A slot is saved only when both fields have text; otherwise its key is
                    // deleted. Clearing either field removes the slot, so {"P1", ""} in slot 1
                    // deletes key "         1".
                    if (!string.IsNullOrEmpty(printerSetupModel.Printers[index][0].TrimEnd()) &&
                        !string.IsNullOrEmpty(printerSetupModel.Printers[index][1].TrimEnd()))
                    {
                        // Clearing before each fill keeps the previous slot's values out of this
                        // record.
                        settingsIntPrintersString.tClearRec();

                        // Values are stored as the model gives them, without trimming.
                        settingsIntPrintersString.PrinterId = printerSetupModel.Printers[index][0];
                        settingsIntPrintersString.AssociatedPrinter = printerSetupModel.Printers[index][1];
                        settingsIntPrintersString.SuppressPatchYN = "N";

                        _utils.SaveSetting(printerSetupModel.MessageServerID, settingsIntPrintersString.tRecBuffer, printerSetupModel.UseSystem, "PRTISET", tmpAgencyCode,false, id);
                    }
                    else
                    {
                        _utils.DeleteSetting(printerSetupModel.MessageServerID, "", printerSetupModel.UseSystem, "PRTISET", tmpAgencyCode, false, id);
                    }
                }

                // A non-multi-agency save always reaches this branch. A multi-agency model saves
                // the query printer only when its AgencyCode equals the department agency.
                if (tmpAgencyCode == _utils.GetDepartmentAgency())
                {
                    settingStPrinterString.QryPrinted = printerSetupModel.QueryPrinted;
                    settingStPrinterString.QryPrinterName = printerSetupModel.QueryPrinter;
                    settingStPrinterString.SuppressPatchYN = "N";

                    // Stored with an empty agency and key, matching the read in LoadRecord.
                    _utils.SaveSetting(printerSetupModel.MessageServerID, settingStPrinterString.tRecBuffer, printerSetupModel.UseSystem, "QRYPRT", "", false, "");
                }
            }
            catch (Exception Ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupService", "SaveRecord - Exception", Ex.ToString(), System.Diagnostics.TraceLevel.Error));
                blnReturn = false;
            }
            finally
            {
                if (settingsIntPrintersString != null)
                {
                    settingsIntPrintersString.Dispose();
                }
                if (settingStPrinterString != null)
                {
                    settingStPrinterString.Dispose();
                }
            }
            return blnReturn;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds rows to oAgencyList, which the caller must have created. For RMS or MPS systems it
        /// first adds the starting environment's routing agency. It then adds one row per agency
        /// record with a depart path, unless a row with the same routing agency and P/F/E type is
        /// already listed. There is no handler, so exceptions reach LoadRecord's catch; otherwise
        /// it returns true.
        /// </summary>
        private bool GetAgencyList()
        {
            bool blnReturn = true;

            QuaveVik.Zalvero.Common.Objects.Agency objAgency = null;

            JalvoLix.DOItem oItem;

            QuaveVik.Zalvero.Common.QuasaLin newQuasaLin = null;


            // Read from the shared environment before newQuasaLin is built. The F and E branches
            // reload DEPART.ZUR from this path.
            _oldDepartFilePath = _utils.QuasaLin.Disk(QuaveVik.Zalvero.Common.Objects.Agency.DAT_FILENO);
            _oldDepartFileString = new DepartString();

            int recordCount = 0;
            string strAgencyType = String.Empty;

            //obtain environment, which will allow a new Depart Path to be set
            // and not use the existing global environment
            newQuasaLin = new QuaveVik.Zalvero.Common.QuasaLin(_utils.QuasaLin.StartingPath);

            using (FileHelper oFileHelper = new FileHelper())
            {
                if (File.Exists(_oldDepartFilePath + "DEPART.ZUR"))
                {
                    _oldDepartFileString.tRecBuffer = oFileHelper.ReadFile(_oldDepartFilePath + "DEPART.ZUR");
                }
            }

            // When called from LoadRecord the list is always empty here, so the else branch runs.
            if (oAgencyList.ListItems.Count > 0)
            {
                // Searches column 2 for the starting environment's routing agency, beginning at
                // position 1.
                oItem = oAgencyList.ListItems.FindItem(_utils.GetRoutingAgency("", "", newQuasaLin), JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, 2);

                if (oItem == null)
                {
                    if (_utils.GetSystem().ToUpper() == "RMS" || _utils.GetSystem().ToUpper() == "MPS")
                    {
                        // Adds the row flag "N", the routing agency, the environment's Troop and
                        // type "P". Systems other than RMS or MPS get no starting row.
                        oAgencyList.ListItems.Add("", "N", _utils.GetRoutingAgency("", "", newQuasaLin), newQuasaLin.Depart.Troop, "P");
                    }
                }
                else if (oItem != null)
                {
                    // The routing agency is already listed, so nothing is added.
                    oItem = null;
                }
            }
            else
            {
                if (_utils.GetSystem().ToUpper() == "RMS" || _utils.GetSystem().ToUpper() == "MPS")
                {
                    oAgencyList.ListItems.Add("", "N", _utils.GetRoutingAgency("", "", newQuasaLin), newQuasaLin.Depart.Troop, "P");
                }
            }


            // Agencies come from the AGENCY file of newQuasaLin, not from the shared environment.
            using (QuaveVik.Zalvero.Common.DataAccess.AgencyDALC agencyDALC = new QuaveVik.Zalvero.Common.DataAccess.AgencyDALC((newQuasaLin.FullDB("AGENCY")), " ", true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.AccessNormal, -1, " "))
            {
                objAgency = new Zalvero.Common.Objects.Agency();

                // Agencies with a blank DepartFilePath add no row and load nothing.
                foreach (QuaveVik.Zalvero.Common.Objects.Agency agency in agencyDALC.GetList(objAgency, -1))
                {
                    /// check to ensure the depart filepath is not empty
                    if (!string.IsNullOrWhiteSpace(agency.DepartFilePath.Trim()))
                    {
                        // Only an exact "P" or a blank type counts as P. A value such as "F " or
                        // any other letter matches no branch, so it keeps strAgencyType and the
                        // Depart records left by the previous agency.
                        if (agency.PorF == "P" || agency.PorF.Trim() == string.Empty)
                        {
                            // Reloads Depart from the agency's own DEPART.ZUR only when the
                            // environment's DAT disk differs from that path. newQuasaLin keeps its
                            // state across agencies, so what is loaded here carries into later
                            // iterations.
                            if (newQuasaLin.Disk(QuaveVik.Zalvero.Common.Objects.Agency.DAT_FILENO) != agency.DepartFilePath.Trim())
                            {
                                newQuasaLin.Depart.tClearRec();

                                string filePath = agency.DepartFilePath.Trim();

                                using (FileHelper oFileHelper = new FileHelper())
                                {
                                    if (File.Exists(filePath + "DEPART.ZUR"))
                                    {
                                        newQuasaLin.Depart.tRecBuffer = oFileHelper.ReadFile(filePath + "DEPART.ZUR");
                                    }
                                }
                            }

                            strAgencyType = "RMS";
                        }
                        else if (agency.PorF == "F")
                        {
                            // F agencies load Depart from the original department directory, not
                            // from their own path.
                            if (newQuasaLin.Disk(QuaveVik.Zalvero.Common.Objects.Agency.DAT_FILENO) != _oldDepartFilePath)
                            {
                                newQuasaLin.Depart.tClearRec();

                                string filePath = _oldDepartFilePath;

                                using (FileHelper oFileHelper = new FileHelper())
                                {
                                    if (File.Exists(filePath + "DEPART.ZUR"))
                                    {
                                        newQuasaLin.Depart.tRecBuffer = oFileHelper.ReadFile(filePath + "DEPART.ZUR");
                                    }
                                }
                            }

                            // FDepart is reloaded when the DOC disk differs from the agency path.
                            // On any system other than FMS it is always reloaded.
                            if (newQuasaLin.Disk(QuaveVik.Zalvero.Common.Objects.Agency.DOC_FILENO) != agency.DepartFilePath.Trim()
                                || _utils.GetSystem().ToUpper() != "FMS")
                            {
                                newQuasaLin.FDepart.tClearRec();

                                string filePath = agency.DepartFilePath.Trim();

                                using (FileHelper oFileHelper = new FileHelper())
                                {
                                    if (File.Exists(filePath + "FDEPART.ZUR"))
                                    {
                                        newQuasaLin.FDepart.tRecBuffer = oFileHelper.ReadFile(filePath + "FDEPART.ZUR");
                                    }
                                }
                            }

                            strAgencyType = "FMS";
                        }
                        else if (agency.PorF == "E")
                        {
                            //Some states don't use FMS. Only assign EMS as the state system IF
                            //we aren't an RMS agency (which can have EMS in multi-agency environments)
                            if (_utils.GetSystem().ToUpper() != "RMS")
                            {
                                // Same as the F branch, using EDEPART.ZUR and the LOGRPT disk. The
                                // check against "EMS" forces a reload on any other system.
                                if (newQuasaLin.Disk(QuaveVik.Zalvero.Common.Objects.Agency.DAT_FILENO) != _oldDepartFilePath)
                                {
                                    newQuasaLin.Depart.tClearRec();

                                    string filePath = _oldDepartFilePath;

                                    using (FileHelper oFileHelper = new FileHelper())
                                    {
                                        if (File.Exists(filePath + "DEPART.ZUR"))
                                        {
                                            newQuasaLin.Depart.tRecBuffer = oFileHelper.ReadFile(filePath + "DEPART.ZUR");
                                        }
                                    }
                                }

                                if (newQuasaLin.Disk(QuaveVik.Zalvero.Common.Objects.Agency.LOGRPT_FILENO) != agency.DepartFilePath.Trim()
                                    || _utils.GetSystem().ToUpper() != "EMS")
                                {
                                    newQuasaLin.EDepart.tClearRec();

                                    string filePath = agency.DepartFilePath.Trim();

                                    using (FileHelper oFileHelper = new FileHelper())
                                    {
                                        if (File.Exists(filePath + "EDEPART.ZUR"))
                                        {
                                            newQuasaLin.EDepart.tRecBuffer = oFileHelper.ReadFile(filePath + "EDEPART.ZUR");
                                        }
                                    }
                                }
                            }

                            // strAgencyType is set to "EMS" even on an RMS system. There nothing
                            // is loaded above, so GetRoutingAgency sees whatever state earlier
                            // agencies left in newQuasaLin.
                            strAgencyType = "EMS";
                        }
                        // Searches column 2 for this agency's routing agency, beginning at
                        // position 2.
                        oItem = oAgencyList.ListItems.FindItem(_utils.GetRoutingAgency(strAgencyType, "", newQuasaLin),
                                                                JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData,
                                                                2, 2);

                        while (oItem != null)
                        {
                            // A row with the same routing agency and the same type in column 4
                            // means this agency is already listed.
                            if (oItem.get_SubItem(4) == agency.PorF)
                            {
                                break;
                            }

                            // Otherwise the search continues after the row just found. For
                            // example, if routing X is listed with type P, an F agency routing to
                            // X skips that row, finds no other match, and gets its own row.
                            recordCount = (oItem.Index + 1);
                            oItem = null;

                            oItem = oAgencyList.ListItems.FindItem(_utils.GetRoutingAgency(strAgencyType, "", newQuasaLin),
                                                                    JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData,
                                                                    recordCount, 2);
                        }

                        if (oItem == null)
                        {
                            // Adds the row flag "N", the routing agency, the agency code and the
                            // type.
                            oAgencyList.ListItems.Add("", "N", _utils.GetRoutingAgency(strAgencyType, "", newQuasaLin), agency.AgencyCode, agency.PorF);
                        }
                    }
                }

            }

            return blnReturn;

        }

        #endregion
    }
}
