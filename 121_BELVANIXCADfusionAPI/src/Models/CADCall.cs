using System;
using System.Collections.Generic;
using System.ComponentModel;
using BELVANIX.Xml;
using BELVANIX.REST.Models;
using Newtonsoft.Json;

namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// Call record shared across CADfusion. Most fields are DeltaField wrappers and map both to
	/// JSON (JsonProperty) and to XML under ext:ServiceCall (XPath/XDeltaField). The identifier
	/// fields are plain strings. Members with no XPath attribute, such as Activate, IsOpen,
	/// DispatchCenter, CallTaker, Latitude and Longitude, travel only in JSON.
	/// </summary>
	[Description( "The universal object representing a call for service throughout CADfusion" )]
	public class CADCall : DeltaFieldContainer
	{
		public CADCall()
		{
 			// Custom starts as an empty instance so a newly built call never has a null Custom.
 			// The JSON setting on Custom governs what happens when a payload omits it.
 			Custom = new CustomFields(); 
		}         
		///<summary>
		/// Name of the user who acknowledged the call
		/// </Summary>  
		[JsonProperty( "acknowledgedBy", NullValueHandling = NullValueHandling.Ignore )]
		[XPath( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='acknowledgedBy']/em:ValueText" )]
		public virtual User AcknowledgedBy
		{
			get;
			set;
		}

		/// <summary>
		/// No XPath attribute is present, so this flag is not part of the XML mapping.
		/// </summary>
		[JsonProperty( "activate", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<bool?> Activate
		{
			get;
			set;
		}

		///<summary>
		/// Address of the call location
		/// </Summary>  
		[JsonProperty( "address", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "j:ServiceCallResponseLocation/nc:LocationAddress/nc:AddressFullText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> Address
		{
			get;
			set;
		}

		///<summary>
		/// Originating Agency
		/// </Summary>  
		[JsonProperty( "agency", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:Agency/nc:IdentificationID", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> Agency
		{
			get;
			set;
		}

		///<summary>
		/// Alarm Level e.g. fire alarm level
		/// </Summary>  
		[JsonProperty( "alarmLevel", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:FireSeverityLevelText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> AlarmLevel
		{
			get;
			set;
		}

		///<summary>
		/// Automatic Location Identification (location from 911 system)
		/// </Summary>  
		[JsonProperty( "ali", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='ALI']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> ALI
		{
			get;
			set;
		}

		///<summary>
		/// Alternate Contact
		/// </Summary>  
		[JsonProperty( "alternateContact", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='alternateContact']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> AlternateContact
		{
			get;
			set;
		}

		///<summary>
		/// Automatic Number Identification (phone number from 911 system
		/// </Summary>  
		[JsonProperty( "ani", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='ANI']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> ANI
		{
			get;
			set;
		}

		///<summary>
		/// Apartment number at the location
		/// </Summary>  
		[JsonProperty( "apartmentNumber", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "j:ServiceCallResponseLocation/nc:LocationAddress/nc:StructuredAddress/nc:AddressSecondaryUnitText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> ApartmentNumber
		{
			get;
			set;
		}

		///<summary>
		/// Building Number at the location
		/// </Summary>  
		[JsonProperty( "buildingNumber", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "j:ServiceCallResponseLocation/nc:LocationAddress/nc:StructuredAddress/nc:AddressBuildingText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> BuildingNumber
		{
			get;
			set;
		}

		///<summary>
		/// Address of the caller
		/// </Summary>  
		[JsonProperty( "callerAddress", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='callerAddress']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> CallerAddress
		{
			get;
			set;
		}

		///<summary>
		/// Name of the caller
		/// </Summary>  
		[JsonProperty( "callerName", DefaultValueHandling = DefaultValueHandling.Ignore )]
		[XDeltaField( "j:ServiceCallOriginator/nc:PersonName/nc:PersonFullName", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> CallerName
		{
			get;
			set;
		}

		///<summary>
		/// Call back number of the caller
		/// </Summary>  
		[JsonProperty( "callerPhone", DefaultValueHandling = DefaultValueHandling.Ignore )]
		[XDeltaField( "j:ServiceCallPlacedLocation/nc:LocationContactInformation/nc:ContactTelephoneNumber/nc:FullTelephoneNumber/nc:TelephoneNumberFullID", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> CallerPhone
		{
			get;
			set;
		}

		///<summary>
		/// The BELVANIX unique ID
		/// </Summary>  
		[JsonProperty( "callNumber", NullValueHandling = NullValueHandling.Ignore )]
		[XPath( "nc:ActivityIdentification[nc:IdentificationCategoryText='Local']/nc:IdentificationID" )]
		public virtual string CallNumber
		{
			get;
			set;
		}

		///<summary>
		/// Portion of the Call ID to be shown with an emphasis in the UI
		/// </Summary>  
		[JsonProperty( "callNumberCharsHighlighted", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate )]
		[XPath( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='callNumberCharsHighlighted']/em:ValueText" )]
		public virtual int CallNumberCharsHighlighted
		{
			get;
			set;
		}

		///<summary>
		/// User who created the call object (for dispmap purposes)
		/// must be in the form { userId : 1234, userName : "name" }
		/// </Summary>  
		[JsonProperty( "callTaker", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate )]
		public virtual User CallTaker
		{
			get;
			set;
		}

		///<summary>
		/// Call type e.g. Fire, EMS, Law, etc
		/// </Summary>  
		[JsonProperty( "callType", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "nc:ActivityCategoryText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> CallType
		{
			get;
			set;
		}

		///<summary>
		/// City Name at the location
		/// </Summary>  
		[JsonProperty( "city", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "j:ServiceCallResponseLocation/nc:LocationAddress/nc:StructuredAddress/nc:LocationCityName", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> City
		{
			get;
			set;
		}

		///<summary>
		/// Comments or notes about the call
		/// </Summary>
		[JsonIgnore]
		[XPath( "ext:ServiceCallAugmentation/ext:Comment" )]
		public virtual IEnumerable<HistoryEvent> Comments
		{
			// Builds a fresh list on every read, so changing the result never alters the stored
			// history. Only Comment-type events are included, in stored order. If m_events is null
			// the result is an empty list, not null.
			get
			{
				List<HistoryEvent> result = new List<HistoryEvent>();
				if ( m_events == null ) return result;

				foreach ( var evt in m_events )
				{
					if ( evt.EventType == HistoryEventType.Comment )
						result.Add( evt );
				}
				return result;
			}
		}

		///<summary>
		/// A common BELVANIX key to compare this call to another instance of the same call from a different point of view
		/// </Summary>  
		[JsonProperty( "commonCallKey", DefaultValueHandling = DefaultValueHandling.Ignore )]
		public virtual string CommonCallKey
		{
			get;
			set;
		}

		///<summary>
		/// Cross street of the call location
		/// </Summary>  
		[JsonProperty( "crossStreet", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "j:ServiceCallResponseLocation/nc:LocationCrossStreet/nc:CrossStreetDescriptionText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> CrossStreet
		{
			get;
			set;
		}

		///<summary>
		/// RMS builds the labels, UI uses labels for display, and the value for use
		/// for filters and sorts
		/// </Summary>  
		[JsonProperty( "custom", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate )]
		[XPath( "ext:ServiceCallAugmentation" )]
		public virtual CustomFields Custom
		{
			get;
			set;
		}

		///<summary>
		/// Dispatch center name
		/// </Summary>  
		[JsonProperty( "dispatchCenter", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<string> DispatchCenter
		{
			get;
			set;
		}

		///<summary>
		/// Disposition of the call (e.g. REPORT WRITTEN, HAZARD, MEDICAL AID, ETC.)
		/// </Summary>  
		[JsonProperty( "dispositionCode", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "nc:ActivityDisposition/nc:DispositionText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> DispositionCode
		{
			get;
			set;
		}

		///<summary>
		/// The BELVANIX ID of this object  ... typically stays blank until the first
		/// InitInKeyDetails message is received from a different point of view
		/// </Summary>  
		[JsonProperty( "perspectiveId", DefaultValueHandling = DefaultValueHandling.Ignore )]
		[XPath( "nc:ActivityIdentification[nc:IdentificationCategoryText='Remote']/nc:IdentificationID", 1 )]
		public virtual string BelvanixId
		{
			get;
			set;
		}

		///<summary>
		/// boolean representing whether call is open or closed
		/// </Summary>  
		[JsonProperty( "isOpen", NullValueHandling = NullValueHandling.Ignore )]
		public virtual DeltaField<bool?> IsOpen
		{
			get;
			set;
		}

		///<summary>
		/// Important history EVENTS about the call
		/// includes comment and notes but also major call events like dispatch and on scene
		/// </Summary>  
		[JsonIgnore]
		public virtual IEnumerable<HistoryEvent> HistoryEvents
		{
			// Returns the stored list itself, not a copy. A caller that casts it back to a list
			// can change the history.
			get
			{
				return m_events;
			}
			// Copies the given sequence, so later changes to the caller's collection do not show
			// up here. Passing null makes the List constructor throw ArgumentNullException.
			set
			{
				m_events = new List<HistoryEvent>( value );
			}
		}

		///<summary>
		/// WGS10 latitude of the call
		/// </Summary>  
		[JsonProperty( "latitude", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate )]
		public virtual DeltaField<double?> Latitude
		{
			get;
			set;
		}

		///<summary>
		/// Any place name
		/// </Summary>  
		[JsonProperty( "location", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "j:ServiceCallResponseLocation/nc:LocationName", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> Location
		{
			get;
			set;
		}

		///<summary>
		/// Hazard Information about the location
		/// </Summary>  
		[JsonProperty( "locationHazard", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='HazMat']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> LocationHazard
		{
			get;
			set;
		}

		///<summary>
		/// Location notes
		/// </Summary>  
		[JsonProperty( "locationNote", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='locationNote']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> LocationNote
		{
			get;
			set;
		}

		///<summary>
		/// WGS10 longitude of the call
		/// </Summary>  
		[JsonProperty( "longitude", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate )]
		public virtual DeltaField<double?> Longitude
		{
			get;
			set;
		}

		///<summary>
		/// Mile Marker higway location info
		/// </Summary>  
		[JsonProperty( "mileMarker", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='mileMarker']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> MileMarker
		{
			get;
			set;
		}

		///<summary>
		/// Description of the call
		/// </Summary>  
		[JsonProperty( "nature", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallTypeText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> Nature
		{
			get;
			set;
		}

		///<summary>
		/// Nearest intersection to call location
		/// </Summary>  
		[JsonProperty( "nearestIntersection", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='nearestIntersection']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> NearestIntersection
		{
			get;
			set;
		}

		///<summary>
		/// Originating dispatch center name
		/// </Summary>  
		[JsonProperty( "originatingDispatchCenter", NullValueHandling = NullValueHandling.Ignore )]
		[XPath( @"nc:ActivityIdentification[nc:IdentificationCategoryText='Originating']/nc:IdentificationJurisdictionText" )]
		public virtual DeltaField<string> OriginatingDispatchCenter
		{
			get;
			set;
		}

		///<summary>
		/// Original call id from the originating system... if available
		/// </Summary>  
		[JsonProperty( "originatingId", NullValueHandling = NullValueHandling.Ignore )]
		[XPath( "nc:ActivityIdentification[nc:IdentificationCategoryText='Originating']/nc:IdentificationID", 3 )]
		public virtual string OriginatingId
		{
			get;
			set;
		}

		///<summary>
		/// The original call's BELVANIX.gdb ID
		/// </Summary>  
		[JsonProperty( "parentId", NullValueHandling = NullValueHandling.Ignore )]
		[XPath( "nc:ActivityIdentification[nc:IdentificationCategoryText='Parent']/nc:IdentificationID", 2 )]
		public virtual string ParentId
		{
			get;
			set;
		}

		///<summary>
		/// Phone type
		/// </Summary>  
		[JsonProperty( "phoneType", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='phoneType']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> PhoneType
		{
			get;
			set;
		}

		///<summary>
		/// Priority of the call 
		/// </Summary>  
		[JsonProperty( "priority", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallPriorityText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> Priority
		{
			get;
			set;
		}

		///<summary>
		/// Radio channel the call was disptched on
		/// </Summary>  
		[JsonProperty( "radioChannel", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='radioChannel']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> RadioChannel
		{
			get;
			set;
		}

		///<summary>
		/// State at the location
		/// </Summary>  
		[JsonProperty( "state", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='state']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> State
		{
			get;
			set;
		}

		///<summary>
		/// Time the call incident was created
		/// </Summary>  
		[JsonProperty( "timeIncidentUTC", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='timeIncidentUTC']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<DateTime?> TimeIncidentUTC
		{
			get;
			set;
		}

		///<summary>
		/// The time the call was closed
		/// </Summary>  
		[JsonProperty( "timeClosedUTC", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='timeClosedUTC']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<DateTime?> TimeClosedUTC
		{
			get;
			set;
		}

		///<summary>
		/// Time call object was created
		/// </Summary>  
		[JsonProperty( "timeCreatedUTC", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate )]
		[XDeltaField( "nc:ActivityDate/nc:DateTime", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<DateTime?> TimeCreatedUTC
		{
			get;
			set;
		}

		///<summary>
		/// Time the call was acknowledged by a user (event - not delta field)
		/// </Summary>  
		[JsonProperty( "timeHumanAcknowledgedUTC", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='timeHumanAcknowledgedUTC']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<DateTime?> TimeHumanAcknowledgedUTC
		{
			get;
			set;
		}

		///<summary>
		/// Time the call was reopened
		/// </Summary>  
		[JsonProperty( "timeReopenedUTC", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='timeReopenedUTC']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<DateTime?> TimeReopenedUTC
		{
			get;
			set;
		}

		///<summary>
		/// A local ID - typically from the local CADfusion instance of a call
		/// </Summary>  
		[JsonProperty( "uniqueId", NullValueHandling = NullValueHandling.Ignore )]
		[XPath( "nc:ActivityIdentification[nc:IdentificationCategoryText='Local']/nc:IdentificationID" )]
		public virtual string UniqueId
		{
			get;
			set;
		}

		///<summary>
		/// ZIP code at the location
		/// </Summary>  
		[JsonProperty( "zip", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "ext:ServiceCallAugmentation/ext:CallKeywordValue[em:ValueListURN='zip']/em:ValueText", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> Zip
		{
			get;
			set;
		}

		///<summary>
		/// Fire zone
		/// </Summary>  
		[JsonProperty( "zone", NullValueHandling = NullValueHandling.Ignore )]
		[XDeltaField( "j:ServiceCallResponseLocation/nc:LocationLocale/nc:LocaleZoneName", "ext:ServiceCall", BindingFlags = XPathFlags.BindToSelfIfPresent )]
		public virtual DeltaField<string> Zone
		{
			get;
			set;
		}

		/// <summary>
		/// The only JSON carrier of history: Comments and HistoryEvents are JsonIgnore, and copies
		/// and equality go through JSON. The attribute makes Json.NET serialize this non-public
		/// field. A payload with "events": null sets it to null, which is why Comments checks for
		/// null.
		/// </summary>
		[JsonProperty("events")]
		protected IList<HistoryEvent> m_events = new List<HistoryEvent>();

		public virtual HistoryEvent AddComment( string commentId )
		{
			return AddComment( commentId, null );
		}

		/// <summary>
		/// Appends a Comment-type event at the end of the history. commentId is not checked against
		/// existing events, so adding the same id twice stores two entries. The new event is
		/// returned so the caller can set further fields on it.
		/// </summary>
		public virtual HistoryEvent AddComment( string commentId, DateTime? commentTimeUTC, string commentText = null )
		{
			HistoryEvent evt = new HistoryEvent( commentId );
			evt.EventType = HistoryEventType.Comment;
			evt.EventTimeUTC = commentTimeUTC;
			evt.Text = commentText;
			if ( m_events == null ) m_events = new List<HistoryEvent>();
			m_events.Add( evt );
			return evt;
		}

		///<summary>
		/// A unique ID of this object... typically stays blank until the first
		/// InitInKeyDetails message is received from a different point of view
		/// </Summary>  
		[JsonProperty( "interopId", NullValueHandling = NullValueHandling.Ignore )]
		public virtual string InteropId
		{
			get;
			set;
		}

		/// <summary>
		/// Bound to the same ext:Comment path that Comments maps. Each call appends the event
		/// unchanged, with no duplicate check.
		/// </summary>
		[XmlInvoke( "ext:ServiceCallAugmentation/ext:Comment", 0, XInvokeWhen.ApplyNoDeletedChildren )]
		public virtual void AddHistoryEvent( [XPath( "." )] HistoryEvent e )
		{
			if ( m_events == null ) m_events = new List<HistoryEvent>();
			m_events.Add( e );
		}

		/// <summary>
		/// Deep copy made by serializing to JSON and reading it back. Only state that reaches the
		/// JSON survives, so members with JsonIgnore, or whose JSON setting drops them, come back
		/// from the JSON defaults. This costs a full serialize and parse per call.
		/// </summary>
		public virtual CADCall GetCopy()
		{
			return Serialization.FromJson<CADCall>( ToJson );
		}

		/// <summary>
		/// Value comparison of the two serialized forms. JToken.DeepEquals ignores object key order
		/// but not array order, so the same events stored in a different order compare unequal.
		/// comparee must be non-null. This overload does not override object.Equals or GetHashCode,
		/// so hash-based collections still compare CADCall by reference.
		/// </summary>
		public virtual bool Equals(CADCall comparee)
		{
			var jThisCall = Newtonsoft.Json.Linq.JToken.Parse(comparee.ToJson);
			var jOtherCall = Newtonsoft.Json.Linq.JToken.Parse(ToJson);
			bool isJsonMatch = Newtonsoft.Json.Linq.JToken.DeepEquals(jThisCall, jOtherCall);
			
			return isJsonMatch;
		}
	}
}
