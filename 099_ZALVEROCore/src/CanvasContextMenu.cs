/*
 * Builds a right-click menu of zoom, selection and paste commands and turns each item's click into
 * a static event. The constructor creates the items, groups them with separators, styles the menu
 * and hooks each item's Click to a private handler. Each handler reads the matching static
 * delegate field and invokes it when anything is subscribed. Because the events and their fields
 * are static, one subscription hears clicks from every instance of this menu, and stays attached
 * until it is removed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZALVERO.Core
{
	public class CanvasContextMenu : ContextMenu
	{
		/// <summary>
		/// Backing delegates for the static events below; being static, each holds one invocation
		/// list shared by every CanvasContextMenu, and is null while nothing is subscribed.
		/// </summary>
		private static RoutedEventHandler OnZoomInEvent;
		private static RoutedEventHandler OnZoomOutEvent;
        private static RoutedEventHandler OnSelectAllEvent;
        private static RoutedEventHandler OnSelectNoneEvent;
        private static RoutedEventHandler OnPasteEvent;

		/// <summary>
		/// Separators split the items into zoom, selection and paste groups.
		/// </summary>
		private Separator m_Seperator;
        private Separator m_Seperator2;
		private MenuItem m_ZoomIn;
		private MenuItem m_ZoomOut;
        private MenuItem m_SelectAll;
        private MenuItem m_SelectNone;
        private MenuItem m_Paste;

		/// <summary>
		/// Adds a handler without a lock: the loop builds a combined list from the value it read
		/// and publishes it with CompareExchange only if the field still holds that value, retrying
		/// otherwise.
		/// </summary>
		public static event RoutedEventHandler OnZoomIn
		{
			add
			{
				RoutedEventHandler inEvent = OnZoomInEvent;
				RoutedEventHandler comparand;
				do
				{
					comparand = inEvent;
					// Combine returns a new delegate rather than changing the old one; with a null
					// comparand it returns value itself, so the first subscriber becomes the whole
					// list.
					RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Combine(comparand, value);
					// CompareExchange returns what the field held; if another thread changed it
					// after the read, that newer value differs from comparand and the loop
					// recombines against it, so neither thread's handler is lost.
					inEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnZoomInEvent, value2, comparand);
				}
				while (inEvent != comparand);
			}
			remove
			{
				RoutedEventHandler inEvent = OnZoomInEvent;
				RoutedEventHandler comparand;
				do
				{
					comparand = inEvent;
					// Remove takes out the last occurrence of value; if value is not subscribed
					// the list comes back unchanged, and removing the only handler yields null.
					RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Remove(comparand, value);
					inEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnZoomInEvent, value2, comparand);
				}
				while (inEvent != comparand);
			}
		}

		/// <summary>
		/// Same lock-free add and remove as OnZoomIn, working on the zoom-out field.
		/// </summary>
		public static event RoutedEventHandler OnZoomOut
		{
			add
			{
				RoutedEventHandler outEvent = OnZoomOutEvent;
				RoutedEventHandler comparand;
				do
				{
					comparand = outEvent;
					RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Combine(comparand, value);
					outEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnZoomOutEvent, value2, comparand);
				}
				while (outEvent != comparand);
			}
			remove
			{
				RoutedEventHandler outEvent = OnZoomOutEvent;
				RoutedEventHandler comparand;
				do
				{
					comparand = outEvent;
					RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Remove(comparand, value);
					outEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnZoomOutEvent, value2, comparand);
				}
				while (outEvent != comparand);
			}
        }

        /// <summary>
        /// Raised when Select All is clicked; subscription follows the OnZoomIn pattern.
        /// </summary>
        public static event RoutedEventHandler OnSelectAll
        {
            add
            {
                RoutedEventHandler allEvent = OnSelectAllEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = allEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Combine(comparand, value);
                    allEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnSelectAllEvent, value2, comparand);
                }
                while (allEvent != comparand);
            }
            remove
            {
                RoutedEventHandler allEvent = OnSelectAllEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = allEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Remove(comparand, value);
                    allEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnSelectAllEvent, value2, comparand);
                }
                while (allEvent != comparand);
            }
        }
        /// <summary>
        /// Raised when Select None is clicked; same retry loop as the other events.
        /// </summary>
        public static event RoutedEventHandler OnSelectNone
        {
            add
            {
                RoutedEventHandler noneEvent = OnSelectNoneEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = noneEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Combine(comparand, value);
                    noneEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnSelectNoneEvent, value2, comparand);
                }
                while (noneEvent != comparand);
            }
            remove
            {
                RoutedEventHandler noneEvent = OnSelectNoneEvent;
                RoutedEventHandler comparand;
                do
                {
                    comparand = noneEvent;
                    RoutedEventHandler value2 = (RoutedEventHandler)System.Delegate.Remove(comparand, value);
                    noneEvent = System.Threading.Interlocked.CompareExchange<RoutedEventHandler>(ref OnSelectNoneEvent, value2, comparand);
                }
                while (noneEvent != comparand);
            }
        }

        /// <summary>
        /// Raised by the Paste item; its field is separate from ShapeContextMenu.OnPaste, so a
        /// subscriber needs both to hear paste from either menu.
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
		/// Creates every item before touching them, sets headers, adds them to Items in display
		/// order, applies the look and attaches the click handlers last.
		/// </summary>
		public CanvasContextMenu()
		{
            this.m_Seperator = new System.Windows.Controls.Separator();
            this.m_Seperator2 = new System.Windows.Controls.Separator();
            this.m_ZoomIn = new System.Windows.Controls.MenuItem();
            this.m_ZoomOut = new System.Windows.Controls.MenuItem();
            this.m_SelectAll = new System.Windows.Controls.MenuItem();
            this.m_SelectNone = new System.Windows.Controls.MenuItem();
            this.m_Paste = new System.Windows.Controls.MenuItem();
            

            // A cursor set on the menu applies to its items too unless an item sets its own.
            this.Cursor = System.Windows.Input.Cursors.Hand;
            

            this.m_ZoomIn.Header = "Zoom In";
            this.m_ZoomOut.Header = "Zoom Out";
            this.m_SelectAll.Header = "Select All";
            this.m_SelectNone.Header = "Select None";
            this.m_Paste.Header = "Paste";

            this.Items.Add(m_ZoomIn);
            this.Items.Add(m_ZoomOut);
            this.Items.Add(m_Seperator);
            this.Items.Add(m_SelectAll);
            this.Items.Add(m_SelectNone);
            this.Items.Add(m_Seperator2);
            this.Items.Add(m_Paste);
            this.Padding = new Thickness(0,0,0,0);
            // Colours are parsed from ARGB hex strings; the cast to Color is needed because
            // ConvertFromString returns object.
            this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF7B7B7B"));
            this.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF000000"));
			this.BorderThickness = new Thickness(1d,1d,1d,1d);
			this.FontSize = 12d;
			// Each item's Click forwards to the private handler that raises the matching static
			// event.
			m_ZoomIn.Click += new RoutedEventHandler(onZoomInClicked);
            m_ZoomOut.Click += new RoutedEventHandler(onZoomOutClicked);
            m_SelectAll.Click += new RoutedEventHandler(onSelectAllClicked);
            m_SelectNone.Click += new RoutedEventHandler(onSelectNoneClicked);
            m_Paste.Click += new RoutedEventHandler(onPasteClicked);
		}

		/// <summary>
		/// Exposes the zoom-in item; the setter only replaces this field, leaving the item already
		/// in Items and its Click wiring from the constructor in place.
		/// </summary>
		public MenuItem ZoomIn
		{
			get
			{
				return m_ZoomIn;
			}
			set
			{
				m_ZoomIn = value;
			}
		}

		private void onZoomInClicked(object sender, RoutedEventArgs e)
		{
			// Copying the field to a local first means a handler removed on another thread between
			// the null check and Invoke cannot leave a null to call.
			RoutedEventHandler inEvent = OnZoomInEvent;
			if (inEvent != null)
			{
				// Subscribers get the clicked MenuItem as sender but a fresh RoutedEventArgs, not
				// e, so routing data from the original click does not reach them.
				inEvent.Invoke(sender, new System.Windows.RoutedEventArgs());
			}
		}

        /// <summary>
        /// Same forwarding as onZoomInClicked, for OnZoomOut; nothing is raised when no handler is
        /// subscribed.
        /// </summary>
        private void onZoomOutClicked(object sender, RoutedEventArgs e)
		{
			RoutedEventHandler outEvent = OnZoomOutEvent;
			if (outEvent != null)
			{
				outEvent.Invoke(sender, new System.Windows.RoutedEventArgs());
			}
        }

        /// <summary>
        /// Forwards Select All clicks, passing the MenuItem as sender.
        /// </summary>
        private void onSelectAllClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            RoutedEventHandler allEvent = OnSelectAllEvent;
            if (allEvent != null)
            {
                allEvent.Invoke(sender, new System.Windows.RoutedEventArgs());
            }
        }
        /// <summary>
        /// Forwards Select None clicks to OnSelectNone subscribers, if any.
        /// </summary>
        private void onSelectNoneClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            RoutedEventHandler noneEvent = OnSelectNoneEvent;
            if (noneEvent != null)
            {
                noneEvent.Invoke(sender, new System.Windows.RoutedEventArgs());
            }
        }
        /// <summary>
        /// Forwards Paste clicks, raising only this class's OnPaste.
        /// </summary>
        private void onPasteClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            RoutedEventHandler pasteEvent = OnPasteEvent;
            if (pasteEvent != null)
            {
                pasteEvent.Invoke(sender, new System.Windows.RoutedEventArgs());
            }
        }  
	}
}
