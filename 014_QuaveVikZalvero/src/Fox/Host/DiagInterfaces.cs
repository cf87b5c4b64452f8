// The diag windows' view and model interfaces, which their classes name and no file held; nothing calls members
// through them.
namespace QuaveVik.Zalvero.Fox.Host.Models.Interfaces
{
    /// <summary>
    /// Interface used to talk a <see cref="InputDiagModel"/>)
    /// </summary>
    public interface IInputDiagModel
    {
    }

    /// <summary>
    /// Interface used to talk a <see cref="OutputDiagModel"/>)
    /// </summary>
    public interface IOutputDiagModel
    {
    }
}

namespace QuaveVik.Zalvero.Fox.Host.Views.Interfaces
{
    /// <summary>
    /// Interface used to talk a <see cref="InputDiagView"/>)
    /// </summary>
    public interface IInputDiagView
    {
    }

    /// <summary>
    /// Interface used to talk a <see cref="OutputDiagView"/>)
    /// </summary>
    public interface IOutputDiagView
    {
    }
}
