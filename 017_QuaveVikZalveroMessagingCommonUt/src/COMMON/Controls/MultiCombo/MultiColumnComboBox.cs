using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo
{
    /// <summary>
    /// A combo box whose drop-down is a list of records with several columns (ColumnHeaders,
    /// ColumnWidths, one string[] per record in LoadedRecordItems). The record chosen, or with
    /// MuliSelect those ticked, become SelectedRecordItems (their first column) and the Text
    /// (joined by ", "); PopupListClosed is raised when the list closes. DisplaySelectAll adds a
    /// button that ticks every record, DisplayContinue one that closes the list.
    /// </summary>
    public class MultiColumnComboBox : ComboBox
    {
        private List<string> _columnHeaders = new List<string>();
        private List<int> _columnWidths = new List<int>();
        private List<string[]> _loadedRecordItems = new List<string[]>();
        private List<string> _selectedRecordItems = new List<string>();

        public event EventHandler PopupListClosed;

        public List<string> ColumnHeaders
        {
            get { return _columnHeaders; }
            set { _columnHeaders = value ?? new List<string>(); }
        }

        public List<int> ColumnWidths
        {
            get { return _columnWidths; }
            set { _columnWidths = value ?? new List<int>(); }
        }

        public List<string[]> LoadedRecordItems
        {
            get { return _loadedRecordItems; }
            set { _loadedRecordItems = value ?? new List<string[]>(); }
        }

        public List<string> SelectedRecordItems
        {
            get { return _selectedRecordItems; }
            set { _selectedRecordItems = value ?? new List<string>(); }
        }

        public bool MuliSelect { get; set; }

        public string ListTitle { get; set; }

        public bool DisplaySelectAll { get; set; }

        public bool DisplayContinue { get; set; }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            BeginInvoke((MethodInvoker)delegate
            {
                DroppedDown = false;
                ShowPopupList();
            });
        }

        /// <summary>
        /// Shows the records and takes the choice; closing the list any way keeps what is ticked.
        /// </summary>
        public void ShowPopupList()
        {
            using (Form popup = new Form())
            using (ListView list = new ListView())
            {
                popup.Text = ListTitle ?? string.Empty;
                popup.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                popup.StartPosition = FormStartPosition.Manual;
                popup.Location = PointToScreen(new Point(0, Height));
                popup.Size = new Size(Math.Max(Width, _columnWidths.Sum() + 30), 250);

                list.Dock = DockStyle.Fill;
                list.View = View.Details;
                list.FullRowSelect = true;
                list.CheckBoxes = MuliSelect;
                list.MultiSelect = false;
                for (int i = 0; i < _columnHeaders.Count; i++)
                {
                    list.Columns.Add(_columnHeaders[i], i < _columnWidths.Count ? _columnWidths[i] : 100);
                }
                foreach (string[] record in _loadedRecordItems)
                {
                    ListViewItem item = new ListViewItem(record);
                    item.Checked = record.Length > 0 && _selectedRecordItems.Contains(record[0]);
                    list.Items.Add(item);
                }
                list.ItemActivate += delegate { if (!MuliSelect) popup.Close(); };
                popup.Controls.Add(list);

                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
                if (DisplaySelectAll && MuliSelect)
                {
                    Button selectAll = new Button { Text = "Select All" };
                    selectAll.Click += delegate { foreach (ListViewItem item in list.Items) item.Checked = true; };
                    buttons.Controls.Add(selectAll);
                }
                if (DisplayContinue)
                {
                    Button continueButton = new Button { Text = "Continue" };
                    continueButton.Click += delegate { popup.Close(); };
                    buttons.Controls.Add(continueButton);
                }
                popup.Controls.Add(buttons);

                popup.ShowDialog(FindForm());

                IEnumerable<ListViewItem> chosen = MuliSelect ? list.CheckedItems.Cast<ListViewItem>() : list.SelectedItems.Cast<ListViewItem>();
                if (MuliSelect || chosen.Any())
                {
                    _selectedRecordItems = chosen.Select(item => item.Text).ToList();
                    Text = string.Join(", ", _selectedRecordItems);
                }
            }

            if (PopupListClosed != null)
            {
                PopupListClosed(this, EventArgs.Empty);
            }
        }
    }
}
