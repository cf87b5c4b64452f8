using System.Windows.Forms;
using QuaveVik.Zalvero.Mail.MobileUI.Properties;
using QuaveVik.Zalvero.WinF;

namespace QuaveVik.Zalvero.Mail.MobileUI.Containers
{
    internal class FloatingContactList : FloatingViewControlContainer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="FloatingContactList"/> class.
        /// </summary>
        public FloatingContactList(Views.ContactListView contactListView) : base(contactListView)
        {
            InitializeComponent();
            
            new FormFitter(this);
        }


        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // Bring form to front
            this.TopMost = true;
            this.Focus();
            this.TopMost = false;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Closing"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.ComponentModel.CancelEventArgs"/>
        /// that contains the event data.</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }

            base.OnFormClosing(e);
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloatingContactList));
            this.SuspendLayout();
            // 
            // FloatingContactList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 363);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FloatingContactList";
            this.Text = "FloatingContactList";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
