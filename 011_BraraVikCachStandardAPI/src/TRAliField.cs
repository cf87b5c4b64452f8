/*
 * Holds one named ALI field as a mutable pair of strings. Neither part is checked, and the
 * parameterless constructor leaves both null.
 */
using System;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{
	/// <summary>
	/// Summary description for TRAliField.
	/// </summary>
	[Guid("540EA9CC-4DAB-4072-9927-370D460323F8")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public class TRAliField
	{
		private string _Name;
		private string _Value;

		public TRAliField()
		{
		}

		public TRAliField(string Name, string Value)
		{
			_Name = Name;
			_Value = Value;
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

		public string Value
		{
			get
			{
				return _Value;
			}
			set
			{
				_Value = value;
			}
		}
	}
}
