using System;
using System.Threading;
using System.Windows.Forms;
using QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness;
using Xunit;

// 021's COM-visible LegacyMailBusiness as a VB6 program drives it: proxies from the MAIL WCF client file, then
// an asynchronous credential check that completes with its event.
[Collection("MailHost")]
public class LegacyMailBusinessTests
{
    [Fact]
    public void GetCredentialAsyncCompletesWithItsEvent()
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
            LegacyMailBusiness legacy = new LegacyMailBusiness();
            Assert.True(legacy.CreateProxiesFromCustomConfig(server.CmnData + "MailWcfClient.config", 20000));

            GetCredentialCompleteEventArgs completed = null;
            legacy.GetCredentialComplete += (sender, e) => completed = e;
            legacy.GetCredentialAsync("JDOE", "Secret1", "RMS", "", "AG1");
            for (int i = 0; i < 200 && completed == null; i++) { Application.DoEvents(); Thread.Sleep(50); }
            Assert.True(completed != null && completed.Succeeded);

            completed = null;
            legacy.GetCredentialAsync("JDOE", "wrong", "RMS", "", "AG1");
            for (int i = 0; i < 200 && completed == null; i++) { Application.DoEvents(); Thread.Sleep(50); }
            Assert.False(completed == null || completed.Succeeded);
        }
    }

    // A second create from a config file that does not load reports failure, not the first file's proxies.
    [Fact]
    public void CreateProxiesFromAConfigThatDoesNotLoadFailsAfterOneThatDid()
    {
        LegacyMailBusiness legacy = new LegacyMailBusiness();
        Assert.True(legacy.CreateProxiesFromCustomConfig(System.IO.Path.Combine(MailServer.Root, "021_QuaveVikZalveroMailMailBLClient", "MailWcfClient.config"), 20000));
        Assert.False(legacy.CreateProxiesFromCustomConfig(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".config"), 20000));
    }

    // A VB6 program sends to an officer by his legacy id; the recipient's program then finds new mail.
    [Fact]
    public void SendMailMessageReachesTheOfficerWhoseNewMailCheckFindsIt()
    {
        using (MailServer server = new MailServer())
        {
            Guid org = Guid.NewGuid();
            server.AddMailUser("JDOE", "J100", "John Doe", "Secret1", org);
            server.AddMailUser("MSMITH", "M200", "Mary Smith", "Secret2", org);
            LegacyMailBusiness john = new LegacyMailBusiness(), mary = new LegacyMailBusiness();
            Assert.True(john.CreateProxiesFromCustomConfig(server.CmnData + "MailWcfClient.config", 20000));
            Assert.True(mary.CreateProxiesFromCustomConfig(server.CmnData + "MailWcfClient.config", 20000));
            Assert.True(john.GetCredential("JDOE", "Secret1", "RMS", "", "AG1", 20000));
            Assert.True(mary.GetCredential("MSMITH", "Secret2", "RMS", "", "AG1", 20000));

            NewMailExistsCompleteEventArgs checkedMail = null;
            mary.NewMailExistsComplete += (sender, e) => checkedMail = e;
            mary.NewMailExistsAsync();
            for (int i = 0; i < 200 && checkedMail == null; i++) { Application.DoEvents(); Thread.Sleep(50); }
            Assert.False(checkedMail.NewMailExists);

            Assert.True(john.SendMailMessage("M200", "Court date", "Tuesday 0900, room 4.", "RMS", "AG1"));
            checkedMail = null;
            mary.NewMailExistsAsync();
            for (int i = 0; i < 200 && checkedMail == null; i++) { Application.DoEvents(); Thread.Sleep(50); }
            Assert.True(checkedMail.NewMailExists);
        }
    }
}
