namespace QuaveVik.Zalvero.Export.Service
{
    partial class PluginList
    {
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.Button Cancel;
        internal System.Windows.Forms.Button OK;
        private System.Windows.Forms.DataGridView PluginDataGridView;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.Cancel = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.PluginDataGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.PluginDataGridView)).BeginInit();
            this.SuspendLayout();
            //
            // Cancel
            //
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(426, 124);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(94, 23);
            this.Cancel.TabIndex = 2;
            this.Cancel.Tag = "Click here to cancel your changes.";
            this.Cancel.Text = "Cancel";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            //
            // OK
            //
            this.OK.Location = new System.Drawing.Point(326, 124);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(94, 23);
            this.OK.TabIndex = 1;
            this.OK.Tag = "Click here to save your changes.";
            this.OK.Text = "OK";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            //
            // PluginDataGridView
            //
            this.PluginDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.PluginDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PluginDataGridView.Location = new System.Drawing.Point(12, 12);
            this.PluginDataGridView.Name = "PluginDataGridView";
            this.PluginDataGridView.RowHeadersVisible = false;
            this.PluginDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PluginDataGridView.Size = new System.Drawing.Size(508, 106);
            this.PluginDataGridView.TabIndex = 0;
            this.PluginDataGridView.DoubleClick += new System.EventHandler(this.PluginDataGridView_DoubleClick);
            //
            // PluginList
            //
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(532, 159);
            this.Controls.Add(this.PluginDataGridView);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PluginList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Plugins";
            this.Load += new System.EventHandler(this.PluginList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PluginDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
