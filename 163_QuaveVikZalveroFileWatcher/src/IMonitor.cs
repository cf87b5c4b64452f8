/*
 * Declares the monitor's settings and its start and stop calls with fixed dispatch IDs. The
 * interface is hidden from COM, so COM clients reach Monitor through its AutoDual class interface.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.FileWatcher
{
    [Guid("83411DC5-DA62-437D-8D84-40EC01BACB72")]
    [ComVisible(false)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMonitor
    {
        [DispId(1)]
        string Filter { get; set; }

        [DispId(2)]
        bool StartMonitor();

        [DispId(3)]
        bool StopMonitor();

        [DispId(4)]
        string Path { get; set; }

        [DispId(5)]
        bool EnableEvents { get; set; }
    }
}
