using System;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Views.Interfaces
{
    /// <summary>
    /// The settings that the presenter reads from and writes to the main window.
    /// </summary>
    public interface IMainWindowView
    {
        string MpsFolder { get; }
        string LoginID { get; set; }
        bool IsDebugInbound { get; set; }
        bool IsDebugOutbound { get; set; }
        bool IsDebugMdb { get; set; }
        bool IsDebugInternalChat { get; set; }
    }
}
