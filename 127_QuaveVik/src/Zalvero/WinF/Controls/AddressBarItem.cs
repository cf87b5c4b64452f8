/*
 * Single token control. It sizes itself to its text and paints a bordered box that switches to
 * system highlight colours while focused. Pressing Back or Delete, or clicking the context-menu
 * Delete entry, raises ItemDeleted, which AddressBar handles by removing the item from its
 * collection. Moving the mouse with the left button held starts a Move drag of the underlying
 * item.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace QuaveVik.Zalvero.WinF.Controls
{
    /// <summary>
    /// Item displayed in the addressbar.
    /// </summary>
    internal class AddressBarItem
        : UserControl
    {
        #region private members

        private object _item;
        private string _text;
        private bool _highlighted;
        private System.ComponentModel.IContainer components;

        #endregion

        #region constructors

        /// <summary>
        /// The Delete menu entry raises the same ItemDeleted event as the keyboard handler.
        /// </summary>
        public AddressBarItem()
        {
            this.InitializeComponent();
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ContextMenu = new ContextMenu();
            this.ContextMenu.MenuItems.Add("Delete").Click += new EventHandler(this.ContextMenu_Delete_Click);
        }

        #endregion

        #region public members

        /// <summary>
        /// Value must be non-null, since its ToString supplies Text, and setting Text resizes the
        /// token.
        /// </summary>
        public object Item
        {
            get { return _item; }
            set
            {
                this._item = value;
                this.Text = _item.ToString();
            }
        }

        /// <summary>
        /// Setter measures the text in the current font and sizes the control to fit it plus
        /// padding; with Padding 3,2,3,2 a 40x15 measurement gives 46x19.
        /// </summary>
        public override string Text
        {
            get
            {
                return this._text;
            }
            set
            {
                _text = value;
                SizeF size = this.CreateGraphics().MeasureString(this._text, this.Font);
                this.Width = (int)size.Width + this.Padding.Left + this.Padding.Right;
                this.Height = (int)size.Height + this.Padding.Top + this.Padding.Bottom;
            }
        }

        #endregion

        #region events

        public event EventHandler ItemDeleted;

        #endregion
        
        #region event handlers
                
        /// <summary>
        /// Paint draws Item's ToString rather than Text. Width-1 and Height-1 keep the outline
        /// inside the control.
        /// </summary>
        private void AddressBarItem_Paint(object sender, PaintEventArgs e)
        {
                       

            Color textColor;
            Color backColor;
            if (_highlighted == true)
            {
                backColor = Color.FromKnownColor(KnownColor.Highlight);
                textColor = Color.FromKnownColor(KnownColor.HighlightText);
            }
            else
            {
                backColor = this.BackColor;
                textColor = this.ForeColor;
            }
            e.Graphics.FillRectangle(new SolidBrush(backColor), 0, 0, this.Width - 1, this.Height - 1);
            e.Graphics.DrawRectangle(new Pen(Color.FromKnownColor(KnownColor.WindowFrame)),0,0,this.Width-1,this.Height-1);
            if (_item != null)
            {
                e.Graphics.DrawString(this._item.ToString(), this.Font, new SolidBrush(textColor),new PointF(Padding.Left,Padding.Top));
            }
        }

        /// <summary>
        /// Focus entering or leaving flips the highlight and repaints at once.
        /// </summary>
        private void AddressBarItem_Enter(object sender, EventArgs e)
        {
            this._highlighted = true;
            this.Refresh();
        }
        private void AddressBarItem_Leave(object sender, EventArgs e)
        {
            this._highlighted  = false;
            this.Refresh();
        }
        /// <summary>
        /// Back and Delete both raise ItemDeleted; other keys are ignored.
        /// </summary>
        private void AddressBarItem_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Back:
                case Keys.Delete:
                    if (this.ItemDeleted != null)
                    {
                        this.ItemDeleted(this, new EventArgs());
                    }
                    break;

            }
        }

        private void ContextMenu_Delete_Click(object sender, EventArgs e)
        {
            if (this.ItemDeleted != null)
            {
                this.ItemDeleted(this, new EventArgs());
            }
        }

        /// <summary>
        /// Runs on every mouse move while the left button is held, starting a Move drag that
        /// carries the item object itself.
        /// </summary>
        private void AddressBarItem_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.DoDragDrop(_item, DragDropEffects.Move);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AddressBarItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.SystemColors.InfoText;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "AddressBarItem";
            this.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Size = new System.Drawing.Size(209, 47);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.AddressBarItem_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AddressBarItem_MouseMove);
            this.Leave += new System.EventHandler(this.AddressBarItem_Leave);
            this.Enter += new System.EventHandler(this.AddressBarItem_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddressBarItem_KeyDown);
            this.ResumeLayout(false);
        }

    }
}
