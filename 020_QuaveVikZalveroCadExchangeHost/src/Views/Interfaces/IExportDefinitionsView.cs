using QuaveVik.Zalvero.CadExchange.Host.Common;

namespace QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces
{
    /// <summary>
    /// The Export Definitions View Interface, namely DisplayExportDefinitionsView.
    /// </summary>
    public interface IExportDefinitionsView
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
        bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [include police responders].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [include police responders]; otherwise, <c>false</c>.
        /// </value>
        bool IncludePoliceResponders { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [include fire responders].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [include fire responders]; otherwise, <c>false</c>.
        /// </value>
        bool IncludeFireResponders { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [include EMS responders].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [include EMS responders]; otherwise, <c>false</c>.
        /// </value>
        bool IncludeEMSResponders { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [include narratives].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [include narratives]; otherwise, <c>false</c>.
        /// </value>
        bool IncludeNarratives { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [include vehicles].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [include vehicles]; otherwise, <c>false</c>.
        /// </value>
        bool IncludeVehicles { get; set; }

        /// <summary>
        /// Gets or sets the config ID.
        /// </summary>
        /// <value>The config ID.</value>
        string ConfigID { get; set; }

        /// <summary>
        /// Gets or sets the agency ID.
        /// </summary>
        /// <value>The agency ID.</value>
        string AgencyID { get; set; }

        /// <summary>
        /// Gets or sets the license limit.
        /// </summary>
        /// <value> The license limit.</value>
        int LicenseLimit { get; set; }

        /// <summary>
        /// Gets or sets the type of the config.
        /// </summary>
        /// <value>The type of the config.</value>
        string ConfigType { get; set; }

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
