namespace QuaveVik.Zalvero.CadEx.Server.Common.Helpers
{
    /// <summary>
    /// Names shared with the MelmeDor packets: the field keys under which XMLHelper hands on what
    /// it read from a query or unit status packet (each the packet element's own name), the call
    /// data element that carries the disposition, and the CadXBus hang-up result for a call that
    /// was hung up.
    /// </summary>
    public static class MelmeDorConstants
    {
        public const string ActivityReasonText = "ActivityReasonText";
        public const string AddressRadiusText = "AddressRadiusText";
        public const string AddressSecondaryUnitText = "AddressSecondaryUnitText";
        public const string ConveyanceColorPrimaryText = "ConveyanceColorPrimaryText";
        public const string ConveyanceColorSecondaryText = "ConveyanceColorSecondaryText";
        public const string ConveyanceRegistrationPlateCategoryText = "ConveyanceRegistrationPlateCategoryText";
        public const string DateTime = "DateTime";
        public const string Given1 = "Given1";
        public const string Given2 = "Given2";
        public const string IdentificationID = "IdentificationID";
        public const string ItemCategoryText = "ItemCategoryText";
        public const string ItemMakeName = "ItemMakeName";
        public const string ItemModelName = "ItemModelName";
        public const string ItemModelYearDate = "ItemModelYearDate";
        public const string LocationCityName = "LocationCityName";
        public const string LocationCountyName = "LocationCountyName";
        public const string LocationPostalCode = "LocationPostalCode";
        public const string LocationStateUSPostalServiceCode = "LocationStateUSPostalServiceCode";
        public const string PersonAgeMeasure = "PersonAgeMeasure";
        public const string PersonBirthDate = "PersonBirthDate";
        public const string PersonGivenName = "PersonGivenName";
        public const string PersonMiddleName = "PersonMiddleName";
        public const string PersonSexCode = "PersonSexCode";
        public const string PersonSurName = "PersonSurName";
        public const string RegistrationEffectiveDate = "RegistrationEffectiveDate";
        public const string RegistrationExpirationDate = "RegistrationExpirationDate";
        public const string RegistrationIdentification = "RegistrationIdentification";
        public const string RegistrationJurisdictionNCICLISCode = "RegistrationJurisdictionNCICLISCode";
        public const string StatusText = "StatusText";
        public const string StreetCategoryText = "StreetCategoryText";
        public const string StreetName = "StreetName";
        public const string StreetNumberText = "StreetNumberText";
        public const string StreetPostdirectionalText = "StreetPostdirectionalText";
        public const string StreetPredirectionalText = "StreetPredirectionalText";
        public const string Surname = "Surname";
        public const string VehicleIdentification = "VehicleIdentification";
        public const string OutOfVehicle = "OutOfVehicle";
        public const string StateHit = "StateHit";
        public const string ResponderInDanger = "ResponderInDanger";
        public const string ConveyanceRegistationTownCode = "ConveyanceRegistrationTownCode";
        public const string CallDataElementCallDispositionValue = "CallDispositionText";
        public const int DispOpIsHungUp = 1;
    }

    /// <summary>
    /// Event ids of the trace sources (TraceLogSource, Inbound/Outbound/Tcp/CadEx log sources).
    /// </summary>
    public enum TraceEvents { General = 1, Messages = 2 }
    public enum InboundLogEventIds { PacketReceived = 3 }
    public enum InboundErrorLogEventIds { InboundError = 4 }
    public enum OutboundLogEventIds { PacketSent = 5 }
    public enum OutboundErrorLogEventIds { OutBoundError = 6 }
    public enum CadExLogEventIds { PacketOut = 7 }
    public enum CadExErrorLogEventIds { CadExError = 8 }
    public enum TcpErrorLogEventIds { TcpError = 9 }
}
