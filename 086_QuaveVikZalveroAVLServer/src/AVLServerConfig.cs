/*
 * Edits and stores an AVL server's network and timing settings through a tabbed Windows form. The
 * constructor reads the current server ID from the workstation settings. Every tab change goes
 * through one handler, which blocks other tabs until an ID exists and otherwise reloads the chosen
 * tab from the settings store. Each tab has a loader that deserializes an XML record into text
 * boxes, using a fresh settings object when nothing is stored. It also has a Save button that
 * rebuilds and serializes that object, and a Defaults button that only fills the boxes. The shared
 * server ID field keys nearly every load and save.
 */
using System;
using System.Net.Sockets;
using System.Timers;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.AVL.Server;
using QuaveVik.Zalvero.AVL.Tools;
using QuaveVik.Zalvero.AVL.Tools.DBHelper;
using QuaveVik.Zalvero.AVL.Tools.DTO.Settings;
using BtrieveAccess = QuaveVik.Zalvero.AVL.Tools.BtrieveAccess;
using Utility = QuaveVik.Zalvero.AVL.Tools.Utility;

namespace QuaveVik.Zalvero.AVL.Server
{
    /// <summary>
    /// A form with six tabs: server ID, server IP, active call IP, mobile local IP, intervals and
    /// mobile timeouts. Every tab except the server ID tab reads and writes records keyed by the
    /// AVLServerID field.
    /// </summary>
    public class AVLServerConfig : Form
    {
        /// <summary>
        /// InitializeComponent must run first because the later steps write into the combo box and
        /// description box it creates. The stored server ID is looked up under this workstation's
        /// ID, which is derived from the executable path, with "" as the fallback. An empty result
        /// leaves the form locked to the server ID tab until an ID is saved.
        /// </summary>
        public AVLServerConfig(string ExePath)
        {
            InitializeComponent();
            exePath = ExePath;
            AVLServerID = AVLWksSetAccess.LoadSetting(Utility.WorkStation.getID(ExePath), AVLSettingConstants.AVLCurrentClientServerID, "");
            setUpTabConfigAVLSvrID();
        }

        /// <summary>
        /// Store for the main AVL settings. It holds IP records, intervals, disconnect times and
        /// server ID descriptions.
        /// </summary>
        BtrieveAccess.AVLSettings AVLSettingsAccess = new BtrieveAccess.AVLSettings();
        /// <summary>
        /// Store for per-workstation settings. Only the current server ID is read from and written
        /// to it here.
        /// </summary>
        BtrieveAccess.AVLWksSet AVLWksSetAccess = new BtrieveAccess.AVLWksSet();
        /// <summary>
        /// The server ID that keys most settings records. "" means none has been chosen yet, and
        /// the tab handler tests for exactly that to block the other tabs.
        /// </summary>
        string AVLServerID = "";
        /// <summary>
        /// Kept from the constructor so the save handler can rebuild the same workstation ID when
        /// it writes the server ID back.
        /// </summary>
        string exePath = "";

        /// <summary>
        /// Runs on every tab selection and reloads that tab from storage. Because of this, edits
        /// not yet saved are replaced by stored values when the user leaves a tab and comes back.
        /// </summary>
        private void tabConfigureAVL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard applies to any tab other than the server ID tab while no ID is set.
            // Forcing the selection back to the ID tab fires this handler again, and that pass
            // reaches the server ID branch below and refreshes the combo box.
            if (AVLServerID == "" && tabConfigureAVL.SelectedTab != tabConfigAVLSvr)
            {
                MessageBox.Show("You must enter an AVL Server ID first");
                tabConfigureAVL.SelectedTab = tabConfigAVLSvr;
                return;
            }

            if (tabConfigureAVL.SelectedTab == tabConfigAVLSvr)
            {
                setUpTabConfigAVLSvrID();
                return;
            }
            if (tabConfigureAVL.SelectedTab == tabConfigMobileLocalIP)
            {
                setUpTabConfigMobileIP();
                return;
            }
            if (tabConfigureAVL.SelectedTab == tabConfigLocalIP)
            {
                setUpTabConfigMapIP();
                return;
            }
            if (tabConfigureAVL.SelectedTab == tabConfigServerIP)
            {
                setUpTabConfigServerIP();
                return;
            }
            if (tabConfigureAVL.SelectedTab == tabConfigIntervals)
            {
                setUpTabConfigIntervals();
                return;
            }
            if (tabConfigureAVL.SelectedTab == tabConfigMobileDisconnectTimes)
            {
                setUpTabMobileDisconnectTimes();
                return;
            }
        }

        /* AVL Server ID Tab*/
        private void setUpTabConfigAVLSvrID()
        {
            // Clearing first stops the list from growing with duplicate IDs each time the tab is
            // revisited.
            avlSvrIDcboAVLServerID.Items.Clear();
            // Each entry returned for the "" key becomes one choice in the ID combo box.
            foreach (string line in AVLSettingsAccess.GetSettingList(""))
            {
                avlSvrIDcboAVLServerID.Items.Add(line);
            }
            // Setting Text rather than picking an index means an ID missing from the list still
            // shows. The description lookup then runs for that typed text.
            avlSvrIDcboAVLServerID.Text = AVLServerID;
            string _Description = AVLSettingsAccess.LoadSetting(AVLSettingConstants.AVLServerIDDefinitions, avlSvrIDcboAVLServerID.Text);
            txtAVLServerIDDescription.Text = _Description; 
        }

        /// <summary>
        /// Saves the server ID for this workstation and records its description. AVLServerID is
        /// updated before the description save, so that save and the tab guard both see the new ID.
        /// </summary>
        private void btnSaveAVLServerID_Click(object sender, EventArgs e)
        {
            /* Save outside DB, in the workstation settings, which are copied in the WksSettings DB.*/
            AVLWksSetAccess.SaveSetting(Utility.WorkStation.getID(exePath), AVLSettingConstants.AVLCurrentClientServerID, "", avlSvrIDcboAVLServerID.Text);
            AVLServerID = avlSvrIDcboAVLServerID.Text;
            // Descriptions are keyed by the definitions constant first and the ID second, which is
            // the reverse of the IP records. Loaders must use the same argument order to find the
            // value.
            AVLSettingsAccess.SaveSettingInSequence(AVLSettingConstants.AVLServerIDDefinitions, AVLServerID, txtAVLServerIDDescription.Text);   
        }

