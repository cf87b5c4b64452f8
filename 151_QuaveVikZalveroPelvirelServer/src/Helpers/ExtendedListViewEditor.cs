using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;

//This class provides a within cell text editor control and is called from
//the list view object that the settings table is bound to. The cell editor
//provides a drop down type control for some subitems and a simple text box
//control for other ones.
//
//The class provides for a tooltip control that provides pop-up help when the
//cursor is hovers over the subitem.
//
//The GetEditor method has a global lock which prevents multi-thread access to the
//code inside the GetEditor method. This is required because the class uses static
//fields which cannot properly support multi-threaded access.
namespace QuaveVik.Zalvero.PelvirelServer.Helpers
{
    /// <summary>
    /// The specialized EventAargs class for the ExtendedListView events related
    /// the an item and a subitem.
    /// </summary>
    public class SubItemEventArgs : EventArgs
    {
        /// <summary>
        /// _itemIndex holds the subitem index, not an item index. The constructor always replaces
        /// the -1 default.
        /// </summary>
        private ListViewItem _item;
        private int _itemIndex = -1;

        /// <summary>
        /// The constructor method for the SubItemEventArgs class.
        /// <param name="item">The selected item in the list view control.</param>
        /// <param name="subItemIndex">The index of the subitem for the corresponding item.</param>
        /// </summary>
        public SubItemEventArgs(ListViewItem item, int subItemIndex)
        {
            _itemIndex = subItemIndex;
            _item = item;
        }

        /// <summary>
        /// Property to return the index value for the subitem.
        /// </summary>
        public int SubItem
        {
            get { return _itemIndex; }
        }
        /// <summary>
        /// Property to return the ListViewItem which is selected
        /// </summary>
        public ListViewItem Item
        {
            get { return _item; }
        }
    }

    /// <summary>
    /// Subclass of SubItemEventArgs, adding the ability to cancel editing
    /// and set the new display text for the subitem.
    /// </summary>
    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        private string _text = string.Empty;
        /// <summary>
        /// The constructor's cancel argument always replaces this true default.
        /// </summary>
        private bool _cancel = true;

        /// <summary>
        /// Constructor method for the SubItemEndEditingEventArgs.
        /// </summary>
        /// <param name="item">The item in the list view that is selected</param>
        /// <param name="subItem">The subitem index for the item we should display</param>
        /// <param name="display">The display text for the subitem.</param>
        /// <param name="cancel">Whether editing is cancelled.</param>
        public SubItemEndEditingEventArgs(ListViewItem item, int subItem, string display, bool cancel)
            : base(item, subItem)
        {
            _text = display;
            _cancel = cancel;
        }

        /// <summary>
        /// The text property value to surface the listview subitem text
        /// so that the subitem can be edited.
        /// </summary>
        public string DisplayText
        {
            // This is settable so a handler can change the text shown for the subitem.
            get { return _text; }
            set { _text = value; }
        }
        /// <summary>
        /// The cancel property value to set.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }

    /// <summary>
    /// The list view control editor class that provides an editor of
    /// the subitems for a corresponding list view item. It provides an
    /// extended usage of two types of controls as part of the subitem
    /// edit process.
    /// </summary>
    public class ExtendedListViewEditor
    {
        
        /// <summary>
        /// All editor state is static. Every list view shares one text box, one combo box and one
        /// tooltip, and only the list view from the latest GetEditor call is remembered.
        /// </summary>
        private static Control[] editors;               //Collection of editor objects for the settings table contro.
        private static TextBox textBoxEditor;           //TextBox editor object for the settings table.
        private static ComboBox comboBoxEditor;         //Combo box style editor for the settings table.
        private static ToolTip toolTip;                 //The class builds an internal instance of the .Net tool tip class.
        static ExtendedListView extendedListView;       //This static field caches the reference to our own extended instance of
                                                        //the list view control sent in by the client when the GetEditor is called.
               
        /// <summary>
        /// The static constructor that builds the tooltip object instance which we will use
        /// to provide the pop-up tool tips when the tooltip is active over the list view.
        /// </summary>
        static ExtendedListViewEditor()
        {
            // Built once, when the type is first used, and reused for every list view.
            toolTip = new ToolTip();
        }

        
        /// <summary>
        /// Explicitly initialize the settings table editors and their properties.
        /// These settings are hard coded (not expected to change).
        /// </summary>
        private static void ConfigureEditorControls()
        {
            // New controls are built on every GetEditor call and replace the previous ones in the
            // static fields.
            textBoxEditor = new TextBox();
            textBoxEditor.BorderStyle = BorderStyle.FixedSingle;
            textBoxEditor.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxEditor.Visible = false;
            textBoxEditor.WordWrap = false;
            textBoxEditor.Name = "TextBoxEditor";

            comboBoxEditor = new ComboBox();
            // DropDownList lets the user pick only listed values and never type free text.
            comboBoxEditor.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEditor.FlatStyle = FlatStyle.Popup;
            comboBoxEditor.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxEditor.FormattingEnabled = true;
            comboBoxEditor.IntegralHeight = false;
            comboBoxEditor.Visible = false;
            comboBoxEditor.Name = "ComboBoxEditor";
            // Picking a value ends editing at once, through the cached list view.
            comboBoxEditor.SelectedValueChanged += new EventHandler(OnSelectedValueChanged);

            // GetEditor depends on this order: index 0 is the text box and index 1 is the combo
            // box.
            editors = new Control[2] { textBoxEditor, comboBoxEditor };
        }

