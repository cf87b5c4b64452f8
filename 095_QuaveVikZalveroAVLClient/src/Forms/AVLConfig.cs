/*
 * Provides a tabbed Windows Forms dialog that edits the client's settings: the chosen AVL server
 * ID, the GPS input device (serial port, USB device or IP endpoint), the server and client IP
 * endpoints, and local unit and parsing options. Each tab's controls are refilled from storage
 * when the tab is selected, and written back only when that tab's Save button is clicked. Every
 * settings object is turned into an XML string through XMLHelper before it is stored. Two stores
 * are used: AVLSettings for values keyed by server ID alone, and AVLWksSet for values keyed by a
 * workstation or machine name plus the server ID. The server ID held in AVLServerID is state
 * shared by all tabs, and until it is non-empty the tab handler keeps sending the user back to the
 * server ID tab.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using QuaveVik.Zalvero.AVL.Tools;
using QuaveVik.Zalvero.AVL.Tools.DTO;
using QuaveVik.Zalvero.AVL.Tools.DTO.Settings;
using QuaveVik.Zalvero.AVL.Tools.DBHelper;
using QuaveVik.Zalvero.AVL.Tools.BtrieveAccess;
using System.Security;
using QuaveVik.Zalvero.AVL.Tools.Utility;
using System.Management;
using System.IO.Ports;


namespace QuaveVik.Zalvero.AVL.Client.Forms 
{
    public class AVLConfig : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private TabControl tabConfigureAVL;
        private TabPage tabConfigServerIP;
        private TabPage tabConfigLocal;
        private Label label1;
        private TextBox txtServerPort;
        private TextBox txtServerIPAddress;
        private Label label2;
        private Button btnSaveServerIP;
        private Label label8;
        private TextBox LSettxtUnitID;
        private Button btnSaveLocalSettings;
        private CheckBox LSetchkUseNMEAParser;
        private TabPage tabConfigLocalIP;
        private Button btnSaveClientIP;
        private Label label10;
        private Label label11;
        private TextBox txtClientPort;
        private TextBox txtClientIP;
        private TabPage tabConfigAVLSvr;
        private Label label12;
        private ComboBox avlSvrIDcboAVLServerID;
        private Button btnSaveAVLServerID;
        private Button btnLocalIPDefault;
        private Button btnLSetDefault;
        private TabPage tabConfigComPort;
        private ComboBox comSetcboStopBits;
        private ComboBox comSetcboDataBits;
        private ComboBox comSetcboParity;
        private ComboBox comSetcboBaudRate;
        private Button btnComSettingDefaults;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Button btnSaveComSettings;
        private ComboBox comSetcboComPort;
        /// <summary>
        /// Store for settings keyed only by server ID. Here that is the server IP endpoints and the
        /// list of known server IDs.
        /// </summary>
        private AVLSettings AVLSettingsAccess = new AVLSettings();
        /// <summary>
        /// Store for settings keyed by a workstation identifier plus a server ID. The current
        /// server ID, device settings, local settings and client IP all live here.
        /// </summary>
        private AVLWksSet AVLWksSetAccess = new AVLWksSet();


        /// <summary>
        /// The server ID every other tab reads and writes under. An empty string means none has
        /// been chosen yet. It gates tab switching and makes each setup method show blank objects
        /// instead of loading.
        /// </summary>
        private string AVLServerID = "";
        /// <summary>
        /// Passed to WorkStation.getID to form the workstation key for most AVLWksSet reads and
        /// writes.
        /// </summary>
        private string MPSExePath = "";
        private CheckBox LSetchkUseTrimbleParser;
        private Label label14;
        private Label label13;
        private Label label9;
        private ComboBox devSetcboInputSource;
        private TextBox txtComPort;
        private TextBox txtComIPAddress;
        private Label label15;
        private ComboBox devSetcboUSBDevice;
        private Label label23;
        private TextBox txtServerIPv6Address;
        private Label label24;
        private TextBox txtClientIPv6;

        public AVLConfig(string exePath)
        {
            // Controls must exist before any setup method touches them, so this call comes first.
            InitializeComponent();
            MPSExePath = exePath;
            // Loads the server ID last saved for this workstation. The key is the workstation ID
            // and a constant, with an empty server part, so the lookup does not depend on any
            // server ID.
            AVLServerID = AVLWksSetAccess.LoadSetting(WorkStation.getID(MPSExePath), AVLSettingConstants.AVLCurrentClientServerID, "");
            // The server ID tab is added first and is selected at index 0. SelectedIndexChanged
            // does not fire for the tab shown at startup, so its combo is filled here.
            setUpTabConfigAVLSvrID();

        }


        private void tabConfigureAVL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While no server ID is set, every tab except the server ID tab is refused.
            // Reassigning SelectedTab raises this handler again with the server ID tab selected,
            // and that pass loads the tab.
            if (AVLServerID == "" )
            {
                if (tabConfigureAVL.SelectedTab != tabConfigAVLSvr)
                {
                    MessageBox.Show("You must enter an AVL Server ID first");
                    tabConfigureAVL.SelectedTab = tabConfigAVLSvr;
                    return;
                }
            }

            // Each tab is reloaded from storage every time it is selected. Any unsaved edits on a
            // tab are therefore lost when the user leaves it and comes back.
            if (tabConfigureAVL.SelectedTab == tabConfigAVLSvr)
            {
                setUpTabConfigAVLSvrID();
            }
            if (tabConfigureAVL.SelectedTab == tabConfigComPort)
            {
                setUpTabConfigComPort();
            }
            if (tabConfigureAVL.SelectedTab == tabConfigLocal)
            {
                setUpTabConfigLocal();
            }

            if (tabConfigureAVL.SelectedTab == tabConfigLocalIP)
            {
                setUpTabConfigLocalIP();
            }

            if (tabConfigureAVL.SelectedTab == tabConfigServerIP)
            {
                setUpTabConfigServerIP();
            }

        }

        private void setUpTabConfigAVLSvrID()
        {
            // The server list is fetched on every visit, but it is added only while the combo is
            // empty. This keeps revisits from duplicating the entries.
            ArrayList servers = AVLSettingsAccess.GetSettingList("");
            
            if (avlSvrIDcboAVLServerID.Items.Count == 0)
            {
                foreach (string s in servers)
                {
                    avlSvrIDcboAVLServerID.Items.Add(s);
                }
            }
            // The combo is editable, so the current ID is shown even if it is not one of the
            // listed servers.
            avlSvrIDcboAVLServerID.Text = AVLServerID;

        }

        private void btnSaveAVLServerID_Click(object sender, EventArgs e)
        {
            // Saves under the same workstation key the constructor reads. The ID is stored before
            // the field is updated, and the other tabs use the new ID from then on.
            AVLWksSetAccess.SaveSetting(WorkStation.getID(MPSExePath), AVLSettingConstants.AVLCurrentClientServerID, "", avlSvrIDcboAVLServerID.Text);
            // Saving an empty combo text leaves AVLServerID empty, so the other tabs stay locked.
            AVLServerID = avlSvrIDcboAVLServerID.Text;
        }


        private void setUpTabConfigComPort()
        {
            // Blank objects for all three input types are made so every panel can be filled, even
            // when nothing or only one type is stored.
            AVLComPortConfig comPortSetting = new AVLComPortConfig();
            AVLUSBConfig usbSetting = new AVLUSBConfig();
            AVLIPConfig IPSetting = new AVLIPConfig();

            if (AVLServerID == "")
            {
                comPortSetting = new AVLComPortConfig();
                return;
            }

            // Serial, USB and IP configurations share this one setting key, so only one of the
            // three can be stored at a time.
            string s = AVLWksSetAccess.LoadSetting(WorkStation.getID(MPSExePath), AVLServerID, AVLSettingConstants.AVLClientComPortSettings);

            if (s != "")
            {
                XMLHelper xmlHelper = new XMLHelper();
                // The stored type is recognised by finding its class name inside the XML text. For
                // example, XML serialized from an AVLComPortConfig contains "AVLComPortConfig" and
                // takes the first branch. Text matching none of the names leaves all three objects
                // blank.
                if (s.IndexOf("AVLComPortConfig") != -1)
                {
                    comPortSetting = (AVLComPortConfig)xmlHelper.Deserialize(s, typeof(AVLComPortConfig));
                    SetComPortDefaults(comPortSetting);
                    // Selects the input source whose settings were found. The combo items are
                    // "Serial Port", "USB Device" and "IP Address", and these strings match them.
                    devSetcboInputSource.Text = "Serial Port";

                }
                else if (s.IndexOf("AVLUSBConfig") != -1)
                {
                    usbSetting = (AVLUSBConfig)xmlHelper.Deserialize(s, typeof(AVLUSBConfig));
                    devSetcboInputSource.Text = "USB Device";

                }
                else if (s.IndexOf("AVLIPConfig") != -1)
                {
                    IPSetting = (AVLIPConfig)xmlHelper.Deserialize(s, typeof(AVLIPConfig));
                    devSetcboInputSource.Text = "IP Address";

                }

                xmlHelper = null;

            }
            // All three panels are filled. The type that was loaded shows its stored values, and
            // the other two show blank objects. Switching input source then shows sensible values
            // without another load.
            SetComPortDefaults(comPortSetting);
            SetUSBDefaults(usbSetting);
            SetIPDefaults(IPSetting);
        }


        private void SetIPDefaults(AVLIPConfig IPSetting)
        {
            txtComIPAddress.Text = IPSetting.IPAddress;
            txtComPort.Text = IPSetting.IPPort;
            
        }


        private void SetUSBDefaults(AVLUSBConfig USBSetting)
        {
            // Rescans the attached USB devices on each call, rebuilding the device list before any
            // selection is applied.
            findDevices();

            // A device is preselected only when both IDs were stored. The text is built in the
            // same "Manufacturer:... - Model:..." shape findDevices uses, so the save handler can
            // parse it back.
            if (USBSetting.ManufacturerID != "" && USBSetting.ProductID != "")
            {
                devSetcboUSBDevice.Text = "Manufacturer:" + USBSetting.ManufacturerID + " - Model:" + USBSetting.ProductID;
            }

        }


        private void SetComPortDefaults(AVLComPortConfig comPortSetting)
        {
            

            // Each list is filled only while empty, so revisiting the tab does not duplicate
            // entries.
            if (comSetcboParity.Items.Count == 0)
            {
                // Parity and stop bits offer the System.IO.Ports enum names, such as "None" or
                // "One". Stored values and the Defaults button use these names as text.
                foreach (string ss in Enum.GetNames(typeof(Parity)))
                {
                    comSetcboParity.Items.Add(ss);
                }
            }
            if (comSetcboStopBits.Items.Count == 0)
            {
                foreach (string ss in Enum.GetNames(typeof(StopBits)))
                {
                    comSetcboStopBits.Items.Add(ss);
                }

            }
            if (comSetcboComPort.Items.Count == 0)
            {
                // Port names come from the ports present when the list is first filled. Ports
                // attached later are not added unless the list is empty, but a name can still be
                // typed into the editable combo.
                foreach (string ss in SerialPort.GetPortNames())
                {
                    comSetcboComPort.Items.Add(ss);
                   
                }
            }
            if (comSetcboBaudRate.Items.Count == 0)
            {
                comSetcboBaudRate.Items.AddRange(new object[] {
						"300",
						"600",
						"1200",
						"2400",
						"4800",
						"9600",
						"14400",
						"19200",
						"38400",
						"57600",
						"115200"});
            }
            if (comSetcboDataBits.Items.Count == 0)
            {
                comSetcboDataBits.Items.AddRange(new object[] {
						"5",
						"6",
						"7",
						"8"});
            }

            // Values are applied as text, so a stored value that is not in a list is still shown
            // as typed.
            comSetcboBaudRate.Text = comPortSetting.BaudRate;
            comSetcboComPort.Text = comPortSetting.ComPort;
            comSetcboParity.Text = comPortSetting.Parity;
            comSetcboDataBits.Text = comPortSetting.NumDataBits;
            comSetcboStopBits.Text = comPortSetting.NumStopBits;
        }
               
        

        private void btnSaveComSettings_Click(object sender, EventArgs e)
        {
            XMLHelper xmlHelper = new XMLHelper();

            // Convert.ToString turns a null SelectedItem into an empty string. When no input
            // source is selected, no case matches and nothing is saved.
            switch (Convert.ToString(devSetcboInputSource.SelectedItem).ToUpper())
            {
                case "SERIAL PORT":
                    AVLComPortConfig comPortSetting = new AVLComPortConfig();
                    comPortSetting.BaudRate = comSetcboBaudRate.Text;
                    comPortSetting.ComPort = comSetcboComPort.Text;
                    comPortSetting.Parity = comSetcboParity.Text;
                    comPortSetting.NumDataBits = comSetcboDataBits.Text;
                    comPortSetting.NumStopBits = comSetcboStopBits.Text;
                    string s = xmlHelper.Serialize(comPortSetting);
                    // The settings XML is written under the shared device key, replacing any USB
                    // or IP configuration stored there before.
                    AVLWksSetAccess.SaveSetting(WorkStation.getID(MPSExePath), AVLServerID, AVLSettingConstants.AVLClientComPortSettings, s);
                    break;
                case "USB DEVICE":
                    AVLUSBConfig usbSetting = new AVLUSBConfig();
                    char[] strArr = { ':', '-' };
                    // Splitting on ':' and '-' turns "Manufacturer:0ABC - Model:0123" into
                    // "Manufacturer", "0ABC ", " Model", "0123". The third from last and the last
                    // items, trimmed, are the two IDs. Every entry built in findDevices ends in
                    // this form.
                    string[] items = devSetcboUSBDevice.Text.Split(strArr);
                    // Text with fewer than four pieces cannot hold both IDs, so nothing is saved.
                    // An empty or hand-typed entry ends the save here.
                    if (items.Length < 4)
                        break;
                    // Counting from the end lets entries that begin with a manufacturer name, such
                    // as "Name - Manufacturer:0ABC - Model:0123", still give "0ABC" and "0123".
                    usbSetting.ManufacturerID = items[items.Length - 3].Trim();
                    usbSetting.ProductID = items[items.Length - 1].Trim();
                    string t = xmlHelper.Serialize(usbSetting);
                    AVLWksSetAccess.SaveSetting(WorkStation.getID(MPSExePath), AVLServerID, AVLSettingConstants.AVLClientComPortSettings, t);
                    break;
                case "IP ADDRESS":
                    AVLIPConfig IPSetting = new AVLIPConfig();
                    IPSetting.IPAddress = txtComIPAddress.Text;
                    IPSetting.IPPort = txtComPort.Text;
                    string u = xmlHelper.Serialize(IPSetting);
                    // An IP device configuration also replaces whatever serial or USB
                    // configuration was stored under the same key.
                    AVLWksSetAccess.SaveSetting(WorkStation.getID(MPSExePath), AVLServerID, AVLSettingConstants.AVLClientComPortSettings, u);
                    break;
        
            
            
            }
        
        
           
        }

        private void setUpTabConfigServerIP()
        {
            AVLIPConfig serverIP;
            AVLIPConfig serverIPv6;

            // With no server ID there is no key to load under, so blank objects are shown.
            if (AVLServerID == "")
            {
                serverIP = new AVLIPConfig();
                serverIPv6 = new AVLIPConfig();
            }
            else
            {
                // Server endpoints are read from the server-wide store, keyed by server ID only.
                // Every workstation using this server ID therefore sees the same values.
                string ipString = AVLSettingsAccess.LoadSetting(AVLServerID, AVLSettingConstants.AVLSvrClientConnectionIPAddress);
                // An empty string means the setting was never saved, and a blank object is used
                // instead of deserializing.
                if (ipString == "")
                {
                    serverIP = new AVLIPConfig();
                }
                else
                {
                    serverIP = (AVLIPConfig)new XMLHelper().Deserialize(ipString, typeof(AVLIPConfig));
                }

                string ipv6String = AVLSettingsAccess.LoadSetting(AVLServerID, AVLSettingConstants.AVLSvrClientConnectionIPv6Address);
                if (ipv6String == "")
                {
                    serverIPv6 = new AVLIPConfig();
                }
                else
                {
                    serverIPv6 = (AVLIPConfig)new XMLHelper().Deserialize(ipv6String, typeof(AVLIPConfig));
                }
            }


            txtServerIPAddress.Text = serverIP.IPAddress;
            txtServerIPv6Address.Text = serverIPv6.IPAddress;
            // Only the IPv4 entry's port is shown. The save handler writes the same port into both
            // entries.
            txtServerPort.Text = serverIP.IPPort;

           
        }

        private void btnSaveServerIP_Click(object sender, EventArgs e)
        {
            AVLIPConfig serverIP = new AVLIPConfig();
            serverIP.IPAddress = txtServerIPAddress.Text;
            serverIP.IPPort = txtServerPort.Text;
            string ipString = new XMLHelper().Serialize(serverIP);
            // The IPv4 and IPv6 addresses are saved as two separate XML settings, each holding the
            // shared port from txtServerPort.
            AVLSettingsAccess.SaveSetting(AVLServerID, AVLSettingConstants.AVLSvrClientConnectionIPAddress, ipString);

            AVLIPConfig serverIPv6 = new AVLIPConfig();
            serverIPv6.IPAddress = txtServerIPv6Address.Text;
            serverIPv6.IPPort = txtServerPort.Text;
            string ipv6String = new XMLHelper().Serialize(serverIPv6);
            AVLSettingsAccess.SaveSetting(AVLServerID, AVLSettingConstants.AVLSvrClientConnectionIPv6Address, ipv6String);
        }

        private void setUpTabConfigLocalIP()
        {
            AVLIPConfig clientIP;
            AVLIPConfig clientIPv6;

            if (AVLServerID == "")
            {
                clientIP = new AVLIPConfig();
                clientIPv6 = new AVLIPConfig();
            }
            else
            {
                // The client IP settings are keyed by Environment.MachineName, not by the
                // WorkStation.getID value used on the device and local tabs. The save handler uses
                // the same key.
                string ipString = AVLWksSetAccess.LoadSetting(Environment.MachineName, AVLServerID, AVLSettingConstants.AVLClientMapIPSetting);
                if (ipString == "")
                {
                    clientIP = new AVLIPConfig();
                }
                else
                {
                    clientIP = (AVLIPConfig)new XMLHelper().Deserialize(ipString, typeof(AVLIPConfig));
                }

                string ipv6String = AVLWksSetAccess.LoadSetting(Environment.MachineName, AVLServerID, AVLSettingConstants.AVLClientMapIPv6Setting);
                if (ipv6String == "")
                {
                    clientIPv6 = new AVLIPConfig();
                }
                else
                {
                    clientIPv6 = (AVLIPConfig)new XMLHelper().Deserialize(ipv6String, typeof(AVLIPConfig));
                }
            }
            txtClientIP.Text = clientIP.IPAddress;
            txtClientIPv6.Text = clientIPv6.IPAddress;
            // As on the server tab, the port is taken from the IPv4 entry only.
            txtClientPort.Text = clientIP.IPPort;

            
        }

        private void btnSaveClientIP_Click(object sender, EventArgs e)
        {
            AVLIPConfig clientIP = new AVLIPConfig();
            clientIP.IPAddress = txtClientIP.Text;
            clientIP.IPPort = txtClientPort.Text;

            string ipString = new XMLHelper().Serialize(clientIP);
            // Both entries get the same port, and they are stored under the same machine-name key
            // that setUpTabConfigLocalIP reads.
            AVLWksSetAccess.SaveSetting(Environment.MachineName, AVLServerID, AVLSettingConstants.AVLClientMapIPSetting, ipString);

            AVLIPConfig clientIPv6 = new AVLIPConfig();
            clientIPv6.IPAddress = txtClientIPv6.Text;
            clientIPv6.IPPort = txtClientPort.Text;

            string ipv6String = new XMLHelper().Serialize(clientIPv6);
            AVLWksSetAccess.SaveSetting(Environment.MachineName, AVLServerID, AVLSettingConstants.AVLClientMapIPv6Setting, ipv6String);
        }



        private void setUpTabConfigLocal()
        {
            AVLLocalClientSettings localSettings;
            if (AVLServerID == "")
            {
                localSettings = new AVLLocalClientSettings();
            }
            else
            {
                // Unit ID and parser flags are stored per workstation and server ID, in the same
                // way as the device settings.
                string s = AVLWksSetAccess.LoadSetting(WorkStation.getID(MPSExePath), AVLServerID, AVLSettingConstants.AVLClientLocalSettings);
                if (s == "")
                {
                    localSettings = new AVLLocalClientSettings();
                }
                else
                {
                    localSettings = (AVLLocalClientSettings)new XMLHelper().Deserialize(s, typeof(AVLLocalClientSettings));
                }

            }
            LSettxtUnitID.Text = localSettings.UnitID;
            // Flags are stored as "Y" or "N" strings. Any stored value other than "Y", including a
            // missing one, leaves the box unchecked.
            LSetchkUseNMEAParser.Checked = localSettings.UseNMEAParsing == "Y";
            LSetchkUseTrimbleParser.Checked = localSettings.UseTrimbleParsing == "Y";

        }

        private void btnSaveLocalSettings_Click(object sender, EventArgs e)
        {
            AVLLocalClientSettings localSettings = new AVLLocalClientSettings();
            localSettings.UnitID = LSettxtUnitID.Text;
            // Each checkbox is written as "Y" or "N", the form the setup method reads back.
            if (LSetchkUseNMEAParser.Checked == true)
            {
                localSettings.UseNMEAParsing = "Y";
            }
            else
            {
                localSettings.UseNMEAParsing = "N";
            }
            if (LSetchkUseTrimbleParser.Checked == true)
            {
                localSettings.UseTrimbleParsing = "Y";
            }
            else
            {
                localSettings.UseTrimbleParsing = "N";
            }
            string s = new XMLHelper().Serialize(localSettings);
           AVLWksSetAccess.SaveSetting(WorkStation.getID(MPSExePath), AVLServerID, AVLSettingConstants.AVLClientLocalSettings, s);
          

        }

        private void avlSvrIDcboAVLServerID_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // Codes 97 to 122 are the lowercase ASCII letters. Subtracting 32 (that is, -97+65)
            // gives the uppercase letter, so 'c' (99) becomes 'C' (67). Every other key passes
            // through unchanged.
            if ((c >= 97) && (c <= 122))
            {
                int i = c;
                i = i - 97 + 65;
                e.KeyChar = Convert.ToChar(i);
            }
        }

        private void comSetcboComPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // The same lowercase-to-uppercase mapping as the server ID box, so typed port names
            // appear in capitals.
            if ((c >= 97) && (c <= 122))
            {
                int i = c;
                i = i - 97 + 65;
                e.KeyChar = Convert.ToChar(i);
            }

        }

        private void btnComSettingDefaults_Click(object sender, EventArgs e)
        {
            // Fills in common serial values without saving them, and leaves the port choice as it
            // is. The text forms match the list entries, such as the Parity and StopBits enum
            // names.
            comSetcboBaudRate.Text = "4800";
            comSetcboParity.Text = "None";
            comSetcboDataBits.Text = "8";
            comSetcboStopBits.Text = "One";
        }


        private void btnLocalIPDefault_Click(object sender, EventArgs e)
        {
            // Shows loopback defaults for IPv4 and IPv6 and a default port. They are kept only if
            // the user clicks Save.
            txtClientIP.Text = "127.0.0.1";
            txtClientIPv6.Text = "::1";
            txtClientPort.Text = "8085";
        }

        private void btnLSetDefault_Click(object sender, EventArgs e)
        {
            // Turns on NMEA parsing and turns off the other format. The unit ID is not changed,
            // and nothing is saved until Save is clicked.
            LSetchkUseNMEAParser.Checked = true;
            LSetchkUseTrimbleParser.Checked = false;
        }

        private void devSetcboInputSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The upper-cased selection picks which of the three control groups is visible. Each
            // setup method below shows its own group and hides the other two.
            switch (devSetcboInputSource.SelectedItem.ToString().ToUpper())
            {
                case "SERIAL PORT":
                    SetUpComFields();
                    break;
                case "USB DEVICE":
                    SetUpUSBFields();
                    break;
                case "IP ADDRESS":
                    SetUpIPFields();
                    break;
            }
        }

        private void SetUpComFields()
        {
            // Only the serial group has a Defaults button, so it is shown here and hidden by the
            // other two layouts.
            btnComSettingDefaults.Visible = true;
            label3.Visible = true;
            comSetcboComPort.Visible = true;
            label7.Visible = true;
            comSetcboBaudRate.Visible = true;
            label4.Visible = true;
            comSetcboParity.Visible = true;
            label5.Visible = true;
            comSetcboDataBits.Visible = true;
            label6.Visible = true;
            comSetcboStopBits.Visible = true;

            label15.Visible = false;
            devSetcboUSBDevice.Visible = false;
            label14.Visible = false;
            txtComIPAddress.Visible = false;
            label13.Visible = false;
            txtComPort.Visible = false;

        }

        private void SetUpUSBFields()
        {
            // Shows only the USB device label and combo. The serial and IP controls sit at
            // overlapping positions, so they must be hidden.
            label15.Visible = true;
            devSetcboUSBDevice.Visible = true;

            btnComSettingDefaults.Visible = false;
            label3.Visible = false;
            comSetcboComPort.Visible = false;
            label7.Visible = false;
            comSetcboBaudRate.Visible = false;
            label4.Visible = false;
            comSetcboParity.Visible = false;
            label5.Visible = false;
            comSetcboDataBits.Visible = false;
            label6.Visible = false;
            comSetcboStopBits.Visible = false;
            label14.Visible = false;
            txtComIPAddress.Visible = false;
            label13.Visible = false;
            txtComPort.Visible = false;

        }

        private void SetUpIPFields()
        {
            // Shows the IP address and port fields and hides the serial and USB controls, which
            // share the same area of the tab.
            label13.Visible = true;
            txtComIPAddress.Visible = true;
            label14.Visible = true;
            txtComPort.Visible = true;

            btnComSettingDefaults.Visible = false;
            label3.Visible = false;
            comSetcboComPort.Visible = false;
            label7.Visible = false;
            comSetcboBaudRate.Visible = false;
            label4.Visible = false;
            comSetcboParity.Visible = false;
            label5.Visible = false;
            comSetcboDataBits.Visible = false;
            label6.Visible = false;
            comSetcboStopBits.Visible = false;
            label15.Visible = false;
            devSetcboUSBDevice.Visible = false;

        }


        private void findDevices()
        {
            // A start marker is logged before the query. Any WMI failure below is reported in a
            // message box instead.
            ErrorLog.LogError("AVLConfig", "findDevices", "Info", "-----START");
            try
            {
                // The list is cleared first, so each scan shows only devices present now. If an
                // exception stops the scan partway, the list stays partly filled.
                devSetcboUSBDevice.Items.Clear();

                // Win32_USBControllerDevice links each USB controller to a dependent device. Each
                // result's Dependent value is a WMI object path that names that device.
                ManagementObjectSearcher MyDriveSearcher = new ManagementObjectSearcher(@"root\CIMV2",
                    "SELECT * FROM Win32_USBControllerDevice"); 

               
                foreach (ManagementObject MyDriveObject in MyDriveSearcher.Get())
                {
                    // In the Dependent path, the text after '=' is the quoted device ID. Only
                    // device IDs that contain a vendor ID are looked up further.
                    String[] stringArray = MyDriveObject["Dependent"].ToString().Split('=');
                    if (stringArray[1].IndexOf("VID") != -1)
                    {
                        string DeviceID = stringArray[1].Trim('"');

                        // Single quotes in the ID are escaped so they do not end the WQL string
                        // literal early.
                        ManagementObjectSearcher MyDriveSearcher2 = new ManagementObjectSearcher(@"root\CIMV2",
                            "SELECT * FROM Win32_PnPEntity Where DeviceID = '" + DeviceID.Replace("'", "\\'") + "'");

                        string manufacturer;
                        string caption;
                        string deviceID;
                        foreach (ManagementObject MyDriveObject2 in MyDriveSearcher2.Get())
                        {
                            caption = MyDriveObject2["Caption"].ToString();
                            // Only entries whose caption contains "USB INPUT DEVICE", in any case,
                            // are offered as GPS sources.
                            if (caption.ToUpper().IndexOf("USB INPUT DEVICE") != -1)
                            {
                                // For a device ID such as USB\VID_0ABC&PID_0123\..., the second
                                // segment after '\' is "VID_0ABC&PID_0123". Splitting it on '&'
                                // and then on '_' gives manufacturerID "0ABC" and productID
                                // "0123".
                                deviceID = MyDriveObject2["DeviceID"].ToString().Split('\\')[1];
                                string[] deviceIDArray = deviceID.Split('&');
                                string manufacturerID = deviceIDArray[0].Split('_')[1];
                                string productID = deviceIDArray[1].Split('_')[1];
                                manufacturer = MyDriveObject2["Manufacturer"].ToString();
                                // Generic devices are shown by vendor ID; others are shown by
                                // manufacturer name followed by vendor ID.
                                if (manufacturer.ToUpper() == "(STANDARD SYSTEM DEVICES)")
                                {
                                    // The entry format here must stay in step with the parsing in
                                    // btnSaveComSettings_Click and the text built by
                                    // SetUSBDefaults.
                                    devSetcboUSBDevice.Items.Add("Manufacturer:" + manufacturerID + " - Model:" + productID);
                                }
                                else
                                {
                                    devSetcboUSBDevice.Items.Add(manufacturer + " - Manufacturer:" + manufacturerID + " - Model:" + productID);

                                }
                            }
                        }
                       
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure, such as a missing property or an unexpected ID shape, stops the
                // scan and is shown to the user instead of being thrown.
                MessageBox.Show("An error occurred while querying for WMI data: " + exception.Message);
            }

            
          

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose, then lets
            // the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AVLConfig));
            this.tabConfigureAVL = new System.Windows.Forms.TabControl();
            this.tabConfigAVLSvr = new System.Windows.Forms.TabPage();
            this.btnSaveAVLServerID = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.avlSvrIDcboAVLServerID = new System.Windows.Forms.ComboBox();
            this.tabConfigComPort = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.devSetcboUSBDevice = new System.Windows.Forms.ComboBox();
            this.txtComPort = new System.Windows.Forms.TextBox();
            this.txtComIPAddress = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.devSetcboInputSource = new System.Windows.Forms.ComboBox();
            this.comSetcboStopBits = new System.Windows.Forms.ComboBox();
            this.comSetcboDataBits = new System.Windows.Forms.ComboBox();
            this.comSetcboParity = new System.Windows.Forms.ComboBox();
            this.comSetcboBaudRate = new System.Windows.Forms.ComboBox();
            this.btnComSettingDefaults = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSaveComSettings = new System.Windows.Forms.Button();
            this.comSetcboComPort = new System.Windows.Forms.ComboBox();
            this.tabConfigServerIP = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.txtServerIPv6Address = new System.Windows.Forms.TextBox();
            this.btnSaveServerIP = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtServerPort = new System.Windows.Forms.TextBox();
            this.txtServerIPAddress = new System.Windows.Forms.TextBox();
            this.tabConfigLocal = new System.Windows.Forms.TabPage();
            this.LSetchkUseTrimbleParser = new System.Windows.Forms.CheckBox();
            this.btnLSetDefault = new System.Windows.Forms.Button();
            this.btnSaveLocalSettings = new System.Windows.Forms.Button();
            this.LSetchkUseNMEAParser = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.LSettxtUnitID = new System.Windows.Forms.TextBox();
            this.tabConfigLocalIP = new System.Windows.Forms.TabPage();
            this.label24 = new System.Windows.Forms.Label();
            this.txtClientIPv6 = new System.Windows.Forms.TextBox();
            this.btnLocalIPDefault = new System.Windows.Forms.Button();
            this.btnSaveClientIP = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtClientPort = new System.Windows.Forms.TextBox();
            this.txtClientIP = new System.Windows.Forms.TextBox();
            this.tabConfigureAVL.SuspendLayout();
            this.tabConfigAVLSvr.SuspendLayout();
            this.tabConfigComPort.SuspendLayout();
            this.tabConfigServerIP.SuspendLayout();
            this.tabConfigLocal.SuspendLayout();
            this.tabConfigLocalIP.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabConfigureAVL
            // 
            this.tabConfigureAVL.Controls.Add(this.tabConfigAVLSvr);
            this.tabConfigureAVL.Controls.Add(this.tabConfigComPort);
            this.tabConfigureAVL.Controls.Add(this.tabConfigServerIP);
            this.tabConfigureAVL.Controls.Add(this.tabConfigLocal);
            this.tabConfigureAVL.Controls.Add(this.tabConfigLocalIP);
            this.tabConfigureAVL.Location = new System.Drawing.Point(4, 9);
            this.tabConfigureAVL.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigureAVL.Name = "tabConfigureAVL";
            this.tabConfigureAVL.SelectedIndex = 0;
            this.tabConfigureAVL.Size = new System.Drawing.Size(722, 389);
            this.tabConfigureAVL.TabIndex = 0;
            this.tabConfigureAVL.SelectedIndexChanged += new System.EventHandler(this.tabConfigureAVL_SelectedIndexChanged);
            // 
            // tabConfigAVLSvr
            // 
            this.tabConfigAVLSvr.Controls.Add(this.btnSaveAVLServerID);
            this.tabConfigAVLSvr.Controls.Add(this.label12);
            this.tabConfigAVLSvr.Controls.Add(this.avlSvrIDcboAVLServerID);
            this.tabConfigAVLSvr.Location = new System.Drawing.Point(4, 29);
            this.tabConfigAVLSvr.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigAVLSvr.Name = "tabConfigAVLSvr";
            this.tabConfigAVLSvr.Size = new System.Drawing.Size(714, 356);
            this.tabConfigAVLSvr.TabIndex = 4;
            this.tabConfigAVLSvr.Text = "AVL Server ID";
            this.tabConfigAVLSvr.UseVisualStyleBackColor = true;
            // 
            // btnSaveAVLServerID
            // 
            this.btnSaveAVLServerID.Location = new System.Drawing.Point(574, 294);
            this.btnSaveAVLServerID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSaveAVLServerID.Name = "btnSaveAVLServerID";
            this.btnSaveAVLServerID.Size = new System.Drawing.Size(112, 35);
            this.btnSaveAVLServerID.TabIndex = 2;
            this.btnSaveAVLServerID.Text = "Save";
            this.btnSaveAVLServerID.UseVisualStyleBackColor = true;
            this.btnSaveAVLServerID.Click += new System.EventHandler(this.btnSaveAVLServerID_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(78, 88);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(115, 20);
            this.label12.TabIndex = 1;
            this.label12.Text = "AVL Server ID:";
            // 
            // avlSvrIDcboAVLServerID
            // 
            this.avlSvrIDcboAVLServerID.Location = new System.Drawing.Point(204, 83);
            this.avlSvrIDcboAVLServerID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.avlSvrIDcboAVLServerID.MaxLength = 10;
            this.avlSvrIDcboAVLServerID.Name = "avlSvrIDcboAVLServerID";
            this.avlSvrIDcboAVLServerID.Size = new System.Drawing.Size(164, 28);
            this.avlSvrIDcboAVLServerID.TabIndex = 0;
            this.avlSvrIDcboAVLServerID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.avlSvrIDcboAVLServerID_KeyPress);
            // 
            // tabConfigComPort
            // 
            this.tabConfigComPort.Controls.Add(this.label15);
            this.tabConfigComPort.Controls.Add(this.devSetcboUSBDevice);
            this.tabConfigComPort.Controls.Add(this.txtComPort);
            this.tabConfigComPort.Controls.Add(this.txtComIPAddress);
            this.tabConfigComPort.Controls.Add(this.label14);
            this.tabConfigComPort.Controls.Add(this.label13);
            this.tabConfigComPort.Controls.Add(this.label9);
            this.tabConfigComPort.Controls.Add(this.devSetcboInputSource);
            this.tabConfigComPort.Controls.Add(this.comSetcboStopBits);
            this.tabConfigComPort.Controls.Add(this.comSetcboDataBits);
            this.tabConfigComPort.Controls.Add(this.comSetcboParity);
            this.tabConfigComPort.Controls.Add(this.comSetcboBaudRate);
            this.tabConfigComPort.Controls.Add(this.btnComSettingDefaults);
            this.tabConfigComPort.Controls.Add(this.label7);
            this.tabConfigComPort.Controls.Add(this.label6);
            this.tabConfigComPort.Controls.Add(this.label5);
            this.tabConfigComPort.Controls.Add(this.label4);
            this.tabConfigComPort.Controls.Add(this.label3);
            this.tabConfigComPort.Controls.Add(this.btnSaveComSettings);
            this.tabConfigComPort.Controls.Add(this.comSetcboComPort);
            this.tabConfigComPort.Location = new System.Drawing.Point(4, 29);
            this.tabConfigComPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigComPort.Name = "tabConfigComPort";
            this.tabConfigComPort.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigComPort.Size = new System.Drawing.Size(714, 356);
            this.tabConfigComPort.TabIndex = 1;
            this.tabConfigComPort.Text = "Com Settings";
            this.tabConfigComPort.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(207, 146);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(99, 20);
            this.label15.TabIndex = 18;
            this.label15.Text = "USB Device:";
            this.label15.Visible = false;
            // 
            // devSetcboUSBDevice
            // 
            this.devSetcboUSBDevice.FormattingEnabled = true;
            this.devSetcboUSBDevice.Location = new System.Drawing.Point(321, 140);
            this.devSetcboUSBDevice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.devSetcboUSBDevice.Name = "devSetcboUSBDevice";
            this.devSetcboUSBDevice.Size = new System.Drawing.Size(336, 28);
            this.devSetcboUSBDevice.TabIndex = 17;
            this.devSetcboUSBDevice.Visible = false;
            // 
            // txtComPort
            // 
            this.txtComPort.Location = new System.Drawing.Point(320, 160);
            this.txtComPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtComPort.Name = "txtComPort";
            this.txtComPort.Size = new System.Drawing.Size(106, 26);
            this.txtComPort.TabIndex = 16;
            this.txtComPort.Visible = false;
            // 
            // txtComIPAddress
            // 
            this.txtComIPAddress.Location = new System.Drawing.Point(321, 102);
            this.txtComIPAddress.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtComIPAddress.Name = "txtComIPAddress";
            this.txtComIPAddress.Size = new System.Drawing.Size(148, 26);
            this.txtComIPAddress.TabIndex = 15;
            this.txtComIPAddress.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(267, 166);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(42, 20);
            this.label14.TabIndex = 14;
            this.label14.Text = "Port:";
            this.label14.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(219, 108);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(91, 20);
            this.label13.TabIndex = 13;
            this.label13.Text = "IP Address:";
            this.label13.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(186, 35);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 20);
            this.label9.TabIndex = 12;
            this.label9.Text = "GPS Device ID:";
            // 
            // devSetcboInputSource
            // 
            this.devSetcboInputSource.FormattingEnabled = true;
            this.devSetcboInputSource.Items.AddRange(new object[] {
            "Serial Port",
            "USB Device",
            "IP Address"});
            this.devSetcboInputSource.Location = new System.Drawing.Point(320, 31);
            this.devSetcboInputSource.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.devSetcboInputSource.Name = "devSetcboInputSource";
            this.devSetcboInputSource.Size = new System.Drawing.Size(180, 28);
            this.devSetcboInputSource.TabIndex = 11;
            this.devSetcboInputSource.SelectedIndexChanged += new System.EventHandler(this.devSetcboInputSource_SelectedIndexChanged);
            // 
            // comSetcboStopBits
            // 
            this.comSetcboStopBits.FormattingEnabled = true;
            this.comSetcboStopBits.Location = new System.Drawing.Point(320, 266);
            this.comSetcboStopBits.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comSetcboStopBits.Name = "comSetcboStopBits";
            this.comSetcboStopBits.Size = new System.Drawing.Size(88, 28);
            this.comSetcboStopBits.TabIndex = 4;
            this.comSetcboStopBits.Visible = false;
            // 
            // comSetcboDataBits
            // 
            this.comSetcboDataBits.FormattingEnabled = true;
            this.comSetcboDataBits.Location = new System.Drawing.Point(320, 218);
            this.comSetcboDataBits.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comSetcboDataBits.Name = "comSetcboDataBits";
            this.comSetcboDataBits.Size = new System.Drawing.Size(88, 28);
            this.comSetcboDataBits.TabIndex = 3;
            this.comSetcboDataBits.Visible = false;
            // 
            // comSetcboParity
            // 
            this.comSetcboParity.FormattingEnabled = true;
            this.comSetcboParity.Location = new System.Drawing.Point(320, 171);
            this.comSetcboParity.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comSetcboParity.Name = "comSetcboParity";
            this.comSetcboParity.Size = new System.Drawing.Size(90, 28);
            this.comSetcboParity.TabIndex = 2;
            this.comSetcboParity.Visible = false;
            // 
            // comSetcboBaudRate
            // 
            this.comSetcboBaudRate.FormattingEnabled = true;
            this.comSetcboBaudRate.Location = new System.Drawing.Point(320, 118);
            this.comSetcboBaudRate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comSetcboBaudRate.Name = "comSetcboBaudRate";
            this.comSetcboBaudRate.Size = new System.Drawing.Size(150, 28);
            this.comSetcboBaudRate.TabIndex = 1;
            this.comSetcboBaudRate.Visible = false;
            // 
            // btnComSettingDefaults
            // 
            this.btnComSettingDefaults.Location = new System.Drawing.Point(54, 23);
            this.btnComSettingDefaults.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnComSettingDefaults.Name = "btnComSettingDefaults";
            this.btnComSettingDefaults.Size = new System.Drawing.Size(112, 35);
            this.btnComSettingDefaults.TabIndex = 0;
            this.btnComSettingDefaults.Text = "Defaults";
            this.btnComSettingDefaults.UseVisualStyleBackColor = true;
            this.btnComSettingDefaults.Visible = false;
            this.btnComSettingDefaults.Click += new System.EventHandler(this.btnComSettingDefaults_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(219, 125);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 20);
            this.label7.TabIndex = 10;
            this.label7.Text = "Baud Rate:";
            this.label7.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(232, 272);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 20);
            this.label6.TabIndex = 8;
            this.label6.Text = "Stop Bits:";
            this.label6.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(231, 225);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 20);
            this.label5.TabIndex = 7;
            this.label5.Text = "Data Bits:";
            this.label5.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(256, 177);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Parity:";
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(231, 83);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Com Port:";
            this.label3.Visible = false;
            // 
            // btnSaveComSettings
            // 
            this.btnSaveComSettings.Location = new System.Drawing.Point(574, 294);
            this.btnSaveComSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSaveComSettings.Name = "btnSaveComSettings";
            this.btnSaveComSettings.Size = new System.Drawing.Size(112, 35);
            this.btnSaveComSettings.TabIndex = 5;
            this.btnSaveComSettings.Text = "Save";
            this.btnSaveComSettings.UseVisualStyleBackColor = true;
            this.btnSaveComSettings.Click += new System.EventHandler(this.btnSaveComSettings_Click);
            // 
            // comSetcboComPort
            // 
            this.comSetcboComPort.FormattingEnabled = true;
            this.comSetcboComPort.Location = new System.Drawing.Point(320, 77);
            this.comSetcboComPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comSetcboComPort.MaxLength = 5;
            this.comSetcboComPort.Name = "comSetcboComPort";
            this.comSetcboComPort.Size = new System.Drawing.Size(180, 28);
            this.comSetcboComPort.TabIndex = 0;
            this.comSetcboComPort.Visible = false;
            this.comSetcboComPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comSetcboComPort_KeyPress);
            // 
            // tabConfigServerIP
            // 
            this.tabConfigServerIP.Controls.Add(this.label23);
            this.tabConfigServerIP.Controls.Add(this.txtServerIPv6Address);
            this.tabConfigServerIP.Controls.Add(this.btnSaveServerIP);
            this.tabConfigServerIP.Controls.Add(this.label2);
            this.tabConfigServerIP.Controls.Add(this.label1);
            this.tabConfigServerIP.Controls.Add(this.txtServerPort);
            this.tabConfigServerIP.Controls.Add(this.txtServerIPAddress);
            this.tabConfigServerIP.Location = new System.Drawing.Point(4, 29);
            this.tabConfigServerIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigServerIP.Name = "tabConfigServerIP";
            this.tabConfigServerIP.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigServerIP.Size = new System.Drawing.Size(714, 356);
            this.tabConfigServerIP.TabIndex = 0;
            this.tabConfigServerIP.Text = "Server IP";
            this.tabConfigServerIP.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(98, 125);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(94, 20);
            this.label23.TabIndex = 16;
            this.label23.Text = "Server IPv6:";
            // 
            // txtServerIPv6Address
            // 
            this.txtServerIPv6Address.Location = new System.Drawing.Point(204, 119);
            this.txtServerIPv6Address.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtServerIPv6Address.MaxLength = 40;
            this.txtServerIPv6Address.Name = "txtServerIPv6Address";
            this.txtServerIPv6Address.Size = new System.Drawing.Size(300, 26);
            this.txtServerIPv6Address.TabIndex = 2;
            this.txtServerIPv6Address.WordWrap = false;
            // 
            // btnSaveServerIP
            // 
            this.btnSaveServerIP.Location = new System.Drawing.Point(574, 294);
            this.btnSaveServerIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSaveServerIP.Name = "btnSaveServerIP";
            this.btnSaveServerIP.Size = new System.Drawing.Size(112, 35);
            this.btnSaveServerIP.TabIndex = 3;
            this.btnSaveServerIP.Text = "Save";
            this.btnSaveServerIP.UseVisualStyleBackColor = true;
            this.btnSaveServerIP.Click += new System.EventHandler(this.btnSaveServerIP_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(100, 160);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Server Port:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(114, 88);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "Server IP:";
            // 
            // txtServerPort
            // 
            this.txtServerPort.Location = new System.Drawing.Point(204, 154);
            this.txtServerPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtServerPort.MaxLength = 6;
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.Size = new System.Drawing.Size(148, 26);
            this.txtServerPort.TabIndex = 3;
            // 
            // txtServerIPAddress
            // 
            this.txtServerIPAddress.Location = new System.Drawing.Point(204, 83);
            this.txtServerIPAddress.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtServerIPAddress.MaxLength = 15;
            this.txtServerIPAddress.Name = "txtServerIPAddress";
            this.txtServerIPAddress.Size = new System.Drawing.Size(228, 26);
            this.txtServerIPAddress.TabIndex = 1;
            this.txtServerIPAddress.WordWrap = false;
            // 
            // tabConfigLocal
            // 
            this.tabConfigLocal.Controls.Add(this.LSetchkUseTrimbleParser);
            this.tabConfigLocal.Controls.Add(this.btnLSetDefault);
            this.tabConfigLocal.Controls.Add(this.btnSaveLocalSettings);
            this.tabConfigLocal.Controls.Add(this.LSetchkUseNMEAParser);
            this.tabConfigLocal.Controls.Add(this.label8);
            this.tabConfigLocal.Controls.Add(this.LSettxtUnitID);
            this.tabConfigLocal.Location = new System.Drawing.Point(4, 29);
            this.tabConfigLocal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigLocal.Name = "tabConfigLocal";
            this.tabConfigLocal.Size = new System.Drawing.Size(714, 356);
            this.tabConfigLocal.TabIndex = 2;
            this.tabConfigLocal.Text = "Local Settings";
            this.tabConfigLocal.UseVisualStyleBackColor = true;
            // 
            // LSetchkUseTrimbleParser
            // 
            this.LSetchkUseTrimbleParser.AutoSize = true;
            this.LSetchkUseTrimbleParser.Location = new System.Drawing.Point(360, 163);
            this.LSetchkUseTrimbleParser.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.LSetchkUseTrimbleParser.Name = "LSetchkUseTrimbleParser";
            this.LSetchkUseTrimbleParser.Size = new System.Drawing.Size(158, 24);
            this.LSetchkUseTrimbleParser.TabIndex = 13;
            this.LSetchkUseTrimbleParser.Text = "Use TAIP Format";
            this.LSetchkUseTrimbleParser.UseVisualStyleBackColor = true;
            // 
            // btnLSetDefault
            // 
            this.btnLSetDefault.Location = new System.Drawing.Point(54, 23);
            this.btnLSetDefault.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnLSetDefault.Name = "btnLSetDefault";
            this.btnLSetDefault.Size = new System.Drawing.Size(112, 35);
            this.btnLSetDefault.TabIndex = 0;
            this.btnLSetDefault.Text = "Defaults";
            this.btnLSetDefault.UseVisualStyleBackColor = true;
            this.btnLSetDefault.Click += new System.EventHandler(this.btnLSetDefault_Click);
            // 
            // btnSaveLocalSettings
            // 
            this.btnSaveLocalSettings.Location = new System.Drawing.Point(574, 294);
            this.btnSaveLocalSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSaveLocalSettings.Name = "btnSaveLocalSettings";
            this.btnSaveLocalSettings.Size = new System.Drawing.Size(112, 35);
            this.btnSaveLocalSettings.TabIndex = 12;
            this.btnSaveLocalSettings.Text = "Save";
            this.btnSaveLocalSettings.UseVisualStyleBackColor = true;
            this.btnSaveLocalSettings.Click += new System.EventHandler(this.btnSaveLocalSettings_Click);
            // 
            // LSetchkUseNMEAParser
            // 
            this.LSetchkUseNMEAParser.AutoSize = true;
            this.LSetchkUseNMEAParser.Location = new System.Drawing.Point(132, 163);
            this.LSetchkUseNMEAParser.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.LSetchkUseNMEAParser.Name = "LSetchkUseNMEAParser";
            this.LSetchkUseNMEAParser.Size = new System.Drawing.Size(173, 24);
            this.LSetchkUseNMEAParser.TabIndex = 4;
            this.LSetchkUseNMEAParser.Text = "Use NMEA Format ";
            this.LSetchkUseNMEAParser.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(128, 89);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 20);
            this.label8.TabIndex = 1;
            this.label8.Text = "Unit ID:";
            // 
            // LSettxtUnitID
            // 
            this.LSettxtUnitID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.LSettxtUnitID.Location = new System.Drawing.Point(204, 83);
            this.LSettxtUnitID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.LSettxtUnitID.MaxLength = 7;
            this.LSettxtUnitID.Name = "LSettxtUnitID";
            this.LSettxtUnitID.Size = new System.Drawing.Size(148, 26);
            this.LSettxtUnitID.TabIndex = 3;
            // 
            // tabConfigLocalIP
            // 
            this.tabConfigLocalIP.Controls.Add(this.label24);
            this.tabConfigLocalIP.Controls.Add(this.txtClientIPv6);
            this.tabConfigLocalIP.Controls.Add(this.btnLocalIPDefault);
            this.tabConfigLocalIP.Controls.Add(this.btnSaveClientIP);
            this.tabConfigLocalIP.Controls.Add(this.label10);
            this.tabConfigLocalIP.Controls.Add(this.label11);
            this.tabConfigLocalIP.Controls.Add(this.txtClientPort);
            this.tabConfigLocalIP.Controls.Add(this.txtClientIP);
            this.tabConfigLocalIP.Location = new System.Drawing.Point(4, 29);
            this.tabConfigLocalIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigLocalIP.Name = "tabConfigLocalIP";
            this.tabConfigLocalIP.Size = new System.Drawing.Size(714, 356);
            this.tabConfigLocalIP.TabIndex = 3;
            this.tabConfigLocalIP.Text = "Local IP";
            this.tabConfigLocalIP.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(106, 134);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(88, 20);
            this.label24.TabIndex = 18;
            this.label24.Text = "Client IPv6:";
            // 
            // txtClientIPv6
            // 
            this.txtClientIPv6.Location = new System.Drawing.Point(204, 128);
            this.txtClientIPv6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtClientIPv6.MaxLength = 40;
            this.txtClientIPv6.Name = "txtClientIPv6";
            this.txtClientIPv6.Size = new System.Drawing.Size(300, 26);
            this.txtClientIPv6.TabIndex = 1;
            this.txtClientIPv6.WordWrap = false;
            // 
            // btnLocalIPDefault
            // 
            this.btnLocalIPDefault.Location = new System.Drawing.Point(54, 23);
            this.btnLocalIPDefault.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnLocalIPDefault.Name = "btnLocalIPDefault";
            this.btnLocalIPDefault.Size = new System.Drawing.Size(112, 35);
            this.btnLocalIPDefault.TabIndex = 0;
            this.btnLocalIPDefault.Text = "Defaults";
            this.btnLocalIPDefault.UseVisualStyleBackColor = true;
            this.btnLocalIPDefault.Click += new System.EventHandler(this.btnLocalIPDefault_Click);
            // 
            // btnSaveClientIP
            // 
            this.btnSaveClientIP.Location = new System.Drawing.Point(574, 294);
            this.btnSaveClientIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSaveClientIP.Name = "btnSaveClientIP";
            this.btnSaveClientIP.Size = new System.Drawing.Size(112, 35);
            this.btnSaveClientIP.TabIndex = 2;
            this.btnSaveClientIP.Text = "Save";
            this.btnSaveClientIP.UseVisualStyleBackColor = true;
            this.btnSaveClientIP.Click += new System.EventHandler(this.btnSaveClientIP_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(108, 170);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 20);
            this.label10.TabIndex = 9;
            this.label10.Text = "Client Port:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(122, 89);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 20);
            this.label11.TabIndex = 8;
            this.label11.Text = "Client IP:";
            // 
            // txtClientPort
            // 
            this.txtClientPort.Location = new System.Drawing.Point(204, 164);
            this.txtClientPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtClientPort.MaxLength = 6;
            this.txtClientPort.Name = "txtClientPort";
            this.txtClientPort.Size = new System.Drawing.Size(148, 26);
            this.txtClientPort.TabIndex = 1;
            // 
            // txtClientIP
            // 
            this.txtClientIP.Location = new System.Drawing.Point(204, 83);
            this.txtClientIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtClientIP.MaxLength = 15;
            this.txtClientIP.Name = "txtClientIP";
            this.txtClientIP.Size = new System.Drawing.Size(228, 26);
            this.txtClientIP.TabIndex = 0;
            // 
            // AVLConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 417);
            this.Controls.Add(this.tabConfigureAVL);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AVLConfig";
            this.Text = "AVL Client Configuration";
            this.tabConfigureAVL.ResumeLayout(false);
            this.tabConfigAVLSvr.ResumeLayout(false);
            this.tabConfigAVLSvr.PerformLayout();
            this.tabConfigComPort.ResumeLayout(false);
            this.tabConfigComPort.PerformLayout();
            this.tabConfigServerIP.ResumeLayout(false);
            this.tabConfigServerIP.PerformLayout();
            this.tabConfigLocal.ResumeLayout(false);
            this.tabConfigLocal.PerformLayout();
            this.tabConfigLocalIP.ResumeLayout(false);
            this.tabConfigLocalIP.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
