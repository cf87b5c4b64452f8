namespace QuaveVik.Zalvero.CadExchange.Host.Views
{
    using System.Windows.Forms;

    public partial class TransformView : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private bool _isDisposed;
        private GroupBox groupBoxTransformOptions;
        private Button buttonPageTemplate;
        private TextBox textBoxPageTemplate;
        private Button buttonCancel;
        private Button buttonSave;
        private Label label1;
        private OpenFileDialog openFileDialog1;
        private ComboBox comboBoxAgencies;
        private Label labelAgency;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }

                base.Dispose(disposing);
                _isDisposed = true;
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxTransformOptions = new System.Windows.Forms.GroupBox();
            this.labelAgency = new System.Windows.Forms.Label();
            this.comboBoxAgencies = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonPageTemplate = new System.Windows.Forms.Button();
            this.textBoxPageTemplate = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBoxTransformOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTransformOptions
            // 
            this.groupBoxTransformOptions.BackColor = System.Drawing.Color.White;
            this.groupBoxTransformOptions.Controls.Add(this.labelAgency);
            this.groupBoxTransformOptions.Controls.Add(this.comboBoxAgencies);
            this.groupBoxTransformOptions.Controls.Add(this.label1);
            this.groupBoxTransformOptions.Controls.Add(this.buttonSave);
            this.groupBoxTransformOptions.Controls.Add(this.buttonPageTemplate);
            this.groupBoxTransformOptions.Controls.Add(this.textBoxPageTemplate);
            this.groupBoxTransformOptions.Controls.Add(this.buttonCancel);
            this.groupBoxTransformOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTransformOptions.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTransformOptions.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxTransformOptions.Name = "groupBoxTransformOptions";
            this.groupBoxTransformOptions.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxTransformOptions.Size = new System.Drawing.Size(676, 318);
            this.groupBoxTransformOptions.TabIndex = 0;
            this.groupBoxTransformOptions.TabStop = false;
            this.groupBoxTransformOptions.Text = "Set Transform Options";
            // 
            // labelAgency
            // 
            this.labelAgency.AutoSize = true;
            this.labelAgency.Location = new System.Drawing.Point(57, 78);
            this.labelAgency.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelAgency.Name = "labelAgency";
            this.labelAgency.Size = new System.Drawing.Size(55, 17);
            this.labelAgency.TabIndex = 7;
            this.labelAgency.Text = "Agency";
            this.labelAgency.Visible = false;
            // 
            // comboBoxAgencies
            // 
            this.comboBoxAgencies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAgencies.Enabled = false;
            this.comboBoxAgencies.FormattingEnabled = true;
            this.comboBoxAgencies.Location = new System.Drawing.Point(123, 74);
            this.comboBoxAgencies.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxAgencies.Name = "comboBoxAgencies";
            this.comboBoxAgencies.Size = new System.Drawing.Size(219, 24);
            this.comboBoxAgencies.TabIndex = 6;
            this.comboBoxAgencies.Visible = false;
            this.comboBoxAgencies.SelectedIndexChanged += new System.EventHandler(this.comboBoxAgencies_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 128);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "Transform Page Template";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(349, 281);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(113, 30);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonPageTemplate
            // 
            this.buttonPageTemplate.Location = new System.Drawing.Point(540, 148);
            this.buttonPageTemplate.Margin = new System.Windows.Forms.Padding(4);
            this.buttonPageTemplate.Name = "buttonPageTemplate";
            this.buttonPageTemplate.Size = new System.Drawing.Size(40, 25);
            this.buttonPageTemplate.TabIndex = 2;
            this.buttonPageTemplate.Text = "...";
            this.buttonPageTemplate.UseVisualStyleBackColor = true;
            this.buttonPageTemplate.Click += new System.EventHandler(this.buttonPageTemplate_Click);
            // 
            // textBoxPageTemplate
            // 
            this.textBoxPageTemplate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPageTemplate.Location = new System.Drawing.Point(28, 148);
            this.textBoxPageTemplate.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPageTemplate.Name = "textBoxPageTemplate";
            this.textBoxPageTemplate.Size = new System.Drawing.Size(495, 22);
            this.textBoxPageTemplate.TabIndex = 1;
            this.textBoxPageTemplate.TextChanged += new System.EventHandler(this.textBoxPageTemplate_TextChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(349, 281);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(113, 30);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Visible = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.InitialDirectory = "\\PageTemplates";
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // TransformView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxTransformOptions);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TransformView";
            this.Size = new System.Drawing.Size(676, 318);
            this.groupBoxTransformOptions.ResumeLayout(false);
            this.groupBoxTransformOptions.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
