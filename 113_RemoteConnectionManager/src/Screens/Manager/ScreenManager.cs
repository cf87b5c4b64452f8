/*
 * Runs a step-by-step sequence of screens inside a host control. ManagerStartUp attaches this
 * panel to the host, LoadRequiredScreens builds a keyed set of Screen panels for the chosen menu
 * item, and BringControlToFront swaps which one is visible. Each swap goes through this control's
 * own ControlAdded and ControlRemoved events, whose handlers use reflection to toggle a screen's
 * IsActive property and to hook or unhook its ButtonClicked event. Button clicks then move by the
 * position stored in CurrentlySelectedControlIndex or jump to a named screen, and an exit button
 * detaches the manager from its host. ManagerStartUp must run first, since it sets HostPanel and
 * fills the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RemoteConnectionManager.Screens.AbstractClasses;
using RemoteConnectionManager.Screens.Screen;
using RemoteConnectionManager.Enums;

using RemoteConnectionManager.Helpers;

using System.Reflection;
using System.ComponentModel;
using RemoteConnectionManager.EventArgs;

namespace RemoteConnectionManager.Screens.Manager
{
    class ScreenManager : ScreenManagerBase
    {
        /// <summary>
        /// Holds the screens for the current menu item, keyed by type; next and back navigation
        /// move by position within it via IndexOf and GetKey.
        /// </summary>
        private DictionaryManager<ScreenType, Panel> screenDictionary = new DictionaryManager<ScreenType, Panel>();

        /// <summary>
        /// Set to the event's JumpBackToScreen whenever a Continue click jumps ahead to a named
        /// screen.
        /// </summary>
        private ScreenType skippedScreen;

        private IContainer components;

        /// <summary>
        /// Clearing first lets a later call reload without duplicate-key adds; a menu item with no
        /// case leaves the dictionary empty and shows nothing.
        /// </summary>
        private void LoadRequiredScreens(MenuGroup menuGroup, Enums.MenuItem menuItem)
        {
            if (screenDictionary.Count > 0)
            {
                screenDictionary.Clear();
            }

            // Each case adds its screens in step order and then shows the first one, which also
            // runs that screen's StartUp and wires its button event; the Edit cases build the same
            // sets as their New cases and differ only in the menuItem passed to each Screen.
            switch (menuItem)
            {
                case Enums.MenuItem.NewConnectionGroup:
                    screenDictionary.Add(ScreenType.ConnectionID, new Screen.Screen(menuGroup, menuItem, ScreenType.ConnectionID));
                    screenDictionary.Add(ScreenType.ConnectionAutoStart, new Screen.Screen(menuGroup, menuItem, ScreenType.ConnectionAutoStart));
                    screenDictionary.Add(ScreenType.InputDeviceID, new Screen.Screen(menuGroup, menuItem, ScreenType.InputDeviceID));
                    screenDictionary.Add(ScreenType.ConfigureInputDevice, new Screen.Screen(menuGroup, menuItem, ScreenType.ConfigureInputDevice));
                    screenDictionary.Add(ScreenType.UseDatabase, new Screen.Screen(menuGroup, menuItem, ScreenType.UseDatabase));
                    screenDictionary.Add(ScreenType.UseParser, new Screen.Screen(menuGroup, menuItem, ScreenType.UseParser));
                    screenDictionary.Add(ScreenType.UseOutputDevice, new Screen.Screen(menuGroup, menuItem, ScreenType.UseOutputDevice));
                    screenDictionary.Add(ScreenType.OutputDeviceID, new Screen.Screen(menuGroup, menuItem, ScreenType.OutputDeviceID));
                    screenDictionary.Add(ScreenType.ConfigureOutputDevice, new Screen.Screen(menuGroup, menuItem, ScreenType.ConfigureOutputDevice));
                    screenDictionary.Add(ScreenType.SaveAndExit, new Screen.Screen(menuGroup, menuItem, ScreenType.SaveAndExit));
                    // Passing a key that was just added guarantees the ContainsKey check in
                    // BringControlToFront succeeds, so this always displays the first step.
                    BringControlToFront(ScreenType.ConnectionID);
                    break;

                case Enums.MenuItem.NewParser:
                    screenDictionary.Add(ScreenType.ParserID, new Screen.Screen(menuGroup, menuItem, ScreenType.ParserID));
                    screenDictionary.Add(ScreenType.ConfigureParser, new Screen.Screen(menuGroup, menuItem, ScreenType.ConfigureParser));
                    screenDictionary.Add(ScreenType.SaveAndExit, new Screen.Screen(menuGroup, menuItem, ScreenType.SaveAndExit));
                    BringControlToFront(ScreenType.ParserID);
                    break;

                case Enums.MenuItem.NewDatabaseMap:
                    screenDictionary.Add(ScreenType.DatabaseMapID, new Screen.Screen(menuGroup, menuItem, ScreenType.DatabaseMapID));
                    screenDictionary.Add(ScreenType.ConfigureDatabaseMap, new Screen.Screen(menuGroup, menuItem, ScreenType.ConfigureDatabaseMap));
                    screenDictionary.Add(ScreenType.SaveAndExit, new Screen.Screen(menuGroup, menuItem, ScreenType.SaveAndExit));
                    BringControlToFront(ScreenType.DatabaseMapID);
                    break;

                case Enums.MenuItem.NewTable:
                    screenDictionary.Add(ScreenType.TableID, new Screen.Screen(menuGroup, menuItem, ScreenType.TableID));
                    screenDictionary.Add(ScreenType.ConfigureTable, new Screen.Screen(menuGroup, menuItem, ScreenType.ConfigureTable));
                    screenDictionary.Add(ScreenType.SaveAndExit, new Screen.Screen(menuGroup, menuItem, ScreenType.SaveAndExit));
                    BringControlToFront(ScreenType.TableID);
                    break;

                case Enums.MenuItem.EditConnectionGroup:
                    screenDictionary.Add(ScreenType.ConnectionID, new Screen.Screen(menuGroup, menuItem, ScreenType.ConnectionID));
                    screenDictionary.Add(ScreenType.ConnectionAutoStart, new Screen.Screen(menuGroup, menuItem, ScreenType.ConnectionAutoStart));
                    screenDictionary.Add(ScreenType.InputDeviceID, new Screen.Screen(menuGroup, menuItem, ScreenType.InputDeviceID));
                    screenDictionary.Add(ScreenType.ConfigureInputDevice, new Screen.Screen(menuGroup, menuItem, ScreenType.ConfigureInputDevice));
                    screenDictionary.Add(ScreenType.UseDatabase, new Screen.Screen(menuGroup, menuItem, ScreenType.UseDatabase));
                    screenDictionary.Add(ScreenType.UseParser, new Screen.Screen(menuGroup, menuItem, ScreenType.UseParser));
                    screenDictionary.Add(ScreenType.UseOutputDevice, new Screen.Screen(menuGroup, menuItem, ScreenType.UseOutputDevice));
                    screenDictionary.Add(ScreenType.OutputDeviceID, new Screen.Screen(menuGroup, menuItem, ScreenType.OutputDeviceID));
                    screenDictionary.Add(ScreenType.ConfigureOutputDevice, new Screen.Screen(menuGroup, menuItem, ScreenType.ConfigureOutputDevice));
                    screenDictionary.Add(ScreenType.SaveAndExit, new Screen.Screen(menuGroup, menuItem, ScreenType.SaveAndExit));
                    BringControlToFront(ScreenType.ConnectionID);
                    break;

                case Enums.MenuItem.EditParser:
                    screenDictionary.Add(ScreenType.ParserID, new Screen.Screen(menuGroup, menuItem, ScreenType.ParserID));
                    screenDictionary.Add(ScreenType.ConfigureParser, new Screen.Screen(menuGroup, menuItem, ScreenType.ConfigureParser));
                    screenDictionary.Add(ScreenType.SaveAndExit, new Screen.Screen(menuGroup, menuItem, ScreenType.SaveAndExit));
                    BringControlToFront(ScreenType.ParserID);
                    break;

                case Enums.MenuItem.EditDatabaseMap:
                    screenDictionary.Add(ScreenType.DatabaseMapID, new Screen.Screen(menuGroup, menuItem, ScreenType.DatabaseMapID));
                    screenDictionary.Add(ScreenType.ConfigureDatabaseMap, new Screen.Screen(menuGroup, menuItem, ScreenType.ConfigureDatabaseMap));
                    screenDictionary.Add(ScreenType.SaveAndExit, new Screen.Screen(menuGroup, menuItem, ScreenType.SaveAndExit));
                    BringControlToFront(ScreenType.DatabaseMapID);
                    break;

                case Enums.MenuItem.EditTable:
                    screenDictionary.Add(ScreenType.TableID, new Screen.Screen(menuGroup, menuItem, ScreenType.TableID));
                    screenDictionary.Add(ScreenType.ConfigureTable, new Screen.Screen(menuGroup, menuItem, ScreenType.ConfigureTable));
                    screenDictionary.Add(ScreenType.SaveAndExit, new Screen.Screen(menuGroup, menuItem, ScreenType.SaveAndExit));
                    BringControlToFront(ScreenType.TableID);
                    break;

                case Enums.MenuItem.ViewTracer:
                    screenDictionary.Add(ScreenType.ViewTracer, new Screen.Screen(menuGroup, menuItem, ScreenType.ViewTracer));
                    BringControlToFront(ScreenType.ViewTracer);
                    break;

                case Enums.MenuItem.ViewSimulator:
                    screenDictionary.Add(ScreenType.ViewSimulator, new Screen.Screen(menuGroup, menuItem, ScreenType.ViewSimulator));
                    BringControlToFront(ScreenType.ViewSimulator);
                    break;

                case Enums.MenuItem.ViewHelp:
                    screenDictionary.Add(ScreenType.ViewHelp, new Screen.Screen(menuGroup, menuItem, ScreenType.ViewHelp));
                    BringControlToFront(ScreenType.ViewHelp);
                    break;

                case Enums.MenuItem.ViewAbout:
                    screenDictionary.Add(ScreenType.ViewAbout, new Screen.Screen(menuGroup, menuItem, ScreenType.ViewAbout));
                    BringControlToFront(ScreenType.ViewAbout);
                    break;
            }
        }

        /// <summary>
        /// Subscribing to its own ControlAdded and ControlRemoved means every screen added to or
        /// removed from this panel is activated or deactivated automatically, with no extra call at
        /// the swap site.
        /// </summary>
        public ScreenManager()
            : base()
        {
            InitializeComponent();

            ControlAdded += OnControlAdded;
            ControlRemoved += OnControlRemoved;
        }

        /// <summary>
        /// A null host makes this a no-op, leaving HostPanel unset and no screens loaded.
        /// </summary>
        public override void ManagerStartUp(Control host, MenuGroup menuGroup, Enums.MenuItem menuItem)
        {
            if (host != null)
            {
                if (host.Controls.Count > 0)
                {
                    // Any existing content of the host is removed so this manager is the only
                    // child; because it docks to fill, it then covers the whole host area.
                    host.Controls.Clear();
                }

                // HostPanel is stored before the screens load because an exit click later removes
                // this manager from it.
                HostPanel = host;
                host.Controls.Add(this);

                LoadRequiredScreens(menuGroup, menuItem);
            }
        }

        /// <summary>
        /// A type not in the dictionary leaves the current screen in place and the index unchanged.
        /// </summary>
        protected override void BringControlToFront(ScreenType screenType)
        {
            if (screenDictionary.ContainsKey(screenType))
            {
                Panel controlToLoad = null;

                if (screenDictionary.TryGetValue(screenType, out controlToLoad))
                {
                    // Removing the current screen raises ControlRemoved, so OnControlRemoved
                    // deactivates it and unhooks its button handler before the new one is shown.
                    if ((this.Controls.Count > 0) || (CurrentlyLoadedControl != null))
                    {
                        this.Controls.Remove(CurrentlyLoadedControl);
                    }

                    // Every public method named StartUp on the incoming panel is invoked with an
                    // empty argument list, letting a screen prepare itself each time it is shown,
                    // not only once.
                    foreach (MethodInfo mi in controlToLoad.GetType().GetMethods())
                    {
                        if (mi.Name == "StartUp")
                        {
                            object[] parameters = { };
                            mi.Invoke(controlToLoad, parameters);
                        }
                    }

                    // Adding raises ControlAdded, so OnControlAdded runs here and records the
                    // panel as CurrentlyLoadedControl before it is brought to front.
                    this.Controls.Add(controlToLoad);
                    controlToLoad.BringToFront();

                    // This stored position is the only input next and back navigation use; for
                    // NewParser, showing ConfigureParser records whatever position IndexOf gives
                    // that key in the dictionary.
                    CurrentlySelectedControlIndex = screenDictionary.IndexOf(screenType);
                }
            }
        }

        /// <summary>
        /// Steps one position forward from the screen last shown; for NewParser, Continue on
        /// ParserID goes to the key one position after it.
        /// </summary>
        protected override void MoveToNextScreen()
        {
            BringControlToFront(screenDictionary.GetKey(CurrentlySelectedControlIndex + 1));
        }

        protected override void MoveToPreviousScreen()
        {
            BringControlToFront(screenDictionary.GetKey(CurrentlySelectedControlIndex - 1));
        }

        /// <summary>
        /// Round-trips the type through IndexOf and GetKey, which lands on the same screen, so
        /// jumps obey the same ContainsKey guard as sequential moves.
        /// </summary>
        protected override void SkipToScreenByType(ScreenType screenType)
        {
            BringControlToFront(screenDictionary.GetKey(screenDictionary.IndexOf(screenType)));
        }

        /// <summary>
        /// Property and event are matched by name through reflection, so any panel type exposing a
        /// public IsActive property or ButtonClicked event gets this wiring without sharing a base
        /// type; only the first match of each is used.
        /// </summary>
        protected override void OnControlAdded(object sender, ControlEventArgs e)
        {
            foreach (PropertyInfo pi in e.Control.GetType().GetProperties())
            {
                if (pi.Name == "IsActive")
                {
                    pi.SetValue(e.Control, true, null);
                    break;
                }
            }

            foreach (EventInfo ei in e.Control.GetType().GetEvents())
            {
                if (ei.Name == "ButtonClicked")
                {
                    // Binding by method name requires the event's handler type to match
                    // OnButtonClicked's signature, otherwise CreateDelegate throws.
                    Delegate del = Delegate.CreateDelegate(ei.EventHandlerType, this, "OnButtonClicked");
                    ei.AddEventHandler(e.Control, del);
                    break;
                }
            }

            // The cast assumes only Panels are added to this control; the stored control is what
            // the next swap removes.
            CurrentlyLoadedControl = (Panel)e.Control;
        }

        protected override void OnControlRemoved(object sender, ControlEventArgs e)
        {
            foreach (PropertyInfo pi in e.Control.GetType().GetProperties())
            {
                if (pi.Name == "IsActive")
                {
                    pi.SetValue(e.Control, false, null);
                    break;
                }
            }

            foreach (EventInfo ei in e.Control.GetType().GetEvents())
            {
                if (ei.Name == "ButtonClicked")
                {
                    // A newly created delegate can unhook the one attached earlier because
                    // delegates with the same target and method compare equal.
                    Delegate del = Delegate.CreateDelegate(ei.EventHandlerType, this, "OnButtonClicked");
                    ei.RemoveEventHandler(e.Control, del);
                    break;
                }
            }

            // Kept as PreviouslyLoadedControl so the removed screen stays reachable after it
            // leaves the Controls collection.
            PreviouslyLoadedControl = (Panel)e.Control;
        }

        /// <summary>
        /// Clicks with a null sender are ignored; None, DoDefaults, DoAdd and DoRemove are left to
        /// the screen itself and cause no navigation here.
        /// </summary>
        protected override void OnButtonClicked(object sender, ButtonClickedEventArgs e)
        {
            if (sender != null)
            {
                switch (e.ButtonType)
                {
                    case ButtonType.None:
                    case ButtonType.DoDefaults:
                    case ButtonType.DoAdd:
                    case ButtonType.DoRemove:
                        break;
                    case ButtonType.DoBack:
                        // A named JumpBackToScreen takes priority over stepping back one position,
                        // letting a screen return past steps that were jumped over.
                        if (e.JumpBackToScreen != ScreenType.None)
                        {
                            SkipToScreenByType(e.JumpBackToScreen);
                        }
                        else
                        {
                            MoveToPreviousScreen();
                        }
                        break;
                    case ButtonType.DoContinue:
                        if (e.JumpAheadToScreen == ScreenType.None)
                        {
                            MoveToNextScreen();
                        }
                        else
                        {
                            // Records the event's JumpBackToScreen, not the target, before jumping
                            // ahead to JumpAheadToScreen.
                            skippedScreen = e.JumpBackToScreen;
                            SkipToScreenByType(e.JumpAheadToScreen);
                        }
                        break;
                    case ButtonType.DoSaveExit:
                    case ButtonType.DoExit:
                        // Only the manager is detached from the host; the last screen stays a
                        // child of this manager and keeps its button handler.
                        HostPanel.Controls.Remove(this);
                        break;
                }
            }
        }

        /// <summary>
        /// Sets a white, borderless panel docked to fill; it adds no child controls, so the
        /// handlers wired in the constructor do not fire here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            //
            // ScreenManager
            //
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Guards against a second Dispose repeating the teardown below.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// components is disposed only on an explicit Dispose (disposing true), while base.Dispose
        /// runs in both cases, and the flag is set afterwards so later calls do nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this._isDisposed)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }

                base.Dispose(disposing);
                this._isDisposed = true;
            }
        }
    }
}
