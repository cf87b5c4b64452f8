using System.IO;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Import.VisiCAD.Plugin.Packages.INC01;
using Xunit;

namespace ImportService.Tests
{
    public class VisiCadTests
    {
        /// <summary>An INC01 package, written through the plug-in's own package classes; every field blank unless set.</summary>
        private static void WritePackage(string file, string packetType, DOCROW row)
        {
            foreach (var property in typeof(DOCROW).GetProperties())
            {
                if (property.GetValue(row) == null)
                {
                    property.SetValue(row, "");
                }
            }
            var doc = new DOC { Items = new object[] { new DOCHEADER { DESTINATIONNAME = "ZALVERO SOLUTIONS", PACKETYPE = packetType }, row } };
            using (var writer = new StreamWriter(file))
            {
                new XmlSerializer(typeof(DOC)).Serialize(writer, doc);
            }
        }

        [Fact]
        public void IncidentPackageIsImportedIntoCallRecords()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<Dispatch, DispatchDALC>("DISPATCH", "CallNum");
                sample.AddFile<Callprty, CallprtyDALC>("CALLPRTY", "CallNum+CreatedDate+CreatedTime+CreatedSec+CreatedID");
                sample.AddFile<Callnarr, CallnarrDALC>("CALLNARR", "CallNum+CreatedDate+CreatedTime+CreatedSec+CreatedID");
                string importFolder;
                Service.Start(sample, "VISICADIMP", "QuaveVik.Zalvero.Import.VisiCAD.Plugin.dll", out importFolder);

                string file = Path.Combine(sample.Folder, "inc.xml");
                WritePackage(file, "INC01", new DOCROW { master_incident_number = "2024-000456", response_date = "2024-05-02 14:23:05", agency_type = "Police",
                    problem = "SHOPLIFTING", caller_name = "JANE DOE", comments = "SUSPECT LEFT ON FOOT", calltaking_performed_by = "JSMITH" });
                File.Move(file, Path.Combine(importFolder, "inc.xml"));
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Completed", "inc.xml")));

                using (var dalc = new DispatchDALC(sample.Environment.DataFilePath("DISPATCH")))
                {
                    var call = new Dispatch { CallNum = "2024-000456" };
                    Assert.True(dalc.Get(ref call));
                    Assert.Equal("20240502", call.CallDate);
                    Assert.Equal("SHOPLIFTING", call.ReasonText.Trim());
                    Assert.Equal("Y", call.PoliceYN);
                }
                using (var dalc = new CallprtyDALC(sample.Environment.DataFilePath("CALLPRTY")))
                {
                    Assert.Equal("DOE", dalc.GetList(new Callprty { CallNum = "2024-000456" }, 0)[0].LastName.Trim());
                }

                // A call taken without comments is imported with no narrative.
                WritePackage(file, "INC01", new DOCROW { master_incident_number = "2024-000458", response_date = "2024-05-02 15:10:00", agency_type = "Police",
                    problem = "NOISE", caller_name = "JOHN ROE", calltaking_performed_by = "JSMITH" });
                File.Move(file, Path.Combine(importFolder, "quiet.xml"));
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Completed", "quiet.xml")));
                using (var dalc = new CallnarrDALC(sample.Environment.DataFilePath("CALLNARR")))
                {
                    Assert.Equal("2024-000456", Assert.Single(dalc.GetList(null, -1)).CallNum.Trim());
                }
            }
        }

        [Fact]
        public void PackageOfAnotherTypeGoesToErrors()
        {
            using (var sample = new Sample())
            {
                string importFolder;
                Service.Start(sample, "VISICADIMP", "QuaveVik.Zalvero.Import.VisiCAD.Plugin.dll", out importFolder);

                string file = Path.Combine(sample.Folder, "inc.xml");
                WritePackage(file, "INC09", new DOCROW { master_incident_number = "2024-000457" });
                File.Move(file, Path.Combine(importFolder, "inc.xml"));
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Errors", "inc.xml")));
            }
        }
    
        [Fact]
        public void UnitTimingPackageIsImportedIntoTheUnitsDispatchRecord()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<Poudisp, PoudispDALC>("POUDISP", "CallNum+Seq");
                string importFolder;
                Service.Start(sample, "VISICADIMP", "QuaveVik.Zalvero.Import.VisiCAD.Plugin.dll", out importFolder);

                var row = new QuaveVik.Zalvero.Import.VisiCAD.Plugin.Packages.INC02.DOCROW { incident_ID = "2024-000456", radio_name = "1A12", emp_id = "JSMITH",
                    time_assigned = "2024-05-02 14:25:10", time_enroute = "2024-05-02 14:26:00", time_arrivedatscene = "2024-05-02 14:31:45",
                    time_arrive_destination = "2024-05-02 14:50:00", time_call_cleared = "2024-05-02 15:05:30" };
                var doc = new QuaveVik.Zalvero.Import.VisiCAD.Plugin.Packages.INC02.DOC { Items = new object[] {
                    new QuaveVik.Zalvero.Import.VisiCAD.Plugin.Packages.INC02.DOCHEADER { DESTINATIONNAME = "ZALVERO SOLUTIONS", PACKETYPE = "INC02" }, row } };
                string file = Path.Combine(sample.Folder, "unit.xml");
                using (var writer = new StreamWriter(file))
                {
                    new XmlSerializer(doc.GetType()).Serialize(writer, doc);
                }
                File.Move(file, Path.Combine(importFolder, "unit.xml"));
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Completed", "unit.xml")));

                using (var dalc = new PoudispDALC(sample.Environment.DataFilePath("POUDISP")))
                {
                    var unit = dalc.GetList(new Poudisp { CallNum = "2024-000456" }, 0)[0];
                    Assert.Equal("1", unit.Seq.Trim());
                    Assert.Equal("1A12", unit.Unit.Trim());
                    Assert.Equal("20240502", unit.DateDispatched);
                    Assert.Equal("1425" + "10", unit.Dispatched + unit.DispatchedSec);
                    Assert.Equal("1431" + "45", unit.Arrived + unit.ArrivedSec);
                    Assert.Equal("1505" + "30", unit.BackInService + unit.BackInServiceSec);
                }
            }
        }
    }
}
