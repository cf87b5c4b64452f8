/*
 * Builds a styled right-click menu with Edit Text, Send To Back, Bring To Front and Delete
 * entries, split by two separators. Each entry's click is turned into a static event. Because the
 * events are static, one subscription receives clicks from every instance of the menu. The raised
 * event carries no sender, so subscribers must already know which element the menu was opened for.
 * The menu itself only raises events and changes no element.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZALVERO.Core
{
    public class TextBoxContextMenu: ContextMenu
    {
        /// <summary>
        /// Subscribers attach to the class, not to an instance, and stay attached across every menu
        /// built.
        /// </summary>
        public static event RoutedEventHandler OnEditText;
        public static event RoutedEventHandler OnBringToFront;
        public static event RoutedEventHandler OnSendToBack;
        public static event RoutedEventHandler OnDelete;
        private MenuItem m_EditText;
        private Separator m_Seperator1;
        private MenuItem m_BringToFront;
        private MenuItem m_SendToBack;
        private Separator m_Seperator2;
        private MenuItem m_Delete;

        public TextBoxContextMenu()
            : base()
        {

            this.Cursor = Cursors.Hand;

            this.m_EditText = new MenuItem();
            this.m_Seperator1 = new Separator();
            this.m_BringToFront = new MenuItem();
            this.m_SendToBack = new MenuItem();
            this.m_Seperator2 = new Separator();
            this.m_Delete = new MenuItem();
            this.m_EditText.Header = "Edit Text";
            this.m_SendToBack.Header = "Send To Back";
            this.m_BringToFront.Header = "Bring To Front";
            this.m_Delete.Header = "Delete";
            // Items appear in the order added, so Send To Back is listed above Bring To Front even
            // though its field is declared after it.
            this.Items.Add(this.m_EditText);
            this.Items.Add(this.m_Seperator1);
            this.Items.Add(this.m_SendToBack);
            this.Items.Add(this.m_BringToFront);
            this.Items.Add(this.m_Seperator2);
            this.Items.Add(this.m_Delete);
            this.Padding = new Thickness(0, 0, 0, 0);
            this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF7B7B7B"));
            this.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF000000"));
            this.BorderThickness = new Thickness(1, 1, 1, 1);
            this.FontSize = 12.0;


            // Only the four menu items get click handlers; the separators have none.
            this.m_EditText.Click += new RoutedEventHandler(this.onEditTextClicked);
            this.m_BringToFront.Click += new RoutedEventHandler(this.onBringToFrontClicked);
            this.m_SendToBack.Click += new RoutedEventHandler(this.onSendToBackClicked);
            this.m_Delete.Click += new RoutedEventHandler(this.onDeleteClicked);
        }
        //---------------------------------------------------------------------------
        private void onEditTextClicked(object sender, RoutedEventArgs e)
        {
            // The delegate is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            RoutedEventHandler eventHandler = TextBoxContextMenu.OnEditText;

            if (eventHandler != null)
            {
                // The sender is null and the arguments name no routed event, so handlers learn
                // only which kind of click happened.
                eventHandler(null, new RoutedEventArgs());
            }
        }
        //---------------------------------------------------------------------------
        private void onBringToFrontClicked(object sender, RoutedEventArgs e)
        {
            // Same pattern as Edit Text: local copy, null check, null sender.
            RoutedEventHandler eventHandler = TextBoxContextMenu.OnBringToFront;

            if (eventHandler != null)
            {
                eventHandler(null, new RoutedEventArgs());
            }
        }
        //---------------------------------------------------------------------------
        private void onSendToBackClicked(object sender, RoutedEventArgs e)
        {
            RoutedEventHandler eventHandler = TextBoxContextMenu.OnSendToBack;

            if (eventHandler != null)
            {
                eventHandler(null, new RoutedEventArgs());
            }
        }
        //---------------------------------------------------------------------------
        private void onDeleteClicked(object sender, RoutedEventArgs e)
        {
            RoutedEventHandler eventHandler = TextBoxContextMenu.OnDelete;

            if (eventHandler != null)
            {
                eventHandler(null, new RoutedEventArgs());
            }
        }
    }
  
}
