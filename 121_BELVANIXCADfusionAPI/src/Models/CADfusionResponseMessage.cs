using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using BELVANIX.REST.Models;


namespace BELVANIX.CADfusion.API.Models
{
	public class CADfusionResponseMessage : CADfusionMessage
	{
		public CADfusionResponseMessage()
		{
			// Starts as an empty list. NullValueHandling.Ignore omits only null, so an empty list
			// is written as [].
			Warnings = new List<Error>();
		}

		///<summary>
		/// List of individual warnings encountered while processing this message
		/// </Summary>  
		[JsonProperty( "warnings", NullValueHandling = NullValueHandling.Ignore )]
		public List<Error> Warnings
		{
			get;
			set;
		}

		/// <summary>
		/// List&lt;Error&gt; does not override Equals, so this is reference equality. Two messages
		/// with separate but identical warning lists compare unequal, and the base metadata is not
		/// compared here.
		/// </summary>
		protected bool Equals(CADfusionResponseMessage other)
		{
			return object.Equals(Warnings, other.Warnings);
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
			if (obj.GetType() != this.GetType())
			{
				return false;
			}
			return Equals((CADfusionResponseMessage)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Reference-based list hash, consistent with the reference comparison in Equals.
				return (Warnings != null ? Warnings.GetHashCode() : 0);
			}
		}
	}
}
