/*
 * Describes one responder as plain settable values for its kind, skill, risk value, contact
 * details and township. Nothing here validates them or links them to other objects.
 */
using System;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{
	/// <summary>
	/// Summary description for TRPrimaryResponderClass.
	/// </summary>
	[Guid("C4A89C05-266A-4a6a-A8E0-34F5B4A9439C")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public class TRResponderClass
	{
		private string _ResponderType;
		private string _ResponderSkillLevel;
		/// <summary>
		/// The only numeric field. Every other value is a string and is stored exactly as given.
		/// </summary>
		private int _RiskValue;
		private string _PrimaryContact;
		/// <summary>
		/// Phone and fax numbers are strings, so formatting characters and leading zeros are kept
		/// unchanged.
		/// </summary>
		private string _PhoneNumber;
		private string _FaxNumber;
		/// <summary>
		/// Stored as given, and no address format is checked.
		/// </summary>
		private string _EmailAddress;
		private string _TownshipLocation;
		private string _TownshipAddress;

		public TRResponderClass()
		{
		}

		/// <summary>
		/// Assigns through the property setters in parameter order, so the result equals an empty
		/// instance with each property set. Null arguments simply leave null values.
		/// </summary>
		public TRResponderClass(string resType, string resSkillLevel, int riskValue, string priContact,
			string phoneNumber, string faxNumber, string emailAddress, string townshipLocation, string townshipAddress)
		{
			ResponderType = resType;
			ResponderSkillLevel = resSkillLevel;
			RiskValue = riskValue;
			PrimaryContact = priContact;
			PhoneNumber = phoneNumber;
			FaxNumber = faxNumber;
			EmailAddress = emailAddress;
			TownshipLocation = townshipLocation;
			TownshipAddress = townshipAddress;
		}

		public string ResponderType
		{
			get
			{
				return _ResponderType;
			}
			set
			{
				_ResponderType = value;
			}
		}

		public string ResponderSkillLevel
		{
			get
			{
				return _ResponderSkillLevel;
			}
			set
			{
				_ResponderSkillLevel = value;
			}
		}

		public int RiskValue
		{
			get
			{
				return _RiskValue;
			}
			set
			{
				_RiskValue = value;
			}
		}

		public string PrimaryContact
		{
			get
			{
				return _PrimaryContact;
			}
			set
			{
				_PrimaryContact = value;
			}
		}

		public string PhoneNumber
		{
			get
			{
				return _PhoneNumber;
			}
			set
			{
				_PhoneNumber = value;
			}
		}

		public string FaxNumber
		{
			get
			{
				return _FaxNumber;
			}
			set
			{
				_FaxNumber = value;
			}
		}

		public string EmailAddress
		{
			get
			{
				return _EmailAddress;
			}
			set
			{
				_EmailAddress = value;
			}
		}

		public string TownshipLocation
		{
			get
			{
				return _TownshipLocation;
			}
			set
			{
				_TownshipLocation = value;
			}
		}

		public string TownshipAddress
		{
			get
			{
				return _TownshipAddress;
			}
			set
			{
				_TownshipAddress = value;
			}
		}
	}
}
