// Stand-in for the WPF context menu (System.Windows.Controls.ContextMenu and MenuItem, System.Windows.RoutedEventHandler)
// that the mail window's preview views build: WPF is not part of Mono. Only the members they use: Items, IsOpen,
// Header, IsEnabled and Click. Opening shows the items as a Windows Forms context menu at the mouse.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace System.Windows
{
    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
}

namespace System.Windows.Controls
{
    public class MenuItem
    {
        public object Header { get; set; }
        public bool IsEnabled { get; set; } = true;
        public event RoutedEventHandler Click;

        internal void OnClick()
        {
            if (Click != null)
            {
                Click(this, new RoutedEventArgs());
            }
        }
    }

    public class ContextMenu
    {
        private List<object> _items = new List<object>();

        public List<object> Items
        {
            get { return _items; }
        }

        public bool IsOpen
        {
            get { return false; }
            set
            {
                if (value)
                {
                    ContextMenuStrip strip = new ContextMenuStrip();
                    foreach (MenuItem item in _items)
                    {
                        MenuItem menuItem = item;
                        ToolStripItem shown = strip.Items.Add(Convert.ToString(menuItem.Header), null, delegate { menuItem.OnClick(); });
                        shown.Enabled = menuItem.IsEnabled;
                    }
                    strip.Show(Cursor.Position);
                }
            }
        }
    }
}
