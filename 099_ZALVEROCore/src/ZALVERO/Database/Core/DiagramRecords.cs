using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using QuaveVik.Zalvero.Common;
using ZALVERO.Database.Core;
using ZALVERO.Database.Helpers;
using ZalveroRecordObjectsCmn;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Diagrammer.Tests")]

namespace ZALVERO.Core
{
    // Symbols and tool icons of the Btrieve mode, read from the common files DIAGSYM and DIAGICON
    // through the handles that modBtrieve holds. A symbol or icon is named by its path
    // "...\LibraryName\Category\SubCategory\Name.ext" (key 0 of both files is
    // LibraryName+Category+SubCategory+Name+Seq); its text is the VarPortion of its records in Seq
    // order. The case's diagram is kept the same way in DIAGDATA (key 0 CaseNumber+CaseType+
    // Version+Seq) as the canvas XAML that CreateImage draws and ShapeManager puts back.

    public partial class ShapeManager
    {
        /// <summary>
        /// The symbol's XAML text, or empty when the file holds no record of it.
        /// </summary>
        public static string LoadSymbolFromDatabase(XmlNode SymbolPath)
        {
            return DiagramRecords.ReadVarPortion(modBtrieve.btrDiagSym, modBtrieve.recDiagSym, SymbolPath.InnerText);
        }
    }

    public partial class CommandConverter
    {
        /// <summary>
        /// The tool button's picture, held base64-encoded (PNG) in its DIAGICON records.
        /// </summary>
        public ImageSource GetPingFromDatabase(XmlElement IconPath)
        {
            string text = DiagramRecords.ReadVarPortion(modBtrieve.btrDiagIcon, modBtrieve.recDiagIcon, IconPath.InnerText);
            if (text.Length == 0)
                return null;
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = new MemoryStream(System.Convert.FromBase64String(text));
            image.EndInit();
            return image;
        }
    }

    internal static class DiagramRecords
    {
        /// <summary>
        /// The start's data part (App.Application_Startup, apart from the window): the launch
        /// values from the caller's list, then, with the calling system's folder (the one holding
        /// DISK.DAT), the records of its common files.
        /// </summary>
        internal static void Open(string commandLine)
        {
            ParseCommandLine(commandLine);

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
        }

        /// <summary>
        /// The diagram of the case the Diagrammer was started with: the VarPortion of the case's
        /// DIAGDATA records in key order, or empty when the file holds none.
        /// </summary>
        internal static string ReadCaseDiagram()
        {
            DranoRo.Btrieve btr = modBtrieve.btrDiagData;
            recDIAGDATA rec = modBtrieve.recDiagData;
            string caseNumber = CommandLineStructure.myCommandLine.CaseNumber, caseType = CommandLineStructure.myCommandLine.CaseType ?? string.Empty;
            if (btr == null || string.IsNullOrEmpty(caseNumber))
                return string.Empty;

            rec.tClearRec();
            rec.CaseNumber = caseNumber;
            rec.CaseType = caseType;
            short key = 0;
            StringBuilder xaml = new StringBuilder();
            short status = btr.GetGreaterOrEqual(ref key);
            while (status == 0 && rec.CaseNumber.Trim().ToUpper() == caseNumber.Trim().ToUpper() && rec.CaseType.Trim() == caseType.Trim())
            {
                xaml.Append(rec.VarPortion);
                status = btr.GetNext();
            }
            return xaml.ToString();
        }

        /// <summary>
        /// Writes the diagram back as the case's records Seq 001, 002..., each holding as much as
        /// VarPortion's width; a record of the case past the last piece (left by a longer diagram)
        /// is emptied. Returns the engine's status of the last write, 0 when all went in.
        /// </summary>
        internal static short SaveCaseDiagram(string xaml)
        {
            DranoRo.Btrieve btr = modBtrieve.btrDiagData;
            recDIAGDATA rec = modBtrieve.recDiagData;
            string caseNumber = CommandLineStructure.myCommandLine.CaseNumber, caseType = CommandLineStructure.myCommandLine.CaseType ?? string.Empty;
            string officerID = CommandLineStructure.myCommandLine.OfficerID ?? string.Empty, now = DateTime.Now.ToString("yyyyMMddHHmm");
            if (btr == null || string.IsNullOrEmpty(caseNumber))
                return 0;

            int width = rec.tFieldLength(rec.tFieldByName("VarPortion"));
            short key = 0, status = 0;
            for (int seq = 1, start = 0; status == 0; seq++, start += width)
            {
                rec.tClearRec();
                rec.CaseNumber = caseNumber;
                rec.CaseType = caseType;
                rec.Seq = seq.ToString("000");
                bool exists = btr.GetEqual(ref key) == 0;
                if (seq > 1 && start >= xaml.Length && !exists)
                    break;
                if (!exists)
                {
                    rec.CreatedDate = now.Substring(0, 8);
                    rec.CreatedTime = now.Substring(8);
                    rec.CreatedID = officerID;
                }
                rec.ModifiedDate = now.Substring(0, 8);
                rec.ModifiedTime = now.Substring(8);
                rec.ModifiedID = officerID;
                rec.VarPortion = start < xaml.Length ? xaml.Substring(start, Math.Min(width, xaml.Length - start)) : string.Empty;
                status = exists ? btr.Update() : btr.Insert();
            }
            return status;
        }

        /// <summary>
        /// Fills the launch values from the list: fields in declaration order, a quoted field may
        /// hold commas, an empty field leaves its value at its default.
        /// </summary>
        private static void ParseCommandLine(string commandLine)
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

        internal static string ReadVarPortion(DranoRo.Btrieve btr, dynamic rec, string path)
        {
            string[] parts = path.Split('\\');
            if (btr == null || rec == null || parts.Length < 4)
                return string.Empty;
            string library = parts[parts.Length - 4].Trim().ToUpper();
            string category = parts[parts.Length - 3].Trim().ToUpper();
            string subCategory = parts[parts.Length - 2].Trim().ToUpper();
            string name = Path.GetFileNameWithoutExtension(parts[parts.Length - 1]).Trim().ToUpper();

            rec.tClearRec();
            rec.LibraryName = library;
            rec.Category = category;
            rec.SubCategory = subCategory;
            rec.Name = name;
            short key = 0;
            StringBuilder text = new StringBuilder();
            short status = btr.GetGreaterOrEqual(ref key);
            while (status == 0 && ((string)rec.LibraryName).Trim().ToUpper() == library && ((string)rec.Category).Trim().ToUpper() == category
                   && ((string)rec.SubCategory).Trim().ToUpper() == subCategory && ((string)rec.Name).Trim().ToUpper() == name)
            {
                text.Append(((string)rec.VarPortion).TrimEnd());
                status = btr.GetNext();
            }
            return text.ToString();
        }
    }
}
