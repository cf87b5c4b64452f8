using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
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
    }
}