        /// <summary>
        /// Ends editing when the combo box editor's selected value changes.
        /// </summary>
        protected static void OnSelectedValueChanged(object sender, EventArgs e)
        {
            // Ends editing on whichever list view the latest GetEditor call cached. The handler is
            // attached only after that call has set the field.
            extendedListView.EndEditing(true);
        }

        /// <summary>
        /// The method to respond to mouse movement over the list view control.
        /// </summary>
        public static void MouseMove(object sender, MouseEventArgs e)
        {
            // The sender must be an ExtendedListView, or the casts throw InvalidCastException.
            ListViewItem subItem = null;
            ((ExtendedListView)sender).GetSubItemAt(e.X, e.Y, out subItem);
            if (subItem != null)
            {
                // Shows the hovered subitem's text as the tooltip. With nothing under the cursor,
                // the tooltip is cleared.
                toolTip.SetToolTip((ExtendedListView)sender, subItem.Text.ToString());
            }
            else
            {
                toolTip.SetToolTip((ExtendedListView)sender, null);
            }
        }

        /// <summary>
        /// The close multi-thread access to the method by using lock.
        /// This method is where we control which editor will be
        /// chosen for each configuration setting (subitem).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static Control GetEditor(ExtendedListView extendedLocalListView, string devicePropertyName)
        {
            //Return the editor based on the subitem to edit (devicePropertyName)
            if (extendedListView != null)
            {
                extendedListView = null;
            }
            // Synchronized on a static method locks on the type, so only one caller at a time
            // rebinds the shared fields. A returned control stays current only until the next call
            // builds new ones. The list view is cached before the controls are built, because the
            // combo box handler ends editing through this field.
            extendedListView = extendedLocalListView;

            ConfigureEditorControls();

            //Build the DataSource for the settings that are edited using a combobox drop down.
            comboBoxEditor.DataSource = null;
            // Items cannot be changed while DataSource is set, so DataSource is cleared first.
            // Each case below either binds a DataSource or adds Items, never both.
            comboBoxEditor.Items.Clear();
            // Matching uses the exact, case-sensitive setting name raised by ConfigurationManager.
            // Any name not listed, such as "ReadTimeout", gets the text box.
            switch (devicePropertyName)
            {
                case "BaudRate":
                    int[] baudrates = { 300, 600, 1200, 2400, 9600, 14400, 19200, 38400, 57600, 115200 };
                    comboBoxEditor.DataSource = baudrates;
                    return editors[1];
                case "DataBits":
                    int[] databits = { 5, 6, 7, 8 };
                    comboBoxEditor.DataSource = databits;
                    return editors[1];
                case "DiscardNull":
                    // Boolean settings offer the lowercase strings "true" and "false", the same
                    // text the configuration defaults use.
                    comboBoxEditor.Items.AddRange(new object[] { "true", "false" });
                    return editors[1];
                case "DtrEnable":
                    comboBoxEditor.Items.AddRange(new object[] { "true", "false" });
                    return editors[1];
                case "Handshake":
                    comboBoxEditor.DataSource = Enum.GetNames(typeof(Handshake));
                    return editors[1];
                case "Parity":
                    comboBoxEditor.DataSource = Enum.GetNames(typeof(Parity));
                    return editors[1];
                case "PortName":
                    string[] ports = SerialPort.GetPortNames();
                    // Array.Sort orders the names as text, so "COM10" comes before "COM2". With no
                    // ports present, the list is empty.
                    Array.Sort(ports);
                    comboBoxEditor.DataSource = ports;
                    return editors[1];
                case "RtsEnable":
                    comboBoxEditor.Items.AddRange(new object[] { "true", "false" });
                    return editors[1];
                case "StopBits":
                    // These items are enum values, not strings, and they display as "One",
                    // "OnePointFive" and "Two". StopBits.None is not offered.
                    comboBoxEditor.Items.Add(StopBits.One);
                    comboBoxEditor.Items.Add(StopBits.OnePointFive);
                    comboBoxEditor.Items.Add(StopBits.Two);
                    return editors[1];
                case "StartupSequence":
                    // Only these two startup values can be chosen.
                    comboBoxEditor.Items.AddRange(new object[] { "0", "255" });
                    return editors[1];
                case "RunSocketAsync":
                    comboBoxEditor.Items.AddRange(new object[] { "true", "false" });
                    return editors[1];
                case "RunCommPortAsync":
                    comboBoxEditor.Items.AddRange(new object[] { "true", "false" });
                    return editors[1];
                default:
                    //For all the other config settings.
                    return editors[0];
            }

        }

        /// <summary>
        /// The default constructor.
        /// </summary>
        public ExtendedListViewEditor()
        {
        }

        
    }
}
