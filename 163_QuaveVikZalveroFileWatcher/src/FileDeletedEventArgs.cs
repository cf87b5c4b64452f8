/*
 * Carries one file deletion from Monitor to .NET or COM subscribers. Monitor sets IsDeleted to
 * true and copies the name, change type text and full path.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.FileWatcher
{
    [Guid("51AC3C47-021D-4859-9E5E-0FA262540E4E")]
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public class FileDeletedEventArgs : EventArgs
    {
        #region Properties

        public bool IsDeleted { get; set; }
        public string Name { get; set; }
        public string ChangeType { get; set; } //watcherChangeTypes.toString
        public string FullPath { get; set; }

        #endregion
    }
}
