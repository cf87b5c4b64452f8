/*
 * Builds a right-click menu for a shape with ordering, line-style, copy, paste and delete
 * commands, and re-raises each item's click as a static event. The constructor creates the items,
 * groups them with separators, styles the menu like the canvas menu and hooks each Click to a
 * private handler. Each handler reads its static delegate field and invokes it if non-null, always
 * passing null as sender. Since all events and fields are static, one subscription hears every
 * ShapeContextMenu instance, and subscribers cannot learn from the arguments which menu or item
 * was clicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZALVERO.Core
{
    public class ShapeContextMenu : ContextMenu
    {
        /// <summary>
        /// Static backing delegates, one invocation list per command shared by every
        /// ShapeContextMenu; null until a handler is added.
        /// </summary>
        private static RoutedEventHandler OnBringToFrontEvent;
        private static RoutedEventHandler OnSendToBackEvent;
        private static RoutedEventHandler OnDeleteEvent;
        private static RoutedEventHandler OnCopyEvent;
        private static RoutedEventHandler OnPasteEvent;
        private static RoutedEventHandler OnDashEvent;
        private static RoutedEventHandler OnSolidEvent;

        /// <summary>
        /// Item controls are per instance; each is created in the constructor.
        /// </summary>
        private Separator m_Seperator;
        private MenuItem m_BringToFront;
        private MenuItem m_SendToBack;
        private Separator m_Seperator2;
        private MenuItem m_Dash;
        private MenuItem m_Solid;
        private Separator m_Seperator3;
        private MenuItem m_Delete;
        private MenuItem m_Copy;
        private MenuItem m_Paste;
        private Boolean m_CanPaste;

        /// <summary>
        /// Lock-free add: read the field, combine in value, and publish with CompareExchange only
        /// if the field still holds what was read; a mismatch means another thread got in first, so
        /// the loop retries from the newer list.
        /// </summary>
        public static event RoutedEventHandler OnBringToFront
        {
            add
            {
                RoutedEventHandler frontEvent = OnBringToFrontEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = frontEvent;
                    // Combine leaves comparand untouched and returns a new list; for example, with
                    // handlers [A] and value B it returns [A, B], and with a null field it returns
                    // B alone.
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Combine(comparand, value);
                    // Returns the field's value before the exchange; equal to comparand means the
                    // write happened.
                    frontEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnBringToFrontEvent, value2, comparand);
                }
                while (frontEvent != comparand);
            }
            // Lock-free remove using the same retry loop as add.
            remove
            {
                RoutedEventHandler frontEvent = OnBringToFrontEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = frontEvent;
                    // Remove drops the last occurrence of value: with [A, B, A] and value A the
                    // result is [A, B]; removing the only handler gives null, and a handler never
                    // added leaves the list as it was.
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Remove(comparand, value);
                    frontEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnBringToFrontEvent, value2, comparand);
                }
                while (frontEvent != comparand);
            }
        }

        /// <summary>
        /// Raised by Send To Back; add and remove use the same compare-and-swap loop as
        /// OnBringToFront.
        /// </summary>
        public static event RoutedEventHandler OnSendToBack
        {
            add
            {
                RoutedEventHandler backEvent = OnSendToBackEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = backEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Combine(comparand, value);
                    backEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnSendToBackEvent, value2, comparand);
                }
                while (backEvent != comparand);
            }
            remove
            {
                RoutedEventHandler backEvent = OnSendToBackEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = backEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Remove(comparand, value);
                    backEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnSendToBackEvent, value2, comparand);
                }
                while (backEvent != comparand);
            }
        }

        /// <summary>
        /// Raised by Delete; subscribing twice adds the handler twice, so one click would call it
        /// twice.
        /// </summary>
        public static event RoutedEventHandler OnDelete
        {
            add
            {
                RoutedEventHandler deleteEvent = OnDeleteEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = deleteEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Combine(comparand, value);
                    deleteEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnDeleteEvent, value2, comparand);
                }
                while (deleteEvent != comparand);
            }
            remove
            {
                RoutedEventHandler deleteEvent = OnDeleteEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = deleteEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Remove(comparand, value);
                    deleteEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnDeleteEvent, value2, comparand);
                }
                while (deleteEvent != comparand);
            }
        }

        /// <summary>
        /// Raised by Copy; the retry loop keeps concurrent subscriptions from overwriting each
        /// other.
        /// </summary>
        public static event RoutedEventHandler OnCopy
        {
            add
            {
                RoutedEventHandler copyEvent = OnCopyEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = copyEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Combine(comparand, value);
                    copyEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnCopyEvent, value2, comparand);
                }
                while (copyEvent != comparand);
            }
            remove
            {
                RoutedEventHandler copyEvent = OnCopyEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = copyEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Remove(comparand, value);
                    copyEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnCopyEvent, value2, comparand);
                }
                while (copyEvent != comparand);
            }
        }
        /// <summary>
        /// Raised by this menu's Paste item; its field is distinct from CanvasContextMenu.OnPaste,
        /// so a handler on one does not hear the other.
        /// </summary>
        public static event RoutedEventHandler OnPaste
        {
            add
            {
                RoutedEventHandler pasteEvent = OnPasteEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = pasteEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Combine(comparand, value);
                    pasteEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnPasteEvent, value2, comparand);
                }
                while (pasteEvent != comparand);
            }
            remove
            {
                RoutedEventHandler pasteEvent = OnPasteEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = pasteEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Remove(comparand, value);
                    pasteEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnPasteEvent, value2, comparand);
                }
                while (pasteEvent != comparand);
            }
        }

        /// <summary>
        /// Raised by Dashed Line; subscription works like the other events in this class.
        /// </summary>
        public static event RoutedEventHandler OnDash
        {
            add
            {
                RoutedEventHandler dashEvent = OnDashEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = dashEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Combine(comparand, value);
                    dashEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnDashEvent, value2, comparand);
                }
                while (dashEvent != comparand);
            }
            remove
            {
                RoutedEventHandler dashEvent = OnDashEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = dashEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Remove(comparand, value);
                    dashEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnDashEvent, value2, comparand);
                }
                while (dashEvent != comparand);
            }
        }

        /// <summary>
        /// Raised by Solid Line; pairs with OnDash, though the menu keeps no record of which style
        /// was picked.
        /// </summary>
        public static event RoutedEventHandler OnSolid
        {
            add
            {
                RoutedEventHandler solidEvent = OnSolidEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = solidEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Combine(comparand, value);
                    solidEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnSolidEvent, value2, comparand);
                }
                while (solidEvent != comparand);
            }
            remove
            {
                RoutedEventHandler solidEvent = OnSolidEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = solidEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Remove(comparand, value);
                    solidEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnSolidEvent, value2, comparand);
                }
                while (solidEvent != comparand);
            }
        }

        /// <summary>
        /// Creates all items first, then sets headers, adds items to Items in display order,
        /// applies the look and attaches click handlers last.
        /// </summary>
        public ShapeContextMenu()
        {
            this.m_Seperator = new System.Windows.Controls.Separator();
            this.m_BringToFront = new System.Windows.Controls.MenuItem();
            this.m_SendToBack = new System.Windows.Controls.MenuItem();
            this.m_Seperator2 = new System.Windows.Controls.Separator();
            this.m_Dash = new System.Windows.Controls.MenuItem();
            this.m_Solid = new System.Windows.Controls.MenuItem();
            this.m_Seperator3 = new System.Windows.Controls.Separator();
            this.m_Delete = new System.Windows.Controls.MenuItem();
            this.m_Copy = new System.Windows.Controls.MenuItem();
            this.m_Paste = new System.Windows.Controls.MenuItem();

            // Hand cursor for the menu; items inherit it unless they set their own.
            this.Cursor = System.Windows.Input.Cursors.Hand;

            // Headers are assigned in a different order from the one the items are added in; only
            // the Items order decides what the user sees.
            this.m_SendToBack.Header = "Send To Back";
            this.m_BringToFront.Header = "Bring To Front";
            this.m_Copy.Header = "Copy";
            this.m_Paste.Header = "Paste";
            this.m_Delete.Header = "Delete";
            this.m_Dash.Header = "Dashed Line";
            this.m_Solid.Header = "Solid Line";

            // Display order: Send To Back, Bring To Front, separator, Dashed Line, Solid Line,
            // separator, Copy, Paste, Delete.
            this.Items.Add(m_SendToBack);
            this.Items.Add(m_BringToFront);
            this.Items.Add(m_Seperator);
            this.Items.Add(m_Dash);
            this.Items.Add(m_Solid);
            this.Items.Add(m_Seperator2);
            this.Items.Add(m_Copy);
            this.Items.Add(m_Paste);
            this.Items.Add(m_Delete);
            // Same padding, colours, border and font size as CanvasContextMenu, so both menus look
            // alike; colours come from ARGB hex strings through ColorConverter.
            this.Padding = new Thickness(0,0,0,0);
            this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF7B7B7B"));
            this.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF000000"));
            this.BorderThickness = new Thickness(1d, 1d, 1d, 1d);
            this.FontSize = 12d;
                        
            // Each Click goes to a private handler that raises the static event of the same
            // command; the handlers are added once, here.
            m_BringToFront.Click += new RoutedEventHandler(onBringToFrontClicked);
            m_SendToBack.Click += new RoutedEventHandler(onSendToBackClicked);
            m_Delete.Click += new RoutedEventHandler(onDeleteClicked);
            m_Copy.Click += new RoutedEventHandler(onCopyClicked);
            m_Paste.Click += new RoutedEventHandler(onPasteClicked);
            m_Dash.Click += new RoutedEventHandler(onDashClicked);
            m_Solid.Click += new RoutedEventHandler(onSolidClicked);
        }

        /// <summary>
        /// Raises OnBringToFront with null as sender and a new RoutedEventArgs, so subscribers
        /// learn nothing about the clicked item or original event from the arguments.
        /// </summary>
        private void onBringToFrontClicked(object sender, RoutedEventArgs e)
        {
            // Reading into a local before the null check means a concurrent remove cannot make the
            // field null between the check and Invoke.
            RoutedEventHandler frontEvent = OnBringToFrontEvent;
            if (frontEvent != null)
            {
                frontEvent.Invoke(null, new System.Windows.RoutedEventArgs());
            }
        }

        /// <summary>
        /// Raises OnSendToBack with a null sender; does nothing if no one is subscribed.
        /// </summary>
        private void onSendToBackClicked(object sender, RoutedEventArgs e)
        {
            RoutedEventHandler backEvent = OnSendToBackEvent;
            if (backEvent != null)
            {
                backEvent.Invoke(null, new System.Windows.RoutedEventArgs());
            }
        }

        /// <summary>
        /// Raises OnDelete with a null sender and fresh arguments.
        /// </summary>
        private void onDeleteClicked(object sender, RoutedEventArgs e)
        {
            RoutedEventHandler deleteEvent = OnDeleteEvent;
            if (deleteEvent != null)
            {
                deleteEvent.Invoke(null, new System.Windows.RoutedEventArgs());
            }
        }
        /// <summary>
        /// Raises OnCopy; like the others it snapshots the field and skips the call when it is
        /// null.
        /// </summary>
        private void onCopyClicked(object sender, RoutedEventArgs e)
        {
            RoutedEventHandler copyEvent = OnCopyEvent;
            if (copyEvent != null)
            {
                copyEvent.Invoke(null, new System.Windows.RoutedEventArgs());
            }
        }
        /// <summary>
        /// Raises this class's OnPaste only, with a null sender.
        /// </summary>
        private void onPasteClicked(object sender, RoutedEventArgs e)
        {
            RoutedEventHandler pasteEvent = OnPasteEvent;
            if (pasteEvent != null)
            {
                pasteEvent.Invoke(null, new System.Windows.RoutedEventArgs());
            }
        }
        /// <summary>
        /// Raises OnDash when Dashed Line is clicked.
        /// </summary>
        private void onDashClicked(object sender, RoutedEventArgs e)
        {
            RoutedEventHandler dashEvent = OnDashEvent;
            if (dashEvent != null)
            {
                dashEvent.Invoke(null, new System.Windows.RoutedEventArgs());
            }
        }
        /// <summary>
        /// Raises OnSolid when Solid Line is clicked, with a null sender.
        /// </summary>
        private void onSolidClicked(object sender, RoutedEventArgs e)
        {
            RoutedEventHandler solidEvent = OnSolidEvent;
            if (solidEvent != null)
            {
                solidEvent.Invoke(null, new System.Windows.RoutedEventArgs());
            }
        }
    }
}
