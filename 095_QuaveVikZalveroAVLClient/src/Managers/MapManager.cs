/*
 * Drives the map window for one unit: it opens a MapToGoogle instance and redraws it from events
 * on the shared event board. EventBoard_EventPosted routes the unit's own position, other units'
 * positions, its status, new call details and call deletions to update methods that do nothing
 * while no map is open. The unit's status code is kept as an icon colour in _currVehStatus and
 * used for both its own marker and other units' markers. When the map asks for unit updates, a
 * request is posted to the board; ClientSocketManager sends it and later posts the parsed reply as
 * an OtherUnitLocationUpdateEventArgs that comes back here. OpenMobileMap needs a non-null icon
 * and unit ID, and SetUpEventBoard must have run before the map asks for updates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using System.Timers;
using System.Windows.Forms;

using QuaveVik.Zalvero.AVL.Client;
using QuaveVik.Zalvero.AVL.Client.BoardEvents;
using QuaveVik.Zalvero.AVL.Tools.DBHelper;
using QuaveVik.Zalvero.AVL.Tools.DTO;
using QuaveVik.Zalvero.AVL.Tools.MapIt;
using QuaveVik.Zalvero.EventTools.EventBoard;

namespace QuaveVik.Zalvero.AVL.Client.Managers
{
    public class MapManager : IEventBoardSubscriber
    {
        private string _unitID;
        private Icon _mapIcon;
        /// <summary>
        /// IDs from the latest other-units batch, rebuilt on each update and handed to the map.
        /// </summary>
        private List<string> _lAllUnits = new List<string>();

        /// <summary>
        /// Whether the vehicle toolbar buttons have been enabled since the map was last opened or
        /// restored.
        /// </summary>
        private bool _buttonsEnabled;
        private MapToGoogle _oMapToGoogle;

        /// <summary>
        /// An icon colour from translateStatusCodeGoogle, not the raw status code; empty until a
        /// status arrives.
        /// </summary>
        private string _currVehStatus = "";
        private EventBoard _eventBoard;

        private delegate void closeDownMobileMapCallback();
        private delegate void setMapVisibilityCallback(bool setToForeground);
        private delegate void updateCurrentVehicleLocationCallback(AVLData avlData);
        private delegate void updateCurrentCallStatusCallBack(string callNumber, string statusDescription);
        private delegate void updateCurrentVehicleStatusCallback(string statusDescription);
        private delegate void updateMapPositionCallback(int top, int left, int height, int width, bool isMinimized);
        private delegate void updateOtherVehiclesLocationsCallback(AVLData[] avlDataArray);
        private delegate void addUpdatePendingCallInfoCallback(string callNumber, string callReasonDesc, string latitude, string longitude, string address, string callStatus, string callPriority, string callCity, string callState);

        public MapManager()
        {

        }

        public void OpenMobileMap(string forUnitID, Icon mapIcon)
        {
            // A null icon returns before anything is stored; a null unit ID returns after storing
            // the icon but without opening the map.
            if (mapIcon == null)
            {
                return;
            }
            _mapIcon = mapIcon;

            if (forUnitID == null)
            {
                return;
            }
            _unitID = forUnitID;
            this.OpenMapForm();
        }
        public void CloseMobileMap()
        {
            closeDownMobileMap();
        }

        private void closeDownMobileMap()
        {
            // Clearing the reference makes the next OpenMapForm build a fresh map.
            if (_oMapToGoogle != null)
            {
                _oMapToGoogle.ShutDownMapToGoogle();
                _oMapToGoogle = null;
            }

        }

        public void SetUpEventBoard(EventBoard refEventBoard)
        {
            _eventBoard = refEventBoard;
            _eventBoard.AddSubscriber(this);
        }
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Event types not listed here are ignored.
            if (e is UnitLocationUpdateEventArgs)
            {
                onUnitLocationUpdated(sender, (UnitLocationUpdateEventArgs)e);
            }
            else if (e is OtherUnitLocationUpdateEventArgs)
            {
                onOtherUnitLocationUpdated(sender, (OtherUnitLocationUpdateEventArgs)e);
            }
            else if (e is CallStatusUpdateEventArgs)
            {
                onCallStatusUpdated(sender, (CallStatusUpdateEventArgs)e);
            }
            else if (e is NewCallDisplayEventArgs)
            {
                onNewCallDisplay(sender, (NewCallDisplayEventArgs)e);
            }
            else if (e is UnitStatusUpdateEventArgs)
            {
                onUnitStatusUpdate(sender, (UnitStatusUpdateEventArgs)e);
            }
        }
        private void onUnitLocationUpdated(object sender, UnitLocationUpdateEventArgs e)
        {
            updateCurrentVehicleLocation(e.AVLPosition);
        }
        private void onOtherUnitLocationUpdated(object sender, OtherUnitLocationUpdateEventArgs e)
        {
            updateOtherVehiclesLocations(e.AVLPositions);
        }
        private void onCallStatusUpdated(object sender, CallStatusUpdateEventArgs e)
        {
            updateCurrentCallStatus(e.CallNumber, e.Status);
        }
        private void onMapToForeground(object sender, MapToForeGroundEventArgs e)
        {
            setMapVisibility(e.ShowInForeground);
        }
        private void onNewCallDisplay(object sender, NewCallDisplayEventArgs e)
        {
            addUpdatePendingCallInfo(e.CallNumber, e.CallReasonDesc, e.Latitude, e.Longitude, e.Address, e.CallStatus, e.CallPriority, e.CallCity, e.CallState);
        }
        private void onUnitStatusUpdate(object sender, UnitStatusUpdateEventArgs e)
        {
            updateCurrentVehicleStatus(e.Status);
        }

        private void OpenMapForm()
        {

            // The first open creates, wires and initializes the map, centred on the configured
            // city and state; later opens only restore and show the existing window.
            if (_oMapToGoogle == null)
            {
                _oMapToGoogle = new MapToGoogle();
                _oMapToGoogle.MapViewOnly = true;
                _oMapToGoogle.CmnPath = Program.cmnExePath;
                _oMapToGoogle.MapFormClosed += new MapClosingEventHandler(_oMapToGoogle_MapFormClosed);
                _oMapToGoogle.RequestUnitUpdate += new MapRequestUnitUpdateEventHandler(_oMapToGoogle_RequestUnitUpdate);
                _oMapToGoogle.InitGoogleMap(Program.mapCity, Program.mapState, Program.mapSolutionsTitle);
                _oMapToGoogle.GoogleMapSetCenter("", "", Program.mapCity, Program.mapState, "");
            }
            else
            {
                _oMapToGoogle.SetMapWindowState(FormWindowState.Normal);
                _oMapToGoogle.SetMapVisibility(true);
            }
            // Reset so the next own-position update enables the vehicle toolbar buttons again.
            _buttonsEnabled = false;
        }

        private void _oMapToGoogle_RequestUnitUpdate(object sender)
        {
            // The request carries only this unit's ID; ClientSocketManager sends it over the
            // socket if connected.
            AVLUnitRequest avlRequest = new AVLUnitRequest();
            avlRequest.unitID = _unitID;
            _eventBoard.PostEvent(this, new OtherUnitLocationRequestEventArgs(avlRequest));
        }

        private void _oMapToGoogle_MapFormClosed(object sender)
        {
            // Unhooking and clearing here means a closed window is rebuilt, not reshown, on the
            // next open.
            if (_oMapToGoogle != null)
            {
                _oMapToGoogle.MapFormClosed -= new MapClosingEventHandler(_oMapToGoogle_MapFormClosed);
                _oMapToGoogle.RequestUnitUpdate -= new MapRequestUnitUpdateEventHandler(_oMapToGoogle_RequestUnitUpdate);
                _oMapToGoogle = null;
            }
        }


        private void updateOtherVehiclesLocations(AVLData[] vehicleAVLDataArray)
        {
            if (_oMapToGoogle != null)
            {
                // A new list per batch, so the map's unit list holds only the units in this
                // update.
                _lAllUnits = new List<string>();
                foreach (AVLData vehicleAVL in vehicleAVLDataArray)
                {
                    // CurrVeh is cleared before each marker, and the icon is "Police" in this
                    // unit's own status colour; the own-position marker instead uses CurrVeh true,
                    // "Me" and an empty string where this passes "All Units".
                    _oMapToGoogle.CurrVeh = false;
                    _oMapToGoogle.AddItemToGoogleEarth(vehicleAVL.decimalLatitude.ToString(), vehicleAVL.decimalLongitude.ToString(), vehicleAVL.unitID, "",  _oMapToGoogle.GetIconPathGoogle("Police", _currVehStatus), "Unit Status Update", "Unit", "All Units", "AVL Unit", vehicleAVL.unitID, "", "");
                    _lAllUnits.Add(vehicleAVL.unitID);
                }
                _oMapToGoogle.listOfAllUnits = _lAllUnits;
            }
        }

        private void updateCurrentVehicleLocation(AVLData vehicleAVL)
        {
            if (_oMapToGoogle != null)
            {
                _oMapToGoogle.CurrVeh = true;
                // With no status received yet, the own marker is drawn white.
                if (_currVehStatus == string.Empty)
                {
                    _currVehStatus = "White";
                }
                _oMapToGoogle.AddItemToGoogleEarth(vehicleAVL.decimalLatitude.ToString(), vehicleAVL.decimalLongitude.ToString(), vehicleAVL.unitID, "",  _oMapToGoogle.GetIconPathGoogle("Me", _currVehStatus)  , "Unit Status Update", "Unit", "", "AVL Unit", vehicleAVL.unitID, "", "");
                // Buttons are enabled on the first own position after each open, not on every
                // update.
                if (!_buttonsEnabled)
                {
                    _oMapToGoogle.EnableVehToolBarButtons(true);
                    _buttonsEnabled = true;
                }
            }
        }

        private void updateCurrentCallStatus(string callNumber, string statusDescription)
        {
            if (_oMapToGoogle != null)
            {
                // Only "DELETE" changes the map; other statuses are ignored. An empty call number
                // falls back to the map's CurrentCall.
                if (statusDescription == "DELETE")
                {
                    if (string.IsNullOrEmpty(callNumber))
                    {
                        callNumber = _oMapToGoogle.CurrentCall;
                    }
                    _oMapToGoogle.DeleteItemFromGoogleEarth(callNumber);
                }
            }
        }

        private void updateCurrentVehicleStatus(string statusDescription)
        {
            if (_oMapToGoogle != null)
            {
                // Statuses arriving while the map is closed are ignored, so the colour stays as it
                // was.
                _currVehStatus = translateStatusCodeGoogle(statusDescription);
            }
        }
        /// <summary>
        /// Maps two-letter status codes to icon colour names; a few codes map to other words, e.g.
        /// "OS" to "Out of Service", and any unlisted code gives "White".
        /// </summary>
        private string translateStatusCodeGoogle(string unitStatusCode)
        {
            switch (unitStatusCode)
            {
                case "AV":
                    return "Green";
                case "DI":
                    return "Yellow";
                case "EN":
                    return "Red";
                case "AR":
                    return "Red";
                case "CL":
                    return "White";
                case "AH":
                    return "White";
                case "CH":
                    return "White";
                case "IQ":
                    return "White";
                case "UA":
                    return "Blue";
                case "SH":
                    return "Red";
                case "PA":
                    return "Red";
                case "AL":
                    return "Orange";
                case "IS":
                    return "Green";
                case "OS":
                    return "Out of Service";
                case "OR":
                    return "Other";
                case "AD":
                    return "Blue";
                case "SP":
                    return "Special";
                case "TE":
                    return "Temp";

                default:
                    return "White";
            }
        }

        /// <summary>
        /// Maps the same two-letter codes to readable names, with "Unknown" for any other code.
        /// </summary>
        private string translateStatusCode(string unitStatusCode)
        {
            switch (unitStatusCode)
            {
                case "AV":
                    return "Available";
                case "DI":
                    return "Dispatched";
                case "EN":
                    return "EnRoute";
                case "AR":
                    return "Arrived";
                case "CL":
                    return "Cleared";
                case "AH":
                    return "At Hospital";
                case "CH":
                    return "Clear Hospital";
                case "IQ":
                    return "In Quarters";
                case "UA":
                    return "Unavailable";
                case "SH":
                    return "State Hit";
                case "PA":
                    return "Panic Alarm";
                case "AL":
                    return "Alarm";
                case "IS":
                    return "In Service";
                case "OS":
                    return "Out of Service";
                case "OR":
                    return "Other";
                case "AD":
                    return "Admin";
                case "SP":
                    return "Special";
                case "TE":
                    return "Temp";
                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// The status letter picks the icon folder (P, D, V, otherwise "Magenda") and priority "1"
        /// to "3" picks CallP1 to CallP3; any other priority leaves the base name empty. E.g. ("2",
        /// "D") asks for CallP2 in Dispatched.
        /// </summary>
        private string GetIconPath(string priority, string statusCode)
        {
            string sThisIconGroupFolder = string.Empty;
            string sThisIconBaseName = string.Empty;
            switch (statusCode)
            {
                case "P":
                    sThisIconGroupFolder = "Pending";
                    break;
                case "D":
                    sThisIconGroupFolder = "Dispatched";
                    break;
                case "V":
                    sThisIconGroupFolder = "Previous";
                    break;
                default:
                    sThisIconGroupFolder = "Magenda";
                    break;
            }
            switch (priority)
            {
                case "1":
                    sThisIconBaseName = "CallP1";
                    break;
                case "2":
                    sThisIconBaseName = "CallP2";
                    break;
                case "3":
                    sThisIconBaseName = "CallP3";
                    break;
            }
            return _oMapToGoogle.GetIconPathGoogle(sThisIconBaseName, sThisIconGroupFolder);
        }

        private void addUpdatePendingCallInfo(string callNumber, string callReasonDesc, string latitude, string longitude, string address, string callStatus, string callPriority, string callCity, string callState)
        {
            string sketchy = string.Empty;
            if (_oMapToGoogle != null)
            {
                // Blank coordinates are geocoded from address, city and state; the returned pair
                // is split back into latitude and longitude, and sketchy is only the out value the
                // call requires.
                if (string.IsNullOrEmpty(latitude.Trim()) || string.IsNullOrEmpty(longitude.Trim()))
                {
                    string sLatLong = _oMapToGoogle.GetLatLongFromGoogle("", "", address, "", "", callCity, callState, "", "", ref sketchy);
                    if (!string.IsNullOrEmpty(sLatLong))
                    {
                        _oMapToGoogle.BreakUpLatAndLong(sLatLong, ref latitude, ref longitude);
                    }
                }
                // If geocoding found nothing, the call is not drawn. Drawn calls here use a red
                // circle keyed by call number, whatever their status or priority.
                if (!string.IsNullOrEmpty(latitude.Trim()) && !string.IsNullOrEmpty(longitude.Trim()))
                {
                    string callPath = _oMapToGoogle.GetIconPathGoogle("Red", "Circle");
                    _oMapToGoogle.AddItemToGoogleEarth(latitude, longitude, callNumber, address, callPath, callReasonDesc, "CALL", "", "OpenCall", callNumber, "", callNumber);
                }
            }

        }
        private void setMapVisibility(bool showInForeground)
        {
            // With no map open, a visibility request opens one, whatever value was asked for.
            if (_oMapToGoogle != null)
            {
                _oMapToGoogle.SetMapVisibility(showInForeground);
            }
            else
            {
                OpenMapForm();
            }
        }
    }
}
