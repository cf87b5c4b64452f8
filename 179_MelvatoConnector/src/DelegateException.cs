/*
 * Wraps errors raised by interface delegate callbacks, optionally keeping the original as the
 * inner exception.
 */
using System;

namespace Melvato.Connector
{
	public class DelegateException : Exception
	{
		public DelegateException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public DelegateException(string message)
			: base(message)
		{
		}
	}
}
