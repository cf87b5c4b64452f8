/*
 * Supplies the in-place cell editors for an ExtendedListView and the event data used when a cell
 * edit starts and ends. Each GetEditor overload records the calling list view and rebuilds one
 * text box and two combo boxes. It fills a combo box from a fixed list, an enum, the serial port
 * names or a network lookup, chosen by the column or property name, and returns one of the three
 * controls. A change of selection in either combo box ends the edit on the recorded list view. For
 * the computer-name property it also stores the chosen name, so a later IP address property can
 * list that computer's addresses. All of this state is static and shared by every list view and
 * every instance.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using RemoteConnectionManager.Enums;
using RemoteConnectionManager.Helpers;

namespace RemoteConnectionManager.CustomControls
{
    /// <summary>
    /// Carries a row and a sub-item index. The index is stored as given, with no check against the
    /// number of sub-items the row has.
    /// </summary>
    public class SubItemEventArgs : System.EventArgs
    {
        private ListViewItem _item = null;
        /// <summary>
        /// The -1 is seen only before the constructor body runs, because the constructor always
        /// overwrites it with the caller's index.
        /// </summary>
        private int _itemIndex = -1;

        public SubItemEventArgs(ListViewItem item, int subItemIndex)
        {
            _itemIndex = subItemIndex;
            _item = item;
        }

        /// <summary>
        /// Returns the integer index passed to the constructor, not a ListViewSubItem object.
        /// </summary>
        public int SubItem 
        { 
            get { return _itemIndex; } 
        }

        public ListViewItem Item
        {
            get { return _item; }
        }
    }

    /// <summary>
    /// Adds the text to show in the cell and a cancel flag. Both have setters, so a handler that
    /// receives this object can replace the text or flip the flag before the raiser reads them
    /// back.
    /// </summary>
    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        private string _text = string.Empty;
        /// <summary>
        /// Starts true, but the only constructor always replaces it with the caller's value, so
        /// this default never reaches a reader.
        /// </summary>
        private bool _cancel = true;

        public SubItemEndEditingEventArgs(ListViewItem item, int subItem, string display, bool cancel)
            : base(item, subItem)
        {
            _text = display;
            _cancel = cancel;
        }

        public string DisplayText 
        { 
            get { return _text; }
            set { _text = value; } 
        }

        public bool Cancel 
        { 
            get { return _cancel; }
            set { _cancel = value; }
        }
    }

    internal class ExtendedListViewEditor : IDisposable
    {
        private bool _isDisposed;
        /// <summary>
        /// Fixed order that every GetEditor case relies on: index 0 is the text box, 1 is the
        /// pick-only combo box and 2 is the editable combo box.
        /// </summary>
        private static Control[] editors = null;
        private static TextBox textBoxEditor = null;
        private static ComboBox comboBoxEditor = null;
        private static ComboBox comboBoxEditor2 = null;
        private static ToolTip toolTip = null;
        /// <summary>
        /// List view from the most recent GetEditor call. OnSelectedValueChanged ends editing on
        /// this one, so after a second list view asks for an editor, selections end the edit there.
        /// </summary>
        private static ExtendedListView extendedListView = null;
        /// <summary>
        /// Set to true only by the COMPUTERNAME case of the property overload. It is read by
        /// OnSelectedValueChanged and the IP address cases, and every other case clears it.
        /// </summary>
        private static bool IsUsingComputerName = false;
        /// <summary>
        /// Name picked in the editable combo box while IsUsingComputerName was true. It survives
        /// across GetEditor calls and is reset only when an IP address case finds it empty.
        /// </summary>
        private static string localComputerName = string.Empty;

        #region Constructors

        /// <summary>
        /// Only the tooltip is created here. The editors and the editors array stay null until the
        /// first GetEditor call builds them.
        /// </summary>
        static ExtendedListViewEditor()
        {
            toolTip = new ToolTip();
        }

        #endregion Constructors 

        #region Methods

        /// <summary>
        /// Builds fresh controls on every call and overwrites the static references. A control
        /// handed out by an earlier GetEditor call is therefore no longer the one these fields
        /// point to. All three start hidden.
        /// </summary>
        private static void ConfigureEditorControls()
        {
            textBoxEditor = new TextBox();
            textBoxEditor.BorderStyle = BorderStyle.FixedSingle;
            textBoxEditor.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxEditor.Visible = false;
            textBoxEditor.WordWrap = false;
            textBoxEditor.Name = "TextBoxEditor";
            //
            comboBoxEditor = new ComboBox();
            // DropDownList lets the user pick only a listed value, which fits fixed choices such
            // as true and false.
            comboBoxEditor.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEditor.FlatStyle = FlatStyle.Popup;
            comboBoxEditor.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxEditor.FormattingEnabled = true;
            comboBoxEditor.IntegralHeight = false;
            comboBoxEditor.Visible = false;
            comboBoxEditor.Name = "ComboBoxEditor";
            //
            comboBoxEditor2 = new ComboBox();
            // DropDown also accepts typed text, so a computer name or address that the lookup did
            // not return can still be entered.
            comboBoxEditor2.DropDownStyle = ComboBoxStyle.DropDown;
            comboBoxEditor2.FlatStyle = FlatStyle.Popup;
            comboBoxEditor2.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxEditor2.FormattingEnabled = true;
            comboBoxEditor2.IntegralHeight = false;
            comboBoxEditor2.Visible = false;
            comboBoxEditor2.Name = "ComboBoxEditor2";


            // One handler serves both combo boxes, so picking an item in either one ends the edit
            // at once, with no separate confirm step.
            comboBoxEditor.SelectedValueChanged += OnSelectedValueChanged;
            comboBoxEditor2.SelectedValueChanged += OnSelectedValueChanged;

            editors = new Control[] { textBoxEditor, comboBoxEditor, comboBoxEditor2};
        }

        /// <summary>
        /// Does nothing until a GetEditor call has recorded a list view. When IsUsingComputerName
        /// is true, it stores the selected item's ToString text in localComputerName before calling
        /// EndEditing(true) on the recorded list view.
        /// </summary>
        protected static void OnSelectedValueChanged(object sender, System.EventArgs e)
        {
            if (extendedListView != null)
            {
                if(IsUsingComputerName)
                {
                    localComputerName = (sender as ComboBox).SelectedItem.ToString();
                }
                extendedListView.EndEditing(true);
            }
        }

        /// <summary>
        /// Mouse handler for an ExtendedListView. The sender is cast with as, so it must be that
        /// type. The method asks the list view for the item under the pointer's coordinates and
        /// sets the tooltip from it.
        /// </summary>
        public static void MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ExtendedListView ourListView = sender as ExtendedListView;

            ListViewItem listViewItem = null;

            ourListView.GetSubItemAt(e.X, e.Y, out listViewItem);

            if (listViewItem != null)
            {
                // Uses the row's Text, which is its first column, rather than the text of the
                // sub-item under the pointer.
                toolTip.SetToolTip(ourListView, listViewItem.Text.ToString());
            }
            else
            {
                // A null text clears the tooltip, so the last row's text does not linger over
                // empty space.
                toolTip.SetToolTip(ourListView, null);
            }
        }


        /// <summary>
        /// Synchronized on a static method locks on the type. The three overloads all rewrite the
        /// same static fields, so they cannot interleave across threads. This overload picks the
        /// editor from a column heading.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static Control GetEditor(ExtendedListView extendedLocalListView, string columnName, ScreenType screenType)
        {
            if (extendedListView != null)
            {
                extendedListView = null;
            }

            extendedListView = extendedLocalListView;

            ConfigureEditorControls();
            //Empty the DataSource and Items, incate are used for controlled types like 'COM1' etc..
            comboBoxEditor.DataSource = null;
            comboBoxEditor.Items.Clear();
            comboBoxEditor2.DataSource = null;
            comboBoxEditor2.Items.Clear();

            // This overload never sets the flag to true, so a selection made through its editors
            // never stores a computer name.
            IsUsingComputerName = false;

            // ToUpper makes the match case-insensitive, so a heading written as "IsActive" becomes
            // "ISACTIVE" and gets the true/false list. Unlisted names, including an empty string,
            // get the text box.
            switch (columnName.ToUpper())
            {
                case "COMPUTER NAME":
                    string[] strComputers = MachineNameBrowser.getNetworkComputers();
                    Array.Sort(strComputers);
                    comboBoxEditor2.DataSource = strComputers;
                    return editors[2];
                case "AVAILABLE IP'S":
                    string[] strIPS = IPBrowser.GetAllIP();
                    Array.Sort(strIPS);
                    comboBoxEditor2.DataSource = strIPS;
                    return editors[2];
                case "ISACTIVE":
                    // The items are the strings "true" and "false", so the selected value is text,
                    // not a bool.
                    comboBoxEditor.Items.AddRange(new object[] { "true", "false" });
                    return editors[1];
                case "IF ISEMPTY":
                    comboBoxEditor.Items.AddRange(new object[] { "true", "false" });
                    return editors[1];
                case "AUTOSTART":
                    comboBoxEditor.Items.AddRange(new object[] { "true", "false" });
                    return editors[1];
                default:
                    return editors[0];
            }
        }

        /// <summary>
        /// Same column switch as the first overload, but the IP address column lists the addresses
        /// that GetAllIP returns for the computerName argument. The true/false column names are not
        /// handled here, so they fall through to the text box.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static Control GetEditor(ExtendedListView extendedLocalListView, string computerName, string columnName, ScreenType screenType)
        {
            if (extendedListView != null)
            {
                extendedListView = null;
            }

            extendedListView = extendedLocalListView;

            ConfigureEditorControls();
            //Empty the DataSource and Items, incate are used for controlled types like 'COM1' etc..
            comboBoxEditor.DataSource = null;
            comboBoxEditor.Items.Clear();

            IsUsingComputerName = false;

            switch (columnName.ToUpper())
            {
                case "COMPUTER NAME":
                    string[] strComputers = MachineNameBrowser.getNetworkComputers();
                    Array.Sort(strComputers);
                    comboBoxEditor2.DataSource = strComputers;
                    return editors[2];
                case "AVAILABLE IP'S":
                    string[] strIPS = IPBrowser.GetAllIP(computerName);
                    Array.Sort(strIPS);
                    comboBoxEditor2.DataSource = strIPS;
                    return editors[2];                
                default:
                    return editors[0];
            }
        }

        /// <summary>
        /// Picks the editor from a device property name. Most cases fill the pick-only combo box.
        /// COMPUTERNAME, CONNECTTOIPADDRESS and LISTENONIPADDRESS use the editable one, and any
        /// other name gets the text box. COMPUTERNAME is the only case that sets
        /// IsUsingComputerName to true, which links it with the two address cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static Control GetEditor(ExtendedListView extendedLocalListView, string devicePropertyName)
        {
            if (extendedListView != null)
            {
                extendedListView = null;
            }

            extendedListView = extendedLocalListView;

            ConfigureEditorControls();
            //Empty the DataSource and Items, incate are used for controlled types like 'COM1' etc..
            comboBoxEditor.DataSource = null;
            comboBoxEditor.Items.Clear();

            // Case-insensitive through ToUpper. A null name throws before any case runs.
            switch (devicePropertyName.ToUpper())
            {
                case "CHECKSUMTYPE":
                    IsUsingComputerName = false;
                    comboBoxEditor.Items.AddRange(new object[] { "XOR", "ADD" });
                    return editors[1];
                case "USECHECKSUM":
                    IsUsingComputerName = false;
                    comboBoxEditor.Items.AddRange(new object[] { "true", "false" });
                    return editors[1];
                case "HEARTBEATENABLE":
                    IsUsingComputerName = false;
                    comboBoxEditor.Items.AddRange(new object[] { "true", "false" });
                    return editors[1];
                case "ACKNACKENABLE":
                    IsUsingComputerName = false;
                    comboBoxEditor.Items.AddRange(new object[] { "true", "false" });
                    return editors[1];
                case "STARTOFTEXT":
                    IsUsingComputerName = false;
                    comboBoxEditor.Items.AddRange(new object[] { "02", "03" });
                    return editors[1];
                case "ENDOFTEXT":
                    IsUsingComputerName = false;
                    comboBoxEditor.Items.AddRange(new object[] { "02", "03" });
                    return editors[1];
                case "ISACTIVE":
                    IsUsingComputerName = false;
                    comboBoxEditor.Items.AddRange(new object[] { "true", "false" });
                    return editors[1];
                case "DISCARDNULL":
                    IsUsingComputerName = false;
                    comboBoxEditor.Items.AddRange(new object[] { "true", "false" });
                    return editors[1];
                case "DTRENABLE":
                    IsUsingComputerName = false;
                    comboBoxEditor.Items.AddRange(new object[] { "true", "false" });
                    return editors[1];
                case "RTSENABLE":
                    IsUsingComputerName = false;
                    comboBoxEditor.Items.AddRange(new object[] { "true", "false" });
                    return editors[1];
                case "BAUDRATE":
                    IsUsingComputerName = false;
                    // Bound as an int array, so SelectedItem is an int here, while the true/false
                    // cases add strings. Code that reads the chosen value gets different types
                    // depending on the property.
                    int[] BaudRates = new int[] { 300, 600, 1200, 2400, 9600, 14400, 19200, 38400, 57600, 115200 };
                    comboBoxEditor.DataSource = BaudRates;
                    return editors[1];
                case "DATABITS":
                    IsUsingComputerName = false;
                    int[] DataBits = new int[] { 5, 6, 7, 8 };
                    comboBoxEditor.DataSource = DataBits;
                    return editors[1];
                case "HANDSHAKE":
                    IsUsingComputerName = false;
                    // Enum.GetNames supplies member names as strings, such as "None" for
                    // Parity.None. The choice is therefore text, not the enum value.
                    comboBoxEditor.DataSource = Enum.GetNames(typeof(Handshake));
                    return editors[1];
                case "PARITY":
                    IsUsingComputerName = false;
                    comboBoxEditor.DataSource = Enum.GetNames(typeof(Parity));
                    return editors[1];
                case "PORTNAME":
                    IsUsingComputerName = false;
                    string[] PortNames = SerialPort.GetPortNames();
                    Array.Sort(PortNames);
                    comboBoxEditor.DataSource = PortNames;
                    return editors[1];
                case "STOPBITS":
                    IsUsingComputerName = false;
                    // Adds enum values rather than names, and the combo box displays each one
                    // through ToString, for example "OnePointFive". StopBits.None is not offered.
                    comboBoxEditor.Items.Add(StopBits.One);
                    comboBoxEditor.Items.Add(StopBits.OnePointFive);
                    comboBoxEditor.Items.Add(StopBits.Two);
                    return editors[1];
                case "BUFFERSIZE":
                    IsUsingComputerName = false;
                    int[] BufferSizes = new int[] { 1024, 2048, 4096, 10240, 15360, 20480 };
                    comboBoxEditor.DataSource = BufferSizes;
                    return editors[1];                 
                case "ADDRESSFAMILY":
                    IsUsingComputerName = false;
                    // Each entry is an AddressFamily value shown by its name. The combo box is not
                    // sorted, so the list appears in exactly this order.
                    comboBoxEditor.Items.Add(AddressFamily.AppleTalk);
                    comboBoxEditor.Items.Add(AddressFamily.Atm);
                    comboBoxEditor.Items.Add(AddressFamily.Banyan);
                    comboBoxEditor.Items.Add(AddressFamily.Ccitt);
                    comboBoxEditor.Items.Add(AddressFamily.Chaos);
                    comboBoxEditor.Items.Add(AddressFamily.Cluster);
                    comboBoxEditor.Items.Add(AddressFamily.DataKit);
                    comboBoxEditor.Items.Add(AddressFamily.DataLink);
                    comboBoxEditor.Items.Add(AddressFamily.DecNet);
                    comboBoxEditor.Items.Add(AddressFamily.Ecma);
                    comboBoxEditor.Items.Add(AddressFamily.FireFox);
                    comboBoxEditor.Items.Add(AddressFamily.HyperChannel);
                    comboBoxEditor.Items.Add(AddressFamily.Ieee12844);
                    comboBoxEditor.Items.Add(AddressFamily.ImpLink);
                    comboBoxEditor.Items.Add(AddressFamily.InterNetwork);
                    comboBoxEditor.Items.Add(AddressFamily.InterNetworkV6);
                    comboBoxEditor.Items.Add(AddressFamily.NS);
                    comboBoxEditor.Items.Add(AddressFamily.Irda);
                    comboBoxEditor.Items.Add(AddressFamily.Iso);
                    comboBoxEditor.Items.Add(AddressFamily.Lat);
                    comboBoxEditor.Items.Add(AddressFamily.Max);
                    comboBoxEditor.Items.Add(AddressFamily.NetBios);
                    comboBoxEditor.Items.Add(AddressFamily.NetworkDesigners);
                    comboBoxEditor.Items.Add(AddressFamily.NS);
                    comboBoxEditor.Items.Add(AddressFamily.Iso);
                    comboBoxEditor.Items.Add(AddressFamily.Pup);
                    comboBoxEditor.Items.Add(AddressFamily.Sna);
                    comboBoxEditor.Items.Add(AddressFamily.Unix);
                    comboBoxEditor.Items.Add(AddressFamily.Unknown);
                    comboBoxEditor.Items.Add(AddressFamily.Unspecified);
                    comboBoxEditor.Items.Add(AddressFamily.VoiceView);
                    return editors[1];
                case "SOCKETTYPE":
                    IsUsingComputerName = false;
                    // Enum values shown by name in the order added; only these six socket types
                    // can be picked.
                    comboBoxEditor.Items.Add(SocketType.Dgram);
                    comboBoxEditor.Items.Add(SocketType.Raw);
                    comboBoxEditor.Items.Add(SocketType.Rdm);
                    comboBoxEditor.Items.Add(SocketType.Seqpacket);
                    comboBoxEditor.Items.Add(SocketType.Stream);
                    comboBoxEditor.Items.Add(SocketType.Unknown);
                    return editors[1];
                case "PROTOCOLTYPE":
                    IsUsingComputerName = false;
                    // Enum values shown by name in the order added, since the combo box does not
                    // sort its items.
                    comboBoxEditor.Items.Add(ProtocolType.Ggp);
                    comboBoxEditor.Items.Add(ProtocolType.Icmp);
                    comboBoxEditor.Items.Add(ProtocolType.IcmpV6);
                    comboBoxEditor.Items.Add(ProtocolType.Idp);
                    comboBoxEditor.Items.Add(ProtocolType.Igmp);
                    comboBoxEditor.Items.Add(ProtocolType.IP);
                    comboBoxEditor.Items.Add(ProtocolType.IPSecAuthenticationHeader);
                    comboBoxEditor.Items.Add(ProtocolType.IPSecEncapsulatingSecurityPayload);
                    comboBoxEditor.Items.Add(ProtocolType.IPv4);
                    comboBoxEditor.Items.Add(ProtocolType.IPv6);
                    comboBoxEditor.Items.Add(ProtocolType.IPv6DestinationOptions);
                    comboBoxEditor.Items.Add(ProtocolType.IPv6FragmentHeader);
                    comboBoxEditor.Items.Add(ProtocolType.IP);
                    comboBoxEditor.Items.Add(ProtocolType.IPv6NoNextHeader);
                    comboBoxEditor.Items.Add(ProtocolType.IPv6RoutingHeader);
                    comboBoxEditor.Items.Add(ProtocolType.Ipx);
                    comboBoxEditor.Items.Add(ProtocolType.ND);
                    comboBoxEditor.Items.Add(ProtocolType.Pup);
                    comboBoxEditor.Items.Add(ProtocolType.Raw);
                    comboBoxEditor.Items.Add(ProtocolType.Spx);
                    comboBoxEditor.Items.Add(ProtocolType.SpxII);
                    comboBoxEditor.Items.Add(ProtocolType.Tcp);
                    comboBoxEditor.Items.Add(ProtocolType.Udp);
                    comboBoxEditor.Items.Add(ProtocolType.Unknown);
                    comboBoxEditor.Items.Add(ProtocolType.IP);
                    return editors[1];
                // Lists the network computers, sorted as text, and sets the flag. The next
                // selection in the editable combo box then stores the chosen name in
                // localComputerName for the address cases.
                case "COMPUTERNAME":
                    string[] strComputers = MachineNameBrowser.getNetworkComputers();
                    Array.Sort(strComputers);
                    comboBoxEditor2.DataSource = strComputers;
                    IsUsingComputerName = true;
                    return editors[2];
                case "CONNECTTOIPADDRESS":
                    // When a computer name is stored, both of the first two branches list that
                    // computer's addresses, whether or not the flag is still set. With no stored
                    // name, the else branch calls GetAllIP with no argument. Every branch clears
                    // the flag. Example: after COMPUTERNAME and a pick of SERVER01, this case
                    // lists GetAllIP("SERVER01"), sorted as text.
                    if (IsUsingComputerName && localComputerName != string.Empty)
                    {
                        IsUsingComputerName = false;

                        string[] strIPS = IPBrowser.GetAllIP(localComputerName.ToString());
                        Array.Sort(strIPS);
                        comboBoxEditor2.DataSource = strIPS;
                    }
                    else if (!IsUsingComputerName && localComputerName != string.Empty)
                    {
                        IsUsingComputerName = false;
                        string[] strIPS = IPBrowser.GetAllIP(localComputerName.ToString());
                        Array.Sort(strIPS);
                        comboBoxEditor2.DataSource = strIPS;
                    }
                    else
                    {
                        IsUsingComputerName = false;
                        localComputerName = string.Empty;
                        string[] strIPS = IPBrowser.GetAllIP();
                        Array.Sort(strIPS);
                        comboBoxEditor2.DataSource = strIPS;
                    }
                    // The editable combo box is returned on every branch, so an address missing
                    // from the lookup can still be typed.
                    return editors[2];
                // Same branches as CONNECTTOIPADDRESS, so both address properties list the
                // addresses of the same stored computer until its name is cleared.
                case "LISTENONIPADDRESS":
                    if (IsUsingComputerName && localComputerName != string.Empty)
                    {
                        IsUsingComputerName = false;
                        string[] strIPS = IPBrowser.GetAllIP(localComputerName.ToString());
                        Array.Sort(strIPS);
                        comboBoxEditor2.DataSource = strIPS;                        
                    }
                    else if (!IsUsingComputerName && localComputerName != string.Empty)
                    {
                        IsUsingComputerName = false;
                        string[] strIPS = IPBrowser.GetAllIP(localComputerName.ToString());
                        Array.Sort(strIPS);
                        comboBoxEditor2.DataSource = strIPS;
                    }
                    else
                    {
                        IsUsingComputerName = false;
                        localComputerName = string.Empty;
                        string[] strIPS = IPBrowser.GetAllIP();
                        Array.Sort(strIPS);
                        comboBoxEditor2.DataSource = strIPS; 
                    }
                    return editors[2];
                default:
                    // Clears the flag, so a text-box property edited between COMPUTERNAME and an
                    // address property stops later selections from storing names.
                    IsUsingComputerName = false;
                    return editors[0];
            }
        }

        /// <summary>
        /// Forwards to Dispose(true). The class declares no finalizer, so Dispose(bool) runs only
        /// through this call or a subclass.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion Methods 

        #region Interface Implementations

        #region IDisposable Members

        /// <summary>
        /// The fields released here are static, so disposing any instance releases the editors
        /// shared by every caller and clears the tooltip's texts. It also drops the reference to
        /// the list view from the last GetEditor call without disposing it, since the caller owns
        /// it. _isDisposed is per instance and stops only a second release through the same
        /// instance.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    if (textBoxEditor != null)
                        textBoxEditor.Dispose();
                    if (comboBoxEditor != null)
                        comboBoxEditor.Dispose();
                    if (comboBoxEditor2 != null)
                        comboBoxEditor2.Dispose();
                    if (toolTip != null)
                        toolTip.RemoveAll();
                    if (extendedListView != null)
                        extendedListView = null;
                }

                // Set on both paths, so any later call through this instance returns at once.
                _isDisposed = true;
            }
        }

        #endregion IDisposable Members 

        #endregion Interface Implementations 
    }
}
