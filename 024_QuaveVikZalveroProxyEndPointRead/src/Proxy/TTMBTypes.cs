namespace QuaveVik.Zalvero.ProxyEndPointReader.Proxy {
	using System.Runtime.Serialization;
	
	// NCIC/NIEM code lists of the message broker that the payload contract (Person, Vehicle, PersonHeight,
	// PersonWeight) and the TTMB queries use beside the ones in NciTypes.cs and Reference.cs.
	[DataContract(Name="NIEMVMAType", Namespace="Quavevik.MessageBroker.Request")]
	public enum NIEMVMAType {
		[EnumMember] None = 0,
		[EnumMember] ACUR, [EnumMember] AUDI, [EnumMember] BMW, [EnumMember] BUIC, [EnumMember] CADI,
		[EnumMember] CHEV, [EnumMember] CHRY, [EnumMember] DODG, [EnumMember] FORD, [EnumMember] GMC,
		[EnumMember] HOND, [EnumMember] HYUN, [EnumMember] JEEP, [EnumMember] KIA, [EnumMember] LEXS,
		[EnumMember] LINC, [EnumMember] MAZD, [EnumMember] MERZ, [EnumMember] MERC, [EnumMember] MITS,
		[EnumMember] NISS, [EnumMember] PONT, [EnumMember] SUBA, [EnumMember] TOYT, [EnumMember] VOLK,
		[EnumMember] VOLV,
	}
	
	[DataContract(Name="LengthType", Namespace="Quavevik.MessageBroker.Request")]
	public enum LengthType {
		[EnumMember] INH,
		[EnumMember] CMT,
	}
	
	[DataContract(Name="MassType", Namespace="Quavevik.MessageBroker.Request")]
	public enum MassType {
		[EnumMember] LBR,
		[EnumMember] KGM,
	}
}

namespace QuaveVik.Zalvero.VelleBex.Helpers {
	// The originating case agency number of a person query (OCA/ token), beside the payload's own fields.
	public partial class Person {
		public string OriginatingCaseAgency { get; set; }
	}
}

namespace QuaveVik.Zalvero.ProxyEndPointReader {
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using QuaveVik.Zalvero.ProxyEndPointReader.Proxy;
	using QuaveVik.Zalvero.VelleBex.Helpers;
	
	// Requests and results of the inbound service (IInboundService). The query bodies carry the message
	// broker payload (Person, Vehicle, Gun, Article, FreeForm of ClassesMessageBrokerPayloadContract.cs).
	[DataContract(Namespace="Quavevik.MessageBroker.Request")]
	public class QueryHeader {
		[DataMember] public string TenantName { get; set; }
		[DataMember] public string SystemName { get; set; }
		[DataMember] public string AgencyName { get; set; }
		[DataMember] public string AgencyORI { get; set; }
		[DataMember] public string PersonnelId { get; set; }
		[DataMember] public string UnitId { get; set; }
		[DataMember] public string DeviceORI { get; set; }
		[DataMember] public string DeviceMnemonic { get; set; }
		[DataMember] public string TransactionType { get; set; }
		[DataMember] public List<string> MessageKeys { get; set; }
		[DataMember] public SystemContext SystemContext { get; set; }
	}
	
