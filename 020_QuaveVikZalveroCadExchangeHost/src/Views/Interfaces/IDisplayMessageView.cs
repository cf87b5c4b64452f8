namespace QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces
{
    /// <summary>
    /// The Display Message View Interface, namely DisplayMessageView.
    /// </summary>
    public interface IDisplayMessageView
    {
        /// <summary>
        /// Gets or sets a value indicating whether [display message].
        /// </summary>
        /// <value><c>true</c> if [display message]; otherwise, <c>false</c>.</value>
        bool DisplayMessage { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is dirty.
        /// </summary>
        /// <value><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</value>
        bool IsDirty { get; }

        /// <summary>
        /// Shows the validation errors.
        /// </summary>
        /// <param name="errorMessages">The error messages.</param>
        void ShowValidationErrors(QuaveVik.Zalvero.CadExchange.Host.Common.ErrorMessageCollection errorMessages);
    }
}
