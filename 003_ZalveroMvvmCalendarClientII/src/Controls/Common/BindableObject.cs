namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Common
{
    /// <summary>
    /// The calendar controls' bindable base: the framework's BindableObject under the controls' namespace.
    /// </summary>
    public abstract class BindableObject : Zalvero.Mvvm.Core.BindableObject
    {
    }
}
