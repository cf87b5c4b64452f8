/*
 * Declares a COM interface bound by its Guid, with strings marshalled as BSTR.
 * InitilizeAppSettings takes a disk array by ref, a system string, several flags and an owner
 * name. ExportRMSCaseForDataShare takes a case number and returns a bool, while the case text,
 * error number and error message come back through ref parameters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EllaVio
{
    [Guid("56088617-4ED2-4FFE-B4F8-AA4762DFD00D")]
    [ComImport]
    public interface _RmsImportExportCase
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void InitilizeAppSettings([In, Out] ref Array cDisk, [In, MarshalAs(UnmanagedType.BStr)] string cSystem, [In] bool cMPSINSTALLED, [In] bool cLAPPAKINSTALLED, [In] bool cVOICELESS, [In, MarshalAs(UnmanagedType.BStr)] string cOWNER_NAME_STR, [In] bool bSuppressErrorDisplay);
        /// <summary>
        /// Omitted optional arguments default to empty strings, false and 99.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)]
        bool ExportRMSCaseForDataShare([In, MarshalAs(UnmanagedType.BStr)] string caseNumber, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string ReturnCaseByString, [In, Out] ref short ErrNum, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string ErrMsg, [Optional, In, Out, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] ref string MyAgencyID, [Optional, In, DefaultParameterValue(false)] bool bExcludeJuv, [Optional, In, DefaultParameterValue((short)99)] short submissionType, [Optional, In, Out, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] ref string destinationWorkstationName);
    }
}
