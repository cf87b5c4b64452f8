using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Rms.Crash.Export.Vt;
using QuaveVik.Zalvero.Rms.Crash.Objects;
using Xunit;

namespace CrashExport.Tests
{
    public class VermontExportTests
    {
        [Fact]
        public void PendingAccidentIsExportedAsGarnonorXmlAndDeliveredToTheFolder()
        {
            using (var sample = new CrashServiceSample("VT"))
            {
                string outbox = Path.Combine(sample.Folder, "outbox");
                sample.AddVtAccident("24A1-00000061-AC", "20240502");
                string id = sample.Submit("24A1-00000061-AC");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Vt.dll", "VTCRSHEXPT", CrashServiceSample.FileDelivery(outbox), id);

                Assert.Empty(sample.Errors(id).ConvertAll(e => e.VarPortion));
                Assert.Equal(((int)SubmissionStatus.Success).ToString(), sample.Submission(id).TransactionStatus.Trim());
                string xml = File.ReadAllText(Path.Combine(outbox, "24A1-00000061-AC.xml"));
                Assert.Contains("<ReportNumber>24A1-00000061-AC</ReportNumber>", xml);
                Assert.Contains("<CrashDate>2024-05-02</CrashDate>", xml);
                Assert.Contains("<Units><UnitId>1</UnitId><Persons><LastName>DRIVER</LastName>", xml);
                Assert.Contains("<LastName>WALKER</LastName>", xml);
            }
        }

        [Fact]
        public void AccidentWithoutItsDateFailsWithTheGarnonorErrorList()
        {
            using (var sample = new CrashServiceSample("VT"))
            {
                string outbox = Path.Combine(sample.Folder, "outbox");
                sample.AddVtAccident("24A1-00000062-AC", "");
                string id = sample.Submit("24A1-00000062-AC");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Vt.dll", "VTCRSHEXPT", CrashServiceSample.FileDelivery(outbox), id);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), sample.Submission(id).TransactionStatus.Trim());
                var error = Assert.Single(sample.Errors(id));
                Assert.Equal(((int)SubmissionError.ExportPluginError).ToString(), error.ErrorType.Trim());
                Assert.Contains("Crash date is required.", error.VarPortion);
                Assert.False(Directory.Exists(outbox));
            }
        }

        [Fact]
        public void OfficersAreStoredUnderTheCaseTypeOfTheCrashSceneLinks()
        {
            using (var sample = new CrashServiceSample("VT"))
            {
                sample.AddVtAccident("24A1-00000064-AC", "20240502");
                // As the extractor does before each conversion: the VT field definitions of form version "".
                VTAccidentCaseExtentionMethods._stateFieldDefs = new CrashStateFields("CrashStateFields.xml", "VT").StateFields.Find(f => f.StateVersionID == "").StateFields;

                var crashCase = new VtAccidentCase("24A1-00000064-AC", sample.Environment).ToCrashCase();

                string sceneCaseType = crashCase.RmsLinkList.Find(l => l.CaseNum.Trim() == "24A1-00000064-AC").CaseType.Trim();
                Assert.Equal(3, crashCase.OfficerList.Count);
                Assert.All(crashCase.OfficerList, o => Assert.Equal(sceneCaseType, o.CaseType.Trim()));
            }
        }

        [Fact]
        public void EmailedReportIsAttachedAsXml()
        {
            using (var sample = new CrashServiceSample("VT"))
            {
                // An SMTP server on 127.0.0.1 that takes one message and keeps what the service sent.
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                StringBuilder mail = new StringBuilder();
                Thread server = new Thread(() =>
                {
                    try
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        using (StreamReader r = new StreamReader(client.GetStream()))
                        using (StreamWriter w = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                        {
                            w.WriteLine("220 ready");
                            for (string line = r.ReadLine(); line != null && !line.StartsWith("QUIT"); line = r.ReadLine())
                            {
                                if (line == "DATA")
                                {
                                    w.WriteLine("354 go on");
                                    for (line = r.ReadLine(); line != null && line != "."; line = r.ReadLine())
                                    {
                                        mail.AppendLine(line);
                                    }
                                }
                                w.WriteLine("250 ok");
                            }
                            w.WriteLine("221 bye");
                        }
                    }
                    catch (SocketException)
                    {
                        // The listener was stopped before the service connected.
                    }
                }) { IsBackground = true };
                server.Start();
                sample.AddVtAccident("24A1-00000063-AC", "20240502");
                string id = sample.Submit("24A1-00000063-AC");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Vt.dll", "VTCRSHEXPT", "<ExportDelivery Type=\"Email\"><EmailDefaults><From>rms@sample.test</From><To>state@sample.test</To>" +
                    "<Server>127.0.0.1</Server><User>rms</User><Password>rms</Password><TimeOut>30</TimeOut><OutlookDisplay /><OutlookRecipient /><OutlookUser /><OutlookPass /><Port>" +
                    ((IPEndPoint)listener.LocalEndpoint).Port + "</Port><DeliverMethod>0</DeliverMethod><Authenticate>0</Authenticate><SelectSMTP>True</SelectSMTP>" +
                    "<UseOutlook>False</UseOutlook><UseSSL>False</UseSSL></EmailDefaults></ExportDelivery>", id);
                server.Join(10000);
                listener.Stop();

                Assert.Equal(((int)SubmissionStatus.Success).ToString(), sample.Submission(id).TransactionStatus.Trim());
                Assert.Contains("Content-Type: text/xml", mail.ToString(), System.StringComparison.OrdinalIgnoreCase);
                Assert.Contains("filename=24A1-00000063-AC.xml", mail.ToString());
            }
        }
    }
}
