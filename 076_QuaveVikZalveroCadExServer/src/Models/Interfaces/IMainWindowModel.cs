using System;

namespace QuaveVik.Zalvero.CadEx.Server.Models.Interfaces
{
    /// <summary>
    /// Interface used to talk a <see cref="MainWindowModel"/>
    /// </summary>
    public interface IMainWindowModel
    {
        string LoginID { get; set; }
        string MpsDataDirectory { get; set; }
        string DepFileDirectory { get; set; }
        string ExeFileDirectory { get; set; }
        string MelmeDorToZALVEROCloseActionCode { get; set; }
        Boolean IsDebugInbound { get; set; }
        Boolean IsDebugOutbound { get; set; }
        Boolean IsDebugMdb { get; set; }
        Boolean IsDebugInternalChat { get; set; }
    }
}
