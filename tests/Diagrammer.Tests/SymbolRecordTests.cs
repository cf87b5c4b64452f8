using DranoRo;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;
using ZALVERO.Core;
using ZALVERO.Database.Core;
using ZalveroRecordObjectsCmn;

public class SymbolRecordTests
{
    private static void Insert(Btrieve btr, recDiagSym rec, string name, string seq, string text)
    {
        rec.tClearRec();
        rec.LibraryName = "ACCIDENT";
        rec.Category = "VEHICLES";
        rec.SubCategory = "CARS";
        rec.Name = name;
        rec.Seq = seq;
        rec.VarPortion = text;
        Assert.Equal(0, btr.Insert());
    }

    [Fact]
    public void SymbolTextIsItsRecordsInSeqOrder()
    {
        using (var s = new Sample())
        {
            s.AddFile<DiagSym, DiagSymDALC>("DIAGSYM", "LibraryName+Category+SubCategory+Name+Seq");
            // As the Diagrammer's start opens it: the record names its file through DISK.DAT.
            modBtrieve.recDiagSym = new recDiagSym();
            modBtrieve.btrDiagSym = new Btrieve();
            object record = modBtrieve.recDiagSym;
            ENUM_FILE_MODE mode = ENUM_FILE_MODE.enNormal;
            bool openOnFirstUse = true;
            int cacheTimeout = -1;
            modBtrieve.btrDiagSym.OpenFile(ref record, ref mode, ref openOnFirstUse, ref cacheTimeout);
            Insert(modBtrieve.btrDiagSym, modBtrieve.recDiagSym, "SEDAN", "2", "<Path Data=\"M0,0 L10,10\" /></Canvas>");
            Insert(modBtrieve.btrDiagSym, modBtrieve.recDiagSym, "SEDAN", "1", "<Canvas>");
            Insert(modBtrieve.btrDiagSym, modBtrieve.recDiagSym, "TRUCK", "1", "<Grid />");

            string text = DiagramRecords.ReadVarPortion(modBtrieve.btrDiagSym, modBtrieve.recDiagSym, @"Symbols\Accident\Vehicles\Cars\Sedan.xaml");
            string missing = DiagramRecords.ReadVarPortion(modBtrieve.btrDiagSym, modBtrieve.recDiagSym, @"Symbols\Accident\Vehicles\Cars\Van.xaml");
            modBtrieve.btrDiagSym.CloseFile();

            Assert.Equal("<Canvas><Path Data=\"M0,0 L10,10\" /></Canvas>", text);
            Assert.Equal(string.Empty, missing);
        }
    }
}
