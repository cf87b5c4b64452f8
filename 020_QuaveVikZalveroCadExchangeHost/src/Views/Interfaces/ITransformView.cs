namespace QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces
{
    /// <summary>
    /// The Transform View Interface, namely DisplayTransformView.
    /// </summary>
    public interface ITransformView
    {
        /// <summary>
        /// Gets or sets the page template.
        /// </summary>
        /// <value>The page template.</value>
        string PageTemplate { get; set; }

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
