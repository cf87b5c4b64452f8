using System;
using RemoteConnectionManager.Enums;

namespace RemoteConnectionManager.EventArgs
{
    /// <summary>
    /// contains enum details about the toolbar which was clicked
    /// </summary>
    public partial class ButtonClickedEventArgs : System.EventArgs
    {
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
