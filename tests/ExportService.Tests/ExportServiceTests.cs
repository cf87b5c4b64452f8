using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using ExportPlugins.Tests;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Sample;
using Xunit;

namespace ExportService.Tests
{
    /// <summary>
    /// The export service (125) itself, started in-process on a temp sample whose Config/settings.xml names the Syvonia
    /// plug-in (077): it loads the plug-in from Plugins/, reads its EXPDELIVRY file delivery, picks up the waiting jail
    /// booking submission, exports it, writes it into the delivery folder and marks the submission.
    /// </summary>
    public class ExportServiceTests
    {
        [Fact]
        public void ServiceExportsWaitingSyvoniaBookingIntoTheDeliveryFolder()
        {
            using (Sample sample = new Sample())
            {
                sample.AddCaseFiles();
                sample.AddReportFiles();
                sample.AddFile<Jailctrl, JailctrlDALC>("JAILCTRL", "JailNum", "Troop+Barracks+ArriveDate*", "ArriveDate*", "SSN*", "InmateID*", "ReleaseDate*", "Troop+Barracks+ReleaseDate*");
                sample.AddFile<BilAgncy, BilAgncyDALC>("BILAGNCY", "ID");
                // JAILCTRL makes the installation a jail (JMS) one, which keeps RMS files such as RELATION elsewhere.
                QuasaLin jms = new QuasaLin(sample.Folder + "/", true);
                SampleBuilder.CreateFile(jms.DataFilePath("RELATION"), typeof(Relation), typeof(RelationDALC), new[] { "IncidentNum*" });
                SampleBuilder.CreateFile(sample.Environment.DataFilePath("SUSPECT1", "JMS"), typeof(Suspect1), typeof(Suspect1DALC), new[] { "IncidentNum+Seq", "LastName*", "SSN*" });
                sample.AddFile<CellHist, CellHistDALC>("CELLHIST", "AssignNum", "SSN*");
                sample.AddFile<Nms, NmsDALC>("NMS", "SSN");
                sample.AddFile<Alias1, Alias1DALC>("ALIAS1", "SSN*");
                sample.AddFile<Suspect2, Suspect2DALC>("SUSPECT2", "IncidentNum*");
                sample.AddFile<Suspect3, Suspect3DALC>("SUSPECT3", "IncidentNum*");
                sample.AddFile<RMSCont, RMSContDALC>("RMSCONT", "CaseNumber*");
                sample.AddFile<NMSCont, NMSContDALC>("NMSCONT", "SSN*");
                sample.AddFile<SubmitEr, SubmitErDALC>("SUBMITER", "SubmissionId*", "SubmissionId+ErrorType*");
                string xslt = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DotNet", "Exporter", "Syvonia", "SyvoniaRecord.xslt");
                Directory.CreateDirectory(Path.Combine(sample.Environment.CmnFilesPath, "DotNet", "Exporter", "Syvonia"));
                File.Copy(xslt, Path.Combine(sample.Environment.CmnFilesPath, "DotNet", "Exporter", "Syvonia", "SyvoniaRecord.xslt"));
                using (var dalc = new JailctrlDALC(sample.Environment.DataFilePath("JAILCTRL")))
                {
                    var jail = new Jailctrl { JailNum = "24A1-00000072-JA", Troop = "SPD", Barracks = "001", BookingDate = "20240915", SSN = "123456789", InmateID = "I-42" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref jail));
                }
                using (var dalc = new Suspect1DALC(sample.Environment.DataFilePath("SUSPECT1", "JMS")))
                {
                    var suspect = new Suspect1 { IncidentNum = "24A1-00000072-JA", Seq = "1", SSN = "123456789", LastName = "INMATE", FirstName = "IVAN" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref suspect));
                }
                string folder = Path.Combine(sample.Folder, "out");
                string id;
                using (var db = new DBHelper(jms, "EXPORT"))
                {
                    db.SaveSetting("EXPDELIVRY", "<ExportDelivery Type=\"File\"><FileSettings><Server>" + folder + "</Server><User /><Password /><DeliverMethod>0</DeliverMethod></FileSettings></ExportDelivery>", "JMS", "#AGENCY", "#CURRENT AGENCY#", false, "SYVONIA");
                }
                using (var manager = new SubmissionManager(sample.Environment))
                {
                    id = manager.CreateSubmission(SubmissionStatus.Waiting, SubmissionType.Syvonia, TransactionType.Insert, "24A1-00000072-JA", CaseType.Jail);
                }
                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config"));
                File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "settings.xml"),
                    "<Settings><ExeFolder>" + sample.Folder + "/</ExeFolder><Username>EXPORT</Username><Password></Password><PollingInterval>0</PollingInterval><Plugins>" +
                    "<Plugin Name=\"Syvonia\" AssemblyName=\"QuaveVik.Zalvero.Export.Syvonia.Plugin.dll\" Enabled=\"true\" /></Plugins></Settings>");

                var service = new QuaveVik.Zalvero.Export.Service.ExportService();
                service.Start(new string[0]);
                Submit submit;
                try
                {
                    int tries = 0;
                    do
                    {
                        Thread.Sleep(500);
                        using (var manager = new SubmissionManager(sample.Environment))
                        {
                            submit = manager.GetSubmissionRecord(id);
                        }
                    }
                    while (++tries < 120 && (submit.TransactionStatus.Trim() == ((int)SubmissionStatus.Waiting).ToString() || submit.TransactionStatus.Trim() == ((int)SubmissionStatus.Processing).ToString()));
                }
                finally
                {
                    typeof(ServiceBase).GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, null);
                }

                Assert.Equal(((int)SubmissionStatus.Submitted).ToString(), submit.TransactionStatus.Trim());
                Assert.StartsWith("24A1-00000072-JA||I-42|INMATE|IVAN|", File.ReadAllText(Directory.GetFiles(folder)[0]));
            }
        }

        // The Select Plugins dialog of the -c window lists the plug-ins of Plugins/; a DLL whose exporter type cannot be
        // created (an abstract base) gives its load message and leaves no blank row behind.
        [Fact]
        public void PluginListHasNoBlankRowForAnExporterThatCannotBeCreated()
        {
            string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins");
            AssemblyBuilder builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Abstract.Plugin"), AssemblyBuilderAccess.Save, plugins);
            TypeBuilder type = builder.DefineDynamicModule("Abstract.Plugin", "Abstract.Plugin.dll").DefineType("Abstract.Plugin.ExportBase", TypeAttributes.Public | TypeAttributes.Abstract, null, new[] { typeof(IExport) });
            foreach (MethodInfo method in typeof(IExport).GetInterfaces().Concat(new[] { typeof(IExport) }).SelectMany(i => i.GetMethods()))
                type.DefineMethod(method.Name, MethodAttributes.Public | MethodAttributes.Abstract | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.NewSlot, method.ReturnType, method.GetParameters().Select(p => p.ParameterType).ToArray());
            type.CreateType();
            builder.Save("Abstract.Plugin.dll");
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            int messages = 0;
            timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => !(f is QuaveVik.Zalvero.Export.Service.PluginList)).ToList().ForEach(f => { messages++; f.Close(); });
            timer.Start();
            try
            {
                using (var dialog = new QuaveVik.Zalvero.Export.Service.PluginList())
                {
                    dialog.Show();
                    Application.DoEvents();
                    var rows = dialog.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().ToList();
                    Assert.Equal(1, messages);
                    Assert.Contains(rows, r => (string)r.Cells[1].Value == "QuaveVik.Zalvero.Export.Syvonia.Plugin.dll");
                    Assert.DoesNotContain(rows, r => r.Cells[1].Value == null);
                }
            }
            finally
            {
                timer.Dispose();
                File.Delete(Path.Combine(plugins, "Abstract.Plugin.dll"));
            }
        }
    }
}
