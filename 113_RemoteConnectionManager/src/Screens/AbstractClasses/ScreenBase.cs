/*
 * Abstract Panel base for screens that implements IScreen. It stores the menu group, menu item and
 * screen type, which are fixed at construction, plus a settable active flag. Subclasses supply
 * startup, the layout of toolbar, labels, text boxes, combo boxes, list views and browsers, button
 * matching and the ButtonClicked event.
 */
using System.Windows.Forms;
using RemoteConnectionManager.Enums;
using RemoteConnectionManager.EventArgs;
using RemoteConnectionManager.Helpers;
using RemoteConnectionManager.Screens.Interfaces;
using MenuItem = RemoteConnectionManager.Enums.MenuItem;

namespace RemoteConnectionManager.Screens.AbstractClasses
{
	abstract class ScreenBase : Panel, IScreen
	{
		/// <summary>
		/// Each Find method tells, for one button, whether it matches; subclasses supply the test.
		/// </summary>
		protected abstract bool FindBackButton(Button button);
		protected abstract bool FindContinueButton(Button button);
		protected abstract bool FindDefaultsButton(Button button);
		protected abstract bool FindSaveExitButton(Button button);
		protected abstract bool FindExitButton(Button button);
		protected abstract bool FindAddButton(Button button);
		protected abstract bool FindRemoveButton(Button button);
		public abstract event ButtonClickedEventHandler ButtonClicked;

		public abstract void StartUp();
		protected abstract void LayoutToolbar();
		protected abstract void LayoutLabels();
		protected abstract void LayoutTextBoxes();
		protected abstract void LayoutComboBoxes();
        protected abstract void LayoutExtendedListViews();
        protected abstract void LayoutBrowsers();

		#region Instance Variables

		private MenuGroup menuGroup;
		private MenuItem menuItem;
		private ScreenType screenType;
		/// <summary>
		/// This is the only field with a setter, and nothing in this class changes it.
		/// </summary>
		private bool isActiveScreen;

		#endregion //Instance Variables

		#region Constructors

		public ScreenBase( MenuGroup menuGroup, MenuItem menuItem, ScreenType screenType )
		{
			this.menuGroup = menuGroup;
			this.menuItem = menuItem;
			this.screenType = screenType;
		}

		#endregion //Constructors

		public MenuGroup MenuGroup
		{
			get { return menuGroup; }
		}

		public MenuItem MenuItem
		{
			get { return menuItem; }
		}

		public ScreenType ScreenType
		{
			get { return screenType; }
		}

		public bool IsActiveScreen
		{
			get { return isActiveScreen; }
			set { isActiveScreen = value; }
		}
    
		public PathManager GetPaths()
		{
			// Returns a new PathManager on every call; none is kept on the screen.
			return new PathManager();
		}
    }
}