        /// <summary>
        /// Turns lowercase letters into capitals as they are typed, so IDs match the uppercase form
        /// used elsewhere. The text box's own CharacterCasing cannot do this because the control is
        /// a combo box.
        /// </summary>
        private void avlSvrIDcboAVLServerID_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Make it automatically uppercase
            char letter = e.KeyChar;
            if (letter >= 'a' && letter <= 'z')
            {
                int difference = letter;
                // Shifts from the lowercase to the uppercase ASCII range. For example, 'c' is 99,
                // so (99 - 97) + 65 = 67, which is 'C'. Characters outside a-z pass through
                // unchanged.
                difference = (difference - 97) + 65;
                e.KeyChar = Convert.ToChar(difference);
            }
        }

        /// <summary>
        /// Refreshes the description when a listed ID is picked. Typing a new ID does not trigger
        /// this, so the description box keeps its old text until a list pick or a tab reload.
        /// </summary>
        private void avlSvrIDcboAVLServerID_SelectedIndexChanged(object sender, EventArgs e)
        {
            string _Description = AVLSettingsAccess.LoadSetting(AVLSettingConstants.AVLServerIDDefinitions, avlSvrIDcboAVLServerID.Text);
            txtAVLServerIDDescription.Text = _Description;
        }

        /* AVL Server IP Tab*/
        private void setUpTabConfigServerIP()
        {
            // Fills the server-side and client-side server addresses from four separate XML
            // records. Each record falls back to an empty AVLIPConfig when it is not stored.
            AVLIPConfig ipConfig;
            if (AVLServerID == "")
            {
                ipConfig = new AVLIPConfig();
            }
            else
            {
                string serversetting = AVLSettingsAccess.LoadSetting(AVLServerID, AVLSettingConstants.AVLSvrServerIPAddress);
                if (serversetting == "")
                {
                    ipConfig = new AVLIPConfig();
                }
                else
                {
                    ipConfig = (AVLIPConfig)new XMLHelper().Deserialize(serversetting, typeof(AVLIPConfig));
                }
                
            }
            txtServerIPAddress.Text = ipConfig.IPAddress;
            txtServerPort.Text = ipConfig.IPPort;

            //IPv6
            AVLIPConfig ipConfig6;
            // Only the address is shown from the IPv6 record. The port box is shared with IPv4 and
            // was already filled above.
            string serversetting6 = AVLSettingsAccess.LoadSetting(AVLServerID, AVLSettingConstants.AVLSvrServerIPv6Address);
            if (serversetting6 == "")
            {
                ipConfig6 = new AVLIPConfig();
            }
            else
            {
                ipConfig6 = (AVLIPConfig)new XMLHelper().Deserialize(serversetting6, typeof(AVLIPConfig));
            }
            txtServerIPv6Address.Text = ipConfig6.IPAddress;

            // The client-side server address and port are kept in their own record, apart from the
            // listening address above.
            AVLIPConfig svrClientIPConfig;
            string svrClientIP = AVLSettingsAccess.LoadSetting(AVLServerID, AVLSettingConstants.AVLSvrClientConnectionIPAddress);

            if (svrClientIP == "")
            {
                svrClientIPConfig = new AVLIPConfig();
            }
            else
            {
                svrClientIPConfig = (AVLIPConfig)new XMLHelper().Deserialize(svrClientIP, typeof(AVLIPConfig));
            }
            txtClientSideSvrIP.Text = svrClientIPConfig.IPAddress;
            txtClientSideSvrPort.Text = svrClientIPConfig.IPPort;

            AVLIPConfig svrClientIPConfig6;
            string svrClientIP6 = AVLSettingsAccess.LoadSetting(AVLServerID, AVLSettingConstants.AVLSvrClientConnectionIPv6Address);
            if (svrClientIP6 == "")
            {
                svrClientIPConfig6 = new AVLIPConfig();
            }
            else
            {
                svrClientIPConfig6 = (AVLIPConfig)new XMLHelper().Deserialize(svrClientIP6, typeof(AVLIPConfig));
            }
            txtClientSideSvrIPv6.Text = svrClientIPConfig6.IPAddress;
        }

        /// <summary>
        /// Writes four records: server IPv4 and IPv6, and client-side IPv4 and IPv6. Both IPv6
        /// records reuse the port from their IPv4 port box, so each pair always stores the same
        /// port.
        /// </summary>
        private void btnSaveServerIP_Click(object sender, EventArgs e)
        {
            // When both active call boxes are blank, they are loaded from storage so the clash
            // check below compares against saved values rather than empty text.
            if ((txtClientIP.Text.Trim() + txtClientPort.Text.Trim()) == string.Empty)
            {
                // User probably hasn't been to that screen yet
                setUpTabConfigMapIP();
            }

            if (txtClientIP.Text.Trim() == txtServerIPAddress.Text.Trim() &&
                txtClientPort.Text.Trim() == txtServerPort.Text.Trim())
            {
                MessageBox.Show("The Server IP and Port and the Client IP and Port must be different.");
                return;
            }

            AVLIPConfig ipConfig = new AVLIPConfig();
            ipConfig.IPAddress = txtServerIPAddress.Text;
            ipConfig.IPPort = txtServerPort.Text;

            string serversetting = new XMLHelper().Serialize(ipConfig);
            AVLSettingsAccess.SaveSetting(AVLServerID, AVLSettingConstants.AVLSvrServerIPAddress, serversetting);

            AVLIPConfig ipConfig6 = new AVLIPConfig();
            ipConfig6.IPAddress = txtServerIPv6Address.Text;
            ipConfig6.IPPort = txtServerPort.Text;

            string serversetting6 = new XMLHelper().Serialize(ipConfig6);
            AVLSettingsAccess.SaveSetting(AVLServerID, AVLSettingConstants.AVLSvrServerIPv6Address, serversetting6);


            AVLIPConfig svrClientIPConfig = new AVLIPConfig();
            svrClientIPConfig.IPAddress = txtClientSideSvrIP.Text;
            svrClientIPConfig.IPPort = txtClientSideSvrPort.Text;

            string svrClient = new XMLHelper().Serialize(svrClientIPConfig);
            AVLSettingsAccess.SaveSetting(AVLServerID, AVLSettingConstants.AVLSvrClientConnectionIPAddress, svrClient);

            AVLIPConfig svrClientIPConfig6 = new AVLIPConfig();
            svrClientIPConfig6.IPAddress = txtClientSideSvrIPv6.Text;
            svrClientIPConfig6.IPPort = txtClientSideSvrPort.Text;

            string svrClient6 = new XMLHelper().Serialize(svrClientIPConfig6);
            AVLSettingsAccess.SaveSetting(AVLServerID, AVLSettingConstants.AVLSvrClientConnectionIPv6Address, svrClient6);

        }

        /// <summary>
        /// Fills both the server and client-side fields from this machine's addresses, with port
        /// 7899 on both. Nothing is stored until Save is pressed.
        /// </summary>
        private void btnSetSvrIPDefault_Click(object sender, EventArgs e)
        {
            txtServerIPAddress.Text = GetLocalIPAddress();
            txtServerIPv6Address.Text = GetLocalIPv6Address();
            txtServerPort.Text = "7899";
            // The client-side IPs copy what was just placed in the server boxes, so both sides
            // start out pointing at the same local host.
            txtClientSideSvrIP.Text = txtServerIPAddress.Text;
            txtClientSideSvrIPv6.Text = txtServerIPv6Address.Text;
            txtClientSideSvrPort.Text = "7899";
        }

        /* AVL Local IP, client to server map */
        private void setUpTabConfigMapIP()
        {
            // Loads the active call address and port. The IPv6 address is stored in a separate
            // record that shares the same port.
            AVLIPConfig ipConfig;
            
            if (AVLServerID == "")
            {
                ipConfig = new AVLIPConfig();
            }
            else
            {

                string serversetting = AVLSettingsAccess.LoadSetting(AVLServerID, AVLSettingConstants.AVLSvrMapIPSetting);
                if (serversetting == "")
                {
                    ipConfig = new AVLIPConfig();
                }
                else
                {
                    ipConfig = (AVLIPConfig)new XMLHelper().Deserialize(serversetting, typeof(AVLIPConfig));
                }
            }
            txtClientIP.Text = ipConfig.IPAddress;
            txtClientPort.Text = ipConfig.IPPort;

            AVLIPConfig ipConfig6;
            string serversetting6 = AVLSettingsAccess.LoadSetting(AVLServerID, AVLSettingConstants.AVLSvrMapIPv6Setting);

            if (serversetting6 == "")
            {
                ipConfig6 = new AVLIPConfig();
            }
            else
            {
                ipConfig6 = (AVLIPConfig)new XMLHelper().Deserialize(serversetting6, typeof(AVLIPConfig));
            }
                txtClientIPv6.Text = ipConfig6.IPAddress;
        }

        /// <summary>
        /// Saves the active call IPv4 and IPv6 records after the same server/client clash check
        /// used on the server IP tab. Here it is the server boxes that get loaded from storage if
        /// they are blank.
        /// </summary>
        private void btnSaveClientIP_Click(object sender, EventArgs e)
        {
            if ((txtServerIPAddress.Text.Trim() + txtServerPort.Text.Trim()) == string.Empty)
            {
                // User probably hasn't been to that screen yet
                setUpTabConfigServerIP();
            }

            if (txtClientIP.Text.Trim() == txtServerIPAddress.Text.Trim() &&
                txtClientPort.Text.Trim() == txtServerPort.Text.Trim())
            {
                MessageBox.Show("The Server IP and Port and the Client IP and Port must be different.");
                return;
            }

            AVLIPConfig ipConfig = new AVLIPConfig();
            ipConfig.IPAddress = txtClientIP.Text;
            ipConfig.IPPort = txtClientPort.Text;

            string clientSetting = new XMLHelper().Serialize(ipConfig);
            AVLSettingsAccess.SaveSetting(AVLServerID, AVLSettingConstants.AVLSvrMapIPSetting, clientSetting);

            AVLIPConfig ipConfig6 = new AVLIPConfig();
            ipConfig6.IPAddress = txtClientIPv6.Text;
            // The IPv6 record takes its port from the IPv4 port box, so both records always carry
            // the same port.
            ipConfig6.IPPort = txtClientPort.Text;

            string clientSetting6 = new XMLHelper().Serialize(ipConfig6);
            AVLSettingsAccess.SaveSetting(AVLServerID, AVLSettingConstants.AVLSvrMapIPv6Setting, clientSetting6);
        }

        /// <summary>
        /// The defaults are the local addresses from DNS plus port 9001. That port differs from the
        /// server default 7899, so the two defaults pass the clash check.
        /// </summary>
        private void btnLocalIPDefault_Click(object sender, EventArgs e)
        {
            txtClientIP.Text = GetLocalIPAddress();
            txtClientIPv6.Text = GetLocalIPv6Address();
            txtClientPort.Text = "9001";
        }

        /* AVL Mobile IP, client to server map */
        private void setUpTabConfigMobileIP()
        {
            // Loads the mobile local address from its IPv4 and IPv6 records, using empty defaults
            // when a record is missing.
            AVLIPConfig ipConfig;

            if (AVLServerID == "")
            {
                ipConfig = new AVLIPConfig();
            }
            else
            {
                string serversetting = AVLSettingsAccess.LoadSetting(AVLServerID, AVLSettingConstants.AVLClientMapIPSetting);
                if (serversetting == "")
                {
                    ipConfig = new AVLIPConfig();
                }
                else
                {
                    ipConfig = (AVLIPConfig)new XMLHelper().Deserialize(serversetting, typeof(AVLIPConfig));
                }
            }
            txtMobileLocalIP.Text = ipConfig.IPAddress;
            txtMobileLocalPort.Text = ipConfig.IPPort;

            AVLIPConfig ipConfig6;
            string serversetting6 = AVLSettingsAccess.LoadSetting(AVLServerID, AVLSettingConstants.AVLClientMapIPv6Setting);
            if (serversetting6 == "")
            {
                ipConfig6 = new AVLIPConfig();
            }
            else
            {
                ipConfig6 = (AVLIPConfig)new XMLHelper().Deserialize(serversetting6, typeof(AVLIPConfig));
            }
            txtMobileLocalIPv6.Text = ipConfig6.IPAddress;

        }

        /// <summary>
        /// Writes the mobile local IPv4 and IPv6 records with no checks. Both records carry the
        /// port from the single port box.
        /// </summary>
        private void btnSaveMobileLocalIP_Click(object sender, EventArgs e)
        {
            AVLIPConfig ipConfig = new AVLIPConfig();
            ipConfig.IPAddress = txtMobileLocalIP.Text;
            ipConfig.IPPort = txtMobileLocalPort.Text;

            string clientSetting = new XMLHelper().Serialize(ipConfig);
            AVLSettingsAccess.SaveSetting(AVLServerID, AVLSettingConstants.AVLClientMapIPSetting, clientSetting);

            AVLIPConfig ipConfig6 = new AVLIPConfig();
            ipConfig6.IPAddress = txtMobileLocalIPv6.Text;
            ipConfig6.IPPort = txtMobileLocalPort.Text;

            string clientSetting6 = new XMLHelper().Serialize(ipConfig6);
            AVLSettingsAccess.SaveSetting(AVLServerID, AVLSettingConstants.AVLClientMapIPv6Setting, clientSetting6);
        }

        /// <summary>
        /// Loopback addresses for IPv4 and IPv6 with port 8085. Nothing is saved until Save is
        /// pressed.
        /// </summary>
        private void btnMobileLocalIPDefaults_Click(object sender, EventArgs e)
        {
            txtMobileLocalIP.Text = "127.0.0.1";
            txtMobileLocalIPv6.Text = "::1";
            txtMobileLocalPort.Text = "8085";
        }

        /* AVL Intervals */
        private void setUpTabConfigIntervals()
        {
            // The interval record is keyed with the constant first and the server ID second, the
            // same order used when saving it.
            AVLIntervalSettings settings;
            if (AVLServerID == "")
            {
                settings = new AVLIntervalSettings();
            }
            else
            {
                string _settings = AVLSettingsAccess.LoadSetting(AVLSettingConstants.AVLClientInterval, AVLServerID);
                if (_settings == "")
                {
                    settings = new AVLIntervalSettings();
                }
                else
                {
                    settings = (AVLIntervalSettings)new XMLHelper().Deserialize(_settings, typeof(AVLIntervalSettings));
                }
            }
            IntSettxtMaximumDOP.Text = settings.MaximumHDOP;
            IntSettxtClientUpdateInterval.Text = settings.ClientUpdateInterval;
            // Flags are stored as "Y" or "N" strings. Any other stored value, including a missing
            // one, shows as unchecked.
            IntSetchkVaryByUnitStatus.Checked = (settings.VaryIntervalByUnitStatus == "Y");
            IntSetchkUseDistanceBasedIntervals.Checked = (settings.UseDistanceBasedInterval == "Y");
            IntSetDistance.Text = settings.DistanceInterval;
            IntSetchkUseSpeedBasedIntervals.Checked = (settings.UseSpeedBasedInterval == "Y");
            IntSettxtSendIntervalStop.Text = settings.TimerIntervalStopped;
            IntSettxt0015Interval.Text = settings.TimerIntervalLess15;
            IntSettxt1630Interval.Text = settings.TimerIntervalLess30;
            IntSettxt3145Interval.Text = settings.TimerIntervalLess45;
            IntSettxt4560Interval.Text = settings.TimerIntervalLess60;
            IntSettxt6175Interval.Text = settings.TimerIntervalLess75;
            IntSettxtOver75Interval.Text = settings.TimerIntervalOver75;
        }

        /// <summary>
        /// Every field is copied as raw text with no numeric checks. Each checkbox becomes "Y" when
        /// checked and "N" otherwise.
        /// </summary>
        private void btnSaveIntervalSettings_Click(object sender, EventArgs e)
        {

            AVLIntervalSettings settings = new AVLIntervalSettings();
            settings.MaximumHDOP = IntSettxtMaximumDOP.Text;
            settings.ClientUpdateInterval = IntSettxtClientUpdateInterval.Text ;

            if (IntSetchkVaryByUnitStatus.Checked == true)
            {
                settings.VaryIntervalByUnitStatus = "Y";
            }
            else
            {
                settings.VaryIntervalByUnitStatus = "N";
            }

            if (IntSetchkUseDistanceBasedIntervals.Checked == true)
            {
                settings.UseDistanceBasedInterval = "Y";
            }
            else
            {
                settings.UseDistanceBasedInterval = "N";
            }

            settings.DistanceInterval = IntSetDistance.Text;
            
            if (IntSetchkUseSpeedBasedIntervals.Checked == true)
            {
                settings.UseSpeedBasedInterval = "Y";
            }
            else
            {
                settings.UseSpeedBasedInterval = "N";
            }
            
            settings.TimerIntervalStopped = IntSettxtSendIntervalStop.Text;
            settings.TimerIntervalLess15 = IntSettxt0015Interval.Text;
            settings.TimerIntervalLess30 = IntSettxt1630Interval.Text;
            settings.TimerIntervalLess45 = IntSettxt3145Interval.Text;
            settings.TimerIntervalLess60 = IntSettxt4560Interval.Text;
            settings.TimerIntervalLess75 = IntSettxt6175Interval.Text;
            settings.TimerIntervalOver75 = IntSettxtOver75Interval.Text;

            string intervalSetting = new XMLHelper().Serialize(settings);
            // The key order matches setUpTabConfigIntervals. If one is changed without the other,
            // the saved intervals will no longer load.
            AVLSettingsAccess.SaveSetting(AVLSettingConstants.AVLClientInterval, AVLServerID, intervalSetting);
        }

        /// <summary>
        /// Fills the form with default values only. For example, the stopped interval is 30
        /// seconds, and the speed bands fall from 10 seconds at 0-15 MPH to 2 seconds above 75 MPH.
        /// The distance box is left untouched.
        /// </summary>
        private void btnIntSetDefault_Click(object sender, EventArgs e)
        {
            this.IntSettxtMaximumDOP.Text = "6";
            this.IntSettxtClientUpdateInterval.Text = "0";
            this.IntSetchkUseDistanceBasedIntervals.Checked = false;
            this.IntSetchkVaryByUnitStatus.Checked = true;
            this.IntSetchkUseSpeedBasedIntervals.Checked = true;
            this.IntSettxtSendIntervalStop.Text = "30";
            this.IntSettxt0015Interval.Text = "10";
            this.IntSettxt1630Interval.Text = "8";
            this.IntSettxt3145Interval.Text = "6";
            this.IntSettxt4560Interval.Text = "4";
            this.IntSettxt6175Interval.Text = "3";
            this.IntSettxtOver75Interval.Text = "2";
        }

        private void IntSetchkUseSpeedBasedIntervals_CheckedChanged(object sender, EventArgs e)
        {
            bool check = IntSetchkUseSpeedBasedIntervals.Checked;
            this.IntSettxt0015Interval.Visible = check;
            this.IntSettxt1630Interval.Visible = check;
            this.IntSettxt3145Interval.Visible = check;
            this.IntSettxt4560Interval.Visible = check;
            this.IntSettxt6175Interval.Visible = check;
            this.IntSettxtOver75Interval.Visible = check;
        }

        /* AVL Mobile Disconnect Time Tab*/
        private void setUpTabMobileDisconnectTimes()
        {
            // Loads the minutes before a disconnected unit is removed from the active call map.
            // The stored text is trimmed before it is shown.
            AVLMobileDisconnectTimes settings;
            if (AVLServerID == "")
            {
                settings = new AVLMobileDisconnectTimes();
            }
            else
            {
                string _settings = AVLSettingsAccess.LoadSetting(AVLServerID, AVLSettingConstants.AVLMobDiscTimes);
                if (_settings == "")
                {
                    settings = new AVLMobileDisconnectTimes();
                }
                else
                {
                    settings = (AVLMobileDisconnectTimes)new XMLHelper().Deserialize(_settings, typeof(AVLMobileDisconnectTimes));
                }
            }

            txtMobDiscTimesRemove.Text = settings.MobileRemoveTime.Trim();  
        }

        /// <summary>
        /// Saves only a whole number of minutes from 15 to 1680 inclusive. For example, "10" and
        /// "2000" are rejected, while "180" is saved. On rejection the box is focused and its text
        /// selected so it can be retyped.
        /// </summary>
        private void btnSaveMobDiscTimes_Click(object sender, EventArgs e)
        {
            int testInt = 0;

            // TryParse fails on an empty box or a value too large for an int. Both cases get the
            // same range message as an out-of-range number.
            if (!int.TryParse(txtMobDiscTimesRemove.Text, out testInt))
            {
                MessageBox.Show("The amount of time to Remove the Disconnected Unit from the Active Call Map must be between 15 and 1,680 minutes.", 
                    "Invalid Setting", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtMobDiscTimesRemove.Focus();
                txtMobDiscTimesRemove.SelectAll();
                return;
            }
            else if (testInt < 15 || testInt > 1680)
            {
                MessageBox.Show("The amount of time to Remove the Disconnected Unit from the Active Call Map must be between 15 and 1,680 minutes.", 
                    "Invalid Setting", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtMobDiscTimesRemove.Focus();
                txtMobDiscTimesRemove.SelectAll();
                return;
            }
            else
            {
                AVLMobileDisconnectTimes settings = new AVLMobileDisconnectTimes();
                // The trimmed text is stored rather than the parsed number, so input such as
                // "0180" is kept with its leading zero.
                settings.MobileRemoveTime = txtMobDiscTimesRemove.Text.Trim();

                string intervalSetting = new XMLHelper().Serialize(settings);
                AVLSettingsAccess.SaveSetting(AVLServerID, AVLSettingConstants.AVLMobDiscTimes, intervalSetting);
            }
        }

        /// <summary>
        /// Default of 180 minutes, which lies within the 15 to 1680 range enforced on save.
        /// </summary>
        private void btnMobDiscTimesDefaults_Click(object sender, EventArgs e)
        {
            txtMobDiscTimesRemove.Text = "180";
        }

        /// <summary>
        /// Marking a key as handled drops it, so only digits and control keys such as Backspace
        /// reach the box. Pasted text is not filtered here, which is why the save handler still
        /// parses and range-checks the value.
        /// </summary>
        private void txtMobDiscTimesRemove_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }



        /// <summary>
        /// Returns the last IPv4 address in the host's DNS entry, because each match overwrites the
        /// one before. Returns "" when the host has none.
        /// </summary>
        private string GetLocalIPAddress()
        {
            string returnValue = "";
            IPAddress[] addresslist = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

            foreach (IPAddress theaddress in addresslist)
            {
                if (theaddress.AddressFamily.ToString() == "InterNetwork")
                {
                    returnValue = theaddress.ToString();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the last IPv6 address in the host's DNS entry that is not loopback and whose
        /// text has no dot, which skips forms written with embedded IPv4. Returns "" when none
        /// qualify.
        /// </summary>
        private string GetLocalIPv6Address()
        {
            string returnValue = "";

            IPAddress[] addresslist = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

            foreach (IPAddress ipaddress in addresslist)
            {
                if (ipaddress.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    if (!IPAddress.IsLoopback(ipaddress))
                    {
                        if (ipaddress.ToString().Contains(".") == false)
                        {
                            returnValue = ipaddress.ToString();
                        }
                    }
                }
            }
            return returnValue;
        }


        /// <summary>
        /// Releases the container of designer components, if one exists, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AVLServerConfig));
            this.tabConfigureAVL = new System.Windows.Forms.TabControl();
            this.tabConfigAVLSvr = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAVLServerIDDescription = new System.Windows.Forms.TextBox();
            this.btnSaveAVLServerID = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.avlSvrIDcboAVLServerID = new System.Windows.Forms.ComboBox();
            this.tabConfigServerIP = new System.Windows.Forms.TabPage();
            this.label24 = new System.Windows.Forms.Label();
            this.txtClientSideSvrIPv6 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtServerIPv6Address = new System.Windows.Forms.TextBox();
            this.btnSetSvrIPDefault = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtClientSideSvrPort = new System.Windows.Forms.TextBox();
            this.txtClientSideSvrIP = new System.Windows.Forms.TextBox();
            this.btnSaveServerIP = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtServerPort = new System.Windows.Forms.TextBox();
            this.txtServerIPAddress = new System.Windows.Forms.TextBox();
            this.tabConfigLocalIP = new System.Windows.Forms.TabPage();
            this.label25 = new System.Windows.Forms.Label();
            this.txtClientIPv6 = new System.Windows.Forms.TextBox();
            this.btnLocalIPDefault = new System.Windows.Forms.Button();
            this.btnSaveClientIP = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtClientPort = new System.Windows.Forms.TextBox();
            this.txtClientIP = new System.Windows.Forms.TextBox();
            this.tabConfigMobileLocalIP = new System.Windows.Forms.TabPage();
            this.label26 = new System.Windows.Forms.Label();
            this.txtMobileLocalIPv6 = new System.Windows.Forms.TextBox();
            this.btnMobileLocalIPDefaults = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMobileLocalPort = new System.Windows.Forms.TextBox();
            this.txtMobileLocalIP = new System.Windows.Forms.TextBox();
            this.btnSaveMobileLocalIP = new System.Windows.Forms.Button();
            this.tabConfigIntervals = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.IntSetDistance = new System.Windows.Forms.TextBox();
            this.IntSetchkUseSpeedBasedIntervals = new System.Windows.Forms.CheckBox();
            this.IntSetchkVaryByUnitStatus = new System.Windows.Forms.CheckBox();
            this.btnIntSetDefault = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.IntSettxtOver75Interval = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.IntSettxt6175Interval = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.IntSettxt4560Interval = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.IntSettxt3145Interval = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.IntSettxt1630Interval = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.IntSettxt0015Interval = new System.Windows.Forms.TextBox();
            this.MaximumDOPLabel = new System.Windows.Forms.Label();
            this.IntSettxtMaximumDOP = new System.Windows.Forms.TextBox();
            this.btnSaveIntervalSettings = new System.Windows.Forms.Button();
            this.IntSetchkUseDistanceBasedIntervals = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.IntSettxtSendIntervalStop = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.IntSettxtClientUpdateInterval = new System.Windows.Forms.TextBox();
            this.tabConfigMobileDisconnectTimes = new System.Windows.Forms.TabPage();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.btnMobDiscTimesDefaults = new System.Windows.Forms.Button();
            this.btnSaveMobDiscTimes = new System.Windows.Forms.Button();
            this.txtMobDiscTimesRemove = new System.Windows.Forms.TextBox();
            this.tabConfigureAVL.SuspendLayout();
            this.tabConfigAVLSvr.SuspendLayout();
            this.tabConfigServerIP.SuspendLayout();
            this.tabConfigLocalIP.SuspendLayout();
            this.tabConfigMobileLocalIP.SuspendLayout();
            this.tabConfigIntervals.SuspendLayout();
            this.tabConfigMobileDisconnectTimes.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabConfigureAVL
            // 
            this.tabConfigureAVL.Controls.Add(this.tabConfigAVLSvr);
            this.tabConfigureAVL.Controls.Add(this.tabConfigServerIP);
            this.tabConfigureAVL.Controls.Add(this.tabConfigLocalIP);
            this.tabConfigureAVL.Controls.Add(this.tabConfigMobileLocalIP);
            this.tabConfigureAVL.Controls.Add(this.tabConfigIntervals);
            this.tabConfigureAVL.Controls.Add(this.tabConfigMobileDisconnectTimes);
            this.tabConfigureAVL.Location = new System.Drawing.Point(4, 9);
            this.tabConfigureAVL.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigureAVL.Name = "tabConfigureAVL";
            this.tabConfigureAVL.SelectedIndex = 0;
            this.tabConfigureAVL.Size = new System.Drawing.Size(806, 474);
            this.tabConfigureAVL.TabIndex = 0;
            this.tabConfigureAVL.SelectedIndexChanged += new System.EventHandler(this.tabConfigureAVL_SelectedIndexChanged);
            // 
            // tabConfigAVLSvr
            // 
            this.tabConfigAVLSvr.Controls.Add(this.label7);
            this.tabConfigAVLSvr.Controls.Add(this.txtAVLServerIDDescription);
            this.tabConfigAVLSvr.Controls.Add(this.btnSaveAVLServerID);
            this.tabConfigAVLSvr.Controls.Add(this.label12);
            this.tabConfigAVLSvr.Controls.Add(this.avlSvrIDcboAVLServerID);
            this.tabConfigAVLSvr.Location = new System.Drawing.Point(4, 29);
            this.tabConfigAVLSvr.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigAVLSvr.Name = "tabConfigAVLSvr";
            this.tabConfigAVLSvr.Size = new System.Drawing.Size(798, 441);
            this.tabConfigAVLSvr.TabIndex = 4;
            this.tabConfigAVLSvr.Text = "AVL Server ID";
            this.tabConfigAVLSvr.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(100, 140);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 20);
            this.label7.TabIndex = 5;
            this.label7.Text = "Description:";
            // 
            // txtAVLServerIDDescription
            // 
            this.txtAVLServerIDDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAVLServerIDDescription.Location = new System.Drawing.Point(204, 134);
            this.txtAVLServerIDDescription.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAVLServerIDDescription.MaxLength = 0;
            this.txtAVLServerIDDescription.Name = "txtAVLServerIDDescription";
            this.txtAVLServerIDDescription.Size = new System.Drawing.Size(326, 26);
            this.txtAVLServerIDDescription.TabIndex = 1;
            this.txtAVLServerIDDescription.WordWrap = false;
            // 
            // btnSaveAVLServerID
            // 
            this.btnSaveAVLServerID.Location = new System.Drawing.Point(645, 377);
            this.btnSaveAVLServerID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSaveAVLServerID.Name = "btnSaveAVLServerID";
            this.btnSaveAVLServerID.Size = new System.Drawing.Size(112, 38);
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
            this.avlSvrIDcboAVLServerID.SelectedIndexChanged += new System.EventHandler(this.avlSvrIDcboAVLServerID_SelectedIndexChanged);
            this.avlSvrIDcboAVLServerID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.avlSvrIDcboAVLServerID_KeyPress);
            // 
            // tabConfigServerIP
            // 
            this.tabConfigServerIP.Controls.Add(this.label24);
            this.tabConfigServerIP.Controls.Add(this.txtClientSideSvrIPv6);
            this.tabConfigServerIP.Controls.Add(this.label23);
            this.tabConfigServerIP.Controls.Add(this.txtServerIPv6Address);
            this.tabConfigServerIP.Controls.Add(this.btnSetSvrIPDefault);
            this.tabConfigServerIP.Controls.Add(this.label3);
            this.tabConfigServerIP.Controls.Add(this.label4);
            this.tabConfigServerIP.Controls.Add(this.txtClientSideSvrPort);
            this.tabConfigServerIP.Controls.Add(this.txtClientSideSvrIP);
            this.tabConfigServerIP.Controls.Add(this.btnSaveServerIP);
            this.tabConfigServerIP.Controls.Add(this.label2);
            this.tabConfigServerIP.Controls.Add(this.label1);
            this.tabConfigServerIP.Controls.Add(this.txtServerPort);
            this.tabConfigServerIP.Controls.Add(this.txtServerIPAddress);
            this.tabConfigServerIP.Location = new System.Drawing.Point(4, 29);
            this.tabConfigServerIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigServerIP.Name = "tabConfigServerIP";
            this.tabConfigServerIP.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigServerIP.Size = new System.Drawing.Size(798, 441);
            this.tabConfigServerIP.TabIndex = 0;
            this.tabConfigServerIP.Text = "Server IP";
            this.tabConfigServerIP.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(22, 286);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(174, 20);
            this.label24.TabIndex = 16;
            this.label24.Text = "Client Side Server IPv6:";
            // 
            // txtClientSideSvrIPv6
            // 
            this.txtClientSideSvrIPv6.Location = new System.Drawing.Point(204, 280);
            this.txtClientSideSvrIPv6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtClientSideSvrIPv6.MaxLength = 40;
            this.txtClientSideSvrIPv6.Name = "txtClientSideSvrIPv6";
            this.txtClientSideSvrIPv6.Size = new System.Drawing.Size(300, 26);
            this.txtClientSideSvrIPv6.TabIndex = 5;
            this.txtClientSideSvrIPv6.WordWrap = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(98, 125);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(94, 20);
            this.label23.TabIndex = 14;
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
            // btnSetSvrIPDefault
            // 
            this.btnSetSvrIPDefault.Location = new System.Drawing.Point(54, 23);
            this.btnSetSvrIPDefault.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSetSvrIPDefault.Name = "btnSetSvrIPDefault";
            this.btnSetSvrIPDefault.Size = new System.Drawing.Size(112, 35);
            this.btnSetSvrIPDefault.TabIndex = 0;
            this.btnSetSvrIPDefault.Text = "Defaults";
            this.btnSetSvrIPDefault.UseVisualStyleBackColor = true;
            this.btnSetSvrIPDefault.Click += new System.EventHandler(this.btnSetSvrIPDefault_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 322);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(172, 20);
            this.label3.TabIndex = 8;
            this.label3.Text = "Client Side Server Port:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 250);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(158, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Client Side Server IP:";
            // 
            // txtClientSideSvrPort
            // 
            this.txtClientSideSvrPort.Location = new System.Drawing.Point(204, 316);
            this.txtClientSideSvrPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtClientSideSvrPort.MaxLength = 6;
            this.txtClientSideSvrPort.Name = "txtClientSideSvrPort";
            this.txtClientSideSvrPort.Size = new System.Drawing.Size(148, 26);
            this.txtClientSideSvrPort.TabIndex = 6;
            // 
            // txtClientSideSvrIP
            // 
            this.txtClientSideSvrIP.Location = new System.Drawing.Point(204, 244);
            this.txtClientSideSvrIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtClientSideSvrIP.MaxLength = 15;
            this.txtClientSideSvrIP.Name = "txtClientSideSvrIP";
            this.txtClientSideSvrIP.Size = new System.Drawing.Size(228, 26);
            this.txtClientSideSvrIP.TabIndex = 4;
            this.txtClientSideSvrIP.WordWrap = false;
            // 
            // btnSaveServerIP
            // 
            this.btnSaveServerIP.Location = new System.Drawing.Point(645, 377);
            this.btnSaveServerIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSaveServerIP.Name = "btnSaveServerIP";
            this.btnSaveServerIP.Size = new System.Drawing.Size(112, 38);
            this.btnSaveServerIP.TabIndex = 5;
            this.btnSaveServerIP.Text = "Save";
            this.btnSaveServerIP.UseVisualStyleBackColor = true;
            this.btnSaveServerIP.Click += new System.EventHandler(this.btnSaveServerIP_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(100, 156);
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
            this.txtServerPort.Location = new System.Drawing.Point(204, 150);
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
            // tabConfigLocalIP
            // 
            this.tabConfigLocalIP.Controls.Add(this.label25);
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
            this.tabConfigLocalIP.Size = new System.Drawing.Size(798, 441);
            this.tabConfigLocalIP.TabIndex = 3;
            this.tabConfigLocalIP.Text = "Active Call IP";
            this.tabConfigLocalIP.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(70, 123);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(121, 20);
            this.label25.TabIndex = 13;
            this.label25.Text = "Active Call IPv6:";
            // 
            // txtClientIPv6
            // 
            this.txtClientIPv6.Location = new System.Drawing.Point(204, 117);
            this.txtClientIPv6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtClientIPv6.MaxLength = 40;
            this.txtClientIPv6.Name = "txtClientIPv6";
            this.txtClientIPv6.Size = new System.Drawing.Size(305, 26);
            this.txtClientIPv6.TabIndex = 2;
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
            this.btnSaveClientIP.Location = new System.Drawing.Point(645, 377);
            this.btnSaveClientIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSaveClientIP.Name = "btnSaveClientIP";
            this.btnSaveClientIP.Size = new System.Drawing.Size(112, 38);
            this.btnSaveClientIP.TabIndex = 3;
            this.btnSaveClientIP.Text = "Save";
            this.btnSaveClientIP.UseVisualStyleBackColor = true;
            this.btnSaveClientIP.Click += new System.EventHandler(this.btnSaveClientIP_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(72, 157);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(119, 20);
            this.label10.TabIndex = 9;
            this.label10.Text = "Active Call Port:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(86, 88);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(105, 20);
            this.label11.TabIndex = 8;
            this.label11.Text = "Active Call IP:";
            // 
            // txtClientPort
            // 
            this.txtClientPort.Location = new System.Drawing.Point(204, 153);
            this.txtClientPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtClientPort.MaxLength = 6;
            this.txtClientPort.Name = "txtClientPort";
            this.txtClientPort.Size = new System.Drawing.Size(148, 26);
            this.txtClientPort.TabIndex = 3;
            // 
            // txtClientIP
            // 
            this.txtClientIP.Location = new System.Drawing.Point(204, 83);
            this.txtClientIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtClientIP.MaxLength = 15;
            this.txtClientIP.Name = "txtClientIP";
            this.txtClientIP.Size = new System.Drawing.Size(228, 26);
            this.txtClientIP.TabIndex = 1;
            // 
            // tabConfigMobileLocalIP
            // 
            this.tabConfigMobileLocalIP.Controls.Add(this.label26);
            this.tabConfigMobileLocalIP.Controls.Add(this.txtMobileLocalIPv6);
            this.tabConfigMobileLocalIP.Controls.Add(this.btnMobileLocalIPDefaults);
            this.tabConfigMobileLocalIP.Controls.Add(this.label5);
            this.tabConfigMobileLocalIP.Controls.Add(this.label6);
            this.tabConfigMobileLocalIP.Controls.Add(this.txtMobileLocalPort);
            this.tabConfigMobileLocalIP.Controls.Add(this.txtMobileLocalIP);
            this.tabConfigMobileLocalIP.Controls.Add(this.btnSaveMobileLocalIP);
            this.tabConfigMobileLocalIP.Location = new System.Drawing.Point(4, 29);
            this.tabConfigMobileLocalIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigMobileLocalIP.Name = "tabConfigMobileLocalIP";
            this.tabConfigMobileLocalIP.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigMobileLocalIP.Size = new System.Drawing.Size(798, 441);
            this.tabConfigMobileLocalIP.TabIndex = 5;
            this.tabConfigMobileLocalIP.Text = "Mobile Local IP";
            this.tabConfigMobileLocalIP.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(54, 122);
            this.label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(136, 20);
            this.label26.TabIndex = 18;
            this.label26.Text = "Mobile Local IPv6:";
            // 
            // txtMobileLocalIPv6
            // 
            this.txtMobileLocalIPv6.Location = new System.Drawing.Point(204, 119);
            this.txtMobileLocalIPv6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtMobileLocalIPv6.MaxLength = 40;
            this.txtMobileLocalIPv6.Name = "txtMobileLocalIPv6";
            this.txtMobileLocalIPv6.Size = new System.Drawing.Size(292, 26);
            this.txtMobileLocalIPv6.TabIndex = 2;
            // 
            // btnMobileLocalIPDefaults
            // 
            this.btnMobileLocalIPDefaults.Location = new System.Drawing.Point(54, 23);
            this.btnMobileLocalIPDefaults.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnMobileLocalIPDefaults.Name = "btnMobileLocalIPDefaults";
            this.btnMobileLocalIPDefaults.Size = new System.Drawing.Size(112, 35);
            this.btnMobileLocalIPDefaults.TabIndex = 0;
            this.btnMobileLocalIPDefaults.Text = "Defaults";
            this.btnMobileLocalIPDefaults.UseVisualStyleBackColor = true;
            this.btnMobileLocalIPDefaults.Click += new System.EventHandler(this.btnMobileLocalIPDefaults_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(57, 159);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(134, 20);
            this.label5.TabIndex = 14;
            this.label5.Text = "Mobile Local Port:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(70, 88);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 20);
            this.label6.TabIndex = 13;
            this.label6.Text = "Mobile Local IP:";
            // 
            // txtMobileLocalPort
            // 
            this.txtMobileLocalPort.Location = new System.Drawing.Point(204, 155);
            this.txtMobileLocalPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtMobileLocalPort.MaxLength = 6;
            this.txtMobileLocalPort.Name = "txtMobileLocalPort";
            this.txtMobileLocalPort.Size = new System.Drawing.Size(148, 26);
            this.txtMobileLocalPort.TabIndex = 3;
            // 
            // txtMobileLocalIP
            // 
            this.txtMobileLocalIP.Location = new System.Drawing.Point(204, 83);
            this.txtMobileLocalIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtMobileLocalIP.MaxLength = 15;
            this.txtMobileLocalIP.Name = "txtMobileLocalIP";
            this.txtMobileLocalIP.Size = new System.Drawing.Size(228, 26);
            this.txtMobileLocalIP.TabIndex = 1;
            // 
            // btnSaveMobileLocalIP
            // 
            this.btnSaveMobileLocalIP.Location = new System.Drawing.Point(645, 377);
            this.btnSaveMobileLocalIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSaveMobileLocalIP.Name = "btnSaveMobileLocalIP";
            this.btnSaveMobileLocalIP.Size = new System.Drawing.Size(112, 38);
            this.btnSaveMobileLocalIP.TabIndex = 3;
            this.btnSaveMobileLocalIP.Text = "Save";
            this.btnSaveMobileLocalIP.UseVisualStyleBackColor = true;
            this.btnSaveMobileLocalIP.Click += new System.EventHandler(this.btnSaveMobileLocalIP_Click);
            // 
            // tabConfigIntervals
            // 
            this.tabConfigIntervals.Controls.Add(this.label19);
            this.tabConfigIntervals.Controls.Add(this.IntSetDistance);
            this.tabConfigIntervals.Controls.Add(this.IntSetchkUseSpeedBasedIntervals);
            this.tabConfigIntervals.Controls.Add(this.IntSetchkVaryByUnitStatus);
            this.tabConfigIntervals.Controls.Add(this.btnIntSetDefault);
            this.tabConfigIntervals.Controls.Add(this.label18);
            this.tabConfigIntervals.Controls.Add(this.IntSettxtOver75Interval);
            this.tabConfigIntervals.Controls.Add(this.label16);
            this.tabConfigIntervals.Controls.Add(this.IntSettxt6175Interval);
            this.tabConfigIntervals.Controls.Add(this.label17);
            this.tabConfigIntervals.Controls.Add(this.IntSettxt4560Interval);
            this.tabConfigIntervals.Controls.Add(this.label14);
            this.tabConfigIntervals.Controls.Add(this.IntSettxt3145Interval);
            this.tabConfigIntervals.Controls.Add(this.label15);
            this.tabConfigIntervals.Controls.Add(this.IntSettxt1630Interval);
            this.tabConfigIntervals.Controls.Add(this.label13);
            this.tabConfigIntervals.Controls.Add(this.IntSettxt0015Interval);
            this.tabConfigIntervals.Controls.Add(this.MaximumDOPLabel);
            this.tabConfigIntervals.Controls.Add(this.IntSettxtMaximumDOP);
            this.tabConfigIntervals.Controls.Add(this.btnSaveIntervalSettings);
            this.tabConfigIntervals.Controls.Add(this.IntSetchkUseDistanceBasedIntervals);
            this.tabConfigIntervals.Controls.Add(this.label9);
            this.tabConfigIntervals.Controls.Add(this.IntSettxtSendIntervalStop);
            this.tabConfigIntervals.Controls.Add(this.label8);
            this.tabConfigIntervals.Controls.Add(this.IntSettxtClientUpdateInterval);
            this.tabConfigIntervals.Location = new System.Drawing.Point(4, 29);
            this.tabConfigIntervals.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigIntervals.Name = "tabConfigIntervals";
            this.tabConfigIntervals.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigIntervals.Size = new System.Drawing.Size(798, 441);
            this.tabConfigIntervals.TabIndex = 6;
            this.tabConfigIntervals.Text = "Intervals";
            this.tabConfigIntervals.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(549, 160);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(123, 20);
            this.label19.TabIndex = 58;
            this.label19.Text = "Distance (Feet):";
            // 
            // IntSetDistance
            // 
            this.IntSetDistance.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.IntSetDistance.Location = new System.Drawing.Point(681, 154);
            this.IntSetDistance.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.IntSetDistance.MaxLength = 7;
            this.IntSetDistance.Name = "IntSetDistance";
            this.IntSetDistance.Size = new System.Drawing.Size(72, 26);
            this.IntSetDistance.TabIndex = 5;
            // 
            // IntSetchkUseSpeedBasedIntervals
            // 
            this.IntSetchkUseSpeedBasedIntervals.AutoSize = true;
            this.IntSetchkUseSpeedBasedIntervals.Location = new System.Drawing.Point(138, 203);
            this.IntSetchkUseSpeedBasedIntervals.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.IntSetchkUseSpeedBasedIntervals.Name = "IntSetchkUseSpeedBasedIntervals";
            this.IntSetchkUseSpeedBasedIntervals.Size = new System.Drawing.Size(238, 24);
            this.IntSetchkUseSpeedBasedIntervals.TabIndex = 6;
            this.IntSetchkUseSpeedBasedIntervals.Text = "Use Speed Based Intervals?";
            this.IntSetchkUseSpeedBasedIntervals.UseVisualStyleBackColor = true;
            // 
            // IntSetchkVaryByUnitStatus
            // 
            this.IntSetchkVaryByUnitStatus.AutoSize = true;
            this.IntSetchkVaryByUnitStatus.Location = new System.Drawing.Point(138, 111);
            this.IntSetchkVaryByUnitStatus.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.IntSetchkVaryByUnitStatus.Name = "IntSetchkVaryByUnitStatus";
            this.IntSetchkVaryByUnitStatus.Size = new System.Drawing.Size(231, 24);
            this.IntSetchkVaryByUnitStatus.TabIndex = 3;
            this.IntSetchkVaryByUnitStatus.Text = "Vary Interval by Unit Status:";
            this.IntSetchkVaryByUnitStatus.UseVisualStyleBackColor = true;
            // 
            // btnIntSetDefault
            // 
            this.btnIntSetDefault.Location = new System.Drawing.Point(54, 23);
            this.btnIntSetDefault.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnIntSetDefault.Name = "btnIntSetDefault";
            this.btnIntSetDefault.Size = new System.Drawing.Size(112, 35);
            this.btnIntSetDefault.TabIndex = 0;
            this.btnIntSetDefault.Text = "Defaults";
            this.btnIntSetDefault.UseVisualStyleBackColor = true;
            this.btnIntSetDefault.Click += new System.EventHandler(this.btnIntSetDefault_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(50, 371);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(209, 20);
            this.label18.TabIndex = 55;
            this.label18.Text = ">75 MPH Interval (seconds):";
            // 
            // IntSettxtOver75Interval
            // 
            this.IntSettxtOver75Interval.Location = new System.Drawing.Point(272, 365);
            this.IntSettxtOver75Interval.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.IntSettxtOver75Interval.MaxLength = 2;
            this.IntSettxtOver75Interval.Name = "IntSettxtOver75Interval";
            this.IntSettxtOver75Interval.Size = new System.Drawing.Size(60, 26);
            this.IntSettxtOver75Interval.TabIndex = 13;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(446, 331);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(223, 20);
            this.label16.TabIndex = 54;
            this.label16.Text = "61-75 MPH Interval (seconds):";
            // 
            // IntSettxt6175Interval
            // 
            this.IntSettxt6175Interval.Location = new System.Drawing.Point(681, 325);
            this.IntSettxt6175Interval.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.IntSettxt6175Interval.MaxLength = 2;
            this.IntSettxt6175Interval.Name = "IntSettxt6175Interval";
            this.IntSettxt6175Interval.Size = new System.Drawing.Size(60, 26);
            this.IntSettxt6175Interval.TabIndex = 12;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(36, 331);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(223, 20);
            this.label17.TabIndex = 53;
            this.label17.Text = "46-60 MPH Interval (seconds):";
            // 
            // IntSettxt4560Interval
            // 
            this.IntSettxt4560Interval.Location = new System.Drawing.Point(272, 325);
            this.IntSettxt4560Interval.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.IntSettxt4560Interval.MaxLength = 2;
            this.IntSettxt4560Interval.Name = "IntSettxt4560Interval";
            this.IntSettxt4560Interval.Size = new System.Drawing.Size(60, 26);
            this.IntSettxt4560Interval.TabIndex = 11;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(446, 291);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(223, 20);
            this.label14.TabIndex = 52;
            this.label14.Text = "31-45 MPH Interval (seconds):";
            // 
            // IntSettxt3145Interval
            // 
            this.IntSettxt3145Interval.Location = new System.Drawing.Point(681, 285);
            this.IntSettxt3145Interval.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.IntSettxt3145Interval.MaxLength = 2;
            this.IntSettxt3145Interval.Name = "IntSettxt3145Interval";
            this.IntSettxt3145Interval.Size = new System.Drawing.Size(60, 26);
            this.IntSettxt3145Interval.TabIndex = 10;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(36, 291);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(223, 20);
            this.label15.TabIndex = 51;
            this.label15.Text = "16-30 MPH Interval (seconds):";
            // 
            // IntSettxt1630Interval
            // 
            this.IntSettxt1630Interval.Location = new System.Drawing.Point(272, 285);
            this.IntSettxt1630Interval.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.IntSettxt1630Interval.MaxLength = 2;
            this.IntSettxt1630Interval.Name = "IntSettxt1630Interval";
            this.IntSettxt1630Interval.Size = new System.Drawing.Size(60, 26);
            this.IntSettxt1630Interval.TabIndex = 9;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(454, 251);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(214, 20);
            this.label13.TabIndex = 50;
            this.label13.Text = "0-15 MPH Interval (seconds):";
            // 
            // IntSettxt0015Interval
            // 
            this.IntSettxt0015Interval.Location = new System.Drawing.Point(681, 245);
            this.IntSettxt0015Interval.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.IntSettxt0015Interval.MaxLength = 2;
            this.IntSettxt0015Interval.Name = "IntSettxt0015Interval";
            this.IntSettxt0015Interval.Size = new System.Drawing.Size(60, 26);
            this.IntSettxt0015Interval.TabIndex = 8;
            // 
            // MaximumDOPLabel
            // 
            this.MaximumDOPLabel.Location = new System.Drawing.Point(68, 71);
            this.MaximumDOPLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.MaximumDOPLabel.Name = "MaximumDOPLabel";
            this.MaximumDOPLabel.Size = new System.Drawing.Size(195, 23);
            this.MaximumDOPLabel.TabIndex = 49;
            this.MaximumDOPLabel.Text = "Maximum Allowed HDOP:";
            // 
            // IntSettxtMaximumDOP
            // 
            this.IntSettxtMaximumDOP.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.IntSettxtMaximumDOP.Location = new System.Drawing.Point(272, 66);
            this.IntSettxtMaximumDOP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.IntSettxtMaximumDOP.Name = "IntSettxtMaximumDOP";
            this.IntSettxtMaximumDOP.Size = new System.Drawing.Size(130, 26);
            this.IntSettxtMaximumDOP.TabIndex = 1;
            this.IntSettxtMaximumDOP.Text = "6";
            // 
            // btnSaveIntervalSettings
            // 
            this.btnSaveIntervalSettings.Location = new System.Drawing.Point(645, 377);
            this.btnSaveIntervalSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSaveIntervalSettings.Name = "btnSaveIntervalSettings";
            this.btnSaveIntervalSettings.Size = new System.Drawing.Size(112, 38);
            this.btnSaveIntervalSettings.TabIndex = 14;
            this.btnSaveIntervalSettings.Text = "Save";
            this.btnSaveIntervalSettings.UseVisualStyleBackColor = true;
            this.btnSaveIntervalSettings.Click += new System.EventHandler(this.btnSaveIntervalSettings_Click);
            // 
            // IntSetchkUseDistanceBasedIntervals
            // 
            this.IntSetchkUseDistanceBasedIntervals.AutoSize = true;
            this.IntSetchkUseDistanceBasedIntervals.Location = new System.Drawing.Point(138, 157);
            this.IntSetchkUseDistanceBasedIntervals.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.IntSetchkUseDistanceBasedIntervals.Name = "IntSetchkUseDistanceBasedIntervals";
            this.IntSetchkUseDistanceBasedIntervals.Size = new System.Drawing.Size(254, 24);
            this.IntSetchkUseDistanceBasedIntervals.TabIndex = 4;
            this.IntSetchkUseDistanceBasedIntervals.Text = "Use Distance Based Intervals?";
            this.IntSetchkUseDistanceBasedIntervals.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(57, 251);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(204, 20);
            this.label9.TabIndex = 39;
            this.label9.Text = "Stopped Interval (seconds):";
            // 
            // IntSettxtSendIntervalStop
            // 
            this.IntSettxtSendIntervalStop.Location = new System.Drawing.Point(272, 245);
            this.IntSettxtSendIntervalStop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.IntSettxtSendIntervalStop.MaxLength = 2;
            this.IntSettxtSendIntervalStop.Name = "IntSettxtSendIntervalStop";
            this.IntSettxtSendIntervalStop.Size = new System.Drawing.Size(60, 26);
            this.IntSettxtSendIntervalStop.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(436, 72);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(236, 20);
            this.label8.TabIndex = 37;
            this.label8.Text = "Client Update Interval (minutes):";
            // 
            // IntSettxtClientUpdateInterval
            // 
            this.IntSettxtClientUpdateInterval.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.IntSettxtClientUpdateInterval.Location = new System.Drawing.Point(681, 66);
            this.IntSettxtClientUpdateInterval.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.IntSettxtClientUpdateInterval.MaxLength = 7;
            this.IntSettxtClientUpdateInterval.Name = "IntSettxtClientUpdateInterval";
            this.IntSettxtClientUpdateInterval.Size = new System.Drawing.Size(50, 26);
            this.IntSettxtClientUpdateInterval.TabIndex = 2;
            // 
            // tabConfigMobileDisconnectTimes
            // 
            this.tabConfigMobileDisconnectTimes.Controls.Add(this.label20);
            this.tabConfigMobileDisconnectTimes.Controls.Add(this.label22);
            this.tabConfigMobileDisconnectTimes.Controls.Add(this.label21);
            this.tabConfigMobileDisconnectTimes.Controls.Add(this.btnMobDiscTimesDefaults);
            this.tabConfigMobileDisconnectTimes.Controls.Add(this.btnSaveMobDiscTimes);
            this.tabConfigMobileDisconnectTimes.Controls.Add(this.txtMobDiscTimesRemove);
            this.tabConfigMobileDisconnectTimes.Location = new System.Drawing.Point(4, 29);
            this.tabConfigMobileDisconnectTimes.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigMobileDisconnectTimes.Name = "tabConfigMobileDisconnectTimes";
            this.tabConfigMobileDisconnectTimes.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabConfigMobileDisconnectTimes.Size = new System.Drawing.Size(798, 441);
            this.tabConfigMobileDisconnectTimes.TabIndex = 7;
            this.tabConfigMobileDisconnectTimes.Text = "Mobile Timeouts";
            this.tabConfigMobileDisconnectTimes.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label20.Location = new System.Drawing.Point(204, 31);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(382, 20);
            this.label20.TabIndex = 56;
            this.label20.Text = "Time to Remove Units From Active Call Map";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(204, 211);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(185, 20);
            this.label22.TabIndex = 55;
            this.label22.Text = "NOTE: Time is in minutes";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(40, 89);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(152, 20);
            this.label21.TabIndex = 54;
            this.label21.Text = "Disconnected Units:";
            // 
            // btnMobDiscTimesDefaults
            // 
            this.btnMobDiscTimesDefaults.Location = new System.Drawing.Point(54, 23);
            this.btnMobDiscTimesDefaults.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnMobDiscTimesDefaults.Name = "btnMobDiscTimesDefaults";
            this.btnMobDiscTimesDefaults.Size = new System.Drawing.Size(112, 35);
            this.btnMobDiscTimesDefaults.TabIndex = 0;
            this.btnMobDiscTimesDefaults.Text = "Defaults";
            this.btnMobDiscTimesDefaults.UseVisualStyleBackColor = true;
            this.btnMobDiscTimesDefaults.Click += new System.EventHandler(this.btnMobDiscTimesDefaults_Click);
            // 
            // btnSaveMobDiscTimes
            // 
            this.btnSaveMobDiscTimes.Location = new System.Drawing.Point(645, 377);
            this.btnSaveMobDiscTimes.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSaveMobDiscTimes.Name = "btnSaveMobDiscTimes";
            this.btnSaveMobDiscTimes.Size = new System.Drawing.Size(112, 38);
            this.btnSaveMobDiscTimes.TabIndex = 4;
            this.btnSaveMobDiscTimes.Text = "Save";
            this.btnSaveMobDiscTimes.UseVisualStyleBackColor = true;
            this.btnSaveMobDiscTimes.Click += new System.EventHandler(this.btnSaveMobDiscTimes_Click);
            // 
            // txtMobDiscTimesRemove
            // 
            this.txtMobDiscTimesRemove.Location = new System.Drawing.Point(204, 83);
            this.txtMobDiscTimesRemove.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtMobDiscTimesRemove.MaxLength = 5;
            this.txtMobDiscTimesRemove.Name = "txtMobDiscTimesRemove";
            this.txtMobDiscTimesRemove.Size = new System.Drawing.Size(68, 26);
            this.txtMobDiscTimesRemove.TabIndex = 2;
            this.txtMobDiscTimesRemove.WordWrap = false;
            this.txtMobDiscTimesRemove.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobDiscTimesRemove_KeyPress);
            // 
            // AVLServerConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 502);
            this.Controls.Add(this.tabConfigureAVL);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AVLServerConfig";
            this.Text = "AVL Server Configuration";
            this.tabConfigureAVL.ResumeLayout(false);
            this.tabConfigAVLSvr.ResumeLayout(false);
            this.tabConfigAVLSvr.PerformLayout();
            this.tabConfigServerIP.ResumeLayout(false);
            this.tabConfigServerIP.PerformLayout();
            this.tabConfigLocalIP.ResumeLayout(false);
            this.tabConfigLocalIP.PerformLayout();
            this.tabConfigMobileLocalIP.ResumeLayout(false);
            this.tabConfigMobileLocalIP.PerformLayout();
            this.tabConfigIntervals.ResumeLayout(false);
            this.tabConfigIntervals.PerformLayout();
            this.tabConfigMobileDisconnectTimes.ResumeLayout(false);
            this.tabConfigMobileDisconnectTimes.PerformLayout();
            this.ResumeLayout(false);
        }

        private IContainer components;
        private TabControl tabConfigureAVL;
        private TabPage tabConfigServerIP;
        private Label label1;
        private TextBox txtServerPort;
        private TextBox txtServerIPAddress;
        private Label label2;
        private Button btnSaveServerIP;
        private TabPage tabConfigLocalIP;
        private Button btnSaveClientIP;
        private Label label10;
        private Label label11;
        private TextBox txtClientPort;
        private TextBox txtClientIP;
        private TabPage tabConfigAVLSvr;
        private Label label12;
        /// <summary>
        /// The server ID entry. Its 10-character limit and the uppercase KeyPress handler together
        /// shape the stored ID.
        /// </summary>
        private ComboBox avlSvrIDcboAVLServerID;
        private Button btnSaveAVLServerID;
        private Button btnLocalIPDefault;
        private Label label3;
        private Label label4;
        private TextBox txtClientSideSvrPort;
        private TextBox txtClientSideSvrIP;
        private Button btnSetSvrIPDefault;
        private TabPage tabConfigMobileLocalIP;
        private Button btnSaveMobileLocalIP;
        private Label label7;
        private TextBox txtAVLServerIDDescription;
        private TabPage tabConfigIntervals;
        private Button btnIntSetDefault;
        private Label label18;
        private TextBox IntSettxtOver75Interval;
        private Label label16;
        private TextBox IntSettxt6175Interval;
        private Label label17;
        private TextBox IntSettxt4560Interval;
        private Label label14;
        private TextBox IntSettxt3145Interval;
        private Label label15;
        private TextBox IntSettxt1630Interval;
        private Label label13;
        private TextBox IntSettxt0015Interval;
        internal Label MaximumDOPLabel;
        /// <summary>
        /// Internal rather than private, so other code in the same assembly can reach the HDOP box
        /// and its label.
        /// </summary>
        internal TextBox IntSettxtMaximumDOP;
        private Button btnSaveIntervalSettings;
        private CheckBox IntSetchkUseDistanceBasedIntervals;
        private Label label9;
        private TextBox IntSettxtSendIntervalStop;
        private Label label8;
        private TextBox IntSettxtClientUpdateInterval;
        private CheckBox IntSetchkVaryByUnitStatus;
        private Label label19;
        private TextBox IntSetDistance;
        private CheckBox IntSetchkUseSpeedBasedIntervals;
        private Button btnMobileLocalIPDefaults;
        private Label label5;
        private Label label6;
        private TextBox txtMobileLocalPort;
        private TextBox txtMobileLocalIP;
        private TabPage tabConfigMobileDisconnectTimes;
        private Label label21;
        private Button btnMobDiscTimesDefaults;
        private Button btnSaveMobDiscTimes;
        /// <summary>
        /// Minutes before a disconnected unit is removed from the map. It is limited to digits by
        /// its KeyPress handler and to 5 characters by its MaxLength.
        /// </summary>
        private TextBox txtMobDiscTimesRemove;
        private Label label22;
        private Label label20;
        private Label label24;
        private TextBox txtClientSideSvrIPv6;
        private Label label23;
        private TextBox txtServerIPv6Address;
        private Label label25;
        private TextBox txtClientIPv6;
        private Label label26;
        private TextBox txtMobileLocalIPv6;
    }
}
