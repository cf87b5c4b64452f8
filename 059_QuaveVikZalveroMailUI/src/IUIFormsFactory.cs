/*
 * Internal factory contract whose members each return a Windows Forms Form, for a message editor,
 * the main window or the address book.
 */
using System.Windows.Forms;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.UI
{
    internal interface IUIFormsFactory
    {
        Form NewFloatingMessageEditor(MailMessageUIModel message);
        Form NewMainWindow();
        Form NewMainWindow(QuaveVik.Zalvero.WinF.SplashScreen splashScreen);
        Form NewFloatingAddressBook();
    }
}
