namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO
{
    partial class PrinterSetupView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrinterSetupView));
            this.groupBoxHeader = new System.Windows.Forms.GroupBox();
            this.multiColumnComboBoxAgencyList = new QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.flowLayoutPanelHeader = new System.Windows.Forms.FlowLayoutPanel();
            this.labelHeaderTag = new System.Windows.Forms.Label();
            this.labelHeaderText = new System.Windows.Forms.Label();
            this.groupBoxFooter = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelFooter = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonFooterCancel = new System.Windows.Forms.Button();
            this.buttonFooterSave = new System.Windows.Forms.Button();
            this.groupBoxPrinterSetup = new System.Windows.Forms.GroupBox();
            this.multiColumnPrinter9 = new QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox();
            this.multiColumnPrinter8 = new QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox();
            this.multiColumnPrinter7 = new QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox();
            this.multiColumnPrinter6 = new QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox();
            this.multiColumnPrinter5 = new QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox();
            this.multiColumnPrinter4 = new QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox();
            this.multiColumnPrinter3 = new QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox();
            this.multiColumnPrinter2 = new QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox();
            this.multiColumnPrinter1 = new QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox();
            this.multiColumnPrinter0 = new QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox();
            this.textBoxPrnterID9 = new System.Windows.Forms.TextBox();
            this.textBoxPrnterID8 = new System.Windows.Forms.TextBox();
            this.textBoxPrnterID7 = new System.Windows.Forms.TextBox();
            this.textBoxPrnterID5 = new System.Windows.Forms.TextBox();
            this.textBoxPrnterID6 = new System.Windows.Forms.TextBox();
            this.textBoxPrnterID4 = new System.Windows.Forms.TextBox();
            this.textBoxPrnterID3 = new System.Windows.Forms.TextBox();
            this.textBoxPrnterID2 = new System.Windows.Forms.TextBox();
            this.textBoxPrnterID1 = new System.Windows.Forms.TextBox();
            this.textBoxPrnterID0 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxQuerySetup = new System.Windows.Forms.GroupBox();
            this.multiColumnQryPrinter = new QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox();
            this.multiColumnQryPrinted = new QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.groupBoxHeader.SuspendLayout();
            this.flowLayoutPanelHeader.SuspendLayout();
            this.groupBoxFooter.SuspendLayout();
            this.flowLayoutPanelFooter.SuspendLayout();
            this.groupBoxPrinterSetup.SuspendLayout();
            this.groupBoxQuerySetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxHeader
            // 
            this.groupBoxHeader.Controls.Add(this.multiColumnComboBoxAgencyList);
            this.groupBoxHeader.Controls.Add(this.label6);
            this.groupBoxHeader.Controls.Add(this.flowLayoutPanelHeader);
            this.groupBoxHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.groupBoxHeader.Name = "groupBoxHeader";
            this.groupBoxHeader.Size = new System.Drawing.Size(702, 40);
            this.groupBoxHeader.TabIndex = 0;
            this.groupBoxHeader.TabStop = false;
            // 
            // multiColumnComboBoxAgencyList
            // 
            this.multiColumnComboBoxAgencyList.CheckBoxes = true;
            this.multiColumnComboBoxAgencyList.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxAgencyList.ColumnHeaders")));
            this.multiColumnComboBoxAgencyList.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnComboBoxAgencyList.ColumnWidths")));
            this.multiColumnComboBoxAgencyList.DisplayContinue = true;
            this.multiColumnComboBoxAgencyList.DisplaySelectAll = true;
            this.multiColumnComboBoxAgencyList.FormattingEnabled = true;
            this.multiColumnComboBoxAgencyList.ListTitle = "";
            this.multiColumnComboBoxAgencyList.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnComboBoxAgencyList.LoadedRecordItems")));
            this.multiColumnComboBoxAgencyList.Location = new System.Drawing.Point(412, 10);
            this.multiColumnComboBoxAgencyList.MuliSelect = true;
            this.multiColumnComboBoxAgencyList.Name = "multiColumnComboBoxAgencyList";
            this.multiColumnComboBoxAgencyList.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxAgencyList.SelectedRecordItems")));
            this.multiColumnComboBoxAgencyList.Size = new System.Drawing.Size(206, 21);
            this.multiColumnComboBoxAgencyList.TabIndex = 10;
            this.multiColumnComboBoxAgencyList.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxAgencyList_PopupListClosed);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label6.Location = new System.Drawing.Point(363, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Agency";
            // 
            // flowLayoutPanelHeader
            // 
            this.flowLayoutPanelHeader.Controls.Add(this.labelHeaderTag);
            this.flowLayoutPanelHeader.Controls.Add(this.labelHeaderText);
            this.flowLayoutPanelHeader.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanelHeader.Name = "flowLayoutPanelHeader";
            this.flowLayoutPanelHeader.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.flowLayoutPanelHeader.Size = new System.Drawing.Size(313, 21);
            this.flowLayoutPanelHeader.TabIndex = 1;
            // 
            // labelHeaderTag
            // 
            this.labelHeaderTag.AutoSize = true;
            this.labelHeaderTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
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
            this.labelHeaderText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelHeaderText.Location = new System.Drawing.Point(142, 0);
            this.labelHeaderText.Name = "labelHeaderText";
            this.labelHeaderText.Size = new System.Drawing.Size(78, 13);
            this.labelHeaderText.TabIndex = 3;
            this.labelHeaderText.Text = "IMCSWITCH";
            this.labelHeaderText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxFooter
            // 
            this.groupBoxFooter.Controls.Add(this.flowLayoutPanelFooter);
            this.groupBoxFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxFooter.Location = new System.Drawing.Point(0, 374);
            this.groupBoxFooter.Name = "groupBoxFooter";
            this.groupBoxFooter.Size = new System.Drawing.Size(702, 55);
            this.groupBoxFooter.TabIndex = 31;
            this.groupBoxFooter.TabStop = false;
            // 
            // flowLayoutPanelFooter
            // 
            this.flowLayoutPanelFooter.BackColor = System.Drawing.Color.LightBlue;
            this.flowLayoutPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterCancel);
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterSave);
            this.flowLayoutPanelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelFooter.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelFooter.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanelFooter.Name = "flowLayoutPanelFooter";
            this.flowLayoutPanelFooter.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.flowLayoutPanelFooter.Size = new System.Drawing.Size(696, 36);
            this.flowLayoutPanelFooter.TabIndex = 32;
            // 
            // buttonFooterCancel
            // 
            this.buttonFooterCancel.Location = new System.Drawing.Point(620, 5);
            this.buttonFooterCancel.Name = "buttonFooterCancel";
            this.buttonFooterCancel.Size = new System.Drawing.Size(69, 25);
            this.buttonFooterCancel.TabIndex = 34;
            this.buttonFooterCancel.Text = "Cancel";
            this.buttonFooterCancel.UseVisualStyleBackColor = true;
            this.buttonFooterCancel.Click += new System.EventHandler(this.buttonFooterCancel_Click);
            // 
            // buttonFooterSave
            // 
            this.buttonFooterSave.Location = new System.Drawing.Point(545, 5);
            this.buttonFooterSave.Name = "buttonFooterSave";
            this.buttonFooterSave.Size = new System.Drawing.Size(69, 25);
            this.buttonFooterSave.TabIndex = 33;
            this.buttonFooterSave.Text = "Save";
            this.buttonFooterSave.UseVisualStyleBackColor = true;
            this.buttonFooterSave.Click += new System.EventHandler(this.buttonFooterSave_Click);
            // 
            // groupBoxPrinterSetup
            // 
            this.groupBoxPrinterSetup.Controls.Add(this.multiColumnPrinter9);
            this.groupBoxPrinterSetup.Controls.Add(this.multiColumnPrinter8);
            this.groupBoxPrinterSetup.Controls.Add(this.multiColumnPrinter7);
            this.groupBoxPrinterSetup.Controls.Add(this.multiColumnPrinter6);
            this.groupBoxPrinterSetup.Controls.Add(this.multiColumnPrinter5);
            this.groupBoxPrinterSetup.Controls.Add(this.multiColumnPrinter4);
            this.groupBoxPrinterSetup.Controls.Add(this.multiColumnPrinter3);
            this.groupBoxPrinterSetup.Controls.Add(this.multiColumnPrinter2);
            this.groupBoxPrinterSetup.Controls.Add(this.multiColumnPrinter1);
            this.groupBoxPrinterSetup.Controls.Add(this.multiColumnPrinter0);
            this.groupBoxPrinterSetup.Controls.Add(this.textBoxPrnterID9);
            this.groupBoxPrinterSetup.Controls.Add(this.textBoxPrnterID8);
            this.groupBoxPrinterSetup.Controls.Add(this.textBoxPrnterID7);
            this.groupBoxPrinterSetup.Controls.Add(this.textBoxPrnterID5);
            this.groupBoxPrinterSetup.Controls.Add(this.textBoxPrnterID6);
            this.groupBoxPrinterSetup.Controls.Add(this.textBoxPrnterID4);
            this.groupBoxPrinterSetup.Controls.Add(this.textBoxPrnterID3);
            this.groupBoxPrinterSetup.Controls.Add(this.textBoxPrnterID2);
            this.groupBoxPrinterSetup.Controls.Add(this.textBoxPrnterID1);
            this.groupBoxPrinterSetup.Controls.Add(this.textBoxPrnterID0);
            this.groupBoxPrinterSetup.Controls.Add(this.label1);
            this.groupBoxPrinterSetup.Controls.Add(this.label2);
            this.groupBoxPrinterSetup.Controls.Add(this.label3);
            this.groupBoxPrinterSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPrinterSetup.Location = new System.Drawing.Point(0, 0);
            this.groupBoxPrinterSetup.Name = "groupBoxPrinterSetup";
            this.groupBoxPrinterSetup.Size = new System.Drawing.Size(702, 270);
            this.groupBoxPrinterSetup.TabIndex = 4;
            this.groupBoxPrinterSetup.TabStop = false;
            // 
            // multiColumnPrinter9
            // 
            this.multiColumnPrinter9.CheckBoxes = true;
            this.multiColumnPrinter9.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter9.ColumnHeaders")));
            this.multiColumnPrinter9.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnPrinter9.ColumnWidths")));
            this.multiColumnPrinter9.DisplayContinue = true;
            this.multiColumnPrinter9.DisplaySelectAll = true;
            this.multiColumnPrinter9.FormattingEnabled = true;
            this.multiColumnPrinter9.ListTitle = "";
            this.multiColumnPrinter9.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnPrinter9.LoadedRecordItems")));
            this.multiColumnPrinter9.Location = new System.Drawing.Point(381, 244);
            this.multiColumnPrinter9.MuliSelect = true;
            this.multiColumnPrinter9.Name = "multiColumnPrinter9";
            this.multiColumnPrinter9.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter9.SelectedRecordItems")));
            this.multiColumnPrinter9.Size = new System.Drawing.Size(238, 21);
            this.multiColumnPrinter9.TabIndex = 34;
            this.multiColumnPrinter9.PopupListClosed += new System.EventHandler(this.multiColumnPrinter9_PopupListClosed);
            // 
            // multiColumnPrinter8
            // 
            this.multiColumnPrinter8.CheckBoxes = true;
            this.multiColumnPrinter8.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter8.ColumnHeaders")));
            this.multiColumnPrinter8.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnPrinter8.ColumnWidths")));
            this.multiColumnPrinter8.DisplayContinue = true;
            this.multiColumnPrinter8.DisplaySelectAll = true;
            this.multiColumnPrinter8.FormattingEnabled = true;
            this.multiColumnPrinter8.ListTitle = "";
            this.multiColumnPrinter8.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnPrinter8.LoadedRecordItems")));
            this.multiColumnPrinter8.Location = new System.Drawing.Point(381, 222);
            this.multiColumnPrinter8.MuliSelect = true;
            this.multiColumnPrinter8.Name = "multiColumnPrinter8";
            this.multiColumnPrinter8.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter8.SelectedRecordItems")));
            this.multiColumnPrinter8.Size = new System.Drawing.Size(238, 21);
            this.multiColumnPrinter8.TabIndex = 33;
            this.multiColumnPrinter8.PopupListClosed += new System.EventHandler(this.multiColumnPrinter8_PopupListClosed);
            // 
            // multiColumnPrinter7
            // 
            this.multiColumnPrinter7.CheckBoxes = true;
            this.multiColumnPrinter7.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter7.ColumnHeaders")));
            this.multiColumnPrinter7.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnPrinter7.ColumnWidths")));
            this.multiColumnPrinter7.DisplayContinue = true;
            this.multiColumnPrinter7.DisplaySelectAll = true;
            this.multiColumnPrinter7.FormattingEnabled = true;
            this.multiColumnPrinter7.ListTitle = "";
            this.multiColumnPrinter7.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnPrinter7.LoadedRecordItems")));
            this.multiColumnPrinter7.Location = new System.Drawing.Point(381, 200);
            this.multiColumnPrinter7.MuliSelect = true;
            this.multiColumnPrinter7.Name = "multiColumnPrinter7";
            this.multiColumnPrinter7.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter7.SelectedRecordItems")));
            this.multiColumnPrinter7.Size = new System.Drawing.Size(238, 21);
            this.multiColumnPrinter7.TabIndex = 32;
            this.multiColumnPrinter7.PopupListClosed += new System.EventHandler(this.multiColumnPrinter7_PopupListClosed);
            // 
            // multiColumnPrinter6
            // 
            this.multiColumnPrinter6.CheckBoxes = true;
            this.multiColumnPrinter6.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter6.ColumnHeaders")));
            this.multiColumnPrinter6.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnPrinter6.ColumnWidths")));
            this.multiColumnPrinter6.DisplayContinue = true;
            this.multiColumnPrinter6.DisplaySelectAll = true;
            this.multiColumnPrinter6.FormattingEnabled = true;
            this.multiColumnPrinter6.ListTitle = "";
            this.multiColumnPrinter6.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnPrinter6.LoadedRecordItems")));
            this.multiColumnPrinter6.Location = new System.Drawing.Point(381, 178);
            this.multiColumnPrinter6.MuliSelect = true;
            this.multiColumnPrinter6.Name = "multiColumnPrinter6";
            this.multiColumnPrinter6.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter6.SelectedRecordItems")));
            this.multiColumnPrinter6.Size = new System.Drawing.Size(238, 21);
            this.multiColumnPrinter6.TabIndex = 31;
            this.multiColumnPrinter6.PopupListClosed += new System.EventHandler(this.multiColumnPrinter6_PopupListClosed);
            // 
            // multiColumnPrinter5
            // 
            this.multiColumnPrinter5.CheckBoxes = true;
            this.multiColumnPrinter5.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter5.ColumnHeaders")));
            this.multiColumnPrinter5.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnPrinter5.ColumnWidths")));
            this.multiColumnPrinter5.DisplayContinue = true;
            this.multiColumnPrinter5.DisplaySelectAll = true;
            this.multiColumnPrinter5.FormattingEnabled = true;
            this.multiColumnPrinter5.ListTitle = "";
            this.multiColumnPrinter5.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnPrinter5.LoadedRecordItems")));
            this.multiColumnPrinter5.Location = new System.Drawing.Point(381, 156);
            this.multiColumnPrinter5.MuliSelect = true;
            this.multiColumnPrinter5.Name = "multiColumnPrinter5";
            this.multiColumnPrinter5.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter5.SelectedRecordItems")));
            this.multiColumnPrinter5.Size = new System.Drawing.Size(238, 21);
            this.multiColumnPrinter5.TabIndex = 30;
            this.multiColumnPrinter5.PopupListClosed += new System.EventHandler(this.multiColumnPrinter5_PopupListClosed);
            // 
            // multiColumnPrinter4
            // 
            this.multiColumnPrinter4.CheckBoxes = true;
            this.multiColumnPrinter4.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter4.ColumnHeaders")));
            this.multiColumnPrinter4.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnPrinter4.ColumnWidths")));
            this.multiColumnPrinter4.DisplayContinue = true;
            this.multiColumnPrinter4.DisplaySelectAll = true;
            this.multiColumnPrinter4.FormattingEnabled = true;
            this.multiColumnPrinter4.ListTitle = "";
            this.multiColumnPrinter4.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnPrinter4.LoadedRecordItems")));
            this.multiColumnPrinter4.Location = new System.Drawing.Point(381, 134);
            this.multiColumnPrinter4.MuliSelect = true;
            this.multiColumnPrinter4.Name = "multiColumnPrinter4";
            this.multiColumnPrinter4.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter4.SelectedRecordItems")));
            this.multiColumnPrinter4.Size = new System.Drawing.Size(238, 21);
            this.multiColumnPrinter4.TabIndex = 29;
            this.multiColumnPrinter4.PopupListClosed += new System.EventHandler(this.multiColumnPrinter4_PopupListClosed);
            // 
            // multiColumnPrinter3
            // 
            this.multiColumnPrinter3.CheckBoxes = true;
            this.multiColumnPrinter3.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter3.ColumnHeaders")));
            this.multiColumnPrinter3.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnPrinter3.ColumnWidths")));
            this.multiColumnPrinter3.DisplayContinue = true;
            this.multiColumnPrinter3.DisplaySelectAll = true;
            this.multiColumnPrinter3.FormattingEnabled = true;
            this.multiColumnPrinter3.ListTitle = "";
            this.multiColumnPrinter3.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnPrinter3.LoadedRecordItems")));
            this.multiColumnPrinter3.Location = new System.Drawing.Point(381, 112);
            this.multiColumnPrinter3.MuliSelect = true;
            this.multiColumnPrinter3.Name = "multiColumnPrinter3";
            this.multiColumnPrinter3.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter3.SelectedRecordItems")));
            this.multiColumnPrinter3.Size = new System.Drawing.Size(238, 21);
            this.multiColumnPrinter3.TabIndex = 28;
            this.multiColumnPrinter3.PopupListClosed += new System.EventHandler(this.multiColumnPrinter3_PopupListClosed);
            // 
            // multiColumnPrinter2
            // 
            this.multiColumnPrinter2.CheckBoxes = true;
            this.multiColumnPrinter2.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter2.ColumnHeaders")));
            this.multiColumnPrinter2.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnPrinter2.ColumnWidths")));
            this.multiColumnPrinter2.DisplayContinue = true;
            this.multiColumnPrinter2.DisplaySelectAll = true;
            this.multiColumnPrinter2.FormattingEnabled = true;
            this.multiColumnPrinter2.ListTitle = "";
            this.multiColumnPrinter2.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnPrinter2.LoadedRecordItems")));
            this.multiColumnPrinter2.Location = new System.Drawing.Point(381, 90);
            this.multiColumnPrinter2.MuliSelect = true;
            this.multiColumnPrinter2.Name = "multiColumnPrinter2";
            this.multiColumnPrinter2.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter2.SelectedRecordItems")));
            this.multiColumnPrinter2.Size = new System.Drawing.Size(238, 21);
            this.multiColumnPrinter2.TabIndex = 27;
            this.multiColumnPrinter2.PopupListClosed += new System.EventHandler(this.multiColumnPrinter2_PopupListClosed);
            // 
            // multiColumnPrinter1
            // 
            this.multiColumnPrinter1.CheckBoxes = true;
            this.multiColumnPrinter1.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter1.ColumnHeaders")));
            this.multiColumnPrinter1.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnPrinter1.ColumnWidths")));
            this.multiColumnPrinter1.DisplayContinue = true;
            this.multiColumnPrinter1.DisplaySelectAll = true;
            this.multiColumnPrinter1.FormattingEnabled = true;
            this.multiColumnPrinter1.ListTitle = "";
            this.multiColumnPrinter1.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnPrinter1.LoadedRecordItems")));
            this.multiColumnPrinter1.Location = new System.Drawing.Point(381, 68);
            this.multiColumnPrinter1.MuliSelect = true;
            this.multiColumnPrinter1.Name = "multiColumnPrinter1";
            this.multiColumnPrinter1.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter1.SelectedRecordItems")));
            this.multiColumnPrinter1.Size = new System.Drawing.Size(238, 21);
            this.multiColumnPrinter1.TabIndex = 26;
            this.multiColumnPrinter1.PopupListClosed += new System.EventHandler(this.multiColumnPrinter1_PopupListClosed);
            // 
            // multiColumnPrinter0
            // 
            this.multiColumnPrinter0.CheckBoxes = true;
            this.multiColumnPrinter0.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter0.ColumnHeaders")));
            this.multiColumnPrinter0.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnPrinter0.ColumnWidths")));
            this.multiColumnPrinter0.DisplayContinue = true;
            this.multiColumnPrinter0.DisplaySelectAll = true;
            this.multiColumnPrinter0.FormattingEnabled = true;
            this.multiColumnPrinter0.ListTitle = "";
            this.multiColumnPrinter0.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnPrinter0.LoadedRecordItems")));
            this.multiColumnPrinter0.Location = new System.Drawing.Point(381, 46);
            this.multiColumnPrinter0.MuliSelect = true;
            this.multiColumnPrinter0.Name = "multiColumnPrinter0";
            this.multiColumnPrinter0.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnPrinter0.SelectedRecordItems")));
            this.multiColumnPrinter0.Size = new System.Drawing.Size(238, 21);
            this.multiColumnPrinter0.TabIndex = 25;
            this.multiColumnPrinter0.PopupListClosed += new System.EventHandler(this.multiColumnPrinter0_PopupListClosed);
            // 
            // textBoxPrnterID9
            // 
            this.textBoxPrnterID9.BackColor = System.Drawing.Color.White;
            this.textBoxPrnterID9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrnterID9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxPrnterID9.ForeColor = System.Drawing.Color.Black;
            this.textBoxPrnterID9.Location = new System.Drawing.Point(78, 244);
            this.textBoxPrnterID9.Name = "textBoxPrnterID9";
            this.textBoxPrnterID9.Size = new System.Drawing.Size(238, 20);
            this.textBoxPrnterID9.TabIndex = 24;
            this.textBoxPrnterID9.WordWrap = false;
            // 
            // textBoxPrnterID8
            // 
            this.textBoxPrnterID8.BackColor = System.Drawing.Color.White;
            this.textBoxPrnterID8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrnterID8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxPrnterID8.ForeColor = System.Drawing.Color.Black;
            this.textBoxPrnterID8.Location = new System.Drawing.Point(78, 222);
            this.textBoxPrnterID8.Name = "textBoxPrnterID8";
            this.textBoxPrnterID8.Size = new System.Drawing.Size(238, 20);
            this.textBoxPrnterID8.TabIndex = 22;
            this.textBoxPrnterID8.WordWrap = false;
            // 
            // textBoxPrnterID7
            // 
            this.textBoxPrnterID7.BackColor = System.Drawing.Color.White;
            this.textBoxPrnterID7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrnterID7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxPrnterID7.ForeColor = System.Drawing.Color.Black;
            this.textBoxPrnterID7.Location = new System.Drawing.Point(78, 200);
            this.textBoxPrnterID7.Name = "textBoxPrnterID7";
            this.textBoxPrnterID7.Size = new System.Drawing.Size(238, 20);
            this.textBoxPrnterID7.TabIndex = 20;
            this.textBoxPrnterID7.WordWrap = false;
            // 
            // textBoxPrnterID5
            // 
            this.textBoxPrnterID5.BackColor = System.Drawing.Color.White;
            this.textBoxPrnterID5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrnterID5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxPrnterID5.ForeColor = System.Drawing.Color.Black;
            this.textBoxPrnterID5.Location = new System.Drawing.Point(78, 156);
            this.textBoxPrnterID5.Name = "textBoxPrnterID5";
            this.textBoxPrnterID5.Size = new System.Drawing.Size(238, 20);
            this.textBoxPrnterID5.TabIndex = 16;
            this.textBoxPrnterID5.WordWrap = false;
            // 
            // textBoxPrnterID6
            // 
            this.textBoxPrnterID6.BackColor = System.Drawing.Color.White;
            this.textBoxPrnterID6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrnterID6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxPrnterID6.ForeColor = System.Drawing.Color.Black;
            this.textBoxPrnterID6.Location = new System.Drawing.Point(78, 178);
            this.textBoxPrnterID6.Name = "textBoxPrnterID6";
            this.textBoxPrnterID6.Size = new System.Drawing.Size(238, 20);
            this.textBoxPrnterID6.TabIndex = 18;
            this.textBoxPrnterID6.WordWrap = false;
            // 
            // textBoxPrnterID4
            // 
            this.textBoxPrnterID4.BackColor = System.Drawing.Color.White;
            this.textBoxPrnterID4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrnterID4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxPrnterID4.ForeColor = System.Drawing.Color.Black;
            this.textBoxPrnterID4.Location = new System.Drawing.Point(78, 134);
            this.textBoxPrnterID4.Name = "textBoxPrnterID4";
            this.textBoxPrnterID4.Size = new System.Drawing.Size(238, 20);
            this.textBoxPrnterID4.TabIndex = 14;
            this.textBoxPrnterID4.WordWrap = false;
            // 
            // textBoxPrnterID3
            // 
            this.textBoxPrnterID3.BackColor = System.Drawing.Color.White;
            this.textBoxPrnterID3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrnterID3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxPrnterID3.ForeColor = System.Drawing.Color.Black;
            this.textBoxPrnterID3.Location = new System.Drawing.Point(78, 112);
            this.textBoxPrnterID3.Name = "textBoxPrnterID3";
            this.textBoxPrnterID3.Size = new System.Drawing.Size(238, 20);
            this.textBoxPrnterID3.TabIndex = 12;
            this.textBoxPrnterID3.WordWrap = false;
            // 
            // textBoxPrnterID2
            // 
            this.textBoxPrnterID2.BackColor = System.Drawing.Color.White;
            this.textBoxPrnterID2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrnterID2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxPrnterID2.ForeColor = System.Drawing.Color.Black;
            this.textBoxPrnterID2.Location = new System.Drawing.Point(78, 90);
            this.textBoxPrnterID2.Name = "textBoxPrnterID2";
            this.textBoxPrnterID2.Size = new System.Drawing.Size(238, 20);
            this.textBoxPrnterID2.TabIndex = 10;
            this.textBoxPrnterID2.WordWrap = false;
            // 
            // textBoxPrnterID1
            // 
            this.textBoxPrnterID1.BackColor = System.Drawing.Color.White;
            this.textBoxPrnterID1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrnterID1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxPrnterID1.ForeColor = System.Drawing.Color.Black;
            this.textBoxPrnterID1.Location = new System.Drawing.Point(78, 68);
            this.textBoxPrnterID1.Name = "textBoxPrnterID1";
            this.textBoxPrnterID1.Size = new System.Drawing.Size(238, 20);
            this.textBoxPrnterID1.TabIndex = 8;
            this.textBoxPrnterID1.WordWrap = false;
            // 
            // textBoxPrnterID0
            // 
            this.textBoxPrnterID0.BackColor = System.Drawing.Color.White;
            this.textBoxPrnterID0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrnterID0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxPrnterID0.ForeColor = System.Drawing.Color.Black;
            this.textBoxPrnterID0.Location = new System.Drawing.Point(78, 46);
            this.textBoxPrnterID0.Name = "textBoxPrnterID0";
            this.textBoxPrnterID0.Size = new System.Drawing.Size(238, 20);
            this.textBoxPrnterID0.TabIndex = 6;
            this.textBoxPrnterID0.WordWrap = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(384, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Associated Printer";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(81, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Printer ID";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.LightBlue;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(3, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(696, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Remote Printer Setup";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxQuerySetup
            // 
            this.groupBoxQuerySetup.Controls.Add(this.multiColumnQryPrinter);
            this.groupBoxQuerySetup.Controls.Add(this.multiColumnQryPrinted);
            this.groupBoxQuerySetup.Controls.Add(this.label4);
            this.groupBoxQuerySetup.Controls.Add(this.label5);
            this.groupBoxQuerySetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxQuerySetup.Location = new System.Drawing.Point(0, 0);
            this.groupBoxQuerySetup.Name = "groupBoxQuerySetup";
            this.groupBoxQuerySetup.Size = new System.Drawing.Size(702, 63);
            this.groupBoxQuerySetup.TabIndex = 26;
            this.groupBoxQuerySetup.TabStop = false;
            // 
            // multiColumnQryPrinter
            // 
            this.multiColumnQryPrinter.CheckBoxes = true;
            this.multiColumnQryPrinter.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnQryPrinter.ColumnHeaders")));
            this.multiColumnQryPrinter.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnQryPrinter.ColumnWidths")));
            this.multiColumnQryPrinter.DisplayContinue = true;
            this.multiColumnQryPrinter.DisplaySelectAll = true;
            this.multiColumnQryPrinter.FormattingEnabled = true;
            this.multiColumnQryPrinter.ListTitle = "";
            this.multiColumnQryPrinter.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnQryPrinter.LoadedRecordItems")));
            this.multiColumnQryPrinter.Location = new System.Drawing.Point(381, 35);
            this.multiColumnQryPrinter.MuliSelect = true;
            this.multiColumnQryPrinter.Name = "multiColumnQryPrinter";
            this.multiColumnQryPrinter.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnQryPrinter.SelectedRecordItems")));
            this.multiColumnQryPrinter.Size = new System.Drawing.Size(238, 21);
            this.multiColumnQryPrinter.TabIndex = 32;
            this.multiColumnQryPrinter.PopupListClosed += new System.EventHandler(this.multiColumnQryPrinter_PopupListClosed);
            // 
            // multiColumnQryPrinted
            // 
            this.multiColumnQryPrinted.CheckBoxes = true;
            this.multiColumnQryPrinted.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnQryPrinted.ColumnHeaders")));
            this.multiColumnQryPrinted.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnQryPrinted.ColumnWidths")));
            this.multiColumnQryPrinted.DisplayContinue = true;
            this.multiColumnQryPrinted.DisplaySelectAll = true;
            this.multiColumnQryPrinted.FormattingEnabled = true;
            this.multiColumnQryPrinted.ListTitle = "";
            this.multiColumnQryPrinted.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnQryPrinted.LoadedRecordItems")));
            this.multiColumnQryPrinted.Location = new System.Drawing.Point(107, 35);
            this.multiColumnQryPrinted.MuliSelect = true;
            this.multiColumnQryPrinted.Name = "multiColumnQryPrinted";
            this.multiColumnQryPrinted.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnQryPrinted.SelectedRecordItems")));
            this.multiColumnQryPrinted.Size = new System.Drawing.Size(238, 21);
            this.multiColumnQryPrinted.TabIndex = 31;
            this.multiColumnQryPrinted.PopupListClosed += new System.EventHandler(this.multiColumnQryPrinted_PopupListClosed);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "Queries Printed";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.LightBlue;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(3, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(696, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Query Printer Setup";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 40);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxPrinterSetup);
            this.splitContainerMain.Panel2.Controls.Add(this.groupBoxQuerySetup);
            this.splitContainerMain.Size = new System.Drawing.Size(702, 334);
            this.splitContainerMain.SplitterDistance = 270;
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 10;
            // 
            // PrinterSetupView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.groupBoxHeader);
            this.Controls.Add(this.groupBoxFooter);
            this.Name = "PrinterSetupView";
            this.Size = new System.Drawing.Size(702, 429);
            this.groupBoxHeader.ResumeLayout(false);
            this.groupBoxHeader.PerformLayout();
            this.flowLayoutPanelHeader.ResumeLayout(false);
            this.flowLayoutPanelHeader.PerformLayout();
            this.groupBoxFooter.ResumeLayout(false);
            this.flowLayoutPanelFooter.ResumeLayout(false);
            this.groupBoxPrinterSetup.ResumeLayout(false);
            this.groupBoxPrinterSetup.PerformLayout();
            this.groupBoxQuerySetup.ResumeLayout(false);
            this.groupBoxQuerySetup.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxHeader;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelHeader;
        private System.Windows.Forms.Label labelHeaderTag;
        private System.Windows.Forms.Label labelHeaderText;
        private System.Windows.Forms.GroupBox groupBoxFooter;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFooter;
        private System.Windows.Forms.Button buttonFooterCancel;
        private System.Windows.Forms.Button buttonFooterSave;
        private System.Windows.Forms.GroupBox groupBoxQuerySetup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBoxPrinterSetup;
        private System.Windows.Forms.TextBox textBoxPrnterID9;
        private System.Windows.Forms.TextBox textBoxPrnterID8;
        private System.Windows.Forms.TextBox textBoxPrnterID7;
        private System.Windows.Forms.TextBox textBoxPrnterID5;
        private System.Windows.Forms.TextBox textBoxPrnterID6;
        private System.Windows.Forms.TextBox textBoxPrnterID4;
        private System.Windows.Forms.TextBox textBoxPrnterID3;
        private System.Windows.Forms.TextBox textBoxPrnterID2;
        private System.Windows.Forms.TextBox textBoxPrnterID1;
        private System.Windows.Forms.TextBox textBoxPrnterID0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.Label label6;
        private QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox multiColumnComboBoxAgencyList;
        private QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox multiColumnPrinter4;
        private QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox multiColumnPrinter3;
        private QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox multiColumnPrinter2;
        private QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox multiColumnPrinter1;
        private QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox multiColumnPrinter0;
        private QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox multiColumnPrinter9;
        private QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox multiColumnPrinter8;
        private QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox multiColumnPrinter7;
        private QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox multiColumnPrinter6;
        private QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox multiColumnPrinter5;
        private QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox multiColumnQryPrinted;
        private QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo.MultiColumnComboBox multiColumnQryPrinter;
    }
}
