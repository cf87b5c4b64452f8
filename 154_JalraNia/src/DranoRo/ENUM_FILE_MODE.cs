using System;
using System.Runtime.InteropServices;

namespace DranoRo
{
    /// <summary>
    /// Values cross into COM unchanged, so the negative numbers must stay exactly as they are.
    /// </summary>
    [Guid("A87066FF-3497-42A4-86E4-3B128CEEE76F")]
    public enum ENUM_FILE_MODE
    {
        enNormal,
        // The name 083 gives the normal mode.
        Normal = enNormal,
        enReadOnly = -2,
        enExclusive = -4
    }
}
