/*
 * Token-style entry control. Typed text is turned into objects through the ValidateItem event, and
 * each object in Items is shown as an AddressBarItem token in a flow panel, with the entry text
 * box kept after the tokens. Enter, focus loss and drag-drop add to Items, and token deletion
 * removes from it; the CollectionChanged handler hooked up in Load then creates or removes tokens.
 * A second group of handlers keeps the panel, the control and its minimum height in step, using
 * flags so the resize handlers do not re-enter each other.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.WinF.Controls
{
    public class AddressBar 
        :UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flowBar;
        private System.Windows.Forms.TextBox txtEntry;

        /// <summary>
        /// Load subscribes to whichever collection is held here at that moment and builds tokens
        /// from its contents.
        /// </summary>
        private ObservableCollection<object> _items =
            new ObservableCollection<object>();

        public AddressBar()
        {
            this.InitializeComponent();
        }

        public ObservableCollection<object> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        #region events

        /// <summary>
        /// Raised by AcceptEnteredTextAsItem; a handler sets e.Item to accept the text. With no
        /// subscriber, entered text is never turned into an item.
        /// </summary>
        public event ValidateItemHandler ValidateItem;

        public delegate void ValidateItemHandler(object sender, ValidateItemEventArgs e);

        #endregion
        
        #region collection event handling

        /// <summary>
        /// Move actions match no case, so they leave the tokens as they are. Reset rebuilds the
        /// tokens from Items.
        /// </summary>
        private void itemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (object obj in e.NewItems)
                    {
                        addItem(obj);
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (object obj in e.OldItems)
                    {
                        removeItem(obj);
                    }
                    break;

                // New tokens are added before the old ones are removed; removeItem drops the first
                // token whose Item is the same reference as the old object.
                case NotifyCollectionChangedAction.Replace:
                    foreach (object obj in e.NewItems)
                    {
                        addItem(obj);
                    }
                    foreach (object obj in e.OldItems)
                    {
                        removeItem(obj);
                    }
                    break;

                case NotifyCollectionChangedAction.Reset:
                    // ToList takes a snapshot so that removing tokens does not change the sequence
                    // being enumerated; the text box is not an AddressBarItem and stays.
                    foreach (AddressBarItem a in this.flowBar.Controls.OfType<AddressBarItem>().ToList())
                    {
                        this.flowBar.Controls.Remove(a);
                    }
                    foreach (object obj in _items)
                    {
                        addItem(obj);
                    }
                    break;
            }
        }

        #endregion

        #region item methods

        /// <summary>
        /// Creates a token for item and places it just before the text box. Example: with only the
        /// box at index 0, adding A makes two controls and SetChildIndex(A, 0) puts A first; adding
        /// B makes three and SetChildIndex(B, 1) gives A, B, box. The token shares the text box's
        /// TabIndex.
        /// </summary>
        private void addItem(object item)
        {
            AddressBarItem a = new AddressBarItem();
            a.Item = item;
            a.ItemDeleted += new EventHandler(this.itemDeleted);
            a.Font = this.Font;
            this.flowBar.Controls.Add(a);
            this.flowBar.Controls.SetChildIndex(a, flowBar.Controls.Count -2);
            a.TabIndex = this.txtEntry.TabIndex;
        }


        /// <summary>
        /// Matches by reference and removes only the first matching token; returning right after
        /// Remove also ends the enumeration over the control collection it just changed.
        /// </summary>
        private void removeItem(object item) 
        {
            foreach (AddressBarItem a in this.flowBar.Controls.OfType<AddressBarItem>())
            {
                if (a.Item == item)
                {
                    this.flowBar.Controls.Remove(a);
                    return;
                }
            }
        }

        #endregion
        
        #region entry methods

        /// <summary>
        /// Width is the measured text width plus 15 pixels, so even an empty box keeps 15 pixels.
        /// </summary>
        private void txtEntry_TextChanged(object sender, EventArgs e)
        {
            //size the textBox to just fit the text
            this.txtEntry.Width = (int)this.txtEntry.CreateGraphics().MeasureString(this.txtEntry.Text, this.txtEntry.Font).Width + 15;
        }

        private void txtEntry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.AcceptEnteredTextAsItem();
            }
        }

        /// <summary>
        /// Public so callers can commit the pending text. Only a non-null Item from the handler is
        /// accepted: it is added to Items, which creates its token through itemsChanged once Load
        /// has run, and the box is cleared. Rejected text stays in the box for editing.
        /// </summary>
        public void AcceptEnteredTextAsItem()
        {
            if (this.ValidateItem != null)
            {
                ValidateItemEventArgs vi = new ValidateItemEventArgs(this.txtEntry.Text);
                this.ValidateItem(this, vi);
                //if the item returned is not null then the text was valid.
                if (vi.Item != null)
                {
                    
                    this._items.Add(vi.Item);
                    this.txtEntry.Text = "";
                }
            }
        }

        #endregion


        /// <summary>
        /// Leaving the control commits any non-empty text through the same validation that Enter
        /// uses.
        /// </summary>
        private void AddressBar_Leave(object sender, EventArgs e)
        {
            if (this.txtEntry.Text != "")
            {
                this.AcceptEnteredTextAsItem();
            }
        }

        /// <summary>
        /// Existing items get tokens before the subscription is made, so they are not added a
        /// second time through itemsChanged.
        /// </summary>
        private void AddressBar_Load(object sender, EventArgs e)
        {
            if (_items.Count > 0)
            {
                foreach (object o in _items)
                {
                    addItem(o);
                }
            }
            //listen for changes to the collection from now on.
            _items.CollectionChanged += new NotifyCollectionChangedEventHandler(itemsChanged);
        }
        private void flowBar_MouseClick(object sender, MouseEventArgs e)
        {
            txtEntry.Focus();
        }

        /// <summary>
        /// Deletion only removes the item from Items; the resulting Remove notification is what
        /// takes the token off the panel.
        /// </summary>
        private void itemDeleted(object sender, EventArgs e)
        {
            _items.Remove(((AddressBarItem)sender).Item);
        }

        private void AddressBar_FontChanged(object sender, EventArgs e)
        {
            this.setMinimumSize();
        }

        /// <summary>
        /// Cap on the control's total height while growing vertically; zero or less means no
        /// explicit cap.
        /// </summary>
        private int _maximumVerticalGrowth;
        /// <summary>
        /// Re-entrancy flags: resizing the panel from ClientSizeChanged fires flowBar_Resize, and
        /// resizing the control from flowBar_Resize fires ClientSizeChanged.
        /// </summary>
        private bool _inClientSizeChanged = false;
        private bool _inFlowBarResize = false;
        private bool _growVertically = false;

        /// <summary>
        /// When growing, the height cap subtracts the border: MaximumVerticalGrowth 100 with Height
        /// 30 and ClientSize.Height 26 gives 96; with no cap it uses 10000. When not growing,
        /// Size(0,0) lifts the maximum, as WinForms treats an empty MaximumSize as no limit.
        /// </summary>
        private void setFlowBarMaximumSize()
        {
            System.Drawing.Size TargetSize;
            if (_growVertically == true)
            {
                if (_maximumVerticalGrowth > 0)
                {
                    TargetSize = new Size(this.ClientSize.Width, this._maximumVerticalGrowth - (this.Height - ClientSize.Height));
                }
                else
                {
                    TargetSize = new Size(this.ClientSize.Width, 10000);
                }
            }
            else
            {
                TargetSize = new Size(0, 0);
            }

            if (this.flowBar.MaximumSize != TargetSize)
            {
                this.flowBar.MaximumSize = TargetSize;
            }
        }

        /// <summary>
        /// Refreshes the minimum size and the panel cap, then makes the panel fill the client area;
        /// skipped if already running.
        /// </summary>
        private void AddressBar_ClientSizeChanged(object sender, EventArgs e)
        {
            if (_inClientSizeChanged == true)
            {
                return;
            }
            _inClientSizeChanged = true;
            try
            {
                setMinimumSize();
                setFlowBarMaximumSize();

                if (this.flowBar.Width != this.ClientSize.Width)
                {
                    this.flowBar.Width = this.ClientSize.Width;
                }
                if (this.flowBar.Height != this.ClientSize.Height)
                {
                    this.flowBar.Height = this.ClientSize.Height;
                }
            }
            finally
            {
                _inClientSizeChanged = false;
            }
        }
        
        /// <summary>
        /// Minimum height is a one-character token's height in the current font plus that token's
        /// vertical padding and the control's border; the minimum width is kept. Example: token
        /// height 19, padding 2+2 and border 4 give 27.
        /// </summary>
        private void setMinimumSize()
        {
            AddressBarItem dummyItem = new AddressBarItem();
            dummyItem.Font = this.Font;
            dummyItem.Text = "X";
            
            Size targetSize = new Size(this.MinimumSize.Width,dummyItem.Height + dummyItem.Padding.Vertical + (this.Height - ClientSize.Height));
            if (this.MinimumSize != targetSize)
            {
                this.MinimumSize = targetSize;
            }
        }

        /// <summary>
        /// Only while growing vertically, and not during ClientSizeChanged, the control's height
        /// follows the panel: a panel grown to 50 with a 4-pixel border makes Height 54.
        /// targetWidth reduces to ClientSize.Width.
        /// </summary>
        private void flowBar_Resize(object sender, EventArgs e)
        {
            if (_growVertically == false)
            {
                return;
            }
            if (_inClientSizeChanged == true)
            {
                return;
            }
            if (_inFlowBarResize == true)
            {
                return;
            }
            _inFlowBarResize = true;
            try
            {
                int targetWidth = this.Width - (this.Width - this.ClientSize.Width);
                if (this.flowBar.Width != targetWidth)
                {
                    this.flowBar.Width = targetWidth;
                }
                int targetHeight = this.flowBar.Height + (this.Height - this.ClientSize.Height);
                if (this.Height != targetHeight)
                {
                    this.Height = targetHeight;
                }
            }
            finally
            {
                _inFlowBarResize = false;
            }
        }
        /// <summary>
        /// Turning this on lets the panel auto-size in GrowOnly mode, so it grows as tokens wrap
        /// but does not shrink; either way the panel cap is recomputed.
        /// </summary>
        public bool GrowVertically
        {
            get
            {
                return _growVertically;
            }
            set
            {
                
                _growVertically = value;
                if (value == true)
                {
                    flowBar.AutoSize = true;
                    flowBar.AutoSizeMode = AutoSizeMode.GrowOnly;
                            
                }
                else
                {
                    this.flowBar.AutoSize = false;
                }
                this.setFlowBarMaximumSize();
            }
        }

        /// <summary>
        /// Setting this recomputes the panel cap at once; the cap is only used while GrowVertically
        /// is true.
        /// </summary>
        public int MaximumVerticalGrowth
        {
            get
            {
                return _maximumVerticalGrowth;
            }
            set
            {
                _maximumVerticalGrowth = value;
                this.setFlowBarMaximumSize();
            }
        }

        /// <summary>
        /// Only Text or Serializable data is accepted, and only as a Move.
        /// </summary>
        private void AddressBar_DragEnter(object sender, DragEventArgs e)
        {
            if (sender is AddressBar)
            {
                if ((e.Data.GetDataPresent(DataFormats.Text) == true)||
                    (e.Data.GetDataPresent(DataFormats.Serializable) == true))
                {
                    e.Effect = DragDropEffects.Move;
                    
                }
            }
        }

        /// <summary>
        /// Text takes precedence when both formats are present; the dropped object goes into Items,
        /// which creates its token.
        /// </summary>
        private void AddressBar_DragDrop(object sender, DragEventArgs e)
        {
            if (sender is AddressBar)
            {
                if (e.Data.GetDataPresent(DataFormats.Text) == true)
                {

                    object dropItem = e.Data.GetData(DataFormats.Text);
                    this._items.Add(dropItem);
                }
                else if (e.Data.GetDataPresent(DataFormats.Serializable) == true)
                {

                    object dropItem = e.Data.GetData(DataFormats.Serializable);
                    this._items.Add(dropItem);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box is the panel's only initial child, which the index arithmetic in addItem
        /// relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowBar = new System.Windows.Forms.FlowLayoutPanel();
            this.txtEntry = new System.Windows.Forms.TextBox();
            this.flowBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowBar
            // 
            this.flowBar.AutoScroll = true;
            this.flowBar.BackColor = System.Drawing.SystemColors.Window;
            this.flowBar.Controls.Add(this.txtEntry);
            this.flowBar.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.flowBar.Location = new System.Drawing.Point(0, 0);
            this.flowBar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.flowBar.Name = "flowBar";
            this.flowBar.Size = new System.Drawing.Size(404, 26);
            this.flowBar.TabIndex = 2;
            this.flowBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flowBar_MouseClick);
            this.flowBar.Resize += new System.EventHandler(this.flowBar_Resize);
            // 
            // txtEntry
            // 
            this.txtEntry.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEntry.Location = new System.Drawing.Point(4, 5);
            this.txtEntry.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.txtEntry.Name = "txtEntry";
            this.txtEntry.Size = new System.Drawing.Size(23, 15);
            this.txtEntry.TabIndex = 0;
            this.txtEntry.TextChanged += new System.EventHandler(this.txtEntry_TextChanged);
            this.txtEntry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEntry_KeyDown);
            // 
            // AddressBar
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.flowBar);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "AddressBar";
            this.Size = new System.Drawing.Size(404, 26);
            this.Load += new System.EventHandler(this.AddressBar_Load);
            this.Leave += new System.EventHandler(this.AddressBar_Leave);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.AddressBar_DragDrop);
            this.FontChanged += new System.EventHandler(this.AddressBar_FontChanged);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.AddressBar_DragEnter);
            this.ClientSizeChanged += new System.EventHandler(this.AddressBar_ClientSizeChanged);
            this.flowBar.ResumeLayout(false);
            this.flowBar.PerformLayout();
            this.ResumeLayout(false);
        }
    }
    #region event args
    /// <summary>
    /// Carries the typed text to ValidateItem handlers and the accepted object back; an Item left
    /// null means the text was rejected.
    /// </summary>
    public class ValidateItemEventArgs : EventArgs
    {
        private string _enteredText;
        private object _item;
        
        public ValidateItemEventArgs(string enteredText)
        {
            this.EnteredText = enteredText;
        }

        public string EnteredText
        {
            get { return this._enteredText; }
            set { this._enteredText = value; }
        }

        public object Item
        {
            get { return this._item; }
            set { this._item = value; }
        }
    }
    #endregion
}
