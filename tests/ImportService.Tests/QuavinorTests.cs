using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using Quavinor;
using Xunit;

namespace ImportService.Tests
{
    /// <summary>
    /// 097 Quavinor, run by the service with its web service settings stored for the agency. Arrest report files lying
    /// in the import folder at start are imported before the web service is polled (nothing listens at the address here).
    /// </summary>
    public class QuavinorTests
    {
        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ArrestReportOfTheServiceIsImportedIntoTheArrest()
        {
            using (var sample = new Sample())
            {
                using (var service = new QuavinorService(FreePort(), Path.Combine(sample.Folder, "reports"), "PA0000000", "secret"))
                {
                    using (SettingsManager settings = new SettingsManager(sample.Environment))
                    {
                        settings.SaveSetting("THNKSTRM", "<ImportWebServiceSettings><WebServiceUrl Type=\"System.String\">" + service.Url + "</WebServiceUrl>"
                            + "<PollingInterval Type=\"System.Int16\">60</PollingInterval><AgencyId Type=\"System.String\">PA0000000</AgencyId>"
                            + "<Password Type=\"System.String\">secret</Password><LastPollDateTime Type=\"System.DateTime\">" + DateTime.Now.AddDays(-1) + "</LastPollDateTime>"
                            + "</ImportWebServiceSettings>", "RMS", "#AGENCY", "#CURRENT AGENCY#", true);
                    }
                    sample.AddFile<Incident, IncidentDALC>("INCIDENT", "IncidentNum");
                    sample.AddFile<Suspect1, Suspect1DALC>("SUSPECT1", "IncidentNum+Seq", "LastName*", "SSN*");
                    sample.AddFile<Offense, OffenseDALC>("OFFENSE", "Casenum+Seq", "CitationRefNum*", "OffenseOccurDate+OffenseOccurTime*", "ReferToCase+ReferToSeq*", "ExpungedDate+ExpungedYN*");
                    using (var dalc = new ArrestDALC(sample.Environment.DataFilePath("ARREST")))
                    {
                        var arrest = new Arrest { ArrestNum = "24-00000031-AR" };
                        Assert.Equal(BtrStatus.Ok, dalc.Insert(ref arrest));
                    }
                    File.WriteAllText(Path.Combine(sample.Folder, "reports", "R1001.xml"), "<ArrestReport><ARR_DATE_START>20240502141500</ARR_DATE_START>"
                        + "<ARR_TIME_START>1415</ARR_TIME_START><ARR_CASE_NUM>24-00000031-AR</ARR_CASE_NUM><Charge><ROLE_TYPE>OFFENSE</ROLE_TYPE><OFF_SEQ_NUM>1</OFF_SEQ_NUM>"
                        + "<Statute><STATUTE>812.014</STATUTE><SUB_SECTION>2c</SUB_SECTION><TYPE>M</TYPE><DESCRIPTION>PETIT THEFT</DESCRIPTION><UCRCode><UCR_CODE>23H</UCR_CODE></UCRCode></Statute>"
                        + "</Charge><Officer><OFFR_BADGE_ID>1234</OFFR_BADGE_ID><OFFR_ROLE>ARRESTING</OFFR_ROLE></Officer></ArrestReport>");
                    string importFolder;
                    Service.Start(sample, "THNKSTRM", "QuaveVik.Zalvero.Import.Quavinor.Plugin.dll", out importFolder);

                    string completed = Path.Combine(importFolder, "Completed");
                    for (int i = 0; i < 240 && Directory.GetFiles(completed).Length == 0; i++)
                    {
                        System.Threading.Thread.Sleep(250);
                    }
                    Assert.Single(Directory.GetFiles(completed, "*.xml"));
                    using (var dalc = new OffenseDALC(sample.Environment.DataFilePath("OFFENSE")))
                    {
                        Offense offense = dalc.GetList(new Offense { Casenum = "24-00000031-AR" }, 0).Single();
                        Assert.Equal("23H" + "812.014" + "PETIT THEFT", offense.IBRcode.Trim() + offense.Chapter.Trim() + offense.Desc.Trim());
                    }
                    using (var dalc = new SubmitDALC(sample.Environment.DataFilePath("SUBMIT")))
                    {
                        Submit submit = dalc.GetList(new Submit { Casenumber = "24-00000031-AR" }, 4).Single();
                        Assert.Equal(((int)SubmissionStatus.Success).ToString(), submit.TransactionStatus.Trim());
                    }
                }
            }
        }

        /// <summary>The first poll, with no LastPollDateTime stored yet, calls the service and stores the poll time.</summary>
        [Fact]
        public void FirstPollWithNoLastPollDateTimePollsTheService()
        {
            using (var sample = new Sample())
            {
                using (var service = new QuavinorService(FreePort(), Path.Combine(sample.Folder, "reports"), "PA0000000", "secret"))
                using (SettingsManager settings = new SettingsManager(sample.Environment))
                {
                    settings.SaveSetting("THNKSTRM", "<ImportWebServiceSettings><WebServiceUrl Type=\"System.String\">" + service.Url + "</WebServiceUrl>"
                        + "<PollingInterval Type=\"System.Int16\">60</PollingInterval><AgencyId Type=\"System.String\">PA0000000</AgencyId>"
                        + "<Password Type=\"System.String\">secret</Password></ImportWebServiceSettings>", "RMS", "#AGENCY", "#CURRENT AGENCY#", true);
                    string importFolder;
                    Service.Start(sample, "THNKSTRM", "QuaveVik.Zalvero.Import.Quavinor.Plugin.dll", out importFolder);

                    for (int i = 0; i < 240 && !settings.GetSetting("THNKSTRM", "RMS", "#AGENCY", "#CURRENT AGENCY#").Contains("<LastPollDateTime"); i++)
                    {
                        System.Threading.Thread.Sleep(250);
                    }
                    Assert.Contains("<LastPollDateTime", settings.GetSetting("THNKSTRM", "RMS", "#AGENCY", "#CURRENT AGENCY#"));
                }
            }
        }

