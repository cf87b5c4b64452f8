/*
 * Defines the CADfusion request and response message models and the interop report graph they
 * carry. Message classes derived from CADfusionMessage each return a fixed Path string and
 * implement value equality with a matching hash code, while response classes derive from
 * CADfusionResponseMessage. An InteropReport holds call reports, calls, units and lookup lists of
 * unit types, dispatch centers, transport destinations and agencies. Each InteropCallReport groups
 * one call's response timestamps, sharing relations and unit responses. The call and unit
 * timestamp classes offer a FindValue helper for merging two optional times and a Clone that
 * copies through JSON. Json.NET attributes set the JSON names and omit nulls, and a few members
 * also carry XPath attributes for XML mapping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BELVANIX.REST.Models;
using BELVANIX.Xml;
using Newtonsoft.Json;

namespace BELVANIX.CADfusion.API.Models
{
    /// <summary>
    /// Request for a report on one call, identified by up to three strings; equality and hashing
    /// look only at these three.
    /// </summary>
    public class QueryReportMessage : CADfusionMessage, IEquatable<QueryReportMessage>
    {
        /// <summary>
        /// NullValueHandling.Ignore leaves a null identifier out of the serialized JSON rather than
        /// writing it as null.
        /// </summary>
        [JsonProperty("callUniqueId", NullValueHandling = NullValueHandling.Ignore)]
        public String CallUniqueId { get; set; }

        [JsonProperty("callDispatchCenter", NullValueHandling = NullValueHandling.Ignore)]
        public String CallDispatchCenter { get; set; }

        [JsonProperty("callNumber", NullValueHandling = NullValueHandling.Ignore)]
        public String CallNumber { get; set; }

        /// <summary>
        /// string.Equals is ordinal and treats two nulls as equal, so a message with all three
        /// identifiers null equals any other such message; members of the base class take no part.
        /// </summary>
        public bool Equals(QueryReportMessage other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return string.Equals(CallUniqueId, other.CallUniqueId) && string.Equals(CallDispatchCenter, other.CallDispatchCenter) && string.Equals(CallNumber, other.CallNumber);
        }

        /// <summary>
        /// The exact GetType check means an instance of a derived type never equals a
        /// QueryReportMessage, even with the same identifiers.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((QueryReportMessage) obj);
        }

        /// <summary>
        /// Folds the three identifier hashes with multiplier 397, and a null identifier contributes
        /// 0; for example, all three null gives 0. unchecked lets the multiplication wrap instead
        /// of throwing in a checked build.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = CallUniqueId != null ? CallUniqueId.GetHashCode() : 0;
                hashCode = (hashCode*397) ^ (CallDispatchCenter != null ? CallDispatchCenter.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (CallNumber != null ? CallNumber.GetHashCode() : 0);
                return hashCode;
            }
        }

        /// <summary>
        /// Constant for the type: every instance returns the same path.
        /// </summary>
        public override string Path
        {
            get { return "cadfusion/queryReport"; }
        }
    }

    /// <summary>
    /// Response to a report query, carrying the report as Interop.
    /// </summary>
    public class QueryReportResponseMessage : CADfusionResponseMessage, IEquatable<QueryReportResponseMessage>
    {
        [JsonProperty("interop", NullValueHandling = NullValueHandling.Ignore)]
        public InteropReport Interop { get; set; }

        public bool Equals(QueryReportResponseMessage other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Combines the base class's equality with Interop; InteropReport declares no Equals
            // override, so Interop matches only when both are null or both are the same instance.
            return base.Equals(other) && Equals(Interop, other.Interop);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((QueryReportResponseMessage) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Scales the base hash by 397 and mixes in Interop's hash, or 0 when Interop is
                // null.
                return (base.GetHashCode()*397) ^ (Interop != null ? Interop.GetHashCode() : 0);
            }
        }
    }

    [Description("Interop Unit State Object")]
    public class InteropUnitResponse
    {
        /// <summary>
        /// UnitNumber and Agency carry no JsonProperty attribute, so their JSON names and null
        /// handling come from the serializer settings and not from an attribute.
        /// </summary>
        public DeltaField<String> UnitNumber;

        public DeltaField<String> Agency;

        /// <summary>
        /// The default of DateTime? is null, so DefaultValueHandling.Ignore drops unset timestamps
        /// from the output; the same holds for each timestamp in these classes.
        /// </summary>
        [JsonProperty("assignedUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? AssignedUTC;

        [JsonProperty("dispatchedUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? DispatchedUTC;

        [JsonProperty("enrouteUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? EnrouteUTC;

        [JsonProperty("atSceneUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? AtSceneUTC;

        [JsonProperty("atPatientUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? AtPatientUTC;

        [JsonProperty("timeLeftSceneUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? TimeLeftSceneUTC;

        /// <summary>
        /// A null list is left out, but an empty list is not the default value and is still written
        /// as an empty array.
        /// </summary>
        [JsonProperty("unitTransports", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<InteropUnitTransport> UnitTransports;

        [JsonProperty("unassignedUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? UnassignedUTC;

        [JsonProperty("inServiceUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? InServiceUTC;

        [JsonProperty("atStationUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? AtStationUTC;

        /// <summary>
        /// Merges two optional timestamps: a missing value yields to a present one, and when both
        /// are present it keeps the earlier or the later one depending on useEarliest.
        /// </summary>
        internal static DateTime? FindValue(DateTime? currentValue, DateTime? newValue, Boolean useEarliest)
        {
            // Neither side has a value, so the merge has nothing to keep.
            if (!currentValue.HasValue && !newValue.HasValue) return null;

            // When only one side has a value, that value wins whatever useEarliest says.
            if (currentValue.HasValue && !newValue.HasValue) return currentValue;
            if (newValue.HasValue && !currentValue.HasValue) return newValue;

            // The current value is kept only when strictly earlier; e.g. current 10:00 and new
            // 10:05 returns 10:00. On a tie the comparison is not below zero, so newValue is
            // returned.
            if (useEarliest)
            {
                if (currentValue.Value.CompareTo(newValue.Value) < 0) return currentValue;
                return newValue;
            }
            // Latest mode: current 10:00 and new 10:05 returns 10:05, and a tie again returns
            // newValue. DateTime.CompareTo compares ticks and ignores Kind, so a UTC and a local
            // value with the same clock reading count as equal.
            if (currentValue.Value.CompareTo(newValue.Value) > 0) return currentValue;
            return newValue;
        }

        /// <summary>
        /// Copies the object by serializing and deserializing it, so the result gets newly built
        /// lists and nested objects and none are shared with the source. Only members Json.NET
        /// writes and reads back carry over, and omitted null timestamps come back as null.
        /// </summary>
        public InteropUnitResponse Clone()
        {
            var str = JsonConvert.SerializeObject(this);
            return JsonConvert.DeserializeObject<InteropUnitResponse>(str);
        }
    }

    /// <summary>
    /// One transport leg of a unit: when it began, when it reached the destination, and which
    /// destination.
    /// </summary>
    [Description("Interop Unit Transport Object")]
    public class InteropUnitTransport
    {
        [JsonProperty("transportingUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? TransportingUTC;

        [JsonProperty("atDestinationUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? AtDestinationUTC;

        /// <summary>
        /// For a reference type, NullValueHandling.Ignore and the DefaultValueHandling.Ignore used
        /// on the timestamps both omit a null value.
        /// </summary>
        [JsonProperty("transportDestination", NullValueHandling = NullValueHandling.Ignore)]
        public DeltaField<String> TransportDestination;
    }

    /// <summary>
    /// Call-level milestone timestamps, each omitted from JSON while unset.
    /// </summary>
    [Description("Interop Call State Object")]
    public class InteropCallResponse
    {
        [JsonProperty("sentUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? SentUTC;

        [JsonProperty("systemAcceptedUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? SystemAcceptedUTC;

        [JsonProperty("humanAcknowledgedUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? HumanAcknowledgedUTC;

        [JsonProperty("dispatchedUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? DispatchedUTC;

        [JsonProperty("enrouteUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? EnrouteUTC;

        [JsonProperty("arrivedUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? ArrivedUTC;

        [JsonProperty("atSceneUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? AtSceneUTC;

        [JsonProperty("transportingUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? TransportingUTC;

        [JsonProperty("atDestinationUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? AtDestinationUTC;

        [JsonProperty("clearedUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? ClearedUTC;

        [JsonProperty("closedUTC", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? ClosedUTC;

        /// <summary>
        /// Same merge rules as InteropUnitResponse.FindValue, including newValue winning ties; the
        /// two are separate copies, so a change to one does not affect the other.
        /// </summary>
        internal static DateTime? FindValue(DateTime? currentValue, DateTime? newValue, Boolean useEarliest)
        {
            if (!currentValue.HasValue && !newValue.HasValue) return null;

            if (currentValue.HasValue && !newValue.HasValue) return currentValue;
            if (newValue.HasValue && !currentValue.HasValue) return newValue;

            if (useEarliest)
            {
                if (currentValue.Value.CompareTo(newValue.Value) < 0) return currentValue;
                return newValue;
            }
            if (currentValue.Value.CompareTo(newValue.Value) > 0) return currentValue;
            return newValue;
        }

        /// <summary>
        /// Same JSON round-trip copy as InteropUnitResponse.Clone, here for the call timestamps.
        /// </summary>
        public InteropCallResponse Clone()
        {
            var str = JsonConvert.SerializeObject(this);
            return JsonConvert.DeserializeObject<InteropCallResponse>(str);
        }
    }

    /// <summary>
    /// One call's entry in a report: identifiers, call-level timestamps, sharing relations and
    /// per-unit responses.
    /// </summary>
    [Description("Interop call report object. Call data, unit responses and sharing relationships.")]
    public class InteropCallReport
    {
        public string CallNumber;

        public DeltaField<String> DispatchCenter;

        public DeltaField<String> Agency;

        [JsonProperty("callResponse", NullValueHandling = NullValueHandling.Ignore)]
        public InteropCallResponse CallResponse;

        /// <summary>
        /// Declared as IEnumerable, so Json.NET builds a list when deserializing, and a null
        /// sequence is omitted when serializing.
        /// </summary>
        [JsonProperty("sharingRelations", NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<InteropSharingRelation> SharingRelations;

        [JsonProperty("unitResponses", NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<InteropUnitResponse> UnitResponses;
    }

    /// <summary>
    /// A sharing relation entry: a call number, a Dispatchenter value and a direction string.
    /// </summary>
    public class InteropSharingRelation
    {
        public string CallNumber;

        public DeltaField<String> Dispatchenter;

        [JsonProperty("sharingDirection", NullValueHandling = NullValueHandling.Ignore)]
        public String SharingDirection { get; set; }
    }

    /// <summary>
    /// Lookup entry pairing a discipline with a unit type string.
    /// </summary>
    public class InteropUnitType
    {
        [JsonProperty("discipline", NullValueHandling = NullValueHandling.Ignore)]
        public DeltaField<String> Discipline;

        [JsonProperty("unitType", NullValueHandling = NullValueHandling.Ignore)]
        public String UnitType { get; set; }
    }

    /// <summary>
    /// Lookup entry for a dispatch center, with its time zone and description held as plain
    /// strings.
    /// </summary>
    public class InteropDispatchCenter
    {
        [JsonProperty("dispatchCenter", NullValueHandling = NullValueHandling.Ignore)]
        public DeltaField<String> DispatchCenter { get; set; }

        [JsonProperty("timeZone", NullValueHandling = NullValueHandling.Ignore)]
        public String TimeZone { get; set; }
        
        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public String Description { get; set; }
    }

    /// <summary>
    /// Lookup entry for an agency; IsFireDepartment is nullable, so an unknown value is omitted
    /// from JSON instead of written as false.
    /// </summary>
    public class InteropAgency
    {
        [JsonProperty("agency", NullValueHandling = NullValueHandling.Ignore)]
        public DeltaField<String> Agency { get; set; }

        [JsonProperty("isFireDepartment", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsFireDepartment { get; set; }

        [JsonProperty("fdid", NullValueHandling = NullValueHandling.Ignore)]
        public String FDID { get; set; }

        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public String Description { get; set; }
    }

    /// <summary>
    /// Lookup entry for a transport destination with its address parts and optional coordinates.
    /// </summary>
    public class InteropTransportDestination
    {
        [JsonProperty("transportDestination", NullValueHandling = NullValueHandling.Ignore)]
        public DeltaField<String> TransportDestination { get; set; }

        [JsonProperty("address", NullValueHandling = NullValueHandling.Ignore)]
        public String Address { get; set; }

        [JsonProperty("city", NullValueHandling = NullValueHandling.Ignore)]
        public String City { get; set; }

        [JsonProperty("county", NullValueHandling = NullValueHandling.Ignore)]
        public String County { get; set; }

        [JsonProperty("state", NullValueHandling = NullValueHandling.Ignore)]
        public String State { get; set; }

        [JsonProperty("country", NullValueHandling = NullValueHandling.Ignore)]
        public String Country { get; set; }

        [JsonProperty("zipcode", NullValueHandling = NullValueHandling.Ignore)]
        public String Zipcode { get; set; }

        /// <summary>
        /// Latitude and longitude are nullable, so a destination without coordinates omits both
        /// keys instead of sending zero.
        /// </summary>
        [JsonProperty("latitude", NullValueHandling = NullValueHandling.Ignore)]
        public double? Latitude { get; set; }

        [JsonProperty("longitude", NullValueHandling = NullValueHandling.Ignore)]
        public double? Longitude { get; set; }
    }

    /// <summary>
    /// Top-level interop payload: call reports plus the CADCall and CADUnit records and the lookup
    /// lists they refer to; each collection is left out of the JSON when null.
    /// </summary>
    public class InteropReport
    {
        [JsonProperty("callReports", NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<InteropCallReport> CallReports;

        [JsonProperty("calls", NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<CADCall> Calls;

        [JsonProperty("units", NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<CADUnit> Units;

        [JsonProperty("unitTypes", NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<InteropUnitType> UnitTypes;

        [JsonProperty("dispatchCenters", NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<InteropDispatchCenter> DispatchCenters;

        [JsonProperty("transportDestinations", NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<InteropTransportDestination> TransportDestinations;

        [JsonProperty("agencies", NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<InteropAgency> Agencies;
    }

    /// <summary>
    /// Response type with no members beyond those of CADfusionResponseMessage.
    /// </summary>
    public class InteropResponseMessage : CADfusionResponseMessage
    {
    }

    /// <summary>
    /// Message carrying an interop update, an optional text and a timestamp; all three take part in
    /// equality.
    /// </summary>
    public class InteropMessage : CADfusionMessage, IEquatable<InteropMessage>
    {
        [JsonProperty("timeUTC", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? timeUTC;

        [JsonProperty("message", NullValueHandling = NullValueHandling.Ignore)]
        public string Message;

        [JsonProperty("interop", NullValueHandling = NullValueHandling.Ignore)]
        public InteropReport InteropUpdate;

        public bool Equals(InteropMessage other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Nullable Equals treats two missing times as equal; InteropUpdate compares by
            // reference, since InteropReport has no Equals override.
            return timeUTC.Equals(other.timeUTC) && string.Equals(Message, other.Message) && Equals(InteropUpdate, other.InteropUpdate);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((InteropMessage) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A DateTime? without a value hashes to 0, and a null Message or InteropUpdate
                // also adds 0.
                var hashCode = timeUTC.GetHashCode();
                hashCode = (hashCode*397) ^ (Message != null ? Message.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (InteropUpdate != null ? InteropUpdate.GetHashCode() : 0);
                return hashCode;
            }
        }

        public override string Path
        {
            get { return "cadfusion/interop"; }
        }
    }

    /// <summary>
    /// Message with a start time, a timespanSeconds value and a contextId, all three used in
    /// equality and hashing.
    /// </summary>
    public class EndEventMessage : CADfusionMessage, IEquatable<EndEventMessage>
    {
        [JsonProperty("startTimeUTC", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? startTimeUTC;

        [JsonProperty("timespanSeconds", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? timespanSeconds;

        [JsonProperty("contextId", NullValueHandling = NullValueHandling.Ignore)]
        public string contextId;

        public bool Equals(EndEventMessage other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Two null times count as equal, and contextId uses ordinal string comparison.
            return startTimeUTC.Equals(other.startTimeUTC) && timespanSeconds.Equals(other.timespanSeconds) && string.Equals(contextId, other.contextId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((EndEventMessage) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = startTimeUTC.GetHashCode();
                // timespanSeconds is nullable, so its GetHashCode gives 0 when unset.
                hashCode = (hashCode*397) ^ timespanSeconds.GetHashCode();
                hashCode = (hashCode*397) ^ (contextId != null ? contextId.GetHashCode() : 0);
                return hashCode;
            }
        }

        public override string Path
        {
            get { return "cadfusion/endEvent"; }
        }
    }

    public class EndEventResponseMessage : CADfusionResponseMessage
    {
    }

    /// <summary>
    /// Keeps UpdateCallMessage's shape but returns its own path.
    /// </summary>
    public class CreateCallMessage : UpdateCallMessage
    {
        public CreateCallMessage()
        {
            // Starts every new instance with an empty CADCall, so callers can set call fields
            // without a null check; deserialization can still replace it.
            this.Call = new CADCall();
        }
        public override string Path
        {
            get { return "cadfusion/call/create"; }
        }
    }

    public class CreateCallResponseMessage : UpdateCallResponseMessage
    {
    }

    /// <summary>
    /// One history entry of a call, mapped both to JSON and, through XPath attributes, to XML.
    /// </summary>
    [Description("An object representing an event in the history of the call")]
    public class HistoryEvent
    {
        /// <summary>
        /// The constructor requires the event id; its XmlConstructor attribute names the same path
        /// as HistoryEventId's XPath.
        /// </summary>
        [XmlConstructor("nc:SourceIDText")]
        public HistoryEvent(String historyEventId)
        {
            this.HistoryEventId = historyEventId;
        }

        [XPath("nc:SourceIDText")]
        public virtual String HistoryEventId { get; set; }

        [Description("A constant indicating the type of this event")]
        [XmlConstant(HistoryEventType.Comment, ".")]
        public virtual HistoryEventType EventType { get; set; }

        [Description("An agency identifier describing the source of this event")]
        public virtual DeltaField<String> Agency { get; set; }

        [Description("The time this event occurred in UTC")]
        [XPath("ext:CommentDateTime/nc:DateTime")]
        public virtual DateTime? EventTimeUTC { get; set; }

        [Description("The user who was the source of this event")]
        [XPath("j:ServiceCallOperator")]
        public virtual User User { get; set; }

        [Description("If the event is a comment, this is the text of the comment")]
        [XPath("nc:CommentText")]
        public virtual string Text { get; set; }

        /// <summary>
        /// The only member here with an explicit JSON name; a null IsPrivate is omitted from the
        /// output.
        /// </summary>
        [Description("Indicate whether this event is private")]
        [JsonProperty("isPrivate", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Boolean? IsPrivate { get; set; }

        [Description("A DispatchCenter identifier describing the source of this event")]
        public virtual DeltaField<String> DispatchCenter { get; set; }
    }

    /// <summary>
    /// Query naming calls and units by identifier string.
    /// </summary>
    public class QueryMessage : CADfusionMessage, IEquatable<QueryMessage>
    {
        [JsonProperty("calls", NullValueHandling = NullValueHandling.Ignore)]
        public String[] Calls { get; set; }

        [JsonProperty("units", NullValueHandling = NullValueHandling.Ignore)]
        public String[] Units { get; set; }

        public bool Equals(QueryMessage other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Each array matches when both are null, both are the same array, or both are non-null
            // with equal elements in the same order; {"A","B"} does not equal {"B","A"}, and null
            // does not equal an empty array.
            return (Calls == other.Calls || (Calls != null && other.Calls != null && Calls.SequenceEqual(other.Calls)))
                && (Units == other.Units || (Units != null && other.Units != null && Units.SequenceEqual(other.Units)));
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((QueryMessage) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes only the array lengths, so equal arrays always hash alike, and arrays of
                // equal length but different content collide. Int32 hashes to itself, so Calls of
                // length 2 with Units null gives 2*397 ^ 0 = 794.
                return ((Calls != null ? Calls.Length.GetHashCode() : 0)*397) ^ (Units != null ? Units.Length.GetHashCode() : 0);
            }
        }

        public override string Path
        {
            get { return "cadfusion/query"; }
        }
    }

    /// <summary>
    /// Query result holding full CADCall, InteropReport and CADUnit arrays.
    /// </summary>
    public class QueryResponseMessage : CADfusionMessage, IEquatable<QueryResponseMessage>
    {
        [JsonProperty("calls", NullValueHandling = NullValueHandling.Ignore)]
        public CADCall[] Calls { get; set; }

        [JsonProperty("interops", NullValueHandling = NullValueHandling.Ignore)]
        public InteropReport[] Interops { get; set; }

        [JsonProperty("units", NullValueHandling = NullValueHandling.Ignore)]
        public CADUnit[] Units { get; set; }

        public bool Equals(QueryResponseMessage other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Same array rules as QueryMessage for all three arrays; elements compare through
            // their own Equals, which for InteropReport is reference equality.
            return (Calls == other.Calls || (Calls != null && other.Calls != null && Calls.SequenceEqual(other.Calls)))
                && (Interops == other.Interops || (Interops != null && other.Interops != null && Interops.SequenceEqual(other.Interops)))
                && (Units == other.Units || (Units != null && other.Units != null && Units.SequenceEqual(other.Units)));
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((QueryResponseMessage) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Again uses only lengths: 1 call, 0 interops and 3 units give (1*397 ^ 0)*397 ^ 3
                // = 157609 ^ 3 = 157610.
                var hashCode = (Calls != null ? Calls.Length.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Interops != null ? Interops.Length.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Units != null ? Units.Length.GetHashCode() : 0);
                return hashCode;
            }
        }
    }

    /// <summary>
    /// Marks the end of a refresh identified by RefreshId; equality and hashing use only that id.
    /// </summary>
    public class RefreshEndMessage : CADfusionMessage, IHaveRefreshId, IEquatable<RefreshEndMessage>
    {
        /// <summary>
        /// Carries both an XPath and a JSON name, so the id maps the same way from XML and from
        /// JSON.
        /// </summary>
        [XPath("cf:RefreshEnd/cf:refreshId")]
        [JsonProperty("refreshId", NullValueHandling = NullValueHandling.Ignore)]
        public String RefreshId { get; set; }

        public bool Equals(RefreshEndMessage other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return string.Equals(RefreshId, other.RefreshId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((RefreshEndMessage) obj);
        }

        public override int GetHashCode()
        {
            // A null RefreshId hashes to 0, which matches Equals treating two null ids as equal.
            return RefreshId == null ? 0 : RefreshId.GetHashCode();
        }

        public override string Path
        {
            get { return "cadfusion/refreshEnd"; }
        }
    }

    /// <summary>
    /// Response type with no members beyond those of CADfusionResponseMessage.
    /// </summary>
    public class RefreshEndResponseMessage : CADfusionResponseMessage
    {
    }
}
