/*
 * Converts resource request messages between the object model and XML. ResourceRequestMessage
 * carries one ResourceRequest. The ResourceRequestAttribute on that property is what the XML
 * serializer calls to turn an ext:UnitStatusUpdate element into a UnitRequest or CapabilityRequest
 * (GetValue) and to turn one back into that element (Serialize). GetValue picks the subtype by
 * whether a unit key is present, and it derives the granted and denied flags and the timestamps
 * from the response code. Serialize writes the same leaf paths from the request and chooses GRANT,
 * DENY or REQUEST from its flags. JSON goes through ResourceRequestConverter instead.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using BELVANIX.Xml;
using System.Xml;
using BELVANIX.REST;
using System.Xml.XPath;


namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// A message requesting a <see cref="ResourceRequest"/>.
	/// </summary>
	public class ResourceRequestMessage : CADfusionMessage, IEquatable<ResourceRequestMessage>
	{
		/// <summary>
		/// Equality and the hash rest only on ResourceRequest. Fields inherited from
		/// CADfusionMessage are not compared, so two messages with equal requests are equal.
		/// </summary>
		public bool Equals(ResourceRequestMessage other)
		{
			if (ReferenceEquals(null, other)) return false;
			if (ReferenceEquals(this, other)) return true;
			return Equals(ResourceRequest, other.ResourceRequest);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// An exact type match is required, so a subclass instance never equals a base instance
			// even when the requests match.
			if (obj.GetType() != GetType()) return false;
			return Equals((ResourceRequestMessage)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// A null request hashes to 0, which agrees with Equals treating two null requests
				// as equal.
				return (ResourceRequest != null ? ResourceRequest.GetHashCode() : 0);
			}
		}

		public override string Path
		{
			get { return "cadfusion/unit/requestUnits"; }
		}
		
		/// <summary>
		/// The request(s) which this message is requesting.
		/// </summary>
		[JsonProperty("resourceRequest", NullValueHandling = NullValueHandling.Include), JsonConverter(typeof(ResourceRequestConverter)),
		 ResourceRequest("ext:UnitStatusUpdate/ext:Resource")]
		public ResourceRequest ResourceRequest { get; set; }
	}

	/// <summary>
	/// Custom XPath binding for the ResourceRequest property. Serialize uses the xpath it is given
	/// only for its branch, while both directions read and write the Leaves paths directly.
	/// </summary>
	internal class ResourceRequestAttribute : XPathAttribute
	{
		/// <summary>
		/// Leaves are relative to an ext:UnitStatusUpdate element. Most of the outer constants are
		/// the same paths prefixed with that element name.
		/// </summary>
		private static class XPaths
		{
			public const string BRANCH = "ext:UnitStatusUpdate/";
			public const string AGENCY = "ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:OwnerInformation/em:Owner/nc:OrganizationIdentification/nc:IdentificationID";
			public const string CALL_UNIQUEID = "ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceOrderIdentification[nc:IdentificationCategoryText='Local']/nc:IdentificationID";
			public const string CALL_DISPATCHCENTER = "ext:UnitStatusUpdate/ext:ServiceCallAugmentation/ext:DispatchCenter/nc:IdentificationID";
			public const string BELVANIX_CALL_ID = "ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceOrderIdentification[nc:IdentificationCategoryText='Remote']/nc:IdentificationID";
			public const string REPORT_NUMBER = "ext:UnitStatusUpdate/ext:Resource/ext:ResourceKeywordValue[em:ValueListURN='Report Number']";
			public const string STYLE = "ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:RequestResponse/em:ResponseCode";
			public const string CAPABILITY = "ext:UnitStatusUpdate/ext:Resource/ext:ResourceKeywordValue[em:ValueListURN='Capability']/em:ValueText";
			public const string UNIT_KEY = "ext:UnitStatusUpdate/ext:Resource/em:ResourceIdentification/nc:IdentificationID";
			public const string UNIT_NUMBER = "ext:UnitStatusUpdate/ext:Resource/em:ResourceName";

			public static class Leaves
			{
				public const string AGENCY = "ext:Resource/em:ResourceInformation/em:OwnerInformation/em:Owner/nc:OrganizationIdentification/nc:IdentificationID";
				public const string CALL_DISPATCHCENTER = "ext:ServiceCallAugmentation/ext:DispatchCenter/nc:IdentificationID";
				public const string BELVANIX_CALL_ID = "ext:Resource/em:ResourceInformation/em:ResourceOrderIdentification[nc:IdentificationCategoryText='Remote']/nc:IdentificationID";
				public const string CALL_UNIQUEID = "ext:Resource/em:ResourceInformation/em:ResourceOrderIdentification[nc:IdentificationCategoryText='Local']/nc:IdentificationID";
				/// <summary>
				/// This is CALL_UNIQUEID without the category filter, so it matches an order id of
				/// any category, including one tagged Remote.
				/// </summary>
				public const string OLD_CALL_UNIQUEID = "ext:Resource/em:ResourceInformation/em:ResourceOrderIdentification/nc:IdentificationID";
				public const string REPORT_NUMBER = "ext:Resource/ext:ResourceKeywordValue[em:ValueListURN='Report Number']/em:ValueText";
				public const string STYLE = "ext:Resource/em:ResourceInformation/em:RequestResponse/em:ResponseCode";
				public const string CAPABILITY = "ext:Resource/ext:ResourceKeywordValue[em:ValueListURN='Capability']/em:ValueText";
				public const string UNIT_KEY = "ext:Resource/em:ResourceIdentification/nc:IdentificationID";
				public const string UNIT_NUMBER = "ext:Resource/em:ResourceName";
				/// <summary>
				/// Only Serialize writes this, for unit requests; GetValue never reads it.
				/// </summary>
				public const string REQUEST_JURISDICTION = "ext:Resource/em:ResourceInformation/em:ResourceJurisdictionText";
			}
		}

		public ResourceRequestAttribute(string xpath)
			: base(xpath) { }

		public override object GetValue(XmlSerializer serializer, XmlNode node, Type t)
		{
			// The call id falls back in three steps: the Local-tagged order id, then any order id,
			// then the Report Number keyword value. An empty result at each step moves on to the
			// next.
			string agency = node.GetXPathValue(XPaths.Leaves.AGENCY, serializer.Manager);
			string callUniqueId = node.GetXPathValue(XPaths.Leaves.CALL_UNIQUEID, serializer.Manager);
			if (string.IsNullOrEmpty(callUniqueId))
				callUniqueId = node.GetXPathValue(XPaths.Leaves.OLD_CALL_UNIQUEID, serializer.Manager);
			if(string.IsNullOrEmpty(callUniqueId))
				callUniqueId = node.GetXPathValue(XPaths.Leaves.REPORT_NUMBER, serializer.Manager);
			DateTime? timeRequestedUTC = null;
			string response = node.GetXPathValue(XPaths.Leaves.STYLE, serializer.Manager);
			bool granted = false, denied = false;
			// The response code is mandatory. Without it the element is not treated as a resource
			// request, and an XmlException is raised.
			if (string.IsNullOrEmpty(response))
				throw new XmlException("Cannot use a ResourceRequestAttribute with a non-resource request document");
			// Unrecognised codes fall through with neither flag set and timeRequestedUTC left
			// null, producing a pending request.
			switch (response)
			{
				case "REQUEST":
					// Only REQUEST stamps a request time, and it uses the local clock at parse
					// time rather than a time from the document. For GRANT and DENY the
					// constructors receive null.
					timeRequestedUTC = DateTime.UtcNow;
					break;
				case "GRANT":
					granted = true;
					break;
				case "DENY":
					denied = true;
					break;
			}

			var unitKey = node.GetXPathValue(XPaths.Leaves.UNIT_KEY, serializer.Manager);
			var belvanixCallId = node.GetXPathValue(XPaths.Leaves.BELVANIX_CALL_ID, serializer.Manager);
			var callDispatchCenter = node.GetXPathValue(XPaths.Leaves.CALL_DISPATCHCENTER, serializer.Manager);
			ResourceRequest request;
			// A unit key selects UnitRequest and serves as both its unique id and its unit number.
			// For example, key E12 with code GRANT gives UnitUniqueId E12, UnitNumber E12,
			// IsGranted true and RespondingUnitUniqueId E12.
			if (!string.IsNullOrEmpty(unitKey))
				request = new UnitRequest(null, timeRequestedUTC)
				{
					CallUniqueId = callUniqueId,
					BelvanixCallId = belvanixCallId,
					CallDispatchCenter = callDispatchCenter,
					UnitUniqueId = unitKey,
					UnitNumber = unitKey,
					RequestedAgency = agency
				};
			else
			{
				// Without a unit key the request is for a capability. The constructor overload
				// depends on whether the fallbacks above found any call id.
				var capability = node.GetXPathValue(XPaths.Leaves.CAPABILITY, serializer.Manager);
				if(string.IsNullOrEmpty(callUniqueId))
					request = new CapabilityRequest(null, capability, agency, null, timeRequestedUTC)
					{
						BelvanixCallId = belvanixCallId,
						CallDispatchCenter = callDispatchCenter
					};
				else
					request = new CapabilityRequest(null, callUniqueId, capability, agency, null, timeRequestedUTC)
					{
						BelvanixCallId = belvanixCallId,
						CallDispatchCenter = callDispatchCenter
					};
			}
			request.IsGranted = granted;
			request.IsDenied = denied;
			if (granted)
			{
				// On a grant, the responding unit is read from the same name and key paths, so for
				// a unit request RespondingUnitUniqueId equals UnitUniqueId.
				request.RespondingUnitNumber = node.GetXPathValue(XPaths.Leaves.UNIT_NUMBER, serializer.Manager);
				request.RespondingUnitUniqueId = node.GetXPathValue(XPaths.Leaves.UNIT_KEY, serializer.Manager);
			}
			// The response time is also the local parse time. No code maps to IsCancelled here.
			if ((granted || denied)) 
				request.TimeRespondedUTC = DateTime.UtcNow;
			return request;
		}

		public override XmlNode Serialize(XmlSerializer serializer, XmlNode node, string xpath, Type t, object currentValue, bool allowMultiple, Dictionary<string, XmlNode> branches)
		{
			// Output is written only under the cf:CADfusion root. Any other parent yields null,
			// and so does a value that is neither request subtype.
			if (node.Name != "cf:CADfusion") return null;

			var unitRequest = currentValue as UnitRequest;
			var capabilityRequest = currentValue as CapabilityRequest;
			// CapabilityRequest is tested before UnitRequest. Each branch builds its own
			// ext:UnitStatusUpdate node and passes it to AddIfNotPresent with the branch of the
			// given xpath and the caller's branches map.
			if (capabilityRequest != null)
			{
				var resource = node.CreateNewNode(new XPath("ext:UnitStatusUpdate"), serializer.Manager);
				AddIfNotPresent(serializer, new XPath(xpath).Branch, resource, node, branches);
				// The unit key prefers the responding unit's unique id and falls back to its
				// number, so a granted capability names the unit that answered.
				if (!string.IsNullOrEmpty(capabilityRequest.RespondingUnitUniqueId))
					resource.SetXPathValue(XPaths.Leaves.UNIT_KEY, serializer.Manager, capabilityRequest.RespondingUnitUniqueId);
				else if (!string.IsNullOrEmpty(capabilityRequest.RespondingUnitNumber))
					resource.SetXPathValue(XPaths.Leaves.UNIT_KEY, serializer.Manager, capabilityRequest.RespondingUnitNumber);
				if (!string.IsNullOrEmpty(capabilityRequest.RespondingUnitNumber))
					resource.SetXPathValue(XPaths.Leaves.UNIT_NUMBER, serializer.Manager, capabilityRequest.RespondingUnitNumber);
				// The call ids are written with force: true and without the emptiness guard used
				// for the other leaves.
				resource.SetXPathValue(XPaths.Leaves.CALL_UNIQUEID, serializer.Manager, capabilityRequest.CallUniqueId, force: true);
				if (!string.IsNullOrEmpty(capabilityRequest.RequestedCapability))
					resource.SetXPathValue(XPaths.Leaves.CAPABILITY, serializer.Manager, capabilityRequest.RequestedCapability);
				// The responding agency wins over the requested agency, so after a grant the
				// agency path names the agency that granted it.
				if (!string.IsNullOrEmpty(capabilityRequest.RespondingAgency))
					resource.SetXPathValue(XPaths.Leaves.AGENCY, serializer.Manager, capabilityRequest.RespondingAgency);
				else if (!string.IsNullOrEmpty(capabilityRequest.RequestedAgency))
					resource.SetXPathValue(XPaths.Leaves.AGENCY, serializer.Manager, capabilityRequest.RequestedAgency);
				resource.SetXPathValue(XPaths.Leaves.BELVANIX_CALL_ID, serializer.Manager, capabilityRequest.BelvanixCallId, force: true);
				if (!string.IsNullOrEmpty(capabilityRequest.CallDispatchCenter))
					resource.SetXPathValue(XPaths.Leaves.CALL_DISPATCHCENTER, serializer.Manager, capabilityRequest.CallDispatchCenter);
				// Cancellation is sent as DENY, so reading it back with GetValue yields IsDenied
				// rather than IsCancelled. A request with no outcome and a null or
				// DateTime.MinValue request time gets no response code, and GetValue throws on
				// such an element.
				if (capabilityRequest.IsGranted)
					resource.SetXPathValue(XPaths.Leaves.STYLE, serializer.Manager, "GRANT");
				else if (capabilityRequest.IsDenied || capabilityRequest.IsCancelled)
					resource.SetXPathValue(XPaths.Leaves.STYLE, serializer.Manager, "DENY");
				else if (capabilityRequest.TimeRequestedUTC != null && capabilityRequest.TimeRequestedUTC != DateTime.MinValue) 
					resource.SetXPathValue(XPaths.Leaves.STYLE, serializer.Manager, "REQUEST");
				return resource;
			}
			if (unitRequest != null)
			{
				var resource = node.CreateNewNode(new XPath("ext:UnitStatusUpdate"), serializer.Manager);
				AddIfNotPresent(serializer, new XPath(xpath).Branch, resource, node, branches);
				if (!string.IsNullOrEmpty(unitRequest.UnitUniqueId))
					resource.SetXPathValue(XPaths.Leaves.UNIT_KEY, serializer.Manager, unitRequest.UnitUniqueId);
				else if (!string.IsNullOrEmpty(unitRequest.UnitNumber))
					resource.SetXPathValue(XPaths.Leaves.UNIT_KEY, serializer.Manager, unitRequest.UnitNumber);
				if (!string.IsNullOrEmpty(unitRequest.UnitNumber))
					resource.SetXPathValue(XPaths.Leaves.UNIT_NUMBER, serializer.Manager, unitRequest.UnitNumber);
				// This targets the same path as UnitNumber and is written after it, so on a grant
				// the later write carries the responding unit's number.
				if (!string.IsNullOrEmpty(unitRequest.RespondingUnitNumber))
					resource.SetXPathValue(XPaths.Leaves.UNIT_NUMBER, serializer.Manager, unitRequest.RespondingUnitNumber);
				resource.SetXPathValue(XPaths.Leaves.CALL_UNIQUEID, serializer.Manager, unitRequest.CallUniqueId, force: true);
				if (!string.IsNullOrEmpty(unitRequest.RespondingAgency))
					resource.SetXPathValue(XPaths.Leaves.AGENCY, serializer.Manager, unitRequest.RespondingAgency);
				else if (!string.IsNullOrEmpty(unitRequest.RequestedAgency))
					resource.SetXPathValue(XPaths.Leaves.AGENCY, serializer.Manager, unitRequest.RequestedAgency);
				resource.SetXPathValue(XPaths.Leaves.BELVANIX_CALL_ID, serializer.Manager, unitRequest.BelvanixCallId, force: true);
				if (!string.IsNullOrEmpty(unitRequest.CallDispatchCenter))
				{
					// The requesting center is written as the jurisdiction only inside this guard,
					// so it is left out when the call dispatch center is empty.
					resource.SetXPathValue(XPaths.Leaves.CALL_DISPATCHCENTER, serializer.Manager, unitRequest.CallDispatchCenter);
					resource.SetXPathValue(XPaths.Leaves.REQUEST_JURISDICTION, serializer.Manager, unitRequest.RequestingDispatchCenter);
				}
				if (unitRequest.IsGranted)
					resource.SetXPathValue(XPaths.Leaves.STYLE, serializer.Manager, "GRANT");
				else if (unitRequest.IsDenied || unitRequest.IsCancelled)
					resource.SetXPathValue(XPaths.Leaves.STYLE, serializer.Manager, "DENY");
				else if (unitRequest.TimeRequestedUTC != null && unitRequest.TimeRequestedUTC != DateTime.MinValue)
					resource.SetXPathValue(XPaths.Leaves.STYLE, serializer.Manager, "REQUEST");
				return resource;
			}
			return null;
		}
	}
}
