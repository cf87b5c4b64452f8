/*
 * Splits a fixed-layout string into named fields by position. Each property returns a substring at
 * a fixed offset, and together they cover characters 0 through 60, so a string shorter than 61
 * characters makes some property reads throw ArgumentOutOfRangeException.
 */
using System;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Utility
{
	internal class ZalveroRegString
	{
		#region Private fields

		private String _zalveroRegString = String.Empty;

		#endregion 

		#region Properties

		public String ZALVERODemoYN
		{
			get { return _zalveroRegString.Substring(0,1); }
		}

		public String ZALVEROEffective
		{
			get { return _zalveroRegString.Substring(1,8); }
		}

		public String ZALVEROShutdown		
		{
			get { return _zalveroRegString.Substring(9,8); }
		}

		public String ZALVERORegCodeA		
		{
			get { return _zalveroRegString.Substring(17,6); }
		}

		public String ZALVERORegDateCode	
		{
			get { return _zalveroRegString.Substring(23,6); }
		}

		public String ZALVEROLastDate		
		{
			get { return _zalveroRegString.Substring(29,8); }
		}

		public String ZALVEROLastTime		
		{
			get { return _zalveroRegString.Substring(37,4); }
		}

		public String ZALVEROExeCode		
		{
			get { return _zalveroRegString.Substring(41,6); }
		}

		public String ZALVERORegNum		
		{
			get { return _zalveroRegString.Substring(47,8); }
		}

		public String ZALVERORegCodeB		
		{
			get { return _zalveroRegString.Substring(55,6); }
		}

		#endregion 

		#region Constructors
		/// <summary>
		/// Stores the string as given; no length check happens here, so a short string fails only
		/// when a property is read.
		/// </summary>
		public ZalveroRegString(String RegString)
		{
			_zalveroRegString = RegString;
		}

		#endregion 
	}
}
