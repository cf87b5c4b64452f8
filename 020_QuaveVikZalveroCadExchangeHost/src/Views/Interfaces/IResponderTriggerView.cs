namespace QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces
{
    /// <summary>
    /// The Responder Trigger View Interface, namely DisplayResponderTriggerView.
    /// </summary>
    public interface IResponderTriggerView
    {
        /// <summary>
        /// Gets or sets a value indicating whether [responder dispatch].
        /// </summary>
        /// <value><c>true</c> if [responder dispatch]; otherwise, <c>false</c>.</value>
        bool ResponderDispatch { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [responder enroute].
        /// </summary>
        /// <value><c>true</c> if [responder enroute]; otherwise, <c>false</c>.</value>
        bool ResponderEnroute { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [responder arrive].
        /// </summary>
        /// <value><c>true</c> if [responder arrive]; otherwise, <c>false</c>.</value>
        bool ResponderArrive { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [responder clear].
        /// </summary>
        /// <value><c>true</c> if [responder clear]; otherwise, <c>false</c>.</value>
        bool ResponderClear { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [responder arrive at hospital].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [responder arrive at hospital]; otherwise, <c>false</c>.
        /// </value>
        bool ResponderArriveAtHospital { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [responder clear from hospital].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [responder clear from hospital]; otherwise, <c>false</c>.
        /// </value>
        bool ResponderClearFromHospital { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [responder put back in quarters].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [responder put back in quarters]; otherwise, <c>false</c>.
        /// </value>
        bool ResponderPutBackInQuarters { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [responder put back in service].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [responder put back in service]; otherwise, <c>false</c>.
        /// </value>
        bool ResponderPutBackInService { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [EMS responder].
        /// </summary>
        /// <value><c>true</c> if [EMS responder]; otherwise, <c>false</c>.</value>
        bool EMSResponder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [FIRE responder].
        /// </summary>
        /// <value><c>true</c> if [FIRE responder]; otherwise, <c>false</c>.</value>
        bool FIREResponder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [POLICE responder].
        /// </summary>
        /// <value><c>true</c> if [POLICE responder]; otherwise, <c>false</c>.</value>
        bool POLICEResponder { get; set; }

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
