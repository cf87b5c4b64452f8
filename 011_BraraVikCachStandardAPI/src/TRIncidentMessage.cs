/*
 * Identifies one incident by its call ID. The parameterless constructor leaves the ID at its
 * default until CACHCallID is set.
 */
using System;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{
	/// <summary>
	/// Summary description for TRIncidentMessage.
	/// </summary>
	[Guid("DB367A82-44AE-4493-9549-AB285C2BFF9D")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public class TRIncidentMessage
	{
		private Guid _CACHCallID;

		public Guid CACHCallID
		{
			get
			{
				return _CACHCallID;
			}
			set
			{
				_CACHCallID = value;
			}
		}

		public TRIncidentMessage()
		{
		}

		public TRIncidentMessage(Guid CallID)
		{
			_CACHCallID = CallID;
		}
	}
}
