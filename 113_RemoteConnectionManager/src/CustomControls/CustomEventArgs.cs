/*
 * Declares the events and argument classes for editing list-view sub-items. SubItemEventArgs names
 * an item and a sub-item index, while SubItemEndEditingEventArgs also carries the edited display
 * text and a cancel flag.
 */
using System;

namespace RemoteConnectionManager.CustomControls
{
	#region Delegates

	public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);

	public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);

	#endregion

	#region SubItemEventArgs

	public class SubItemEventArgs : System.EventArgs
	{
		private System.Windows.Forms.ListViewItem item;
		private int subItemIndex;

		public System.Windows.Forms.ListViewItem Item
		{
			get { return item; }
			set { item = value; }
		}

		public int SubItemIndex
		{
			get { return subItemIndex; }
			set { subItemIndex = value; }
		}
	}
	#endregion

	#region SubItemEndEditingEventArgs

	public class SubItemEndEditingEventArgs : System.EventArgs
	{
		private System.Windows.Forms.ListViewItem item;
		private int subItemIndex;
		private string displayText;
		private bool cancel;

		/// <summary>
		/// All four values come from the constructor. Afterwards Item stays read-only, while
		/// Cancel, DisplayText and SubItemIndex have setters, so a handler can change them and the
		/// raiser can read the changes back after invoking.
		/// </summary>
		public SubItemEndEditingEventArgs
			(
				System.Windows.Forms.ListViewItem item,
				int subItemIndex,
				string displayText,
				bool cancel
			)
		{
			this.item = item;
			this.subItemIndex = subItemIndex;
			this.displayText = displayText;
			this.cancel = cancel;
		}

		public bool Cancel
		{
			get { return this.cancel; }
			set { this.cancel = value; }
		}

		public string DisplayText
		{
			get { return this.displayText; }
			set { this.displayText = value; }
		}

		public System.Windows.Forms.ListViewItem Item
		{
			get { return this.item; }
		}

		public int SubItemIndex
		{
			get { return subItemIndex; }
			set { subItemIndex = value; }
		}
	}
	#endregion
}
