/*
 * Builds the WinForms Label controls for one wizard or view screen, chosen by the pair of menu
 * item and screen type passed to GetLabels. A first pass uses a nested switch to pick how many
 * labels there are, where they sit and what they say, and marks some of them with a "Header" or
 * "Subheader" tag. A second pass turns each tag, or its absence, into size, alignment and font.
 * Every call creates new Label and Font objects and keeps nothing between calls, so the caller
 * owns the returned controls. A combination with no matching case yields null, not an empty array.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using RemoteConnectionManager.Enums;
using MenuItem = RemoteConnectionManager.Enums.MenuItem;

namespace RemoteConnectionManager.Screens.Layout
{
   /// <summary>
   /// Has no fields or instance members; all of its work is done in the static GetLabels method.
   /// </summary>
   internal class LabelManager
   {
      #region Methods

      /// <summary>
      /// On a static method, Synchronized takes a lock on the LabelManager type object, so
      /// concurrent callers run one at a time. The method itself works only on local variables and
      /// new objects.
      /// </summary>
      [MethodImpl(MethodImplOptions.Synchronized)]
      public static Label[] GetLabels(MenuItem menuItem, ScreenType screen)
      {
         // Stays null when no case matches, for example MenuItem.NewParser with
         // ScreenType.ConnectionID, or a menu item not listed below. The styling pass is then
         // skipped and null is returned.
         Label[] labels = null;

         // View pages need only a header and ignore screen. Wizard menu items switch again on
         // screen to pick the labels for that step.
         switch (menuItem)
         {
            // Every header in this method sits at Y=10. Only the X offset changes from case to
            // case (260, 255, 270 and 260 for the four views).
            case MenuItem.ViewTracer:
            {
               labels = new Label[] {new Label()};
               labels[0].Location = new Point(260, 10);
               // The tag is read only by the styling pass below, which matches it
               // case-insensitively. Here it gives this label AutoSize, centred text and bold
               // 10-point Tahoma.
               labels[0].Tag = "Header";
               labels[0].Text = "Tracer";
               break;
            }
            case MenuItem.ViewSimulator:
            {
               labels = new Label[] {new Label()};
               // Same single-header layout as Tracer, with the left edge five pixels further left.
               labels[0].Location = new Point(255, 10);
               labels[0].Tag = "Header";
               labels[0].Text = "Simulator";
               break;
            }
            case MenuItem.ViewHelp:
            {
               labels = new Label[] {new Label()};
               labels[0].Location = new Point(270, 10);
               labels[0].Tag = "Header";
               labels[0].Text = "Help";
               break;
            }
            case MenuItem.ViewAbout:
            {
               labels = new Label[] {new Label()};
               labels[0].Location = new Point(260, 10);
               labels[0].Tag = "Header";
               labels[0].Text = "About";
               break;
            }
            // Lays out each step of the new-connection wizard. Any step not listed here leaves
            // labels null.
            case MenuItem.NewConnectionGroup:
            {
               // The inner switch has no default, so a screen type outside this list, such as
               // ParserID, leaves labels null.
               switch (screen)
               {
                  case ScreenType.ConnectionID:
                  {
                     // Field labels carry no tag, so the styling pass gives each a fixed 170x20
                     // box with right-aligned text. At X=65 their right edge lands on X=235, 10
                     // pixels left of the text boxes TextBoxManager places at X=245. The rows at
                     // Y=100 and 130 match its ID and Description boxes.
                     labels = new Label[] {new Label(), new Label(), new Label(), new Label(), new Label()};
                     labels[0].Location = new Point(153, 10);
                     labels[0].Tag = "Header";
                     // The embedded newline splits the header over two lines. Because AutoSize is
                     // set later, the label grows tall enough to show both lines.
                     labels[0].Text = "Enter a connection ID and description \n then choose a connection and device type";
                     labels[1].Location = new Point(65, 100);
                     labels[1].Text = "Connection ID*";
                     labels[2].Location = new Point(65, 130);
                     labels[2].Text = "Connection Description*";
                     // TextBoxManager supplies boxes only for the rows at Y=100 and 130, so
                     // neither file puts a control beside the type rows at Y=160 and 190.
                     labels[3].Location = new Point(65, 160);
                     labels[3].Text = "Connection Type*";
                     labels[4].Location = new Point(65, 190);
                     labels[4].Text = "Device Type*";
                     break;
                  }
                  case ScreenType.ConnectionAutoStart:
                  {
                     labels = new Label[] {new Label(), new Label()};
                     // AutoSize widens this long header to fit its text, so X=75 sets only its
                     // left edge. This case is identical in the New and Edit connection branches.
                     labels[0].Location = new Point(75, 10); 
                     labels[0].Tag = "Header";
                     labels[0].Text = "Will this connection start automatically when the application starts?";
                     // The single field label sits at Y=160, lower than the first field row of the
                     // ID steps.
                     labels[1].Location = new Point(65, 160); 
                     labels[1].Text = "AutoStart On/Off";
                     break;
                  }
                  case ScreenType.InputDeviceID:
                  {
                     labels = new Label[] {new Label(), new Label(), new Label()};
                     // Same ID and Description row positions as the ConnectionID step, so the text
                     // boxes from TextBoxManager line up with these labels.
                     labels[0].Location = new Point(163, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Enter an input device ID and description";
                     labels[1].Location = new Point(65, 100);
                     labels[1].Text = "Input Device ID*";
                     labels[2].Location = new Point(65, 130);
                     labels[2].Text = "Input Device Description*";
                     break;
                  }
                  // Header only; the step's other controls are not created by this file.
                  case ScreenType.ConfigureInputDevice:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(200, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Configure the input device";
                     break;
                  }
                  case ScreenType.UseDatabase:
                  {
                     labels = new Label[] {new Label(), new Label(), new Label(), new Label(), new Label()};
                     labels[0].Location = new Point(103, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Edit the parser and database map used with this connection";
                     // Two untagged labels share row Y=120. Each is 170 wide and right-aligned, so
                     // "Support Multiple 911" ends at X=15+170=185 and " Formats?" ends at
                     // X=68+170=238.
                     labels[1].Location = new Point(15, 120);
                     labels[1].Text = "Support Multiple 911";
                     labels[2].Location = new Point(68, 120);
                     labels[2].Text = " Formats?";
                     // The Parser and Database Map rows sit 30 pixels apart at Y=170 and 200,
                     // below the shared row at 120.
                     labels[3].Location = new Point(65, 170);
                     labels[3].Text = "Parser";
                     labels[4].Location = new Point(65, 200);
                     labels[4].Text = "Database Map";
                     break;
                  }
                  case ScreenType.UseParser:
                  {
                     // The ten labels mix three kinds: index 0 is the header, indexes 1, 3 and 8
                     // are subheaders, and the rest are untagged field labels. The four
                     // configuration fields step down 40 pixels at a time from Y=150 to Y=270 at
                     // X=85, so their right edge is at 255 rather than 235.
                     labels = new Label[] {new Label(), new Label(), new Label(), new Label(), new Label(), new Label(), new Label(), new Label(), new Label(), new Label()};
                     labels[0].Location = new Point(123, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "911 data definitions used with this connection";
                     labels[1].Location = new Point(45, 50);
                     // Subheaders get AutoSize and bold 8-point Tahoma, so, as with headers, X
                     // sets the left edge and the label width follows the text.
                     labels[1].Tag = "Subheader";
                     labels[1].Text = "Select a definition, or New to create one";
                     labels[2].Location = new Point(45, 80);
                     labels[2].Text = "Available Data Definitions";
                     labels[3].Location = new Point(160, 120);
                     labels[3].Tag = "Subheader";
                     labels[3].Text = "Data Definition Configuration";
                     labels[4].Location = new Point(85, 150);
                     labels[4].Text = "Provider";
                     labels[5].Location = new Point(85, 190);
                     labels[5].Text = "Class of Service";
                     labels[6].Location = new Point(85, 230);
                     labels[6].Text = "Parser";
                     labels[7].Location = new Point(85, 270);
                     labels[7].Text = "Database";
                     labels[8].Location = new Point(45, 310);
                     labels[8].Tag = "Subheader";
                     labels[8].Text = "Default Parser Definition";
                     // The last field label keeps the 170x20 untagged style, with its right edge
                     // at X=45+170=215.
                     labels[9].Location = new Point(45, 340);
                     labels[9].Text = "Set Default Parser";
                     break;
                  }
                  case ScreenType.UseOutputDevice:
                  {
                     labels = new Label[] {new Label(), new Label()};
                     labels[0].Location = new Point(160, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "911 call forwarding/autospawn";
                     labels[1].Location = new Point(65, 100);
                     labels[1].Text = "Use Forwarding/Autospawn?";
                     break;
                  }
                  // The two field rows are 60 pixels apart (Y=140 and 200), not 30 as in the ID
                  // steps.
                  case ScreenType.OutputDeviceID:
                  {
                     labels = new Label[] {new Label(), new Label(), new Label()};
                     labels[0].Location = new Point(180, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "911 forwarding/autospawn";
                     labels[1].Location = new Point(65, 140);
                     labels[1].Text = "Autospawn Table (APU)";
                     labels[2].Location = new Point(65, 200);
                     labels[2].Text = "ESN Forwarding Table";
                     break;
                  }
                  case ScreenType.ConfigureOutputDevice:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(200, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Configure the output device";
                     break;
                  }
                  // This header wording is shared by the New and Edit connection branches. The
                  // parser, database map and table items each use their own SaveAndExit text.
                  case ScreenType.SaveAndExit:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(180, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Save the current connection and exit";
                     break;
                  }
               }

               // Leaves the outer switch. C# does not let one case fall through into the next.
               break;
            }
            // Editing reuses most of the new-connection layout. It differs in the ConnectionID
            // step (a list prompt instead of ID fields), in the header texts and X offsets of the
            // device configuration and input device ID steps, and in the UseParser header X (103
            // instead of 123).
            case MenuItem.EditConnectionGroup:
            {
               switch (screen)
               {
                  case ScreenType.ConnectionID:
                  {
                     // Only a header and one field label at Y=160. TextBoxManager returns no text
                     // boxes for this combination, so the rows at Y=100 and 130 stay empty here.
                     labels = new Label[] {new Label(), new Label()};
                     labels[0].Location = new Point(180, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Choose a connection from the list";
                     labels[1].Location = new Point(65, 160);
                     labels[1].Text = "Available Connections";
                     break;
                  }
                  case ScreenType.ConnectionAutoStart:
                  {
                     labels = new Label[] {new Label(), new Label()};
                     labels[0].Location = new Point(75, 10); 
                     labels[0].Tag = "Header";
                     labels[0].Text = "Will this connection start automatically when the application starts?";
                     labels[1].Location = new Point(65, 160); 
                     labels[1].Text = "AutoStart On/Off";
                     break;
                  }
                  case ScreenType.InputDeviceID:
                  {
                     // Same field rows as the new-connection InputDeviceID step. This is the only
                     // EditConnectionGroup screen for which TextBoxManager returns ID and
                     // Description boxes.
                     labels = new Label[] {new Label(), new Label(), new Label()};
                     labels[0].Location = new Point(170, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Edit the input device ID and description";
                     labels[1].Location = new Point(65, 100);
                     labels[1].Text = "Input Device ID*";
                     labels[2].Location = new Point(65, 130);
                     labels[2].Text = "Input Device Description*";
                     break;
                  }
                  case ScreenType.ConfigureInputDevice:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(190, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Edit the input device settings";
                     break;
                  }
                  case ScreenType.UseDatabase:
                  {
                     labels = new Label[] {new Label(), new Label(), new Label(), new Label(), new Label()};
                     labels[0].Location = new Point(103, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Edit the parser and database map used with this connection";
                     labels[1].Location = new Point(15, 120);
                     labels[1].Text = "Support Multiple 911";
                     labels[2].Location = new Point(68, 120);
                     labels[2].Text = " Formats?";
                     labels[3].Location = new Point(65, 170);
                     labels[3].Text = "Parser";
                     labels[4].Location = new Point(65, 200);
                     labels[4].Text = "Database Map";
                     break;
                  }
                  case ScreenType.UseParser:
                  {
                     labels = new Label[] {new Label(), new Label(), new Label(), new Label(), new Label(), new Label(), new Label(), new Label(), new Label(), new Label()};
                     labels[0].Location = new Point(103, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "911 data definitions used with this connection";
                     labels[1].Location = new Point(45, 50);
                     labels[1].Tag = "Subheader";
                     labels[1].Text = "Select a definition, or New to create one";
                     labels[2].Location = new Point(45, 80);
                     labels[2].Text = "Available Data Definitions";
                     labels[3].Location = new Point(160, 120);
                     labels[3].Tag = "Subheader";
                     labels[3].Text = "Data Definition Configuration";
                     labels[4].Location = new Point(85, 150);
                     labels[4].Text = "Provider";
                     labels[5].Location = new Point(85, 190);
                     labels[5].Text = "Class of Service";
                     labels[6].Location = new Point(85, 230);
                     labels[6].Text = "Parser";
                     labels[7].Location = new Point(85, 270);
                     labels[7].Text = "Database";
                     labels[8].Location = new Point(45, 310);
                     labels[8].Tag = "Subheader";
                     labels[8].Text = "Default Parser Definition";
                     labels[9].Location = new Point(45, 340);
                     labels[9].Text = "Set Default Parser";
                     break;
                  }
                  case ScreenType.UseOutputDevice:
                  {
                     labels = new Label[] {new Label(), new Label()};
                     labels[0].Location = new Point(160, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "911 call forwarding/autospawn";
                     labels[1].Location = new Point(65, 100);
                     labels[1].Text = "Use Forwarding/Autospawn?";
                     break;
                  }
                  case ScreenType.OutputDeviceID:
                  {
                     labels = new Label[] {new Label(), new Label(), new Label()};
                     labels[0].Location = new Point(180, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "911 forwarding/autospawn";
                     labels[1].Location = new Point(65, 140);
                     labels[1].Text = "Autospawn Table (APU)";
                     labels[2].Location = new Point(65, 200);
                     labels[2].Text = "ESN Forwarding Table";
                     break;
                  }
                  case ScreenType.ConfigureOutputDevice:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(190, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Edit the output device settings";
                     break;
                  }
                  case ScreenType.SaveAndExit:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(180, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Save the current connection and exit";
                     break;
                  }
               }

               break;
            }
            // The parser wizard has three steps. Any other screen type leaves labels null.
            case MenuItem.NewParser:
            {
               switch (screen)
               {
                  case ScreenType.ParserID:
                  {
                     // The ID and Description rows line up with the boxes from TextBoxManager. The
                     // Parser Type row at Y=160 gets no box from it.
                     labels = new Label[] {new Label(), new Label(), new Label(), new Label()};
                     labels[0].Location = new Point(100, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Enter a parser ID and description then choose a parser type";
                     labels[1].Location = new Point(65, 100);
                     labels[1].Text = "Parser ID*";
                     labels[2].Location = new Point(65, 130);
                     labels[2].Text = "Parser Description*";
                     labels[3].Location = new Point(65, 160);
                     labels[3].Text = "Parser Type*";
                     break;
                  }
                  case ScreenType.ConfigureParser:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(210, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Configure the parser";
                     break;
                  }
                  case ScreenType.SaveAndExit:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(180, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Save the current parser and exit";
                     break;
                  }
               }

               break;
            }
            case MenuItem.NewDatabaseMap:
            {
               switch (screen)
               {
                  case ScreenType.DatabaseMapID:
                  {
                     // At X=45 this is the leftmost header; AutoSize widens it to fit the long
                     // prompt.
                     labels = new Label[] {new Label(), new Label(), new Label(), new Label()};
                     labels[0].Location = new Point(45, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Enter a database map ID and description then choose a record type to map";
                     labels[1].Location = new Point(65, 100);
                     labels[1].Text = "Database Map ID*";
                     labels[2].Location = new Point(65, 130);
                     labels[2].Text = "Database Map Description*";
                     labels[3].Location = new Point(65, 160);
                     labels[3].Text = "Record Type*";
                     break;
                  }
                  case ScreenType.ConfigureDatabaseMap:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(170, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Configure the database map settings";
                     break;
                  }
                  case ScreenType.SaveAndExit:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(180, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Save the current database map and exit";
                     break;
                  }
               }

               break;
            }
            case MenuItem.NewTable:
            {
               switch (screen)
               {
                  case ScreenType.TableID:
                  {
                     // Same four-row pattern as the parser and database map ID steps: two rows
                     // that get text boxes, then a type row at Y=160.
                     labels = new Label[] {new Label(), new Label(), new Label(), new Label()};
                     labels[0].Location = new Point(70, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Enter a table ID and description then choose a forwarding table type";
                     labels[1].Location = new Point(65, 100);
                     labels[1].Text = "Table ID*";
                     labels[2].Location = new Point(65, 130);
                     labels[2].Text = "Table Description*";
                     labels[3].Location = new Point(65, 160);
                     labels[3].Text = "Forwarding Table Type*";
                     break;
                  }
                  case ScreenType.ConfigureTable:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(210, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Configure the table";
                     break;
                  }
                  case ScreenType.SaveAndExit:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(180, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Save the current table and exit";
                     break;
                  }
               }

               break;
            }
            case MenuItem.EditParser:
            {
               switch (screen)
               {
                  case ScreenType.ParserID:
                  {
                     // For an edit, the ID step only prompts for a choice from a list.
                     // TextBoxManager returns null for EditParser with ParserID, so no ID boxes
                     // appear.
                     labels = new Label[] {new Label(), new Label()};
                     labels[0].Location = new Point(190, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Choose a parser from the list";
                     labels[1].Location = new Point(65, 160);
                     labels[1].Text = "Available Parsers";
                     break;
                  }
                  case ScreenType.ConfigureParser:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(210, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Edit the parser settings";
                     break;
                  }
                  case ScreenType.SaveAndExit:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(180, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Save the current parser and exit";
                     break;
                  }
               }

               break;
            }
            case MenuItem.EditDatabaseMap:
            {
               switch (screen)
               {
                  case ScreenType.DatabaseMapID:
                  {
                     // Same two-label list prompt as the other edit items. TextBoxManager returns
                     // null for every EditDatabaseMap screen.
                     labels = new Label[] {new Label(), new Label()};
                     labels[0].Location = new Point(170, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Choose a database map from the list";
                     labels[1].Location = new Point(65, 160);
                     labels[1].Text = "Available Database Maps";
                     break;
                  }
                  case ScreenType.ConfigureDatabaseMap:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(190, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Edit the database map settings";
                     break;
                  }
                  case ScreenType.SaveAndExit:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(180, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Save the current database map and exit";
                     break;
                  }
               }

               break;
            }
            case MenuItem.EditTable:
            {
               switch (screen)
               {
                  case ScreenType.TableID:
                  {
                     // The list prompt sits at Y=160, like the other edit ID steps.
                     labels = new Label[] {new Label(), new Label()};
                     labels[0].Location = new Point(190, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Choose a table from the list";
                     labels[1].Location = new Point(65, 160);
                     labels[1].Text = "Available Tables";
                     break;
                  }
                  case ScreenType.ConfigureTable:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(220, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Edit the table settings";
                     break;
                  }
                  case ScreenType.SaveAndExit:
                  {
                     labels = new Label[] {new Label()};
                     labels[0].Location = new Point(180, 10);
                     labels[0].Tag = "Header";
                     labels[0].Text = "Save the current table and exit";
                     break;
                  }
               }

               break;
            }
         }

         // Runs after every case, so positions and texts stay separate from styling. A null tag
         // marks a field label. A tag other than the two known ones would leave the label with its
         // control defaults.
         if (labels != null)
         {
            foreach (Label lbl in labels)
            {
               if (lbl.Tag != null)
               {
                  // ToUpper makes the match case-insensitive, so "Header", "header" and "HEADER"
                  // all select the same style.
                  switch (lbl.Tag.ToString().ToUpper())
                  {
                     case "HEADER":
                        // AutoSize lets the header grow to its text, so the X chosen in each case
                        // fixes only its left edge.
                        lbl.AutoSize = true;
                        lbl.TextAlign = ContentAlignment.MiddleCenter;
                        lbl.Font = new Font("Tahoma", 10, FontStyle.Bold);
                        break;
                     case "SUBHEADER":
                        lbl.AutoSize = true;
                        lbl.TextAlign = ContentAlignment.MiddleRight;
                        lbl.Font = new Font("Tahoma", 8, FontStyle.Bold);
                        break;
                  }
               }
               else
               {
                  // The size is fixed and not grown to fit, so a field text wider than 170 pixels
                  // does not widen the label. Right alignment makes labels that share an X end at
                  // the same column.
                  lbl.Size = new Size(170, 20);
                  lbl.TextAlign = ContentAlignment.MiddleRight;
                  lbl.Font = new Font("Tahoma", 9, FontStyle.Regular);
               }
            }
         }

         // Null when nothing matched; otherwise each element has been created and styled by the
         // loop above.
         return labels;
      }

      #endregion
   }
}