        /// <summary>A direction word after the street suffix of the arrest address is the offense's post-direction.</summary>
        [Fact]
        public void ArrestAddressWithADirectionAfterTheSuffixKeepsItAsPostDirection()
        {
            using (var sample = new Sample())
            {
                using (SettingsManager settings = new SettingsManager(sample.Environment))
                {
                    settings.SaveSetting("THNKSTRM", "<ImportWebServiceSettings><WebServiceUrl Type=\"System.String\">http://127.0.0.1:9/</WebServiceUrl>"
                        + "<PollingInterval Type=\"System.Int16\">60</PollingInterval><AgencyId Type=\"System.String\">PA0000000</AgencyId>"
                        + "<Password Type=\"System.String\">secret</Password></ImportWebServiceSettings>", "RMS", "#AGENCY", "#CURRENT AGENCY#", true);
                }
                sample.AddFile<Incident, IncidentDALC>("INCIDENT", "IncidentNum");
                sample.AddFile<Suspect1, Suspect1DALC>("SUSPECT1", "IncidentNum+Seq", "LastName*", "SSN*");
                sample.AddFile<Offense, OffenseDALC>("OFFENSE", "Casenum+Seq", "CitationRefNum*", "OffenseOccurDate+OffenseOccurTime*", "ReferToCase+ReferToSeq*", "ExpungedDate+ExpungedYN*");
                using (var dalc = new ArrestDALC(sample.Environment.DataFilePath("ARREST")))
                {
                    var arrest = new Arrest { ArrestNum = "24-00000032-AR" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref arrest));
                }
                string importFolder = Directory.CreateDirectory(Path.Combine(sample.Folder, "Import", "THNKSTRM")).FullName;
                Service.Drop(importFolder, "R1002.xml", "<ArrestReport><ARR_DATE_START>20240502141500</ARR_DATE_START><ARR_TIME_START>1415</ARR_TIME_START>"
                    + "<ARR_CASE_NUM>24-00000032-AR</ARR_CASE_NUM><Charge><ROLE_TYPE>OFFENSE</ROLE_TYPE><OFF_SEQ_NUM>1</OFF_SEQ_NUM><Statute><STATUTE>812.014</STATUTE>"
                    + "<UCRCode><UCR_CODE>23H</UCR_CODE></UCRCode></Statute></Charge><Officer><OFFR_BADGE_ID>1234</OFFR_BADGE_ID><OFFR_ROLE>ARRESTING</OFFR_ROLE></Officer><Address><ROLE_TYPE>ARREST_REPORT</ROLE_TYPE><ADDR_SINGLE_LINE>123 Main St North</ADDR_SINGLE_LINE></Address></ArrestReport>");
                Service.Start(sample, "THNKSTRM", "QuaveVik.Zalvero.Import.Quavinor.Plugin.dll", out importFolder);

                Assert.True(Service.Arrives(Path.Combine(importFolder, "Completed", "R1002.xml")));
                using (var dalc = new OffenseDALC(sample.Environment.DataFilePath("OFFENSE")))
                {
                    Offense offense = dalc.GetList(new Offense { Casenum = "24-00000032-AR" }, 0).Single();
                    Assert.Equal(new[] { "123", "MAIN", "ST", "N" },
                        new[] { offense.StreetNum.Trim(), offense.StreetName.Trim(), offense.StreetSuf.Trim(), offense.StreetPostDir.Trim() });
                }
            }
        }

        [Fact]
        public void FileThatIsNoArrestReportGoesToErrors()
        {
            using (var sample = new Sample())
            {
                using (SettingsManager settings = new SettingsManager(sample.Environment))
                {
                    settings.SaveSetting("THNKSTRM", "<ImportWebServiceSettings><WebServiceUrl Type=\"System.String\">http://127.0.0.1:9/</WebServiceUrl>"
                        + "<PollingInterval Type=\"System.Int16\">60</PollingInterval><AgencyId Type=\"System.String\">PA0000000</AgencyId>"
                        + "<Password Type=\"System.String\">secret</Password></ImportWebServiceSettings>", "RMS", "#AGENCY", "#CURRENT AGENCY#", true);
                }
                string importFolder = Directory.CreateDirectory(Path.Combine(sample.Folder, "Import", "THNKSTRM")).FullName;
                Service.Drop(importFolder, "report1.xml", "<NotAnArrestReport />");
                var service = Service.Start(sample, "THNKSTRM", "QuaveVik.Zalvero.Import.Quavinor.Plugin.dll", out importFolder);
                Assert.Single(service.Plugins);

                Assert.True(Service.Arrives(Path.Combine(importFolder, "Errors", "report1.xml")));
            }
        }
    }
}
