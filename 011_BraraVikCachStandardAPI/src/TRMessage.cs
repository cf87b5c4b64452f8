/*
 * Builds and parses TR telegrams sent over a TCP NetworkStream: each frame is STX, one
 * message-type byte, an optional UTF-8 XML body, ETX and a final check byte. On receipt,
 * ReadMessage gathers bytes until a chunk ends in ETX plus one byte, and SplitMessage cuts a
 * buffer holding several frames at each STX. ParseMessage then turns one frame into a TRMessage,
 * filling its typed properties and event args according to the type byte. For sending, the Create
 * methods serialize an argument to XML with TRSerializeClass and wrap it in the same layout.
 * CreateBCC supplies the check byte for three of them, and the rest end in NoBCC.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.IO;
using System.Timers;
using System.Runtime.InteropServices;
using System.Collections;
using System.Diagnostics;

namespace BraraVik.CachStandard.API
{	
	/// <summary>
	/// TRMessage 是交換訊息時的格式，其資料以電文 (Telegram) 方式，封包訊息內容，電文格式如下：
	/// 	
	/// < STX/ >	: 訊息資料的起始 (1 byte)
	/// < Message Type >	: 訊息類型 (1 byte)
	/// < Body >	: TRMessage 的 XML 格式編碼 (部分訊息類型沒有此欄位)
	/// < ETX/ >	: 訊息資料的結尾 (1 byte)
	/// < BCC >		: 檢查碼 (1 byte)
	/// 
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]	
	[Guid("3EC2C655-1485-4e99-B067-812FCFD6F278")] 
	public class TRMessage 
	{
		/// <summary>STX 起始碼。</summary>
		public readonly static Byte STX = Convert.ToByte("2",8) ;
		/// <summary>ETX 結束碼。</summary>
		public readonly static Byte ETX = Convert.ToByte("3",8) ;
		/// <summary>無 BCC 檢查碼。</summary>
		public readonly static Byte NoBCC = Convert.ToByte("0",8) ;

		/// <summary>
		/// Gives the character count of a newly generated Guid in its default string form. That
		/// form has a fixed width, so the result is 36 on every call.
		/// </summary>
		private static int CACHCallIDLength
		{
			get
			{
				string CallID = Guid.NewGuid().ToString();
				byte[] tmpBody = System.Text.Encoding.UTF8.GetBytes(CallID);
				return CallID.Length;
			}
		}

		#region 記錄 TRMessage Class 中訊息欄位用的 Member Variables

		private TRMessageTypeEnum		_MessageType	;//訊息類型
		private TRAniAliClass			_AniAli			;//來顯和來碼的類別
		private	TRDispatchRecommendationClass _DispchRecom		;//出動建議書的類別

		private TRAniAliClassCollection	_relatedAniAli	;
		private TRCallScriptClass		_callScript		;
		private TRCallLogClassCollection	_callLog		;
		private TRCallImageClassCollection	_callImages		;
		private Byte					_BCC			;//BCC 檢查碼
		private Byte[]					_Body			;//TRMessage 的 XML 格式編碼
		/// <summary>
		/// ParseMessage stores its own copy of the incoming frame here before parsing anything
		/// else. It is therefore set for ACK, NAK and unknown types too.
		/// </summary>
		private Byte[]					_CompleteData	;//完整收到 TCP 封包
		private TRCallStatusEnum		_CallStatus				;//Call Status

		/// <summary>
		/// Backs CACHCallID. ParseMessage fills it only for TR_ANIALI, TR_DISPATCH and TR_CALL
		/// frames, and it stays Guid.Empty for the other types.
		/// </summary>
		private Guid					_CallID;
		private string					_AniAliID;

		// 2004-05-21 新增欄位，當 Cach 收到封包時，會自動轉換到對應的 EventArgs
		private TRDispatchEventArgs		_DispatchEvtArg;
		/// <summary>
		/// ParseMessage sets this only for TR_CALL frames, copying AniAliID, CACHCallID and
		/// CallStatus out of it. Those frames leave Body and BCC unset.
		/// </summary>
		private TRCallEventArgs			_CallEvtArg;
		private TRANIALIEventArgs		_AniAliEvtArg;
		#endregion


		#region Class 的 Properties 方法

		//**********************************************************************
		/// <summary>
		/// 取得或設定近端系統的 AniAli ID。
		/// </summary>
		public string AniAliID
		{
			get{ return _AniAliID;}
			set{_AniAliID = value;}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定封包的訊息類型。
		/// </summary>
		public TRMessageTypeEnum MessageType
		{
			get{	return _MessageType;	}
			set{	_MessageType = value;}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定封包中帶的 TRAniAliClass 資料。
		/// </summary>
		public TRAniAliClass AniAli
		{
			get{	return _AniAli;	}
			set{	_AniAli = value;}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定封包中帶的 TRDispatchRecommendationClass 資料。
		/// </summary>
		public TRDispatchRecommendationClass DispatchRecommendation
		{
			get{	return _DispchRecom;	}
			set{	_DispchRecom = value;	}
		}
		
		//**********************************************************************
		/// <summary>
		/// 取得或設定 TRMessage 的 XML 格式編碼。
		/// </summary>
		public Byte[] Body
		{
			get{	return _Body;	}
			set{	_Body = value;}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定收到的完整 TCP 封包。
		/// </summary>
		public Byte[] CompleteData
		{
			get{	return _CompleteData;	}
			set{	_CompleteData = value;}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定 call center 傳回的相關來顯資料。
		/// </summary>
		public TRAniAliClassCollection RelatedAniAlies
		{
			get{	return _relatedAniAli;	}
			set{	_relatedAniAli = value;}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定封包中帶的 TRCallScriptClass 資料。
		/// </summary>
		public TRCallScriptClass CallScript
		{
			get{	return _callScript;	}
			set{	_callScript = value;	}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定封包中帶的 TRCallLogClass collection。
		/// </summary>
		public TRCallLogClassCollection CallLog
		{
			get{	return _callLog;	}
			set{	_callLog = value;	}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定封包中帶的 TRCallImageClass collection。
		/// </summary>
		public TRCallImageClassCollection CallImages
		{
			get{	return _callImages;	}
			set{	_callImages = value;	}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定封包中帶的 TRDispatchEventArgs 資料。
		/// </summary>
		public TRDispatchEventArgs DispatchEvtArg
		{
			get
			{	
				return _DispatchEvtArg;
			}
			set
			{	
				_DispatchEvtArg = value;
			}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定封包中帶的 TRCallEventArgs 資料。
		/// </summary>
		public TRCallEventArgs CallEvtArg
		{
			get
			{	
				return _CallEvtArg;	
			}
			set
			{
				_CallEvtArg = value;	
			}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定封包中帶的 TRANIALIEventArgs 資料。
		/// </summary>
		public TRANIALIEventArgs AniAliEvtArg
		{
			get
			{	
				return _AniAliEvtArg;
			}
			set
			{	
				_AniAliEvtArg = value;
			}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定 BCC 檢查碼。
		/// </summary>
		public Byte BCC
		{
			get{	return _BCC;	}
			set{	_BCC = value;}
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定此次 Call 的狀態。
		/// </summary>
		public TRCallStatusEnum CallStatus
		{
			get { return _CallStatus; }
			set { _CallStatus = value; }
		}

		//**********************************************************************
		/// <summary>
		/// 取得或設定此次 Call 的 CACH ID。
		/// </summary>
		public Guid CACHCallID
		{
			get{	return _CallID;	}
			set{	_CallID = value;	}
		}

		#endregion

		#region Public 的靜態方法

		//**********************************************************************
		/// <summary>
		/// 建立 BCC 檢查碼 (以 OR 運算)。
		/// </summary>
		/// <param name="data">要進行運算的 byte array。</param>
		public static Byte CreateBCC(Byte[] data)
		{
			// Treats data as having no trailing check byte, so every byte after index 0 is
			// included.
			return CreateBCC(data,false);
		}

		//**********************************************************************
		/// <summary>
		/// 建立 BCC 檢查碼 (以 OR 運算)。
		/// </summary>
		/// <param name="data">要進行運算的 byte array。</param>
		/// <param name="bDataContainBCC">要進行運算的 byte array 的
		/// 最後 1 個 byte 是 BCC code 嗎？</param>
		public static Byte CreateBCC(Byte [] data,bool bDataContainBCC)
		{
			// The OR starts at index 1, so the leading STX is skipped while the type byte, the
			// body and ETX all contribute. Example: bytes {2, 0x10, 0x41, 3} give 0x10 | 0x41 |
			// 0x03 = 0x53.
			Byte bcc=0 ;
			// Arrays of length 0 or 1 have nothing after STX, so the result is 0. A null array
			// throws on the Length access.
			if (data.Length > 1)
			{
				// When the last byte is already a check byte it is left out of the OR, so the
				// result can be compared with the final byte of a received frame.
				if (!bDataContainBCC)
					for(int i=1;i<data.Length;i++)
						bcc |= data[i] ;
				else
					for(int i=1;i<(data.Length-1);i++)
						bcc |= data[i] ;
			}

			return bcc ;
		}

		//**********************************************************************
		/// <summary>
		/// 解析電文的訊息類型欄位。
		/// </summary>
		/// <param name="Type">
		/// TRMessage 類別的 MessageType 欄位。</param>
		public static TRMessageTypeEnum ParseMessageType(Byte Type)
		{
			// Only the listed codes map to named members. Any other byte, including 18 which has
			// no case, becomes TR_UNKNOWN, and ParseMessage then fills no typed data.
			switch (Type)
			{
				case 10:	return TRMessageTypeEnum.TR_LINK		;
				case 11:	return TRMessageTypeEnum.TR_DISPATCH	;
				case 12:	return TRMessageTypeEnum.TR_ANIALI		;
				case 13:	return TRMessageTypeEnum.TR_CALL		;
				case 14:	return TRMessageTypeEnum.TR_GET_ANIALI	;
				case 15:	return TRMessageTypeEnum.TR_GET_RELATED_ANIALI	;
				case 16:	return TRMessageTypeEnum.TR_ACK			;
				case 17:	return TRMessageTypeEnum.TR_NAK			;
				case 19:	return TRMessageTypeEnum.TR_GET_CALL_SCRIPT		;
				case 20:	return TRMessageTypeEnum.TR_GET_CALL_LOG		;
				case 21:	return TRMessageTypeEnum.TR_GET_CALL_IMAGES		;
				case 22:	return TRMessageTypeEnum.TR_CLOSE_CALL			;
				case 23:	return TRMessageTypeEnum.TR_RELEASED_CALL		;
				case 24:	return TRMessageTypeEnum.TR_OPEN_RELEASED_CALL	;

				default:	return TRMessageTypeEnum.TR_UNKNOWN	;
			}
		}

		//**********************************************************************
		/// <summary>
		/// 解析電文出動建議書的出動狀態欄位。
		/// </summary>
		/// <param name="Type">電文出動建議書的出動狀態欄位。</param>
		public static TRDispatchStatusEnum ParseDispatchStatus(Byte Type)
		{
			// A plain cast. A byte with no named TRDispatchStatusEnum member comes back as that
			// numeric value without any error.
			return (TRDispatchStatusEnum)Type ;
		}

		//**********************************************************************
		/// <summary>
		/// 解析讀入之電文為TRMessage物件。
		/// </summary>
		/// <param name="data">
		/// 電文的未經解析內容 (Indicates the underlying data.)。</param>
		public static TRMessage ParseMessage(Byte [] data)
		{
			// Any exception makes the whole call return null rather than a partly filled message.
			// Causes include a frame shorter than two bytes, one too short for the body
			// arithmetic, or XML that does not deserialize.
			try
			{
				TRMessage msg = new TRMessage() ;
				// Copied element by element, so later writes to the caller's buffer do not alter
				// CompleteData.
				msg.CompleteData = new Byte[data.Length];
				for (int i=0 ; i < data.Length ; i++)
					msg.CompleteData[i] = data[i];

				{
					// Byte 1 is the type byte. Byte 0 is taken to be STX and is not checked.
					msg.MessageType = ParseMessageType(data[1]) ;

					if (msg.MessageType == TRMessageTypeEnum.TR_ANIALI)
					{
						// The body runs from index 2 up to the last two bytes (ETX and the check
						// byte), so the count is data.Length-4. Example: a 10-byte frame yields
						// bytes 2 through 7, six bytes. A frame under 4 bytes makes the count
						// negative and lands in the catch.
						string body = Encoding.UTF8.GetString(data,2,data.Length-4) ;
						TRANIALIEventArgs args = new TRANIALIEventArgs();
						// The blank instance only supplies its runtime type to FromXML and is then
						// replaced by the deserialized object.
						args = (TRANIALIEventArgs)TRSerializeClass.FromXML(body,args.GetType());
						// If the deserialized args carry no AniAli, this dereference throws and
						// the catch returns null.
						msg.CACHCallID = args.AniAli.CACHCallID;

						msg.AniAli		= args.AniAli;
						msg.AniAliID	= msg.AniAli.ID;
						// Body is re-encoded from the decoded string, so it matches the received
						// bytes only when they were valid UTF-8.
						msg.Body		= Encoding.UTF8.GetBytes(body);
						// The last byte is stored as received; it is not compared with CreateBCC
						// anywhere in this method.
						msg.BCC			= data[data.Length-1];

						msg.AniAliEvtArg = args;
					}
					// ACK and NAK carry no body, so their messages hold only CompleteData and
					// MessageType.
					if (msg.MessageType == TRMessageTypeEnum.TR_ACK)
					{
					}
					if (msg.MessageType == TRMessageTypeEnum.TR_NAK)
					{
					}


					if (msg.MessageType == TRMessageTypeEnum.TR_DISPATCH)
					{
						string body = Encoding.UTF8.GetString(data,2,data.Length-4) ;
						TRDispatchEventArgs args = new TRDispatchEventArgs();
						args = (TRDispatchEventArgs)TRSerializeClass.FromXML(body,args.GetType());
						msg.CACHCallID	= args.CACHCallID;
						// Copied without a null check. If the XML had no recommendation element,
						// DispatchRecommendation is null while DispatchEvtArg is still set.
						msg.DispatchRecommendation = args.DispatchRecom;
						msg.Body		= System.Text.Encoding.UTF8.GetBytes(body) ;
						msg.BCC			= data[data.Length-1];

						msg.DispatchEvtArg = args;
					}

					if (msg.MessageType == TRMessageTypeEnum.TR_GET_RELATED_ANIALI)
					{
						string body = Encoding.UTF8.GetString(data,2,data.Length-4) ;

						msg.Body			= Encoding.UTF8.GetBytes(body);

						// As in the branches below, the empty collection exists only to supply its
						// type to FromXML and is replaced by the deserialized one.
						msg.RelatedAniAlies	= new TRAniAliClassCollection();
						msg.RelatedAniAlies = (TRAniAliClassCollection)TRSerializeClass.FromXML(body,msg.RelatedAniAlies.GetType());
						msg.BCC				= data[data.Length-1];
					}		

					if (msg.MessageType == TRMessageTypeEnum.TR_GET_CALL_SCRIPT)
					{
						string body = Encoding.UTF8.GetString(data,2,data.Length-4) ;

						msg.Body			= Encoding.UTF8.GetBytes(body);
						msg.CallScript		= new TRCallScriptClass();
						// Same pattern for the call script: the blank object gives FromXML its
						// type, and the result replaces it.
						msg.CallScript		= (TRCallScriptClass)TRSerializeClass.FromXML(body,msg.CallScript.GetType());
						msg.BCC				= data[data.Length-1];
					}		

					if (msg.MessageType == TRMessageTypeEnum.TR_GET_CALL_LOG)
					{
						string body = Encoding.UTF8.GetString(data,2,data.Length-4) ;

						msg.Body			= Encoding.UTF8.GetBytes(body);
						msg.CallLog	= new TRCallLogClassCollection();
						// Same pattern for the call log collection.
						msg.CallLog	= (TRCallLogClassCollection)TRSerializeClass.FromXML(body,msg.CallLog.GetType());
						msg.BCC				= data[data.Length-1];
					}		

					if (msg.MessageType == TRMessageTypeEnum.TR_GET_CALL_IMAGES)
					{
						string body = Encoding.UTF8.GetString(data,2,data.Length-4) ;

						msg.Body			= Encoding.UTF8.GetBytes(body) ;
						msg.CallImages		= new TRCallImageClassCollection();
						// Same pattern for the image collection.
						msg.CallImages		= (TRCallImageClassCollection)TRSerializeClass.FromXML(body,msg.CallImages.GetType());
						msg.BCC				= data[data.Length-1];
					}		

					if (msg.MessageType == TRMessageTypeEnum.TR_CALL)
					{
						// Unlike the other body-bearing types, TR_CALL sets neither Body nor BCC.
						// Callers that need the raw bytes must use CompleteData.
						string body = Encoding.UTF8.GetString(data,2,data.Length-4) ;
						TRCallEventArgs args = new TRCallEventArgs();
						args = (TRCallEventArgs)TRSerializeClass.FromXML(body,args.GetType());
						msg.AniAliID		= args.AniAliID;
						msg.CACHCallID		= args.CACHCallID;
						msg.CallStatus		= args.CallStatus;

						msg.CallEvtArg = args;
					}

					// Types with no branch above, such as TR_LINK or TR_UNKNOWN, still return a
					// message with only CompleteData and MessageType set.
					return msg ;
				}
			}
			catch
			{
				return null ;
			}
		}

		//**********************************************************************
		/// <summary>
		/// 讀取完整的 TR 封包。
		/// </summary>
		/// <param name="ns">網路連線。</param>
		public static Byte[] ReadMessage(System.Net.Sockets.NetworkStream ns)
		{
			// Each Read fills at most 1024 bytes, and every chunk is appended to the MemoryStream,
			// so a frame longer than one chunk is assembled over several reads.
			Byte[] serialized = new Byte[1024];
			MemoryStream message = new MemoryStream();

			int i = 0;
			do
			{
				try
				{
					// 每次偵測到有訊息時，讀取TCP層的私有訊息
					i = ns.Read(serialized, 0, serialized.Length);
					// Read returning 0 means the remote side closed the stream. The loop then ends
					// and whatever was gathered is returned.
					if (i>0)
					{
						// The stop test looks only at the second-to-last byte of this chunk,
						// because the frame's last byte is the check byte after ETX. Bytes of
						// several frames read together are left for SplitMessage to separate.
						message.Write(serialized, 0, i);

						// 比對尾端兩個Byte資料是否為結束碼
						if(i>=2 && serialized[i-2] == ETX  )
							break;
					}
				}
				catch (System.Exception ex)
				{
					// A read error goes to the debug output and ends the loop. The bytes already
					// collected are still returned instead of an exception.
					Debug.WriteLine(ex.Message);
					break;
				}// end of Try

				if( i <= 0 )
					break;

			} while (true);

			// May be an empty array if nothing arrived before the stream closed or failed.
			return message.ToArray();
		}

		//**********************************************************************
		/// <summary>
		/// 有些events進來的時候會把好幾個events結合成一個，
		/// 必須把它分離才能操作。
		/// </summary>
		/// <param name="data">電文資料</param>
		public static ArrayList SplitMessage(Byte[] data)
		{
			// Decodes the whole buffer as Latin-1, one char per byte, so the BCC bytes and the UTF-8
			// body come back unchanged in CheckMsg.
			string strtmp =  Encoding.GetEncoding(28591).GetString(data,0,data.Length) ;

			// Splitting on char 2 matches byte STX because Latin-1 maps byte 2 to char 2. Example:
			// bytes 2,'A',3,'b',2,'C',3,'d' split into an empty string, "A\x03b" and "C\x03d".
			// CheckMsg drops the empty piece and puts STX back on the other two.
			char   []spliter = {Convert.ToChar(2)}; 
			string []colMsg = strtmp.Split(spliter);
			return CheckMsg(colMsg);
		}


		//----------------------------------------------------------------------
		// Private 的靜態方法
		//----------------------------------------------------------------------

		private static ArrayList CheckMsg(string [] colMsg)
		{
			// Create an instance of the ArrayList class.
			ArrayList arColMsg  = new ArrayList();
	
			foreach(string str in colMsg)
			{
				// Empty pieces come from a leading STX or from two adjacent STX bytes. They are
				// skipped so that no frame made of a lone STX is produced.
				if(str != "")
				{
					// Split removed the separators, so each frame gets its STX back. It is then
					// re-encoded with the same Latin-1 code page, which restores the original byte
					// values.
					string strtmp = Convert.ToChar(2) + str;
					arColMsg.Add(System.Text.Encoding.GetEncoding(28591).GetBytes(strtmp));
				}
			}
			return arColMsg;
		}

		//**********************************************************************
		/// <summary>
		/// 建立 AniAli 的電文訊息。
		/// </summary>
		/// <param name="arg">來顯來碼的事件類別。</param>
		public static Byte[] CreateAniAliMessage(TRANIALIEventArgs arg)
		{
			Byte [] body = Encoding.UTF8.GetBytes(TRSerializeClass.ToXML(arg));
			// A capacity of body.Length+4 fits STX, type, body, ETX and the check byte exactly.
			MemoryStream ms = new MemoryStream(body.Length + 4);

			ms.WriteByte( STX ) ;
			// 電文中的訊息類型
			ms.WriteByte(Convert.ToByte(TRMessageTypeEnum.TR_ANIALI)) ;

			ms.Write (body,0,body.Length) ;
			// GetBuffer on the next line returns the whole capacity, which at that point is one
			// byte longer than what has been written. That spare byte is zero, so it leaves the OR
			// unchanged.
			ms.WriteByte( ETX ) ;
			// 電文中的訊息類型與來顯來碼的 BCC 結果
			ms.WriteByte( CreateBCC(ms.GetBuffer()) ) ;
			
			return ms.ToArray() ;
		}
		

		//**********************************************************************
		/// <summary>
		/// 建立要求更新來顯來碼的電文訊息。
		/// </summary>
		/// <param name="CallID">通話的唯一識別碼。</param>
		public static Byte[] CreateRequestUpdatedAniAliMessage(Guid CallID)
		{
			// The body is only the call Guid serialized to XML, and this request ends with NoBCC
			// instead of a computed check byte.
			Byte [] body = Encoding.UTF8.GetBytes(TRSerializeClass.ToXML(CallID));
			MemoryStream ms = new MemoryStream(body.Length + 4);

			ms.WriteByte( STX ) ;
			ms.WriteByte(Convert.ToByte(TRMessageTypeEnum.TR_GET_ANIALI)) ;

			ms.Write (body,0,body.Length) ;
			ms.WriteByte( ETX ) ;
			ms.WriteByte( NoBCC ) ;
			
			return ms.ToArray() ;
		}

		//**********************************************************************
		/// <summary>
		/// 建立 ACK 的電文訊息。
		/// </summary>
		public static Byte[] CreateAcknowledgeMessage()
		{
			// ACK has no body, so the result is always the four bytes STX, type, ETX, NoBCC.
			MemoryStream ms = new MemoryStream(4);
			
			ms.WriteByte( STX ) ;
			ms.WriteByte(Convert.ToByte(TRMessageTypeEnum.TR_ACK)) ;
			ms.WriteByte( ETX ) ;
			ms.WriteByte( NoBCC ) ;
			
			return ms.ToArray() ;
		}

		//**********************************************************************
		/// <summary>
		/// 建立 NAK 的電文訊息。
		/// </summary>
		public static Byte[] CreateNotAcknowledgeMessage()
		{
			// Same fixed four-byte layout as ACK; only the type byte differs.
			MemoryStream ms = new MemoryStream(4);
			
			ms.WriteByte( STX ) ;
			ms.WriteByte(Convert.ToByte(TRMessageTypeEnum.TR_NAK)) ;
			ms.WriteByte( ETX ) ;
			ms.WriteByte( NoBCC ) ;
			
			return ms.ToArray() ;
		}


		//**********************************************************************
		/// <summary>
		/// 建立要求出動建議書的電文訊息。
		/// </summary>
		/// <param name="CallID">通話的唯一識別碼。</param>
		public static Byte[] CreateRequestGetDispatchRecommendationMessage(Guid CallID)
		{
			// Uses the TR_DISPATCH type code, the same one ParseMessage expects when the
			// recommendation comes back, with only the call Guid as the body.
			Byte [] body = Encoding.UTF8.GetBytes(TRSerializeClass.ToXML(CallID));
			MemoryStream ms = new MemoryStream(body.Length + 4);

			ms.WriteByte( STX ) ;
			// 電文中的訊息類型
			ms.WriteByte(Convert.ToByte(TRMessageTypeEnum.TR_DISPATCH)) ;

			ms.Write(body,0,body.Length);
			ms.WriteByte( ETX ) ;
			ms.WriteByte( NoBCC ) ;
			
			return ms.ToArray() ;
		}

		//**********************************************************************
		/// <summary>
		/// 詢問是否有相關來顯。
		/// </summary>
		/// <param name="CallID">通話的唯一識別碼。</param>
		public static Byte[] CreateRequestRelatedAniAliMessage(Guid CallID)
		{
			// Same bare-Guid request layout; ParseMessage reads the TR_GET_RELATED_ANIALI reply as
			// a TRAniAliClassCollection.
			Byte [] body = Encoding.UTF8.GetBytes(TRSerializeClass.ToXML(CallID));
			MemoryStream ms = new MemoryStream(body.Length + 4);

			ms.WriteByte( STX ) ;
			// 電文中的訊息類型
			ms.WriteByte(Convert.ToByte(TRMessageTypeEnum.TR_GET_RELATED_ANIALI)) ;

			ms.Write (body,0,body.Length) ;
			ms.WriteByte( ETX ) ;
			ms.WriteByte( NoBCC ) ;
			
			return ms.ToArray() ;
		}

		//**********************************************************************
		/// <summary>
		/// 建立要求 Call Script 訊息。
		/// </summary>
		/// <param name="CallID">通話的唯一識別碼。</param>
		public static Byte[] CreateRequestCallScriptMessage(Guid CallID)
		{
			// Same layout; the TR_GET_CALL_SCRIPT reply is parsed into a TRCallScriptClass.
			Byte [] body = Encoding.UTF8.GetBytes(TRSerializeClass.ToXML(CallID));
			MemoryStream ms = new MemoryStream(body.Length + 4);

			ms.WriteByte( STX ) ;
			// 電文中的訊息類型
			ms.WriteByte(Convert.ToByte(TRMessageTypeEnum.TR_GET_CALL_SCRIPT)) ;

			ms.Write (body,0,body.Length) ;
			ms.WriteByte( ETX ) ;
			ms.WriteByte( NoBCC ) ;
			
			return ms.ToArray() ;
		}

		//**********************************************************************
		/// <summary>
		/// 建立要求 Call log 的電文訊息。
		/// </summary>
		/// <param name="CallID">通話的唯一識別碼。</param>
		public static Byte[] CreateRequestCallLogMessage(Guid CallID)
		{
			// Same layout; the TR_GET_CALL_LOG reply is parsed into a TRCallLogClassCollection.
			Byte [] body = Encoding.UTF8.GetBytes(TRSerializeClass.ToXML(CallID));
			MemoryStream ms = new MemoryStream(body.Length + 4);

			ms.WriteByte( STX ) ;
			// 電文中的訊息類型
			ms.WriteByte(Convert.ToByte(TRMessageTypeEnum.TR_GET_CALL_LOG)) ;

			ms.Write (body,0,body.Length) ;
			ms.WriteByte( ETX ) ;
			ms.WriteByte( NoBCC ) ;
			
			return ms.ToArray() ;
		}


		//**********************************************************************
		/// <summary>
		/// 建立要求 Call Images 的電文訊息。
		/// </summary>
		/// <param name="CallID">通話的唯一識別碼。</param>
		public static Byte[] CreateRequestCallImagesMessage(Guid CallID)
		{
			// Same layout; the TR_GET_CALL_IMAGES reply is parsed into a
			// TRCallImageClassCollection.
			Byte [] body = Encoding.UTF8.GetBytes(TRSerializeClass.ToXML(CallID));
			MemoryStream ms = new MemoryStream(body.Length + 4);

			ms.WriteByte( STX ) ;
			// 電文中的訊息類型
			ms.WriteByte(Convert.ToByte(TRMessageTypeEnum.TR_GET_CALL_IMAGES)) ;

			ms.Write (body,0,body.Length) ;
			ms.WriteByte( ETX ) ;
			ms.WriteByte( NoBCC ) ;
			
			return ms.ToArray() ;
		}


		//**********************************************************************
		/// <summary>
		/// 建立結案的電文訊息。
		/// </summary>
		/// <param name="CallID">通話的唯一識別碼。</param>
		public static Byte[] CreateIncidentCloseNotifyMessage(Guid CallID)
		{
			// The Guid is wrapped in a TRIncidentMessage before serialization, so this body
			// differs from the bare-Guid requests. The frame ends with a computed check byte, with
			// the same spare zero byte from GetBuffer as in CreateAniAliMessage.
			TRIncidentMessage closemsg= new TRIncidentMessage(CallID);
			Byte [] body = Encoding.UTF8.GetBytes(TRSerializeClass.ToXML(closemsg));
			MemoryStream ms = new MemoryStream(body.Length + 4);

			ms.WriteByte( STX ) ;
			ms.WriteByte(Convert.ToByte(TRMessageTypeEnum.TR_CLOSE_CALL)) ;

			ms.Write (body,0,body.Length) ;
			ms.WriteByte( ETX ) ;
			ms.WriteByte( CreateBCC(ms.GetBuffer()) ) ;
			
			return ms.ToArray() ;
		}


		//**********************************************************************
		/// <summary>
		/// 建立釋放目前通話記錄的電文訊息。
		/// </summary>
		public static Byte[] Create_ReleaseCurrentCallRecordMessage()
		{
			// Carries no call id, so it is a fixed four-byte frame like ACK and NAK.
			MemoryStream ms = new MemoryStream(4);
			
			ms.WriteByte( STX ) ;
			ms.WriteByte(Convert.ToByte(TRMessageTypeEnum.TR_RELEASED_CALL)) ;
			ms.WriteByte( ETX ) ;
			ms.WriteByte( NoBCC ) ;
			
			return ms.ToArray() ;
		}

		//**********************************************************************
		/// <summary>
		/// 建立開啟已釋放通話記錄的電文訊息。
		/// </summary>
		/// <param name="CallID">通話的唯一識別碼。</param>
		public static Byte[] Create_OpenReleasedCallRecordMessage(Guid CallID)
		{
			// Has a bare-Guid body like the request builders, but ends in a computed check byte as
			// CreateAniAliMessage does.
			Byte [] body = Encoding.UTF8.GetBytes(TRSerializeClass.ToXML(CallID));
			MemoryStream ms = new MemoryStream(body.Length + 4);

			ms.WriteByte( STX ) ;
			ms.WriteByte(Convert.ToByte(TRMessageTypeEnum.TR_OPEN_RELEASED_CALL)) ;

			ms.Write (body,0,body.Length) ;
			ms.WriteByte( ETX ) ;
			ms.WriteByte( CreateBCC(ms.GetBuffer()) ) ;
			
			return ms.ToArray() ;
		}


		#endregion

	}
}
