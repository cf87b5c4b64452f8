using System.Diagnostics;
using System.IO;
using QuaveVik.Zalvero.Common.Objects;

// The CAD (MPS) data files that the poller and the call database open, made empty in a folder of the test's own.
// The poller names them as mpsDataPath + "\" + name, in mixed case ("Dispatch.ZUR", "\\OPENCALL.ZUR"): the engine
// stand-in maps such names, and a link under each name lets File.Exists find them, with or without MONO_IOMAP.
internal static class CadFiles
{
    public static DataFiles Create()
    {
        var files = new DataFiles();
        files.Create("OPENCALL", new OpenCall(), "CallNum");
        files.Create("DISPATCH", new Dispatch(), "CallNum", "CallNum", "CallNum", "CallDate+CallTime+CallSec");
        files.Create("POUDISP", new Poudisp(), "CallNum+Seq");
        files.Create("CALLVEH", new Callveh(), "CallNum");
        files.Create("CALLPROT", new CallProt(), "CallNumber");
        files.Create("CALLPRTY", new Callprty(), "CallNum");
        files.Create("CALLNARR", new Callnarr(), "CallNum");
        files.Create("CALLLOC", new Callloc(), "CallNum");
        files.Create("CALLEMD", new CallEMD(), "CallNumber");
        files.Create("CALLLINK", new Calllink(), "CallNum");
        files.Create("E911LINK", new E911Link(), "CallNum");
        files.Create("MPSCONT", new MPSCont(), "CaseNumber", "CaseNumber", "CaseNumber");
        files.Create("CURINFO", new Curinfo(), "CODETYPE+KeyCode+Shift");
        files.Create("FIREINFO", new Fireinfo(), "UnitCode");
        files.Create("CLQINFO", new CLQInfo(), "CallNumber+CLQSessionID");
        files.Create("CADIMAGE", new CADImage(), "CallNumber+ImageID");
        foreach (string name in new[] { "\\\\OPENCALL", "\\OpenCall", "\\DISPATCH", "\\Dispatch", "\\POUDISP", "\\CALLVEH", "\\CALLPROT",
            "\\CALLPRTY", "\\CALLNARR", "\\CALLLOC", "\\CALLEMD", "\\CALLLINK", "\\E911LINK", "\\MPSCONT", "\\CURINFO", "\\CurInfo", "\\FIREINFO", "\\FireInfo",
            "\\CLQINFO", "\\CADIMAGE" })
        {
            Process.Start("ln", "-s " + name.TrimStart('\\').ToUpper() + ".ZUR '" + files.Folder + name + ".ZUR'").WaitForExit();
        }
        // Under MONO_IOMAP=all (as .ci/run runs) the backslash becomes a slash and the case stays.
        foreach (string name in new[] { "OpenCall", "Dispatch", "CurInfo", "FireInfo" })
        {
            Process.Start("ln", "-s " + name.ToUpper() + ".ZUR '" + Path.Combine(files.Folder, name + ".ZUR") + "'").WaitForExit();
        }
        return files;
    }
}
