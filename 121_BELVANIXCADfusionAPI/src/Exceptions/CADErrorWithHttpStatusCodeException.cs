using System;
using BELVANIX.CADfusion.API.Models;

namespace BELVANIX.CADfusion.API.Exceptions
{
	/// <summary>
	/// Thrown by a message handler to answer the hub with a CAD error and an HTTP status code
	/// (500 when none is given).
	/// </summary>
	public class CADErrorWithHttpStatusCodeException : Exception
	{
		public CADErrorWithHttpStatusCodeException(CADErrorMessage error, int? httpStatusCode)
			: base(error != null ? error.Description : null)
		{
			Error = error;
			HttpStatusCode = httpStatusCode;
		}

		public CADErrorMessage Error { get; private set; }

		public int? HttpStatusCode { get; private set; }
	}
}
