using BELVANIX.CADfusion.API.Models;

namespace BELVANIX.CADfusion.API
{
	public static class CADfusionMessageExtensions
	{
		/// <summary>
		/// True for a message that belongs to a refresh: one carrying a refresh id.
		/// </summary>
		public static bool IsRefreshMessageWithValidRefreshId( this CADfusionMessage message )
		{
			string refreshId;
			return message.IsRefreshMessageWithValidRefreshId( out refreshId );
		}

		public static bool IsRefreshMessageWithValidRefreshId( this CADfusionMessage message, out string refreshId )
		{
			var refreshMessage = message as IHaveRefreshId;
			refreshId = refreshMessage != null ? refreshMessage.RefreshId : null;
			return !string.IsNullOrEmpty( refreshId );
		}
	}
}
