/*
 * Carries the fields shared by the messages here: credential, device ID, message type code,
 * version and latitude/longitude. Every field starts as an empty string, so a fresh header writes
 * each one as an empty element instead of leaving it out. Coordinates are plain strings, so no
 * numeric format or range is checked.
 */
using System;

namespace QuaveVik.Zalvero.MobileDevice.Messages
{
	[Serializable]
	public class MDMessageHeader
	{
		private string _credential = string.Empty;
		public string Credential
		{
			get { return _credential; }
			set { _credential = value; }
		}

		private string _deviceID = string.Empty;
		public string DeviceID
		{
			get { return _deviceID; }
			set { _deviceID = value; }
		}

		private string _messageType = string.Empty;
		public string MessageType
		{
			get { return _messageType; }
			set { _messageType = value; }
		}

		private string _version = string.Empty;
		public string Version
		{
			get { return _version; }
			set { _version = value; }
		}

		private string _latitudeCoordinate = string.Empty;
		public string LatitudeCoordinate
		{
			get { return _latitudeCoordinate; }
			set { _latitudeCoordinate = value; }
		}

		private string _longitudeCoordinate = string.Empty;
		public string LongitudeCoordinate
		{
			get { return _longitudeCoordinate; }
			set { _longitudeCoordinate = value; }
		}
	}
}
