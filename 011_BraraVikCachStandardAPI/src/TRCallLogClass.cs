using System;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{
	/// <summary>
	/// TRCallLogClass 是在 Call Center 與 Client 端交換訊息，以XML
	/// 格式描述此次事件在指揮中心控制案件的經過。
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]	
	[Guid("2B202BEC-227F-4f4b-A34F-1EC23B6571C4")] 
	public class TRCallLogClass
	{
		private DateTime	_LogDate;
		private String		_UserName;
		private String		_ActionDescription;

		//**********************************************************************
		/// <summary>
		/// 宣告 TRCallLogClass 的新實例。
		/// </summary>
		public TRCallLogClass()
		{
		}

		//**********************************************************************
		/// <summary>
		/// 宣告 TRCallLogClass 的新實例，並可設定屬性。
		/// </summary>
		/// <param name="logDateTime">此行事曆的時間點。</param>
		/// <param name="username">此次事件的操作人。</param>
		/// <param name="logContent">此次事件的描述。</param>
		public TRCallLogClass(DateTime logDateTime,String username,String logContent)
		{
			// Values go through the property setters, which store them unchanged; null strings and
			// DateTime.MinValue are accepted.
			LogDate = logDateTime;
			UserName = username;
			ActionDescription = logContent;
		}
		

		#region Class 的 Properties 方法

		//**********************************************************************
		/// <summary>
		/// 取得或設定此行事曆的時間點。
		/// </summary>
		/// <value>此行事曆的時間點。</value>
		public DateTime LogDate
		{
			// Plain field access with no validation or conversion on either side.
			get
			{
				return _LogDate;
			}
			set
			{
				_LogDate = value;
			}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定此次事件的操作人。
		/// </summary>
		/// <value>此行事曆的操作人。</value>
		public String UserName
		{
			// No trimming or null check; whatever string is set is returned unchanged.
			get
			{
				return _UserName;
			}
			set
			{
				_UserName = value;
			}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定此次事件的描述。
		/// </summary>
		/// <value>此行事曆的描述。</value>
		public String ActionDescription
		{
			// The description is stored as given, so an empty or null string round-trips
			// unchanged.
			get
			{
				return _ActionDescription;
			}
			set
			{
				_ActionDescription = value;
			}
		}


		#endregion


	}
}
