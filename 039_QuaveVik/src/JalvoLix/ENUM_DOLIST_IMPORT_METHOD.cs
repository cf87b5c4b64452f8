/*
 * Enumerates three import methods under a fixed GUID for COM interop.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoLix
{
	[Guid("ED2163B8-7A43-4D9A-AE6F-B34666907AFB")]
	public enum ENUM_DOLIST_IMPORT_METHOD
	{
		enimPIPEDelimited,
		enimMSGDelimited,
		enimXMLDoc
	}
}
