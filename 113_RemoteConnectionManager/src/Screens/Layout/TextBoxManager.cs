/*
 * Builds the ID and Description text boxes for wizard steps that ask for an identifier, keyed by
 * the same menu item and screen pair as LabelManager. Boxes at X=245 sit 10 pixels right of the
 * 170-wide labels that end at X=235. Other combinations return null.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using RemoteConnectionManager.Enums;
using MenuItem = RemoteConnectionManager.Enums.MenuItem;

namespace RemoteConnectionManager.Screens.Layout
{
   internal class TextBoxManager
   {
      #region Methods

      /// <summary>
      /// Locks on the TextBoxManager type, so concurrent calls run one at a time.
      /// </summary>
      [MethodImpl(MethodImplOptions.Synchronized)]
      public static TextBox[] GetTextBoxes(MenuItem menuItem, ScreenType screen)
      {
         TextBox[] textBoxes = null;

         if ((menuItem == MenuItem.NewConnectionGroup) || (menuItem == MenuItem.NewParser) || (menuItem == MenuItem.NewDatabaseMap) || (menuItem == MenuItem.NewTable))
         {
            // This check ignores which New item was chosen, so NewParser with ScreenType.TableID
            // also gets both boxes.
            if ((screen == ScreenType.ConnectionID) || (screen == ScreenType.InputDeviceID) || (screen == ScreenType.ParserID) || (screen == ScreenType.DatabaseMapID) || (screen == ScreenType.TableID))
            {
               textBoxes = new TextBox[] {new TextBox(), new TextBox()};
               textBoxes[0].Location = new Point(245, 100);
               textBoxes[0].Tag = "ID";
               textBoxes[1].Location = new Point(245, 130);
               textBoxes[1].Tag = "Description";
            }
         }
         else if ((menuItem == MenuItem.EditConnectionGroup) || (menuItem == MenuItem.EditParser) || (menuItem == MenuItem.EditTable))
         {
            if (screen == ScreenType.InputDeviceID)
            {
               textBoxes = new TextBox[] {new TextBox(), new TextBox()};
               textBoxes[0].Location = new Point(245, 100);
               textBoxes[0].Tag = "ID";
               textBoxes[1].Location = new Point(245, 130);
               textBoxes[1].Tag = "Description";
            }
         }

         if (textBoxes != null)
         {
            foreach (TextBox txt in textBoxes)
            {
               // Width 255 makes each box span X=245 to X=500.
               txt.Size = new Size(255, 20);
               txt.Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
               txt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
         }

         return textBoxes;
      }

      #endregion
   }
}
