/*
 * COM clients implement this dispatch interface to receive Monitor's events. Monitor names it in
 * ComSourceInterfaces, and the method names must match Monitor's event names for the two to
 * connect.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.FileWatcher
{
    [Guid("D28913E2-D753-4F34-92A7-3CD5BD2E9651")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IMonitorEvents
    {
        [DispId(1)]
        void FileCreated(object sender, FileCreatedEventArgs e);

        [DispId(2)]
        void FileRenamed(object sender, FileRenamedEventArgs e);

        [DispId(3)]
        void FileDeleted(object sender, FileDeletedEventArgs e);
    }
}
