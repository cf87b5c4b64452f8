using System;
using System.IO;
using System.Text;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using ZALVERO.Database.Core;
using ZalveroRecordObjectsCmn;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Diagrammer.Tests")]

namespace ZALVERO.Core
{
    // Symbols and tool icons of the Btrieve mode, read from the common files DIAGSYM and DIAGICON
    // through the handles that modBtrieve holds. A symbol or icon is named by its path
    // "...\LibraryName\Category\SubCategory\Name.ext" (key 0 of both files is
    // LibraryName+Category+SubCategory+Name+Seq); its text is the VarPortion of its records in Seq
    // order.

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
