using System;
using System.ComponentModel.DataAnnotations;
using BELVANIX.REST.Models;
using Newtonsoft.Json;
using BELVANIX.Xml;
using System.Reflection;

namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// Value equality over the conversation metadata declared here. Members inherited from Message
	/// take no part in Equals or GetHashCode.
	/// </summary>
	public class CADfusionMessage : Message, IEquatable<CADfusionMessage>
	{
		public bool Equals(CADfusionMessage other)
		{
			if (ReferenceEquals(null, other))
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			// Static string.Equals is ordinal and case-sensitive, and it treats two nulls as
			// equal. Sequence uses lifted ==, where null == null is true and null == 0 is false.
			return string.Equals(CADfusionLibVersion, other.CADfusionLibVersion)
				&& string.Equals(ProductName, other.ProductName)
				&& string.Equals(ProductVersion, other.ProductVersion)
				&& string.Equals(PatternName, other.PatternName)
				&& string.Equals(ConversationId, other.ConversationId)
				&& string.Equals(ContextId, other.ContextId)
				&& string.Equals(SourceInterface, other.SourceInterface)
				&& string.Equals(SourceAgency, other.SourceAgency)
				&& Sequence == other.Sequence;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			// Requires the exact same runtime type, so a derived message never equals a plain
			// CADfusionMessage even when every field matches.
			if (obj.GetType() != this.GetType())
			{
				return false;
			}
			return Equals((CADfusionMessage)obj);
		}

		/// <summary>
		/// Combines the same fields Equals compares, so equal messages always hash alike. Every
		/// field is mutable, so changing one after the message is placed in a HashSet or used as a
		/// dictionary key makes it unfindable.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				// A null field adds 0. If every field is null (Sequence too), each step gives (0 *
				// 397) ^ 0 = 0, so the hash is 0. unchecked lets the multiply wrap around instead
				// of throwing on overflow.
				var hashCode = (CADfusionLibVersion != null ? CADfusionLibVersion.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (ProductName != null ? ProductName.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (ProductVersion != null ? ProductVersion.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (PatternName != null ? PatternName.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (ConversationId != null ? ConversationId.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (ContextId != null ? ContextId.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (SourceInterface != null ? SourceInterface.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (SourceAgency != null ? SourceAgency.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (Sequence.GetHashCode());
				return hashCode;
			}
		}

		/// <summary>
		/// The hub route under which this message type is sent (see the overrides).
		/// </summary>
		[JsonIgnore]
		public virtual string Path
		{
			get { return "cadfusion/message"; }
		}

		public CADfusionMessage()
		{
			this.CADfusionLibVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		///<summary>
		/// The version of the CADfusion library being used
		/// </Summary>  
		[JsonProperty( "cadfusionLibVersion", NullValueHandling = NullValueHandling.Include )]
		internal string CADfusionLibVersion
		{
			get;
			set;
		}

		///<summary>
		/// The product name of the RMS product being used
		/// </Summary>  
		[JsonProperty( "cadfusionProductName", NullValueHandling = NullValueHandling.Ignore )]
		internal string ProductName
		{
			get;
			set;
		}

		///<summary>
		/// The version of the RMS product being used
		/// </Summary>  
		[JsonProperty( "cadfusionProductVersion", NullValueHandling = NullValueHandling.Ignore )]
		internal string ProductVersion
		{
			get;
			set;
		}

		///<summary>
		/// The message pattern being exchanged
		/// </Summary>  
		[JsonProperty( "cadfusionPatternName", NullValueHandling = NullValueHandling.Ignore )]
		internal string PatternName
		{
			get;
			set;
		}

		///<summary>
		/// An identifier of this conversation
		/// </Summary>  
		[JsonProperty( "conversationId", NullValueHandling = NullValueHandling.Ignore )]
		[XPath( "cf:CADfusion/cf:ConversationId", 1 )]
		public string ConversationId
		{
			get;
			set;
		}

		///<summary>
		/// Interface-specific parameter unknown to the CADfusion library
		/// </Summary>  
		[JsonProperty( "contextId", NullValueHandling = NullValueHandling.Ignore )]
		public string ContextId
		{
			get;
			set;
		}

		///<summary>
		/// The ID of the CADfusion interface sending this message
		/// </Summary>  
		[JsonProperty( "sourceInterface", NullValueHandling = NullValueHandling.Ignore )]
		public string SourceInterface
		{
			get;
			set;
		}

		///<summary>
		/// The ID of the agency which owns this CADfusion interface
		/// </Summary>  
		[JsonProperty( "sourceAgency", NullValueHandling = NullValueHandling.Ignore )]
		public string SourceAgency
		{
			get;
			set;
		}

		///<summary>
		/// The sequence number of the message which represents its position within a pattern's exchange
		/// </Summary>  
		[JsonProperty( "sequence", NullValueHandling = NullValueHandling.Ignore )]
		public long? Sequence
		{
			get;
			set;
		}
	}
}
