using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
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
		/// List&lt;Error&gt; does not override Equals, so warning lists are compared element by
		/// element. The base metadata is compared as well.
		/// </summary>
		protected bool Equals(CADfusionResponseMessage other)
		{
			return base.Equals(other)
				&& (ReferenceEquals(Warnings, other.Warnings)
					|| (Warnings != null && other.Warnings != null && Warnings.SequenceEqual(other.Warnings)));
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
				// Element-based list hash, consistent with the element comparison in Equals.
				int hash = base.GetHashCode();
				if (Warnings != null)
				{
					foreach (var warning in Warnings)
					{
						hash = (hash * 397) ^ (warning != null ? warning.GetHashCode() : 0);
					}
				}
				return hash;
			}
		}
	}
}
