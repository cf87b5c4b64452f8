// frmGoogle: the map window that MapToGoogle creates and no part holds, written from its caller: the map page
// in WebBGoogle, the address/lat-long fields and the zoom buttons, each raising the event MapToGoogle handles.
using System;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public class frmGoogle : Form
    {
        public event SetMapEventHandler SetMap;
        public event PrintMapEventHandler PrintMap;
        public event MapAddressEventHandler MapAddress;
        public event ReturnPosEventHandler ReturnPos;
        public event ClearPinsEventHandler ClearPins;
        public event ZoomExtentEventHandler ZoomExtent;
        public event ZoomInEventHandler ZoomIn;
        public event ZoomOutEventHandler ZoomOut;
        public event ZoomCenterEventHandler ZoomCenter;
        public event RemoveOtherVehEventHandler RemoveOtherVehicles;
        public event ZoomMeAndCallEventHandler ZoomMeAndCall;
        public event ZoomXMilesEventHandler ZoomXMiles;
        public event ZoomTrackingEventHandler ZoomTracking;
        public event ViewAllEventHandler ViewAll;
        public event MapClosingEventHandler MapClosing;
        public event HTMLLoadedEventHandler HTMLLoaded;

        public WebBrowser WebBGoogle = new WebBrowser();
        public Panel fraLoad = new Panel();
        public Label labelError = new Label(), labelLatitude = new Label(), labelLongitude = new Label();
        public TextBox textboxAddress = new TextBox(), textboxCity = new TextBox(), textboxState = new TextBox();
        public Button buttonHalfMile = new Button(), buttonOneMile = new Button(), buttonFiveMiles = new Button(), buttonTenMiles = new Button();
        public Button buttonTracking = new Button(), buttonMeAndCall = new Button(), CmdMapType = new Button();
        private Button buttonMap = new Button(), buttonPrint = new Button(), buttonReturnPos = new Button(), buttonClear = new Button();
        private Button buttonExtent = new Button(), buttonIn = new Button(), buttonOut = new Button(), buttonCenter = new Button();
        private Button buttonOthers = new Button(), buttonViewAll = new Button();
        private bool _tracking, _viewAll;

        public frmGoogle()
        {
            Text = "Google Map";
            Width = 1000; Height = 700;
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 60 };
            Add(bar, textboxAddress, "", null); Add(bar, textboxCity, "", null); Add(bar, textboxState, "", null);
            Add(bar, buttonMap, "Map It", delegate { if (MapAddress != null) MapAddress(this, new MapAddressEventArgs { gAddress = textboxAddress.Text, gCity = textboxCity.Text, gState = textboxState.Text }); });
            Add(bar, CmdMapType, "Map/Earth", delegate { if (SetMap != null) SetMap(this, new SetMapEventArgs { MapOrEarth = CmdMapType.Text == "Earth" ? "Map" : "Earth" }); CmdMapType.Text = CmdMapType.Text == "Earth" ? "Map" : "Earth"; });
            Add(bar, buttonPrint, "Print", delegate { if (PrintMap != null) PrintMap(this); });
            Add(bar, buttonReturnPos, "Return Position", delegate { if (ReturnPos != null) ReturnPos(this); });
            Add(bar, buttonClear, "Clear Pins", delegate { if (ClearPins != null) ClearPins(this); });
            Add(bar, buttonExtent, "Town", delegate { if (ZoomExtent != null) ZoomExtent(this); });
            Add(bar, buttonIn, "Zoom In", delegate { if (ZoomIn != null) ZoomIn(this); });
            Add(bar, buttonOut, "Zoom Out", delegate { if (ZoomOut != null) ZoomOut(this); });
            Add(bar, buttonCenter, "Center", delegate { if (ZoomCenter != null) ZoomCenter(this); });
            Add(bar, buttonOthers, "Remove Others", delegate { if (RemoveOtherVehicles != null) RemoveOtherVehicles(this); });
            Add(bar, buttonMeAndCall, "Me and Call", delegate { if (ZoomMeAndCall != null) ZoomMeAndCall(this); });
            Add(bar, buttonHalfMile, "1/2 Mile", delegate { if (ZoomXMiles != null) ZoomXMiles(this, 0.5); });
            Add(bar, buttonOneMile, "1 Mile", delegate { if (ZoomXMiles != null) ZoomXMiles(this, 1); });
            Add(bar, buttonFiveMiles, "5 Miles", delegate { if (ZoomXMiles != null) ZoomXMiles(this, 5); });
            Add(bar, buttonTenMiles, "10 Miles", delegate { if (ZoomXMiles != null) ZoomXMiles(this, 10); });
            Add(bar, buttonTracking, "Tracking", delegate { _tracking = !_tracking; if (ZoomTracking != null) ZoomTracking(this, _tracking); });
            Add(bar, buttonViewAll, "View All", delegate { _viewAll = !_viewAll; if (ViewAll != null) ViewAll(this, _viewAll); });
            Add(bar, labelLatitude, "", null); Add(bar, labelLongitude, "", null); Add(bar, labelError, "", null);
            fraLoad.Dock = DockStyle.Fill;
            fraLoad.Controls.Add(new Label { Text = "Loading map...", AutoSize = true });
            WebBGoogle.Dock = DockStyle.Fill;
            WebBGoogle.DocumentCompleted += delegate { if (HTMLLoaded != null) HTMLLoaded(this); };
            Controls.Add(fraLoad);
            Controls.Add(WebBGoogle);
            Controls.Add(bar);
            FormClosing += delegate { if (MapClosing != null) MapClosing(this); };
        }

        private void Add(Control bar, Control c, string text, EventHandler click)
        {
            if (text != "") c.Text = text;
            if (click != null) c.Click += click;
            bar.Controls.Add(c);
        }
    }
}
