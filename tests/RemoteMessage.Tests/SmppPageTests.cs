using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Zalvero.RemoteMessage.Client.Service;
using Xunit;

// 132's SMPP sending: a gateway that refuses the bind gets every recipient reported with the gateway's status.
public class SmppPageTests
{
    [Fact]
    public void RefusedBindIsReportedForEachRecipient()
    {
        string kept = Path.GetTempFileName();
        Process smpp = PagingTests.StartSmpp(kept);
        try
        {
            ServiceMessage page = SmtpPageTests.Page(int.Parse(smpp.StandardOutput.ReadLine().Split(':').Last()));
            page.AccountName = "zalvero";
            page.AccountPassword = "wrong";
            page.Recipient.Add(new ServiceMessageRecipient { ContactID = "C2", UserID = "5559876" });
            List<SmppMessageStatus> result = new RemoteMessageTunnelService().SendMessagePageSMPP(page);
            Assert.Equal(new[] { "C1", "C2" }, result.Select(r => r.ContactID));
            Assert.All(result, r => Assert.Equal(SmppMessageStatusType.ProtocolError, r.SmppMessageStatusCode));
            Assert.All(result, r => Assert.Equal((int)CommandStatus.InvalidPassword, r.CommandStatusCode));
            Assert.Empty(File.ReadAllLines(kept));
        }
        finally
        {
            smpp.Kill();
            File.Delete(kept);
        }
    }
}
