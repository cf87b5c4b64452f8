/*
 * Abstract Panel base for screen managers that implements IScreenManager. It only holds navigation
 * state (the host control, the current and previous screen panels and a selected index) behind
 * plain get/set properties. Subclasses supply startup, moving between screens and the handling of
 * control and button events.
 */
using System.Windows.Forms;
using RemoteConnectionManager.Enums;
using RemoteConnectionManager.EventArgs;
using RemoteConnectionManager.Screens.Interfaces;
using MenuItem = RemoteConnectionManager.Enums.MenuItem;

namespace RemoteConnectionManager.Screens.AbstractClasses
{
	abstract class ScreenManagerBase : Panel, IScreenManager
	{
		private Control hostPanel;
		private Panel currentlyLoadedControl;
		private Panel previouslyLoadedControl;
		/// <summary>
		/// There is no bounds check, and the base never ties this index to a screen count.
		/// </summary>
		private int currentlySelectedControlIndex;

		/// <summary>
		/// The host passed here is not stored by the base, so HostPanel stays null unless a
		/// subclass sets it.
		/// </summary>
		public abstract void ManagerStartUp(Control host, MenuGroup menuGroup, MenuItem menuItem);
		protected abstract void BringControlToFront(ScreenType screenType);
		protected abstract void MoveToNextScreen();
		protected abstract void MoveToPreviousScreen();
		protected abstract void SkipToScreenByType(ScreenType screenType);
		protected abstract void OnControlAdded(object sender, ControlEventArgs e);
		protected abstract void OnControlRemoved(object sender, ControlEventArgs e);
		protected abstract void OnButtonClicked(object sender, ButtonClickedEventArgs e);

		public Control HostPanel
		{
			get { return hostPanel; }
			set { hostPanel = value; }
		}

		public Panel CurrentlyLoadedControl
		{
			get { return currentlyLoadedControl; }
			set { currentlyLoadedControl = value; }
		}

		public Panel PreviouslyLoadedControl
		{
			get { return previouslyLoadedControl; }
			set { previouslyLoadedControl = value; }
		}

		public int CurrentlySelectedControlIndex
		{
			get { return currentlySelectedControlIndex; }
			set { currentlySelectedControlIndex = value; }
		}
    }
}
