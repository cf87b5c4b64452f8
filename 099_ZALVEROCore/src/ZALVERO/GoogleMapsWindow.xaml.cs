#pragma warning disable 1591

namespace ZALVERO {
    
    
    /// <summary>
    /// GoogleWindow
    /// </summary>
    public class GoogleWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        private System.Xml.Linq.XDocument geoDoc;
        private string location;
        private int zoom;
        private Microsoft.Win32.SaveFileDialog saveDialog;
        private string mapType;
        private double lat;
        private double lng;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("saveWorker")]
        private System.ComponentModel.BackgroundWorker _saveWorker;
        
        private string canvasWidth;
        
        private string canvasHeight;
        
        private double canvasZoom;
        
        private const string keyString = "YOUR_URL_SIGNING_KEY";
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("BgndRectangle")]
        private System.Windows.Shapes.Rectangle _BgndRectangle;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("TitleGrid")]
        private System.Windows.Controls.Grid _TitleGrid;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("TitleTxtBlck")]
        private System.Windows.Controls.TextBlock _TitleTxtBlck;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("CloseButton")]
        private System.Windows.Controls.Button _CloseButton;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("MinimizeButton")]
        private System.Windows.Controls.Button _MinimizeButton;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("MapImageGrid")]
        private System.Windows.Controls.Grid _MapImageGrid;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("MIGBgndRct")]
        private System.Windows.Shapes.Rectangle _MIGBgndRct;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("MyCanvas")]
        private System.Windows.Controls.Canvas _MyCanvas;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("MapImage")]
        private System.Windows.Controls.Image _MapImage;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("ImageRct")]
        private System.Windows.Shapes.Rectangle _ImageRct;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("MapProgressBar")]
        private System.Windows.Controls.ProgressBar _MapProgressBar;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("ZoomInButton")]
        private System.Windows.Controls.Button _ZoomInButton;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("ZoomOutButton")]
        private System.Windows.Controls.Button _ZoomOutButton;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("SaveButton")]
        private System.Windows.Controls.Button _SaveButton;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("RoadmapToggleButton")]
        private System.Windows.Controls.Primitives.ToggleButton _RoadmapToggleButton;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("TerrainToggleButton")]
        private System.Windows.Controls.Primitives.ToggleButton _TerrainToggleButton;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("MoveBtnsVwBox")]
        private System.Windows.Controls.Viewbox _MoveBtnsVwBox;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("MoveUpButton")]
        private System.Windows.Controls.Button _MoveUpButton;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("MoveDownButton")]
        private System.Windows.Controls.Button _MoveDownButton;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("MoveLeftButton")]
        private System.Windows.Controls.Button _MoveLeftButton;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("MoveRightButton")]
        private System.Windows.Controls.Button _MoveRightButton;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("AddressTxtBlck")]
        private System.Windows.Controls.TextBlock _AddressTxtBlck;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("LatLngGrid")]
        private System.Windows.Controls.Grid _LatLngGrid;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("LatTxtBlck")]
        private System.Windows.Controls.TextBlock _LatTxtBlck;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("LatitudeTxtBlck")]
        private System.Windows.Controls.TextBlock _LatitudeTxtBlck;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("LngTxtBlck")]
        private System.Windows.Controls.TextBlock _LngTxtBlck;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("LongitudeTxtBlck")]
        private System.Windows.Controls.TextBlock _LongitudeTxtBlck;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("ApproxPrecGrid")]
        private System.Windows.Controls.Grid _ApproxPrecGrid;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("AccuracyTxtBlck")]
        private System.Windows.Controls.TextBlock _AccuracyTxtBlck;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("AddressTxtBox")]
        private System.Windows.Controls.TextBox _AddressTxtBox;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("ShowMapButton")]
        private System.Windows.Controls.Button _ShowMapButton;
        
        private bool _contentLoaded;

        private System.ComponentModel.BackgroundWorker saveWorker
        {
            get
            {
                return this._saveWorker;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._saveWorker = value;
            }
        }

        public GoogleWindow() {
            this.Loaded += new System.Windows.RoutedEventHandler(this.Window1_Loaded);
            this.saveDialog = new Microsoft.Win32.SaveFileDialog();
            this.saveWorker = new System.ComponentModel.BackgroundWorker();
            this.canvasZoom = 1;
            this.InitializeComponent();
            this.saveWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.saveWorker_DoWork);
            this.saveWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.saveWorker_RunWorkerCompleted);
            this.canvasWidth = System.Convert.ToString(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.CanvasWidth);
            this.canvasHeight = System.Convert.ToString(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.CanvasHeight);
            this.MyCanvas.Width = System.Convert.ToDouble(this.canvasWidth);
            this.MyCanvas.Height = System.Convert.ToDouble(this.canvasHeight);
        }

        private void saveWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            this.Close();
        }

        public string Sign(string url, string keyString) {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            byte[] key = System.Convert.FromBase64String(keyString.Replace("-", "+").Replace("_", "/"));
            byte[] bytes = encoding.GetBytes(url);
            System.Security.Cryptography.HMACSHA1 hmacSha1 = new System.Security.Cryptography.HMACSHA1(key);
            string secter = System.Convert.ToBase64String(hmacSha1.ComputeHash(bytes)).Replace("+", "-").Replace("/", "_");

            return ("https://maps.googleapis.com" + url + "&signature=" + secter);
        }

        private void saveWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            string strBaseDir = System.AppDomain.CurrentDomain.BaseDirectory;
            string strImageFileName = ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.CaseNumber + ".png";

            if ((!System.IO.File.Exists(strBaseDir + strImageFileName))) {
                string mapUrl = "/maps/api/staticmap?center=" + System.Convert.ToString(this.lat) + "," + System.Convert.ToString(this.lng) + "&size=" + this.canvasWidth + "x" + this.canvasHeight + "&markers=size:mid%7Ccolor:red%7C" + this.location + "&zoom=" + System.Convert.ToString(this.zoom) + "&maptype=" + this.mapType + "&sensor=false&client=YOUR_CLIENT_ID";
                string Strurl = this.Sign(mapUrl, keyString);

                System.Net.WebClient client = new System.Net.WebClient();
                try {
                    byte[] image = client.DownloadData(Strurl);

                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(image))
                        System.Drawing.Bitmap.FromStream(ms).Save(strBaseDir + strImageFileName, System.Drawing.Imaging.ImageFormat.Png);
                }
                catch (System.Net.WebException) {
                    System.Windows.MessageBox.Show("Unable to save map. Ensure that you are connected to the internet.", "Error!", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return;
                }
            }
            else if ((System.IO.File.Exists(strBaseDir + strImageFileName)) & (this.zoom < 21)) {
                string mapUrl = "/maps/api/staticmap?center=" + System.Convert.ToString(this.lat) + "," + System.Convert.ToString(this.lng) + "&size=" + this.canvasWidth + "x" + this.canvasHeight + "&markers=size:mid%7Ccolor:red%7C" + this.location + "&zoom=" + System.Convert.ToString(this.zoom) + "&maptype=" + this.mapType + "&sensor=false&client=YOUR_CLIENT_ID";
                string Strurl = this.Sign(mapUrl, keyString);

                System.Net.WebClient client = new System.Net.WebClient();
                try {
                    byte[] image = client.DownloadData(Strurl);

                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(image))
                        System.Drawing.Bitmap.FromStream(ms).Save(strBaseDir + strImageFileName, System.Drawing.Imaging.ImageFormat.Png);
                }
                catch (System.Net.WebException) {
                    System.Windows.MessageBox.Show("Unable to save map. Ensure that you are connected to the internet.", "Error!", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return;
                }
            }
        }

        private void GetGeocodeData() {
            string url = "/maps/api/geocode/xml?&address=" + this.location + "&sensor=false&client=YOUR_CLIENT_ID";
            string Strurl = this.Sign(url, keyString);

            try {
                this.geoDoc = System.Xml.Linq.XDocument.Load(Strurl);
            }
            catch (System.Net.WebException) {
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Threading.ThreadStart(this.HideProgressBar));
                System.Windows.MessageBox.Show("Ensure that internet connection is available.", "Map App", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return;
            }
            catch (System.Exception) {
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Threading.ThreadStart(this.HideProgressBar));
                System.Windows.MessageBox.Show("Ensure that internet connection is available.", "Map App", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return;
            }

            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Threading.ThreadStart(this.ShowGeocodeData));
        }

        private void ShowGeocodeData() {
            string strStatus = System.Linq.Enumerable.Single(this.geoDoc.Descendants(System.Xml.Linq.XName.Get("status", ""))).Value;

            if ((strStatus == "OK")) {
                string strAddr = System.Linq.Enumerable.ElementAtOrDefault(this.geoDoc.Descendants(System.Xml.Linq.XName.Get("formatted_address", "")), 0).Value;
                string strLat = System.Linq.Enumerable.ElementAtOrDefault(this.geoDoc.Descendants(System.Xml.Linq.XName.Get("location", "")), 0).Element("lat").Value;
                string strLng = System.Linq.Enumerable.ElementAtOrDefault(this.geoDoc.Descendants(System.Xml.Linq.XName.Get("location", "")), 0).Element("lng").Value;
                string strPrec = System.Linq.Enumerable.ElementAtOrDefault(this.geoDoc.Descendants(System.Xml.Linq.XName.Get("location_type", "")), 0).Value;

                this.AddressTxtBlck.Text = strAddr;
                this.LatitudeTxtBlck.Text = strLat;
                this.LongitudeTxtBlck.Text = strLng;

                if ((strPrec == "APPROXIMATE")) {
                    this.AccuracyTxtBlck.Text = "Approximate";
                }
                else if ((strPrec == "ROOFTOP"))
                {
                    this.AccuracyTxtBlck.Text = "Precise";
                }
                else
                {
                    this.AccuracyTxtBlck.Text = "Approximate";
                }
                this.lat = double.Parse(strLat);
                this.lng = double.Parse(strLng);

                if ((this.SaveButton.IsEnabled == false)) {
                    this.SaveButton.IsEnabled = true;
                    this.RoadmapToggleButton.IsEnabled = true;
                    this.TerrainToggleButton.IsEnabled = true;
                }

            }
            else if ((strStatus == "ZERO_RESULTS")) {
                System.Windows.MessageBox.Show(("Unable to show results for: " + (System.Environment.NewLine + this.location)), "Unknown Location", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                this.DisplayXXXXXXs();
                this.AddressTxtBox.SelectAll();
            }

            this.ShowMapButton.IsEnabled = true;
            this.ZoomInButton.IsEnabled = true;
            this.ZoomOutButton.IsEnabled = true;
            this.MapProgressBar.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ShowMapImage() {
            System.Windows.Media.Imaging.BitmapImage bimg = new System.Windows.Media.Imaging.BitmapImage();
            string mapUrl = "/maps/api/staticmap?size=" + canvasWidth + "x" + canvasHeight + "&markers=size:mid%7Ccolor:red%7C" + this.location + "&zoom=" + System.Convert.ToString(this.zoom) + "&maptype=" + this.mapType + "&sensor=false&client=YOUR_CLIENT_ID";
            string Surl = this.Sign(mapUrl, keyString);
            bimg.BeginInit();
            bimg.UriSource = new System.Uri(Surl);
            bimg.EndInit();
            this.MapImage.Source = bimg;
        }

        private void ShowMapUsingLatLng() {
            System.Windows.Media.Imaging.BitmapImage SavedMapBM = new System.Windows.Media.Imaging.BitmapImage();

            string mapUrl = "/maps/api/staticmap?center=" + System.Convert.ToString(this.lat) + "," + System.Convert.ToString(this.lng) + "&size=" + this.canvasWidth + "x" + this.canvasHeight + "&markers=size:mid%7Ccolor:red%7C" + this.location + "&zoom=" + System.Convert.ToString(this.zoom) + "&maptype=" + this.mapType + "&sensor=false&client=YOUR_CLIENT_ID";
            string Surl = this.Sign(mapUrl, keyString);
            SavedMapBM.BeginInit();
            SavedMapBM.UriSource = new System.Uri(Surl);
            SavedMapBM.EndInit();
            this.MapImage.Source = SavedMapBM;
        }
        
        private void ZoomIn() {
            if ((21 > this.zoom)) {
                this.zoom = (this.zoom + 1);
                this.ShowMapUsingLatLng();
            }
            else if ((23 > this.zoom)) {
                this.zoom = (this.zoom + 1);
                this.canvasZoom = (this.canvasZoom + 0.2);

                if ((this.zoom == 23)) {
                    this.ZoomInButton.IsEnabled = false;
                }

                this.MapImage.RenderTransform = new System.Windows.Media.ScaleTransform(this.canvasZoom, this.canvasZoom);
                this.MapImage.UpdateLayout();

                int int_width = System.Convert.ToInt32(this.canvasWidth);
                int int_height = System.Convert.ToInt32(this.canvasHeight);

                System.Windows.Media.Imaging.RenderTargetBitmap rtb = new System.Windows.Media.Imaging.RenderTargetBitmap(int_width, int_height, 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
                rtb.Render(this.MapImage);

                System.Windows.Media.Imaging.PngBitmapEncoder pngImage = new System.Windows.Media.Imaging.PngBitmapEncoder();
                pngImage.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(rtb));
                string strBaseDir = System.AppDomain.CurrentDomain.BaseDirectory;

                using (System.IO.FileStream fileStream = new System.IO.FileStream(strBaseDir + ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.CaseNumber + ".png", System.IO.FileMode.Create)) {
                    pngImage.Save(fileStream);
                }
            }

            if ((this.ZoomOutButton.IsEnabled == false)) {
                this.ZoomOutButton.IsEnabled = true;
            }
        }
        
        private void ZoomOut() {
            if ((21 >= this.zoom)) {
                this.zoom = (this.zoom - 1);
                this.ShowMapUsingLatLng();
                if ((this.zoom == 4)) {
                    this.ZoomOutButton.IsEnabled = false;
                }
            }
            else if ((21 < this.zoom)) {
                this.zoom = (this.zoom - 1);
                this.canvasZoom = (this.canvasZoom - 0.2);

                if ((this.ZoomInButton.IsEnabled == false)) {
                    this.ZoomInButton.IsEnabled = true;
                }

                this.MapImage.RenderTransform = new System.Windows.Media.ScaleTransform(this.canvasZoom, this.canvasZoom);
                this.MapImage.UpdateLayout();

                int int_width = System.Convert.ToInt32(this.canvasWidth);
                int int_height = System.Convert.ToInt32(this.canvasHeight);

                System.Windows.Media.Imaging.RenderTargetBitmap rtb = new System.Windows.Media.Imaging.RenderTargetBitmap(int_width, int_height, 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
                rtb.Render(this.MapImage);

                System.Windows.Media.Imaging.PngBitmapEncoder pngImage = new System.Windows.Media.Imaging.PngBitmapEncoder();
                pngImage.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(rtb));
                string strBaseDir = System.AppDomain.CurrentDomain.BaseDirectory;

                using (System.IO.FileStream fileStream = new System.IO.FileStream(strBaseDir + ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.CaseNumber + ".png", System.IO.FileMode.Create)) {
                    pngImage.Save(fileStream);
                }

            }

            if ((this.ZoomInButton.IsEnabled == false)) {
                this.ZoomInButton.IsEnabled = true;
            }
        }

        private void MoveUp() {
            if ((this.lat < 88))
            {
                if ((this.zoom == 15))
                {
                    this.lat = (this.lat + 0.001);
                }
                else if ((this.zoom > 15))
                {
                    double y = (this.zoom - 15);
                    double ad = (((15 - y) * 0.001) / 15);

                    this.lat = (this.lat + ad);
                }
                else
                {
                    double y = (15 - this.zoom);
                    double ad = (((15 + y) * 0.001) / 15);

                    this.lat = (this.lat + ad);
                }
                this.ShowMapUsingLatLng();
            }
            else
            {
                this.lat = 90;
            }
        }

        private void MoveDown() {
            if ((this.lat > -88))
            {
                if ((this.zoom == 15))
                {
                    this.lat = (this.lat - 0.001);
                }
                else if ((this.zoom > 15))
                {
                    double y = (this.zoom - 15);
                    double ad = (((15 - y) * 0.001) / 15);

                    this.lat = (this.lat - ad);
                }
                else
                {
                    double y = (15 - this.zoom);
                    double ad = (((15 + y) * 0.001) / 15);

                    this.lat = (this.lat - ad);
                }
                this.ShowMapUsingLatLng();
            }
            else
            { 
                this.lat = -90;
            }
        }

        private void MoveLeft() {
            if ((this.lng > -178))
            {
                if ((this.zoom == 15))
                {
                    this.lng = (this.lng - 0.001);
                }
                else if ((this.zoom > 15))
                {
                    double y = (this.zoom - 15);
                    double ad = (((15 - y) * 0.001) / 15);

                    this.lng = (this.lng - ad);
                }
                else
                {
                    double y = (15 - this.zoom);
                    double ad = (((15 + y) * 0.001) / 15);

                    this.lng = (this.lng - ad);
                }
                this.ShowMapUsingLatLng();
            }
            else
            {
                this.lng = 180;
            }
        }

        private void MoveRight() {
            if ((this.lng < 178))
            {
                if ((this.zoom == 15))
                {
                    this.lng = (this.lng + 0.001);
                }
                else if ((this.zoom > 15))
                {
                    double y = (this.zoom - 15);
                    double ad = (((15 - y) * 0.001) / 15);

                    this.lng = (this.lng + ad);
                }
                else
                {
                    double y = (15 - this.zoom);
                    double ad = (((15 + y) * 0.001) / 15);

                    this.lng = (this.lng + ad);
                }
                this.ShowMapUsingLatLng();
            }
            else
            {
                this.lng = -180;
            }
        }

        private void DisplayXXXXXXs() {
            this.AddressTxtBlck.Text = "XXXXXXXXX, XXXXX, XXXXXX";
            this.LatitudeTxtBlck.Text = "XXXXXXXXXX";
            this.LongitudeTxtBlck.Text = "XXXXXXXXXX";
            this.AccuracyTxtBlck.Text = "XXXXXXXXX";
        }

        private void HideProgressBar() {
            this.MapProgressBar.Visibility = System.Windows.Visibility.Hidden;
            this.ShowMapButton.IsEnabled = true;
        }

        private void ShowMapButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            if ((this.AddressTxtBox.Text != System.String.Empty))
            {
                this.location = this.AddressTxtBox.Text.Replace(" ", "+");
                this.zoom = 15;
                this.mapType = "roadmap";
                System.Threading.Thread MapThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.GetGeocodeData));
                MapThread.Start();
                this.ShowMapImage();
                this.AddressTxtBox.SelectAll();
                this.ShowMapButton.IsEnabled = false;
                this.MapProgressBar.Visibility = System.Windows.Visibility.Visible;

                if ((!this.RoadmapToggleButton.IsChecked ?? false))
                {
                    this.RoadmapToggleButton.IsChecked = true;
                    this.TerrainToggleButton.IsChecked = false;
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Enter location address.", "Map App", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                this.AddressTxtBox.Focus();
            }
        }

        private void saveDialog_FileOk(object sender, System.EventArgs e) {
          
        }

        private void ZoomInButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.ZoomIn();
        }

        private void ZoomOutButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.ZoomOut();
        }

        private void SaveButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.saveWorker.RunWorkerAsync();
        }

        private void RoadmapToggleButton_Checked(object sender, System.Windows.RoutedEventArgs e) {
            if ((this.mapType != "roadmap")) {
                this.mapType = "roadmap";
                this.ShowMapUsingLatLng();

                this.TerrainToggleButton.IsChecked = false;
            }
        }

        private void TerrainToggleButton_Checked(object sender, System.Windows.RoutedEventArgs e) {
            if ((this.mapType != "terrain")) {
                this.mapType = "terrain";
                this.ShowMapUsingLatLng();

                this.RoadmapToggleButton.IsChecked = false;
            }
        }

        private void MapImage_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
        }
        
        private void Window1_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            this.AddressTxtBox.Focus();

            this.saveDialog.DefaultExt = "png";
            this.saveDialog.Title = "Save Map Image";
            this.saveDialog.OverwritePrompt = true;
            this.saveDialog.Filter = "(*.png)|*.png";
            this.saveDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveDialog_FileOk);

            string StreetPreDir = "";
            if (!string.IsNullOrEmpty(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.StreetPreDir)) {
                StreetPreDir = (ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.StreetPreDir + "+");
            }
            string StreetNum = "";
            if (!string.IsNullOrEmpty(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.StreetNum)){
                StreetNum = (ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.StreetNum + "+");
            }
            string StreetName = "";
            if (!string.IsNullOrEmpty(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.StreetName)) {
                StreetName = (ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.StreetName + "+");
            }
            string StreetSuf = "";
            if (!string.IsNullOrEmpty(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.StreetSuf)) {
                StreetSuf = (ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.StreetSuf + "+");
            }
            string StreetPostDir = "";
            if (!string.IsNullOrEmpty(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.StreetPostDir)) {
                StreetPostDir = (ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.StreetPostDir + "+");
            }
            string IntersectingStreetPreDir = "";
            if (!string.IsNullOrEmpty(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.IntersectingStreetPreDir)) {
                IntersectingStreetPreDir = (ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.IntersectingStreetPreDir + "+");
            }
            string IntersectingStreetNum = "";
            if (!string.IsNullOrEmpty(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.IntersectingStreetNum)) {
                IntersectingStreetNum = (ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.IntersectingStreetNum + "+");
            }
            string IntersectingStreetName = "";
            if (!string.IsNullOrEmpty(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.IntersectingStreetName)) {
                IntersectingStreetName = (ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.IntersectingStreetName + "+");
            }
            string IntersectingStreetSuf = "";
            if (!string.IsNullOrEmpty(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.IntersectingStreetSuf)) {
                IntersectingStreetSuf = (ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.IntersectingStreetSuf + "+");
            }
            string IntersectingStreetPostDir = "";
            if (!string.IsNullOrEmpty(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.IntersectingStreetPostDir)) {
                IntersectingStreetPostDir = (ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.IntersectingStreetPostDir + "+");
            }
            string Latitude = "";
            if (!string.IsNullOrEmpty(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.Latitude)) {
                Latitude = (ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.Latitude + "+");
            }
            string Longitude = "";
            if (!string.IsNullOrEmpty(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.Longitude)) {
                Longitude = (ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.Longitude + "+");
            }
            string FKING = "";
            if ((IntersectingStreetName != "")) {
                FKING = "and+";
            }
            string City = "";
            if (!string.IsNullOrEmpty(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.CITY)) {
                City = (ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.CITY + "+");
            }
            string State = "";
            if (!string.IsNullOrEmpty(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.State)) {
                State = ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.State;
            }

            // Format location parameter and then show the map.
            if ((Latitude != "") & (Longitude != "")) {
                this.location = (Latitude + ("," + Longitude));
            }
            else {
                this.location = (StreetPreDir + (StreetNum + (StreetName + (StreetSuf + (StreetPostDir
                        + (FKING + (IntersectingStreetPreDir + (IntersectingStreetNum + (IntersectingStreetName
                        + (IntersectingStreetSuf + (IntersectingStreetPostDir + (City + State))))))))))));
            }

            if ((this.location != "")) {
                char[] argTrimStart = new char[] { '+' };
                if (this.location.StartsWith("+")) {
                    this.location = this.location.TrimStart(argTrimStart);
                }
                char[] argTrimEnd = new char[] { '+' };
                if (this.location.EndsWith("+")) {
                    this.location = this.location.TrimEnd(argTrimEnd);
                }
                this.location = this.location.Replace(" ", "+");
                this.zoom = 15;
                this.mapType = "roadmap";
                System.Threading.Thread MapThread = new System.Threading.Thread(this.GetGeocodeData);
                MapThread.Start();
                this.ShowMapImage();
                this.AddressTxtBox.SelectAll();
                this.ShowMapButton.IsEnabled = false;
                this.MapProgressBar.Visibility = System.Windows.Visibility.Visible;

                if (!(this.RoadmapToggleButton.IsChecked ?? false)) {
                    this.RoadmapToggleButton.IsChecked = true;
                    this.TerrainToggleButton.IsChecked = false;
                }
            }
            else if ((sender is ZALVERO.GoogleWindow)) {
                ZALVERO.GoogleWindow thisForm = (ZALVERO.GoogleWindow)sender;
                thisForm.Close();
            }
        }
        
        private void MinimizeButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.WindowState = System.Windows.WindowState.Minimized;
        }
        
        private void CloseButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            string strBaseDir = System.AppDomain.CurrentDomain.BaseDirectory;
            string strImageFileName = ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.CaseNumber + ".png";

            if ((System.IO.File.Exists(strBaseDir + strImageFileName))) {
                System.IO.File.Delete(strBaseDir + strImageFileName);
            }

            this.Close();
        }
        
        private void BgndRectangle_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            this.DragMove();
        }
        
        private void MoveUpButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.MoveUp();
        }
        
        private void MoveDownButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.MoveDown();
        }
        
        private void MoveLeftButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.MoveLeft();
        }
        
        private void MoveRightButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.MoveRight();
        }

        internal virtual System.Windows.Shapes.Rectangle BgndRectangle {
            get {
                return this._BgndRectangle;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.Input.MouseButtonEventHandler handler = new System.Windows.Input.MouseButtonEventHandler(this.BgndRectangle_MouseLeftButtonDown);
                if ((this._BgndRectangle != null)) {
                    this._BgndRectangle.MouseLeftButtonDown -= handler;
                }
                this._BgndRectangle = value;
                if ((this._BgndRectangle != null)) {
                    this._BgndRectangle.MouseLeftButtonDown += handler;
                }
            }
        }
        
        internal virtual System.Windows.Controls.Grid TitleGrid {
            get {
                return this._TitleGrid;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._TitleGrid = value;
            }
        }
        
        internal virtual System.Windows.Controls.TextBlock TitleTxtBlck {
            get {
                return this._TitleTxtBlck;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._TitleTxtBlck = value;
            }
        }
        
        internal virtual System.Windows.Controls.Button CloseButton {
            get {
                return this._CloseButton;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.CloseButton_Click);
                if ((this._CloseButton != null)) {
                    this._CloseButton.Click -= handler;
                }
                this._CloseButton = value;
                if ((this._CloseButton != null)) {
                    this._CloseButton.Click += handler;
                }
            }
        }
        
        internal virtual System.Windows.Controls.Button MinimizeButton {
            get {
                return this._MinimizeButton;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.MinimizeButton_Click);
                if ((this._MinimizeButton != null)) {
                    this._MinimizeButton.Click -= handler;
                }
                this._MinimizeButton = value;
                if ((this._MinimizeButton != null)) {
                    this._MinimizeButton.Click += handler;
                }
            }
        }
        
        internal virtual System.Windows.Controls.Grid MapImageGrid {
            get {
                return this._MapImageGrid;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MapImageGrid = value;
            }
        }
        
        internal virtual System.Windows.Shapes.Rectangle MIGBgndRct {
            get {
                return this._MIGBgndRct;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MIGBgndRct = value;
            }
        }
        
        internal virtual System.Windows.Controls.Canvas MyCanvas {
            get {
                return this._MyCanvas;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MyCanvas = value;
            }
        }
        
        internal virtual System.Windows.Controls.Image MapImage {
            get {
                return this._MapImage;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.Input.MouseButtonEventHandler handler = new System.Windows.Input.MouseButtonEventHandler(this.MapImage_MouseLeftButtonUp);
                if ((this._MapImage != null)) {
                    this._MapImage.MouseLeftButtonUp -= handler;
                }
                this._MapImage = value;
                if ((this._MapImage != null)) {
                    this._MapImage.MouseLeftButtonUp += handler;
                }
            }
        }
        
        internal virtual System.Windows.Shapes.Rectangle ImageRct {
            get {
                return this._ImageRct;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._ImageRct = value;
            }
        }
        
        internal virtual System.Windows.Controls.ProgressBar MapProgressBar {
            get {
                return this._MapProgressBar;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MapProgressBar = value;
            }
        }
        
        internal virtual System.Windows.Controls.Button ZoomInButton {
            get {
                return this._ZoomInButton;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.ZoomInButton_Click);
                if ((this._ZoomInButton != null)) {
                    this._ZoomInButton.Click -= handler;
                }
                this._ZoomInButton = value;
                if ((this._ZoomInButton != null)) {
                    this._ZoomInButton.Click += handler;
                }
            }
        }
        
        internal virtual System.Windows.Controls.Button ZoomOutButton {
            get {
                return this._ZoomOutButton;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.ZoomOutButton_Click);
                if ((this._ZoomOutButton != null)) {
                    this._ZoomOutButton.Click -= handler;
                }
                this._ZoomOutButton = value;
                if ((this._ZoomOutButton != null)) {
                    this._ZoomOutButton.Click += handler;
                }
            }
        }
        
        internal virtual System.Windows.Controls.Button SaveButton {
            get {
                return this._SaveButton;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.SaveButton_Click);
                if ((this._SaveButton != null)) {
                    this._SaveButton.Click -= handler;
                }
                this._SaveButton = value;
                if ((this._SaveButton != null)) {
                    this._SaveButton.Click += handler;
                }
            }
        }
        
        internal virtual System.Windows.Controls.Primitives.ToggleButton RoadmapToggleButton {
            get {
                return this._RoadmapToggleButton;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.RoadmapToggleButton_Checked);
                if ((this._RoadmapToggleButton != null)) {
                    this._RoadmapToggleButton.Checked -= handler;
                }
                this._RoadmapToggleButton = value;
                if ((this._RoadmapToggleButton != null)) {
                    this._RoadmapToggleButton.Checked += handler;
                }
            }
        }
        
        internal virtual System.Windows.Controls.Primitives.ToggleButton TerrainToggleButton {
            get {
                return this._TerrainToggleButton;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.TerrainToggleButton_Checked);
                if ((this._TerrainToggleButton != null)) {
                    this._TerrainToggleButton.Checked -= handler;
                }
                this._TerrainToggleButton = value;
                if ((this._TerrainToggleButton != null)) {
                    this._TerrainToggleButton.Checked += handler;
                }
            }
        }
        
        internal virtual System.Windows.Controls.Viewbox MoveBtnsVwBox {
            get {
                return this._MoveBtnsVwBox;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MoveBtnsVwBox = value;
            }
        }
        
        internal virtual System.Windows.Controls.Button MoveUpButton {
            get {
                return this._MoveUpButton;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.MoveUpButton_Click);
                if ((this._MoveUpButton != null)) {
                    this._MoveUpButton.Click -= handler;
                }
                this._MoveUpButton = value;
                if ((this._MoveUpButton != null)) {
                    this._MoveUpButton.Click += handler;
                }
            }
        }
        
        internal virtual System.Windows.Controls.Button MoveDownButton {
            get {
                return this._MoveDownButton;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.MoveDownButton_Click);
                if ((this._MoveDownButton != null)) {
                    this._MoveDownButton.Click -= handler;
                }
                this._MoveDownButton = value;
                if ((this._MoveDownButton != null)) {
                    this._MoveDownButton.Click += handler;
                }
            }
        }
        
        internal virtual System.Windows.Controls.Button MoveLeftButton {
            get {
                return this._MoveLeftButton;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.MoveLeftButton_Click);
                if ((this._MoveLeftButton != null)) {
                    this._MoveLeftButton.Click -= handler;
                }
                this._MoveLeftButton = value;
                if ((this._MoveLeftButton != null)) {
                    this._MoveLeftButton.Click += handler;
                }
            }
        }
        
        internal virtual System.Windows.Controls.Button MoveRightButton {
            get {
                return this._MoveRightButton;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.MoveRightButton_Click);
                if ((this._MoveRightButton != null)) {
                    this._MoveRightButton.Click -= handler;
                }
                this._MoveRightButton = value;
                if ((this._MoveRightButton != null)) {
                    this._MoveRightButton.Click += handler;
                }
            }
        }
        
        internal virtual System.Windows.Controls.TextBlock AddressTxtBlck {
            get {
                return this._AddressTxtBlck;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._AddressTxtBlck = value;
            }
        }
        
        internal virtual System.Windows.Controls.Grid LatLngGrid {
            get {
                return this._LatLngGrid;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._LatLngGrid = value;
            }
        }
        
        internal virtual System.Windows.Controls.TextBlock LatTxtBlck {
            get {
                return this._LatTxtBlck;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._LatTxtBlck = value;
            }
        }
        
        internal virtual System.Windows.Controls.TextBlock LatitudeTxtBlck {
            get {
                return this._LatitudeTxtBlck;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._LatitudeTxtBlck = value;
            }
        }
        
        internal virtual System.Windows.Controls.TextBlock LngTxtBlck {
            get {
                return this._LngTxtBlck;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._LngTxtBlck = value;
            }
        }
        
        internal virtual System.Windows.Controls.TextBlock LongitudeTxtBlck {
            get {
                return this._LongitudeTxtBlck;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._LongitudeTxtBlck = value;
            }
        }
        
        internal virtual System.Windows.Controls.Grid ApproxPrecGrid {
            get {
                return this._ApproxPrecGrid;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._ApproxPrecGrid = value;
            }
        }
        
        internal virtual System.Windows.Controls.TextBlock AccuracyTxtBlck {
            get {
                return this._AccuracyTxtBlck;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._AccuracyTxtBlck = value;
            }
        }
        
        internal virtual System.Windows.Controls.TextBox AddressTxtBox {
            get {
                return this._AddressTxtBox;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._AddressTxtBox = value;
            }
        }
        
        internal virtual System.Windows.Controls.Button ShowMapButton {
            get {
                return this._ShowMapButton;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.ShowMapButton_Click);
                if ((this._ShowMapButton != null)) {
                    this._ShowMapButton.Click -= handler;
                }
                this._ShowMapButton = value;
                if ((this._ShowMapButton != null)) {
                    this._ShowMapButton.Click += handler;
                }
            }
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Diagrammer;component/googlewindow.xaml", System.UriKind.Relative);
            
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
                this.BgndRectangle = ((System.Windows.Shapes.Rectangle)(target));
                return;
            case 2:
                this.TitleGrid = ((System.Windows.Controls.Grid)(target));
                return;
            case 3:
                this.TitleTxtBlck = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 4:
                this.CloseButton = ((System.Windows.Controls.Button)(target));
                return;
            case 5:
                this.MinimizeButton = ((System.Windows.Controls.Button)(target));
                return;
            case 6:
                this.MapImageGrid = ((System.Windows.Controls.Grid)(target));
                return;
            case 7:
                this.MIGBgndRct = ((System.Windows.Shapes.Rectangle)(target));
                return;
            case 8:
                this.MyCanvas = ((System.Windows.Controls.Canvas)(target));
                return;
            case 9:
                this.MapImage = ((System.Windows.Controls.Image)(target));
                return;
            case 10:
                this.ImageRct = ((System.Windows.Shapes.Rectangle)(target));
                return;
            case 11:
                this.MapProgressBar = ((System.Windows.Controls.ProgressBar)(target));
                return;
            case 12:
                this.ZoomInButton = ((System.Windows.Controls.Button)(target));
                return;
            case 13:
                this.ZoomOutButton = ((System.Windows.Controls.Button)(target));
                return;
            case 14:
                this.SaveButton = ((System.Windows.Controls.Button)(target));
                return;
            case 15:
                this.RoadmapToggleButton = ((System.Windows.Controls.Primitives.ToggleButton)(target));
                return;
            case 16:
                this.TerrainToggleButton = ((System.Windows.Controls.Primitives.ToggleButton)(target));
                return;
            case 17:
                this.MoveBtnsVwBox = ((System.Windows.Controls.Viewbox)(target));
                return;
            case 18:
                this.MoveUpButton = ((System.Windows.Controls.Button)(target));
                return;
            case 19:
                this.MoveDownButton = ((System.Windows.Controls.Button)(target));
                return;
            case 20:
                this.MoveLeftButton = ((System.Windows.Controls.Button)(target));
                return;
            case 21:
                this.MoveRightButton = ((System.Windows.Controls.Button)(target));
                return;
            case 22:
                this.AddressTxtBlck = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 23:
                this.LatLngGrid = ((System.Windows.Controls.Grid)(target));
                return;
            case 24:
                this.LatTxtBlck = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 25:
                this.LatitudeTxtBlck = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 26:
                this.LngTxtBlck = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 27:
                this.LongitudeTxtBlck = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 28:
                this.ApproxPrecGrid = ((System.Windows.Controls.Grid)(target));
                return;
            case 29:
                this.AccuracyTxtBlck = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 30:
                this.AddressTxtBox = ((System.Windows.Controls.TextBox)(target));
                return;
            case 31:
                this.ShowMapButton = ((System.Windows.Controls.Button)(target));
                return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
