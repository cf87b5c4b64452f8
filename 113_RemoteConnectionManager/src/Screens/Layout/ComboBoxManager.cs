/*
 * Builds the drop-down boxes for one wizard screen, chosen by the pair of menu item and screen
 * type, and returns them as a new array or null when that pair has none. The switch only creates
 * each box and sets its Tag and position. One shared loop after the switch then gives every box
 * the same look and size. Tag holds either an enum Type, a string key, or nothing, so code that
 * reads Tag later has to handle all three. The New and Edit menu items mostly share layouts, but
 * Edit on the connection ID screen returns one box instead of two.
 */
using RemoteConnectionManager.Enums;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MenuItem = RemoteConnectionManager.Enums.MenuItem;

namespace RemoteConnectionManager.Screens.Layout
{
    /// <summary>
    /// Holds no state; its single static method is the whole class.
    /// </summary>
    internal class ComboBoxManager
    {
        #region Public Methods

        /// <summary>
        /// Synchronized on a static method locks on the ComboBoxManager type, so concurrent calls
        /// run one at a time; each call still builds its own fresh controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static ComboBox[] GetComboBoxes(MenuItem menuItem, ScreenType screen)
        {
            // Stays null for any menu item or screen not matched below, and null is what the
            // caller gets back.
            ComboBox[] comboBox = null;

            // The menu item picks the case, then the screen picks the layout; a screen that
            // belongs to another menu item falls through with no match and yields null.
            switch (menuItem)
            {
                case MenuItem.NewConnectionGroup:
                    if (screen == ScreenType.ConnectionID)
                    {
                        // For a new group, two boxes sit 30 px apart at x 245, y 160 and y 190;
                        // the second takes DeviceType as its Tag.
                        comboBox = new ComboBox[2];
                        comboBox[0] = new ComboBox();
                        // The Tag here is a Type object, not a string, unlike the string-tagged
                        // boxes on the database and parser screens.
                        comboBox[0].Tag = typeof(ConnectionType);
                        comboBox[0].Location = new System.Drawing.Point(245, 160);
                        comboBox[1] = new ComboBox();
                        comboBox[1].Tag = typeof(DeviceType);
                        comboBox[1].Location = new System.Drawing.Point(245, 190);
                    }
                    else if (screen == ScreenType.ConnectionAutoStart)
                    {
                        // This is the only box left with no Tag, so its Tag stays null.
                        comboBox = new ComboBox[1];
                        comboBox[0] = new ComboBox();
                        comboBox[0].Location = new System.Drawing.Point(245, 160);
                    }
                    else if (screen == ScreenType.UseDatabase)
                    {
                        comboBox = new ComboBox[3];
                        comboBox[0] = new ComboBox();
                        // On the database screen the boxes sit at x 265, which is 20 px further
                        // right than most other screens.
                        comboBox[0].Tag = "UseNew";
                        comboBox[0].Location = new System.Drawing.Point(265, 120);
                        comboBox[1] = new ComboBox();
                        comboBox[1].Tag = "ParserID";
                        comboBox[1].Location = new System.Drawing.Point(265, 170);
                        comboBox[2] = new ComboBox();
                        comboBox[2].Tag = "DatabaseID";
                        comboBox[2].Location = new System.Drawing.Point(265, 200);
                    }
                    else if (screen == ScreenType.UseParser)
                    {
                        // Six boxes on one screen: two at x 225 (Definition at y 80 and
                        // SetAsDefault at y 340) and four at x 265 spaced 40 px apart from y 150
                        // to y 270.
                        comboBox = new ComboBox[6];
                        comboBox[0] = new ComboBox();
                        comboBox[0].Tag = "Definition";
                        comboBox[0].Location = new System.Drawing.Point(225, 80);
                        comboBox[1] = new ComboBox();
                        comboBox[1].Tag = "Provider";
                        comboBox[1].Location = new System.Drawing.Point(265, 150);
                        comboBox[2] = new ComboBox();
                        comboBox[2].Tag = "CoS";
                        comboBox[2].Location = new System.Drawing.Point(265, 190);
                        comboBox[3] = new ComboBox();
                        comboBox[3].Tag = "ParserID";
                        comboBox[3].Location = new System.Drawing.Point(265, 230);
                        comboBox[4] = new ComboBox();
                        comboBox[4].Tag = "DatabaseID";
                        comboBox[4].Location = new System.Drawing.Point(265, 270);
                        comboBox[5] = new ComboBox();
                        comboBox[5].Tag = "SetAsDefault";
                        comboBox[5].Location = new System.Drawing.Point(225, 340);
                    }
                    else if (screen == ScreenType.UseOutputDevice)
                    {
                        comboBox = new ComboBox[1];
                        comboBox[0] = new ComboBox();
                        // Single box keyed by the string "UseOutputDevice", placed higher than the
                        // others at y 100.
                        comboBox[0].Tag = "UseOutputDevice";
                        comboBox[0].Location = new System.Drawing.Point(245, 100);
                    }
                    else if (screen == ScreenType.OutputDeviceID)
                    {
                        comboBox = new ComboBox[2];
                        comboBox[0] = new ComboBox();
                        // The two output device boxes are 60 px apart (y 140 and y 200), a wider
                        // gap than the 30 px on the connection ID screen.
                        comboBox[0].Tag = "APU";
                        comboBox[0].Location = new System.Drawing.Point(245, 140);
                        comboBox[1] = new ComboBox();
                        comboBox[1].Tag = "ESN";
                        comboBox[1].Location = new System.Drawing.Point(245, 200);
                    }
                    // Leaving the case without a matching screen keeps the result null.
                    break;
                // Parser, database map and table items each have one screen with a single
                // type-tagged box at the same spot (245, 160).
                case MenuItem.NewParser:
                    if (screen == ScreenType.ParserID)
                    {
                        comboBox = new ComboBox[1];
                        comboBox[0] = new ComboBox();
                        comboBox[0].Tag = typeof(ParserType);
                        comboBox[0].Location = new System.Drawing.Point(245, 160);
                    }
                    break;
                case MenuItem.NewDatabaseMap:
                    if (screen == ScreenType.DatabaseMapID)
                    {
                        comboBox = new ComboBox[1];
                        comboBox[0] = new ComboBox();
                        comboBox[0].Tag = typeof(DatabaseTableType);
                        comboBox[0].Location = new System.Drawing.Point(245, 160);
                    }
                    break;
                case MenuItem.NewTable:
                    if (screen == ScreenType.TableID)
                    {
                        comboBox = new ComboBox[1];
                        comboBox[0] = new ComboBox();
                        comboBox[0].Tag = typeof(TableType);
                        comboBox[0].Location = new System.Drawing.Point(245, 160);
                    }
                    break;
                // Same layouts as NewConnectionGroup, apart from the connection ID screen.
                case MenuItem.EditConnectionGroup:
                    if (screen == ScreenType.ConnectionID)
                    {
                        // When editing, the connection ID screen gets only the ConnectionType box;
                        // there is no DeviceType box as there is for a new group.
                        comboBox = new ComboBox[1];
                        comboBox[0] = new ComboBox();
                        comboBox[0].Tag = typeof(ConnectionType);
                        comboBox[0].Location = new System.Drawing.Point(245, 160);
                    }
                    else if (screen == ScreenType.ConnectionAutoStart)
                    {
                        // As for a new group, the auto-start box has no Tag.
                        comboBox = new ComboBox[1];
                        comboBox[0] = new ComboBox();
                        comboBox[0].Location = new System.Drawing.Point(245, 160);
                    }
                    else if (screen == ScreenType.UseDatabase)
                    {
                        comboBox = new ComboBox[3];
                        comboBox[0] = new ComboBox();
                        comboBox[0].Tag = "UseNew";
                        comboBox[0].Location = new System.Drawing.Point(265, 120);
                        comboBox[1] = new ComboBox();
                        comboBox[1].Tag = "ParserID";
                        comboBox[1].Location = new System.Drawing.Point(265, 170);
                        comboBox[2] = new ComboBox();
                        comboBox[2].Tag = "DatabaseID";
                        comboBox[2].Location = new System.Drawing.Point(265, 200);
                    }
                    else if (screen == ScreenType.UseParser)
                    {
                        comboBox = new ComboBox[6];
                        comboBox[0] = new ComboBox();
                        comboBox[0].Tag = "Definition";
                        comboBox[0].Location = new System.Drawing.Point(225, 80);
                        comboBox[1] = new ComboBox();
                        comboBox[1].Tag = "Provider";
                        comboBox[1].Location = new System.Drawing.Point(265, 150);
                        comboBox[2] = new ComboBox();
                        comboBox[2].Tag = "CoS";
                        comboBox[2].Location = new System.Drawing.Point(265, 190);
                        comboBox[3] = new ComboBox();
                        comboBox[3].Tag = "ParserID";
                        comboBox[3].Location = new System.Drawing.Point(265, 230);
                        comboBox[4] = new ComboBox();
                        comboBox[4].Tag = "DatabaseID";
                        comboBox[4].Location = new System.Drawing.Point(265, 270);
                        comboBox[5] = new ComboBox();
                        comboBox[5].Tag = "SetAsDefault";
                        comboBox[5].Location = new System.Drawing.Point(225, 340);
                    }
                    else if (screen == ScreenType.UseOutputDevice)
                    {
                        comboBox = new ComboBox[1];
                        comboBox[0] = new ComboBox();
                        comboBox[0].Tag = "UseOutputDevice";
                        comboBox[0].Location = new System.Drawing.Point(245, 100);
                    }
                    else if (screen == ScreenType.OutputDeviceID)
                    {
                        comboBox = new ComboBox[2];
                        comboBox[0] = new ComboBox();
                        comboBox[0].Tag = "APU";
                        comboBox[0].Location = new System.Drawing.Point(245, 140);
                        comboBox[1] = new ComboBox();
                        comboBox[1].Tag = "ESN";
                        comboBox[1].Location = new System.Drawing.Point(245, 200);
                    }
                    break;
                // Same layout as NewParser, with one ParserType box at (245, 160).
                case MenuItem.EditParser:
                    if (screen == ScreenType.ParserID)
                    {
                        comboBox = new ComboBox[1];
                        comboBox[0] = new ComboBox();
                        comboBox[0].Tag = typeof(ParserType);
                        comboBox[0].Location = new System.Drawing.Point(245, 160);
                    }
                    break;
                // Same layout as NewDatabaseMap.
                case MenuItem.EditDatabaseMap:
                    if (screen == ScreenType.DatabaseMapID)
                    {
                        comboBox = new ComboBox[1];
                        comboBox[0] = new ComboBox();
                        comboBox[0].Tag = typeof(DatabaseTableType);
                        comboBox[0].Location = new System.Drawing.Point(245, 160);
                    }
                    break;
                // Same layout as NewTable.
                case MenuItem.EditTable:
                    if (screen == ScreenType.TableID)
                    {
                        comboBox = new ComboBox[1];
                        comboBox[0] = new ComboBox();
                        comboBox[0].Tag = typeof(TableType);
                        comboBox[0].Location = new System.Drawing.Point(245, 160);
                    }
                    break;
            }

            // This check skips styling when nothing matched, so the loop never runs on a null
            // array.
            if (comboBox != null)
            {
                // Standard style.
                foreach (ComboBox c in comboBox)
                {
                    // DropDownList only lets the user pick an existing item; the user cannot type
                    // free text.
                    c.DropDownStyle = ComboBoxStyle.DropDownList;
                    // With IntegralHeight off, the drop-down height is not rounded to a whole
                    // number of items.
                    c.IntegralHeight = false;
                    c.FlatStyle = FlatStyle.Standard;
                    // Every box becomes 255 by 20 px. The 20 px height fits inside the 30 px
                    // spacing of the connection ID screen, leaving a 10 px gap.
                    c.Size = new System.Drawing.Size(255, 20);
                    // Each box gets its own new Font instance instead of one shared font.
                    c.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                }
            }

            // The caller receives new, unparented controls and must add them to a form itself.
            return comboBox;
        }

        #endregion Public Methods
    }
}
