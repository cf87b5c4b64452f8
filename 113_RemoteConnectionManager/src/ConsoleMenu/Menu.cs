/*
 * Shows a docked tree of menu groups and their items, and turns a choice of an item into a
 * MenuItemClicked event. The constructor builds the View, Edit, New and Help groups in that order.
 * Each group node is tagged with its MenuGroup and each child with its MenuItem. OnBeforeSelect
 * cancels selection of any node that has children, so only items can become selected.
 * OnAfterSelect then reads the item's tag, pairs it with a group and passes both to
 * OnMenuItemClicked, which raises the event. The image list from InitializeComponent supplies the
 * icons, and Dispose releases it through the components container.
 */
namespace RemoteConnectionManager.ConsoleMenu
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using RemoteConnectionManager.Enums;
    using RemoteConnectionManager.EventArgs;

    using RemoteConnectionManager.Helpers;

    using MenuItem = RemoteConnectionManager.Enums.MenuItem;

    internal class Menu : TreeView
    {
        #region Custom Event Declarations

        /// <summary>
        /// Carries the chosen item and the group it is reported under; the sender is this Menu.
        /// </summary>
        public event MenuItemClickedEventHandler MenuItemClicked;

        #endregion

        #region Public Delegate Declarations

        public delegate void MenuItemClickedEventHandler(object sender, MenuItemClickedEventArgs e);

        #endregion

        #region Private Attributes

        /// <summary>
        /// Owns imageList, because the list is created with this container, so disposing the
        /// container in Dispose also disposes the images.
        /// </summary>
        private IContainer components;
        private ImageList imageList;

        /// <summary>
        /// Lets Dispose run the container and base disposal only once, however many times it is
        /// called.
        /// </summary>
        private bool _isDisposed;

        #endregion

        #region Public Methods

        /// <summary>
        /// InitializeComponent runs first, so the image list and styling are in place before nodes
        /// are added. The order of the AddMenuGroup calls sets the top-to-bottom order of the
        /// groups. TraceMenu, SimulatorMenu and AboutMenu are handled by AddMenuGroup but are not
        /// added here.
        /// </summary>
        public Menu()
		{
            InitializeComponent();

            AddMenuGroup(MenuGroup.ViewMenu);
            AddMenuGroup(MenuGroup.EditMenu);
            AddMenuGroup(MenuGroup.NewMenu);
            AddMenuGroup(MenuGroup.HelpMenu);

            // BeforeSelect filters out group nodes before a selection is made, so AfterSelect only
            // ever sees item nodes.
            AfterSelect += OnAfterSelect;
            BeforeSelect += OnBeforeSelect;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds one group. Every child shows image 0 normally and image 1 when selected, while
        /// the group node uses image 5 in both states. Node text comes from
        /// EnumManager.GetEnumItemDescription for the enum value. A MenuGroup value that has no
        /// case here adds nothing.
        /// </summary>
        private void AddMenuGroup(MenuGroup menuGroup)
        {
            switch (menuGroup)
            {
                case MenuGroup.ViewMenu:
                    {
                        TreeNode[] children = new TreeNode[]
                        {
                            new TreeNode(
                                EnumManager.GetEnumItemDescription(MenuItem.StartStopConnectionGroup),
                                0,
                                1),
                            new TreeNode(
                                EnumManager.GetEnumItemDescription(MenuItem.ConnectionGroupTracer),
                                0,
                                1)
                        };
                        // These tags are what OnAfterSelect parses, so each child's Tag must be
                        // the MenuItem whose description that child shows.
                        children[0].Tag = MenuItem.StartStopConnectionGroup;
                        children[1].Tag = MenuItem.ConnectionGroupTracer;

                        var menuGroupNode = new TreeNode(
                            EnumManager.GetEnumItemDescription(menuGroup),
                            5,
                            5,
                            children);
                        // Group nodes carry a MenuGroup tag, which OnBeforeSelect parses back with
                        // Enum.Parse. A tag name that is not a MenuGroup member would make that
                        // parse throw.
                        menuGroupNode.Tag = MenuGroup.ViewMenu;

                        Nodes.Add(menuGroupNode);
                        // With ShowPlusMinus off there is no expand glyph, so ExpandAll is what
                        // makes the children visible at start.
                        menuGroupNode.ExpandAll();
                    }
                    break;
                case MenuGroup.NewMenu:
                    {
                        TreeNode[] children = new TreeNode[]
                        {
                            new TreeNode( 
                                EnumManager.GetEnumItemDescription(MenuItem.NewParser),
                                0,
                                1),
                            new TreeNode(
                                EnumManager.GetEnumItemDescription(MenuItem.NewDatabaseMap),
                                0, 
                                1),
                            new TreeNode(
                                EnumManager.GetEnumItemDescription(MenuItem.NewTable),
                                0,
                                1),
                            new TreeNode(
                                EnumManager.GetEnumItemDescription(MenuItem.NewConnectionGroup),
                                0,
                                1)
                        };
                        children[0].Tag = MenuItem.NewParser;
                        children[1].Tag = MenuItem.NewDatabaseMap;
                        children[2].Tag = MenuItem.NewTable;
                        children[3].Tag = MenuItem.NewConnectionGroup;

                        var menuGroupNode = new TreeNode(
                            EnumManager.GetEnumItemDescription(menuGroup),
                            5,
                            5,
                            children);
                        menuGroupNode.Tag = MenuGroup.NewMenu;

                        Nodes.Add(menuGroupNode);
                        menuGroupNode.ExpandAll();
                    }
                    break;
                case MenuGroup.EditMenu:
                    {
                        TreeNode[] children = new TreeNode[]
                        {
                            new TreeNode(
                                EnumManager.GetEnumItemDescription(MenuItem.EditParser),
                                0,
                                1),
                            new TreeNode(
                                EnumManager.GetEnumItemDescription(MenuItem.EditDatabaseMap),
                                0, 
                                1),
                            new TreeNode(
                                EnumManager.GetEnumItemDescription(MenuItem.EditTable),
                                0,
                                1),
                            new TreeNode(
                                EnumManager.GetEnumItemDescription(MenuItem.EditConnectionGroup),
                                0,
                                1)
                        };
                        children[0].Tag = MenuItem.EditParser;
                        children[1].Tag = MenuItem.EditDatabaseMap;
                        children[2].Tag = MenuItem.EditTable;
                        children[3].Tag = MenuItem.EditConnectionGroup;

                        var menuGroupNode = new TreeNode(
                            EnumManager.GetEnumItemDescription(menuGroup),
                            5,
                            5,
                            children);
                        menuGroupNode.Tag = MenuGroup.EditMenu;

                        Nodes.Add(menuGroupNode);
                        menuGroupNode.ExpandAll();
                    }
                    break;
                // The constructor does not add this group; an AddMenuGroup(MenuGroup.TraceMenu)
                // call would add it with its single ViewTracer item.
                case MenuGroup.TraceMenu:
                    {
                        TreeNode[] children = new TreeNode[]
                        {
                            new TreeNode(
                                EnumManager.GetEnumItemDescription(MenuItem.ViewTracer),
                                0,
                                1)
                        };
                        children[0].Tag = MenuItem.ViewTracer;
                        
                        var menuGroupNode = new TreeNode(
                            EnumManager.GetEnumItemDescription(menuGroup),
                            5,
                            5,
                            children);
                        menuGroupNode.Tag = MenuGroup.TraceMenu;

                        Nodes.Add(menuGroupNode);
                        menuGroupNode.ExpandAll();
                    }
                    break;
                // Not added by the constructor; when called, it builds a group with the single
                // ViewSimulator item.
                case MenuGroup.SimulatorMenu:
                    {
                        TreeNode[] children = new TreeNode[]
                        {
                            new TreeNode(
                                EnumManager.GetEnumItemDescription(MenuItem.ViewSimulator),
                                0,
                                1)
                        };
                        children[0].Tag = MenuItem.ViewSimulator;

                        var menuGroupNode = new TreeNode(
                            EnumManager.GetEnumItemDescription(menuGroup),
                            5,
                            5,
                            children);
                        menuGroupNode.Tag = MenuGroup.SimulatorMenu;

                        Nodes.Add(menuGroupNode);
                        menuGroupNode.ExpandAll();
                    }
                    break;
                case MenuGroup.HelpMenu:
                    {
                        TreeNode[] children = new TreeNode[]
                        {
                            new TreeNode(
                                EnumManager.GetEnumItemDescription(MenuItem.ViewHelp),
                                0,
                                1)
                        };
                        children[0].Tag = MenuItem.ViewHelp;

                        var menuGroupNode = new TreeNode(
                            EnumManager.GetEnumItemDescription(menuGroup),
                            5,
                            5,
                            children);
                        menuGroupNode.Tag = MenuGroup.HelpMenu;

                        Nodes.Add(menuGroupNode);
                        menuGroupNode.ExpandAll();
                    }
                    break;
                // Not added by the constructor; when called, it builds a group with the single
                // ViewAbout item.
                case MenuGroup.AboutMenu:
                    {
                        TreeNode[] children = new TreeNode[]
                        {
                            new TreeNode(
                                EnumManager.GetEnumItemDescription(MenuItem.ViewAbout),
                                0,
                                1)
                        };
                        children[0].Tag = MenuItem.ViewAbout;

                        var menuGroupNode = new TreeNode(
                            EnumManager.GetEnumItemDescription(menuGroup),
                            5,
                            5,
                            children);
                        menuGroupNode.Tag = MenuGroup.AboutMenu;

                        Nodes.Add(menuGroupNode);
                        menuGroupNode.ExpandAll();
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds the event args only when there is at least one subscriber; with none, the choice
        /// raises nothing.
        /// </summary>
        protected void OnMenuItemClicked(MenuGroup menuGroup, MenuItem menuItem)
        {
            if (MenuItemClicked != null)
            {
                MenuItemClickedEventArgs clickedEvent = new MenuItemClickedEventArgs();
                clickedEvent.MenuGroup = menuGroup;
                clickedEvent.MenuItem = menuItem;
                MenuItemClicked.Invoke(this, clickedEvent);
            }
        }

        #region Event Handlers
        
        protected void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            // The child-count check keeps group nodes out of the MenuItem parse below, because
            // their Tag is a MenuGroup and its name need not exist in MenuItem.
            if ((sender != null) &&
                (e.Node.Nodes.Count == 0))
            {
                // Tag holds a boxed MenuItem. ToString gives its member name and Enum.Parse turns
                // that name back into the value. For example, MenuItem.NewTable becomes
                // "NewTable", parses to MenuItem.NewTable, and is then reported under
                // MenuGroup.NewMenu.
                switch ((MenuItem)Enum.Parse(typeof(MenuItem), e.Node.Tag.ToString()))
                {
                    // An item tagged None raises no event.
                    case MenuItem.None:
                        break;
                    case MenuItem.StartStopConnectionGroup:
                        // The group reported for each item is fixed in this switch and is not read
                        // from the node's parent. An item moved to another group in AddMenuGroup
                        // also needs its case changed here.
                        OnMenuItemClicked(MenuGroup.ViewMenu, (MenuItem)e.Node.Tag);
                        break;
                    case MenuItem.ConnectionGroupTracer:
                        OnMenuItemClicked(MenuGroup.ViewMenu, (MenuItem)e.Node.Tag);
                        break;
                    case MenuItem.NewConnectionGroup:
                        OnMenuItemClicked(MenuGroup.NewMenu, (MenuItem)e.Node.Tag);
                        break;
                    case MenuItem.NewParser:
                        OnMenuItemClicked(MenuGroup.NewMenu, (MenuItem)e.Node.Tag);
                        break;
                    case MenuItem.NewDatabaseMap:
                        OnMenuItemClicked(MenuGroup.NewMenu, (MenuItem)e.Node.Tag);
                        break;
                    case MenuItem.NewTable:
                        OnMenuItemClicked(MenuGroup.NewMenu, (MenuItem)e.Node.Tag);
                        break;
                    case MenuItem.EditConnectionGroup:
                        OnMenuItemClicked(MenuGroup.EditMenu, (MenuItem)e.Node.Tag);
                        break;
                    case MenuItem.EditParser:
                        OnMenuItemClicked(MenuGroup.EditMenu, (MenuItem)e.Node.Tag);
                        break;
                    case MenuItem.EditDatabaseMap:
                        OnMenuItemClicked(MenuGroup.EditMenu, (MenuItem)e.Node.Tag);
                        break;
                    case MenuItem.EditTable:
                        OnMenuItemClicked(MenuGroup.EditMenu, (MenuItem)e.Node.Tag);
                        break;
                    case MenuItem.ViewTracer:
                        OnMenuItemClicked(MenuGroup.TraceMenu, (MenuItem)e.Node.Tag);
                        break;
                    case MenuItem.ViewSimulator:
                        // Only reached if the Simulator group has been added through AddMenuGroup.
                        OnMenuItemClicked(MenuGroup.SimulatorMenu, (MenuItem)e.Node.Tag);
                        break;
                    case MenuItem.ViewHelp:
                        OnMenuItemClicked(MenuGroup.HelpMenu, (MenuItem)e.Node.Tag);
                        break;
                    case MenuItem.ViewAbout:
                    OnMenuItemClicked(MenuGroup.AboutMenu, (MenuItem)e.Node.Tag);
                        break;
                }
            }
        }

        /// <summary>
        /// Runs before the selection changes. Cancelling it for every group node stops group
        /// headers from being highlighted and from reaching OnAfterSelect.
        /// </summary>
        protected void OnBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if ((sender != null) &&
                 (e.Node.Nodes.Count > 0))
            {
                // Parses the group's Tag name back to a MenuGroup, in the same way OnAfterSelect
                // does for items. A group value missing from this switch would stay selectable.
                switch((MenuGroup)Enum.Parse(typeof(MenuGroup), e.Node.Tag.ToString()))
                {
                    case MenuGroup.NewMenu:
                        e.Cancel = true;
                        break;
                    case MenuGroup.EditMenu:
                        e.Cancel = true;
                        break;
                    case MenuGroup.ViewMenu:
                        e.Cancel = true;
                        break;
                    case MenuGroup.TraceMenu:
                        e.Cancel = true;
                        break;
                    case MenuGroup.SimulatorMenu:
                        e.Cancel = true;
                        break;
                    case MenuGroup.HelpMenu:
                        e.Cancel = true;
                        break;
                    case MenuGroup.AboutMenu:
                        e.Cancel = true;
                        break;
                }
            }
        }
        #endregion 

        #endregion

        #region IDisposable Implementations

        /// <summary>
        /// Disposes the components container, and with it imageList, only on an explicit dispose.
        /// base.Dispose runs in both paths, and the flag stops any repeat.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }

                base.Dispose(disposing);

                _isDisposed = true;
            }
        }

        #endregion

        #region Code Generated By Framework

        /// <summary>
        /// Loads the image list from the resource stream and gives keys to images 0 to 5. It makes
        /// the tree fill its parent, makes whole rows clickable, keeps the selection visible when
        /// focus leaves, and sets the tree's default image index to 5, matching the group nodes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Menu));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "arrow_next.png");
            this.imageList.Images.SetKeyName(1, "action_add.png");
            this.imageList.Images.SetKeyName(2, "action_check.png");
            this.imageList.Images.SetKeyName(3, "action_delete.png");
            this.imageList.Images.SetKeyName(4, "action_remove.png");
            this.imageList.Images.SetKeyName(5, "arrow_down.png");
            // 
            // Menu
            // 
            this.BackColor = System.Drawing.Color.Snow;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Font = new System.Drawing.Font("Tahoma", 10F);
            this.FullRowSelect = true;
            this.HideSelection = false;
            this.ShowPlusMinus = false;
            this.ShowRootLines = false;
            this.ImageIndex = 5;
            this.ImageList = this.imageList;
            this.SelectedImageIndex = 5;
            this.ResumeLayout(false);
        }

        #endregion Code Generated By Framework
    }
}
