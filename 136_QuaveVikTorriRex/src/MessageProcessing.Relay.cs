using System;
using System.Xml.Linq;
using QuaveVik.TorriRex.HelperClasses;
using QuaveVik.TorriRex.Utility;
using ZalveroRMsg;

namespace QuaveVik.TorriRex
{
	/// <summary>
	/// The converters that ProcessZALVEROMessage and ProcessXMLMessage call: a hub message becomes the exchange XML
	/// of its type (routing block from its header, the ZALVERO body as MessageBody), and exchange XML becomes a hub
	/// message of the type given (header from the routing block, to the device named in EndPointTo).
	/// </summary>
	internal partial class MessageProcessing
	{
		private void SearchPersonQueryToXML(ZalveroMessage zalveroMessage, enMessageType msgType) { toXML<XMLSchema.SearchPersonQueryType>(zalveroMessage); }
		private void SearchPersonReplyToXML(ZalveroMessage zalveroMessage, enMessageType msgType) { toXML<XMLSchema.SearchPersonReplyType>(zalveroMessage); }
		private void SpecificPersonDetailQueryToXML(ZalveroMessage zalveroMessage, enMessageType msgType) { toXML<XMLSchema.SpecificPersonDetailQueryType>(zalveroMessage); }
		private void SpecificPersonDetailReplyToXML(ZalveroMessage zalveroMessage, enMessageType msgType) { toXML<XMLSchema.SpecificPersonDetailReplyType>(zalveroMessage); }
		private void SpecificPersonImageQueryToXML(ZalveroMessage zalveroMessage, enMessageType msgType) { toXML<XMLSchema.SpecificPersonImageQueryType>(zalveroMessage); }
		private void SpecificPersonImageReplyToXML(ZalveroMessage zalveroMessage, enMessageType msgType) { toXML<XMLSchema.SpecificPersonImageReplyType>(zalveroMessage); }

		private void SearchPersonQueryToZALVERO(string xmlString, enMessageType msgType) { toZALVERO<XMLSchema.SearchPersonQueryType>(xmlString, msgType); }
		private void SearchPersonReplyToZALVERO(string xmlString, enMessageType msgType) { toZALVERO<XMLSchema.SearchPersonReplyType>(xmlString, msgType); }
		private void SpecificPersonDetailQueryToZALVERO(string xmlString, enMessageType msgType) { toZALVERO<XMLSchema.SpecificPersonDetailQueryType>(xmlString, msgType); }
		private void SpecificPersonDetailReplyToZALVERO(string xmlString, enMessageType msgType) { toZALVERO<XMLSchema.SpecificPersonDetailReplyType>(xmlString, msgType); }
		private void SpecificPersonImageQueryToZALVERO(string xmlString, enMessageType msgType) { toZALVERO<XMLSchema.SpecificPersonImageQueryType>(xmlString, msgType); }
		private void SpecificPersonImageReplyToZALVERO(string xmlString, enMessageType msgType) { toZALVERO<XMLSchema.SpecificPersonImageReplyType>(xmlString, msgType); }

		private void processOSHubReply(ZalveroMessage zalveroMessage, enMessageType msgType)
		{
		}

		private void processInitSwitchReply(ZalveroMessage zalveroMessage, enMessageType msgType)
		{
		}

		private void processInitClientConnection(string xmlString, enMessageType msgType)
		{
		}

		private void toXML<T>(ZalveroMessage zalveroMessage) where T : XMLSchema.IRoutedMessage, new()
		{
			T xmlMessage = new T();
			xmlMessage.RoutingInformation = this.getIMCtoXMLRoutingInformation(zalveroMessage.MessageHeaders.Values[0]);
			xmlMessage.MessageBody = zalveroMessage.Message;

			string xml = SerializerHelper.SerializeObject<T>(xmlMessage);
			this.saveXMLDocs(typeof(T).Name + "_" + xmlMessage.RoutingInformation.MessageID, xml);
			this.callReadyToSendXMLMessage(xml);
		}

		private void toZALVERO<T>(string xmlString, enMessageType msgType) where T : XMLSchema.IRoutedMessage
		{
			T xmlMessage = SerializerHelper.DeserializeObject<T>(xmlString);
			XMLSchema.RoutingInformationType routing = xmlMessage.RoutingInformation;
			string body = xmlMessage.MessageBody ?? string.Empty;

			strMsgZALVEROMessageV2 header = new strMsgZALVEROMessageV2Class();
			header.mhMSGVersion = "3.0";
			header.mhMsgType = ((int)msgType).ToString();
			header.mhAdditionalHeaders = "0";
			header.mhMsgBodyLength = body.Length.ToString();
			header.mhZALVERORoutingAgencyFrom = routing.EndPointFrom.EndPointID;
			header.mhZALVERORoutingAgencyTo = _hubName;
			header.mhDeviceIDFrom = _hubName;
			header.mhDeviceIDTo = routing.EndPointTo.EndPointID;
			header.mhStateORIFrom = routing.OriginatingOrganization.OrganizationAugmentation.OrganizationORIIdentification.IdentificationID;
			header.mhLogOnID = routing.OriginatingPerson.OriginatingPersonID.IdentificationID;
			header.mhMsgID = routing.MessageID;
			header.mhMsgRefID = routing.MessageReferenceID;
			header.VarPortion = body;

			this.saveXMLDocs(typeof(T).Name + "_" + routing.MessageID, xmlString);
			this.callReadyToSendZALVEROMessage(header, body, msgType);
		}
	}
}
