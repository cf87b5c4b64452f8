/*
 * Carries one image attached to a call, together with its category, file details and sender, as
 * plain settable values that are never validated.
 */
using System;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{
	/// <summary>
	/// Summary description for TRCallImageClass.
	/// </summary>
	[Guid("7103DA55-4D97-4963-A8BA-78C9C99EA078")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public class TRCallImageClass
	{
		private string _CategoryNo;
		private string _CategoryName;
		private string _FileName;
		private string _MimeType;
		/// <summary>
		/// The array is stored by reference in both the setter and the constructor, so changing the
		/// caller's array afterwards also changes this image's bytes.
		/// </summary>
		private byte[] _ImageBinary;
		/// <summary>
		/// Stays DateTime.MinValue when the parameterless constructor is used and nothing is
		/// assigned.
		/// </summary>
		private DateTime _ReceivedDate;
		private string _SenderEmail;

		public TRCallImageClass()
		{
		}

		/// <summary>
		/// Assigns through the property setters, so the result is the same as building an empty
		/// instance and setting each property.
		/// </summary>
		public TRCallImageClass(string categoryNo, string categoryName, string fileName, string mimeType, 
			byte[] imagebinary, System.DateTime receiveDate, string senderEmail)
		{
			CategoryNo = categoryNo;
			CategoryName = categoryName;
			FileName = fileName;
			MimeType = mimeType;
			ImageBinary = imagebinary;
			ReceivedDate = receiveDate;
			SenderEmail = senderEmail;
		}

		public string CategoryNo
		{
			get
			{
				return _CategoryNo;
			}
			set
			{
				_CategoryNo = value;
			}
		}

		public string CategoryName
		{
			get
			{
				return _CategoryName;
			}
			set
			{
				_CategoryName = value;
			}
		}

		public string FileName
		{
			get
			{
				return _FileName;
			}
			set
			{
				_FileName = value;
			}
		}

		public string MimeType
		{
			get
			{
				return _MimeType;
			}
			set
			{
				_MimeType = value;
			}
		}

		public byte[] ImageBinary
		{
			get
			{
				return _ImageBinary;
			}
			set
			{
				_ImageBinary = value;
			}
		}

		public System.DateTime ReceivedDate
		{
			get
			{
				return _ReceivedDate;
			}
			set
			{
				_ReceivedDate = value;
			}
		}

		public string SenderEmail
		{
			get
			{
				return _SenderEmail;
			}
			set
			{
				_SenderEmail = value;
			}
		}
	}
}
