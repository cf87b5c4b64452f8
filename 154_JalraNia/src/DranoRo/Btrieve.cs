using System.Runtime.InteropServices;

namespace DranoRo
{
    /// <summary>
    /// The coclass interface: it carries the default interface's GUID and names the class, so
    /// "new Btrieve()" creates a BtrieveClass.
    /// </summary>
    [ComImport]
    [Guid("A53D45FF-3720-4C3A-981A-01FC8AD2EC2E")]
    [CoClass(typeof(BtrieveClass))]
    public interface Btrieve : _Btrieve
    {
    }
}
