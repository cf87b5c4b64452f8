using System.Windows.Forms;
using QuaveVik.Zalvero.Mail.MobileUI.Properties;
using QuaveVik.Zalvero.Mail.MobileUI.Views;
using QuaveVik.Zalvero.WinF;

namespace QuaveVik.Zalvero.Mail.MobileUI.Containers
{
    internal class FloatingMessageEditor : FloatingViewControlContainer
    {
        private MessageEditorView _messageEditorView;

        FloatingContactList _floatingContactList;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="FloatingMessageEditor"/> class.
        /// </summary>
        public FloatingMessageEditor(MessageEditorView messageEditorView, ContactListView contactListView) : base(messageEditorView)
        {
            _messageEditorView = messageEditorView;

            _floatingContactList = new FloatingContactList(contactListView);
            _floatingContactList.Owner = this;
            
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

        public MessageEditorView MessageEditorView
        {
            get
            {
                return _messageEditorView;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloatingMessageEditor));
            this.SuspendLayout();
            // 
            // FloatingMessageEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 553);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FloatingMessageEditor";
            this.Text = "FloatingMessageEditor";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
