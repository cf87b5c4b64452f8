/*
 * Provides a WinForms user control that lists activity messages in a two-column detail view, with
 * Date/Time and Message columns, and a right-click menu offering Clear All and Cancel. The control
 * never empties the list itself. Clear All raises the ClearListView event and passes the list view
 * to subscribers, who decide what to remove. Each property setter for a control with a handler
 * detaches the handler from the old instance and attaches it to the new one, so the assignments in
 * InitializeComponent are what wire the mouse and click handlers.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TraCS_Data_Share {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class usrActivityMessages : System.Windows.Forms.UserControl {

        // UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            // The components container is null if InitializeComponent never ran, and it is
            // released only on an explicit dispose, not during finalization.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lvwActivityMessages = new System.Windows.Forms.ListView();
            this.Time = new System.Windows.Forms.ColumnHeader();
            this.Message = new System.Windows.Forms.ColumnHeader();
            this.mnuDropdown = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuClearAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDropdown.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwActivityMessages
            // 
            this.lvwActivityMessages.AutoArrange = false;
            this.lvwActivityMessages.BackColor = System.Drawing.Color.White;
            this.lvwActivityMessages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwActivityMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
		this.Time,
		this.Message});
            this.lvwActivityMessages.ContextMenuStrip = this.mnuDropdown;
            this.lvwActivityMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwActivityMessages.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lvwActivityMessages.FullRowSelect = true;
            this.lvwActivityMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwActivityMessages.Location = new System.Drawing.Point(0, 0);
            this.lvwActivityMessages.MultiSelect = false;
            this.lvwActivityMessages.Name = "lvwActivityMessages";
            this.lvwActivityMessages.Size = new System.Drawing.Size(354, 224);
            this.lvwActivityMessages.TabIndex = 4;
            this.lvwActivityMessages.UseCompatibleStateImageBehavior = false;
            this.lvwActivityMessages.View = System.Windows.Forms.View.Details;
            // 
            // Time
            // 
            this.Time.Text = "Date/Time";
            this.Time.Width = 140;
            // 
            // Message
            // 
            this.Message.Text = "Message";
            this.Message.Width = 686;
            // 
            // mnuDropdown
            // 
            this.mnuDropdown.BackColor = System.Drawing.Color.White;
            this.mnuDropdown.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.mnuDropdown.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.mnuClearAll,
		this.mnuCancel});
            this.mnuDropdown.Name = "ContextMenuStrip1";
            this.mnuDropdown.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mnuDropdown.ShowImageMargin = false;
            this.mnuDropdown.Size = new System.Drawing.Size(105, 48);
            // 
            // mnuClearAll
            // 
            this.mnuClearAll.Name = "mnuClearAll";
            this.mnuClearAll.Size = new System.Drawing.Size(104, 22);
            this.mnuClearAll.Text = "Clear All";
            // 
            // mnuCancel
            // 
            this.mnuCancel.Name = "mnuCancel";
            this.mnuCancel.Size = new System.Drawing.Size(104, 22);
            this.mnuCancel.Text = "Cancel";
            // 
            // usrActivityMessages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lvwActivityMessages);
            this.Name = "usrActivityMessages";
            this.Size = new System.Drawing.Size(354, 224);
            this.mnuDropdown.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        internal virtual System.Windows.Forms.ColumnHeader Time
        {
            get
            {
                return _Time;
            }
            // Synchronized locks on this instance, so concurrent assignments to the control
            // properties run one at a time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Time = value;
            }
        }
        private ColumnHeader _Time;

        internal virtual ColumnHeader Message
        {
            get
            {
                return _Message;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Message = value;
            }
        }
        private ColumnHeader _Message;

        internal virtual ListView lvwActivityMessages
        {
            get
            {
                return _lvwActivityMessages;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Unhooking the previous list view first means a replaced instance no longer calls
                // this control's handler, and reassigning the same instance does not attach the
                // handler twice.
                if (_lvwActivityMessages != null)
                {
                    _lvwActivityMessages.MouseDown -= lvwActivityMessages_MouseDown;
                }

                _lvwActivityMessages = value;
                if (_lvwActivityMessages != null)
                {
                    _lvwActivityMessages.MouseDown += lvwActivityMessages_MouseDown;
                }
            }
        }
        private ListView _lvwActivityMessages;

        internal virtual ContextMenuStrip mnuDropdown
        {
            get
            {
                return _mnuDropdown;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuDropdown = value;
            }
        }
        private ContextMenuStrip _mnuDropdown;

        internal virtual ToolStripMenuItem mnuClearAll
        {
            get
            {
                return _mnuClearAll;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same swap pattern as the list view: the old menu item loses the Click handler
                // before the new one gains it.
                if (_mnuClearAll != null)
                {
                    _mnuClearAll.Click -= mnuClearAll_Click;
                }

                _mnuClearAll = value;
                if (_mnuClearAll != null)
                {
                    _mnuClearAll.Click += mnuClearAll_Click;
                }
            }
        }
        private ToolStripMenuItem _mnuClearAll;

        internal virtual ToolStripMenuItem mnuCancel
        {
            get
            {
                return _mnuCancel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Cancel keeps the same detach-then-attach order, so at most one Click
                // subscription exists per assigned item.
                if (_mnuCancel != null)
                {
                    _mnuCancel.Click -= mnuCancel_Click;
                }

                _mnuCancel = value;
                if (_mnuCancel != null)
                {
                    _mnuCancel.Click += mnuCancel_Click;
                }
            }
        }
        private ToolStripMenuItem _mnuCancel;


        // define an event handler of this type to handle events
        public delegate void ClearListViewEventHandler(System.Windows.Forms.ListView ListView);

        // keep track of the event handler delegate
        private ClearListViewEventHandler ClearListViewEvent;

        // Public event declaration that raises an event when it occurs
        public event ClearListViewEventHandler ClearListView
        {
            add
            {
                // Lock-free subscribe: build the combined delegate from a snapshot and publish it
                // only if the field still holds that snapshot. If two subscribers race, one
                // CompareExchange returns a different delegate, the loop retries with that value,
                // and neither handler is lost.
                ClearListViewEventHandler handler = ClearListViewEvent;
                ClearListViewEventHandler previousHandler;
                do
                {
                    previousHandler = handler;
                    var newHandler = (ClearListViewEventHandler)Delegate.Combine(previousHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref ClearListViewEvent, newHandler, previousHandler);
                }
                while (handler != previousHandler);
            }
            remove
            {
                ClearListViewEventHandler handler = ClearListViewEvent;
                ClearListViewEventHandler previousHandler;
                do
                {
                    previousHandler = handler;
                    // Delegate.Remove returns null once the last handler is gone, which puts the
                    // field back to null, so Clear All then raises nothing.
                    var newHandler = (ClearListViewEventHandler)Delegate.Remove(previousHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref ClearListViewEvent, newHandler, previousHandler);
                }
                while (handler != previousHandler);
            }
        }

        public usrActivityMessages() {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        private void lvwActivityMessages_MouseDown(object sender, MouseEventArgs e) {
            // Left and middle clicks are ignored here, and the menu is set to open towards the
            // right.
            if (e.Button == MouseButtons.Right)
            {
                mnuDropdown.DefaultDropDownDirection = ToolStripDropDownDirection.Right;
                mnuDropdown.Show();
            }
        }

        private void mnuCancel_Click(object sender, EventArgs e) {
            // Cancel only closes the menu and leaves every list item in place.
            mnuDropdown.Hide();
        }

        private void mnuClearAll_Click(object sender, EventArgs e) {
            // Copying the delegate into a local means that a subscriber removed on another thread
            // between the null check and the call cannot turn the invocation into a null call.
            // With no subscribers, Clear All has no visible effect.
            ClearListViewEventHandler ClearListViewEvent = this.ClearListViewEvent;
            if (ClearListViewEvent != null)
            {
                ClearListViewEvent(lvwActivityMessages);
            }
        }
    }
}
