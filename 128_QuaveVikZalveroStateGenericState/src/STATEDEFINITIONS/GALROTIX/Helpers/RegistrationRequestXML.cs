/*
 * Builds a registration inquiry request as one unindented XML string from thirty-eight caller
 * strings in a single LINQ to XML expression. The header and the payload sections from business
 * options through boat follow the same layout and fixed values as PropertyRequestXML. The
 * differences there are ServiceName RegistrationInquiry and the payload element
 * RegistrationInquiry_Request. Six more sections then carry case tracking, property sighting,
 * reason code, image flag, miscellaneous text and legacy text. The static namespace fields qualify
 * every element name, and the returned string is the only result.
 */
using System.Xml.Linq;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers
{
    /// <summary>
    /// Separate from PropertyRequestXML although both expose a static BuildRegTransaction, so
    /// callers choose the message kind by class name. The header and shared sections are
    /// duplicated, so a change meant for both messages has to be made in both classes.
    /// </summary>
    public class RegistrationRequestXML
    {
        /// <summary>
        /// Each value has to equal the matching xmlns attribute string on the root element, because
        /// LINQ to XML reuses a declared prefix only for an identical namespace URI. For example,
        /// nysExt + "ReasonCode" serializes as nysExt:ReasonCode only because of that match.
        /// </summary>
        private static XNamespace nysDoc = "http://exchanges.state.ny.us/ij/Doc";
        private static XNamespace u = "http://niem.gov/niem/universal/1.0";
        private static XNamespace j = "http://niem.gov/niem/domains/justice/1.0";
        private static XNamespace c = "http://niem.gov/niem/common/1.0";
        private static XNamespace nysExt = "http://exchanges.state.ny.us/ij/Ext";
        private static XNamespace nysCommon = "http://exchanges.state.ny.us/common";

        /// <summary>
        /// The first thirty-two parameters mean the same as in
        /// PropertyRequestXML.BuildRegTransaction, and the last six feed only the trailing
        /// sections. No argument is checked: null gives an empty self-closing element and an empty
        /// string an empty tag pair, so every element of the layout is always present in the
        /// output.
        /// </summary>
        public static string BuildRegTransaction(string headerTransactionName, string headerMessageID, string headerDestinationLogicalName, string headerSourceORI, string headerUserId, string headerCreationTimeStamp, string businessOptionsAction, string businessOptionsMessageKey, string businessOptionsMessageType, string businessOptionsRelatedSearchHitIndicator, string businessOptionsHistoryIndicator, string businessOptionsNoGeneratedIndicator, string businessOptionsDispatchOfficerName, string businessOptionsDispatchLocationText, string businessOptionsNCIBIndicator, string agencyOrganizationId, string agencyDestinationId, string requestorPersonFullName, string requestorLocationDescriptionText, string operatorPersonOtherId, string personPersonFullName, string personPersonAgeMeasure, string personPersonBirthDate, string personPersonSexCode, string PersonPartialBirthDateText, string vehicleVehicleID, string vehicleVehicleMakeCode, string vehicleVehicleRegistrationPlateID, string vehicleIDExpirationDate, string vehicleRegistrationPlateCategoryCode, string boatBoatRegistrationID, string boatBoatHullID, string caseTrackingID, string propertySightedIndicator, string reasonCode, string imageIndicator, string miscellaneousText, string legacyText)
        {
            string message = string.Empty;

            // The tree is built inside out as one nested constructor call, and argument order is
            // document order. The added sections therefore follow Boat, and LegacyText is the last
            // child of RegistrationInquiry_Request. PropertySightedIndicator is nested two levels
            // down under Property and PropertyAugmentation, and the case ID sits under
            // OriginatingCase, CaseTrackingID and ID. Each of the six added values fills exactly
            // one element.
            XElement root = new XElement(nysCommon + "NYSMessage",
            new XAttribute(XNamespace.Xmlns + "nysCommon", "http://exchanges.state.ny.us/common"),
            new XAttribute(XNamespace.Xmlns + "nysDoc", "http://exchanges.state.ny.us/ij/Doc"),
            new XAttribute(XNamespace.Xmlns + "nysExt", "http://exchanges.state.ny.us/ij/Ext"),
            new XAttribute(XNamespace.Xmlns + "u", "http://niem.gov/niem/universal/1.0"),
            new XAttribute(XNamespace.Xmlns + "j", "http://niem.gov/niem/domains/justice/1.0"),
            new XAttribute(XNamespace.Xmlns + "c", "http://niem.gov/niem/common/1.0"),
            new XElement(nysCommon + "NYSHeader",
            new XElement(nysCommon + "HeaderVersion", "1"),
            new XElement(nysCommon + "ServiceName", "RegistrationInquiry"),
            new XElement(nysCommon + "ServiceVersion", "1"),
            new XElement(nysCommon + "TransactionName", headerTransactionName),
            new XElement(nysCommon + "TransactionType", "RETRIEVE"),
            new XElement(nysCommon + "MessageID", headerMessageID),
            new XElement(nysCommon + "MessagePriority", "0"),
            new XElement(nysCommon + "MessageType", "REQUEST"),
            new XElement(nysCommon + "RequestOriginator", "METRO"),
            new XElement(nysCommon + "SourceLogicalName", ""),
            new XElement(nysCommon + "DestinationLogicalName", headerDestinationLogicalName),
            new XElement(nysCommon + "NotificationDestinations", ""),
            new XElement(nysCommon + "SourceORI", headerSourceORI),
            new XElement(nysCommon + "DestinationORI", ""),
            new XElement(nysCommon + "PayloadFormat", "cXml"),
            new XElement(nysCommon + "FuturePath", "https://commsrv.example:4443/IJServices/GALROTIX/IJPResponse"),
            new XElement(nysCommon + "PastPath", ""),
            new XElement(nysCommon + "DelayedResponsePath", ""),
            new XElement(nysCommon + "LogLevel", "ERROR"),
            new XElement(nysCommon + "ErrorID", ""),
            new XElement(nysCommon + "UserID", headerUserId),
            new XElement(nysCommon + "CreationTimestamp", headerCreationTimeStamp),
            new XElement(nysCommon + "ExpiryPeriod", ""),
            new XElement(nysCommon + "ConfidentialityFlag", "OFF")),
            new XElement(nysCommon + "NYSPayload",
            new XElement(nysCommon + "NYSRequest",
            new XElement(nysDoc + "RegistrationInquiry_Request",
            new XElement(nysExt + "BusinessOptions",
            new XElement(nysExt + "Action", businessOptionsAction),
            new XElement(nysExt + "MessageKey", businessOptionsMessageKey),
            new XElement(nysExt + "MessageType", businessOptionsMessageType),
            new XElement(nysExt + "RelatedSearchHitIndicator", businessOptionsRelatedSearchHitIndicator),
            new XElement(nysExt + "HistoryIndicator", businessOptionsHistoryIndicator),
            new XElement(nysExt + "NoGeneratedIndicator", businessOptionsNoGeneratedIndicator),
            new XElement(nysExt + "DispatchOfficerName", businessOptionsDispatchOfficerName),
            new XElement(nysExt + "DispatchLocationText", businessOptionsDispatchLocationText),
            new XElement(nysExt + "NICBIndicator", businessOptionsNCIBIndicator)),
            new XElement(nysExt + "Agency",
            new XElement(j + "OrganizationORIID", new XElement(u + "ID", agencyOrganizationId)),
            new XElement(nysExt + "DestinationID", new XElement(u + "ID", agencyDestinationId))),
            new XElement(nysExt + "Requestor",
            new XElement(u + "PersonName", new XElement(u + "PersonFullName", requestorPersonFullName)),
            new XElement(c + "Location",
                        new XElement(u + "LocationDescriptionText", requestorLocationDescriptionText))),
            new XElement(nysExt + "Operator",
            new XElement(j + "PersonOtherID", new XElement(u + "ID", operatorPersonOtherId))),
            new XElement(nysExt + "Person",
            new XElement(u + "PersonName", new XElement(u + "PersonFullName", personPersonFullName)),
            new XElement(u + "PersonAgeMeasure", personPersonAgeMeasure),
            new XElement(u + "PersonBirthDate", personPersonBirthDate),
            new XElement(c + "PersonSexCode", personPersonSexCode),
            new XElement(nysExt + "PersonPartialBirthDateText", PersonPartialBirthDateText)),
            new XElement(nysExt + "Vehicle",
            new XElement(c + "VehicleID", new XElement(u + "ID", vehicleVehicleID)),
            new XElement(c + "VehicleMakeCode", vehicleVehicleMakeCode)),
            new XElement(nysExt + "VehicleRegistration",
            new XElement(c + "VehicleRegistrationPlateID", new XElement(u + "ID", vehicleVehicleRegistrationPlateID)),
            new XElement(u + "IDExpirationDate", vehicleIDExpirationDate),
            new XElement(c + "VehicleRegistrationPlateCategoryCode", vehicleRegistrationPlateCategoryCode)),
            new XElement(nysExt + "Boat",
            new XElement(c + "BoatRegistrationID", new XElement(u + "ID", boatBoatRegistrationID)),
            new XElement(c + "BoatHullID", new XElement(u + "ID", boatBoatHullID))),
            new XElement(nysExt + "OriginatingCase",
            new XElement(c + "CaseTrackingID", new XElement(u + "ID", caseTrackingID))),
            new XElement(nysExt + "Property",
            new XElement(j + "PropertyAugmentation",
            new XElement(j + "PropertySightedIndicator", propertySightedIndicator))),
            new XElement(nysExt + "ReasonCode", reasonCode),
            new XElement(nysExt + "Image",
            new XElement(nysExt + "ImageIndicator", imageIndicator)),
            new XElement(nysExt + "AdditionalInformation",
            new XElement(nysExt + "MiscellaneousText", miscellaneousText)),
            new XElement(nysExt + "LegacyText", legacyText)))));

            // Serialized without indentation, line breaks or an XML declaration. Reserved
            // characters in values are escaped, so a miscellaneousText of 1<2 comes out as 1&lt;2.
            // Null arguments raise no exception here because null content was skipped when the
            // tree was built.
            message = root.ToString(SaveOptions.DisableFormatting);
            return message;
        }
    }
}
