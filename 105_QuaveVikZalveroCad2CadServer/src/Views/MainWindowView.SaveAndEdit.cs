/*
 * Moves settings between the Api item being edited (_currentlySelectedApiItemToEdit) and the
 * form's controls, and fills the list of Api entries configured for this computer. The Edit
 * methods read the item into text boxes, check boxes, list views and the translation default
 * properties. The Save methods read those controls and fields back into the same item, changing it
 * in place. Filter rows are paired with their model entries through the Tag that EditFilters
 * stores on each row, so SaveFilters can only match rows that EditFilters built. Each method
 * checks for null, catches every exception, writes it to _traceLogSource and returns normally, so
 * a failed step leaves the item or the controls partly updated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.Cad2Cad.Server.Configuration;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;
using System.Diagnostics;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Views
{
    public partial class MainWindowView : System.Windows.Forms.Form, QuaveVik.Zalvero.Cad2Cad.Server.Views.Interfaces.IMainWindowView
    {
        #region Private Methods

        /// <summary>
        /// Writes each translation default held in the form's underscore fields back into the
        /// matching entry of the selected item's ApiTranslations. For every entry the field's Key
        /// becomes the stored Value, and the text after the first space of the field's Value
        /// becomes the stored Description. Nothing is saved when no item is selected or the item
        /// has no ApiTranslations.
        /// </summary>
        private void SaveApiTranslations()
        {
            try
            {
                // Both checks are needed because every line below goes through ApiTranslations.
                // Without them a missing selection would throw and be logged on every save.
                if (_currentlySelectedApiItemToEdit != null && _currentlySelectedApiItemToEdit.ApiTranslations != null)
                { 
                    // IndexOf returns -1 when there is no space, so Substring(0) keeps the whole
                    // string. For "12 Traffic Stop" the space is at index 2, and Substring(3)
                    // stores "Traffic Stop". For "Medical" it stores "Medical". A null or empty
                    // Value stores "" rather than null.
                    _currentlySelectedApiItemToEdit.ApiTranslations.CallActionDefault.Description = string.IsNullOrEmpty(_callActionDefault.Value) ? "" : _callActionDefault.Value.Substring(_callActionDefault.Value.IndexOf(" ") + 1);
                    // The Key is copied unchanged. A null or empty Key is stored as "", so the
                    // model never receives null from this method.
                    _currentlySelectedApiItemToEdit.ApiTranslations.CallActionDefault.Value = string.IsNullOrEmpty(_callActionDefault.Key) ? "" : _callActionDefault.Key;
                    
                    // Every remaining entry follows the same two-line pattern, in this order. If
                    // one entry is null in ApiTranslations, the exception jumps to the catch.
                    // Entries already written stay updated and the later ones keep their old
                    // values.
                    _currentlySelectedApiItemToEdit.ApiTranslations.CallReasonDefault.Description = string.IsNullOrEmpty(_callReasonDefault.Value) ? "" : _callReasonDefault.Value.Substring(_callReasonDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.CallReasonDefault.Value = string.IsNullOrEmpty(_callReasonDefault.Key) ? "" : _callReasonDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.ColorDefault.Description = string.IsNullOrEmpty(_colorDefault.Value) ? "" : _colorDefault.Value.Substring(_colorDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.ColorDefault.Value = string.IsNullOrEmpty(_colorDefault.Key) ? "" : _colorDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.DispatchZoneDefault.Description = string.IsNullOrEmpty(_dispatchZoneDefault.Value) ? "" : _dispatchZoneDefault.Value.Substring(_dispatchZoneDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.DispatchZoneDefault.Value = string.IsNullOrEmpty(_dispatchZoneDefault.Key) ? "" : _dispatchZoneDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.EMSServiceAreaDefault.Description = string.IsNullOrEmpty(_eMSServiceAreaDefault.Value) ? "" : _eMSServiceAreaDefault.Value.Substring(_eMSServiceAreaDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.EMSServiceAreaDefault.Value = string.IsNullOrEmpty(_eMSServiceAreaDefault.Key) ? "" : _eMSServiceAreaDefault.Key;

                    _currentlySelectedApiItemToEdit.ApiTranslations.FireDistrictDefault.Description = string.IsNullOrEmpty(_fireDistrictDefault.Value) ? "" : _fireDistrictDefault.Value.Substring(_fireDistrictDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.FireDistrictDefault.Value = string.IsNullOrEmpty(_fireDistrictDefault.Key) ? "" : _fireDistrictDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.FirePersonnelDefault.Description = string.IsNullOrEmpty(_firePersonnelDefault.Value) ? "" : _firePersonnelDefault.Value.Substring(_firePersonnelDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.FirePersonnelDefault.Value = string.IsNullOrEmpty(_firePersonnelDefault.Key) ? "" : _firePersonnelDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.FireShiftDesignatorDefault.Description = string.IsNullOrEmpty(_fireShiftDesignatorDefault.Value) ? "" : _fireShiftDesignatorDefault.Value.Substring(_fireShiftDesignatorDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.FireShiftDesignatorDefault.Value = string.IsNullOrEmpty(_fireShiftDesignatorDefault.Key) ? "" : _fireShiftDesignatorDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.FireStationDefault.Description = string.IsNullOrEmpty(_fireStationDefault.Value) ? "" : _fireStationDefault.Value.Substring(_fireStationDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.FireStationDefault.Value = string.IsNullOrEmpty(_fireStationDefault.Key) ? "" : _fireStationDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.JurisdictionDefault.Description = string.IsNullOrEmpty(_jurisdictionDefault.Value) ? "" : _jurisdictionDefault.Value.Substring(_jurisdictionDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.JurisdictionDefault.Value = string.IsNullOrEmpty(_jurisdictionDefault.Key) ? "" : _jurisdictionDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.LawPersonnelDefault.Description = string.IsNullOrEmpty(_lawPersonnelDefault.Value) ? "" : _lawPersonnelDefault.Value.Substring(_lawPersonnelDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.LawPersonnelDefault.Value = string.IsNullOrEmpty(_lawPersonnelDefault.Key) ? "" : _lawPersonnelDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.PlateTypeDefault.Description = string.IsNullOrEmpty(_plateTypeDefault.Value) ? "" : _plateTypeDefault.Value.Substring(_plateTypeDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.PlateTypeDefault.Value = string.IsNullOrEmpty(_plateTypeDefault.Key) ? "" : _plateTypeDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.PoliceShiftDesignatorDefault.Description = string.IsNullOrEmpty(_policeShiftDesignatorDefault.Value) ? "" : _policeShiftDesignatorDefault.Value.Substring(_policeShiftDesignatorDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.PoliceShiftDesignatorDefault.Value = string.IsNullOrEmpty(_policeShiftDesignatorDefault.Key) ? "" : _policeShiftDesignatorDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.PostDefault.Description = string.IsNullOrEmpty(_postDefault.Value) ? "" : _postDefault.Value.Substring(_postDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.PostDefault.Value = string.IsNullOrEmpty(_postDefault.Key) ? "" : _postDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.SpecialReportingAreaDefault.Description = string.IsNullOrEmpty(_specialReportingAreaDefault.Value) ? "" : _specialReportingAreaDefault.Value.Substring(_specialReportingAreaDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.SpecialReportingAreaDefault.Value = string.IsNullOrEmpty(_specialReportingAreaDefault.Key) ? "" : _specialReportingAreaDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.StateDefault.Description = string.IsNullOrEmpty(_stateDefault.Value) ? "" : _stateDefault.Value.Substring(_stateDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.StateDefault.Value = string.IsNullOrEmpty(_stateDefault.Key) ? "" : _stateDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.TowedByDefault.Description = string.IsNullOrEmpty(_towedByDefault.Value) ? "" : _towedByDefault.Value.Substring(_towedByDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.TowedByDefault.Value = string.IsNullOrEmpty(_towedByDefault.Key) ? "" : _towedByDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.TowedToDefault.Description = string.IsNullOrEmpty(_towedToDefault.Value) ? "" : _towedToDefault.Value.Substring(_towedToDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.TowedToDefault.Value = string.IsNullOrEmpty(_towedToDefault.Key) ? "" : _towedToDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.TowReasonDefault.Description = string.IsNullOrEmpty(_towReasonDefault.Value) ? "" : _towReasonDefault.Value.Substring(_towReasonDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.TowReasonDefault.Value = string.IsNullOrEmpty(_towReasonDefault.Key) ? "" : _towReasonDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.UnitDefault.Description = string.IsNullOrEmpty(_unitDefault.Value) ? "" : _unitDefault.Value.Substring(_unitDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.UnitDefault.Value = string.IsNullOrEmpty(_unitDefault.Key) ? "" : _unitDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.VehicleMakeDefault.Description = string.IsNullOrEmpty(_vehicleMakeDefault.Value) ? "" : _vehicleMakeDefault.Value.Substring(_vehicleMakeDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.VehicleMakeDefault.Value = string.IsNullOrEmpty(_vehicleMakeDefault.Key) ? "" : _vehicleMakeDefault.Key;
                    
                    _currentlySelectedApiItemToEdit.ApiTranslations.VehicleStyleDefault.Description = string.IsNullOrEmpty(_vehicleStyleDefault.Value) ? "" : _vehicleStyleDefault.Value.Substring(_vehicleStyleDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.VehicleStyleDefault.Value = string.IsNullOrEmpty(_vehicleStyleDefault.Key) ? "" : _vehicleStyleDefault.Key;

                    _currentlySelectedApiItemToEdit.ApiTranslations.AssignCodeDefault.Description = string.IsNullOrEmpty(_assignCodeDefault.Value) ? "" : _assignCodeDefault.Value.Substring(_assignCodeDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.AssignCodeDefault.Value = string.IsNullOrEmpty(_assignCodeDefault.Key) ? "" : _assignCodeDefault.Key;

                    _currentlySelectedApiItemToEdit.ApiTranslations.DivisionDefault.Description = string.IsNullOrEmpty(_divisionDefault.Value) ? "" : _divisionDefault.Value.Substring(_divisionDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.DivisionDefault.Value = string.IsNullOrEmpty(_divisionDefault.Key) ? "" : _divisionDefault.Key;

                    _currentlySelectedApiItemToEdit.ApiTranslations.DutyCodeDefault.Description = string.IsNullOrEmpty(_dutyCodeDefault.Value) ? "" : _dutyCodeDefault.Value.Substring(_dutyCodeDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.DutyCodeDefault.Value = string.IsNullOrEmpty(_dutyCodeDefault.Key) ? "" : _dutyCodeDefault.Key;

                    _currentlySelectedApiItemToEdit.ApiTranslations.SubDivisionDefault.Description = string.IsNullOrEmpty(_subDivisionDefault.Value) ? "" : _subDivisionDefault.Value.Substring(_subDivisionDefault.Value.IndexOf(" ") + 1);
                    _currentlySelectedApiItemToEdit.ApiTranslations.SubDivisionDefault.Value = string.IsNullOrEmpty(_subDivisionDefault.Key) ? "" : _subDivisionDefault.Key;
                }
            }
            catch (Exception exc)
            {
                // Only exc.Message is logged, with event id 1. The text reads like
                // "ClassName:MainWindowView  MethodName:SaveApiTranslations  Exception:<message>",
                // and no stack trace is recorded. The exception is not rethrown, so callers cannot
                // tell that the save stopped partway.
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "SaveApiTranslations", "Exception", exc.Message);
            }
        }

        /// <summary>
        /// Copies the edited rows of the two filter list views back into the selected item's
        /// Filters. Items are paired with listViewFilters and AssignItems with
        /// listViewAssignFilters. The model lists are changed in place, and no entries are added or
        /// removed. A row with no matching model entry is ignored, and an entry with no matching
        /// row keeps its values.
        /// </summary>
        private void SaveFilters()
        {
            try
            {
                if (_currentlySelectedApiItemToEdit != null && _currentlySelectedApiItemToEdit.Filters != null)
                {
                    // Goes through the model list and scans the rows for each entry, so the work
                    // grows with entries times rows. The Count is read on every pass, which is
                    // fine because the loop only changes fields and never the list size.
                    for (int i = 0; i < _currentlySelectedApiItemToEdit.Filters.Items.Count; i++)
                    {
                        foreach (ListViewItem item in listViewFilters.Items)
                        {
                            // Rows are matched by their Tag, which EditFilters set to the filter's
                            // Name when it built the list. A row therefore still finds its filter
                            // after the user edits the name column. A Tag that is not a string
                            // makes the cast throw, and the rest of the save is skipped through
                            // the catch.
                            if ((string)item.Tag == _currentlySelectedApiItemToEdit.Filters.Items[i].Name)
                            {
                                // The list shows "Y" or "N". Only an exact "Y" maps to "true"; any
                                // other text, including "y", is saved as "false".
                                _currentlySelectedApiItemToEdit.Filters.Items[i].Active = item.SubItems[0].Text == "Y" ? "true" : "false";
                                // The Name is overwritten from column 1 only after the match, so
                                // the comparison above still uses the old name.
                                _currentlySelectedApiItemToEdit.Filters.Items[i].Name = item.SubItems[1].Text;
                                _currentlySelectedApiItemToEdit.Filters.Items[i].Jurisdiction = item.SubItems[2].Text;
                                _currentlySelectedApiItemToEdit.Filters.Items[i].CallReason = item.SubItems[3].Text;
                                _currentlySelectedApiItemToEdit.Filters.Items[i].Unit = item.SubItems[4].Text;
                                // Stops at the first matching row. If two rows share a Tag, only
                                // the first one is saved into this entry.
                                break;
                            }
                        }
                    }
                }

                // The null check is repeated so that the assign filters are saved on their own
                // pass, using the same matching rules against listViewAssignFilters. Columns 2 to
                // 4 hold ID, AssignCode and DutyCode here instead of Jurisdiction, CallReason and
                // Unit.
                if (_currentlySelectedApiItemToEdit != null && _currentlySelectedApiItemToEdit.Filters != null)
                {
                    for (int i = 0; i < _currentlySelectedApiItemToEdit.Filters.AssignItems.Count; i++)
                    {
                        foreach (ListViewItem item in listViewAssignFilters.Items)
                        {
                            // As above, the Tag holds the name the assign filter had when
                            // EditFilters built this list.
                            if ((string)item.Tag == _currentlySelectedApiItemToEdit.Filters.AssignItems[i].Name)
                            {
                                _currentlySelectedApiItemToEdit.Filters.AssignItems[i].Active = item.SubItems[0].Text == "Y" ? "true" : "false";
                                _currentlySelectedApiItemToEdit.Filters.AssignItems[i].Name = item.SubItems[1].Text;
                                _currentlySelectedApiItemToEdit.Filters.AssignItems[i].ID = item.SubItems[2].Text;
                                _currentlySelectedApiItemToEdit.Filters.AssignItems[i].AssignCode = item.SubItems[3].Text;
                                _currentlySelectedApiItemToEdit.Filters.AssignItems[i].DutyCode = item.SubItems[4].Text;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Because both blocks share one try, an exception in the first block also skips
                // saving the assign filters.
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "SaveFilters", "Exception", exc.Message);
            }
        }

        /// <summary>
        /// Copies the six endpoint text boxes straight into the selected item's EndPoint. Ports and
        /// addresses are stored as the typed strings with no parsing or checks, and an empty box
        /// stores "". EditEndpoint fills these same boxes, so the two methods round-trip the
        /// values.
        /// </summary>
        private void SaveEndpoint()
        {
            try
            {
                if (_currentlySelectedApiItemToEdit != null && _currentlySelectedApiItemToEdit.EndPoint != null)
                {
                    // Assignment order does not matter here. If EndPoint is null nothing is
                    // written, and the boxes keep their text.
                    _currentlySelectedApiItemToEdit.EndPoint.ClientName = textBoxClientEndpointName.Text;
                    _currentlySelectedApiItemToEdit.EndPoint.ClientIP = textBoxClientIP.Text;
                    _currentlySelectedApiItemToEdit.EndPoint.ClientPort = textBoxClientPort.Text;
                    _currentlySelectedApiItemToEdit.EndPoint.ServerName = textBoxServerEndpointName.Text;
                    _currentlySelectedApiItemToEdit.EndPoint.ServerIP = textBoxServerIP.Text;
                    _currentlySelectedApiItemToEdit.EndPoint.ServerPort = textBoxServerPort.Text;
                }
            }
            catch (Exception exc)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "SaveEndpoint", "Exception", exc.Message);
            }
        }

        /// <summary>
        /// Loads the selected item's SystemSettings into the logon text box and the four debug
        /// check boxes. Each setting's Value is a string, and a null or empty one shows as blank or
        /// unchecked.
        /// </summary>
        private void EditSystemSettings()
        {
            try
            {
                if (_currentlySelectedApiItemToEdit != null && _currentlySelectedApiItemToEdit.SystemSettings != null)
                {
                    // Reading .Value assumes LoginID itself is present. If it is null the
                    // exception is logged and none of the check boxes below are updated.
                    textBoxLogonID.Text = string.IsNullOrEmpty(_currentlySelectedApiItemToEdit.SystemSettings.LoginID.Value) ? "" : _currentlySelectedApiItemToEdit.SystemSettings.LoginID.Value;
                    // Convert.ToBoolean accepts "true" or "false" in any letter case and throws
                    // FormatException for other text such as "Y" or "1". The exception jumps to
                    // the catch, so this box and the ones after it keep their previous state.
                    checkBoxIsInboundDebug.Checked = string.IsNullOrEmpty(_currentlySelectedApiItemToEdit.SystemSettings.IsDebugInbound.Value) ? false : Convert.ToBoolean(_currentlySelectedApiItemToEdit.SystemSettings.IsDebugInbound.Value);
                    checkBoxIsOutboundDebug.Checked = string.IsNullOrEmpty(_currentlySelectedApiItemToEdit.SystemSettings.IsDebugOutbound.Value) ? false : Convert.ToBoolean(_currentlySelectedApiItemToEdit.SystemSettings.IsDebugOutbound.Value);
                    checkBoxIsMdbDebug.Checked = string.IsNullOrEmpty(_currentlySelectedApiItemToEdit.SystemSettings.IsDebugMdb.Value) ? false : Convert.ToBoolean(_currentlySelectedApiItemToEdit.SystemSettings.IsDebugMdb.Value);
                    checkBoxIsChatDebug.Checked = string.IsNullOrEmpty(_currentlySelectedApiItemToEdit.SystemSettings.IsDebugInternalChat.Value) ? false : Convert.ToBoolean(_currentlySelectedApiItemToEdit.SystemSettings.IsDebugInternalChat.Value);
                }
            }
            catch (Exception exc)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "EditSystemSettings", "Exception", exc.Message);
            }
        }

        /// <summary>
        /// Loads the selected item's translation defaults into the form's default properties. Each
        /// one becomes a KeyValuePair whose Key is the stored Value and whose pair value is the
        /// stored Description. This is the reverse of SaveApiTranslations, which reads the pairs
        /// back from the underscore fields. Nothing changes when no item or ApiTranslations is
        /// selected.
        /// </summary>
        private void EditApiTranslations()
        {
            try
            {
                if (_currentlySelectedApiItemToEdit != null && _currentlySelectedApiItemToEdit.ApiTranslations != null)
                {
                    // Null stored strings are passed through as they are; unlike
                    // SaveApiTranslations, no "" substitution is done here. An assignment that
                    // throws leaves the properties after it holding values from the previously
                    // edited item.
                    CallActionDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.CallActionDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.CallActionDefault.Description);
                    CallReasonDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.CallReasonDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.CallReasonDefault.Description);
                    ColorDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.ColorDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.ColorDefault.Description);
                    DispatchZoneDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.DispatchZoneDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.DispatchZoneDefault.Description);
                    EMSServiceAreaDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.EMSServiceAreaDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.EMSServiceAreaDefault.Description);
                    FireDistrictDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.FireDistrictDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.FireDistrictDefault.Description);
                    FirePersonnelDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.FirePersonnelDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.FirePersonnelDefault.Description);
                    FireShiftDesignatorDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.FireShiftDesignatorDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.FireShiftDesignatorDefault.Description);
                    FireStationDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.FireStationDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.FireStationDefault.Description);
                    JurisdictionDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.JurisdictionDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.JurisdictionDefault.Description);
                    LawPersonnelDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.LawPersonnelDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.LawPersonnelDefault.Description);
                    PlateTypeDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.PlateTypeDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.PlateTypeDefault.Description);
                    PoliceShiftDesignatorDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.PoliceShiftDesignatorDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.PoliceShiftDesignatorDefault.Description);
                    PostDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.PostDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.PostDefault.Description);
                    SpecialReportingAreaDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.SpecialReportingAreaDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.SpecialReportingAreaDefault.Description);
                    StateDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.StateDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.StateDefault.Description);
                    TowedByDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.TowedByDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.TowedByDefault.Description);
                    TowedToDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.TowedToDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.TowedToDefault.Description);
                    TowReasonDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.TowReasonDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.TowReasonDefault.Description);
                    UnitDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.UnitDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.UnitDefault.Description);
                    VehicleMakeDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.VehicleMakeDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.VehicleMakeDefault.Description);
                    VehicleStyleDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.VehicleStyleDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.VehicleStyleDefault.Description);
                    AssignCodeDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.AssignCodeDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.AssignCodeDefault.Description);
                    DivisionDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.DivisionDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.DivisionDefault.Description);
                    DutyCodeDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.DutyCodeDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.DutyCodeDefault.Description);
                    SubDivisionDefault = new KeyValuePair<string, string>(_currentlySelectedApiItemToEdit.ApiTranslations.SubDivisionDefault.Value, _currentlySelectedApiItemToEdit.ApiTranslations.SubDivisionDefault.Description);
                }
            }
            catch (Exception exc)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "EditApiTranslations", "Exception", exc.Message);
            }
        }

        /// <summary>
        /// Rebuilds both filter list views from the selected item's Filters. Each row shows Active
        /// as "Y" or "N" followed by four text columns, in the same column order that SaveFilters
        /// reads back. The filter's Name is stored in the row's Tag.
        /// </summary>
        private void EditFilters()
        {
            try
            {
                if (_currentlySelectedApiItemToEdit != null && _currentlySelectedApiItemToEdit.Filters != null)
                {
                    // Errors while building the lists are caught here and written to the console,
                    // not to the trace source. The outer catch therefore only sees exceptions from
                    // the null checks.
                    try
                    {
                        // Clearing first keeps rows from a previously selected item from mixing
                        // with this one's filters.
                        listViewFilters.Items.Clear();
                        // One array is reused for every row. The ListViewItem constructor makes
                        // its own subitems from the strings, so changing arr on the next pass does
                        // not alter rows already added.
                        string[] arr = new string[5];

                        foreach (Filter filter in _currentlySelectedApiItemToEdit.Filters.Items)
                        {
                            // Only the exact lowercase "true" shows as "Y". "True" or a null
                            // Active shows as "N", and SaveFilters would then store "false".
                            arr[0] = filter.Active == "true" ? "Y" : "N";
                            arr[1] = filter.Name;
                            arr[2] = filter.Jurisdiction;
                            arr[3] = filter.CallReason;
                            arr[4] = filter.Unit;
                            ListViewItem listViewItem = new ListViewItem(arr);
                            // The Tag records the name at load time. SaveFilters relies on it to
                            // find this filter even after its name column is edited.
                            listViewItem.Tag = filter.Name;
                            listViewFilters.Items.Add(listViewItem);
                        }

                        // Clearing and filling happen only after the first list is done. If the
                        // first loop throws, this list keeps the rows of the previous item.
                        listViewAssignFilters.Items.Clear();
                        string[] arr2 = new string[5];

                        foreach (AssignFilter filter in _currentlySelectedApiItemToEdit.Filters.AssignItems)
                        {
                            arr2[0] = filter.Active == "true" ? "Y" : "N";
                            arr2[1] = filter.Name;
                            arr2[2] = filter.ID;
                            arr2[3] = filter.AssignCode;
                            arr2[4] = filter.DutyCode;
                            ListViewItem listViewItem = new ListViewItem(arr2);
                            listViewItem.Tag = filter.Name;
                            listViewAssignFilters.Items.Add(listViewItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the console gets this message, so in a windowed process it may
                        // never be seen.
                        Console.WriteLine(ex.ToString());
                    }
                }
            }
            catch (Exception exc)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "EditFilters", "Exception", exc.Message);
            }
        }

        /// <summary>
        /// Fills the six endpoint text boxes from the selected item's EndPoint, showing null or
        /// empty values as "". SaveEndpoint copies the same boxes back, so the two round-trip the
        /// values unchanged.
        /// </summary>
        private void EditEndpoint()
        {
            try
            {
                if (_currentlySelectedApiItemToEdit != null && _currentlySelectedApiItemToEdit.EndPoint != null)
                {
                    // The boxes are set in a fixed order. If EndPoint is null all of them keep
                    // their current text instead of being cleared.
                    textBoxClientEndpointName.Text = string.IsNullOrEmpty(_currentlySelectedApiItemToEdit.EndPoint.ClientName) ? "" : _currentlySelectedApiItemToEdit.EndPoint.ClientName;
                    textBoxClientIP.Text = string.IsNullOrEmpty(_currentlySelectedApiItemToEdit.EndPoint.ClientIP) ? "" : _currentlySelectedApiItemToEdit.EndPoint.ClientIP;
                    textBoxClientPort.Text = string.IsNullOrEmpty(_currentlySelectedApiItemToEdit.EndPoint.ClientPort) ? "" : _currentlySelectedApiItemToEdit.EndPoint.ClientPort;
                    textBoxServerEndpointName.Text = string.IsNullOrEmpty(_currentlySelectedApiItemToEdit.EndPoint.ServerName) ? "" : _currentlySelectedApiItemToEdit.EndPoint.ServerName;
                    textBoxServerIP.Text = string.IsNullOrEmpty(_currentlySelectedApiItemToEdit.EndPoint.ServerIP) ? "" : _currentlySelectedApiItemToEdit.EndPoint.ServerIP;
                    textBoxServerPort.Text = string.IsNullOrEmpty(_currentlySelectedApiItemToEdit.EndPoint.ServerPort) ? "" : _currentlySelectedApiItemToEdit.EndPoint.ServerPort;
                }
            }
            catch (Exception exc)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "EditEndpoint", "Exception", exc.Message);
            }
        }

        /// <summary>
        /// Fills listViewApiCodes with the Api entries configured under the machine whose Name
        /// equals this computer's name. If there is no configuration or no matching machine, the
        /// list is left as it was, not cleared.
        /// </summary>
        private void LoadAPIListBox()
        {
            try
            {
                if (_cad2CadConfig != null)
                {
                    // Find returns the first machine with an exactly equal, case-sensitive name,
                    // or null. A second entry with the same name is never used.
                    Machine machine = _cad2CadConfig.Items.Find(m => m.Name == Environment.MachineName);

                    // The list is cleared only after a machine with Items is found. A lookup that
                    // fails therefore keeps whatever was shown before.
                    if (machine != null && machine.Items != null)
                    {
                        listViewApiCodes.Items.Clear();
                        
                        // As in EditFilters, the two-element array is reused because each
                        // ListViewItem copies the strings into its own subitems.
                        string[] arr = new string[2];
                        
                        foreach (Api api in machine.Items)
                        {
                            // Every row starts with "N" in the first column, whatever its earlier
                            // state. SetValidApiOnLoad is called afterwards on the filled list.
                            arr[0] = "N";
                            // The display text joins Name and Description with one space. For Name
                            // "A1" and Description "North Zone" the column shows "A1 North Zone".
                            // With a null Description it shows "A1 ", since string concatenation
                            // treats null as empty.
                            arr[1] = api.Name + " " + api.Description;
                            ListViewItem listViewItem = new ListViewItem(arr);
                            // The Tag keeps the bare Name, so code reading a row does not have to
                            // split the display text to recover it.
                            listViewItem.Tag = api.Name;
                            listViewApiCodes.Items.Add(listViewItem);
                        }
                        
                        // Called only when the list was actually rebuilt, with false as its
                        // argument.
                        SetValidApiOnLoad(false);
                    }
                }
            }
            catch (Exception exc)
            {
                // The error is logged and swallowed like the others. A failure midway, such as a
                // null machine Name in the config, can leave the list partly filled.
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "LoadAPIListBox", "Exception", exc.Message);
            }
        }

        #endregion Private Methods
    }
}
