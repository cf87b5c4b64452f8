/*
 * Turns one child element of a CADfusion message frame into zero, one or two typed Message
 * objects, chosen by the element's name. GetMessages is a lazy iterator: nothing is deserialized
 * until a caller enumerates it, and each case asks the serializer for a deserializer delegate for
 * the target model type and invokes it on the element. Call details get their zone text extended
 * with jurisdiction IDs. Unit status updates can yield a request or response message followed by a
 * unit update. CheckForNonRequestPosts decides whether that extra unit update carries anything
 * beyond the request itself.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST.Models;
using BELVANIX.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace BELVANIX.CADfusion
{
    internal static class DeserializationExtension
    {
        /// <summary>
        /// True when the unit update has content besides a resource request: any custom field
        /// source entry, or a heading, latitude, longitude, speed or zone that was actually posted;
        /// a null message or null unit counts as empty.
        /// </summary>
        private static bool CheckForNonRequestPosts(this UpdateUnitMessage MSG)
        {
            if (MSG == null)
                return false;

            var unit = MSG.Unit;
            if (unit == null)
                return false;

            if (unit.Custom.Source.Any())
                return true;
            if (unit.Heading.IsPosted)
                return true;
            if (unit.Latitude.IsPosted)
                return true;
            if (unit.Longitude.IsPosted)
                return true;
            if (unit.Speed.IsPosted)
                return true;
            if (unit.Zone.IsPosted)
                return true;

            return false;
        }

        /// <summary>
        /// Yields nothing for a null node or an unrecognized element name; each case ends with
        /// yield break, so one element never falls into another case.
        /// </summary>
        public static IEnumerable<Message> GetMessages(this XmlNode NODE, XmlSerializer serializer)
        {
            if (NODE == null)
                yield break;

            string type = NODE.Name;
            switch (type)
            {
                case "ext:DetailedCFSInformation":
                    XmlNode callNode = null;

                    // The deserializer result is cast with as, so a result of another type becomes
                    // null and the element yields nothing.
                    var uccmsg = (serializer.EnsureDeserializer(typeof(UpdateCallMessage)).Invoke(NODE) as UpdateCallMessage);
                    if (uccmsg == null)
                        yield break;

                    // Each jurisdiction ID found is appended with a space and a prefix, e.g. zone
                    // "Z1" with fire ID "12" and police ID "7" gives "Z1 F:12 P:7"; with no zone
                    // and only fire ID "12" it gives "F:12".
                    string zone = uccmsg.Call.Zone;

                    //tack on the fire jurisdiction id if it is available
                    try
                    {
                        callNode = NODE.SelectSingleNode("ext:ServiceCall/j:ServiceCallResponseLocation/nc:LocationLocale/nc:LocaleFireJurisdictionID", serializer.Manager);
                        if (callNode != null && !string.IsNullOrEmpty(callNode.InnerText))
                            zone = (zone == null ? "" : zone + " ") + "F:" + callNode.InnerText;
                    }
                    catch
                    { }

                    //tack on the police jurisdiction id if it is available
                    try
                    {
                        callNode = NODE.SelectSingleNode("ext:ServiceCall/j:ServiceCallResponseLocation/nc:LocationLocale/nc:LocalePoliceJurisdictionID", serializer.Manager);
                        if (callNode != null && !string.IsNullOrEmpty(callNode.InnerText))
                            zone = (zone == null ? "" : zone + " ") + "P:" + callNode.InnerText;
                    }
                    catch
                    { }

                    //tack on the emergencyservices jurisdiction id if it is available
                    try
                    {
                        callNode = NODE.SelectSingleNode("ext:ServiceCall/j:ServiceCallResponseLocation/nc:LocationLocale/nc:LocaleEmergencyServicesJurisdictionID", serializer.Manager);
                        if (callNode != null && !string.IsNullOrEmpty(callNode.InnerText))
                            zone = (zone == null ? "" : zone + " ") + "E:" + callNode.InnerText;
                    }
                    catch
                    { }

                    // Only overwrites the call zone when something was found, so a missing zone
                    // with no jurisdiction IDs stays as it was.
                    if (zone != null)
                        uccmsg.Call.Zone = zone;
                    yield return uccmsg;

                    yield break;
                case "ext:UnitStatusUpdate":
                    // The response code decides the message kind: REQUEST, GRANT or DENY replaces
                    // the element name in type; any other code or no code leaves type as the
                    // element name, which matches no inner case.
                    var responseCode = NODE.SelectSingleNode("ext:Resource/em:ResourceInformation/em:RequestResponse/em:ResponseCode", serializer.Manager);
                    {
                        var responseList = new List<string>() { "REQUEST", "GRANT", "DENY" };
                        bool hasRequest = false;
                        if (responseCode != null)
                            if (responseList.Contains(responseCode.InnerText))
                                type = responseCode.InnerText;
                        switch (type)
                        {
                            // REQUEST and DENY set hasRequest, GRANT does not; this controls how
                            // strictly the following unit update is filtered.
                            case "REQUEST":
                                hasRequest = true;
                                var reqMessage = (serializer.EnsureDeserializer(typeof(ResourceRequestMessage)).Invoke(NODE) as ResourceRequestMessage);
                                if (reqMessage != null)
                                    yield return reqMessage;
                                break;
                            case "GRANT":
                                var grantMessage = (serializer.EnsureDeserializer(typeof(ResourceRequestResponseMessage)).Invoke(NODE) as ResourceRequestResponseMessage);
                                if (grantMessage != null)
                                    yield return grantMessage;
                                break;
                            case "DENY":
                                hasRequest = true;
                                var denyMessage = (serializer.EnsureDeserializer(typeof(ResourceRequestResponseMessage)).Invoke(NODE) as ResourceRequestResponseMessage);
                                if (denyMessage != null)
                                    yield return denyMessage;
                                break;
                        }
                        // After a request or deny, the unit update is only yielded if it carries
                        // non-request data; otherwise any non-null unit update is yielded, so a
                        // single element can produce two messages.
                        var uumm = (serializer.EnsureDeserializer(typeof(UpdateUnitMessage)).Invoke(NODE) as UpdateUnitMessage);
                        if (hasRequest && uumm.CheckForNonRequestPosts())
                            yield return uumm;
                        else if (!hasRequest && uumm != null)
                            yield return uumm;
                        yield break;
                    }
                case "ext:UnitAVLUpdate":
                    var unitMessage = (serializer.EnsureDeserializer(typeof(UpdateUnitMessage)).Invoke(NODE) as UpdateUnitMessage);
                    if (unitMessage == null)
                        yield break;
                    yield return unitMessage;
                    yield break;
                case "cf:Heartbeat":
                    // A heartbeat needs no deserialization; its content is ignored.
                    yield return new HeartbeatMessage();
                    yield break;
                case "cf:Error":
                    // The error text is taken from the element's whole inner text.
                    yield return new CADErrorMessage() { Description = NODE.InnerText };
                    yield break;
                case "cf:RefreshEnd":
                    var refMessage = (serializer.EnsureDeserializer(typeof(RefreshEndMessage)).Invoke(NODE) as RefreshEndMessage);
                    if (refMessage != null)
                        yield return refMessage;
                    yield break;
                default:
                    yield break;
            }
        }
    }
}
