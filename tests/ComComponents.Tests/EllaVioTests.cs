using System;
using EllaVio;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

// EllaVio's case export (154 RmsImportExportCaseClass), called as 027, 138, 142 and 154 call it before they write
// the export to <submission>.ZALVERO for their XML conversion.
public class EllaVioTests
{
    [Fact]
    public void Case_ExportedForDataShare_InTheGenericExportForm()
    {
        using (var files = new DataFiles())
        {
            files.Create("ARREST", new Arrest(), "ArrestNum");
            var arrest = new Arrest { ArrestNum = "A24-0001", Troop = "SPD" };
            files.Insert("ARREST", arrest);

            RmsImportExportCase export = new RmsImportExportCase();
            Array disk = new[] { string.Empty, files.Folder };
            export.InitilizeAppSettings(ref disk, "RMS", false, false, false, "", true);
            string data = string.Empty;
            short code = 0;
            string message = string.Empty;
            string agency = "SPD";
            string node = string.Empty;
            Assert.True(export.ExportRMSCaseForDataShare("A24-0001", ref data, ref code, ref message, ref agency, false, 11, ref node));
            Assert.Equal(0, code);
            string[] lines = data.Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal("[HEADER]", lines[0]);
            Assert.Contains("FILETYPE=ARREST", lines);
            Assert.Contains("\u00fbARREST," + arrest.tRecBuffer, lines);
            Assert.Contains("END DATA SUBMISSION", lines);

            Assert.False(export.ExportRMSCaseForDataShare("A24-0099", ref data, ref code, ref message, ref agency, false, 11, ref node));
            Assert.Equal(4, code);
            Assert.Equal("Case A24-0099 was not found in the RMS data.", message);
            Assert.Equal(string.Empty, data);
        }
    }

    // Without the DISK array the export knows no data folder and says so.
    [Fact]
    public void Export_BeforeInitilizeAppSettings_Fails()
    {
        RmsImportExportCase export = new RmsImportExportCaseClass();
        string data = null;
        short code = 0;
        string message = string.Empty;
        string agency = string.Empty;
        string node = string.Empty;
        Assert.False(export.ExportRMSCaseForDataShare("A24-0001", ref data, ref code, ref message, ref agency, false, 11, ref node));
        Assert.Equal(-1, code);
        Assert.StartsWith("The data folder is not known", message);
    }
}
