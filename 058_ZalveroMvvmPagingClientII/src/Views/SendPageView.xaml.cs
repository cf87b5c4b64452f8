/*
 * Code-behind for the send-page view. After the XAML content is built, it caps the message text
 * box at the configured maximum message length.
 */
#region

using Zalvero.Mvvm.Paging.ClientII.Properties;

#endregion

namespace Zalvero.Mvvm.Paging.ClientII.Views
{
    /// <summary>
    /// Interaction logic for SendPageView.xaml
    /// </summary>
    public partial class SendPageView
    {
        #region Construction

        public SendPageView()
        {
            InitializeComponent();
            textMessage.MaxLength = Settings.Default.MaximumMessageLength;
        }

        #endregion
    }
}
