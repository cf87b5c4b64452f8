#pragma warning disable 1591

namespace QuaveVik.Zalvero.InteropUserControlLibrary
{
	public partial class VB6ZalveroStdToolbar
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#pragma warning restore 1591
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuaveVik.Zalvero.InteropUserControlLibrary.VB6ZalveroStdToolbar));
			this.ZalveroStdToolStrip = new System.Windows.Forms.ToolStrip();
			this.FieldHelpToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ManualHelpToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ListByCodeToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ListByDescriptionToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ClearFormToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.TypingModeToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ClearFieldToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.DeleteToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.CancelToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.SaveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.CreateNewFormToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ListExistingFormsToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.MailToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ChecksToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.CaseManagementToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.CalendarToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.SpellCheckToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.DateTimeToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.MapItToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.RouteItToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.timeButtonFlash = new System.Windows.Forms.Timer(this.components);
			this.MailImageList = new System.Windows.Forms.ImageList(this.components);
			this.CaseManagementImageList = new System.Windows.Forms.ImageList(this.components);
			this.TypingModeImageList = new System.Windows.Forms.ImageList(this.components);
			this.ZalveroStdToolStrip.SuspendLayout();
			this.SuspendLayout();
			this.ZalveroStdToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.ZalveroStdToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.FieldHelpToolStripButton,
                        this.ManualHelpToolStripButton,
                        this.ListByCodeToolStripButton,
                        this.ListByDescriptionToolStripButton,
                        this.ClearFormToolStripButton,
                        this.TypingModeToolStripButton,
                        this.ClearFieldToolStripButton,
                        this.DeleteToolStripButton,
                        this.CancelToolStripButton,
                        this.SaveToolStripButton,
                        this.CreateNewFormToolStripButton,
                        this.ListExistingFormsToolStripButton,
                        this.ToolStripSeparator1,
                        this.MailToolStripButton,
                        this.ChecksToolStripButton,
                        this.CaseManagementToolStripButton,
                        this.CalendarToolStripButton,
                        this.SpellCheckToolStripButton,
                        this.DateTimeToolStripButton,
                        this.MapItToolStripButton,
                        this.RouteItToolStripButton});
			this.ZalveroStdToolStrip.Location = new System.Drawing.Point(0, 0);
			this.ZalveroStdToolStrip.Name = "ZalveroStdToolStrip";
			this.ZalveroStdToolStrip.Size = new System.Drawing.Size(1222, 33);
			this.ZalveroStdToolStrip.TabIndex = 2;
			this.ZalveroStdToolStrip.Text = "ToolStrip1";
			this.FieldHelpToolStripButton.AutoSize = false;
			this.FieldHelpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.FieldHelpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("FieldHelpToolStripButton.Image")));
			this.FieldHelpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.FieldHelpToolStripButton.Name = "FieldHelpToolStripButton";
			this.FieldHelpToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.FieldHelpToolStripButton.Text = "F1 - Field Level Help";
			this.ManualHelpToolStripButton.AutoSize = false;
			this.ManualHelpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ManualHelpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ManualHelpToolStripButton.Image")));
			this.ManualHelpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ManualHelpToolStripButton.Name = "ManualHelpToolStripButton";
			this.ManualHelpToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.ManualHelpToolStripButton.Text = "&Open";
			this.ManualHelpToolStripButton.ToolTipText = "F2 - Help Manual";
			this.ListByCodeToolStripButton.AutoSize = false;
			this.ListByCodeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ListByCodeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ListByCodeToolStripButton.Image")));
			this.ListByCodeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ListByCodeToolStripButton.Name = "ListByCodeToolStripButton";
			this.ListByCodeToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.ListByCodeToolStripButton.Text = "&Save";
			this.ListByCodeToolStripButton.ToolTipText = "F3 - List By Code";
			this.ListByDescriptionToolStripButton.AutoSize = false;
			this.ListByDescriptionToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ListByDescriptionToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ListByDescriptionToolStripButton.Image")));
			this.ListByDescriptionToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ListByDescriptionToolStripButton.Name = "ListByDescriptionToolStripButton";
			this.ListByDescriptionToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.ListByDescriptionToolStripButton.Text = "&Print";
			this.ListByDescriptionToolStripButton.ToolTipText = "F4 - List By Description";
			this.ClearFormToolStripButton.AutoSize = false;
			this.ClearFormToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ClearFormToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ClearFormToolStripButton.Image")));
			this.ClearFormToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ClearFormToolStripButton.Name = "ClearFormToolStripButton";
			this.ClearFormToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.ClearFormToolStripButton.Text = "C&ut";
			this.ClearFormToolStripButton.ToolTipText = "F5 - Clear Form";
			this.TypingModeToolStripButton.AutoSize = false;
			this.TypingModeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TypingModeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("TypingModeToolStripButton.Image")));
			this.TypingModeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TypingModeToolStripButton.Name = "TypingModeToolStripButton";
			this.TypingModeToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.TypingModeToolStripButton.Text = "&Copy";
			this.TypingModeToolStripButton.ToolTipText = "F6 - Entry Mode";
			this.ClearFieldToolStripButton.AutoSize = false;
			this.ClearFieldToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ClearFieldToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ClearFieldToolStripButton.Image")));
			this.ClearFieldToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ClearFieldToolStripButton.Name = "ClearFieldToolStripButton";
			this.ClearFieldToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.ClearFieldToolStripButton.Text = "&Paste";
			this.ClearFieldToolStripButton.ToolTipText = "F7 - Clear Field";
			this.DeleteToolStripButton.AutoSize = false;
			this.DeleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.DeleteToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteToolStripButton.Image")));
			this.DeleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.DeleteToolStripButton.Name = "DeleteToolStripButton";
			this.DeleteToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.DeleteToolStripButton.Text = "He&lp";
			this.DeleteToolStripButton.ToolTipText = "F8 - Delete";
			this.CancelToolStripButton.AutoSize = false;
			this.CancelToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.CancelToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("CancelToolStripButton.Image")));
			this.CancelToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.CancelToolStripButton.Name = "CancelToolStripButton";
			this.CancelToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.CancelToolStripButton.Text = "He&lp";
			this.CancelToolStripButton.ToolTipText = "F9 - Cancel";
			this.SaveToolStripButton.AutoSize = false;
			this.SaveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.SaveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveToolStripButton.Image")));
			this.SaveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.SaveToolStripButton.Name = "SaveToolStripButton";
			this.SaveToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.SaveToolStripButton.Text = "He&lp";
			this.SaveToolStripButton.ToolTipText = "F10 - Save";
			this.CreateNewFormToolStripButton.AutoSize = false;
			this.CreateNewFormToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.CreateNewFormToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("CreateNewFormToolStripButton.Image")));
			this.CreateNewFormToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.CreateNewFormToolStripButton.Name = "CreateNewFormToolStripButton";
			this.CreateNewFormToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.CreateNewFormToolStripButton.Text = "He&lp";
			this.CreateNewFormToolStripButton.ToolTipText = "Create New Form";
			this.ListExistingFormsToolStripButton.AutoSize = false;
			this.ListExistingFormsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ListExistingFormsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ListExistingFormsToolStripButton.Image")));
			this.ListExistingFormsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ListExistingFormsToolStripButton.Name = "ListExistingFormsToolStripButton";
			this.ListExistingFormsToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.ListExistingFormsToolStripButton.Text = "He&lp";
			this.ListExistingFormsToolStripButton.ToolTipText = "List Forms";
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 33);
			this.MailToolStripButton.AutoSize = false;
			this.MailToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.MailToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("MailToolStripButton.Image")));
			this.MailToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.MailToolStripButton.Name = "MailToolStripButton";
			this.MailToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.MailToolStripButton.Tag = "MailEmpty";
			this.MailToolStripButton.Text = "He&lp";
			this.MailToolStripButton.ToolTipText = "Mail";
			this.ChecksToolStripButton.AutoSize = false;
			this.ChecksToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ChecksToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ChecksToolStripButton.Image")));
			this.ChecksToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ChecksToolStripButton.Name = "ChecksToolStripButton";
			this.ChecksToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.ChecksToolStripButton.Text = "He&lp";
			this.ChecksToolStripButton.ToolTipText = "Checks";
			this.CaseManagementToolStripButton.AutoSize = false;
			this.CaseManagementToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.CaseManagementToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("CaseManagementToolStripButton.Image")));
			this.CaseManagementToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.CaseManagementToolStripButton.Name = "CaseManagementToolStripButton";
			this.CaseManagementToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.CaseManagementToolStripButton.Tag = "CaseMgmtEmpty";
			this.CaseManagementToolStripButton.Text = "He&lp";
			this.CaseManagementToolStripButton.ToolTipText = "Case Management";
			this.CalendarToolStripButton.AutoSize = false;
			this.CalendarToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.CalendarToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("CalendarToolStripButton.Image")));
			this.CalendarToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.CalendarToolStripButton.Name = "CalendarToolStripButton";
			this.CalendarToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.CalendarToolStripButton.Text = "He&lp";
			this.CalendarToolStripButton.ToolTipText = "Calendar";
			this.SpellCheckToolStripButton.AutoSize = false;
			this.SpellCheckToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.SpellCheckToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("SpellCheckToolStripButton.Image")));
			this.SpellCheckToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.SpellCheckToolStripButton.Name = "SpellCheckToolStripButton";
			this.SpellCheckToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.SpellCheckToolStripButton.Text = "He&lp";
			this.SpellCheckToolStripButton.ToolTipText = "Check Spelling";
			this.DateTimeToolStripButton.AutoSize = false;
			this.DateTimeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.DateTimeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("DateTimeToolStripButton.Image")));
			this.DateTimeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.DateTimeToolStripButton.Name = "DateTimeToolStripButton";
			this.DateTimeToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.DateTimeToolStripButton.Text = "He&lp";
			this.DateTimeToolStripButton.ToolTipText = "Insert Date/Time (CTR-D)";
			this.MapItToolStripButton.AutoSize = false;
			this.MapItToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.MapItToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("MapItToolStripButton.Image")));
			this.MapItToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.MapItToolStripButton.Name = "MapItToolStripButton";
			this.MapItToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.MapItToolStripButton.Text = "He&lp";
			this.MapItToolStripButton.ToolTipText = "Map It";
			this.RouteItToolStripButton.AutoSize = false;
			this.RouteItToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.RouteItToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("RouteItToolStripButton.Image")));
			this.RouteItToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.RouteItToolStripButton.Name = "RouteItToolStripButton";
			this.RouteItToolStripButton.Size = new System.Drawing.Size(50, 30);
			this.RouteItToolStripButton.Text = "He&lp";
			this.RouteItToolStripButton.ToolTipText = "Route It";
			this.MailImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MailImageList.ImageStream")));
			this.MailImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.MailImageList.Images.SetKeyName(0, "MailFilled");
			this.MailImageList.Images.SetKeyName(1, "MailFilledH");
			this.MailImageList.Images.SetKeyName(2, "MailEmpty");
			this.CaseManagementImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("CaseManagementImageList.ImageStream")));
			this.CaseManagementImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.CaseManagementImageList.Images.SetKeyName(0, "CaseMgmtEmpty");
			this.CaseManagementImageList.Images.SetKeyName(1, "CaseMgmtFilled");
			this.CaseManagementImageList.Images.SetKeyName(2, "CaseMgmtFilledH");
			this.TypingModeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TypingModeImageList.ImageStream")));
			this.TypingModeImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.TypingModeImageList.Images.SetKeyName(0, "F6-Ins");
			this.TypingModeImageList.Images.SetKeyName(1, "F6-Ovr");
			this.TypingModeImageList.Images.SetKeyName(2, "F6-Zap");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ZalveroStdToolStrip);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "VB6ZalveroStdToolbar";
			this.Size = new System.Drawing.Size(1222, 36);
			this.ZalveroStdToolStrip.ResumeLayout(false);
			this.ZalveroStdToolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal virtual System.Windows.Forms.ToolStrip ZalveroStdToolStrip { get; set; }

		internal virtual System.Windows.Forms.ToolStripButton FieldHelpToolStripButton
		{
			get
			{
				return withEventsField_FieldHelpToolStripButton;
			}

			set
			{
				if (withEventsField_FieldHelpToolStripButton != null)
				{
					withEventsField_FieldHelpToolStripButton.Click -= FieldHelpToolStripButton_Click;
				}

				withEventsField_FieldHelpToolStripButton = value;
				if (withEventsField_FieldHelpToolStripButton != null)
				{
					withEventsField_FieldHelpToolStripButton.Click += FieldHelpToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_FieldHelpToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton ManualHelpToolStripButton
		{
			get
			{
				return withEventsField_ManualHelpToolStripButton;
			}

			set
			{
				if (withEventsField_ManualHelpToolStripButton != null)
				{
					withEventsField_ManualHelpToolStripButton.Click -= ManualHelpToolStripButton_Click;
				}

				withEventsField_ManualHelpToolStripButton = value;
				if (withEventsField_ManualHelpToolStripButton != null)
				{
					withEventsField_ManualHelpToolStripButton.Click += ManualHelpToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_ManualHelpToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton ListByCodeToolStripButton
		{
			get
			{
				return withEventsField_ListByCodeToolStripButton;
			}

			set
			{
				if (withEventsField_ListByCodeToolStripButton != null)
				{
					withEventsField_ListByCodeToolStripButton.Click -= ListByCodeToolStripButton_Click;
				}

				withEventsField_ListByCodeToolStripButton = value;
				if (withEventsField_ListByCodeToolStripButton != null)
				{
					withEventsField_ListByCodeToolStripButton.Click += ListByCodeToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_ListByCodeToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton ListByDescriptionToolStripButton
		{
			get
			{
				return withEventsField_ListByDescriptionToolStripButton;
			}

			set
			{
				if (withEventsField_ListByDescriptionToolStripButton != null)
				{
					withEventsField_ListByDescriptionToolStripButton.Click -= ListByDescriptionToolStripButton_Click;
				}

				withEventsField_ListByDescriptionToolStripButton = value;
				if (withEventsField_ListByDescriptionToolStripButton != null)
				{
					withEventsField_ListByDescriptionToolStripButton.Click += ListByDescriptionToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_ListByDescriptionToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton ClearFormToolStripButton
		{
			get
			{
				return withEventsField_ClearFormToolStripButton;
			}

			set
			{
				if (withEventsField_ClearFormToolStripButton != null)
				{
					withEventsField_ClearFormToolStripButton.Click -= ClearFormToolStripButton_Click;
				}

				withEventsField_ClearFormToolStripButton = value;
				if (withEventsField_ClearFormToolStripButton != null)
				{
					withEventsField_ClearFormToolStripButton.Click += ClearFormToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_ClearFormToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton TypingModeToolStripButton
		{
			get
			{
				return withEventsField_TypingModeToolStripButton;
			}

			set
			{
				if (withEventsField_TypingModeToolStripButton != null)
				{
					withEventsField_TypingModeToolStripButton.Click -= TypingModeToolStripButton_Click;
				}

				withEventsField_TypingModeToolStripButton = value;
				if (withEventsField_TypingModeToolStripButton != null)
				{
					withEventsField_TypingModeToolStripButton.Click += TypingModeToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_TypingModeToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton ClearFieldToolStripButton
		{
			get
			{
				return withEventsField_ClearFieldToolStripButton;
			}

			set
			{
				if (withEventsField_ClearFieldToolStripButton != null)
				{
					withEventsField_ClearFieldToolStripButton.Click -= ClearFieldToolStripButton_Click;
				}

				withEventsField_ClearFieldToolStripButton = value;
				if (withEventsField_ClearFieldToolStripButton != null)
				{
					withEventsField_ClearFieldToolStripButton.Click += ClearFieldToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_ClearFieldToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton DeleteToolStripButton
		{
			get
			{
				return withEventsField_DeleteToolStripButton;
			}

			set
			{
				if (withEventsField_DeleteToolStripButton != null)
				{
					withEventsField_DeleteToolStripButton.Click -= DeleteToolStripButton_Click;
				}

				withEventsField_DeleteToolStripButton = value;
				if (withEventsField_DeleteToolStripButton != null)
				{
					withEventsField_DeleteToolStripButton.Click += DeleteToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_DeleteToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton CancelToolStripButton
		{
			get
			{
				return withEventsField_CancelToolStripButton;
			}

			set
			{
				if (withEventsField_CancelToolStripButton != null)
				{
					withEventsField_CancelToolStripButton.Click -= CancelToolStripButton_Click;
				}

				withEventsField_CancelToolStripButton = value;
				if (withEventsField_CancelToolStripButton != null)
				{
					withEventsField_CancelToolStripButton.Click += CancelToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_CancelToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton SaveToolStripButton
		{
			get
			{
				return withEventsField_SaveToolStripButton;
			}

			set
			{
				if (withEventsField_SaveToolStripButton != null)
				{
					withEventsField_SaveToolStripButton.Click -= SaveToolStripButton_Click;
				}

				withEventsField_SaveToolStripButton = value;
				if (withEventsField_SaveToolStripButton != null)
				{
					withEventsField_SaveToolStripButton.Click += SaveToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_SaveToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton CreateNewFormToolStripButton
		{
			get
			{
				return withEventsField_CreateNewFormToolStripButton;
			}

			set
			{
				if (withEventsField_CreateNewFormToolStripButton != null)
				{
					withEventsField_CreateNewFormToolStripButton.Click -= CreateNewFormToolStripButton_Click;
				}

				withEventsField_CreateNewFormToolStripButton = value;
				if (withEventsField_CreateNewFormToolStripButton != null)
				{
					withEventsField_CreateNewFormToolStripButton.Click += CreateNewFormToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_CreateNewFormToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton ListExistingFormsToolStripButton
		{
			get
			{
				return withEventsField_ListExistingFormsToolStripButton;
			}

			set
			{
				if (withEventsField_ListExistingFormsToolStripButton != null)
				{
					withEventsField_ListExistingFormsToolStripButton.Click -= ListExistingFormsToolStripButton_Click;
				}

				withEventsField_ListExistingFormsToolStripButton = value;
				if (withEventsField_ListExistingFormsToolStripButton != null)
				{
					withEventsField_ListExistingFormsToolStripButton.Click += ListExistingFormsToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_ListExistingFormsToolStripButton;
		internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator1 { get; set; }

		internal virtual System.Windows.Forms.ToolStripButton MailToolStripButton
		{
			get
			{
				return withEventsField_MailToolStripButton;
			}

			set
			{
				if (withEventsField_MailToolStripButton != null)
				{
					withEventsField_MailToolStripButton.Click -= MailToolStripButton_Click;
				}

				withEventsField_MailToolStripButton = value;
				if (withEventsField_MailToolStripButton != null)
				{
					withEventsField_MailToolStripButton.Click += MailToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_MailToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton ChecksToolStripButton
		{
			get
			{
				return withEventsField_ChecksToolStripButton;
			}

			set
			{
				if (withEventsField_ChecksToolStripButton != null)
				{
					withEventsField_ChecksToolStripButton.Click -= ChecksToolStripButton_Click;
				}

				withEventsField_ChecksToolStripButton = value;
				if (withEventsField_ChecksToolStripButton != null)
				{
					withEventsField_ChecksToolStripButton.Click += ChecksToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_ChecksToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton CaseManagementToolStripButton
		{
			get
			{
				return withEventsField_CaseManagementToolStripButton;
			}

			set
			{
				if (withEventsField_CaseManagementToolStripButton != null)
				{
					withEventsField_CaseManagementToolStripButton.Click -= CaseManagementToolStripButton_Click;
				}

				withEventsField_CaseManagementToolStripButton = value;
				if (withEventsField_CaseManagementToolStripButton != null)
				{
					withEventsField_CaseManagementToolStripButton.Click += CaseManagementToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_CaseManagementToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton CalendarToolStripButton
		{
			get
			{
				return withEventsField_CalendarToolStripButton;
			}

			set
			{
				if (withEventsField_CalendarToolStripButton != null)
				{
					withEventsField_CalendarToolStripButton.Click -= CalendarToolStripButton_Click;
				}

				withEventsField_CalendarToolStripButton = value;
				if (withEventsField_CalendarToolStripButton != null)
				{
					withEventsField_CalendarToolStripButton.Click += CalendarToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_CalendarToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton SpellCheckToolStripButton
		{
			get
			{
				return withEventsField_SpellCheckToolStripButton;
			}

			set
			{
				if (withEventsField_SpellCheckToolStripButton != null)
				{
					withEventsField_SpellCheckToolStripButton.Click -= SpellCheckToolStripButton_Click;
				}

				withEventsField_SpellCheckToolStripButton = value;
				if (withEventsField_SpellCheckToolStripButton != null)
				{
					withEventsField_SpellCheckToolStripButton.Click += SpellCheckToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_SpellCheckToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton DateTimeToolStripButton
		{
			get
			{
				return withEventsField_DateTimeToolStripButton;
			}

			set
			{
				if (withEventsField_DateTimeToolStripButton != null)
				{
					withEventsField_DateTimeToolStripButton.Click -= DateTimeToolStripButton_Click;
				}

				withEventsField_DateTimeToolStripButton = value;
				if (withEventsField_DateTimeToolStripButton != null)
				{
					withEventsField_DateTimeToolStripButton.Click += DateTimeToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_DateTimeToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton MapItToolStripButton
		{
			get
			{
				return withEventsField_MapItToolStripButton;
			}

			set
			{
				if (withEventsField_MapItToolStripButton != null)
				{
					withEventsField_MapItToolStripButton.Click -= MapItToolStripButton_Click;
				}

				withEventsField_MapItToolStripButton = value;
				if (withEventsField_MapItToolStripButton != null)
				{
					withEventsField_MapItToolStripButton.Click += MapItToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_MapItToolStripButton;

		internal virtual System.Windows.Forms.ToolStripButton RouteItToolStripButton
		{
			get
			{
				return withEventsField_RouteItToolStripButton;
			}

			set
			{
				if (withEventsField_RouteItToolStripButton != null)
				{
					withEventsField_RouteItToolStripButton.Click -= RouteItToolStripButton_Click;
				}

				withEventsField_RouteItToolStripButton = value;
				if (withEventsField_RouteItToolStripButton != null)
				{
					withEventsField_RouteItToolStripButton.Click += RouteItToolStripButton_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton withEventsField_RouteItToolStripButton;

		internal virtual System.Windows.Forms.Timer timeButtonFlash
		{
			get
			{
				return withEventsField_timeButtonFlash;
			}

			set
			{
				if (withEventsField_timeButtonFlash != null)
				{
					withEventsField_timeButtonFlash.Tick -= timeButtonFlash_Tick;
				}

				withEventsField_timeButtonFlash = value;
				if (withEventsField_timeButtonFlash != null)
				{
					withEventsField_timeButtonFlash.Tick += timeButtonFlash_Tick;
				}
			}
		}
		private System.Windows.Forms.Timer withEventsField_timeButtonFlash;

		internal virtual System.Windows.Forms.ImageList MailImageList { get; set; }

		internal virtual System.Windows.Forms.ImageList CaseManagementImageList { get; set; }

		internal virtual System.Windows.Forms.ImageList TypingModeImageList { get; set; }
	}
}
#pragma warning restore 1591
