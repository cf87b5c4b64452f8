namespace QuaveVik.Zalvero.Business.Common
{
    /// <summary>
    /// Indicates how urgently the field should be filled in.
    /// </summary>
    public enum ENUM_FIELD_REQUIREMENT
    {
        /// <summary>
        /// Field must be populated when possible.  
        /// The form should not be allowed to leave this field until a valid value has been obtained. 
        /// </summary>
        enregImmediatelyRequired = 0,

        /// <summary>
        /// Field is optional and can be bypassed at any point.
        /// </summary>
        enregNotRequired = 1,

        /// <summary>
        /// Field is required but can stay with an invalid value until the form is closed.
        /// </summary>
        /// <remarks>
        /// It is up the form to enforce this requirement.
        /// </remarks>
        enregPageRequired = 2,

        /// <summary>
        /// Field will be assigned a value if it is populated but can be skipped otherwise.
        /// </summary>
        /// <remarks>
        /// When a validation does not exist for this field, then any value will be assigned.
        /// This setting is intended for fields where a suggested value can be used, but any field can be assigned.
        /// </remarks>
        enregValWhenBlank = 3,

        /// <summary>
        /// Field can be skipped, but will be assigned a value of the field has changed or if skipped. 
        /// </summary>
        /// <remarks>
        /// When a validation does not exist for this field, then any value can be assigned once the field has changed focus.
        /// This setting is intended for fields where a suggested (as defined in the validation object) value can be used, but any field can be assigned as in EVALWHENBLANK.
        /// </remarks>
        enregValWhenUnchanged = 4
    }
}
