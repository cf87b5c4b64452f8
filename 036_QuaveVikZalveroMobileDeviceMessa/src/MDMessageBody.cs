/*
 * Empty abstract base from which the message body classes here derive.
 */
using System;

namespace QuaveVik.Zalvero.MobileDevice.Messages
{
	[Serializable]
	public abstract class MDMessageBody
	{
	}
}
