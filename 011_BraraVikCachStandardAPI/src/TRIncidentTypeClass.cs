/*
 * Describes an incident type by a name, a code and an integer risk value, none of which is
 * validated.
 */
using System;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{
	/// <summary>
	/// Summary description for TRIncidentTypeClass.
	/// </summary>
	[Guid("75469B22-D517-465d-BD0D-F3AEE5EB6C6E")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public class TRIncidentTypeClass
	{
		private string _Name;
		private string _Code;
		private int _RiskValue;

		public TRIncidentTypeClass(){}

		/// <summary>
		/// Assigns through the setters, and any integer, including a negative one, is accepted as
		/// the risk value.
		/// </summary>
		public TRIncidentTypeClass(string name, string code, int riskvalue)
		{
			Name = name;
			Code = code;
			RiskValue = riskvalue;
		}

		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
			}
		}

		public string Code
		{
			get
			{
				return _Code;
			}
			set
			{
				_Code = value;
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
	}
}
