using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO
{
    partial class SupportedAgenciesView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private Label labelHeaderTag;
        private Label labelHeaderText;
        private ListView agencies;
        private string moduleID;
        private string useSystem;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelHeaderTag = new System.Windows.Forms.Label();
            this.labelHeaderText = new System.Windows.Forms.Label();
            this.listViewDetails = new System.Windows.Forms.ListView();
            this.columnHeaderAgencies = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAgencyCode = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPorF = new System.Windows.Forms.ColumnHeader();
            this.groupBoxFooter = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelFooter = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonFooterCancel = new System.Windows.Forms.Button();
            this.buttonFooterDelete = new System.Windows.Forms.Button();
            this.buttonFooterSave = new System.Windows.Forms.Button();
            this.groupBoxHeader = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelHeader = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxList = new System.Windows.Forms.GroupBox();
            this.groupBoxFooter.SuspendLayout();
            this.flowLayoutPanelFooter.SuspendLayout();
            this.groupBoxHeader.SuspendLayout();
            this.flowLayoutPanelHeader.SuspendLayout();
            this.groupBoxList.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHeaderTag
            // 
            this.labelHeaderTag.AutoSize = true;
            this.labelHeaderTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeaderTag.Location = new System.Drawing.Point(13, 0);
            this.labelHeaderTag.Name = "labelHeaderTag";
            this.labelHeaderTag.Size = new System.Drawing.Size(123, 13);
            this.labelHeaderTag.TabIndex = 2;
            this.labelHeaderTag.Text = "Message Server ID :";
            this.labelHeaderTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHeaderText
            // 
            this.labelHeaderText.AutoSize = true;
            this.labelHeaderText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeaderText.Location = new System.Drawing.Point(142, 0);
            this.labelHeaderText.Name = "labelHeaderText";
            this.labelHeaderText.Size = new System.Drawing.Size(104, 13);
            this.labelHeaderText.TabIndex = 3;
            this.labelHeaderText.Text = "LabelHeaderText";
            this.labelHeaderText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewDetails
            // 
            this.listViewDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewDetails.CheckBoxes = true;
            this.listViewDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAgencies,
            this.columnHeaderAgencyCode,
            this.columnHeaderPorF});
            this.listViewDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewDetails.FullRowSelect = true;
            this.listViewDetails.GridLines = true;
            this.listViewDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewDetails.LabelWrap = false;
            this.listViewDetails.Location = new System.Drawing.Point(3, 16);
            this.listViewDetails.Name = "listViewDetails";
            this.listViewDetails.Size = new System.Drawing.Size(696, 315);
            this.listViewDetails.TabIndex = 5;
            this.listViewDetails.UseCompatibleStateImageBehavior = false;
            this.listViewDetails.View = System.Windows.Forms.View.Details;
            this.listViewDetails.SelectedIndexChanged += new System.EventHandler(this.listViewDetails_SelectedIndexChanged);
            // 
            // columnHeaderAgencies
            // 
            this.columnHeaderAgencies.Text = "Agencies";
            this.columnHeaderAgencies.Width = 270;
            // 
            // columnHeaderAgencyCode
            // 
            this.columnHeaderAgencyCode.Text = "Agency Code";
            this.columnHeaderAgencyCode.Width = 270;
            // 
            // columnHeaderPorF
            // 
            this.columnHeaderPorF.Text = "P, E or F";
            this.columnHeaderPorF.Width = 70;
            // 
            // groupBoxFooter
            // 
            this.groupBoxFooter.Controls.Add(this.flowLayoutPanelFooter);
            this.groupBoxFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxFooter.Location = new System.Drawing.Point(0, 374);
            this.groupBoxFooter.Name = "groupBoxFooter";
            this.groupBoxFooter.Size = new System.Drawing.Size(702, 55);
            this.groupBoxFooter.TabIndex = 6;
            this.groupBoxFooter.TabStop = false;
            // 
            // flowLayoutPanelFooter
            // 
            this.flowLayoutPanelFooter.BackColor = System.Drawing.Color.LightBlue;
            this.flowLayoutPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterCancel);
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterDelete);
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterSave);
            this.flowLayoutPanelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelFooter.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelFooter.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanelFooter.Name = "flowLayoutPanelFooter";
            this.flowLayoutPanelFooter.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.flowLayoutPanelFooter.Size = new System.Drawing.Size(696, 36);
            this.flowLayoutPanelFooter.TabIndex = 7;
            // 
            // buttonFooterCancel
            // 
            this.buttonFooterCancel.Location = new System.Drawing.Point(620, 5);
            this.buttonFooterCancel.Name = "buttonFooterCancel";
            this.buttonFooterCancel.Size = new System.Drawing.Size(69, 25);
            this.buttonFooterCancel.TabIndex = 11;
            this.buttonFooterCancel.Text = "Cancel";
            this.buttonFooterCancel.UseVisualStyleBackColor = true;
            this.buttonFooterCancel.Click += new System.EventHandler(this.buttonFooterCancel_Click);
            // 
            // buttonFooterDelete
            // 
            this.buttonFooterDelete.Location = new System.Drawing.Point(545, 5);
            this.buttonFooterDelete.Name = "buttonFooterDelete";
            this.buttonFooterDelete.Size = new System.Drawing.Size(69, 25);
            this.buttonFooterDelete.TabIndex = 10;
            this.buttonFooterDelete.Text = "Delete";
            this.buttonFooterDelete.UseVisualStyleBackColor = true;
            this.buttonFooterDelete.Visible = false;
            // 
            // buttonFooterSave
            // 
            this.buttonFooterSave.Location = new System.Drawing.Point(470, 5);
            this.buttonFooterSave.Name = "buttonFooterSave";
            this.buttonFooterSave.Size = new System.Drawing.Size(69, 25);
            this.buttonFooterSave.TabIndex = 9;
            this.buttonFooterSave.Text = "Save";
            this.buttonFooterSave.UseVisualStyleBackColor = true;
            this.buttonFooterSave.Click += new System.EventHandler(this.buttonFooterSave_Click);
            // 
            // groupBoxHeader
            // 
            this.groupBoxHeader.Controls.Add(this.flowLayoutPanelHeader);
            this.groupBoxHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.groupBoxHeader.Name = "groupBoxHeader";
            this.groupBoxHeader.Size = new System.Drawing.Size(702, 40);
            this.groupBoxHeader.TabIndex = 0;
            this.groupBoxHeader.TabStop = false;
            // 
            // flowLayoutPanelHeader
            // 
            this.flowLayoutPanelHeader.Controls.Add(this.labelHeaderTag);
            this.flowLayoutPanelHeader.Controls.Add(this.labelHeaderText);
            this.flowLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelHeader.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanelHeader.Name = "flowLayoutPanelHeader";
            this.flowLayoutPanelHeader.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.flowLayoutPanelHeader.Size = new System.Drawing.Size(696, 21);
            this.flowLayoutPanelHeader.TabIndex = 1;
            // 
            // groupBoxList
            // 
            this.groupBoxList.Controls.Add(this.listViewDetails);
            this.groupBoxList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxList.Location = new System.Drawing.Point(0, 40);
            this.groupBoxList.Name = "groupBoxList";
            this.groupBoxList.Size = new System.Drawing.Size(702, 334);
            this.groupBoxList.TabIndex = 4;
            this.groupBoxList.TabStop = false;
            // 
            // SupportedAgenciesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Snow;
            this.Controls.Add(this.groupBoxList);
            this.Controls.Add(this.groupBoxHeader);
            this.Controls.Add(this.groupBoxFooter);
            this.Name = "SupportedAgenciesView";
            this.Size = new System.Drawing.Size(702, 429);
            this.groupBoxFooter.ResumeLayout(false);
            this.flowLayoutPanelFooter.ResumeLayout(false);
            this.groupBoxHeader.ResumeLayout(false);
            this.flowLayoutPanelHeader.ResumeLayout(false);
            this.flowLayoutPanelHeader.PerformLayout();
            this.groupBoxList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ListView listViewDetails;
        private ColumnHeader columnHeaderAgencies;
        private ColumnHeader columnHeaderAgencyCode;
        private ColumnHeader columnHeaderPorF;
        private GroupBox groupBoxFooter;
        private FlowLayoutPanel flowLayoutPanelFooter;
        private Button buttonFooterCancel;
        private Button buttonFooterSave;
        private GroupBox groupBoxHeader;
        private FlowLayoutPanel flowLayoutPanelHeader;
        private GroupBox groupBoxList;
        private Button buttonFooterDelete;
    }
}
