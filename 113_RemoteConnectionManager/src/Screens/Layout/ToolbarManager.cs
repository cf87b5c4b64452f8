/*
 * Builds the row of buttons for one toolbar layout. GetButtons works in three passes. First it
 * creates the buttons for the requested ToolbarType at fixed positions along y 390. Then it gives
 * each button a ButtonType as its Tag and a caption. Last, it sets the size and a Tahoma 9pt font
 * on all of them. A ToolbarType outside the eight handled here yields null, and each call returns
 * new Button objects.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RemoteConnectionManager.Enums;
using RemoteConnectionManager.Helpers;

namespace RemoteConnectionManager.Screens.Layout
{
	internal class ToolbarManager
	{
		/// <summary>
		/// Synchronized on a static method takes a lock on the ToolbarManager type, so concurrent
		/// calls run one at a time.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public static Button[] GetButtons(ToolbarType toolbarType)
		{
			Button[] buttons = null;

			//Create the button structures
			if (toolbarType == ToolbarType.BackToolbar ||
				toolbarType == ToolbarType.ContinueToolbar ||
				toolbarType == ToolbarType.ExitToolbar)
			{
				// The creating branches and the switch below cover the same eight types, so every
				// button made here gets a Tag before the sizing loop reads it.
				buttons = new Button[] { new Button() };
				buttons[0].Location = new Point(511, 390);
			}
			else if (toolbarType == ToolbarType.BackContinueToolbar ||
				toolbarType == ToolbarType.SaveExitToolbar)
			{
				buttons = new Button[] { new Button(), new Button() };
				// Buttons sit 100 px apart and are 97 px wide, which leaves a 3 px gap. 511 is the
				// rightmost slot in every layout except AddRemoveToolbar, which starts at the left
				// edge (5 and 105).
				buttons[0].Location = new Point(411, 390);
				buttons[1].Location = new Point(511, 390);
			}
			else if (toolbarType == ToolbarType.BackDefaultsContinueToolbar)
			{
				buttons = new Button[] { new Button(), new Button(), new Button() };
				buttons[0].Location = new Point(211, 390);
				// No button sits at 411 here because the Defaults button is 197 px wide: 311 + 197
				// = 508, which leaves the same 3 px gap before Continue at 511.
				buttons[1].Location = new Point(311, 390);
				buttons[2].Location = new Point(511, 390);
			}
			else if (toolbarType == ToolbarType.AddRemoveToolbar)
			{
				buttons = new Button[] { new Button(), new Button() };
				buttons[0].Location = new Point(5, 390);
				buttons[1].Location = new Point(105, 390);
			}
			else if (toolbarType == ToolbarType.BackAddRemoveContinueToolbar)
			{
				buttons = new Button[] { new Button(), new Button(), new Button(), new Button() };
				buttons[0].Location = new Point(211, 390);
				buttons[1].Location = new Point(311, 390);
				buttons[2].Location = new Point(411, 390);
				buttons[3].Location = new Point(511, 390);
			}

			//Program the button structures
			switch(toolbarType)
			{
				case ToolbarType.BackToolbar:
					buttons[0].Tag = ButtonType.DoBack;
					buttons[0].Text = EnumManager.GetEnumItemDescription(ButtonType.DoBack);
					break;
				case ToolbarType.ContinueToolbar:
					buttons[0].Text = EnumManager.GetEnumItemDescription(ButtonType.DoContinue);
					buttons[0].Tag = ButtonType.DoContinue;
					break;
				case ToolbarType.ExitToolbar:
					buttons[0].Tag = ButtonType.DoExit;
					buttons[0].Text = EnumManager.GetEnumItemDescription(ButtonType.DoExit);
					buttons[0].Location = new Point(511, 390);
					break;
				case ToolbarType.BackContinueToolbar:
					buttons[0].Tag = ButtonType.DoBack;
					buttons[0].Text = EnumManager.GetEnumItemDescription(ButtonType.DoBack);
					buttons[1].Tag = ButtonType.DoContinue;
					buttons[1].Text = EnumManager.GetEnumItemDescription(ButtonType.DoContinue);
					break;
				case ToolbarType.BackDefaultsContinueToolbar:
					buttons[0].Tag = ButtonType.DoBack;
					buttons[0].Text = EnumManager.GetEnumItemDescription(ButtonType.DoBack);
					buttons[1].Tag = ButtonType.DoDefaults;
					buttons[1].Text = EnumManager.GetEnumItemDescription(ButtonType.DoDefaults);
					buttons[2].Tag = ButtonType.DoContinue;
					buttons[2].Text = EnumManager.GetEnumItemDescription(ButtonType.DoContinue);
					break;
				case ToolbarType.SaveExitToolbar:
					// SaveExitToolbar puts a Back button on the left and SaveExit in the rightmost
					// slot.
					buttons[0].Tag = ButtonType.DoBack;
					buttons[0].Text = EnumManager.GetEnumItemDescription(ButtonType.DoBack);
					buttons[1].Tag = ButtonType.DoSaveExit;
					buttons[1].Text = EnumManager.GetEnumItemDescription(ButtonType.DoSaveExit);
					break;
				case ToolbarType.AddRemoveToolbar:
					buttons[0].Tag = ButtonType.DoAdd;
					buttons[0].Text = EnumManager.GetEnumItemDescription(ButtonType.DoAdd);
					buttons[1].Tag = ButtonType.DoRemove;
					buttons[1].Text = EnumManager.GetEnumItemDescription(ButtonType.DoRemove);
					break;
                case ToolbarType.BackAddRemoveContinueToolbar:
                    buttons[0].Tag = ButtonType.DoBack;
                    buttons[0].Text = EnumManager.GetEnumItemDescription(ButtonType.DoBack);
                    buttons[1].Tag = ButtonType.DoAdd;
                    // These two captions are fixed strings rather than the enum descriptions used
                    // elsewhere.
                    buttons[1].Text = "Add Def";
                    buttons[2].Tag = ButtonType.DoRemove;
                    buttons[2].Text =  "Remove Def";
                    buttons[3].Tag = ButtonType.DoContinue;
                    buttons[3].Text = EnumManager.GetEnumItemDescription(ButtonType.DoContinue);
                    break;
			}

			//Size and style them all
            if (buttons != null)
            {
                foreach (Button button in buttons)
                {
                    // Equals on the boxed Tag compares both enum type and value, so only the
                    // DoDefaults button gets the double width.
                    if (button.Tag.Equals(ButtonType.DoDefaults))
                    {
                        button.Size = new Size(197, 27);
                    }
                    else
                    {
                        button.Size = new Size(97, 27);
                    }
                    button.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                }
            }

			//Return the buttons
			return buttons;
		}
	}
}
