using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FoxTalk;
using Xunit;

namespace ImportService.Tests
{
    /// <summary>
    /// 159 Peldevex (J-One) on a New Hampshire installation with the UCT import turned on, run by the service.
    /// </summary>
    public class PeldevexTests
    {
        private static string StartOnNewHampshire(Sample sample)
        {
            DepartString depart = sample.Environment.Depart;
            depart.State = "NH";
            File.WriteAllText(Path.Combine(sample.Folder, "DATA", "DEPART.ZUR"), depart.tRecBuffer);
            using (SettingsManager settings = new SettingsManager(sample.Environment))
            {
                settings.SaveSetting("PELDEVEXUctOn", "Y20240101", "CMN", "#AGENCY", "");
            }
            sample.AddFile<Casetrak, CasetrakDALC>("CASETRAK", "ControlNum+ID+Seq+CaseSuffix+Action");
            sample.AddFile<ChapSec, ChapSecDALC>("CHAPSEC", "CourtCode+Chapter+Section+Seq+SmartCode", "CourtCode*", "Chapter+Section+Seq*", "ModifiedDate+ModifiedTime*", "SmartCode*");
            sample.AddFile<RelLaw, RelLawDALC>("RELLAW", "SmartCode+CourtCode+Chapter+Section+CodeType*");
            sample.AddFile<Rmtables, RmtablesDALC>("RMTABLES", "Table+KeyCode", "ModifiedDate+ModifiedTime*");
            string importFolder;
            var service = Service.Start(sample, "J1IMPORT", "QuaveVik.Zalvero.Import.Peldevex.Plugin.dll", out importFolder);
            Assert.Single(service.Plugins);
            return importFolder;
        }

        [Fact]
        public void UniformChargeTableIsImportedIntoTheStatutes()
        {
            using (var sample = new Sample())
            {
                string importFolder = StartOnNewHampshire(sample);
                Service.Drop(importFolder, "uct.xml", "<UCTExport xmlns=\"http://www.nh.gov/rms/1.0\" releaseName=\"2024-R2\" type=\"FULL\"><UniformChargeCode>"
                    + "<row id=\"7\"><VISIBILITY>E</VISIBILITY><SMART_CODE>1234</SMART_CODE><OFFENSE_STATUTE>635:2</OFFENSE_STATUTE><DESCRIPTOR>CRIMINAL TRESPASS</DESCRIPTOR>"
                    + "<DEGREE>MB</DEGREE><MUST_APPEAR_IND>Y</MUST_APPEAR_IND><EFFECTIVE_DATE>01-JAN-2024</EFFECTIVE_DATE><FINE>$250</FINE></row></UniformChargeCode>"
                    + "<SentenceEnhancer><row id=\"1\"><CHAPTER>651</CHAPTER><SECTION>6</SECTION><PARAG>I</PARAG><DESCRIPTOR>EXTENDED TERM</DESCRIPTOR></row></SentenceEnhancer>"
                    + "<Inchoate /></UCTExport>");
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Completed", "uct.xml")));

                using (var dalc = new ChapSecDALC(sample.Environment.DataFilePath("CHAPSEC")))
                {
                    ChapSec law = dalc.GetList(new ChapSec { SmartCode = "1234" }, 4).Single();
                    Assert.Equal("635", law.Chapter.Trim());
                    Assert.Equal("2", law.Section.Trim());
                    Assert.Equal("CRIMINAL TRESPASS", law.Desc.Trim());
                    Assert.Equal("M" + "B" + "Y" + "250", law.FelonyMisdomenor + law.OffenseClass + law.MustAppear + law.Fine.Trim());
                }
                using (var dalc = new RmtablesDALC(sample.Environment.DataFilePath("RMTABLES")))
                {
                    var enhancer = new Rmtables { Table = "6970", KeyCode = "6516I" };
                    Assert.True(dalc.Get(ref enhancer));
                    Assert.Equal("EXTENDED TERM", enhancer.Desc.Trim());
                }
                using (SettingsManager settings = new SettingsManager(sample.Environment))
                {
                    Assert.Contains("UCT Release Name: 2024-R2", settings.GetSetting("PELDEVEXUctOn", "CMN", "#AGENCY", ""));
                }
            }
        }

