using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.WinF.Controls
{
    /// <summary>
    /// A text box of addresses written "Name &lt;url&gt;; ". While the last address is typed, the entries of Items
    /// whose match strings begin with it are offered in a list below the box; choosing one (Enter, Tab or a click)
    /// puts "DisplayName &lt;Url&gt;; " in place of the typed text.
    /// </summary>
    public class AutoCompleteAddressBar : TextBox
    {
        private AutoCompleteEntryCollection _items = new AutoCompleteEntryCollection();
        private ListBox _popup = new ListBox();
        private int _popupWidth = 200;
        private Color _borderColor = SystemColors.WindowFrame;
        private Color _selectedItemBackColor = SystemColors.Highlight;
        private Color _selectedItemForeColor = SystemColors.HighlightText;

        public AutoCompleteAddressBar()
        {
            _popup.Visible = false;
            _popup.DisplayMember = "DisplayName";
            _popup.Click += new EventHandler(popup_Click);
        }

        public AutoCompleteEntryCollection Items
        {
            get { return _items; }
            set { _items = value; }
        }

        public int PopupWidth
        {
            get { return _popupWidth; }
            set { _popupWidth = value; }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        public Color SelectedItemBackColor
        {
            get { return _selectedItemBackColor; }
            set { _selectedItemBackColor = value; }
        }

        public Color SelectedItemForeColor
        {
            get { return _selectedItemForeColor; }
            set { _selectedItemForeColor = value; }
        }

        /// <summary>
        /// The address being typed: the text after the last ';'.
        /// </summary>
        private string typedText()
        {
            return this.Text.Substring(this.Text.LastIndexOf(';') + 1).TrimStart();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            string typed = typedText();
            _popup.Items.Clear();
            if (typed.Length > 0 && _items != null)
            {
                foreach (IAutoCompleteEntry entry in _items)
                {
                    foreach (string match in entry.MatchStrings)
                    {
                        if (match != null && match.StartsWith(typed, StringComparison.OrdinalIgnoreCase))
                        {
                            _popup.Items.Add(entry);
                            break;
                        }
                    }
                }
            }
            showPopup(_popup.Items.Count > 0);
        }

        private void showPopup(bool show)
        {
            if (show && this.Parent != null)
            {
                if (_popup.Parent != this.Parent)
                {
                    this.Parent.Controls.Add(_popup);
                }
                _popup.SetBounds(this.Left, this.Bottom, _popupWidth, Math.Min(_popup.Items.Count, 8) * _popup.ItemHeight + 4);
                _popup.SelectedIndex = 0;
                _popup.BringToFront();
            }
            _popup.Visible = show && this.Parent != null;
        }

        /// <summary>
        /// Puts the offered entry in place of the typed text.
        /// </summary>
        public void Complete(IAutoCompleteEntry entry)
        {
            string text = this.Text.Substring(0, this.Text.Length - typedText().Length);
            this.Text = text + entry.DisplayName + " <" + entry.Url + ">; ";
            this.SelectionStart = this.Text.Length;
            showPopup(false);
        }

        private void popup_Click(object sender, EventArgs e)
        {
            if (_popup.SelectedItem != null)
            {
                Complete((IAutoCompleteEntry)_popup.SelectedItem);
                this.Focus();
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return (_popup.Visible && (keyData == Keys.Tab || keyData == Keys.Up || keyData == Keys.Down)) || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (_popup.Visible)
            {
                if (e.KeyCode == Keys.Down && _popup.SelectedIndex < _popup.Items.Count - 1)
                {
                    _popup.SelectedIndex++;
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Up && _popup.SelectedIndex > 0)
                {
                    _popup.SelectedIndex--;
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    Complete((IAutoCompleteEntry)_popup.SelectedItem);
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    showPopup(false);
                }
            }
            base.OnKeyDown(e);
        }
    }
}
