using System;
using RemoteConnectionManager.Enums;

namespace RemoteConnectionManager.EventArgs
{
    /// <summary>
    /// contains enum details about the toolbar which was clicked
    /// </summary>
    public class ButtonClickedEventArgs : System.EventArgs
    {
        /// <summary>
        /// toolbar type enum which defines which button was clicked
        /// </summary>
        private ToolbarType toolbarType;
        /// <summary>
        /// toolbar type enum which defines which button was clicked
        /// </summary>
        public ToolbarType ToolbarType
        {
            // The setter does no validation. Any value, including one cast from an integer, is
            // stored as given.
            get { return this.toolbarType; }
            set { this.toolbarType = value; }
        }

		/// <summary>
		/// button type enum which defines which button was clicked
		/// </summary>
		private ButtonType buttonType;
		/// <summary>
		/// button type enum which defines which button was clicked
		/// </summary>
        public ButtonType ButtonType
        {
            get { return this.buttonType; }
            set { this.buttonType = value; }
        }

		/// <summary>
		/// screen type enum of the screen
		/// </summary>
        private ScreenType screenType;
        /// <summary>
        /// screen type enum of the screen
        /// </summary>
        public ScreenType ScreenType
        {
            get { return this.screenType; }
            set { this.screenType = value; }
        }

		/// <summary>
		/// used when jumping to another screen
		/// </summary>
		private ScreenType jumpAheadToScreen;
		/// <summary>
		/// used when jumping to another screen
		/// </summary>
        public ScreenType JumpAheadToScreen
        {
            // The jump targets are independent of ScreenType. Nothing here checks that one is set
            // or that it differs from the current screen.
            get { return this.jumpAheadToScreen; }
            set { this.jumpAheadToScreen = value; }
        }

		/// <summary>
		/// used when jumping to another screen
		/// </summary>
		private ScreenType jumpBackToScreen;
		/// <summary>
		/// used when jumping to another screen
		/// </summary>
        public ScreenType JumpBackToScreen
        {
            get { return this.jumpBackToScreen; }
            set { this.jumpBackToScreen = value; }
        }

        /// <summary>
        /// The constructor sets nothing, so any property the raiser does not assign reads as the
        /// zero value of its enum.
        /// </summary>
        public ButtonClickedEventArgs()
        {
        }
    }
}
