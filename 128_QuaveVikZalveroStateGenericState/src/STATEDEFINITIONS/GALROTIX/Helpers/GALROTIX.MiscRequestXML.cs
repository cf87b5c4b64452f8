/*
 * Builds the text of one miscellaneous inquiry request message as a single XML string. The one
 * static method takes every request value as a string argument and places each into a fixed
 * element tree made of a header and a payload. It fills the remaining header fields with constants
 * and serializes the tree without formatting. No state is kept between calls beyond the shared
 * namespace fields, so calls need no particular order and each call builds a fresh tree.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers
{
    using System.Xml.Linq;
    
    /// <summary>
    /// Has only static members, so it is used through the class name without creating an instance.
    /// </summary>
    public class MiscRequestXML
    {
        /// <summary>
        /// Each XNamespace is joined to a local name with + to form the qualified name of an
        /// element. The prefix seen in the output comes from the xmlns attributes on the root
        /// element, not from these field names. The six fields are set once and shared by every
        /// call.
        /// </summary>
        private static XNamespace nysDoc = "http://exchanges.state.ny.us/ij/Doc";
        private static XNamespace u = "http://niem.gov/niem/universal/1.0";
        private static XNamespace j = "http://niem.gov/niem/domains/justice/1.0";
        private static XNamespace c = "http://niem.gov/niem/common/1.0";
        private static XNamespace nysExt = "http://exchanges.state.ny.us/ij/Ext";
        private static XNamespace nysCommon = "http://exchanges.state.ny.us/common"; 

        /// <summary>
        /// All 32 arguments are strings taken by position, so swapping two of them still compiles
        /// and puts values in the wrong elements. Each argument becomes the text of one element,
        /// with no trimming, validation or date formatting, so birth dates and the creation
        /// timestamp must arrive already in the text form the receiver expects. Only six header
        /// values come from the caller. The service name, transaction and message type, originator,
        /// payload format, log level and confidentiality flag are fixed, so every message built
        /// here is a RETRIEVE request.
        /// </summary>
        public static string BuildRegTransaction(string headerTransactionName, string headerMessageID, string headerDestinationLogicalName, 
            string headerSourceORI, string headerUserId, string headerCreationTimeStamp, string businessOptionsAction, string businessOptionsMessageKey,
            string businessOptionsMessageType, string businessOptionsRelatedSearchHitIndicator, string businessOptionsHistoryIndicator, string businessOptionsNoGeneratedIndicator,
            string businessOptionsDispatchOfficerName, string businessOptionsDispatchLocationText, string businessOptionsNCIBIndicator, string agencyOrganizationId, string agencyDestinationId,
            string requestorPersonFullName, string requestorLocationDescriptionText, string operatorPersonOtherId, string personPersonFullName,
            string personPersonAgeMeasure, string personPersonBirthDate, string personPersonSexCode, string PersonPartialBirthDateText, string vehicleVehicleID,
            string vehicleVehicleMakeCode, string vehicleVehicleRegistrationPlateID, string vehicleIDExpirationDate, string vehicleRegistrationPlateCategoryCode,
            string boatBoatRegistrationID, string boatBoatHullID)
        {
            // Replaced by the serialized message before the return, so this empty value never
            // reaches the caller.
            string tranXML = string.Empty;

            // The xmlns attributes declare all six prefixes on the root. The serializer therefore
            // writes each namespace once there and uses the short prefixes on inner elements
            // instead of redeclaring namespaces further down. Every section from BusinessOptions
            // through Boat is always emitted, whether or not its values are filled in. A null
            // argument gives its element no content, so it is written self-closing. The literal
            // empty strings in the header give an element with separate open and close tags and
            // nothing between them. For example, a null boat hull ID yields an empty self-closing
            // ID element inside BoatHullID.
            XElement message =
                new XElement(nysCommon + "NYSMessage",
                    new XAttribute(XNamespace.Xmlns + "nysCommon", "http://exchanges.state.ny.us/common"),
                    new XAttribute(XNamespace.Xmlns + "nysDoc", "http://exchanges.state.ny.us/ij/Doc"),
                    new XAttribute(XNamespace.Xmlns + "nysExt", "http://exchanges.state.ny.us/ij/Ext"),
                    new XAttribute(XNamespace.Xmlns + "u", "http://niem.gov/niem/universal/1.0"),
                    new XAttribute(XNamespace.Xmlns + "j", "http://niem.gov/niem/domains/justice/1.0"),
                    new XAttribute(XNamespace.Xmlns + "c", "http://niem.gov/niem/common/1.0"),

                    new XElement(nysCommon + "NYSHeader",
                        new XElement(nysCommon + "HeaderVersion", "1"),
                        new XElement(nysCommon + "ServiceName", "MiscellaneousInquiry"),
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

                        new XElement(nysCommon + "FuturePath", "https://commsrv.agency.example:4443/IJServices/GALROTIX/IJPResponse"),
                        new XElement(nysCommon + "PastPath", ""),
                        new XElement(nysCommon + "DelayedResponsePath", ""),
                        new XElement(nysCommon + "LogLevel", "ERROR"),
                        new XElement(nysCommon + "ErrorID", ""),

                        new XElement(nysCommon + "UserID", headerUserId),
                        new XElement(nysCommon + "CreationTimestamp", headerCreationTimeStamp),
                        new XElement(nysCommon + "ExpiryPeriod", ""),
                        new XElement(nysCommon + "ConfidentialityFlag", "OFF")
                    ),

                    new XElement(nysCommon + "NYSPayload",
                        new XElement(nysCommon + "NYSRequest",
                            new XElement(nysDoc + "MiscellaneousInquiry_Request",
                                new XElement(nysExt + "BusinessOptions",
                                    new XElement(nysExt + "Action", businessOptionsAction),
                                    new XElement(nysExt + "MessageKey", businessOptionsMessageKey),
                                    new XElement(nysExt + "MessageType", businessOptionsMessageType),
                                    new XElement(nysExt + "RelatedSearchHitIndicator", businessOptionsRelatedSearchHitIndicator),
                                    new XElement(nysExt + "HistoryIndicator", businessOptionsHistoryIndicator),
                                    new XElement(nysExt + "NoGeneratedIndicator", businessOptionsNoGeneratedIndicator),
                                    new XElement(nysExt + "DispatchOfficerName", businessOptionsDispatchOfficerName),
                                    new XElement(nysExt + "DispatchLocationText", businessOptionsDispatchLocationText),
                                    new XElement(nysExt + "NICBIndicator", businessOptionsNCIBIndicator)
                                ),
                                new XElement(nysExt + "Agency",
                                    new XElement(j + "OrganizationORIID",
                                        new XElement(u + "ID", agencyOrganizationId)
                                    ),
                                    new XElement(nysExt + "DestinationID",
                                        new XElement(u + "ID", agencyDestinationId)
                                    )
                                ),
                                new XElement(nysExt + "Requestor",
                                    new XElement(u + "PersonName",
                                        new XElement(u + "PersonFullName", requestorPersonFullName)
                                    ),
                                    new XElement(c + "Location",
                                        new XElement(u + "LocationDescriptionText", requestorLocationDescriptionText)
                                    )
                                ),
                                new XElement(nysExt + "Operator",
                                    new XElement(j + "PersonOtherID",
                                        new XElement(u + "ID", operatorPersonOtherId)
                                    )
                                ),
                                new XElement(nysExt + "Person",
                                    new XElement(u + "PersonName",
                                        new XElement(u + "PersonFullName", personPersonFullName)
                                    ),
                                    new XElement(u + "PersonAgeMeasure", personPersonAgeMeasure),
                                    new XElement(u + "PersonBirthDate", personPersonBirthDate),
                                    new XElement(c + "PersonSexCode", personPersonSexCode),
                                    new XElement(nysExt + "PersonPartialBirthDateText", PersonPartialBirthDateText)
                                ),
                                new XElement(nysExt + "Vehicle",
                                    new XElement(c + "VehicleID",
                                        new XElement(u + "ID", vehicleVehicleID)
                                    ),
                                    new XElement(c + "VehicleMakeCode", vehicleVehicleMakeCode)
                                ),
                                new XElement(nysExt + "VehicleRegistration",
                                    new XElement(c + "VehicleRegistrationPlateID",
                                        new XElement(u + "ID", vehicleVehicleRegistrationPlateID)
                                    ),
                                    new XElement(u + "IDExpirationDate", vehicleIDExpirationDate),
                                    new XElement(c + "VehicleRegistrationPlateCategoryCode", vehicleRegistrationPlateCategoryCode)
                                ),
                                new XElement(nysExt + "Boat",
                                    new XElement(c + "BoatRegistrationID",
                                        new XElement(u + "ID", boatBoatRegistrationID)
                                    ),
                                    new XElement(c + "BoatHullID",
                                        new XElement(u + "ID", boatBoatHullID)
                                    )
                                )
                            )
                        )
                    )
                );
            // DisableFormatting writes everything on one line, with no indentation or line breaks.
            // XElement.ToString adds no XML declaration. Text is escaped on output, so an officer
            // name of "A & B" is written as A &amp; B.
            tranXML = message.ToString(SaveOptions.DisableFormatting);
            // The caller receives only the serialized text, not the element tree, so any further
            // change to the message has to parse this string again.
            return tranXML;
        }
    }
}
