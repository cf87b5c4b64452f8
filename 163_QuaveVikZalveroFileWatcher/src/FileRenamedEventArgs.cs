/*
 * Carries one rename from Monitor to .NET or COM subscribers. Monitor sets IsRenamed to true and
 * copies the change type text, the new name and full path, and the old name and full path.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.FileWatcher
{
    [Guid("6FB863E6-94A2-426D-ACE7-3F98FDA14D88")]
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public class FileRenamedEventArgs : EventArgs
    {
        #region Properties

        public bool IsRenamed { get; set; }
        public string ChangeType { get; set; } //watcherChangeTypes.toString
        public string Name { get; set; }
        public string FullPath { get; set; }
        public string OldName { get; set; }
        public string OldFullPath { get; set; }

        #endregion
    }
}
