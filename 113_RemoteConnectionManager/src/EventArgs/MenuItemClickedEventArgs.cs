using System;
using RemoteConnectionManager.Enums;

namespace RemoteConnectionManager.EventArgs
{
    /// <summary>
    /// contains enum details about the menu which was clicked
    /// </summary>
    public class MenuItemClickedEventArgs : System.EventArgs
    {
        /// <summary>
        /// menu group enum which defines which menu was clicked
        /// </summary>
        private MenuGroup menuGroup;
        /// <summary>
        /// menu group enum which defines which menu was clicked
        /// </summary>
        public MenuGroup MenuGroup
        {
            get { return this.menuGroup; }
            // The setter stores any value unchecked, including one cast from an integer that names
            // no member.
            set { this.menuGroup = value; }
        }

        /// <summary>
        /// menu item enum which defines which menu item was clicked
        /// </summary>
        private MenuItem menuItem;
        /// <summary>
        /// menu item enum which defines which menu item was clicked
        /// </summary>
        public MenuItem MenuItem
        {
            get { return this.menuItem; }
            set { this.menuItem = value; }
        }

        /// <summary>
        /// Nothing is set here, so both properties read as their enum's zero value until the raiser
        /// assigns them.
        /// </summary>
        public MenuItemClickedEventArgs()
        {
        }
    }
}
