/*
 * Builds a person-inquiry request as a single XML string: a NYSMessage root holding a header and a
 * payload. The payload carries business options, agency, requestor, operator, person, vehicle,
 * registration and boat sections. The caller passes every value in as a string, and fixed header
 * values such as the service name, transaction type and message type are written in directly. The
 * namespaces are static fields shared by every call. The method holds no other state, so calls do
 * not affect one another.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers {
    using System;
    using System.Xml.Linq;
    /// <summary>
    /// Holds only static members, so it is used through BuildRegTransaction without creating an
    /// instance.
    /// </summary>
    public class PersonRequestXML {
        /// <summary>
        /// Each XNamespace is combined with a local name through the + operator to form a qualified
        /// element name. The xmlns attributes on the root repeat these same URIs, so the prefixes
        /// nysDoc, u, j, c, nysExt and nysCommon appear in the output.
        /// </summary>
        static XNamespace nysDoc = "http://exchanges.state.ny.us/ij/Doc";
        static XNamespace u = "http://niem.gov/niem/universal/1.0";
        static XNamespace j = "http://niem.gov/niem/domains/justice/1.0";
        static XNamespace c = "http://niem.gov/niem/common/1.0";
        static XNamespace nysExt = "http://exchanges.state.ny.us/ij/Ext";
        static XNamespace nysCommon = "http://exchanges.state.ny.us/common";


        /// <summary>
        /// Parameters map one-to-one, in order, onto text elements of the message. The first six go
        /// to the header and the rest go to the payload. No value is checked or reformatted, so
        /// dates, codes and indicators must already be in the form the receiver expects. LINQ to
        /// XML escapes characters such as &amp; and &lt; in the values when the message is
        /// serialized. A null argument leaves its element empty rather than throwing.
        /// </summary>
        public static String BuildRegTransaction(
            String headerTransactionName,
            String headerMessageID,
            String headerDestinationLogicalName,
            String headerSourceORI,
            String headerUserId,
            String headerCreationTimeStamp,

            String businessOptionsAction,
            String businessOptionsMessageKey,
            String businessOptionsMessageType,
            String businessOptionsRelatedSearchHitIndicator,
            String businessOptionsHistoryIndicator,
            String businessOptionsNoGeneratedIndicator,
            String businessOptionsDispatchOfficerName,
            String businessOptionsDispatchLocationText,
            String businessOptionsNCIBIndicator,
            String agencyOrganizationId,
            String agencyDestinationId,
            String requestorPersonFullName,
            String requestorLocationDescriptionText,
            String operatorPersonOtherId,
            String personPersonFullName,
            String personPersonAgeMeasure,
            String personPersonBirthDate,
            String personPersonSexCode,
            String PersonPartialBirthDateText,
            String vehicleVehicleID,
            String vehicleVehicleMakeCode,
            String vehicleVehicleRegistrationPlateID,
            String vehicleIDExpirationDate,
            String vehicleRegistrationPlateCategoryCode,
            String boatBoatRegistrationID,
            String boatBoatHullID
            ) {
            // The initial empty value is always replaced by the serialized message before return.
            String xmlRawString = String.Empty;
            // Child elements are written in the order listed, and every section appears in every
            // message, even when all of its values are empty strings. Header fields given literal
            // values, such as HeaderVersion "1", TransactionType "RETRIEVE", MessageType
            // "REQUEST", PayloadFormat "cXml" and ConfidentialityFlag "OFF", are the same for each
            // call. Fields given "" are emitted as empty elements. Declaring the prefixes on the
            // root keeps every descendant using those prefixes instead of repeating namespace
            // declarations on each element.
            XElement galroTixMessage =
                         new XElement(nysCommon + "NYSMessage",
                        new XAttribute(XNamespace.Xmlns + "nysCommon", "http://exchanges.state.ny.us/common"),
                        new XAttribute(XNamespace.Xmlns + "nysDoc", "http://exchanges.state.ny.us/ij/Doc"),
                        new XAttribute(XNamespace.Xmlns + "nysExt", "http://exchanges.state.ny.us/ij/Ext"),
                        new XAttribute(XNamespace.Xmlns + "u", "http://niem.gov/niem/universal/1.0"),
                        new XAttribute(XNamespace.Xmlns + "j", "http://niem.gov/niem/domains/justice/1.0"),
                        new XAttribute(XNamespace.Xmlns + "c", "http://niem.gov/niem/common/1.0"),
                      new XElement(nysCommon + "NYSHeader",
                        new XElement(nysCommon + "HeaderVersion", "1"),
                        new XElement(nysCommon + "ServiceName", "PersonInquiry"),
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
                        new XElement(nysCommon + "ConfidentialityFlag", "OFF")),

                          new XElement(nysCommon + "NYSPayload",
                            new XElement(nysCommon + "NYSRequest",
                                new XElement(nysDoc + "PersonInquiry_Request",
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
                                    ), //----------------------Ends BusinessOptions

                                    new XElement(nysExt + "Agency",
                                        new XElement(j + "OrganizationORIID",
                                            new XElement(u + "ID", agencyOrganizationId)
                                        ),
                                        new XElement(nysExt + "DestinationID",
                                            new XElement(u + "ID", agencyDestinationId)
                                        )
                                    ), //-------------------------Ends Agency

                                    new XElement(nysExt + "Requestor",
                                        new XElement(u + "PersonName",
                                            new XElement(u + "PersonFullName", requestorPersonFullName)
                                        ),
                                        new XElement(c + "Location",
                                            new XElement(u + "LocationDescriptionText", requestorLocationDescriptionText)
                                        )
                                    ), //------------------------Ends Requestor

                                    new XElement(nysExt + "Operator",
                                        new XElement(j + "PersonOtherID",
                                            new XElement(u + "ID", operatorPersonOtherId)
                                        )
                                    ), //---------------------------Ends Operator
                                    new XElement(nysExt + "Person",
                                        new XElement(u + "PersonName",
                                            new XElement(u + "PersonFullName", personPersonFullName)
                                        ),
                                        new XElement(u + "PersonAgeMeasure", personPersonAgeMeasure),
                                        new XElement(u + "PersonBirthDate", personPersonBirthDate),
                                        new XElement(c + "PersonSexCode", personPersonSexCode),
                                        new XElement(nysExt + "PersonPartialBirthDateText", PersonPartialBirthDateText)
                                    ), //--------------------------------Ends Person

                                    new XElement(nysExt + "Vehicle",
                                        new XElement(c + "VehicleID",
                                            new XElement(u + "ID", vehicleVehicleID)
                                        ),
                                        new XElement(c + "VehicleMakeCode", vehicleVehicleMakeCode)
                                    ), //-------------------------------Ends Vehicle

                                    new XElement(nysExt + "VehicleRegistration",
                                        new XElement(c + "VehicleRegistrationPlateID",
                                            new XElement(u + "ID", vehicleVehicleRegistrationPlateID)
                                        ),
                                        new XElement(u + "IDExpirationDate", vehicleIDExpirationDate),
                                        new XElement(c + "VehicleRegistrationPlateCategoryCode", vehicleRegistrationPlateCategoryCode)
                                    ), //-----------------------Ends VehicleRegristration

                                    new XElement(nysExt + "Boat",
                                        new XElement(c + "BoatRegistrationID",
                                            new XElement(u + "ID", boatBoatRegistrationID)
                                        ),
                                        new XElement(c + "BoatHullID",
                                            new XElement(u + "ID", boatBoatHullID)
                                        )
                                    )//----------------------Ends Boat
                                )
                            )
                        )
                    );

            // DisableFormatting writes the whole message on one line with no indentation or added
            // whitespace. XElement.ToString includes no XML declaration, so the result starts
            // directly with the NYSMessage start tag.
            xmlRawString = galroTixMessage.ToString(SaveOptions.DisableFormatting);
            return xmlRawString;
        }
    }
}
