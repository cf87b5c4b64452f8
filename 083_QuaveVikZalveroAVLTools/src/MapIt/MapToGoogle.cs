/*
 * Drives a map page hosted in a WinForms WebBrowser: each map action calls a script function on
 * the page through Document.InvokeScript, and results come back through hidden input elements that
 * the code polls while pumping messages with Application.DoEvents. Either InitGoogleMap creates
 * its own frmGoogle form and routes that form's button events to the private handlers near the
 * end, or a caller hands in a browser through GoogleBrowser first, and then no form exists.
 * InitGoogleMap has to run before anything else that touches the page. It loads the page, waits
 * for the page's ready signal, geocodes the town and centers on it. AddItemToGoogleEarth records
 * the latest vehicle and call coordinates as strings, and the zoom and route methods read them
 * back later. The public events report form closing, picked positions, report requests and unit
 * refresh requests to the host, and ShutDownMapToGoogle releases the form, the timer and the
 * browser reference.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;

namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    /// <summary>
    /// One instance holds one map session: set GoogleBrowser, CmnPath and the flags first, then
    /// call InitGoogleMap, then the drawing methods, and finish with ShutDownMapToGoogle.
    /// </summary>
    public class MapToGoogle
    {
        /// <summary>
        /// Raised by the MapClosing handler when the own form reports closing, with this object as
        /// sender rather than the form.
        /// </summary>
        public event MapClosingEventHandler MapFormClosed;
        protected void OnMapFormClosed(object sender)
        {
            // With no subscribers the delegate is null, so the check skips raising instead of
            // throwing.
            if (MapFormClosed != null)
            {
                MapFormClosed(sender);
            }
        }

        /// <summary>
        /// Carries the latitude and longitude shown on the own form's labels when the form asks for
        /// the position, which lets the host take over a point picked on the map.
        /// </summary>
        public event MapReturnPositionEventHandler ReturnPosition;
        protected void OnReturnPosition(object sender, MapItLocation oLocation)
        {
            // The args object is built only when someone listens, so nothing is allocated
            // otherwise.
            if (ReturnPosition != null)
            {
                MapReturnPositionEventArgs args = new MapReturnPositionEventArgs();
                args.Location = oLocation;
                ReturnPosition(sender, args);
            }
        }

        /// <summary>
        /// Carries a hyperlink value and its type from the map to the host; ShowReportFromGoogle
        /// supplies a case number and case type for them.
        /// </summary>
        public event MapShowReportEventHandler ShowReport;
        protected void OnShowReport(object sender, string hyperLink, string hyperLinkType)
        {
            if (ShowReport != null)
            {
                MapShowReportEventArgs args = new MapShowReportEventArgs();
                args.HyperLink = hyperLink;
                args.HyperLinkType = hyperLinkType;
                ShowReport(sender, args);
            }
        }

        /// <summary>
        /// Raised by ViewAllGoogle so the host can rebuild its unit list; the map itself does not
        /// change here.
        /// </summary>
        public event MapRequestUnitUpdateEventHandler RequestUnitUpdate;
        protected void OnRequestUnitUpdate(object sender)
        {
            if (RequestUnitUpdate != null)
            {
                RequestUnitUpdate(sender);
            }
        }

        /// <summary>
        /// Form created by InitGoogleMap; it stays null when an external browser is used and
        /// becomes null again after shutdown, which is why most form-touching methods check for
        /// null first.
        /// </summary>
        private frmGoogle mfrmGoogle ;
        /// <summary>
        /// Browser that every script call goes through: either the own form's WebBGoogle, assigned
        /// in InitGoogleMap, or the one passed to GoogleBrowser.
        /// </summary>
        private WebBrowser mWBGoogle;
        
        private string mOfficerID = string.Empty;
        /// <summary>
        /// Prefix that InitGoogleMap puts in front of the relative page path without adding a
        /// separator, so it needs its own trailing backslash: "C:\App\" gives
        /// "C:\App\DOTNET\MapRsc\index.htm".
        /// </summary>
        private string mCmnPath = string.Empty;

        /// <summary>
        /// Read only in InitGoogleMap, where true hides the map-type button on the own form, so it
        /// must be set before that call.
        /// </summary>
        private bool mMapViewOnly;
        /// <summary>
        /// When true, AddItemToGoogleEarth treats items of type "Unit" as the current vehicle and
        /// stores their position.
        /// </summary>
        private bool mCurrVeh;
        /// <summary>
        /// Set only by the GoogleBrowser setter; when true, InitGoogleMap creates no form and the
        /// form-touching paths that check it are skipped.
        /// </summary>
        private bool bUseExternalBrowser;
        /// <summary>
        /// When true, each item creation recenters the map through ZoomCenterGoogle, which is how
        /// tracking follows the vehicle.
        /// </summary>
        private bool bTrackingOn;

        /// <summary>
        /// Position and ID of the current vehicle, kept as the strings the page returned; they stay
        /// empty until a "Unit" item is added while CurrVeh is true.
        /// </summary>
        private string sCurrentVehLat = "";
        private string sCurrentVehLon = "";
        private string sCurrentVehID  = "";

        /// <summary>
        /// Position and ID of the latest item of type "CALL"; ZoomMeAndCallGoogle needs these
        /// together with the vehicle position.
        /// </summary>
        private string sCurrentCallLat = "";
        private string sCurrentCallLon = "";
        private string sCurrentCallID  = "";

        /// <summary>
        /// Town given to InitGoogleMap and its geocoded coordinates; ZoomExtentGoogle zooms back to
        /// this town and ZoomCenterGoogle falls back to it.
        /// </summary>
        private string sCurrentCity    = "";
        private string sCurrentCityLat = "";
        private string sCurrentCityLon = "";

        /// <summary>
        /// Unit IDs whose pins RemoveOtherVehiclesLocations deletes; the host replaces the whole
        /// list through listOfAllUnits.
        /// </summary>
        private List<string> mListOfAllUnits = new List<string>();

        /// <summary>
        /// One-shot timer of 60000 ms (one minute): InitGoogleMap starts it, and its handler
        /// switches itself off on the first tick and hides the loading frame if the page has not
        /// done so.
        /// </summary>
        private System.Timers.Timer _browserTimer = new System.Timers.Timer(60000);

        /// <summary>
        /// Only attaches the tick handler; the timer does not run until InitGoogleMap enables it.
        /// </summary>
        public MapToGoogle()
        {
            this._browserTimer.Elapsed += new ElapsedEventHandler(OnBrowserTimerTick);
        }

        #region Properties

        /// <summary>
        /// Takes effect only if set before InitGoogleMap.
        /// </summary>
        public bool MapViewOnly
        {
            set { mMapViewOnly = value; }
            get { return mMapViewOnly; }
        }

        /// <summary>
        /// The setter stores the caller's list reference, so later changes the caller makes to that
        /// list are seen by RemoveOtherVehiclesLocations.
        /// </summary>
        public List<string> listOfAllUnits
        {
            set { mListOfAllUnits = value; }
            get { return mListOfAllUnits; }
        }

        /// <summary>
        /// Checked on every AddItemToGoogleEarth call, so switching it changes which later "Unit"
        /// items become the current vehicle.
        /// </summary>
        public bool CurrVeh
        {
            set { mCurrVeh = value; }
            get { return mCurrVeh; }
        }

        /// <summary>
        /// Setting this replaces only the call ID; the stored call coordinates stay as they were
        /// until the next "CALL" item is added.
        /// </summary>
        public string CurrentCall
        {
            set { sCurrentCallID = value; }
            get { return sCurrentCallID; }
        }

        public string CmnPath
        {
            set { mCmnPath = value; }
            get { return mCmnPath; }
        }

        /// <summary>
        /// Assigning a browser also turns on external-browser mode for good, since nothing in this
        /// class sets that flag back to false; do it before InitGoogleMap.
        /// </summary>
        public WebBrowser GoogleBrowser
        {
            set 
            {
                mWBGoogle = value; 
                bUseExternalBrowser = true;
            }
            get { return mWBGoogle; }
        }

        #endregion

        /// <summary>
        /// "Earth" switches the page to the enlarged earth view; any other value, including null,
        /// switches it to the enlarged map view.
        /// </summary>
        public void SetGoogleView(string sGoogleView)
        {

            if (sGoogleView == "Earth")
            {
                sGoogleView = "Maps";
                EnlargeEarthInGoogle();
            }
            else
            {
                sGoogleView = "Earth";
                EnlargeMapInGoogle();
            }
        }

        /// <summary>
        /// Asks the page to remove every pin; the stored vehicle and call coordinates are not
        /// cleared.
        /// </summary>
        public void ClearAllFromGoogle()
        {
            mWBGoogle.Document.InvokeScript("removeAllFromVB");
        }

        /// <summary>
        /// Sends the town name stored by InitGoogleMap, so before that call the script receives an
        /// empty string.
        /// </summary>
        public void ZoomExtentGoogle()
        {
            object[] objArrayParams = new object[1];
            objArrayParams[0] = sCurrentCity;
            mWBGoogle.Document.InvokeScript("ZoomInToTown", objArrayParams);
        }

        public void ZoomIntoGoogle()
        {
            mWBGoogle.Document.InvokeScript("ZoomInFromVB");
        }

        public void ZoomOutOfGoogle()
        {
            mWBGoogle.Document.InvokeScript("ZoomOutFromVB");
        }

        /// <summary>
        /// Centers on the vehicle when its latitude is known, otherwise on the town; for example,
        /// with no "Unit" item added yet while CurrVeh was true, it centers on the coordinates
        /// geocoded in InitGoogleMap.
        /// </summary>
        public void ZoomCenterGoogle()
        {
            object[] objArrayParams = new object[2];
            // Only the latitude is tested, because both vehicle values are always written together
            // in AddItemToGoogleEarth.
            if (sCurrentVehLat != string.Empty)
            {
                objArrayParams[0] = sCurrentVehLat;
                objArrayParams[1] = sCurrentVehLon;
            }
            else
            {
                objArrayParams[0] = sCurrentCityLat;
                objArrayParams[1] = sCurrentCityLon;
            }
            mWBGoogle.Document.InvokeScript("ZoomCenterFromVB", objArrayParams);
        }

        public void RemoveOtherVehiclesLocations()
        {
            // Every time we refresh the vehicle list in MapIt - we create an array
            // of the vehicle IDs and send it into this object. At that time,
            // we can call this routine it loop thru each one and take it off the
            // google map

            for (int i = 0; i < listOfAllUnits.Count ; i++)
            {
                // Empty or null IDs are skipped inside DeleteItemFromGoogleEarth; the list itself
                // is left unchanged.
                DeleteItemFromGoogleEarth(listOfAllUnits[i]);
            }
            
        }

        public void ZoomMeAndCallGoogle()
        {
            // Okay, here we find the vehicle and the call and then zoom to both of them
            // If either one isn't there - an error gets returned into the browser.
            string sDuration = "";

            // Both ends of the route must be known; if either latitude is empty, the user sees the
            // coordinate pairs and the method returns before any script call.
            if (sCurrentVehLat == string.Empty || sCurrentCallLat == string.Empty)
            {
                MessageBox.Show("Can not map a route between (" + sCurrentVehLat + ", " + sCurrentVehLon + ") AND (" + sCurrentCallLat  + ", " + sCurrentCallLon + ")"+ "\nPlease make sure this unit is assigned to a call in Dispatch");
                return;
            }

            // The script takes both ends as "(lat, lon)" strings, for example "(41.5, -72.7)",
            // followed by a label and a travel mode.
            object[] objArrayParams = new object[4];
            objArrayParams[0] = "(" + sCurrentVehLat + ", " + sCurrentVehLon + ")";
            objArrayParams[1] = "(" + sCurrentCallLat + ", " + sCurrentCallLon + ")";
            objArrayParams[2] = "Me and My Call";
            objArrayParams[3] = "Drive";

            // Clearing the hidden duration field first makes the wait loop below see only the
            // value written for this request, not an old one.
            mWBGoogle.Document.GetElementById("tripDuration").SetAttribute("value", string.Empty);
            mWBGoogle.Document.InvokeScript("highLightStreet", objArrayParams);

            // DoEvents keeps the page script and the UI running while the caller waits, and the
            // loop ends only once the script writes a non-empty duration.
            while (sDuration == string.Empty)
            {
                System.Windows.Forms.Application.DoEvents();
                sDuration = mWBGoogle.Document.GetElementById("tripDuration").GetAttribute("value");
            }
            // The trip duration from the page is shown in the form's error label.
            mfrmGoogle.labelError.Text = mWBGoogle.Document.GetElementById("tripDuration").GetAttribute("value");
        }

        /// <summary>
        /// Zooms around the stored vehicle position and ID; the distance goes to the script as a
        /// number, for example 0.5 or 10.
        /// </summary>
        public void ZoomXMilesGoogle(double numOfMiles)
        {
            object[] objArrayParams = new object[4];
            objArrayParams[0] = sCurrentVehLat;
            objArrayParams[1] = sCurrentVehLon;
            objArrayParams[2] = sCurrentVehID;
            objArrayParams[3] = numOfMiles;
            mWBGoogle.Document.InvokeScript("ZoomXMilesFromVB", objArrayParams);
        }

        /// <summary>
        /// Only stores the flag; KickOffCreateItemScript reads it each time an item is drawn.
        /// </summary>
        public void ZoomTrackingGoogle(bool bTrack)
        {
            bTrackingOn = bTrack;
        }

        /// <summary>
        /// Does not touch the map; the host is expected to answer the event by sending fresh unit
        /// positions.
        /// </summary>
        public void ViewAllGoogle(object sender)
        {
            // Fire an event that will call back into Mapit to refresh the unit list
            OnRequestUnitUpdate(sender);
        }

        public void PrintGoogleMap()
        {
            mWBGoogle.Print();
        }

        /// <summary>
        /// ItemNum has to match the ID that was passed as CallNum when the item was created, since
        /// the script looks the item up by it.
        /// </summary>
        public void ZoomToPoint(string ItemNum)
        {
            object[] objArrayParams = new object[1];
            objArrayParams[0] = ItemNum;
            mWBGoogle.Document.InvokeScript("flyToCall", objArrayParams);

            // On the own form, the loading frame is hidden once the map has been moved to a point.
            if (!bUseExternalBrowser && mfrmGoogle.fraLoad.Visible)
            {
                mfrmGoogle.fraLoad.Visible = false;
            }
        }

        /// <summary>
        /// Fills the own form's address boxes; with an external browser there is no form and
        /// nothing happens.
        /// </summary>
        public void SetAddress(string Street, string City, string State)
        {
            if (mfrmGoogle != null)
            {
                mfrmGoogle.textboxAddress.Text = Street;
                mfrmGoogle.textboxCity.Text = City;
                mfrmGoogle.textboxState.Text = State;
            }
        }

        /// <summary>
        /// When called from another thread, the call is queued to the browser's thread with
        /// BeginInvoke and returns at once; the queued call enters this method again on the UI
        /// thread and takes the else branch.
        /// </summary>
        public void EnableVehToolBarButtons(bool Enable)
        {
            // Remember - these event handlers are across a different thread than the rest of this
            // stuff. So, we have to invoke off of Google in order for this to work
            if (mWBGoogle.InvokeRequired)
            {
                mWBGoogle.BeginInvoke(new EnableButtonsCallBack(EnableVehToolBarButtons), new object[] { Enable });
            }
            else
            {
                // The six vehicle-related buttons all depend on a known vehicle position, so they
                // are switched together.
                if (mfrmGoogle != null)
                {
                    mfrmGoogle.buttonHalfMile.Enabled = Enable;
                    mfrmGoogle.buttonOneMile.Enabled = Enable;
                    mfrmGoogle.buttonFiveMiles.Enabled = Enable;
                    mfrmGoogle.buttonTenMiles.Enabled = Enable;
                    mfrmGoogle.buttonTracking.Enabled = Enable;
                    mfrmGoogle.buttonMeAndCall.Enabled = Enable;
                }
            }
        }

        /// <summary>
        /// Shows the message in the own form's error label; does nothing with an external browser.
        /// </summary>
        public void DisplayError(string ErrorMsg)
        {
            if (mfrmGoogle != null)
            {
                mfrmGoogle.labelError.Text = ErrorMsg;
            }
        }

        /// <summary>
        /// Delegate shapes used to re-post the two methods onto the browser's thread with
        /// BeginInvoke.
        /// </summary>
        private delegate void EnableButtonsCallBack(bool Enable);
        private delegate void SetBrowserCallback(Form fGoogle, object[] arr);

        /// <summary>
        /// Escapes the text fields, builds the ten arguments in the order the page's create
        /// function expects, draws the item, then records CALL and Unit positions for the zoom
        /// methods; it returns true on every path.
        /// </summary>
        public bool AddItemToGoogleEarth(
            string Lat,
            string Longt,
            string CallNum,
            string Address,
            string IconPath,
            string ItemReason,
            string ItemType,
            string LayerName,
            string LinkType,
            string LinkName,
            string LocationName,
            string LinkDesc
            )
        {
            string sCallNum = CallNum;
            string sIconPath = IconPath;

            // Adding Link Description to link string.
            string sLink;
            // The raw address is kept for the window title before the escaped copy replaces the
            // parameter.
            string sAddress = Address;
            Address = MakeAddressHTMLFriendly(Address);
            LocationName = MakeAddressHTMLFriendly(LocationName);

            // A blank description falls back to the link type, so the link string always has three
            // parts.
            if (string.IsNullOrEmpty(LinkDesc.Trim()))
            {
                LinkDesc = LinkType;
            }

            // For example, LinkDesc "" with LinkType "RPT" and LinkName "55" gives "RPT|RPT|55".
            sLink = LinkDesc + "|" + LinkType + "|" + LinkName;

            // Create all the values for the creation
            object[] objArrayAddItem = {  Lat, 
                                   Longt, 
                                   sCallNum, 
                                   Address, 
                                   sIconPath, 
                                   ItemReason, 
                                   ItemType, 
                                   LayerName.Replace("'", ""),
                                   sLink,
                                   LocationName
                               };
            // The array goes to KickOffCreateItemScript, which may queue it for later; the queued
            // call keeps its own reference to the array, so clearing the local variable afterwards
            // does not affect it.
            KickOffCreateItemScript(mfrmGoogle, objArrayAddItem);
            objArrayAddItem = null;

            // Save the local variables of last call made
            if (ItemType == "CALL")
            {
                // The comparisons are case-sensitive: only exactly "CALL" updates the call and
                // only exactly "Unit" updates the vehicle.
                sCurrentCallLat = Lat;
                sCurrentCallLon = Longt;
                sCurrentCallID = sCallNum;
            }
            else if (ItemType == "Unit" && CurrVeh)
            {
                // A "Unit" item while CurrVeh is false is drawn but not recorded, so only the
                // current vehicle drives centering and routing.
                sCurrentVehLat = Lat;
                sCurrentVehLon = Longt;
                sCurrentVehID = sCallNum;
            }

            // Update fields
            refreshTextBoxesInfo(sAddress, Lat, Longt);
            // The window title and labels are updated before returning; refreshTextBoxesInfo does
            // so only when already on the UI thread.
            return true;
        }

        /// <summary>
        /// Runs the create script on the browser's thread, re-posting itself with BeginInvoke when
        /// called from elsewhere, and then recenters if tracking is on.
        /// </summary>
        private void KickOffCreateItemScript(Form bGoogle, object[] objArrayAddItem )
        {

            if (mWBGoogle.InvokeRequired)
            {
                mWBGoogle.BeginInvoke(new SetBrowserCallback(KickOffCreateItemScript), new object[] { bGoogle, objArrayAddItem });
            }
            else
            {
                mWBGoogle.Document.InvokeScript("createItemFromVB", objArrayAddItem);
                // Recentering follows every created item, not only vehicles, and uses whatever
                // vehicle or town position is stored at that moment.
                if (bTrackingOn)
                {
                    ZoomCenterGoogle();
                }
            }
        }

        /// <summary>
        /// Mirrors the last drawn item in the own form's title and labels; ReturnPos later reads
        /// those labels back.
        /// </summary>
        private void refreshTextBoxesInfo(string sAddress, string sLat, string sLong)
        {
            if (mfrmGoogle != null)
            {
                // Off the UI thread the update is skipped entirely rather than marshalled, so the
                // labels keep the previous item's values.
                if (mWBGoogle.InvokeRequired)
                {
                    return;
                }
                else
                {
                    // The title uses the unescaped address kept by AddItemToGoogleEarth.
                    mfrmGoogle.Text = "Google Map - " + sAddress;
                    mfrmGoogle.labelError.Text = string.Empty;
                    mfrmGoogle.labelLatitude.Text = sLat;
                    mfrmGoogle.labelLongitude.Text = sLong;
                }
            }
        }

        /// <summary>
        /// Replaces characters with their entity names before text is passed to the page; "&amp;"
        /// is handled first so the ampersands added by the later replacements are not escaped
        /// again.
        /// </summary>
        private string MakeAddressHTMLFriendly(string Addr)
        {
            // Example: "A & B's" becomes "A &amp B's" and then "A &amp B&aposs"; a null argument
            // throws, because Replace is called on it.
            Addr = Addr.Replace("&", "&amp");
            Addr = Addr.Replace("'", "&apos");
            Addr = Addr.Replace("<", "&lt");
            Addr = Addr.Replace(">", "&gt");
            Addr = Addr.Replace("º", "&deg;");

            return Addr;
        }

        /// <summary>
        /// Null or empty IDs are ignored, so RemoveOtherVehiclesLocations can pass unfilled list
        /// entries without a script call.
        /// </summary>
        public void DeleteItemFromGoogleEarth(string CallNum)
        {
            if (!string.IsNullOrEmpty(CallNum))
            {
                object[] objArrayRemoveItemFromDisplay = { CallNum };
                mWBGoogle.Document.InvokeScript("removeItemFromVB", objArrayRemoveItemFromDisplay);
            }
        }

        /// <summary>
        /// SetMap, SetGoogleView and InitGoogleMap use this to switch the page to the map view.
        /// </summary>
        public void EnlargeMapInGoogle()
        {
            mWBGoogle.Document.InvokeScript("ZALVERO_EnlargeMapView");
        }

        /// <summary>
        /// Used by SetMap and SetGoogleView for the earth view.
        /// </summary>
        public void EnlargeEarthInGoogle()
        {
            mWBGoogle.Document.InvokeScript("ZALVERO_EnlargeEarthView");
        }

        /// <summary>
        /// Joins the street parts, town, state and zip into one string, or uses Location instead
        /// when it is not blank, asks the page to geocode it, waits for the hidden fields to be
        /// filled, and returns the page's answer or an error text.
        /// </summary>
        private string GeoCodeThroughGoogleEarth(string Location, string SNUM, string SPreDir, string SName, string SSuf, string SPostDir, string City, string State, string Zip, bool bAcceptApproximate)
        {
            string rtnAddress = string.Empty;
            string sGeoResultsType = string.Empty;

            // create whole address
            string sFullAddress = SNUM.Trim() + " " + SPreDir.Trim() + " " + SName.Trim() + " " + SSuf.Trim() + " " + SPostDir.Trim();
            // Empty parts still add their separating spaces: SNUM "12", SName "Main", SSuf "St",
            // City "Springfield", State "CT" and the rest empty give "12  Main St  Springfield, CT
            // " before trimming.
            sFullAddress = sFullAddress + " " + City.Trim() + ", " + State.Trim() + " " + Zip.Trim();

            // A non-blank Location wins over the street parts.
            if (!string.IsNullOrEmpty(sFullAddress.Trim()) && !string.IsNullOrEmpty(Location.Trim()))
            {
                // Take the location if present
                sFullAddress = Location;                
            }
            
            // The trimmed string is escaped like display text before it reaches the script.
            sFullAddress = MakeAddressHTMLFriendly(sFullAddress.Trim());

            // Both hidden result fields are cleared first so the waits below see only the answer
            // to this request.
            mWBGoogle.Document.GetElementById("addressTextBox").SetAttribute("value", string.Empty);
            mWBGoogle.Document.GetElementById("addressType").SetAttribute("value", string.Empty);

            // Address has actual information in it - so call into the script to geocode it
            if (!string.IsNullOrEmpty(sFullAddress))
            {
                object[] objGeoCodeAddress = { sFullAddress };
                // The script writes its result into the addressTextBox and addressType elements,
                // and the loop below pumps messages until the address field is no longer empty.
                mWBGoogle.Document.InvokeScript("CodeAddress", objGeoCodeAddress);

                // Wait (in this sleep loop) for a response from the Google geocoder
                while (mWBGoogle.Document.GetElementById("addressTextBox").GetAttribute("value") == "")
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }


            // Read the values from the hidden textboxes on Google Document
            rtnAddress = mWBGoogle.Document.GetElementById("addressTextBox").GetAttribute("value");
            sGeoResultsType = mWBGoogle.Document.GetElementById("addressType").GetAttribute("value");
            // This second wait also treats a whitespace-only answer as not yet arrived, and it
            // picks up the result type together with the address.
            while (string.IsNullOrEmpty(rtnAddress.Trim()))
            {
                rtnAddress = mWBGoogle.Document.GetElementById("addressTextBox").GetAttribute("value");
                sGeoResultsType = mWBGoogle.Document.GetElementById("addressType").GetAttribute("value");
                System.Windows.Forms.Application.DoEvents();
            }

            // Results typed "APPROXIMATE" or "GEOMETRIC_CENTER" are turned into the error text
            // unless the caller accepts approximations; GetLatLongFromGoogle recognises that text
            // by its first ten characters, "Error: Geo".
            if (sGeoResultsType == "APPROXIMATE" || sGeoResultsType == "GEOMETRIC_CENTER")
            {
                if (!bAcceptApproximate)
                {
                    // MEthod used to return message box - but to accommodate the partial geocoding (when they want approximate) - 
                    // we need to return an error message string
                    rtnAddress = "Error: Geocode. Exact address not found.";
                }
            }
            return rtnAddress;
        }

        /// <summary>
        /// Creates and wires the own form unless an external browser was given, starts the one-shot
        /// timer, loads the page from CmnPath, waits until the page reports ready, hides the
        /// dashboard, sets the title, then geocodes City and State and centers the map on them.
        /// </summary>
        public void InitGoogleMap(string City, string State, string SolutionsTitle)
        {
            if (!bUseExternalBrowser)
            {
                // Each form event is routed to the private handler of the same kind further down;
                // ShutDownMapToGoogle removes these subscriptions again.
                mfrmGoogle = new frmGoogle();
                mfrmGoogle.SetMap += new SetMapEventHandler(this.SetMap);
                mfrmGoogle.PrintMap += new PrintMapEventHandler(this.PrintMap);
                mfrmGoogle.MapAddress += new MapAddressEventHandler(this.MapAddress);
                mfrmGoogle.ReturnPos += new ReturnPosEventHandler(this.ReturnPos);
                mfrmGoogle.ClearPins += new ClearPinsEventHandler(this.ClearPins);
                mfrmGoogle.ZoomExtent += new ZoomExtentEventHandler(this.ZoomExtent);
                mfrmGoogle.ZoomIn += new ZoomInEventHandler(this.ZoomIn);
                mfrmGoogle.ZoomOut += new ZoomOutEventHandler(this.ZoomOut);
                mfrmGoogle.ZoomCenter += new ZoomCenterEventHandler(this.ZoomCenter);
                mfrmGoogle.RemoveOtherVehicles += new RemoveOtherVehEventHandler(this.RemoveOtherVehicles);
                mfrmGoogle.ZoomMeAndCall += new ZoomMeAndCallEventHandler(this.ZoomMeAndCall);
                mfrmGoogle.ZoomXMiles += new ZoomXMilesEventHandler(this.ZoomXMiles);
                mfrmGoogle.ZoomTracking += new ZoomTrackingEventHandler(this.ZoomTracking);
                mfrmGoogle.ViewAll += new ViewAllEventHandler(this.ViewAll);
                mfrmGoogle.MapClosing += new MapClosingEventHandler(this.MapClosing);
                mfrmGoogle.HTMLLoaded += new HTMLLoadedEventHandler(mfrmGoogle_HTMLLoaded);

                mfrmGoogle.StartPosition = FormStartPosition.CenterScreen;
                mfrmGoogle.Show();

                // MapViewOnly is read here, so setting it after this call has no effect on the
                // button.
                if (mMapViewOnly)
                {
                    mfrmGoogle.CmdMapType.Visible = false;
                }
                mfrmGoogle.Visible = true;
                mfrmGoogle.WebBGoogle.Visible = true;

                // The browser reference is taken only after the form is shown, and every later
                // step in this method needs it.
                mWBGoogle = mfrmGoogle.WebBGoogle;
            }

            // SynchronizingObject makes Elapsed run on the browser's thread, so the tick handler
            // can touch form controls directly; enabling the timer starts the one-minute
            // countdown.
            _browserTimer.SynchronizingObject = mWBGoogle;
            _browserTimer.Enabled = true;

            // SolutionsTitle is appended without escaping: "ABC" gives
            // "...index.htm?MapOnly=true&MapKey=ABC".
            string strQS = "?MapOnly=true&MapKey=" + SolutionsTitle;
            mWBGoogle.Navigate(mCmnPath + "DOTNET\\MapRsc\\index.htm" + strQS);

            // The four waits go in this order because each step reads what the one before it
            // produced: the document has to exist before an element can be looked up, the element
            // before its value can be read, and the page must finish loading.
            while (mWBGoogle.Document == null)
            {
                System.Windows.Forms.Application.DoEvents();
            }

            while (mWBGoogle.Document.GetElementById("addressTextBox") == null)
            {
                System.Windows.Forms.Application.DoEvents();
            }

            while (mWBGoogle.ReadyState != WebBrowserReadyState.Complete)
            {
                System.Windows.Forms.Application.DoEvents();
            }

            // The page writes "true" into addressTextBox as its ready signal; script calls made
            // before that point could reach functions that are not yet set up.
            while (mWBGoogle.Document.GetElementById("addressTextBox").GetAttribute("value") != "true")
            {
                System.Windows.Forms.Application.DoEvents();
            }

            // The same one-element array is reused: first "false" to hide the dashboard, then
            // "MapIt" as the new title.
            object[] objArrayDashBoard = { "false" };
            mWBGoogle.Document.InvokeScript("ZALVERO_ShowDashBoard", objArrayDashBoard);

            objArrayDashBoard[0] = "MapIt";
            mWBGoogle.Document.InvokeScript("ChangeTitle", objArrayDashBoard);

            // Center on the town
            string errMsg1 = "";
            string Lat1 = "";
            string Longt1 = "";
            // Only City and State are passed, with no street and no location, so approximate
            // results are accepted; the error text in errMsg1 is not checked, and on failure the
            // coordinates stay empty.
            string GoogleStr1 = GetLatLongFromGoogle("", "", "", "", "", City, State, "", "", ref errMsg1);
            // A result such as "41.5, -72.7" is split into Lat1 "41.5" and Longt1 "-72.7".
            BreakUpLatAndLong(GoogleStr1, ref Lat1, ref Longt1);

            // These fields feed ZoomExtentGoogle and the town fallback in ZoomCenterGoogle.
            sCurrentCity    = City;
            sCurrentCityLat = Lat1;
            sCurrentCityLon = Longt1;
            object[] objArrayParams = new object[3];
            objArrayParams[0] = sCurrentCityLat;
            objArrayParams[1] = sCurrentCityLon;
            objArrayParams[2] = sCurrentCity;
            mWBGoogle.Document.InvokeScript("SetTown", objArrayParams);

            object[] birdsEye = new object[1];
            // The string has the form lat|lon|town followed by "*", for example
            // "41.5|-72.7|Springfield*".
            birdsEye[0] = sCurrentCityLat + "|" + sCurrentCityLon + "|" + sCurrentCity + "*";
            mWBGoogle.Document.InvokeScript("AddBirdsEyeView", birdsEye);

            // The session starts in the enlarged map view.
            EnlargeMapInGoogle();

            // The own form is shown again once the map is set up.
            if (!bUseExternalBrowser)
            {
                mfrmGoogle.Show();
            }
        }

        void mfrmGoogle_HTMLLoaded(object sender)
        {
            
        }

        /// <summary>
        /// Fills the city and state boxes, zooms to the town stored by InitGoogleMap and hides the
        /// loading frame.
        /// </summary>
        public void GoogleMapSetCenter(string Lat, string Longt, string City, string State, string Zip)
        {
            SetAddress("", City, State);
            ZoomExtentGoogle();

            if ( mfrmGoogle.fraLoad.Visible )
            {
                mfrmGoogle.fraLoad.Visible = false;
            }
        }

        /// <summary>
        /// Geocodes through GeoCodeThroughGoogleEarth and returns "lat, lon" with the parentheses
        /// removed, or an empty string with errMessage set when the result is empty twice, is an
        /// error text or reports multiple results.
        /// </summary>
        public string GetLatLongFromGoogle(string SNUM, string SPreDir, string SName, string SSuf, string SPostDir, string City, string State, string Zip, string sLocation, ref string errMessage)
        {
            string errMsg1 = string.Empty;
            errMessage = string.Empty;
            bool bAcceptApproximations = false;

            // If there is no street (we have no specific address - then it's okay to 
            // accept an approximate address...
            if (SName == string.Empty && sLocation == string.Empty)
            {
                bAcceptApproximations = true;
            }

            errMsg1 = GeoCodeThroughGoogleEarth(sLocation, SNUM, SPreDir, SName, SSuf, SPostDir, City, State, Zip, bAcceptApproximations);
            
            // If there is a geocode handshake error - try it one more time and then give up
            if (string.IsNullOrEmpty(errMsg1.Trim()))
            {
                errMsg1 = GeoCodeThroughGoogleEarth(sLocation, SNUM, SPreDir, SName, SSuf, SPostDir, City, State, Zip, bAcceptApproximations);  
                
                if (string.IsNullOrEmpty(errMsg1.Trim()))
                {
                    errMessage = "Geo coder handshake failed twice";
                    return string.Empty;
                }
            }

            // Matches the error text produced in GeoCodeThroughGoogleEarth, so that text and this
            // prefix have to change together.
            if (errMsg1.Substring(0, 10) == "Error: Geo")
            {
                errMessage = errMsg1;
                return string.Empty;
            }

            // Compared after upper-casing and trimming, so "Multiple results " matches as well.
            if (errMsg1.ToUpper().Trim() == "MULTIPLE RESULTS")
            {
                errMessage = errMsg1;
                return string.Empty;
            }

            // The page answers "(41.5, -72.7)", and the caller gets "41.5, -72.7", which
            // BreakUpLatAndLong can split.
            errMsg1 = errMsg1.Replace("(", "");
            errMsg1 = errMsg1.Replace(")", "");
            

            return errMsg1;
        }

        /// <summary>
        /// Splits at the first comma: "41.5, -72.7" gives Lat "41.5" and Longt "-72.7". With no
        /// comma, or a comma at the very start, both outputs stay empty; the return value is true
        /// in every case, so callers have to test Lat and Longt themselves.
        /// </summary>
        public bool BreakUpLatAndLong(string Location, ref string Lat, ref string Longt )
        {
            int tmpPointIndex = 0;

            // Both outputs are reset first, so a failed split never leaves values from an earlier
            // call.
            Lat = string.Empty;
            Longt = string.Empty;

            // Now chck to see this is actually a valid lat long...lets convert them
            tmpPointIndex = Location.IndexOf(@",");
            if (tmpPointIndex > 0)
            {
                Lat = Location.Substring(0, tmpPointIndex).Trim();
                Longt = Location.Substring(tmpPointIndex + 1, Location.Length - tmpPointIndex - 1).Trim();
            }

            // When a part is missing, the method waits about 10 ms and pumps messages once before
            // returning.
            if (string.IsNullOrEmpty(Lat) || string.IsNullOrEmpty(Longt))
            {
                SleepCombo(10);
                System.Windows.Forms.Application.DoEvents();
            }

            return true;
        }

        /// <summary>
        /// Maps a color and shape to an icon address; the key is Color followed by Shape, except
        /// that the shape "AROF" is used alone as the key.
        /// </summary>
        public string GetIconPathGoogle(string Color, string Shape)
        {
            // this works almost a combination because we want to have the color and the shape
            // right there in a dictionary. So we can color and shape individually or together

            string colorNShape = Shape == "AROF" ? Shape : Color + Shape;
            string rtnIconPath = "";
            // Base address for the custom icon files; the cases below add "/" and a file name or a
            // subfolder path.
            rtnIconPath = "http://icons.vendor.example/customericons";
            string sDelimitedPath = "/";
            // Two public icon folders: the first for pushpins, dots and plain markers, the second
            // for the small circle icons.
            string IconPath = @"http://maps.google.com/mapfiles/ms/micons/";
            string IconPath2 = @"http://maps.google.com/mapfiles/kml/paddle/";

            // The key is Color and Shape joined (or just "AROF" for that shape) and compared
            // case-sensitively, so ("Red", "Pushpin") matches "RedPushpin". Unknown combinations fall through to the default
            // pink icon.
            switch (colorNShape)
            {
                case "RedPushpin":
                    {
                        return IconPath + "red-pushpin.png";
                    }
                case "GreenPushpin":
                    {
                        return IconPath + "grn-pushpin.png";
                    }
                case "YellowPushpin":
                    {
                        return IconPath + "ylw-pushpin.png";
                    }
                case "BluePushpin":
                    {
                        return IconPath + "blue-pushpin.png";
                    }
                case "PurplePushpin":
                    {
                        return IconPath + "purple-pushpin.png";
                    }
                case "PinkPushpin":
                    {
                        return IconPath + "pink-pushpin.png";
                    }
                case "RedCircle":
                    {
                        return IconPath + "red-dot.png";
                    }
                case "GreenCircle":
                    {
                        return IconPath + "green-dot.png";
                    }
                case "YellowCircle":
                    {
                        return IconPath + "yellow-dot.png";
                    }
                case "BlueCircle":
                    {
                        return IconPath + "blue-dot.png";
                    }
                case "PinkCircle":
                    {
                        return IconPath + "pink-dot.png";
                    }
                case "PurpleCircle":
                    {
                        return IconPath + "purple-dot.png";
                    }
                case "RedCircleSmall":
                    {
                        return IconPath2 + "red-circle-lv.png";
                    }
                case "GreenCircleSmall":
                    {
                        return IconPath2 + "grn-circle-lv.png";
                    }
                case "WhiteCircleSmall":
                    {
                        return IconPath2 + "wht-circle-lv.png";
                    }
                case "BlueCircleSmall":
                    {
                        return IconPath2 + "blu-circle-lv.png";
                    }
                case "PinkCircleSmall":
                    {
                        return IconPath2 + "pink-circle-lv.png";
                    }
                case "PurpleCircleSmall":
                    {
                        return IconPath2 + "purple-dot-lv.png";
                    }
                case "RedBlank":
                    {
                        return IconPath + "red.png";
                    }
                case "GreenBlank":
                    {
                        return IconPath + "green.png";
                    }
                case "YellowBlank":
                    {
                        return IconPath + "yellow.png";
                    }
                case "BlueBlank":
                    {
                        return IconPath + "blue.png";
                    }
                // The hydrant and site icons ignore the color part: both listed colors give the
                // same file.
                case "RedHydrant":
                    {
                        return rtnIconPath + sDelimitedPath + "Hydrant.png";
                    }
                case "WhiteHydrant":
                    {
                        return rtnIconPath + sDelimitedPath + "Hydrant.png";
                    }
                case "YellowSite":
                    {
                        return rtnIconPath + sDelimitedPath + "Site.png";
                    }
                case "WhiteSite":
                    {
                        return rtnIconPath + sDelimitedPath + "Site.png";
                    }
                case "WhitePolice":
                    {
                        return rtnIconPath + sDelimitedPath + "PoliceWhite.gif";
                    }
                case "WhiteEMS":
                    {
                        return rtnIconPath + sDelimitedPath + "EMSWhite.gif";
                    }
                case "WhiteFire":
                    {
                        return rtnIconPath + sDelimitedPath + "FireWhite.gif";
                    }
                case "YellowPolice":
                    {
                        return rtnIconPath + sDelimitedPath + "PoliceYellow.gif";
                    }
                case "YellowEMS":
                    {
                        return rtnIconPath + sDelimitedPath + "EMSYellow.gif";
                    }
                case "YellowFire":
                    {
                        return rtnIconPath + sDelimitedPath + "FireYellow.gif";
                    }
                case "BluePolice":
                    {
                        return rtnIconPath + sDelimitedPath + "PoliceBlue.gif";
                    }
                case "BlueEMS":
                    {
                        return rtnIconPath + sDelimitedPath + "EMSBlue.gif";
                    }
                case "BlueFire":
                    {
                        return rtnIconPath + sDelimitedPath + "FireBlue.gif";
                    }
                case "RedPolice":
                    {
                        return rtnIconPath + sDelimitedPath + "PoliceRed.gif";
                    }
                case "RedEMS":
                    {
                        return rtnIconPath + sDelimitedPath + "EMSRed.gif";
                    }
                case "RedFire":
                    {
                        return rtnIconPath + sDelimitedPath + "FireRed.gif";
                    }
                case "OrangePolice":
                    {
                        return rtnIconPath + sDelimitedPath + "PoliceOrange.gif";
                    }
                case "OrangeEMS":
                    {
                        return rtnIconPath + sDelimitedPath + "EMSOrange.gif";
                    }
                case "OrangeFire":
                    {
                        return rtnIconPath + sDelimitedPath + "FireOrange.gif";
                    }
                case "GreenPolice":
                    {
                        return rtnIconPath + sDelimitedPath + "PoliceGreen.gif";
                    }
                case "GreenEMS":
                    {
                        return rtnIconPath + sDelimitedPath + "EMSGreen.gif";
                    }
                case "GreenFire":
                    {
                        return rtnIconPath + sDelimitedPath + "FireGreen.gif";
                    }
                case "RedPoi":
                    {
                        return "http://maps.google.com/mapfiles/kml/pal4/icon51.png";
                    }
                case "CallP1Dispatched":
                    {
                        return rtnIconPath + sDelimitedPath + "CallP1Dispatched.png";
                    }
                case "CallP1Previous":
                    {
                        return rtnIconPath + sDelimitedPath + "CallP1Previous.png";
                    }
                case "CallP1Pending":
                    {
                        return rtnIconPath + sDelimitedPath + "CallP1Pending.png";
                    }
                case "CallP2Dispatched":
                    {
                        return rtnIconPath + sDelimitedPath + "CallP2Dispatched.png";
                    }
                case "CallP2Previous":
                    {
                        return rtnIconPath + sDelimitedPath + "CallP2Previous.png";
                    }
                case "CallP2Pending":
                    {
                        return rtnIconPath + sDelimitedPath + "CallP2Pending.png";
                    }
                case "CallP3Dispatched":
                    {
                        return rtnIconPath + sDelimitedPath + "CallP3Dispatched.png";
                    }
                case "CallP3Previous":
                    {
                        return rtnIconPath + sDelimitedPath + "CallP3Previous.png";
                    }
                case "CallP3Pending":
                    {
                        return rtnIconPath + sDelimitedPath + "CallP3Pending.png";
                    }
                case "MeYellow":
                    {
                        return rtnIconPath + sDelimitedPath + "YellowUnit.gif";
                    }
                case "BgYellow":
                    {
                        return rtnIconPath + sDelimitedPath + "bgIconYellow.gif";
                    }
                case "BgWhite":
                    {
                        return rtnIconPath + sDelimitedPath + "bgIconWhite.gif";
                    }
                case "BgBlue":
                    {
                        return rtnIconPath + sDelimitedPath + "bgIconBlue.gif";
                    }
                case "BgGreen":
                    {
                        return rtnIconPath + sDelimitedPath + "bgIconGreen.gif";
                    }
                case "BgOrange":
                    {
                        return rtnIconPath + sDelimitedPath + "bgIconOrange.gif";
                    }
                case "BgRed":
                    {
                        return rtnIconPath + sDelimitedPath + "bgRed.gif";
                    }
                // Keys starting with "None" come from calls whose Color is "None", for example
                // ("None", "Arrest").
                case "NoneArrest":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/Arrests.png";
                    }
                case "NoneIncident":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/Incident.png";
                    }
                case "OpenWarrant":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/WarrantOpen.png";
                    }
                case "PendingWarrant":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/WarrantPending.png";
                    }
                // Priority keys such as "1Call" come from a digit as Color with "Call" as Shape.
                case "1Call":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/CallP1Closed.png";
                    }
                case "2Call":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/CallP2Closed.png";
                    }
                case "3Call":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/CallP3Closed.png";
                    }
                case "FatalAccident":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/AccidentFatal.png";
                    }
                case "InjuryAccident":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/AccidentInjury.png";
                    }
                case "NoneAccident":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/Accident.png";
                    }
                case "NoneFieldInterview":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/FieldInterview.png";
                    }
                case "ActiveRestrainingOrder":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/RestrainingOrderActive.png";
                    }
                case "InactiveRestrainingOrder":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/RestrainingOrderNotActive.png";
                    }
                case "NoneCitation":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/Citation.png";
                    }
                case "SuspendedRevokedFID":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/FIDSuspendedRevoked.png";
                    }
                case "ActiveFID":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/FIDActive.png";
                    }
                case "ExpiredFID":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/FIDExpired.png";
                    }
                case "NoneFire":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/NFIRSFire.png";
                    }
                case "NoneExplosionRupture":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/NFIRSExplosionRupture.png";
                    }
                case "NoneRescueEMS":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/NFIRSRescueAndEMS.png";
                    }
                case "NoneHazardousConditions":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/NFIRSHazardousConditions.png";
                    }
                case "NoneServiceCall":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/NFIRSServiceCall.png";
                    }
                case "NoneGoodIntent":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/NFIRSGoodIntent.png";
                    }
                case "NoneFalseAlarm":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/NFIRSFalseAlarm.png";
                    }
                case "NoneSevereConditions":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/NFIRSSevereConditions.png";
                    }
                case "NoneSpecialType":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/NFIRSSpecialType.png";
                    }
                case "SuspendedRevokedPistolPermit":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/PistolPermitSuspendedRevoked.png";
                    }
                case "ActivePistolPermit":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/PistolPermitActive.png";
                    }
                case "ExpiredPistolPermit":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/PistolPermitExpired.png";
                    }
                case "NoneRegistration":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/Registration.png";
                    }
                case "NoneCaution":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/Caution.png";
                    }
                case "AROF":
                    {
                        // This case is reached when Shape is "AROF".
                        // The returned file is named after Color as given.
                        string key = Color.ToUpper();

                        // The check is on the upper-cased color, so "ai" and "AI" both give
                        // Unknown.gif; any other color becomes the file name exactly as passed,
                        // for example "13A" gives "IBRCodes/13A.gif".
                        if ((((key == "AI") || (key == "AP")) || ((key == "AS") || (key == "BA"))) || (key == "BS"))
                        {
                            return rtnIconPath + sDelimitedPath + "IBRCodes/Unknown.gif";
                        }

                        return rtnIconPath + sDelimitedPath + "IBRCodes/" + Color + ".gif";
                    }
                case "NoneSexOffender":
                    {
                        return rtnIconPath + sDelimitedPath + "PinBreakdown/SexOffender.png";
                    }
                case "Magenda":
                    {
                        return IconPath + "pink.png";
                    }
                case "PoliceWhite":
                    {
                        return rtnIconPath + sDelimitedPath + "Police.gif";
                    }
                case "EMSWhite":
                    {
                        return rtnIconPath + sDelimitedPath + "AMBULANCE.gif";
                    }
                case "FireWhite":
                    {
                        return rtnIconPath + sDelimitedPath + "firetruck.gif";
                    }
                case "MeWhite":
                    {
                        return rtnIconPath + sDelimitedPath + "MeWhite.gif";
                    }
                case "MeRed":
                    {
                        return rtnIconPath + sDelimitedPath + "MeRed.gif";
                    }
                case "MeBlue":
                    {
                        return rtnIconPath + sDelimitedPath + "MeBlue.gif";
                    }
                case "MeOrange":
                    {
                        return rtnIconPath + sDelimitedPath + "MeOrange.gif";
                    }
                case "MeGreen":
                    {
                        return rtnIconPath + sDelimitedPath + "MeGreen.gif";
                    }

                // Used because Map IT was calling it without valid arguments - this is the default
                // and figured this was a good idea to kick out for an unknown value
                default:
                    {
                        return IconPath + "pink.png";
                    }
            }// end switch

        }// GetIconPathGoogle
 
        public void SetMapWindowState(FormWindowState vWindowState)
        {
            //For some reason they access the getter (below) before the result of the InitGoogleMap is set...
            //We need to make sure mfrmGoogle is actually set to something before we try to set its WindowState...
            if (mfrmGoogle != null)
            {
                mfrmGoogle.WindowState = vWindowState;
            }
        }

        /// <summary>
        /// Passes the case number as the hyperlink and the case type as its type to the ShowReport
        /// event.
        /// </summary>
        private void ShowReportFromGoogle(string CaseNumber, string CaseType)
        {
            OnShowReport(this, CaseNumber, CaseType);
        }

        /// <summary>
        /// Re-posts itself onto the form's thread when needed and then brings the form to the front
        /// with Activate, pumping messages before and after so the window has been repainted.
        /// </summary>
        public void SetMapVisibility(bool visible)
        {
            if (mfrmGoogle != null)
            {
                if (mfrmGoogle.InvokeRequired)
                {
                    mfrmGoogle.BeginInvoke(new SetMapVisibilityCallback(SetMapVisibility), new object[] { visible });
                }
                else
                {
                    System.Windows.Forms.Application.DoEvents();
                    mfrmGoogle.Activate();
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Does nothing with an external browser, since there is no own form to move.
        /// </summary>
        public void SetMapPosition(int Left, int Top, int Width, int Height)
        {
            if (mfrmGoogle != null)
            {
                mfrmGoogle.Left = Left;
                mfrmGoogle.Top = Top;
                mfrmGoogle.Width = Width;
                mfrmGoogle.Height = Height;
            }
        }

        /// <summary>
        /// Blocks the calling thread without pumping messages, sleeping 1 ms at a time until the
        /// stopwatch reaches the target; with 10 the wait is at least 10 ms and may run longer
        /// because of timer resolution.
        /// </summary>
        private void SleepCombo(int milliSecsToWait)
        {
            System.Diagnostics.Stopwatch SW = System.Diagnostics.Stopwatch.StartNew();

            while (true)
            {
                if (SW.ElapsedMilliseconds >= milliSecsToWait)
                {
                    break;
                }
                System.Threading.Thread.Sleep(1);
            }
        }

        private delegate void SetMapVisibilityCallback(bool visible);

        /// <summary>
        /// Handles an address typed on the own form: geocodes it, drops a green pushpin there and
        /// flies to it, or shows the geocoder's error message.
        /// </summary>
        private void MapAddress(object sender, MapAddressEventArgs e)
        {
            // Have to break this back into the correct format
            string errMsg1 = string.Empty;
            string sLat = string.Empty;
            string sLong = string.Empty;
            string resGoogleBranch = string.Empty;

            // The typed address goes in as the street name, so approximate results are rejected
            // for it.
            errMsg1 = GetLatLongFromGoogle("", "", e.gAddress, "", "", e.gCity, e.gState, "", "", ref resGoogleBranch);

            errMsg1.Replace("(", "");
            errMsg1.Replace(")", "");

            // A non-empty result is a coordinate pair; the typed address serves as the pin's ID as
            // well as its text, which is why ZoomToPoint can find it by the same string.
            if (!string.IsNullOrEmpty(errMsg1.Trim()))
            {
                BreakUpLatAndLong(errMsg1, ref sLat, ref sLong);

                AddItemToGoogleEarth(sLat, sLong, e.gAddress, e.gAddress, GetIconPathGoogle("Green", "Pushpin"), "", "", "", "", "", "", "");
                ZoomToPoint(e.gAddress);
            }
            else if (!string.IsNullOrEmpty(resGoogleBranch))
            {
                DisplayError(resGoogleBranch);
            }
        }

        /// <summary>
        /// "Earth" selects the earth view; any other value selects the map view.
        /// </summary>
        private void SetMap(object sender, SetMapEventArgs e)
        {
            if (e.MapOrEarth == "Earth")
            {
                EnlargeEarthInGoogle();
            }
            else
            {
                EnlargeMapInGoogle();
            }
        }

        private void PrintMap(object sender)
        {
            PrintGoogleMap();
        }

        /// <summary>
        /// Reads the coordinates shown on the own form's labels, which refreshTextBoxesInfo last
        /// set for the latest drawn item, and passes them to the host.
        /// </summary>
        private void ReturnPos(object sender)
        {
            String msLatitude = "";
            String msLongitude = "";

            msLatitude = mfrmGoogle.labelLatitude.Text.Trim();
            msLongitude = mfrmGoogle.labelLongitude.Text.Trim();

            // The event is raised only when both labels hold text, so the host never receives half
            // a position.
            if (!string.IsNullOrEmpty(msLatitude.Trim()) && !string.IsNullOrEmpty(msLongitude.Trim()))
            {
                // Raising an event that MapIt is listening
                MapItLocation oLocation = new MapItLocation();
                oLocation.MapLatitude = msLatitude;
                oLocation.MapLongitude = msLongitude;
                OnReturnPosition(this, oLocation);
                oLocation = null;
            }
        }

        /// <summary>
        /// The handlers from here to MapClosing each forward one form button to the matching public
        /// method.
        /// </summary>
        private void ClearPins(object sender)
        {
            ClearAllFromGoogle();
        }

        private void ZoomExtent(object sender)
        {
            ZoomExtentGoogle();
        }

        private void ZoomIn(object sender)
        {
            ZoomIntoGoogle();
        }

        private void ZoomOut(object sender)
        {
            ZoomOutOfGoogle();
        }

        private void ZoomCenter(object sender)
        {
            ZoomCenterGoogle();
        }

        private void RemoveOtherVehicles(object sender)
        {
            RemoveOtherVehiclesLocations();
        }

        private void ZoomMeAndCall(object sender)
        {
            ZoomMeAndCallGoogle();
        }

        private void ZoomXMiles(object sender, double numOfMiles)
        {
            ZoomXMilesGoogle(numOfMiles);
        }

        private void ZoomTracking(object sender, bool bTrack)
        {
            ZoomTrackingGoogle(bTrack);
        }

        private void ViewAll(object sender, bool bViewAll)
        {
            ViewAllGoogle(sender);
        }

        /// <summary>
        /// The host receives this object as sender, not the form that raised the close.
        /// </summary>
        private void MapClosing(object sender)
        {
            OnMapFormClosed(this);
        }

        /// <summary>
        /// Elapsed is raised on the browser's thread through the timer's SynchronizingObject.
        /// </summary>
        private void OnBrowserTimerTick(object source, ElapsedEventArgs e)
        {
            // Switching the timer off first makes this a one-time tick.
            _browserTimer.Enabled = false;

            // Only the own form has a loading frame, so the flag check comes first and keeps an
            // external browser from reaching it.
            if (!bUseExternalBrowser && mfrmGoogle.fraLoad.Visible)
            {
                mfrmGoogle.fraLoad.Visible = false;
            }
        }
        /// <summary>
        /// Closes the own form, removes its event wiring, disposes it and clears the reference,
        /// then detaches and disposes the timer and drops the browser reference.
        /// </summary>
        public void ShutDownMapToGoogle()
        {

            if (mfrmGoogle != null)
            {

                // The form is closed before its handlers are removed.
                mfrmGoogle.Close();
                
                mfrmGoogle.SetMap -= new SetMapEventHandler(this.SetMap);
                mfrmGoogle.PrintMap -= new PrintMapEventHandler(this.PrintMap);
                mfrmGoogle.MapAddress -= new MapAddressEventHandler(this.MapAddress);
                mfrmGoogle.ReturnPos -= new ReturnPosEventHandler(this.ReturnPos);
                mfrmGoogle.ClearPins -= new ClearPinsEventHandler(this.ClearPins);
                mfrmGoogle.ZoomExtent -= new ZoomExtentEventHandler(this.ZoomExtent);
                mfrmGoogle.ZoomIn -= new ZoomInEventHandler(this.ZoomIn);
                mfrmGoogle.ZoomOut -= new ZoomOutEventHandler(this.ZoomOut);
                mfrmGoogle.ZoomCenter -= new ZoomCenterEventHandler(this.ZoomCenter);
                mfrmGoogle.RemoveOtherVehicles -= new RemoveOtherVehEventHandler(this.RemoveOtherVehicles);
                mfrmGoogle.ZoomMeAndCall -= new ZoomMeAndCallEventHandler(this.ZoomMeAndCall);
                mfrmGoogle.ZoomXMiles -= new ZoomXMilesEventHandler(this.ZoomXMiles);
                mfrmGoogle.ZoomTracking -= new ZoomTrackingEventHandler(this.ZoomTracking);
                mfrmGoogle.ViewAll -= new ViewAllEventHandler(this.ViewAll);
                mfrmGoogle.MapClosing -= new MapClosingEventHandler(this.MapClosing);

                if (mfrmGoogle != null)
                {
                    mfrmGoogle.Dispose();
                    mfrmGoogle = null;
                }
            }

            // InitGoogleMap uses _browserTimer, and it is set to null here, so another session
            // needs a new MapToGoogle.
            if (_browserTimer != null)
            {
                this._browserTimer.Elapsed -= new ElapsedEventHandler(OnBrowserTimerTick);
                _browserTimer.Dispose();
                _browserTimer = null;
            }

            // With the reference cleared, any later map call on this instance throws a
            // NullReferenceException.
            mWBGoogle = null;
        }


    }

    
}
