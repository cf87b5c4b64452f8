/*
 * Declares the IDispatch-only COM interface exposing Initialize and both case lookups at fixed
 * dispatch IDs 1 to 3.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Rms.Crash.Exporter
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("2d92402b-6d80-4f5e-83f3-9f174eb6ae9d")]
	public interface _CrashExporter
	{
		[DispId(1)]
		void Initialize(string exePath);
		[DispId(2)]
		string[] GetCaseExportErrors(string CaseNum);
		[DispId(3)]
		string[] GetCaseExportData(string CaseNum);
	}
}
