/*
 * COM dispatch interface implemented by Exporter, letting late-bound callers initialize an export
 * and fetch a case's errors and data through fixed dispatch IDs.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Exporter
{
    /// <summary>
    /// Interface definition for Exporter.Exporter
    /// </summary>
    [Guid("9D6DC3AA-07B7-4F5D-8C1C-B80524CD6186")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Exporter
    {
        /// <summary>
        /// Call this first: until it selects a plug-in, the two case methods return empty arrays.
        /// </summary>
        [DispId(1)]
        void Initialize(string executablePath, int submissionTypeValue);

        [DispId(2)]
        // ReSharper disable once StringLiteralTypo
        string[] GetCaseExportErrors(string caseNumber);
        [DispId(3)]
        string[] GetCaseExportData(string caseNumber);
    }
}
