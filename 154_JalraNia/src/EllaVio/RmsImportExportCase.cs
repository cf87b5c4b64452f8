using System.Runtime.InteropServices;

namespace EllaVio
{
    /// <summary>
    /// The coclass interface: it carries the default interface's GUID and names the class, so
    /// "new RmsImportExportCase()" creates a RmsImportExportCaseClass.
    /// </summary>
    [ComImport]
    [Guid("56088617-4ED2-4FFE-B4F8-AA4762DFD00D")]
    [CoClass(typeof(RmsImportExportCaseClass))]
    public interface RmsImportExportCase : _RmsImportExportCase
    {
    }
}
