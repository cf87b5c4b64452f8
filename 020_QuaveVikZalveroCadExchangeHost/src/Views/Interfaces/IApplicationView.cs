namespace QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces
{
    /// <summary>
    /// The Application View Interface, namely ApplicationForm.
    /// </summary>
    public interface IApplicationView
    {
        /// <summary>
        /// Gets a value indicating whether this instance is dirty.
        /// </summary>
        /// <value><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</value>
        bool IsDirty { get; }
    }
}
