/*
 * Groups script questions under one module name, which TRCallScriptClass builds and searches.
 */
using System;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{
	/// <summary>
	/// Summary description for TRScriptModuleClass.
	/// </summary>
	[Guid("72A68016-36EC-42a5-BFCD-178FF31E3BEE")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public class TRScriptModuleClass
	{
		private string _Name;
		private TRScriptQuestionClassCollection _Questions;

		public TRScriptModuleClass()
		{
			_Questions = new TRScriptQuestionClassCollection();
		}

		/// <summary>
		/// Keeps the given collection object itself, even null, whereas the parameterless
		/// constructor creates an empty one. A null here makes TRCallScriptClass.Add throw when a
		/// matching name leads it to walk Questions.
		/// </summary>
		public TRScriptModuleClass(string pName, TRScriptQuestionClassCollection pQuestions)
		{
			_Name = pName;
			_Questions = pQuestions;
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

		public TRScriptQuestionClassCollection Questions
		{
			get
			{
				return _Questions;
			}
			set
			{
				_Questions = value;
			}
		}	
	}
}
