/*
 * Carries one dispatch event: the call's Guid, the dispatch recommendation, the call script and
 * the call log collection. Instances come either from the four-argument constructor or from
 * TRMessage.ParseMessage. That method deserializes a TR_DISPATCH body from XML into this type,
 * then copies CACHCallID and DispatchRecom onto the message.
 */
using System;
using System.Runtime.InteropServices;
namespace BraraVik.CachStandard.API
{
	/// <summary>
	/// TRDispatchEventArgs 是在 Cach 接收出動建議書時用的 EventArgs 類別。
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]	
	[Guid("1D32BCBF-081E-4903-9C61-BD01A0FB7794")] 
	public class TRDispatchEventArgs
	{
		private Guid					_CACHCallID;
		private TRDispatchRecommendationClass _DispatchRecom;
		private TRCallScriptClass		_CallScript;
		private TRCallLogClassCollection	_CallLog;

		#region Properties

		//**********************************************************************
		/// <summary>
		/// 取得或設定此次 Call 的 CACH ID。
		/// </summary>
		public Guid CACHCallID
		{
			get{ return _CACHCallID; }
			set{ _CACHCallID = value; }
		}
		/// <summary>
		/// String view of the same _CACHCallID field. The getter returns Guid.ToString(), the
		/// hyphenated 36-character form. The setter parses with new Guid(value), which throws on
		/// null or a malformed string and leaves the stored id unchanged.
		/// </summary>
		public string CACHCallIDString
		{
			get{ return _CACHCallID.ToString(); }
			set{ _CACHCallID = new Guid(value); }
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定出動建議書。
		/// </summary>
		public TRDispatchRecommendationClass DispatchRecom
		{
			get{ return _DispatchRecom; }
			set{ _DispatchRecom = value; }
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定錄音文字稿。
		/// </summary>
		public TRCallScriptClass CallScript
		{
			get{ return _CallScript; }
			set{ _CallScript = value; }
		}
		
		//**********************************************************************
		/// <summary>
		/// 取得或設定 Call Log。
		/// </summary>
		public TRCallLogClassCollection CallLog
		{
			get{ return _CallLog; }
			set{ _CallLog = value; }
		}

		#endregion

		//**********************************************************************
		/// <summary>
		/// 宣告 TRDispatchEventArgs 的新實例。
		/// </summary>
		public TRDispatchEventArgs()
		{
		}
	
		//**********************************************************************
		/// <summary>
		/// 宣告 TRDispatchEventArgs 的新實例。
		/// </summary>
		public TRDispatchEventArgs(Guid CallID,
									TRDispatchRecommendationClass DispatchRecom,
									TRCallScriptClass CallScript,
									TRCallLogClassCollection CallLog)
		{
			// The call id is stored as given. The other three references may arrive as null, and
			// unlike TRDispatchRecommendationClass nothing here replaces them with empty
			// collections.
			_CACHCallID			= CallID;
			try {	_DispatchRecom	  = DispatchRecom;	} catch{}
			try {	_CallScript		  = CallScript;		} catch{}
			try {	_CallLog	= CallLog;			} catch{}
		}

	}
}