        private const string Incident = "<DisposedIncident><Incident ComplaintType=\"CR\"><SIN>S2400010{0}</SIN><IncidentArrest><ArrestAgency><AgencyORI>PA0000000</AgencyORI>"
            + "</ArrestAgency></IncidentArrest></Incident><Disposition><Finding><FindingText>Guilty</FindingText><FindingDate>20240915</FindingDate></Finding></Disposition></DisposedIncident>";

        /// <summary>
        /// 014 Fox host (run as its README starts it) gets a J1 court disposition of two charges from the FoxTalk stand-in
        /// and writes one file per charge into the plug-in's folder; the service posts each disposition onto its docket.
        /// </summary>
        [Fact]
        public void CourtDispositionsFromTheFoxHostArePostedOntoTheirDockets()
        {
            using (var sample = new Sample())
            {
                // The host also keeps a copy of each file in received/ under its drop folder, here the plug-in's folder.
                Directory.CreateDirectory(Path.Combine(sample.Folder, "Import", "J1IMPORT", "received"));
                string importFolder = StartOnNewHampshire(sample), data = Path.Combine(sample.Folder, "DATA");
                sample.AddFile<OffensEx, OffensExDALC>("OFFENSEX", "CaseNum+Seq", "OffenseGUID*", "SmartCode*", "SIN*", "FinalPrintDate+FinalPrintTime*", "CaseType+CaseNum+Seq*", "CaseType+SIN*");
                sample.AddFile<Docket, DocketDALC>("DOCKET", "Casenum+OffenseNum", "CourtDate*", "Dispdate*");
                sample.AddFile<Offense, OffenseDALC>("OFFENSE", "Casenum+Seq", "CitationRefNum*", "OffenseOccurDate+OffenseOccurTime*", "ReferToCase+ReferToSeq*", "ExpungedDate+ExpungedYN*");
                sample.AddFile<Suspect1, Suspect1DALC>("SUSPECT1", "IncidentNum+Seq", "LastName*", "SSN*");
                sample.AddFile<Narr, NarrDALC>("NARR", "CaseNum+ID+Seq");
                sample.AddFile<NarrHead, NarrHeadDALC>("NARRHEAD", "CaseNum+ID+Seq");
                using (var dalc = new ArrestDALC(sample.Environment.DataFilePath("ARREST")))
                {
                    var arrest = new Arrest { ArrestNum = "24-000101", ArrestDate = "20240601" };
                    dalc.Insert(ref arrest);
                }
                using (var dalc = new OffensExDALC(sample.Environment.DataFilePath("OFFENSEX")))
                    foreach (string seq in new[] { "1", "2" })
                    {
                        var offense = new OffensEx { CaseNum = "24-000101", Seq = seq, SIN = "S2400010" + seq };
                        dalc.Insert(ref offense);
                    }
                // The host's SUBMIT table is the installation's (named Submit.ZUR by the host).
                Process.Start("ln", "-s SUBMIT.ZUR " + Path.Combine(data, "Submit.ZUR")).WaitForExit();
                int port = QuavinorTests.FreePort();
                new XElement("Settings", new XElement("AutoStart", "True"), new XElement("RemoteIPAddress", "127.0.0.1"),
                    new XElement("RemotePort", port), new XElement("NextExchangeID", "1"), new XElement("MajorVersion", "7"),
                    new XElement("MinorVersion", "0"), new XElement("RmsDataPath", data), new XElement("RmsExePath", sample.Folder),
                    new XElement("WatcherFolder", sample.Folder), new XElement("FileDropFolder", importFolder),
                    new XElement("TraceLogFolder", sample.Folder)).Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XmlConfig.xml"));
                using (var server = new FoxTalkServer(port, new string[0]))
                using (Process host = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuaveVik.Zalvero.Fox.Host.exe") + "\"") { UseShellExecute = false, WorkingDirectory = sample.Folder }))
                {
                    bool connected = false;
                    server.Log = s => connected |= s.StartsWith("connect");
                    try
                    {
                        Assert.True(SpinWait.SpinUntil(() => connected, 60000));
                        server.SendAdmin("STATE", "<PELDEVEXMessage xmlns=\"http://www.nh.gov/rms/1.0\"><J1Body><J1Disposition><CourtAppeared><CourtAppearORI>NH001013J</CourtAppearORI>"
                            + "<CourtCaseNumber>451-2024-CR-00777</CourtCaseNumber></CourtAppeared>" + string.Format(Incident, 1) + string.Format(Incident, 2) + "</J1Disposition></J1Body></PELDEVEXMessage>", 'M', "J1DISPO");
                        Assert.True(SpinWait.SpinUntil(() => Directory.Exists(Path.Combine(importFolder, "Completed")) && Directory.GetFiles(Path.Combine(importFolder, "Completed")).Length == 2, 60000));
                    }
                    finally { host.Kill(); }
                }
                using (var dalc = new DocketDALC(sample.Environment.DataFilePath("DOCKET")))
                    foreach (string seq in new[] { "1", "2" })
                    {
                        var docket = new Docket { Casenum = "24-000101", OffenseNum = seq };
                        Assert.True(dalc.Get(ref docket));
                        Assert.Equal("451-2024-CR-00777|NH001013J|20240915|Disposition: Guilty", docket.DocketNum.Trim() + "|" + docket.CourtCode.Trim() + "|" + docket.Dispdate.Trim() + "|" + docket.Sentence.Trim());
                    }
            }
        }

        [Fact]
        public void NibrsMapGivesTheStatuteItsIbrCode()
        {
            using (var sample = new Sample())
            {
                string importFolder = StartOnNewHampshire(sample);
                using (var dalc = new ChapSecDALC(sample.Environment.DataFilePath("CHAPSEC")))
                {
                    var law = new ChapSec { CourtCode = "NH", Chapter = "635", Section = "2", Seq = "1", SmartCode = "1234" };
                    dalc.Insert(ref law);
                }
                Service.Drop(importFolder, "nibrs.xml", "<NibrsUCTMap xmlns=\"http://www.nh.gov/rms/1.0\"><row dbId=\"1\"><SMART_CODE>1234</SMART_CODE><NIBRS_CODE>90J</NIBRS_CODE>"
                    + "<EFFECTIVE_DATE>01-JAN-2024</EFFECTIVE_DATE></row></NibrsUCTMap>");
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Completed", "nibrs.xml")));
                using (var dalc = new ChapSecDALC(sample.Environment.DataFilePath("CHAPSEC")))
                    Assert.Equal("90J", dalc.GetList(new ChapSec { SmartCode = "1234" }, 4).Single().IBR.Trim());
                using (var dalc = new RelLawDALC(sample.Environment.DataFilePath("RELLAW")))
                {
                    RelLaw map = dalc.GetList(new RelLaw { SmartCode = "1234", CourtCode = "NH", Chapter = "635", Section = "2", CodeType = "IBR" }, 0).Single();
                    Assert.Equal("90J|Y", map.CodeID.Trim() + "|" + map.DefaultYN);
                }
            }
        }

        [Fact]
        public void DocumentOfNoKnownFormatGoesToErrors()
        {
            using (var sample = new Sample())
            {
                string importFolder = StartOnNewHampshire(sample);
                Service.Drop(importFolder, "other.xml", "<CourtNotice xmlns=\"http://www.nh.gov/rms/1.0\"><Text>none</Text></CourtNotice>");
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Errors", "other.xml")));
            }
        }

        /// <summary>106's COM factory, as a VB6 screen loads a legacy Uniform Charge Table with it.</summary>
        [Fact]
        public void LegacyUniformChargeTableIsLoadedWithItsRows()
        {
            using (var sample = new Sample())
            {
                string file = Path.Combine(sample.Folder, "uct.xml");
                File.WriteAllText(file, "<UCTExport xmlns=\"http://www.nh.gov/rms/1.0\"><UniformChargeCode><row id=\"7\"><SMART_CODE>1234</SMART_CODE>"
                    + "<DESCRIPTOR>CRIMINAL TRESPASS</DESCRIPTOR></row></UniformChargeCode><SentenceEnhancer /><Inchoate /></UCTExport>");
                var laws = new Quavevik.Zalvero.Import.Peldevex.Interop.UctObjectsFactory().LoadLaws(file);
                Assert.Equal("1234", Assert.Single(laws.UniformChargeCode).SMART_CODE);
            }
        }
    }
}
