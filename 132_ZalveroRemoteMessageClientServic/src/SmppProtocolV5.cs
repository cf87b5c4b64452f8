using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
   // Call the SMPP send service by opening a TCP session to the server.
   // Then one or more Protocol Data Units (PDUs) can be exchanged.
   // Three bind types are supported:
   //    BindTransmitter (messenger sends MT SMS messages)
   //    BindReceiver (messenger receives MO SMS messages)
   //    BindTransceiver
   // The messaging protocol is full-duplex, and SMPP supports asynchronous messaging.
   // This means that once a session is bound, the messenger can send multiple message
   // requests before waiting for a response from the service. Each message receives a
   // sequence number and the response is tagged with the sequence number. Enquire link
   // is optional, according to my understanding.
   // SMPP V5.0 Implementation Issues and Errata for SMPP Developers Forum members issued
   //    20-jan-2004 includes only items in SMPP V5.0 not already in V3.4
   // The VeriSign SMS Gateway that we are dealing with uses SMPP version 3.4 (Issue 1.2) with
   // additional features defined in SMPP 5.
   public class SmppProtocolV5 
   {
      #region Constants
      // The following are list of service type constants that may be returned by
      // ServiceType field. This field indicates the service type associated with the
      // message. Optional, default is null which is assumed to default service or possibly the
      // only service the messenger supports.
      public const string cServiceTypeDefault = "";
      public const string cServiceTypeCellBroadcastingService = "CBS";
      public const string cServiceTypeCellularMessaging = "CMT";
      public const string cServiceTypeCellularPaging = "CPT";
      public const string cServiceTypeGenericUdpTransportService = "GUTS";
      public const string cServiceTypeVoiceMailAlerting = "VMA";
      public const string cServiceTypeVoiceMailNotification = "VMN";
      public const string cServiceTypeWirelessApplicationProtocol = "WAP";
      public const string cServiceTypeUnstructuredSupplementaryServicesData = "USSD";

      // EsmClass flag masks
      // These constants define the GSM network specific features requested and are
      // supplied as part of the esm_class parameter in the submit_sm, data_sm and        
      // deliver_sm PDUs
      public const byte cEsmClassMaskMessagingMode = 0x03;
      /// <summary>
      /// Together with the messaging mode mask 0x03 (bits 0-1), this covers bits 2-5, and the GSM
      /// mask covers bits 6-7. One value from each group is combined with OR; for example, UDH
      /// indicator 0x40 | store and forward 0x03 gives 0x43.
      /// </summary>
      public const byte cEsmClassMaskMessageType = 0x3C;
      public const byte cEsmClassMaskGsmSpecific = 0xC0;

      // EsmClass and Message Mode
      // When SMPP is used on the its own, then the message mode must always be "00".
      // When using SMPP with IP Short Message Gateway protcol modes other than "00"
      // may be used.
      public const byte cEsmClassMessageModeDefault = 0x00;
      public const byte cEsmClassMessageModeDatagram = 0x01;
      public const byte cEsmClassMessageModeForward = 0x02;
      public const byte cEsmClassMessageModeStoreForward = 0x03;

      // EsmClass Message Type
      // Default is always a MT message.
      public const byte cEsmClassMessageTypeDefault = 0x00;
      /// <summary>
      /// Both values lie inside the message type bits 2-5, so they combine with a messaging mode
      /// value.
      /// </summary>
      public const byte cEsmClassMessageTypeDeliveryReceipt = 0x04;
      public const byte cEsmClassMessageTypeDeliveryNotice = 0x20;

      /// <summary>
      /// These ANSI-41 values also fall inside the message type mask 0x3C.
      /// </summary>
      public const byte cEsmClassAnsi41TypeDeliveryAck = 0x08;
      public const byte cEsmClassAnsi41TypeUserAck = 0x10;
      public const byte cEsnClassAnsi41TypeConversationAbort = 0x18;

      // Specifies GSM Specific Features
      public const byte cEsmClassGsmTypeNoFeaturesSelected = 0x00;
      public const byte cEsmClassGsmTypeUdhIndicator = 0x40;
      public const byte cEsmClassGsmTypeSetReplyPath = 0x80;
      /// <summary>
      /// 0xC0 is the UDH indicator (0x40) and the reply path (0x80) set together.
      /// </summary>
      public const byte cEsmClassGsmTypeUdhIReplyPath = 0xC0;

      // Message registration delivery options
      // Specifies optional receipt or acknowledgement on behalf of network,
      // servie center, or SME user. Also specifies whether or not we support 
      // or want delivery with UTF-16 and other data encodings.

      // RegisteredDelivery Masks
      public const byte cRegisteredDeliveryMaskMcDeliveryReceipt = 0x03;
      public const byte cRegisteredDeliveryMaskSmeAcknowledgement = 0xC0;
      public const byte cRegisteredDeliveryMaskIntermediateNotification = 0x10;

      // RegisteredDelivery --- MC Delivery Receipt
      public const byte cRegisteredDeliveryMcReceiptNone = 0x00;
      public const byte cRegisteredDeliveryMcFinalYesNo = 0x01;
      public const byte cRegisteredDeliveryMcFinalYesNoCancel = 0x02;
      public const byte cRegisteredDeliveryMcFinalYes = 0x03;

      // RegisteredDelivery --- SME specified ack.
      public const byte cRegisteredDeliverySmeReceiptNone = 0x00;
      /// <summary>
      /// SME acknowledgement occupies bits 2-3, so it ORs with an MC receipt value; for example,
      /// 0x01 | 0x04 gives 0x05.
      /// </summary>
      public const byte cRegisteredDeliverySmeReceiptYes = 0x04;
      public const byte cRegisteredDeliverySmeReceiptUser = 0x08;
      public const byte cRegisteredDeliverySmeReceiptYesUser = 0x0C;

      // RegisteredDelivery --- Intermediate Notification
      public const byte cRegisteredDeliveryIntermediateNone = 0x00;
      /// <summary>
      /// Intermediate notification is bit 4. All three groups together, for example 0x01 | 0x04 |
      /// 0x10, give 0x15.
      /// </summary>
      public const byte cRegisteredDeliveryIntermediateYes = 0x10;
      #endregion

      #region Internal TLV Tag Enumerated Type
      // This enumerated type defines the valid TLV tags defined by the SMPP V5.0 spec.
      // This is provided for convenience. The messenger may define additional TLV tags
      // that are specific to the type of service.
      private enum TlvTagType
      {
         DestAddrSubunit               =  0x0005,
         DestNetworkType               =  0x0006,
         DestBearerType                =  0x0007,
         DestTelematicsID              =  0x0008,
         SourceAddrSubunit             =  0x000D,
         SourceNetworkType             =  0x000E,
         SourceBearerType              =  0x000F,
         SourceTelematicsID            =  0x0010,
         QosTimeToLive                 =  0x0017,
         PayloadType                   =  0x0019,
         AdditionalStatusInfoText      =  0x001D,
         ReceiptedMessageID            =  0x001E,
         MsMsgWaitFacilities           =  0x0030,
         PrivacyIndicator              =  0x0201,
         SourceSubAddress              =  0x0202,
         DestSubaddress                =  0x0203,
         UserMessageReference          =  0x0204,
         UserResponseCode              =  0x0205,
         SourcePort                    =  0x020A,
         DestPort                      =  0x020B,
         SarMsgRefNum                  =  0x020C,
         LanguageIndicator             =  0x020D,
         SarTotalSegments              =  0x020E,
         SarSegmentSeqnum              =  0x020F,
         ScInterfaceVersion            =  0x0210,
         CallbackNumPresInd            =  0x0302,
         CallbackNumAtag               =  0x0303,
         NumberOfMessages              =  0x0304,
         CallbackNum                   =  0x0381,
         DpfResult                     =  0x0420,
         SetDpf                        =  0x0421,
         MsAvailabilityStatus          =  0x0422,
         NetworkErrorCode              =  0x0423,
         MessagePayload                =  0x0424,
         DeliveryFailureReason         =  0x0425,
         MoreMessagesToSend            =  0x0426,
         MessageState                  =  0x0427,
         CongestionState               =  0x0428,
         UssdServiceOp                 =  0x0501,
         BroadcastChannelIndicator     =  0x0600,
         BroadcastContentType          =  0x0601,
         BroadcastContentTypeInfo      =  0x0602,
         BroadcastMessageClass         =  0x0603,
         BroadcastRepNum               =  0x0604,
         BroadcastFrequencyInterval    =  0x0605,
         BroadcastAreaIdentifier       =  0x0606,
         BroadcastErrorStatus          =  0x0607,
         BroadcastAreaSuccess          =  0x0608,
         BroadcasrEndTime              =  0x0609,
         BroadcasrServiceGroup         =  0x060A,
         BillinfIdentification         =  0x060B,
         SourceNetworkID               =  0x060D,
         DestNetworkID                 =  0x060E,
         SourceNodeID                  =  0x060F, 
         DestNodeId                    =  0x0610,
         DestAddrNpResolution          =  0x0611,
         DestAddrNpInformation         =  0x0612,
         DestAddrNpCountry             =  0x0613,
         DelayTime                     =  0x1201,
         SmsSignal                     =  0x1203,
         MsValidity                    =  0x1204,
         AlertOnMessageDelivery        =  0x130C,
         ItsReplyType                  =  0x1380,
         ItsSessioninfo                =  0x1383,
      }

      private SmppMessageStatusType m_CurrentMessageDeliveryStatus;
      private byte[] m_MessageIncoming;
      private byte[] m_MessageOutgoing;
      private int m_CurrentMessageStatus;
      private DateTime m_CurrentMessageFinalDateTime;
      private String m_CurrentMessageId;

      #endregion


      #region Protocol Implementation
      private ProtocolState m_ProtocolState;
      private UInt32 m_SequenceNumber;
      private MesssageType m_CurrentMessageType;
      /// <summary>
      /// The session appends raw socket bytes here. Only DecodeIncomingMessage removes them, one
      /// whole PDU at a time.
      /// </summary>
      public Queue<byte> IncomingData = new Queue<byte>();

      /// <summary>
      /// A new instance starts Closed with a sequence number of zero.
      /// </summary>
      public SmppProtocolV5()
      {
         m_ProtocolState = ProtocolState.Closed;
      }

      // Return an SMPP V5 byte stream to the session for socket transmission
      public byte[] MessageOutgoing()
      {
         return m_MessageOutgoing;
      }

      // Return true if there is enough data in the incoming queue where the
      // header and tail bytes are valid and complete.
      public bool HasEnoughDataForIncomingMessage()
      {
         // Verify that we have at least 4 bytes indicating the length
         // or that we have the entire length of the message indicated in the first
         // four bytes.
         if (IncomingData.Count < 4)
         {
            return false;
         }

         UInt32 messageLength = GetIncomingMessageLength();

         // The length field counts its own four bytes. For example, a length of 16 is satisfied by
         // 16 queued bytes, including the length itself.
         if ((UInt32) IncomingData.Count >= messageLength)
         {
            return true;
         }

         return false;
      }

      public String CurrentMessageId
      {
         get { return m_CurrentMessageId; }
      }

      public SmppMessageStatusType CurrentMessageDeliveryStatus
      {
         get { return m_CurrentMessageDeliveryStatus; }
      }

      public DateTime CurrentMessageFinalDateTime
      {
         get { return m_CurrentMessageFinalDateTime; }
      }

      public int CurrentMessageStatus
      {
         get { return m_CurrentMessageStatus; }
      }

      // With the incoming message queue, a full message already ready, then parse
      // the message and return the message type, which then an application can use to
      // access the parsed data.
      // Return MesssageType.Unknown if there were not enough bytes in the queue
      // to determine the expected length.
      public MesssageType DecodeIncomingMessage()
      {
         // In this protocol, the first 4 bytes in the stream constitute the message length
         // (which by the way includes the length itself), as per the network byte order (Big Endean),
         // with the high order byte of the message length at offset 0 in the buffer.
         UInt32 messageLength = GetIncomingMessageLength();

         // Nothing is dequeued on this path, so a partial PDU stays queued and the call can be
         // repeated once more bytes arrive. A zero length means fewer than four bytes are queued.
         if (messageLength == 0 || messageLength > (UInt32) IncomingData.Count)
         {
            m_CurrentMessageType = MesssageType.Unknown;

            return m_CurrentMessageType;
         }
         else if (messageLength < 16)
         {
            // The header alone (length, command id, status and sequence number)
            // takes 16 bytes, so a shorter length can not describe a message.
            throw new ApplicationException("Message length shorter than header");
         }
         else
         {
            // We have enough data for the entire message, but clear out the incoming
            // array first so that it is the correct message length.
            Array.Resize(ref m_MessageIncoming, (int) messageLength);

            // Dequeue all of the data bytes in the queue that constitute the message.
            for (int i = 0; i < messageLength; i++)
            {
               m_MessageIncoming[i] = IncomingData.Dequeue();
            }

            // Now we have our message data complete, so continue to parse it
            // out of the stream.
            // Decode the command length again, as we want to make sure that the
            // sequence number (starting at offset 12) is the correct expected value,
            // and next get the message type.
            UInt32 incomingCommandLength = GetUintBigEndean(m_MessageIncoming, 0);

            // A response is accepted only if it carries the sequence number of the most recently
            // formatted request, so only one request may be outstanding at a time. When this
            // throws, the PDU has already been dequeued and is lost.
            UInt32 incomingCommandSequenceNumber = GetUintBigEndean(m_MessageIncoming, 12);

            if (incomingCommandSequenceNumber != m_SequenceNumber)
            {
               throw new ApplicationException("Message sequence number mismatch");
            }

            // The command status sits at offset 8 and the command id at offset 4.
            m_CurrentMessageStatus = (int) GetUintBigEndean(m_MessageIncoming, 8);

            // The command id is cast directly, so MesssageType values must equal the SMPP
            // command_id values.
            m_CurrentMessageType = (MesssageType) GetUintBigEndean(m_MessageIncoming, 4);

            // A body is decoded only when the PDU is longer than the 16-byte header. A header-only
            // PDU returns its type and status, and the protocol state is left unchanged.
            if (incomingCommandLength > 16)
            {
               switch (m_CurrentMessageType)
               {
                  case MesssageType.BindReceiverResp:
                     DecodeMsgBindReceiver(m_MessageIncoming);
                     m_ProtocolState = ProtocolState.BoundRX;
                     break;

                  case MesssageType.BindTransceiverResp:
                     DecodeMsgBindReceiver(m_MessageIncoming);
                     m_ProtocolState = ProtocolState.BoundTRX;
                     break;

                  case MesssageType.BindTransmitterResp:
                     // All three bind responses are decoded with the receiver response layout.
                     DecodeMsgBindReceiver(m_MessageIncoming);
                     m_ProtocolState = ProtocolState.BoundTX;
                     break;

                  case MesssageType.UnbindResp:
                     DecodeMsgUnbindResp(m_MessageIncoming);
                     m_ProtocolState = ProtocolState.Unbound;
                     break;

                  case MesssageType.SubmitSmResp:
                     DecodeMsgSubmitSmResp(m_MessageIncoming);
                     break;

                  case MesssageType.QuerySmResp:
                     DecodeMsgQuerySmResp(m_MessageIncoming);
                     break;

                  default:
                     throw new ApplicationException("Message not implemented");
               }
            }
         }

         return m_CurrentMessageType;
      }

      // Support needed messages
      public void FormatMessage(MsgBindParametersType parameters)
      {
         // Count the message type and format the required parameters.
         // With this implementation we support the following messages:
         //    BindTransmitter
         //    BindReceiver
         //    BindTransceiver
         m_SequenceNumber++;

         // All three bind types share this PDU layout and differ only in CommandId.
         SmppMsgBindReceiver messBind = new SmppMsgBindReceiver();

         switch (parameters.MessageType)
         {
            // 1, 9 and 2 are the SMPP command_id values for bind_receiver, bind_transceiver and
            // bind_transmitter.
            case (uint) MesssageType.BindReceiver:
               messBind.CommandId = 1;
               break;

            case (uint) MesssageType.BindTransceiver:
               messBind.CommandId = 9;
               break;

            case (uint) MesssageType.BindTransmitter:
               messBind.CommandId = 2;
               break;

            default:
               throw new ApplicationException("Incorrect MessageType parameter");
         }

         messBind.CommandStatus = 0;
         messBind.SequenceNumber = m_SequenceNumber;
         messBind.SystemId = parameters.SystemId;
         messBind.Password = parameters.Password;
         messBind.SystemType = string.Empty;
         // 0x50 announces SMPP interface version 5.0.
         messBind.InterfaceVersion = 0x50;
         messBind.AddrTon = 0;
         messBind.AddrNpi = 0;
         messBind.AddressRange = String.Empty;
         m_MessageOutgoing = messBind.SmppMessage;
      }

      public void FormatMessage(MsgQuerySmParametersType parameters)
      {
         m_SequenceNumber++;

         SmppMsgQuerySm messSm = new SmppMsgQuerySm();

         messSm.CommandStatus = 0;
         messSm.SequenceNumber = m_SequenceNumber;
         messSm.MessageID = parameters.MessageId;

         m_MessageOutgoing = messSm.SmppMessage;
      }

      // Support only parameters indicated currently
      public void FormatMessage(MsgSubmitSmParametersType parameters)
      {
         m_SequenceNumber++;

         SmppMsgSubmitSm messSubmitSm = new SmppMsgSubmitSm();

         messSubmitSm.CommandStatus = 0;
         messSubmitSm.SequenceNumber = m_SequenceNumber;
         // Destination addresses are always sent with national TON and NPI, so DestinationAddress
         // is expected in national form.
         messSubmitSm.DestAddrNpi = NumberPlanIndicator.National;
         messSubmitSm.DestAddrTon = TypeOfNumber.National;
         messSubmitSm.DestAddress = parameters.DestinationAddress;
         messSubmitSm.EsmClass = 0x00;
         messSubmitSm.PriorityFlag = (PriorityFlag) parameters.PriorityFlag;
         messSubmitSm.RegisteredDelivery = parameters.RegisteredDelivery;
         // The text is always marked ASCII, and esm_class stays at the default mode and type.
         messSubmitSm.DataCoding = DataCoding.Ascii;
         messSubmitSm.ShortMessage = parameters.MessageText;
         messSubmitSm.TlvQosTimeToLive = parameters.TimeToLiveMilliseconds;

         m_MessageOutgoing = messSubmitSm.SmppMessage;
      }

      // Unbind
      public void  FormatMessage(MsgUnbindParameterType parameters)
      {
         m_SequenceNumber++;

         SmppMsgUnbind messUnbind = new SmppMsgUnbind();

         messUnbind.CommandStatus = 0;
         messUnbind.SequenceNumber = m_SequenceNumber;

         m_MessageOutgoing = messUnbind.SmppMessage;
      }

      // We set the protocol state: Open, Closed and get whether it is closed or not.
      public ProtocolState ProtocolState
      {
         get
         {
            return m_ProtocolState;
         }

         set
         {
            // Only Closed and Open can be set from outside. The bound and unbound states are
            // entered only by decoding the matching responses.
            switch (value)
            {
               case ProtocolState.Closed:
                  m_ProtocolState = ProtocolState.Closed;
                  break;

               case ProtocolState.Open:
                  m_ProtocolState = ProtocolState.Open;
                  m_SequenceNumber = 0;        // Reset the transaction count
                  m_MessageOutgoing = null;    // Reset the outgoing message
                  break;

               default:
                  throw new ArgumentException("Can not change to this state");
            }
         }
      }

      // Private routines
      private void  ConfigureMsgBind()
      {
         m_SequenceNumber++;

         SmppMsgBindReceiver messRecv = new SmppMsgBindReceiver();

         messRecv.CommandStatus = 0;
         messRecv.SequenceNumber = m_SequenceNumber;
         messRecv.SystemId = @"smppclient";
         messRecv.Password = @"password";
         messRecv.SystemType = string.Empty;
         messRecv.InterfaceVersion = 0x50;
         messRecv.AddrTon = 0;
         messRecv.AddrNpi = 0;
         messRecv.AddressRange = String.Empty;
         m_MessageOutgoing = messRecv.SmppMessage;
      }

      private void  ConfigureMsgUnbind()
      {
         m_SequenceNumber++;

         SmppMsgUnbind messUnbind = new SmppMsgUnbind();

         messUnbind.CommandStatus = 0;
         messUnbind.SequenceNumber = m_SequenceNumber;

         m_MessageOutgoing = messUnbind.SmppMessage;
      }

      private void  DecodeMsgQuerySmResp(byte[] incomingMessage)
      {
         SmppMsgQuerySmResp tempData = new SmppMsgQuerySmResp();

         tempData.SmppMessage = incomingMessage;

         m_CurrentMessageStatus = (int) tempData.CommandId;

         if (tempData.CommandStatus == (UInt32) CommandStatus.OK)
         {
            m_CurrentMessageId = tempData.MessageId;
         }
         else
         {
            // The id is cleared before throwing, so a failed response never leaves the previous
            // message's id readable.
            m_CurrentMessageId = string.Empty;
            throw new ApplicationException("MsgSubmitSmResp CommandStatus not OK");
         }

         m_CurrentMessageFinalDateTime = tempData.FinalDate;
         m_CurrentMessageDeliveryStatus = tempData.MessageStatus;
         m_CurrentMessageStatus = tempData.ErrorCode;
      }

      private void  DecodeMsgSubmitSmResp(byte[] incomingMessage)
      {

         SmppMsgSubmitSmResp tempData = new SmppMsgSubmitSmResp();

         tempData.SmppMessage = incomingMessage;

         if (tempData.CommandStatus == (UInt32) CommandStatus.OK)
         {
            m_CurrentMessageId = tempData.MessageID;
         }
         else
         {
            // As with query, the id is cleared before throwing so no stale id survives a failed
            // submit.
            m_CurrentMessageId = string.Empty;
            throw new ApplicationException("MsgSubmitSmResp CommandStatus not OK");
         }
      }

      private void  DecodeMsgBindReceiver(byte[] incomingMessage)
      {
         SmppMsgBindReceiverResp tempResp = new SmppMsgBindReceiverResp();

         tempResp.SmppMessage = incomingMessage;

         // A failed bind throws before DecodeIncomingMessage sets a bound state, so the state
         // stays as it was.
         if (tempResp.CommandStatus != (UInt32) CommandStatus.OK)
            throw new ApplicationException("MsgBindReceiverResp CommandStatus not OK");
      }

      private void  DecodeMsgUnbindResp(byte[] incomingMessage)
      {
         SmppMsgUnbindResp tempResp = new SmppMsgUnbindResp();

         tempResp.SmppMessage = incomingMessage;

         // A failed unbind throws before the state changes to Unbound.
         if (tempResp.CommandStatus != (UInt32) CommandStatus.OK)
            throw new ApplicationException("MsgUnbindResp CommandStatus not OK");
      }

      private UInt32 GetIncomingMessageLength()
      {
         // Peeks at the first four bytes without dequeuing them. Zero signals that fewer than four
         // bytes are queued.
         if (IncomingData.Count < 4)
         {
            return 0;
         }
         // Get the four bytes as a byte array.
         // After the byte array is retrieved, convert the network order big
         // endean to a 32-bit unsigned integer.
         // The 1st 4 bytes constitute the length.
         Byte[] temp = new Byte[4];

         temp[0] = IncomingData.ElementAt(0);
         temp[1] = IncomingData.ElementAt(1);
         temp[2] = IncomingData.ElementAt(2);
         temp[3] = IncomingData.ElementAt(3);

         return GetUintBigEndean(temp, 0);
      }

      /// <summary>
      /// Reverses the four big-endian bytes so that BitConverter, which reads in the host's byte
      /// order, gives the network value on a little-endian host. For example, bytes 00 00 01 2C at
      /// index become {2C, 01, 00, 00} and read as 300. The caller must ensure that index + 3 is
      /// inside the buffer.
      /// </summary>
      private UInt32 GetUintBigEndean(Byte[] buffer, Int32 index)
      {
         Byte[] temp = { 0x00, 0x00, 0x00, buffer[index + 0] };

         temp[2] = buffer[index + 1];
         temp[1] = buffer[index + 2];
         temp[0] = buffer[index + 3];

         return BitConverter.ToUInt32(temp, 0);
      }
      #endregion
   }
}