	[DataContract(Namespace="Quavevik.MessageBroker.Request")]
	public abstract class TTMBQuery<TBody> {
		[DataMember] public QueryHeader Header { get; set; }
		[DataMember] public TBody Body { get; set; }
	}
	
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class QueryBodyPerson { [DataMember] public Person Person { get; set; } }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class QueryBodyVehicle { [DataMember] public Vehicle Vehicle { get; set; } }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class QueryBodyGun { [DataMember] public Gun Gun { get; set; } }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class QueryBodyArticle { [DataMember] public Article Article { get; set; } }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class QueryBodyBoat { [DataMember] public Boat Boat { get; set; } }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class QueryBodyCriminalHistory { [DataMember] public CriminalHistory CriminalHistory { get; set; } }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class QueryBodyFreeForm { [DataMember] public FreeForm FreeForm { get; set; } }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class QueryBodyBuilder { [DataMember] public Builder Builder { get; set; } }
	
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class TTMBQueryPerson : TTMBQuery<QueryBodyPerson> { }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class TTMBQueryVehicle : TTMBQuery<QueryBodyVehicle> { }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class TTMBQueryGun : TTMBQuery<QueryBodyGun> { }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class TTMBQueryArticle : TTMBQuery<QueryBodyArticle> { }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class TTMBQueryBoat : TTMBQuery<QueryBodyBoat> { }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class TTMBQueryCriminalHistory : TTMBQuery<QueryBodyCriminalHistory> { }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class TTMBQueryFreeForm : TTMBQuery<QueryBodyFreeForm> { }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class TTMBQueryBuilder : TTMBQuery<QueryBodyBuilder> { }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class TTMBStateLogon : TTMBQuery<string> { }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class TTMBStateLogoff : TTMBQuery<string> { }
	[DataContract(Namespace="Quavevik.MessageBroker.Request")] public class TTMBUpdateAlarm : TTMBQuery<string> { }
	
	[DataContract(Namespace="Quavevik.MessageBroker.Request")]
	public class Boat {
		[DataMember] public string BoatHullSerialNumber { get; set; }
		[DataMember] public string RegistrationNumber { get; set; }
		[DataMember] public string VehicleMake { get; set; }
		[DataMember] public string NcicNumber { get; set; }
		[DataMember] public NCICYesNoType? ImageIndicator { get; set; }
		[DataMember] public NCICYesNoType? RelatedSearchHit { get; set; }
	}
	
	[DataContract(Namespace="Quavevik.MessageBroker.Request")]
	public class CriminalHistory {
		[DataMember] public PersonName Name { get; set; }
		[DataMember] public string PurposeCode { get; set; }
		[DataMember] public string Attention { get; set; }
		[DataMember] public DateTime? DateOfBirth { get; set; }
		[DataMember] public NCICSexType? Sex { get; set; }
		[DataMember] public NCICRaceType? Race { get; set; }
		[DataMember] public string FbiNumber { get; set; }
		[DataMember] public string MiscellaneousNumber { get; set; }
		[DataMember] public string SocialSecurityNumber { get; set; }
		[DataMember] public string StateIdentificationNumber { get; set; }
		[DataMember] public string OperatorLicenseNumber { get; set; }
		[DataMember] public string LicensePlateNumber { get; set; }
		[DataMember] public NCICStateType? LicensePlateState { get; set; }
		[DataMember] public string LicensePlateStateText { get; set; }
		[DataMember] public string VehicleIdentificationNumber { get; set; }
		[DataMember] public NIEMVMAType? VehicleMake { get; set; }
		[DataMember] public string NcicNumber { get; set; }
	}
	
	[DataContract(Namespace="Quavevik.MessageBroker.Request")]
	public class Builder { [DataMember] public List<BuilderField> ContentFields { get; set; } }
	
	[DataContract(Namespace="Quavevik.MessageBroker.Request")]
	public class BuilderField {
		[DataMember] public string FieldCode { get; set; }
		[DataMember] public string Content { get; set; }
	}
	
	[DataContract(Namespace="Quavevik.MessageBroker.Request")]
	public class Error {
		[DataMember] public string FieldName { get; set; }
		[DataMember] public string ErrorMessage { get; set; }
	}
	
	[DataContract(Namespace="Quavevik.MessageBroker.Request")]
	public class InboundQueryResult {
		[DataMember] public bool Success { get; set; }
		[DataMember] public List<Error> Errors { get; set; }
	}
	
	[DataContract(Namespace="Quavevik.MessageBroker.Request")]
	public class InboundUpdateResult {
		[DataMember] public bool Success { get; set; }
		[DataMember] public List<Error> Errors { get; set; }
	}
}
