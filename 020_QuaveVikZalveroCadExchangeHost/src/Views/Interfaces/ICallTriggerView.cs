namespace QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces
{
    /// <summary>
    /// The Call Trigger View Interface, namely DisplayCallTriggerView.
    /// </summary>
    public interface ICallTriggerView
    {
        /// <summary>
        /// Gets or sets a value indicating whether [call created].
        /// </summary>
        /// <value><c>true</c> if [call created]; otherwise, <c>false</c>.</value>
        bool CallCreated { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [call general].
        /// </summary>
        /// <value><c>true</c> if [call general]; otherwise, <c>false</c>.</value>
        bool CallGeneral { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [call location].
        /// </summary>
        /// <value><c>true</c> if [call location]; otherwise, <c>false</c>.</value>
        bool CallLocation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [call parties].
        /// </summary>
        /// <value><c>true</c> if [call parties]; otherwise, <c>false</c>.</value>
        bool CallParties { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [call vehicles].
        /// </summary>
        /// <value><c>true</c> if [call vehicles]; otherwise, <c>false</c>.</value>
        bool CallVehicles { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [call narrative].
        /// </summary>
        /// <value><c>true</c> if [call narrative]; otherwise, <c>false</c>.</value>
        bool CallNarrative { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [call emd].
        /// </summary>
        /// <value><c>true</c> if [call emd]; otherwise, <c>false</c>.</value>
        bool CallEMD { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [call location changes].
        /// </summary>
        /// <value><c>true</c> if [call location changes]; otherwise, <c>false</c>.</value>
        bool CallLocationChanges { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [call cases].
        /// </summary>
        /// <value><c>true</c> if [call cases]; otherwise, <c>false</c>.</value>
        bool CallCases { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [call close].
        /// </summary>
        /// <value><c>true</c> if [call close]; otherwise, <c>false</c>.</value>
        bool CallClose { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [call party numbers].
        /// </summary>
        /// <value><c>true</c> if [call party numbers]; otherwise, <c>false</c>.</value>
        bool CallPartyNumbers { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [call protocols].
        /// </summary>
        /// <value><c>true</c> if [call protocols]; otherwise, <c>false</c>.</value>
        bool CallProtocols { get; set; }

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
