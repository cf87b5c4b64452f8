/*
 * Lets a user choose which agencies a message server supports, and stores that choice as the
 * MSGIAGY setting. LoadRecord builds the candidate list by calling GetAgencyList. GetAgencyList
 * walks the AGENCY records, loads each agency's depart files into a separate QuasaLin, and adds a
 * row for each routing agency and P/F/E kind not already listed. LoadRecord then checks the rows
 * whose routing agency appears in the stored setting. SaveRecord turns the checked rows of that
 * ListView back into a three-column MSG-delimited list and writes it under the same setting keys.
 * LoadRecord and GetAgencyList share the oAgencyList field, so GetAgencyList must run after
 * LoadRecord has recreated it.
 */
using System;
using System.Windows.Forms;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.MobileDevice.Messages;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO
{
    public class SupportedAgenciesService:ISupportedAgenciesService, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn = false;
        private Utils _utils;
        private ZalveroSettings _zalveroSettings;
        /// <summary>
        /// Rebuilt by each LoadRecord call and filled by GetAgencyList. Each row has four columns:
        /// a flag set to "N", the routing agency, an agency code and the P/F/E kind. SaveRecord
        /// declares a local of the same name and does not touch this field.
        /// </summary>
        private JalvoLix.DOList oAgencyList;
        private DepartString _oldDepartFileString;
        /// <summary>
        /// Set at the start of GetAgencyList from Disk(10) of the shared QuasaLin. It serves as the
        /// reference path from which the F and E branches reload the depart record.
        /// </summary>
        private string _oldDepartFilePath = string.Empty;

        /// <summary>
        /// Registers with the event board first, so trace-on events reach EventBoard_EventPosted.
        /// The settings helper is rooted at the utilities' starting path.
        /// </summary>
        public SupportedAgenciesService(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);

        }

        /// <summary>
        /// Only TraceOnEventArgs are handled; every other event posted to the board is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
                this.OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Returns false when no row is checked or when anything throws. The empty-selection case
        /// still writes an empty string to the setting, so unchecking every agency clears the
        /// stored list.
        /// </summary>
        public bool SaveRecord(SupportedAgenciesModel supportedAgenciesModel)
        {
            bool retVal = true;
            try
            {
                //MSGSVRDEF.DAT, MSG, #AGENCY, MSGIAGY
                string value = string.Empty;
                object[] agencyItem = null;
                // This local hides the oAgencyList field, so saving leaves the list LoadRecord
                // built untouched.
                JalvoLix.DOList oAgencyList = new JalvoLix.DOList();

                JalvoLix.DOColumns oCols = oAgencyList.Columns;
                // Three columns: the ListView text and two sub-items, which LoadRecord fills with
                // routing agency, agency code and P/F/E kind.
                int quickColumnsCount = 3;
                oCols.QuickColumns(ref quickColumnsCount);
                agencyItem = new object[3];
                
                //Create list of agencies
                foreach (ListViewItem selAgency in supportedAgenciesModel.Agencies.Items)
                {
                    if (selAgency.Checked)
                    {
                        // SubItems[1] and [2] must exist. An item with fewer than three sub-items
                        // throws ArgumentOutOfRangeException, which the catch turns into a false
                        // result. Null or empty texts are stored as empty strings.
                        agencyItem[0] = (string.IsNullOrEmpty(selAgency.Text) ? string.Empty : selAgency.Text);
                        agencyItem[1] = (string.IsNullOrEmpty(selAgency.SubItems[1].Text) ? string.Empty : selAgency.SubItems[1].Text);
                        agencyItem[2] = (string.IsNullOrEmpty(selAgency.SubItems[2].Text) ? string.Empty : selAgency.SubItems[2].Text);

                        JalvoLix.DOItems oAgencies = oAgencyList.ListItems;

                        string argKeyVal1 = string.Empty;
                        object[] argVal1 = agencyItem;
                        oAgencies.Add(ref argKeyVal1, ref argVal1);
                    }
                }
                
                if (oAgencyList.ListItems.Count > 0)
                {
                    // Exported as MSG-delimited text with delimiter character code 1, no header,
                    // and line breaks kept. LoadRecord reads it back with the matching
                    // enimMSGDelimited import.
                    JalvoLix.ENUM_DOLIST_EXPORT_METHOD levent_enmExportMethod = JalvoLix.ENUM_DOLIST_EXPORT_METHOD.enemMSGDelimited;
                    JalvoLix.DOList argoList = oAgencyList;
                    JalvoLix.ENUM_DOLIST_EXPORT_METHOD argenmExportMethod = levent_enmExportMethod;
                    bool argblnRemoveCRLF = false;
                    Int32 arglngDelimiterCharCode = 1;
                    Int32 arglngColumnStopAddingToObjectAt = 0;
                    bool argblnIncludeHeaderWithMSG = false;

                    value = oAgencyList.Export(ref argenmExportMethod, ref argblnRemoveCRLF, ref arglngDelimiterCharCode, ref arglngColumnStopAddingToObjectAt, ref argblnIncludeHeaderWithMSG);
                }
                else
                {
                    value = string.Empty;
                    retVal = false;
                }

                // Written under MSGIAGY with an empty agency code and the model's server, system
                // and module IDs. LoadRecord's GetSetting call uses the same keys, which is how a
                // saved selection comes back checked.
                _zalveroSettings.SaveSetting(supportedAgenciesModel.MessageServerID, value, supportedAgenciesModel.UseSystem, "MSGIAGY", "", false, supportedAgenciesModel.ModuleID);
            }
            catch (Exception ex)
            {
                // Errors reach only the event board as Error traces; the caller sees just false.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesService", "SaveRecord - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Lists every agency of the AGENCY table (GetAgencyList) as a row of routing agency, agency
        /// code and P/F/E, checked where the message server's stored MSGIAGY setting holds its
        /// routing agency; the rows are what SaveRecord stores back. Null after a traced exception.
        /// </summary>
        public SupportedAgenciesModel LoadRecord(String settingID, String moduleID, String useSystem)
        {
            try
            {
                SupportedAgenciesModel model = new SupportedAgenciesModel();
                model.MessageServerID = settingID;
                model.ModuleID = moduleID;
                model.UseSystem = useSystem;
                // A fresh checkbox ListView on each call. SaveRecord later reads the Checked
                // state, the text and the first two sub-items of these items.
                model.Agencies = new ListView();
                model.Agencies.CheckBoxes = true;

                JalvoLix.DOList storedList = new JalvoLix.DOList();
                string value = _zalveroSettings.GetSetting(settingID, useSystem, "MSGIAGY", "", moduleID, false);
                // A blank setting leaves storedList empty, so no row comes back checked. A null
                // value would throw on Trim and end in the catch.
                if (!string.IsNullOrEmpty(value.Trim()))
                {
                    JalvoLix.ENUM_DOLIST_IMPORT_METHOD importMethod = JalvoLix.ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited;
                    storedList.Import(ref importMethod, ref value);
                }

                // Recreated here because GetAgencyList appends to this field; repeated LoadRecord
                // calls therefore do not pile up rows.
                oAgencyList = new JalvoLix.DOList();
                int quickColumnsCount = 4;
                oAgencyList.Columns.QuickColumns(ref quickColumnsCount);
                GetAgencyList();

                // DOList indexes are 1-based. Columns 2 to 4 become row[0] to row[2], dropping the
                // flag column. For example, {"N","R1","A01","P"} becomes text "R1" with sub-items
                // "A01" and "P".
                for (int i = 1; i <= oAgencyList.ListItems.Count; i++)
                {
                    string[] row = new string[3];
                    for (int column = 2; column <= 4; column++)
                    {
                        row[column - 2] = oAgencyList.ListItems[i].get_SubItem(ref column);
                    }
                    ListViewItem agency = new ListViewItem(row);
                    // The row is checked when any stored row's first column, trimmed, equals its
                    // routing agency; stored "R1 " matches row "R1". The scan does not stop at a
                    // hit, so a second match only sets Checked again.
                    for (int k = 1; k <= storedList.ListItems.Count; k++)
                    {
                        int first = 1;
                        if (storedList.ListItems[k].get_SubItem(ref first).Trim() == row[0].Trim())
                        {
                            agency.Checked = true;
                        }
                    }
                    model.Agencies.Items.Add(agency);
                }
                return model;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesService", "LoadRecord - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                return null;
            }
        }

        /// <summary>
        /// Appends candidate rows to oAgencyList and always returns true, a value LoadRecord
        /// ignores. It first may add the workstation's own routing agency. Then, for each AGENCY
        /// record with a non-blank depart path, it loads that agency's depart data into oENVHold,
        /// derives the routing agency for the matching system, and adds a row unless one with that
        /// routing agency and kind is already listed.
        /// </summary>
        private bool GetAgencyList()
        {
            /*Local variable */
            bool temp_bool = true;
            Agency oAgency = null;
            JalvoLix.DOItem item;
            QuasaLin oENVHold = null;

            // Only when DEPART.ZUR exists at this path is its content read into
            // _oldDepartFileString.
            _oldDepartFilePath = _utils.QuasaLin.Disk(10);
            _oldDepartFileString = new DepartString();
            {
                using (FileHelper fileHelper = new FileHelper())
                {
                    if (System.IO.File.Exists(_oldDepartFilePath + "DEPART.ZUR"))
                        _oldDepartFileString.tRecBuffer = fileHelper.ReadFile(_oldDepartFilePath + "DEPART.ZUR");
                }
            }

            int selrecord = 0;
            // sSystem carries over between loop passes. A record whose PorF matches no branch, or
            // an E record on an RMS system, reuses the previous record's system (empty on the
            // first pass). oENVHold then keeps whatever depart data was last loaded. All depart
            // data below goes into oENVHold, a new QuasaLin built from the same starting path,
            // rather than into _utils.QuasaLin.
            string sSystem = string.Empty;
            /*System Scope */
            oENVHold = new QuasaLin(_utils.QuasaLin.StartingPath);

            //* Get agency locations and Corresponding depart.
            AgencyDALC oAgencyDALC;

            {
                // Makes sure the workstation's own routing agency is listed. On RMS or MPS systems
                // it is added, when absent, as a P row with oENVHold's depart Troop as code; other
                // systems add nothing here.
                if (oAgencyList.ListItems.Count > 0)
                {
                    JalvoLix.ENUM_DOITEMS_SEARCH_METHOD argenmSearchMethod = JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData;
                    JalvoLix.DOItems oAgencys = oAgencyList.ListItems;
                    string argFindVal = _utils.GetRoutingAgency(string.Empty, string.Empty, oENVHold);
                    JalvoLix.ENUM_DOITEMS_SEARCH_METHOD argenmSearchMethod2 = argenmSearchMethod;
                    Int32 arglngColumnNum = 1;
                    Int32 arglngStartAt = 2;
                    item = oAgencys.FindItem(ref argFindVal, ref argenmSearchMethod2, ref arglngColumnNum, ref arglngStartAt);
                    
                    if (item == null)
                    {
                        if (_utils.GetSystem().ToUpper() == "RMS" || _utils.GetSystem().ToUpper() == "MPS")
                        {
                            JalvoLix.DOItems oAgencyItems = oAgencyList.ListItems;
                            string argKeyVal1 = string.Empty;
                            object[] argVal1 = new object[] { "N", _utils.GetRoutingAgency(string.Empty, string.Empty, oENVHold), oENVHold.Depart.Troop, "P" };
                            oAgencyItems.Add(ref argKeyVal1, ref argVal1);
                        }
                    }
                    else
                    {
                        if (item != null)
                            item = null;
                    }
                }
                else
                {
                    if (_utils.GetSystem().ToUpper() == "RMS" || _utils.GetSystem().ToUpper() == "MPS")
                    {
                        JalvoLix.DOItems oAgencyItems = oAgencyList.ListItems;
                        string argKeyVal2 = string.Empty;
                        object[] argVal2 = new object[] { "N", _utils.GetRoutingAgency(string.Empty, string.Empty, oENVHold), oENVHold.Depart.Troop, "P" };
                        oAgencyItems.Add(ref argKeyVal2, ref argVal2);
                    }
                }
            
                // GetList receives an empty Agency filter and sort value -1; each returned record
                // is handled once.
                oAgencyDALC = new AgencyDALC(oENVHold.FullDB("AGENCY", true), " ");
                oAgency = new Agency();

                foreach (Agency oAgencyRecord in oAgencyDALC.GetList(oAgency, -1))
                {
                    // Records with a blank depart path are skipped entirely and add no row.
                    if ((!string.IsNullOrEmpty(oAgencyRecord.DepartFilePath.Trim())))
                    {
                        // "P" is compared untrimmed while the blank test trims, so "P" and any
                        // all-blank kind count as RMS. DEPART.ZUR is reloaded only when the agency
                        // path differs from oENVHold's Disk(10).
                        if (oAgencyRecord.PorF == "P" || oAgencyRecord.PorF.Trim() == string.Empty)
                        {
                            if (oENVHold.Disk(10) != oAgencyRecord.DepartFilePath.Trim())
                            {
                                // The record is cleared before the read, so a missing DEPART.ZUR
                                // leaves an empty depart record rather than the previous agency's
                                // data.
                                oENVHold.Depart.tClearRec();
                                {
                                    using (FileHelper fileHelper = new FileHelper())
                                    {
                                        //get transaction depart file
                                        if (System.IO.File.Exists(oAgencyRecord.DepartFilePath.Trim() + "DEPART.ZUR"))
                                            oENVHold.Depart.tRecBuffer = fileHelper.ReadFile(oAgencyRecord.DepartFilePath.Trim() + "DEPART.ZUR");
                                    }
                                }
                            }
                            sSystem = "RMS";
                        }
                        else if (oAgencyRecord.PorF == "F")
                        {
                            // F agencies take DEPART.ZUR from the reference path plus their own
                            // FDEPART.ZUR. The FDEPART read is skipped only when Disk(13) already
                            // equals the agency path on an FMS system.
                            if (oENVHold.Disk(10) != _oldDepartFilePath)
                            {
                                oENVHold.Depart.tClearRec();
                                {
                                    using (FileHelper fileHelper = new FileHelper())
                                    {
                                        //get transaction depart file
                                        if (System.IO.File.Exists(_oldDepartFilePath + "DEPART.ZUR"))
                                            oENVHold.Depart.tRecBuffer = fileHelper.ReadFile(_oldDepartFilePath + "DEPART.ZUR");
                                    }
                                }
                            }

                            if (oENVHold.Disk(13) != oAgencyRecord.DepartFilePath.Trim() || _utils.GetSystem().ToUpper() != "FMS")
                            {
                                oENVHold.FDepart.tClearRec();
                                {
                                    using (FileHelper fileHelper = new FileHelper())
                                    {
                                        if (System.IO.File.Exists(oAgencyRecord.DepartFilePath.Trim() + "FDEPART.ZUR"))
                                            oENVHold.FDepart.tRecBuffer = fileHelper.ReadFile(oAgencyRecord.DepartFilePath.Trim() + "FDEPART.ZUR");
                                    }
                                }
                            }
                            sSystem = "FMS";
                        }
                        else if (oAgencyRecord.PorF == "E" && _utils.GetSystem().ToUpper() != ("RMS"))
                        {
                            // E agencies are handled only when this system is not RMS. Like F
                            // agencies, they take the reference DEPART.ZUR and read their own
                            // EDEPART.ZUR, unless Disk(23) already matches on an EMS system.
                            if (oENVHold.Disk(10) != _oldDepartFilePath)
                            {
                                oENVHold.Depart.tClearRec();
                                {
                                    using (FileHelper fileHelper = new FileHelper())
                                    {
                                        //get transaction depart file
                                        if (System.IO.File.Exists(_oldDepartFilePath + "DEPART.ZUR"))
                                            oENVHold.Depart.tRecBuffer = fileHelper.ReadFile(_oldDepartFilePath + "DEPART.ZUR");
                                    }
                                }
                            }
                            if (oENVHold.Disk(23) != oAgencyRecord.DepartFilePath.Trim() || _utils.GetSystem().ToUpper() != "EMS")
                            {
                                oENVHold.EDepart.tClearRec();
                                {
                                    using (FileHelper fileHelper = new FileHelper())
                                    {
                                        if (System.IO.File.Exists(oAgencyRecord.DepartFilePath.Trim() + "EDEPART.ZUR"))
                                            oENVHold.EDepart.tRecBuffer = fileHelper.ReadFile(oAgencyRecord.DepartFilePath.Trim() + "EDEPART.ZUR");
                                    }
                                }
                            }
                            sSystem = "EMS";
                        }
                        JalvoLix.ENUM_DOITEMS_SEARCH_METHOD argenmSearchMethod3 = JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData;
                        JalvoLix.DOItems oAgencys = oAgencyList.ListItems;
                        // The routing agency here depends on the system chosen above and on the
                        // depart data just loaded into oENVHold.
                        string argFindVal = _utils.GetRoutingAgency(sSystem, string.Empty, oENVHold);
                        JalvoLix.ENUM_DOITEMS_SEARCH_METHOD argenmSearchMethod4 = argenmSearchMethod3;
                        Int32 arglngColumnNum = 1;
                        Int32 arglngStartAt = 2;
                        item = oAgencys.FindItem(ref argFindVal, ref argenmSearchMethod4, ref arglngColumnNum, ref arglngStartAt);
                        
                        // Walks matches for this routing agency until one whose fourth column
                        // equals the record's PorF (compared untrimmed). selrecord, the rejected
                        // item's Index + 1, is passed where the first search passes 1, so each
                        // later search is given a position past the last rejected row. The loop
                        // ends on a kind match or when FindItem returns null.
                        while(item != null)
                        {
                            JalvoLix.DOItem argoItem = item;
                            Int32 arglngFieldNum = 4;
                            if (argoItem.get_SubItem(ref arglngFieldNum) == oAgencyRecord.PorF)
                            {
                                break;
                            }
                            selrecord = item.Index + 1;
                            item = null;
                            
                            JalvoLix.DOItems oAgencys2 = oAgencyList.ListItems;
                            string argFindVal2 = _utils.GetRoutingAgency(sSystem, string.Empty, oENVHold);
                            JalvoLix.ENUM_DOITEMS_SEARCH_METHOD argenmSearchMethod5 = argenmSearchMethod3;
                            Int32 arglngColumnNum2 = selrecord;
                            Int32 arglngStartAt2 = 2;
                            item = oAgencys2.FindItem(ref argFindVal2, ref argenmSearchMethod5, ref arglngColumnNum2, ref arglngStartAt2);
                        }

                        // No row with this routing agency and kind exists yet, so one is added.
                        // For example, two P records routing to R1 give one row carrying the first
                        // record's code, while a P and an F record routing to R1 give two rows.
                        if (item == null)
                        {
                            JalvoLix.DOItems oAgencyItems = oAgencyList.ListItems;
                            string argKeyVal3 = string.Empty;

                            object[] argVal3 = new object[] { "N", _utils.GetRoutingAgency(sSystem, string.Empty, oENVHold), oAgencyRecord.AgencyCode, oAgencyRecord.PorF };
                            oAgencyItems.Add(ref argKeyVal3, ref argVal3);
                        }
                    }
                }
            }

            return temp_bool;
        }
    }
}
