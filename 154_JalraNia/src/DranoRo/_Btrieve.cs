/*
 * Declares a COM interface that the runtime binds to an existing COM type through its Guid, so
 * every member call is dispatched to that object rather than run in managed code. Every method
 * returns a short status code, and LastStatus exposes a short status for reading afterwards.
 * OpenFile takes the record object and an opening mode from ENUM_FILE_MODE, and FileIsOpen reports
 * whether a file is open.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DranoRo
{
    [Guid("A53D45FF-3720-4C3A-981A-01FC8AD2EC2E")]
    [ComImport]
    public interface _Btrieve
    {
        /// <summary>
        /// The getter and setter share one DispId, which is how COM pairs a property's get and put
        /// under a single dispatch id.
        /// </summary>
        [DispId(0x40030000)]
        bool ShowErrors
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030000)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030000)]
            [param: In]
            set;
        }
        [DispId(0x40030002)]
        bool TerminateIfCritical
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030002)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030002)]
            [param: In]
            set;
        }
        /// <summary>
        /// rRecord is marshalled as IDispatch, so it must be a COM-visible object; omitted
        /// arguments default to enNormal, false and -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)]
        short OpenFile([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object rRecord, [In, Out, Optional, DefaultParameterValue(ENUM_FILE_MODE.enNormal)] ref ENUM_FILE_MODE enumFileMode, [In, Out, Optional, DefaultParameterValue(false)] ref bool OpenOnFirstUse, [In, Out, Optional, DefaultParameterValue(-1)] ref int CacheTimeout);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000f)]
        short CloseFile();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001f)]
        short Save();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030022)]
        short Update();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030023)]
        short Insert();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030025)]
        short GetNext();
        /// <summary>
        /// KeyNum is passed by ref and defaults to 0 when omitted, so the callee may write a value
        /// back into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002e)]
        short GetGreaterOrEqual([In, Out, Optional, DefaultParameterValue((short)0)] ref short KeyNum);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030032)]
        short GetEqual([In, Out, Optional, DefaultParameterValue((short)0)] ref short KeyNum);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030036)]
        short GetFirst([In, Out, Optional, DefaultParameterValue((short)0)] ref short KeyNum);
        /// <summary>
        /// Read-only.
        /// </summary>
        [DispId(0x68030001)]
        short LastStatus { [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030000)]
        bool FileIsOpen { [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
