using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows;
using QuaveVik.Zalvero.Common;
using ZALVERO.Database.Core;
using ZALVERO.Database.Helpers;
using ZalveroRecordObjectsCmn;

namespace ZALVERO.Core
{
    /// <summary>
    /// The Diagrammer's start. The caller (CommonExtractor.RunAccidentDiagramEditor) passes one
    /// comma-separated list, e.g. ",0,0,0,0,462,235,RMS,1,0,<case>,Y,8,"<path>",34,34", whose
    /// fields are those of CommandLineStructure.myCommandLine in their order.
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            ParseCommandLine(string.Join(" ", e.Args));

            // With the calling system's folder (the one holding DISK.DAT), the symbols, icons and
            // diagrams are the records of its common files.
            string systemDir = CommandLineStructure.myCommandLine.CallingSystemDir;
            if (!string.IsNullOrEmpty(systemDir))
            {
                new QuasaLin(systemDir);
                ApplicationDatabaseSettings.ApplicationMode = ApplicationDatabaseSettings.AppMode.UsingBtrieve;
                modBtrieve.btrDiagData = OpenRecordFile(modBtrieve.recDiagData = new recDIAGDATA());
                modBtrieve.btrDiagSym = OpenRecordFile(modBtrieve.recDiagSym = new recDiagSym());
                modBtrieve.btrDiagIcon = OpenRecordFile(modBtrieve.recDiagIcon = new recDiagIcon());
                modBtrieve.btrDiagCSym = OpenRecordFile(modBtrieve.recDiagCSym = new recDiagCSym());
                modBtrieve.btrDiagCIcon = OpenRecordFile(modBtrieve.recDiagCIcn = new recDiagCIcn());
                modBtrieve.btrSecurity = OpenRecordFile(modBtrieve.recSecurity = new recSecurity());
                modBtrieve.btrUSR2GRP = OpenRecordFile(modBtrieve.recUSR2GRP = new recUSR2GRP());
            }

            new MainWindow().Show();
        }

        /// <summary>
        /// Fills the launch values from the list: fields in declaration order, a quoted field may
        /// hold commas, an empty field leaves its value at its default.
        /// </summary>
        internal static void ParseCommandLine(string commandLine)
        {
            List<string> values = new List<string>();
            StringBuilder value = new StringBuilder();
            bool quoted = false;
            foreach (char c in commandLine)
            {
                if (c == '"')
                    quoted = !quoted;
                else if (c == ',' && !quoted)
                {
                    values.Add(value.ToString().Trim());
                    value.Length = 0;
                }
                else
                    value.Append(c);
            }
            values.Add(value.ToString().Trim());

            FieldInfo[] fields = typeof(CommandLineStructure.myCommandLine).GetFields(BindingFlags.Public | BindingFlags.Static);
            for (int i = 0; i < fields.Length && i < values.Count; i++)
            {
                if (values[i].Length > 0)
                    fields[i].SetValue(null, Convert.ChangeType(values[i], fields[i].FieldType, System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        private static DranoRo.Btrieve OpenRecordFile(object record)
        {
            DranoRo.Btrieve btr = new DranoRo.Btrieve();
            DranoRo.ENUM_FILE_MODE mode = DranoRo.ENUM_FILE_MODE.enNormal;
            bool openOnFirstUse = true;
            int cacheTimeout = -1;
            btr.OpenFile(ref record, ref mode, ref openOnFirstUse, ref cacheTimeout);
            return btr;
        }
    }
}
