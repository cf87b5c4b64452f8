namespace Melvato.Connector.DTO.Models
{
    public enum AuthenticationResultTypeV1
    {
        /// <summary>
        /// Only Success is positive and the failures are negative. 0 names no member, so an unset
        /// value matches none of them.
        /// </summary>
        Success = 1,
        InvalidLoginAttempt = -1,
        AccountDisabled = -2,
        AccountLocked = -3,
        PasswordExpired = -4,
        MultiFactorRequired = -5,
        UnknownUser = -6,
        // Names that 146's delegate uses: new members after the ones above.
        InvalidData=-7
    }
}
