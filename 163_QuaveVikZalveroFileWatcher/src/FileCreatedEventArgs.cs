/*
 * Carries one file creation from Monitor to .NET or COM subscribers. Monitor sets IsCreated to
 * true and copies the name, change type text and full path from the watcher.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.FileWatcher
{
    [Guid("5248D949-ADA8-4598-B189-358C63FE602C")]
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public class FileCreatedEventArgs : EventArgs
    {
        #region Properties

        public bool IsCreated { get; set; }
        public string Name { get; set; }
        public string ChangeType { get; set; } //watcherChangeTypes.toString
        public string FullPath { get; set; }

        #endregion
    }
}
