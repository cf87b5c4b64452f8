using System;
using System.Runtime.InteropServices;

namespace DranoRo
{
    /// <summary>
    /// Values cross into COM unchanged, so the negative numbers must stay exactly as they are.
    /// </summary>
    [Guid("A87066FF-3497-42A4-86E4-3B128CEEE76F")]
    [TypeIdentifier("fa49a603-ce61-4413-95d1-63b186d41538", "DranoRo.ENUM_FILE_MODE")]
    public enum ENUM_FILE_MODE
    {
        enNormal,
        enReadOnly = -2,
        enExclusive = -4
    }
}
