/*
 * Identifies a request and its connection, with optional customer user and device IDs.
 */
using System;

namespace Melvato.Connector.DTO.Models
{
	public class RequestTokenV1
	{
		public Guid RequestId { get; set; }
		public Guid ConnectionId { get; set; }
		public Guid? CustomerUserId { get; set; }
		public Guid? DeviceId { get; set; }
	}
}
