/*
 * Holds a call's chief complaint and its script answers grouped by module, and Add merges each
 * answer into the right module.
 */
using System;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{
	/// <summary>
	/// Summary description for TRCallScriptClass.
	/// </summary>
	[Guid("44548D55-86C8-4470-961C-CB0DC416ACD7")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public class TRCallScriptClass
	{
		private string _ChiefComplaint;
		private TRScriptModuleClassCollection _ScriptModules;

		/// <summary>
		/// Add walks this collection, so replacing it with null through the setter makes later Add
		/// calls throw.
		/// </summary>
		public TRCallScriptClass()
		{
			_ScriptModules = new TRScriptModuleClassCollection();
		}

		public string ChiefComplaint
		{
			get
			{
				return _ChiefComplaint;
			}
			set
			{
				_ChiefComplaint = value;
			}
		}

		public TRScriptModuleClassCollection ScriptModules
		{
			get
			{
				return _ScriptModules;
			}
			set
			{
				_ScriptModules = value;
			}
		}

		/// <summary>
		/// Inserts or updates one answer. For example, if "Breathing" already holds "Conscious?",
		/// then Add("Breathing", "Conscious?", {"No"}) replaces that question's answers, a new
		/// question is appended to "Breathing", and an unknown module name creates a module holding
		/// only this question. Names and questions match by exact, case-sensitive equality, and
		/// only the first match is changed.
		/// </summary>
		public void Add(string scriptModuleName, string question, string[] answer)
		{	
			TRScriptQuestionClass	path;
			path = new TRScriptQuestionClass();
			path.Question = question;
			path.Answers = answer;

			//reconcile with already existent modules.
			foreach(TRScriptModuleClass stuff in ScriptModules)
			{
				if(stuff.Name == scriptModuleName)
				{
					foreach(TRScriptQuestionClass questions in stuff.Questions)
					{
						if(questions.Question == question)
						{
							questions.Answers = answer;
							return;
						}
					}

					//exted the stuff
					stuff.Questions.Add(path);
					return;
				}
			}

			//if we managed to get here, this is a name not alraedy in the itemspace
			TRScriptModuleClass num = new TRScriptModuleClass();
			num.Name = scriptModuleName;
			TRScriptQuestionClassCollection paths = new TRScriptQuestionClassCollection();
			paths.Add(path);
			num.Questions = paths;
			ScriptModules.Add(num);
		}
	}
}
