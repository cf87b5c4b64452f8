using QuaveVik.Zalvero.CadExchange.Host.Common;

namespace QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces
{
    /// <summary>
    /// The Export Delivery View Interface, namely DisplayExportDeliveryView.
    /// </summary>
    public interface IExportDeliveryView
    {
        /// <summary>
        /// Gets or sets a value indicating whether [file].
        /// </summary>
        /// <value><c>true</c> if [file]; otherwise, <c>false</c>.</value>
        bool File { get; set; }

        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        /// <value>The file path.</value>
        string FilePath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [delete file].
        /// </summary>
        /// <value><c>true</c> if [delete file]; otherwise, <c>false</c>.</value>
        bool DeleteFile { get; set; }

        /// <summary>
        /// Gets or sets the file name prefix.
        /// </summary>
        /// <value>The file name prefix.</value>
        string FileNamePrefix { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [include EMS responders].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [include EMS responders]; otherwise, <c>false</c>.
        /// </value>
        bool IncludeEMSResponders { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [include FIRE responders].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [include FIRE responders]; otherwise, <c>false</c>.
        /// </value>
        bool IncludeFIREResponders { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [include POLICE responders].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [include POLICE responders]; otherwise, <c>false</c>.
        /// </value>
        bool IncludePOLICEResponders { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is dirty.
        /// </summary>
        /// <value><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</value>
        bool IsDirty { get; }

        /// <summary>
        /// Shows the validation errors.
        /// </summary>
        /// <param name="errorMessages">The error messages.</param>
        void ShowValidationErrors(ErrorMessageCollection errorMessages);
    }
}
