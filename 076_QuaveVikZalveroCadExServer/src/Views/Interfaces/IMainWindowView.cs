using System;

namespace QuaveVik.Zalvero.CadEx.Server.Views.Interfaces
{
    /// <summary>
    /// The settings that the presenter reads from and writes to the main window.
    /// </summary>
    public interface IMainWindowView
    {
        string LoginID { get; set; }
        string MpsDataDirectory { get; set; }
        string DepFileDirectory { get; set; }
        string ExeFileDirectory { get; set; }
        string MelmeDorToZALVEROCloseActionCode { get; set; }
        bool IsDebugInbound { get; set; }
        bool IsDebugOutbound { get; set; }
        bool IsDebugMdb { get; set; }
        bool IsDebugInternalChat { get; set; }
        bool IsDirty { get; }
    }
}
