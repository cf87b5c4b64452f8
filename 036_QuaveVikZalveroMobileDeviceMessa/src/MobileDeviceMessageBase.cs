/*
 * Base for the messages: it supplies a non-null default header and a read-only Body that returns
 * null.
 */
namespace QuaveVik.Zalvero.MobileDevice.Messages
{
	public abstract class MobileDeviceMessageBase
	{
		private MDMessageHeader _header = new MDMessageHeader();
		public MDMessageHeader Header
		{
			get { return _header; }
			set { _header = value; }
		}

		public virtual MDMessageBody Body
		{
			get { return null; }
		}

	}
}
