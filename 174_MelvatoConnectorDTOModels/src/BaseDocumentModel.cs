/*
 * The shared base for synced documents: an external key, owning customer and agency IDs, creation
 * and update times, and an active flag that starts out true.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
	public abstract class BaseDocumentModel
	{
		// this is the key for the document
		[Required(AllowEmptyStrings = false)]
		public string ExternalId { get; set; }
		public Guid CustomerAgencyId { get; set; }
		public Guid CustomerId { get; set; }
		[Obsolete]
		public Guid InterfaceId { get; set; }
		[RequiredAndNotDefault]
		public DateTimeOffset CreatedOn { get; set; } = DateTimeOffset.UtcNow;
		[RequiredAndNotDefault]
		public DateTimeOffset UpdatedAt { get; set; } = DateTimeOffset.UtcNow;
		public bool IsActive { get; set; } = true;
	}
}
