/*
 * Holds one dispatch recommendation: its priority, suggested time, status and two typed
 * collections, responders and incident types. Both constructors allocate empty collections, so
 * code can Add to Responders or IncidentTypes right after construction without a null check. Only
 * assigning null through the setters removes that guarantee. It is a plain data holder with no
 * validation, and TRMessage.ParseMessage obtains it inside a deserialized TRDispatchEventArgs.
 */
using System;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{
	/// <summary>
	/// TRDispatchRecommendationClass 描述指揮中心已經過派遣流程，並已完成資料庫操作， 
	/// 現在人機介面端需要即時顯示，以便切換為多媒體介面或人工模式，
	/// TRMessage 是以串流方式(Stream)交換訊息時，所包含訊息類別，可理解連線後，交換訊息的格式。
	/// </summary>
	[Serializable]	
	[ClassInterface(ClassInterfaceType.AutoDual)]	
	[Guid("F219543B-0415-47f1-A5D3-00B48425D95B")] 
	public class TRDispatchRecommendationClass
	{
		#region 記錄 TRDispatchRecommendationClass Class 中訊息欄位用的變數

		private Int32						_DispatchPriority	;//出動的優先等級
		private DateTime					_DispatchTime		;//出動建議時間
		/// <summary>
		/// This initializer value is what the parameterless constructor leaves in place. The
		/// three-argument constructor overwrites it with its own argument.
		/// </summary>
		private TRDispatchStatusEnum		_DispatchStatus		= TRDispatchStatusEnum.TR_DISPATCH_ACCEPTED;//出動狀態
		private TRResponderClassCollection	_Responders			;//處理此案的人員與單位清單
		private TRIncidentTypeClassCollection _IncidentTypes	;//有向圖中最後的節點，最重要的參考事件(event)
		
		#endregion

		//**********************************************************************
		/// <summary>
		/// 宣告 TRDispatchRecommendationClass 的新實例。
		///</summary>
		public TRDispatchRecommendationClass()
		{
			// Assigned through the properties. The parameterless constructor leaves
			// _DispatchPriority at 0 and _DispatchTime at DateTime.MinValue, the default values of
			// their types.
			Responders		= new TRResponderClassCollection() ;
			IncidentTypes	= new TRIncidentTypeClassCollection() ;
		}

		//**********************************************************************
		/// <summary>
		/// 宣告 TRDispatchRecommendationClass 的新實例。
		///</summary>
		public TRDispatchRecommendationClass(Int32 DispatchPriority, DateTime DispatchTime,
												TRDispatchStatusEnum DispatchStatus )
		{
			// The status is set explicitly here, replacing the field initializer, before the same
			// two empty collections as the parameterless constructor are created.
			_DispatchStatus		= DispatchStatus ;
			_DispatchPriority	= DispatchPriority ;
			_DispatchTime		= DispatchTime ;
			Responders			= new TRResponderClassCollection() ;
			IncidentTypes		= new TRIncidentTypeClassCollection() ;
		}


		#region Class 的 Properties 方法

		//**********************************************************************
		/// <summary>
		/// 取得或設定出動的優先等級。
		///</summary>
		public int DispatchPriority
		{
			get{ return _DispatchPriority ;}
			set{ _DispatchPriority = value;}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定出動建議時間。
		///</summary>
		public DateTime DispatchTime
		{
			get{ return _DispatchTime ;}
			set{ _DispatchTime = value;}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定出動狀態。
		///</summary>
		public TRDispatchStatusEnum DispatchStatus
		{
			get{ return _DispatchStatus ;}
			set{ _DispatchStatus = value;}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定處理此案的人員與單位清單。
		///</summary>
		public TRResponderClassCollection Responders
		{
			get{ return _Responders ;}
			set{ _Responders = value;}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定有向圖中最後的節點，最重要的參考事件(event)。
		///</summary>
		public TRIncidentTypeClassCollection IncidentTypes
		{
			get{ return _IncidentTypes ;}
			set{ _IncidentTypes = value;}
		}

		#endregion

	}
}
