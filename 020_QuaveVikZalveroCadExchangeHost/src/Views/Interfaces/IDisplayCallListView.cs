namespace QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces
{
    /// <summary>
    /// The Display Call List View Interface, namely DisplayCallListView.
    /// </summary>
    public interface IDisplayCallListView
    {
        /// <summary>
        /// Gets or sets a value indicating whether [display call list].
        /// </summary>
        /// <value><c>true</c> if [display call list]; otherwise, <c>false</c>.</value>
        bool DisplayCallList { get; set; }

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
