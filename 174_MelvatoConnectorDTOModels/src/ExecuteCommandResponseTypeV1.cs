namespace Melvato.Connector.DTO.Models
{
    public enum ExecuteCommandResponseTypeV1
    {
        RequestTimedOut = -7,
        InvalidIncident = -6,
        InvalidEmergencyResource = -5,
        InvalidUser = -4,
        InvalidCommand = -3,
        InvalidTransition = -2,
        InvalidOrMissingTransitionFields = -1,
        /// <summary>
        /// UnknownError is 0, so an unset response reads as an error, never as Success.
        /// </summary>
        UnknownError = 0,
        Success = 1,
        // Names that 146's delegate uses: new members after the ones above.
        InvalidData=-8
    }
}
