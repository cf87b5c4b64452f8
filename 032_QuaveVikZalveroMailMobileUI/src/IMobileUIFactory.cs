/*
 * Creates the application's top-level forms; MainWindow uses it to open a floating editor for a
 * new message.
 */
using System.Windows.Forms;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MobileUI {
    internal interface IMobileUIFactory {
        Form NewMainWindow();
        Form NewFloatingMessageEditor(MailMessageUIModel message);
    }
}
