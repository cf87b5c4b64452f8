using System.Collections.Generic;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;
using ZALVERO.Core;
using ZALVERO.Database.Core;
using ZALVERO.Database.Helpers;

public class CaseDiagramTests
{
    private static void Insert(Sample s, string caseNumber, string seq, string text)
    {
        using (var dalc = new DIAGDATADALC(s.Environment.DataFilePath("DIAGDATA")))
        {
            var rec = new DIAGDATA { CaseNumber = caseNumber, CaseType = "8", Seq = seq, VarPortion = text };
            Assert.Equal(BtrStatus.NoError, dalc.Insert(ref rec));
        }
    }

    // As 001's CommonExtractor.RunAccidentDiagramEditor starts the Diagrammer, with the RMS program folder.
    private static void Start(Sample s, string caseNumber)
    {
        DiagramRecords.Open(",0,0,0,0,462,235,RMS,1,0," + caseNumber + ",Y,8,\"" + s.Environment.Disk(2) + "\",34,34");
    }

    // The case's records as the extractor's DiagramExists reads them (182's DALC, key 0).
    private static List<DIAGDATA> Stored(Sample s, string caseNumber)
    {
        using (var dalc = new DIAGDATADALC(s.Environment.DataFilePath("DIAGDATA")))
        {
            return dalc.GetList(new DIAGDATA { AutoTrimFields = true, CaseNumber = caseNumber }, 0);
        }
    }

    [Fact]
    public void ExtractorsStartReadsTheCaseDiagramAndSaveWritesItBack()
    {
        using (var s = new Sample())
        {
            s.AddFile<DIAGDATA, DIAGDATADALC>("DIAGDATA", "CaseNumber+CaseType+Version+Seq");
            Insert(s, "24A1-00000011-AC", "001", "<Canvas Width=\"462\" Height=\"235\"><Rectangle Width=\"10\" ");
            Insert(s, "24A1-00000011-AC", "002", "Height=\"5\" /></Canvas>");
            Insert(s, "24A1-00000012-AC", "001", "<Canvas />");

            Start(s, "24A1-00000011-AC");
            // "Y" in the PrintOnly place: the start exports this diagram to <temp>/<case>.bmp and ends.
            Assert.Equal("Y", CommandLineStructure.myCommandLine.PrintOnly);
            Assert.Equal("<Canvas Width=\"462\" Height=\"235\"><Rectangle Width=\"10\" Height=\"5\" /></Canvas>", DiagramRecords.ReadCaseDiagram());
            short status = DiagramRecords.SaveCaseDiagram("<Canvas Width=\"462\" Height=\"235\" />");
            modBtrieve.btrDiagData.CloseFile();

            Assert.Equal(0, status);
            List<DIAGDATA> stored = Stored(s, "24A1-00000011-AC");
            Assert.Equal(2, stored.Count);
            Assert.Equal("<Canvas Width=\"462\" Height=\"235\" />", stored[0].VarPortion);
            Assert.Equal(string.Empty, stored[1].VarPortion);
            Assert.Equal("<Canvas />", Stored(s, "24A1-00000012-AC")[0].VarPortion);
        }
    }

    [Fact]
    public void NewDiagramLongerThanOneRecordIsWrittenInPiecesAndReadWhole()
    {
        using (var s = new Sample())
        {
            s.AddFile<DIAGDATA, DIAGDATADALC>("DIAGDATA", "CaseNumber+CaseType+Version+Seq");
            string xaml = "<Canvas>" + new string(' ', 20000) + "</Canvas>";

            Start(s, "24A1-00000013-AC");
            Assert.Equal(string.Empty, DiagramRecords.ReadCaseDiagram());
            Assert.Equal(0, DiagramRecords.SaveCaseDiagram(xaml));
            string read = DiagramRecords.ReadCaseDiagram();
            modBtrieve.btrDiagData.CloseFile();

            Assert.Equal(xaml, read);
            List<DIAGDATA> stored = Stored(s, "24A1-00000013-AC");
            Assert.Equal(new[] { "001", "002" }, stored.ConvertAll(r => r.Seq));
            Assert.Equal(16269, stored[0].VarPortion.Length);
        }
    }
}
