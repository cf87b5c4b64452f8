/*
 * Builds, for each agency, the Melvato connector records that this class keeps in shared
 * concurrent dictionaries: priorities, unit and call statuses, unit types, filter configurations,
 * global configurations, and the command pass. InitializeLists walks _zalveroAgencyList, works out
 * the fire, EMS and fire-system flags for each agency, and calls the four ByAgency builders.
 * CreateGlobalConfigList and CreateCommands walk the same list for their own records. The default
 * agency is passed an empty ID and every other agency its key, which the builders turn into a
 * "-key" suffix on dictionary keys, so "N" belongs to the default agency and "N-ABC" to agency
 * ABC. Every add uses TryAdd, so a key that already exists keeps its first record.
 */
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.FieldOps.Business;

using SerilogLogger = global::Serilog.Core.Logger;
using SerilogLoggerBuilder = global::Serilog.LoggerConfiguration;
using TraceLevel = System.Diagnostics.TraceLevel;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers {
    public partial class DranoRo : IEventBoardSubscriber, IDisposable {

        #region Setup Methods
        /// <summary>
        /// Adds the fixed set of unit statuses (EmergencyResource) and call statuses (Incident) for
        /// one agency to _zalveroStatusList. The code given to CreateStatusItem and the dictionary
        /// key are the same suffixed string, e.g. "A-ABC" for agency ABC. Statuses with a theme
        /// entry take their colour from it; the rest use fixed colour names. Returns false only
        /// when an exception is caught and logged, and any entries added before that exception stay
        /// in the list.
        /// </summary>
        private bool CreateStatusListByAgency(string agencyExternalID, Common.Objects.ConThemeCtrlString conThemeCtrl, bool dispatchFire, bool dispatchEms) {
            var returnValue = false;
            var isCall = false;

            try {
                // The dictionary is created on the first call and shared by all later agencies, so
                // entries from every agency sit side by side, told apart only by their suffix.
                if (_zalveroStatusList == null) {
                    _zalveroStatusList = new ConcurrentDictionary<string, global::Melvato.Connector.DTO.Models.StatusV1>();
                }

                // A null or empty ID leaves the suffix empty, giving the bare codes used for the
                // default agency, while "ABC" gives "-ABC". This uses IsNullOrEmpty, so a
                // whitespace-only ID still gets a suffix such as "- ".
                string codeSuffix = string.Empty;
                if (!string.IsNullOrEmpty(agencyExternalID)) {
                    codeSuffix = "-" + agencyExternalID;
                }

                // N and K use fixed red and come first; unit status sort values rise in the order
                // added, from 1 for N up to 19 for Z.
                var status = CreateStatusItem("N" + codeSuffix, "Panic", "Red", 1, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, true);
                // TryAdd returns false and leaves the existing record in place when the key is
                // already present, so building the same agency twice keeps the first colours and
                // flags.
                _zalveroStatusList.TryAdd("N" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("K" + codeSuffix, "Alarm", "Red", 2, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, true);
                _zalveroStatusList.TryAdd("K" + codeSuffix, status);
                status = null;

                // Theme colours go through ConvertZalveroColorToFOColor. An empty theme value
                // becomes salmon, and an unparseable one becomes an empty string.
                status = CreateStatusItem("A" + codeSuffix, "Arrived", this.ConvertZalveroColorToFOColor(conThemeCtrl.ArrivedColor), 4, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, true);
                _zalveroStatusList.TryAdd("A" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("E" + codeSuffix, "Enroute", this.ConvertZalveroColorToFOColor(conThemeCtrl.EnrouteColor), 5, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, true);
                _zalveroStatusList.TryAdd("E" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("D" + codeSuffix, "Dispatch", this.ConvertZalveroColorToFOColor(conThemeCtrl.DispatchedColor), 6, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, true);
                _zalveroStatusList.TryAdd("D" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("C" + codeSuffix, "Clear", this.ConvertZalveroColorToFOColor(conThemeCtrl.ClearedColor), 7, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, true);
                _zalveroStatusList.TryAdd("C" + codeSuffix, status);
                status = null;

                // The four hospital, quarters and service statuses are active only when the agency
                // dispatches fire or EMS, while every other status here is always active. For a
                // "P" agency with neither dispatch flag set to "Y", isCall is false and statuses 1
                // to 4 are sent inactive.
                isCall = dispatchFire || dispatchEms;
                status = CreateStatusItem("1" + codeSuffix, "At Hospital", this.ConvertZalveroColorToFOColor(conThemeCtrl.AtHospitalColor), 8, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, isCall);
                _zalveroStatusList.TryAdd("1" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("2" + codeSuffix, "Cleared Hospital", this.ConvertZalveroColorToFOColor(conThemeCtrl.ClearedHospitalColor), 9, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, isCall);
                _zalveroStatusList.TryAdd("2" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("3" + codeSuffix, "In Quarters", this.ConvertZalveroColorToFOColor(conThemeCtrl.InQuartersColor), 10, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, isCall);
                _zalveroStatusList.TryAdd("3" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("4" + codeSuffix, "In Service", this.ConvertZalveroColorToFOColor(conThemeCtrl.AvailableColor), 11, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, isCall);
                _zalveroStatusList.TryAdd("4" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("O" + codeSuffix, "Out Of Service", "gray", 13, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, true);
                _zalveroStatusList.TryAdd("O" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("X" + codeSuffix, "Other", "light gray", 14, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, true);
                _zalveroStatusList.TryAdd("X" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("Y" + codeSuffix, "Admin", "PowderBlue", 15, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, true);
                _zalveroStatusList.TryAdd("Y" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("S" + codeSuffix, "Special", "Plum", 16, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, true);
                _zalveroStatusList.TryAdd("S" + codeSuffix, status);
                status = null;

                // Patrol Status reuses the theme's AvailableColor, so it shows the same colour as
                // In Service.
                status = CreateStatusItem("P" + codeSuffix, "Patrol Status", this.ConvertZalveroColorToFOColor(conThemeCtrl.AvailableColor), 17, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, true);
                _zalveroStatusList.TryAdd("P" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("U" + codeSuffix, "Unassigned", "SeaGreen", 18, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, true);
                _zalveroStatusList.TryAdd("U" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("Z" + codeSuffix, "Temp", "SlateGray", 19, global::Melvato.Connector.DTO.Models.DocumentTypeV1.EmergencyResource, agencyExternalID, true);
                _zalveroStatusList.TryAdd("Z" + codeSuffix, status);
                status = null;

                // Call statuses have their own sort sequence from 1 to 5, with On Scene first and
                // Closed last; "CC" is the code that CreateGlobalConfigListByAgency lists as the
                // closed incident status.
                status = CreateStatusItem("CP" + codeSuffix, "Pending", "NavajoWhite", 3, global::Melvato.Connector.DTO.Models.DocumentTypeV1.Incident, agencyExternalID, true);
                _zalveroStatusList.TryAdd("CP" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("CA" + codeSuffix, "Active", this.ConvertZalveroColorToFOColor(conThemeCtrl.DispatchedColor), 2, global::Melvato.Connector.DTO.Models.DocumentTypeV1.Incident, agencyExternalID, true);
                _zalveroStatusList.TryAdd("CA" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("CS" + codeSuffix, "On Scene", this.ConvertZalveroColorToFOColor(conThemeCtrl.ArrivedColor), 1, global::Melvato.Connector.DTO.Models.DocumentTypeV1.Incident, agencyExternalID, true);
                _zalveroStatusList.TryAdd("CS" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("CV" + codeSuffix, "Prev Dispatched", "blue", 4, global::Melvato.Connector.DTO.Models.DocumentTypeV1.Incident, agencyExternalID, true);
                _zalveroStatusList.TryAdd("CV" + codeSuffix, status);
                status = null;

                status = CreateStatusItem("CC" + codeSuffix, "Closed", "Ivory", 5, global::Melvato.Connector.DTO.Models.DocumentTypeV1.Incident, agencyExternalID, true);
                _zalveroStatusList.TryAdd("CC" + codeSuffix, status);
                status = null;

                returnValue = true;
            } catch (Exception ex) {
                // On an exception the result stays false; InitializeLists does not check it, so
                // the failure shows up only in the log.
                AddToLog("CreateStatusListByAgency", ex.ToString(), TraceLevel.Error);
            }
            return returnValue;
        }

        /// <summary>
        /// Turns a theme colour stored as a decimal integer string into an HTML hex colour.
        /// Convert.ToInt32 parses the text, and Color.FromArgb reads the number as 0xAARRGGBB; only
        /// the red, green and blue bytes are written out, so alpha is dropped. Example: "16711680"
        /// is 0x00FF0000, giving R=255, G=0, B=0 and "#FF0000"; "-16776961" is 0xFF0000FF and gives
        /// "#0000FF".
        /// </summary>
        private String ConvertZalveroColorToFOColor(String zalveroColor) {
            String returnValue = String.Empty;

            try {
                // The empty case is logged at Error level but still returns a usable colour.
                if (String.IsNullOrEmpty(zalveroColor)) {
                    returnValue = "#FA8072";
                    this.AddToLog("ConvertZalveroColorToFOColor", $"Empty color passed in, converting to Salmon", TraceLevel.Error);
                } else {
                    // Text that is not a whole number, or a number outside the Int32 range, throws
                    // here as a FormatException or OverflowException.
                    Color newColor = Color.FromArgb(Convert.ToInt32(zalveroColor));
                    // Each channel is formatted with "X2", so a value below 16 keeps its leading
                    // zero (G=10 gives "0A"), and the result is always seven characters long.
                    returnValue = @"#" + newColor.R.ToString("X2") + newColor.G.ToString("X2") + newColor.B.ToString("X2");
                }
            } catch (Exception ex) {
                AddToLog("ConvertZalveroColor", ex.ToString(), TraceLevel.Error);
            }

            return returnValue;
        }

        /// <summary>
        /// Builds one priority record. Its ExternalId is the code exactly as passed, with no agency
        /// suffix, and both customer IDs are left as Guid.Empty. Every priority created in this
        /// file uses the default isActive of true.
        /// </summary>
        private global::Melvato.Connector.DTO.Models.PriorityV1 CreatePriorityItem(string code, string description, string color, int sortOrder, string agencyExternalID, bool isActive = true) {

            var priority = new global::Melvato.Connector.DTO.Models.PriorityV1();
            priority.ExternalId = code;
            priority.Description = description;
            priority.Color = color;
            priority.SortOrder = sortOrder;
            priority.IsActive = isActive;
            // DateTimeOffset.Now is read twice, so CreatedOn and UpdatedAt can differ by a few
            // ticks.
            priority.CreatedOn = DateTimeOffset.Now;
            priority.UpdatedAt = DateTimeOffset.Now;
            priority.CustomerAgencyId = Guid.Empty;
            priority.CustomerId = Guid.Empty;
            // A null, empty or whitespace agency ID leaves OwnerAgencyExternalId null, which is
            // the case for the default agency.
            if (string.IsNullOrWhiteSpace(agencyExternalID)) {
                priority.OwnerAgencyExternalId = null;
            } else {
                priority.OwnerAgencyExternalId = agencyExternalID;
            }

            return priority;

        }

        /// <summary>
        /// Builds priorities, statuses, unit types and filters for every agency in
        /// _zalveroAgencyList. The default agency is built with an empty ID, so its entries carry
        /// bare codes.
        /// </summary>
        private Boolean InitializeLists() {
            bool returnValue = false;
            try {
                // codeSuffix here holds the bare agency key, not the "-key" form; the ByAgency
                // methods add the dash themselves.
                string codeSuffix = string.Empty;
                bool dispatchFire = false;
                bool dispatchEMS = false;
                bool fireSys = false;

                // All three flags are reassigned on every pass, so values from one agency never
                // carry over to the next.
                foreach (var agency in this._zalveroAgencyList) {
                    // The default agency takes its dispatch flags and fire-system setting from
                    // _quasaLin rather than from its own entry in the list.
                    if (agency.Key == this._defaultAgencyID) {
                        codeSuffix = string.Empty;
                        dispatchFire = this._quasaLin.Depart.DispatchFireYN == "Y";
                        dispatchEMS = this._quasaLin.Depart.DispatchEmsYN == "Y";
                        fireSys = this._quasaLin.FireSys;
                    } else {
                        codeSuffix = agency.Key;
                        dispatchFire = false;
                        dispatchEMS = false;
                        fireSys = false;
                        // PForE decides how the flags are set: "P" reads the agency's Depart
                        // settings, "F" turns on fire only, "E" turns on EMS only, and any other
                        // value leaves all three false. For "P", a DispatchFireYN of "O" sets
                        // fireSys but leaves dispatchFire false, because dispatchFire needs "Y".
                        if (agency.Value.PForE == "P") {
                            dispatchFire = agency.Value.Depart.DispatchFireYN == "Y";
                            dispatchEMS = agency.Value.Depart.DispatchEmsYN == "Y";
                            fireSys = agency.Value.Depart.DispatchFireYN == "O";
                        } else if (agency.Value.PForE == "F") {
                            dispatchFire = true;
                        } else if (agency.Value.PForE == "E") {
                            dispatchEMS = true;
                        }
                    }
                    // An agency without a ConThemeCtrl gets no priorities, statuses, unit types or
                    // filters at all, even though only the priority and status builders read the
                    // theme. The four results are not checked, so a failure in one builder does
                    // not stop the others or this loop.
                    if (agency.Value.ConThemeCtrl != null) {
                        this.CreatePriorityListByAgency(codeSuffix, agency.Value.ConThemeCtrl);
                        this.CreateStatusListByAgency(codeSuffix, agency.Value.ConThemeCtrl, dispatchFire, dispatchEMS);
                        this.CreateERTypeListByAgency(codeSuffix, fireSys, dispatchFire, dispatchEMS);
                        this.CreateFiltersListByAgency(codeSuffix, fireSys, dispatchFire, dispatchEMS);
                    }
                }

                // true means the loop finished; it says nothing about whether each builder
                // succeeded.
                returnValue = true;
            } catch (Exception ex) {
                AddToLog("CreatePriorityList", ex.ToString(), TraceLevel.Error);
            }
            return returnValue;
        }

        /// <summary>
        /// Adds the three priorities (High, Medium, Low) for one agency to _zalveroPriorityList,
        /// keyed by code plus suffix, e.g. "2-ABC". The records themselves carry the bare code as
        /// ExternalId and hold the agency in OwnerAgencyExternalId instead, so every agency shares
        /// ExternalIds "1" to "3" and is told apart by owner.
        /// </summary>
        private Boolean CreatePriorityListByAgency(string agencyExternalID, Common.Objects.ConThemeCtrlString conThemeCtrl) {
            Boolean returnValue = false;
            try {
                if (_zalveroPriorityList == null) {
                    _zalveroPriorityList = new ConcurrentDictionary<string, global::Melvato.Connector.DTO.Models.PriorityV1>();
                }

                string codeSuffix = string.Empty;
                // IsNullOrWhiteSpace means a whitespace-only ID gets no suffix here, which matches
                // CreatePriorityItem setting the owner to null for the same input.
                if (!string.IsNullOrWhiteSpace(agencyExternalID)) {
                    codeSuffix = "-" + agencyExternalID;
                }
                // The log line is written before any item is added, so it appears even when a
                // later step throws.
                this.AddToLog("CreatePriorityListByAgency", "Adding list for agency-" + agencyExternalID + " codeSuffix-" + codeSuffix, TraceLevel.Info);

                var priority = this.CreatePriorityItem("1", "High - Emergency", this.ConvertZalveroColorToFOColor(conThemeCtrl.Priority1Color), 1, agencyExternalID);
                _zalveroPriorityList.TryAdd("1" + codeSuffix, priority);
                priority = null;

                priority = this.CreatePriorityItem("2", "Medium - Urgent", this.ConvertZalveroColorToFOColor(conThemeCtrl.Priority2Color), 2, agencyExternalID);
                _zalveroPriorityList.TryAdd("2" + codeSuffix, priority);
                priority = null;

                priority = CreatePriorityItem("3", "Low - Routine", this.ConvertZalveroColorToFOColor(conThemeCtrl.Priority3Color), 3, agencyExternalID);
                _zalveroPriorityList.TryAdd("3" + codeSuffix, priority);
                priority = null;

                returnValue = true;
            } catch (Exception ex) {
                this.AddToLog("CreatePriorityListByAgency", ex.ToString(), TraceLevel.Error);
            }
            return returnValue;
        }

        /// <summary>
        /// Builds one unit-type record. Unlike CreatePriorityItem, it copies the owner agency ID as
        /// given, so the default agency's empty ID stays an empty string rather than becoming null.
        /// </summary>
        private global::Melvato.Connector.DTO.Models.EmergencyResourceTypeV1 CreateERTypeItem(string code, string description, int sortOrder, string externalAgencyID, bool isActive) {
            var returnValue = new global::Melvato.Connector.DTO.Models.EmergencyResourceTypeV1();
            returnValue.CreatedOn = DateTimeOffset.Now;
            returnValue.CustomerAgencyId = Guid.Empty;
            returnValue.CustomerId = Guid.Empty;
            returnValue.Description = description;
            returnValue.ExternalId = code;
            returnValue.IsActive = isActive;
            returnValue.SortOrder = sortOrder;
            returnValue.UpdatedAt = DateTimeOffset.Now;
            returnValue.OwnerAgencyExternalId = externalAgencyID;

            return returnValue;
        }

        /// <summary>
        /// Adds every unit type for one agency to _zalveroERTypeList, with the suffixed code used
        /// both as ExternalId and as key. All types are always added, and the flags only decide
        /// which are active: police-style types when the agency is not a fire system, EMS when
        /// dispatchEMS is set, the F codes when dispatchFire is set, and NU always. Example: a
        /// default agency with FireSys true, DispatchFireYN "Y" and DispatchEmsYN "N" gets P
        /// through U inactive, E inactive, FA through F2 active and NU active.
        /// </summary>
        private Boolean CreateERTypeListByAgency(string agencyExternalID, bool fireSys, bool dispatchFire, bool dispatchEMS) {
            Boolean returnValue = false;
            var isFireSpecific = false;
            try {
                if (_zalveroERTypeList == null) {
                    _zalveroERTypeList = new ConcurrentDictionary<string, global::Melvato.Connector.DTO.Models.EmergencyResourceTypeV1>();
                }
                // isFireSpecific serves as the active flag for each group below, and it is
                // reassigned before the EMS, fire and NU entries.
                if (!fireSys) {
                    isFireSpecific = true;
                }

                string codeSuffix = string.Empty;
                if (!string.IsNullOrEmpty(agencyExternalID)) {
                    codeSuffix = "-" + agencyExternalID;
                }

                var eRType = CreateERTypeItem("P" + codeSuffix, "Police Cruiser", 1, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("P" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("M" + codeSuffix, "Motorcycle", 2, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("M" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("B" + codeSuffix, "Bike", 3, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("B" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("O" + codeSuffix, "Foot", 4, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("O" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("H" + codeSuffix, "Horse", 5, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("H" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("A" + codeSuffix, "Boat", 6, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("A" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("T" + codeSuffix, "Tow Truck", 8, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("T" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("U" + codeSuffix, "Unmarked Unit", 2, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("U" + codeSuffix, eRType);
                eRType = null;

                isFireSpecific = dispatchEMS;
                eRType = CreateERTypeItem("E" + codeSuffix, "EMS", 7, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("E" + codeSuffix, eRType);
                eRType = null;

                isFireSpecific = dispatchFire;
                eRType = CreateERTypeItem("FA" + codeSuffix, "Aerial", 10, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("FA" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("FB" + codeSuffix, "Brush", 11, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("FB" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("FC" + codeSuffix, "Command", 12, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("FC" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("FF" + codeSuffix, "Foam", 13, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("FF" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("FH" + codeSuffix, "Hose", 14, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("FH" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("FO" + codeSuffix, "Boat", 15, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("FO" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("FP" + codeSuffix, "Pumper", 16, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("FP" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("FQ" + codeSuffix, "Quint", 17, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("FQ" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("FR" + codeSuffix, "Heavy Rescue", 18, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("FR" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("FS" + codeSuffix, "Staff", 19, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("FS" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("FT" + codeSuffix, "Tanker", 20, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("FT" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("FU" + codeSuffix, "Support", 21, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("FU" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("FZ" + codeSuffix, "Hazmat", 22, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("FZ" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("F1" + codeSuffix, "Other 1", 23, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("F1" + codeSuffix, eRType);
                eRType = null;

                eRType = CreateERTypeItem("F2" + codeSuffix, "Other 2", 24, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("F2" + codeSuffix, eRType);
                eRType = null;

                // NU stays active whatever the flags are, so every agency has at least one active
                // unit type.
                isFireSpecific = true;
                eRType = CreateERTypeItem("NU" + codeSuffix, "No Unit Type", 25, agencyExternalID, isFireSpecific);
                _zalveroERTypeList.TryAdd("NU" + codeSuffix, eRType);
                eRType = null;

                returnValue = true;
            } catch (Exception ex) {
                AddToLog("CreateERTypeListByAgency", ex.ToString(), TraceLevel.Error);
            }

            return returnValue;
        }

        /// <summary>
        /// Builds one filter configuration for an agency and stores it under its ExternalId. Unit
        /// and call filters start with all listed fields enabled and are then trimmed by the flags.
        /// </summary>
        private Boolean CreateFiltersListByAgency(string externalAgencyID, bool fireSys, bool dispatchFire, bool dispatchEms) {
            Boolean returnValue = false;
            try {
                if (this._zalveroFiltersList == null) {
                    this._zalveroFiltersList = new ConcurrentDictionary<string, global::Melvato.Connector.DTO.Models.FilterConfigurationV1>();
                }
                // The ID is appended to "fc-" with no extra dash, so agency ABC gets "fc-ABC", and
                // the default agency's empty ID gives "fc-". A null ID also gives "fc-" because
                // string concatenation treats null as empty.
                var returnFilter = new global::Melvato.Connector.DTO.Models.FilterConfigurationV1() {
                    CustomerAgencyId = Guid.Empty
                    ,
                    CustomerId = Guid.Empty
                    ,
                    CreatedOn = DateTimeOffset.Now
                    ,
                    UpdatedAt = DateTimeOffset.Now
                    ,
                    ExternalId = "fc-" + externalAgencyID
                    ,
                    EmergencyResourceFilterConfiguration = new global::Melvato.Connector.DTO.Models.EmergencyResourceFilterConfigurationV1() {
                        // Unit filters cover agency, unit type, status and three jurisdiction
                        // levels labelled Jur, Zone and Station.
                        AgencyEnabled = true
                        ,
                        AgencyLabel = "Agency"
                        ,
                        EmergencyResourceTypeEnabled = true
                        ,
                        EmergencyResourceTypeLabel = "Unit Type"
                        ,
                        Jurisdiction1Enabled = true
                        ,
                        Jurisdiction1Label = "Jur"
                        ,
                        Jurisdiction2Enabled = true
                        ,
                        Jurisdiction2Label = "Zone"
                        ,
                        Jurisdiction3Enabled = true
                        ,
                        Jurisdiction3Label = "Station"
                        ,
                        StatusEnabled = true
                        ,
                        StatusLabel = "Unit Status"
                    }
                    ,
                    IncidentFilterConfiguration = new global::Melvato.Connector.DTO.Models.IncidentFilterConfigurationV1() {
                        // Call filters have the same three jurisdiction levels plus dispatch
                        // agency and status, but no unit type filter.
                        DispatchAgencyEnabled = true
                        ,
                        DispatchAgencyLabel = "Agency"
                        ,
                        StatusLabel = "Call Status"
                        ,
                        StatusEnabled = true
                        ,
                        Jurisdiction1Enabled = true
                        ,
                        Jurisdiction1Label = "Jur"
                        ,
                        Jurisdiction2Enabled = true
                        ,
                        Jurisdiction2Label = "Zone"
                        ,
                        Jurisdiction3Enabled = true
                        ,
                        Jurisdiction3Label = "Station"
                    }
                    ,
                    OwnerAgencyExternalId = externalAgencyID
                };

                // Station filtering is turned off on both sides when the agency dispatches neither
                // fire nor EMS.
                if (!dispatchFire && !dispatchEms) {
                    returnFilter.EmergencyResourceFilterConfiguration.Jurisdiction3Enabled = false;
                    returnFilter.IncidentFilterConfiguration.Jurisdiction3Enabled = false;
                }

                // Zone filtering is turned off on both sides for a fire system. Both checks can
                // apply: a "P" agency with DispatchFireYN "O" and DispatchEmsYN "N" loses both
                // Zone and Station, leaving only Jur.
                if (fireSys) {
                    returnFilter.EmergencyResourceFilterConfiguration.Jurisdiction2Enabled = false;
                    returnFilter.IncidentFilterConfiguration.Jurisdiction2Enabled = false;
                }

                // TryAdd keeps an existing filter with the same ExternalId, so a second run for
                // the same agency does not replace it.
                this._zalveroFiltersList.TryAdd(returnFilter.ExternalId, returnFilter);
                returnValue = true;
            } catch (Exception ex) {
                AddToLog("CreateFiltersListByAgency", ex.ToString(), TraceLevel.Error);
            }

            return returnValue;
        }

        /// <summary>
        /// Builds a global configuration for each agency that has a FieldOpsConfig, using the same
        /// empty-ID rule for the default agency as InitializeLists. Failures for a single agency
        /// are logged inside CreateGlobalConfigListByAgency and do not change this result, which is
        /// false only if the loop itself throws.
        /// </summary>
        private Boolean CreateGlobalConfigList() {
            Boolean returnValue = false;
            try {
                var codeSuffix = string.Empty;

                foreach (var agency in _zalveroAgencyList) {
                    if (agency.Key == this._defaultAgencyID) {
                        codeSuffix = string.Empty;
                    } else {
                        codeSuffix = agency.Key;
                    }

                    if (agency.Value.FieldOpsConfig != null) {
                        this.CreateGlobalConfigListByAgency(codeSuffix, agency.Value.FieldOpsConfig);
                    }
                }
                returnValue = true;
            } catch (Exception ex) {
                AddToLog("CreateGlobalConfigList", ex.ToString(), TraceLevel.Error);
            }
            return returnValue;
        }

        /// <summary>
        /// Maps the agency's FieldOpsConfig into a GlobalConfigurationV1 through
        /// ZalveroMapper.MapGlobalConfig. It then sets the closed statuses, owner, ExternalId and
        /// statusing before storing the record in _zalveroGlobalConfigList.
        /// </summary>
        private Boolean CreateGlobalConfigListByAgency(string externalAgencyID, Common.Objects.FieldOpsConfigString fieldOpsConfigString) {
            Boolean returnValue = false;
            try {
                if (_zalveroGlobalConfigList == null) {
                    _zalveroGlobalConfigList = new ConcurrentDictionary<string, global::Melvato.Connector.DTO.Models.GlobalConfigurationV1>();
                }

                var returnGlobalConfig = ZalveroMapper.MapGlobalConfig(fieldOpsConfigString);
                // The closed status list is the bare "CC" for every agency, without the agency
                // suffix that the status codes carry.
                returnGlobalConfig.IncidentClosedStatusExternalIds = new string[] {
                    "CC"
                };
                // For the default agency's empty ID, the owner is left as the mapper set it rather
                // than overwritten.
                if (!string.IsNullOrEmpty(externalAgencyID)) {
                    returnGlobalConfig.OwnerAgencyExternalId = externalAgencyID;
                }
                // The ID is appended with no dash, giving "gc-ABC" for agency ABC and "gc-" for
                // the default agency.
                returnGlobalConfig.ExternalId = "gc-" + externalAgencyID;
                // Every agency gets one command flow with ID "0", which is also named as the
                // default. Its command IDs, transition IDs and status-to-command map come from the
                // class-wide _commandsList, _transitionsList and _statusToDefaultCommandMapping,
                // not from per-agency data.
                returnGlobalConfig.Statusing = new global::Melvato.Connector.DTO.Models.StatusingConfigurationV1 {
                    DefaultCommandFlowExternalId = "0",
                    CommandFlows = new global::Melvato.Connector.DTO.Models.CommandFlowV1[] {
                        new global::Melvato.Connector.DTO.Models.CommandFlowV1 {
                            ExternalId = "0",
                            CommandExternalIds = _commandsList.Keys.AsEnumerable(),
                            TransitionExternalIds = _transitionsList.Keys.AsEnumerable(),
                            StatusExternalIdToDefaultCommandExternalId = _statusToDefaultCommandMapping,
                        }
                    },
                };
                // When the ExternalId is already present, the first configuration stays and this
                // one is dropped.
                _zalveroGlobalConfigList.TryAdd(returnGlobalConfig.ExternalId, returnGlobalConfig);
                returnGlobalConfig = null;

                returnValue = true;
            } catch (Exception ex) {
                AddToLog("CreateGlobalConfigListByAgency", ex.ToString(), TraceLevel.Error);
            }
            return returnValue;
        }

        /// <summary>
        /// Calls CreateCommandsByAgency for every agency in _zalveroAgencyList, again passing an
        /// empty ID for the default agency. There is no try/catch here, so an exception from
        /// CreateCommandsByAgency reaches the caller.
        /// </summary>
        private Boolean CreateCommands() {
            Boolean returnValue = false;

            var codeSuffix = string.Empty;

            foreach (var agency in _zalveroAgencyList) {
                if (agency.Key == this._defaultAgencyID) {
                    codeSuffix = string.Empty;
                } else {
                    codeSuffix = agency.Key;
                }

                // Every agency is passed on with its FieldOpsConfig and ConThemeCtrl as stored,
                // whether or not they are set, and the result of the call is ignored.
                this.CreateCommandsByAgency(codeSuffix, agency.Value.FieldOpsConfig, agency.Value.ConThemeCtrl);
                // The result becomes true once any agency has been handled, so an empty agency
                // list returns false.
                returnValue = true;
            }

            return returnValue;
        }
        #endregion
    }
}
