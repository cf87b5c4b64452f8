using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

namespace Data.Tests
{
    public class QuasaLinTests
    {
        [Fact]
        public void SampleStartsAsAnRmsInstallation()
        {
            using (var sample = new TempSample())
            {
                var environment = new QuasaLin(sample.Folder);

                Assert.Equal(ZalveroSystem.Rms, environment.CurrentSystem);
                Assert.Equal(sample.Folder + "/DATA/", environment.Disk(1));
                Assert.Equal(sample.Folder + "/", environment.Disk(2));
                Assert.Equal("", environment.Disk(4));
                Assert.Equal("", environment.Disk(40));
                Assert.True(environment.RmsInstalled);
                Assert.False(environment.MpsInstalled || environment.FmsInstalled || environment.EmsInstalled || environment.LapPakInstalled);
                Assert.Equal("SAMPLE POLICE DEPARTMENT", environment.Depart.DeptName.Trim());
                Assert.Equal("SPD", environment.GetDepartmentAgency());
                Assert.Equal("PA", environment.GetDepartmentState());
                Assert.False(environment.StatePolice);
                Assert.Equal("", environment.GetDepartmentBarracks());
            }
        }

        [Fact]
        public void InventoryInstallationStarts()
        {
            using (var sample = new TempSample())
            {
                // Disk(1) holds INVCTRL and no ARREST: an INV installation, whose COMPANY file has no disk line.
                foreach (string arrest in Directory.GetFiles(Path.Combine(sample.Folder, "DATA"), "*rrest.ZUR")) File.Delete(arrest);
                File.WriteAllText(Path.Combine(sample.Folder, "DATA", "invctrl.ZUR"), "");

                Assert.Equal(ZalveroSystem.Inv, new QuasaLin(sample.Folder).CurrentSystem);
            }
        }

        [Fact]
        public void DataFilePathMapsEachTableToItsDisk()
        {
            using (var sample = new TempSample())
            {
                var environment = new QuasaLin(sample.Folder);

                // Common tables live in Disk(15) when the file is there, else in Disk(1).
                Assert.Equal(environment.Disk(15) + "SETTINGS.ZUR", environment.DataFilePath("settings"));
                Assert.Equal(environment.Disk(1) + "NEXTNUM.ZUR", environment.DataFilePath("NEXTNUM"));
                Assert.Equal(environment.Disk(1) + "DEPART.ZUR", environment.DataFilePath("Depart.zur"));
                // ACONTROL is in Disk(14), blank in this sample; a rooted name is taken as given.
                Assert.Equal("ACONTROL.ZUR", environment.DataFilePath("ACONTROL"));
                Assert.Equal("/elsewhere/SUBMIT.ZUR", environment.DataFilePath("/elsewhere/SUBMIT.ZUR"));
            }
        }

        [Fact]
        public void DepartFlagsTakeOnlyAnUpperCaseY()
        {
            using (var sample = new TempSample())
            {
                var environment = new QuasaLin(sample.Folder);
                environment.Depart.StatePoliceYN = "y";
                environment.SaveDepartFile();
                Assert.False(new QuasaLin(sample.Folder).StatePolice);

                // Each read of Depart reloads the file, so the record is changed through one reference.
                DepartString depart = environment.Depart;
                depart.StatePoliceYN = "Y";
                depart.CentralPoliceDBYN = "Y";
                environment.SaveDepartFile();
                var reopened = new QuasaLin(sample.Folder);
                Assert.True(reopened.StatePolice);
                Assert.Equal("001", reopened.GetDepartmentBarracks());
                Assert.True(reopened.MultiAgencyIsActivated());
            }
        }
    }
}
