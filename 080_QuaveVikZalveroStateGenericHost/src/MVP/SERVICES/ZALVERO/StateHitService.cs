/*
 * Loads and saves the state hit settings for one message server ID. These are a numbered list of
 * hit codes, each with a descriptor and an activated flag, stored as STHTHIT rows, plus one
 * STHTSET record of flags. LoadRecord turns the rows into a check-box ListView, and SaveRecord
 * writes the ListView back in display order under the same keys. DeleteRecord removes rows by
 * count. Errors are traced on the event board and reported as null or false.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO
{
    public partial class StateHitService : IStateHitService, IEventBoardSubscriber
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Registers with the event board so that trace switches reach EventBoard_EventPosted.
        /// </summary>
        public StateHitService(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
        }

        #endregion

        #region Variables

        EventBoard _eventBoard;
        bool _traceOn;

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
            // Only TraceOnEventArgs are handled; other events are ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, ((TraceOnEventArgs)e));
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #region Public Methods
        /// <summary>
        /// Reads the STHTHIT rows (keys " 1", " 2"... as SaveRecord writes them) into the list view,
        /// checked where activated, and the STHTSET definition. With no stored rows DefaultsUsed is
        /// set. Null after a traced exception.
        /// </summary>
        public StateHitModel LoadRecord(string settingID)
        {
            StateHitModel model = new StateHitModel();
            StateHitString hitString = new StateHitString();
            StateHitDefinitionString definitionString = new StateHitDefinitionString();

            try
            {
                model.MessageServerID = settingID;
                model.LvStateHits = new ListView();
                model.LvStateHits.CheckBoxes = true;
                // Rows are read in key order up to 999 and stop at the first blank value. A gap
                // ends the list, so rows stored after it are never shown.
                for (int index = 1; index <= 999; index++)
                {
                    string id = Convert.ToString(index);
                    // The key is the number with one leading space, so 42 gives " 42". No system
                    // or agency is used.
                    string value = _utils.GetSetting(settingID, "", "STHTHIT", "", id.PadLeft(id.Length + 1), false);
                    if (string.IsNullOrEmpty(value.Trim()))
                    {
                        break;
                    }
                    hitString.tRecBuffer = value;
                    ListViewItem item = new ListViewItem(new string[] { hitString.HitCode.Trim(), hitString.Descriptor.Trim() });
                    // Only an exact "Y" checks the item.
                    item.Checked = hitString.ActivatedYN == "Y";
                    model.LvStateHits.Items.Add(item);
                }
                model.DefaultsUsed = model.LvStateHits.Items.Count == 0;

                definitionString.tRecBuffer = _utils.GetSetting(settingID, "", "STHTSET", "", string.Empty, false);
                // Each blank flag reads as "N"; a flag that is set is kept untrimmed.
                model.EnableStateHit = string.IsNullOrEmpty(definitionString.EnableStateHitYN.Trim()) ? "N" : definitionString.EnableStateHitYN;
                model.FullName = string.IsNullOrEmpty(definitionString.FullName.Trim()) ? "N" : definitionString.FullName;
                model.Sex = string.IsNullOrEmpty(definitionString.Sex.Trim()) ? "N" : definitionString.Sex;
                model.Race = string.IsNullOrEmpty(definitionString.Race.Trim()) ? "N" : definitionString.Race;
                model.FullDOB = string.IsNullOrEmpty(definitionString.FullDOB.Trim()) ? "N" : definitionString.FullDOB;
                model.DobMmYyyy = string.IsNullOrEmpty(definitionString.DOBMMYYYY.Trim()) ? "N" : definitionString.DOBMMYYYY;
            }
            catch (Exception exceptionObj)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("StateHitService", "LoadRecord - Exception", exceptionObj.ToString(), TraceLevel.Error));
                model = null;
            }
            finally
            {
                definitionString.Dispose();
                hitString.Dispose();
            }
            return model;
        }

        /// <summary>
        /// 1. Save to StateHit.
        /// 2. Save to StateHitDefinition.
        /// </summary>
        /// <param name="stateHitModel"></param>
        /// <returns></returns>
        public bool SaveRecord(StateHitModel stateHitModel)
        {
            bool blnReturn = true;

            StateHitString stateHitString = new StateHitString();
            StateHitDefinitionString stateHitDefinitionString = new StateHitDefinitionString();

            try
            {
                int index = 1;

                // Items are written in ListView order, so the first item becomes key " 1" whatever
                // key it was loaded from.
                foreach (System.Windows.Forms.ListViewItem item in stateHitModel.LvStateHits.Items)
                {
                    // A 1000th item stops the save with false after keys 1 to 999 are written. The
                    // STHTSET record is then not saved and DefaultsUsed stays unchanged; finally
                    // still disposes both records.
                    if (index > 999)
                    {
                        return false;
                    }

                    stateHitString.tClearRec();

                    stateHitString.HitCode = string.IsNullOrEmpty(item.Text) ? string.Empty : item.Text;
                    // Each item needs a second subitem. An item without one throws, is traced and
                    // returns false, and the rows before it stay saved.
                    stateHitString.Descriptor = string.IsNullOrEmpty(item.SubItems[1].Text) ? string.Empty : item.SubItems[1].Text;

                    if (item.Checked)
                    {
                        stateHitString.ActivatedYN = "Y";
                    }
                    else
                    {
                        stateHitString.ActivatedYN = "N";
                    }

                    string id = Convert.ToString(index);
                    // Keys above the saved count are not touched. After saving fewer items than
                    // before, the older higher rows stay stored; DeleteRecord removes keys 1 up to
                    // a given count.
                    _utils.SaveSetting(stateHitModel.MessageServerID, stateHitString.tRecBuffer, "", "STHTHIT", "", false,id.PadLeft(id.Length+1));
                    index++;
                }

                // Blank model flags are stored as "N", the same default LoadRecord applies when
                // reading.
                stateHitDefinitionString.EnableStateHitYN = string.IsNullOrEmpty(stateHitModel.EnableStateHit) ? "N" : stateHitModel.EnableStateHit;
                stateHitDefinitionString.FullName = string.IsNullOrEmpty(stateHitModel.FullName) ? "N" : stateHitModel.FullName;
                stateHitDefinitionString.Sex = string.IsNullOrEmpty(stateHitModel.Sex) ? "N" : stateHitModel.Sex;
                stateHitDefinitionString.Race = string.IsNullOrEmpty(stateHitModel.Race) ? "N" : stateHitModel.Race;
                stateHitDefinitionString.FullDOB = string.IsNullOrEmpty(stateHitModel.FullDOB) ? "N" : stateHitModel.FullDOB;
                stateHitDefinitionString.DOBMMYYYY = string.IsNullOrEmpty(stateHitModel.DobMmYyyy) ? "N" : stateHitModel.DobMmYyyy;

                _utils.SaveSetting(stateHitModel.MessageServerID, stateHitDefinitionString.tRecBuffer, "", "STHTSET", "", false, string.Empty);

                //If we get here, we did not use the default window arrangement
                stateHitModel.DefaultsUsed = false;
            }
            catch (Exception Ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("StateHitService", "SaveRecord - Exception", Ex.ToString(), System.Diagnostics.TraceLevel.Error));
                blnReturn = false;
            }
            finally
            {
                if (stateHitDefinitionString != null)
                {
                    stateHitDefinitionString.Dispose();
                }
                if (stateHitString != null)
                {
                    stateHitString.Dispose();
                }
            }
            return blnReturn;
        }

        public bool DeleteRecord(string settingID, int recordCount)
        {
            bool blnReturn = true;

            NcicHitString ncicHitString = new NcicHitString();
            NcicHitDefinitionString ncicHitDefinitionString = new NcicHitDefinitionString();

            try
            {
                // Deletes keys " 1" up to recordCount in the same key form SaveRecord uses. A
                // recordCount of zero or less deletes nothing and returns true.
                for (int index = 1; index <= recordCount; index++)
                {
                    string id = Convert.ToString(index);
                    _utils.DeleteSetting(settingID, "", "", "STHTHIT", "", false, id.PadLeft(id.Length+1));
                }
            }
            catch (Exception Ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("StateHitService", "DeleteRecord - Exception", Ex.ToString(), System.Diagnostics.TraceLevel.Error));
                blnReturn = false;
            }
            finally
            {
                if (ncicHitDefinitionString != null)
                {
                    ncicHitDefinitionString.Dispose();
                }
                if (ncicHitString != null)
                {
                    ncicHitString.Dispose();
                }
            }
            return blnReturn;
        }
        #endregion
    }
}
