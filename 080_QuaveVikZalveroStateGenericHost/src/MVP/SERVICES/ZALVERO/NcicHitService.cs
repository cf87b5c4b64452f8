/*
 * Keeps the NCIC hit list and its match flags in the setting store for one message server ID. Each
 * hit row is an NcicHitString whose tRecBuffer is stored under section NCICHIT with keys " 1", "
 * 2" and so on, and the NCICSET record holds the flags under an empty key. LoadRecord turns the
 * stored rows into a checkbox ListView model, SaveRecord writes the model back in list order, and
 * DeleteRecord removes numbered hit keys up to a count supplied by the caller. Failures are traced
 * to the event board and reported as null or false.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO
{
    public partial class NcicHitService : INcicHitService, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn = false;

        public NcicHitService(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs) { OnTraceOn(sender, (TraceOnEventArgs)e); }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Reads the NCICHIT rows (keys " 1", " 2"... as SaveRecord writes them) into the list view,
        /// checked where activated, and the NCICSET definition. With no stored rows DefaultsUsed is
        /// set. Null after a traced exception.
        /// </summary>
        public NcicHitModel LoadRecord(string settingID)
        {
            NcicHitModel model = new NcicHitModel();
            NcicHitString hitString = new NcicHitString();
            NcicHitDefinitionString definitionString = new NcicHitDefinitionString();

            try
            {
                model.MessageServerID = settingID;
                model.LvNcicHits = new ListView();
                model.LvNcicHits.CheckBoxes = true;
                // Keys are read in order and reading stops at the first blank value, so with rows
                // stored under " 1", " 2" and " 4" only the first two load. At most 999 rows are
                // read.
                for (int index = 1; index <= 999; index++)
                {
                    string id = Convert.ToString(index);
                    // PadLeft(id.Length + 1) adds exactly one leading space: "7" becomes " 7" and
                    // "123" becomes " 123".
                    string value = _utils.GetSetting(settingID, "", "NCICHIT", "", id.PadLeft(id.Length + 1), false);
                    if (string.IsNullOrEmpty(value.Trim()))
                    {
                        break;
                    }
                    // Assigning the raw setting to tRecBuffer lets the HitCode, Descriptor and
                    // ActivatedYN properties read from it; the same instance is reused for every
                    // row.
                    hitString.tRecBuffer = value;
                    ListViewItem item = new ListViewItem(new string[] { hitString.HitCode.Trim(), hitString.Descriptor.Trim() });
                    // Only an exact "Y" checks the item; "y", "N" or a blank leaves it unchecked.
                    item.Checked = hitString.ActivatedYN == "Y";
                    model.LvNcicHits.Items.Add(item);
                }
                model.DefaultsUsed = model.LvNcicHits.Items.Count == 0;

                definitionString.tRecBuffer = _utils.GetSetting(settingID, "", "NCICSET", "", string.Empty, false);
                // Each flag falls back to "N" when its trimmed field is blank, but a non-blank
                // field is copied untrimmed, padding included.
                model.EnableNcicHit = string.IsNullOrEmpty(definitionString.EnableNcicHitYN.Trim()) ? "N" : definitionString.EnableNcicHitYN;
                model.FullName = string.IsNullOrEmpty(definitionString.FullName.Trim()) ? "N" : definitionString.FullName;
                model.Sex = string.IsNullOrEmpty(definitionString.Sex.Trim()) ? "N" : definitionString.Sex;
                model.Race = string.IsNullOrEmpty(definitionString.Race.Trim()) ? "N" : definitionString.Race;
                model.FullDOB = string.IsNullOrEmpty(definitionString.FullDOB.Trim()) ? "N" : definitionString.FullDOB;
                model.DobMmYyyy = string.IsNullOrEmpty(definitionString.DOBMMYYYY.Trim()) ? "N" : definitionString.DOBMMYYYY;
            }
            catch (Exception exceptionObj)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("NcicHitService", "LoadRecord - Exception", exceptionObj.ToString(), TraceLevel.Error));
                // Returning null instead of a half-filled model tells the caller the load failed;
                // the finally block still disposes both record buffers.
                model = null;
            }
            finally
            {
                definitionString.Dispose();
                hitString.Dispose();
            }
            return model;
        }

        public bool SaveRecord(NcicHitModel ncicHitModel)
        {
            bool result = true;
            NcicHitString lJNCICHIT = new NcicHitString();
            NcicHitDefinitionString lJNCICSET = new NcicHitDefinitionString();

            try
            {
                int reasonCount = 1;
                // Rows are written in ListView order, so the item at index 0 gets key " 1".
                // SubItems[1] must exist on each item, or the access throws and the save is traced
                // as failed.
                foreach (ListViewItem obj in ncicHitModel.LvNcicHits.Items)
                {
                    // On the 1000th item the method returns false at once. The first 999 rows are
                    // already saved, NCICSET is not written, and DefaultsUsed keeps its old value,
                    // while finally still disposes the buffers.
                    if (reasonCount > 999)
                        return false;

                    // Clearing before each row keeps the previous row's fields out of this one,
                    // since one buffer is reused for all rows.
                    lJNCICHIT.tClearRec();
                    lJNCICHIT.HitCode = string.IsNullOrEmpty(obj.Text) ? string.Empty : obj.Text;
                    lJNCICHIT.Descriptor = string.IsNullOrEmpty(obj.SubItems[1].Text) ? string.Empty : obj.SubItems[1].Text;

                    if (obj.Checked)
                    {
                        lJNCICHIT.ActivatedYN = "Y";
                    }
                    else
                    {
                        lJNCICHIT.ActivatedYN = "N";
                    }

                    var variable = Convert.ToString(reasonCount);
                    _utils.SaveSetting(ncicHitModel.MessageServerID, lJNCICHIT.tRecBuffer, "", "NCICHIT", "",
                        false,
                        variable.PadLeft(variable.Length + 1));
                    reasonCount++;
                }

                lJNCICSET.EnableNcicHitYN = string.IsNullOrEmpty(ncicHitModel.EnableNcicHit) ? "N" : ncicHitModel.EnableNcicHit;
                lJNCICSET.FullName = string.IsNullOrEmpty(ncicHitModel.FullName) ? "N" : ncicHitModel.FullName;
                lJNCICSET.Sex = string.IsNullOrEmpty(ncicHitModel.Sex) ? "N" : ncicHitModel.Sex;
                lJNCICSET.Race = string.IsNullOrEmpty(ncicHitModel.Race) ? "N" : ncicHitModel.Race;
                lJNCICSET.FullDOB = string.IsNullOrEmpty(ncicHitModel.FullDOB) ? "N" : ncicHitModel.FullDOB;
                lJNCICSET.DOBMMYYYY = string.IsNullOrEmpty(ncicHitModel.DobMmYyyy) ? "N" : ncicHitModel.DobMmYyyy;

                // The definition record is written only after every hit row, under the empty key.
                // DefaultsUsed is then cleared to mark the model as stored.
                _utils.SaveSetting(ncicHitModel.MessageServerID, lJNCICSET.tRecBuffer, "", "NCICSET", "", false, string.Empty);
                ncicHitModel.DefaultsUsed = false;
            }
            catch (Exception exceptionObj)
            {
                _eventBoard.PostEvent(this,
                    new TraceWriteEventArgs("NcicHitService", "SaveRecord - Exception",
                        exceptionObj.ToString(), TraceLevel.Error));
                result = false;
            }
            finally
            {
                if (lJNCICSET != null) lJNCICSET.Dispose();
                if (lJNCICHIT != null) lJNCICHIT.Dispose();
            }
            return result;
        }

        public bool DeleteRecord(string settingID, int recordCount)
        {
            bool result = true;
            NcicHitString lJNCICHIT = new NcicHitString();
            NcicHitDefinitionString lJNCICSET = new NcicHitDefinitionString();

            try
            {
                // Deletes keys " 1" through recordCount with the same one-space padding; a
                // recordCount of 0 or less deletes nothing and returns true. NCICSET and any keys
                // above recordCount are left in place.
                for (int reasonCount = 1; reasonCount <= recordCount; reasonCount++)
                {
                    var variable = Convert.ToString(reasonCount);
                    _utils.DeleteSetting(settingID, "", "", "NCICHIT", "", false, variable.PadLeft(variable.Length + 1));
                }
            }
            catch (Exception exceptionObj)
            {
                _eventBoard.PostEvent(this,
                    new TraceWriteEventArgs("NcicHitService", "DeleteRecord - Exception",
                        exceptionObj.ToString(), TraceLevel.Error));
                result = false;
            }
            finally
            {
                if (lJNCICSET != null) lJNCICSET.Dispose();
                if (lJNCICHIT != null) lJNCICHIT.Dispose();
            }
            return result;
        }
    }
}
