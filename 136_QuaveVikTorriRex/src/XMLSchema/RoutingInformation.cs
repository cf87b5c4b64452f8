namespace QuaveVik.TorriRex.XMLSchema {
    using System.Xml.Serialization;

    // The routing block and message types of the cross-agency exchange XML, in their plainest form: the members
    // MessageProcessing sets and reads. The person data of each message travels as the ZALVERO body text.

    public partial class EndPoint {
        public string EndPointID { get; set; } = string.Empty;
        public string EndPointName { get; set; } = string.Empty;
        public EndPointTypeEnum EndPointType { get; set; }
    }

    public partial class IdentificationType {
        public string IdentificationID { get; set; } = string.Empty;
    }

    public partial class OriginatingPersonType {
        public IdentificationType OriginatingPersonID { get; set; } = new IdentificationType();
    }

    public partial class OrganizationAugmentationType {
        public IdentificationType OrganizationORIIdentification { get; set; } = new IdentificationType();
    }

    public partial class OrganizationType {
        public OrganizationAugmentationType OrganizationAugmentation { get; set; } = new OrganizationAugmentationType();
    }

    public partial class OriginatingSoftwareInformationType {
        public string CompanyName { get; set; } = string.Empty;
        public string CompanyProduct { get; set; } = string.Empty;
        public string SoftwareVersion { get; set; } = string.Empty;
    }

    public partial class RoutingInformationType {
        public EndPoint EndPointFrom { get; set; } = new EndPoint();
        public EndPoint EndPointTo { get; set; } = new EndPoint();
        public OriginatingPersonType OriginatingPerson { get; set; } = new OriginatingPersonType();
        public OrganizationType OriginatingOrganization { get; set; } = new OrganizationType();
        public string MessageReferenceID { get; set; } = string.Empty;
        public string MessageID { get; set; } = string.Empty;
        public string SchemaVersion { get; set; } = string.Empty;
        public OriginatingSoftwareInformationType OriginatingSoftwareInformation { get; set; } = new OriginatingSoftwareInformationType();
    }

    public partial class ImageItemType {
    }

    public partial class digitalImageType {
    }

    public partial class PersonType {
    }

    /// <summary>
    /// A message of the exchange: its routing block and the ZALVERO body it carries.
    /// </summary>
    public interface IRoutedMessage {
        RoutingInformationType RoutingInformation { get; set; }
        string MessageBody { get; set; }
    }

    public abstract class RoutedMessageType : IRoutedMessage {
        public RoutingInformationType RoutingInformation { get; set; } = new RoutingInformationType();
        public string MessageBody { get; set; } = string.Empty;
    }

    [XmlRoot("ZalveroCrossAgencyExchangeSearchPersonQuery", Namespace = "", IsNullable = false)]
    public partial class SearchPersonQueryType : RoutedMessageType {
    }

    [XmlRoot("ZalveroCrossAgencyExchangeSearchPersonReply", Namespace = "", IsNullable = false)]
    public partial class SearchPersonReplyType : RoutedMessageType {
    }

    [XmlRoot("ZalveroCrossAgencyExchangeSpecificPersonDetailQuery", Namespace = "", IsNullable = false)]
    public partial class SpecificPersonDetailQueryType : RoutedMessageType {
    }

    [XmlRoot("ZalveroCrossAgencyExchangeSpecificPersonDetailReply", Namespace = "", IsNullable = false)]
    public partial class SpecificPersonDetailReplyType : RoutedMessageType {
    }

    [XmlRoot("ZalveroCrossAgencyExchangeSpecificPersonImageQuery", Namespace = "", IsNullable = false)]
    public partial class SpecificPersonImageQueryType : RoutedMessageType {
    }

    /// <summary>
    /// The image reply's body is its ReplyInformation.ReplyMessage.
    /// </summary>
    public partial class SpecificPersonImageReplyType : IRoutedMessage {
        [XmlIgnore]
        public string MessageBody {
            get { return this.ReplyInformation.ReplyMessage; }
            set { this.ReplyInformation.ReplyMessage = value; }
        }
    }
}
