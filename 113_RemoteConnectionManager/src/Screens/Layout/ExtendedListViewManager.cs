/*
 * Builds the one details-view list grid that a configuration wizard screen shows, with columns
 * chosen by screen type, or returns null when the screen has no list. The menu item is only
 * checked against the eight New and Edit items; within those, the screen alone decides the
 * columns. A shared loop then applies the same behaviour, position and 604 by 357 px size to every
 * list.
 */
using RemoteConnectionManager.CustomControls;
using RemoteConnectionManager.Enums;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MenuItem = RemoteConnectionManager.Enums.MenuItem;

namespace RemoteConnectionManager.Screens.Layout
{
    internal class ExtendedListViewManager
    {
        #region Public Methods

        /// <summary>
        /// Synchronized locks on the ExtendedListViewManager type, so calls run one at a time; each
        /// call returns new controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static ExtendedListView[] GetListViews(MenuItem menuItem, ScreenType screen)
        {
            ExtendedListView[] listView = null;

            // Any other menu item skips straight to returning null.
            if (menuItem == MenuItem.NewConnectionGroup || menuItem == MenuItem.NewParser || menuItem == MenuItem.NewDatabaseMap || menuItem == MenuItem.NewTable
                || menuItem == MenuItem.EditConnectionGroup || menuItem == MenuItem.EditParser || menuItem == MenuItem.EditDatabaseMap || menuItem == MenuItem.EditTable)
            {
                if (screen == ScreenType.ConfigureInputDevice || screen == ScreenType.ConfigureOutputDevice)
                {
                    // sets up the column widths
                    listView = new ExtendedListView[1];
                    listView[0] = new ExtendedListView();
                    // The two column widths, 202 + 402, add up to exactly the 604 px list width
                    // set below.
                    listView[0].Columns.Add("Setting", 202);
                    listView[0].Columns.Add("Value", 402);
                }
                else if (screen == ScreenType.ConfigureParser)
                {
                    // sets up the column widths
                    listView = new ExtendedListView[1];
                    listView[0] = new ExtendedListView();
                    // The six widths, 60 + 70 + 174 + 100 + 100 + 100, also add up to 604 px.
                    listView[0].Columns.Add("Item #", 60);
                    listView[0].Columns.Add("ID", 70);
                    listView[0].Columns.Add("Description", 174);
                    listView[0].Columns.Add("Start of Field", 100);
                    listView[0].Columns.Add("Length of Field", 100);
                    listView[0].Columns.Add("Match", 100);
                }
                else if (screen == ScreenType.ConfigureDatabaseMap)
                {
                    // sets up the column widths
                    listView = new ExtendedListView[1];
                    listView[0] = new ExtendedListView();
                    // These nine columns add up to 924 px, which is wider than the 604 px list.
                    listView[0].Columns.Add("Item #", 60);
                    listView[0].Columns.Add("ID", 70);
                    listView[0].Columns.Add("Description", 174);
                    listView[0].Columns.Add("Map To Field", 100);
                    listView[0].Columns.Add("Start of Field", 100);
                    listView[0].Columns.Add("Length of Field", 100);
                    listView[0].Columns.Add("Include Start of Field", 120);
                    listView[0].Columns.Add("Include Length of Field", 120);
                    listView[0].Columns.Add("If IsEmpty", 80);
                }
                else if (screen == ScreenType.ConfigureTable)
                {
                    // sets up the column widths
                    listView = new ExtendedListView[1];
                    listView[0] = new ExtendedListView();
                    // These five columns add up to 796 px, which is also wider than the list.
                    listView[0].Columns.Add("Item #", 70);
                    listView[0].Columns.Add("APU Number", 150);
                    listView[0].Columns.Add("Computer Name", 192);
                    listView[0].Columns.Add("Available IP's", 192);
                    listView[0].Columns.Add("Port", 192);
                }
            }

            // Null means the screen matched nothing, so there is nothing to style.
            if (listView != null)
            {
                // Standard style.
                foreach (ExtendedListView l in listView)
                {
                    // DoubleClickActivation is a member of ExtendedListView and is turned on for
                    // every list.
                    l.DoubleClickActivation = true;
                    l.AutoArrange = false;
                    l.FullRowSelect = true;
                    l.LabelWrap = false;
                    l.MultiSelect = false;
                    l.View = View.Details;
                    l.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                    l.BorderStyle = BorderStyle.FixedSingle;
                    // Every list is placed at (4, 30), whatever the screen.
                    l.Location = new Point(4, 30);
                    l.Size = new System.Drawing.Size(604, 357);
                    l.GridLines = true;
                    l.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                }
            }

            // Returns a single-element array or null, never an empty array.
            return listView;
        }

        #endregion Public Methods
    }
}
