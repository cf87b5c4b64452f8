/*
 * Lists the three search methods that FindItem on the item collection interface takes.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoLix
{
	[Guid("3C5F97D8-3E48-4EFA-B782-5AB3A111986B")]
	public enum ENUM_DOITEMS_SEARCH_METHOD
	{
		ensmKey,
		ensmTag,
		ensmColumnData
	}
}
