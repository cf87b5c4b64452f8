using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using QuaveVik.Zalvero.Mail.MailBLClient;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using Xunit;

// 059's login, as its Program runs it when the user is not yet known: the Login form asks 021's security
// business, which reaches 117's security service and the mail database.
[Collection("MailHost")]
public class SecureMailTests
{
    static Form NewLogin(ISecurityBusiness security)
    {
        Type login = Type.GetType("QuaveVik.Zalvero.Mail.UI.Login, QuaveVik.Zalvero.Mail.UI", true);
        return (Form)Activator.CreateInstance(login, security, "RMS", "", "AG1");
    }

    static void Submit(Form login, string user, string password)
    {
        login.Controls.Find("txtUserName", false)[0].Text = user;
        login.Controls.Find("txtPassword", false)[0].Text = password;
        ((Button)login.Controls.Find("btnOK", false)[0]).PerformClick();
        Application.DoEvents();
    }

    [Fact]
    public void LoginAcceptsTheMailPasswordAndRefusesAWrongOne()
    {
        using (MailServer server = new MailServer())
        {
            Guid user = Guid.NewGuid(), org = Guid.NewGuid();
            server.Sql("-c \"INSERT INTO Logon (LogonID, UserPassword) VALUES ('JDOE', 'Secret1');" +
                " INSERT INTO FFCodes VALUES ('J100', 'JDOE', 'A', 'John', 'Doe');" +
                " INSERT INTO MailSecurity VALUES ('J100', 'Y', 'Y', 'N', 'Y', 'Y', 'Y', 'N', 'AG1');" +
                " INSERT INTO Organization VALUES ('" + org + "', 'law', 'Sample Agency');" +
                " INSERT INTO Users VALUES ('" + user + "', 'John Doe', 1);" +
                " INSERT INTO UserOrganization VALUES ('" + user + "', '" + org + "');" +
                " INSERT INTO MailUserMap VALUES ('" + user + "', 'JDOE', 'J100', 'RMS', '" + org + "', 'AG1');\"");
            MailBLClientFactory clientFactory = new MailBLClientFactory() { CmnDataPath = server.CmnData };
            ISecurityBusiness security = clientFactory.NewSecurityBusiness();

            UiThread.Run(() =>
            {
                Form good = NewLogin(security);
                good.Show();
                Submit(good, "JDOE", "Secret1");
                CredentialUIModel credential = (CredentialUIModel)good.GetType().GetProperty("Credential").GetValue(good);
                Assert.Equal(user, credential.User.Id);
                Assert.True(clientFactory.NewUserPermissions(credential.Permissions).UseMail);

                Form bad = NewLogin(security);
                bad.Show();
                Submit(bad, "JDOE", "wrong");
                Assert.Null(bad.GetType().GetProperty("Credential").GetValue(bad));
                Assert.Equal("Invalid user name or password.", bad.Controls.Find("lblMessage", false)[0].Text);
                Assert.Contains("1", server.Sql("-t -c \"SELECT LogonFailures FROM Logon\""));
                bad.Close();
            });

            // the officer's mail rights decide: without the right to use mail the program opens no window
            server.Sql("-c \"UPDATE MailSecurity SET UtilizeEmailYN = 'N'\"");
            Assert.False(clientFactory.NewUserPermissions(security.GetUserCredential("JDOE", "Secret1", "RMS", "", "AG1").Permissions).UseMail);
        }
    }
}
