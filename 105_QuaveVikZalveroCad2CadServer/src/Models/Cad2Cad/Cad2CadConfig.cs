using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad
{
    /// <summary>
    /// The Cad2Cad settings file (Cad2CadConfigHelper reads and writes it with XmlSerializer): one Machine per
    /// server computer, each with the partner APIs it exchanges with.
    /// </summary>
    public class Cad2CadConfig
    {
        [XmlElement("Machine")]
        public List<Machine> Items { get; set; } = new List<Machine>();
    }

    public class Machine
    {
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// "True" starts the exchange when the window first shows.
        /// </summary>
        [XmlAttribute]
        public string EnableAutoStart { get; set; }

        [XmlElement("Api")]
        public List<Api> Items { get; set; } = new List<Api>();
    }

    public class Api
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Description { get; set; }

        public EndPoint EndPoint { get; set; } = new EndPoint();

        public SystemSettings SystemSettings { get; set; } = new SystemSettings();

        public ApiTranslations ApiTranslations { get; set; } = new ApiTranslations();

        public Filters Filters { get; set; } = new Filters();

        /// <summary>
        /// Submissions of calls being closed, by call GUID; kept while running, not saved.
        /// </summary>
        [XmlIgnore]
        public Dictionary<Guid, ClosedCallSubmission> ClosedCallSubmissions { get; set; } = new Dictionary<Guid, ClosedCallSubmission>();
    }

    public class ClosedCallSubmission
    {
        public XDocument TransformedMessage { get; set; }
    }

    public class EndPoint
    {
        public string ClientName { get; set; }
        public string ClientIP { get; set; }
        public string ClientPort { get; set; }
        public string ServerName { get; set; }
        public string ServerIP { get; set; }
        public string ServerPort { get; set; }
    }

    public class Setting
    {
        [XmlAttribute]
        public string Value { get; set; }
    }

    public class SystemSettings
    {
        public Setting LoginID { get; set; } = new Setting();
        public Setting LastTransactionID { get; set; } = new Setting();
        public Setting IsDebugInbound { get; set; } = new Setting();
        public Setting IsDebugOutbound { get; set; } = new Setting();
        public Setting IsDebugInternalChat { get; set; } = new Setting();
        public Setting IsDebugMdb { get; set; } = new Setting();
        public Setting ResponderNodesToRemove { get; set; } = new Setting();
        public Setting Cad2CadUseInternalChat { get; set; } = new Setting();
        public Setting Cad2CadTimeStampInterval { get; set; } = new Setting();
        public Setting Cad2CadOldCallTimeSpanInterval { get; set; } = new Setting();
        public Setting Cad2CadCallNumberRetryCount { get; set; } = new Setting();
        public Setting MpsDataDirectory { get; set; } = new Setting();
        public Setting ExeFileDirectory { get; set; } = new Setting();
        public Setting DepFileDirectory { get; set; } = new Setting();
    }

    /// <summary>
    /// A local code (Value) and its text, used where an inbound packet carries no code of its own.
    /// </summary>
    public class Translation
    {
        [XmlAttribute]
        public string Value { get; set; } = string.Empty;

        [XmlAttribute]
        public string Description { get; set; }
    }

    public class ApiTranslations
    {
        public Translation AssignCodeDefault { get; set; } = new Translation();
        public Translation CallActionDefault { get; set; } = new Translation();
        public Translation CallReasonDefault { get; set; } = new Translation();
        public Translation ColorDefault { get; set; } = new Translation();
        public Translation DispatchZoneDefault { get; set; } = new Translation();
        public Translation DivisionDefault { get; set; } = new Translation();
        public Translation DutyCodeDefault { get; set; } = new Translation();
        public Translation EMSServiceAreaDefault { get; set; } = new Translation();
        public Translation FireDistrictDefault { get; set; } = new Translation();
        public Translation FirePersonnelDefault { get; set; } = new Translation();
        public Translation FireShiftDesignatorDefault { get; set; } = new Translation();
        public Translation FireStationDefault { get; set; } = new Translation();
        public Translation JurisdictionDefault { get; set; } = new Translation();
        public Translation LawPersonnelDefault { get; set; } = new Translation();
        public Translation PlateTypeDefault { get; set; } = new Translation();
        public Translation PoliceShiftDesignatorDefault { get; set; } = new Translation();
        public Translation PostDefault { get; set; } = new Translation();
        public Translation SpecialReportingAreaDefault { get; set; } = new Translation();
        public Translation StateDefault { get; set; } = new Translation();
        public Translation SubDivisionDefault { get; set; } = new Translation();
        public Translation TowedByDefault { get; set; } = new Translation();
        public Translation TowedToDefault { get; set; } = new Translation();
        public Translation TowReasonDefault { get; set; } = new Translation();
        public Translation UnitDefault { get; set; } = new Translation();
        public Translation VehicleMakeDefault { get; set; } = new Translation();
        public Translation VehicleStyleDefault { get; set; } = new Translation();
    }

    public class Filters
    {
        [XmlElement("Filter")]
        public List<Filter> Items { get; set; } = new List<Filter>();

        [XmlElement("AssignFilter")]
        public List<AssignFilter> AssignItems { get; set; } = new List<AssignFilter>();
    }

    /// <summary>
    /// A call filter: Active is "true"/"false"; the others are lists of codes that a call must match.
    /// </summary>
    public class Filter
    {
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string Active { get; set; }
        [XmlAttribute] public string Jurisdiction { get; set; }
        [XmlAttribute] public string CallReason { get; set; }
        [XmlAttribute] public string Unit { get; set; }
    }

    public class AssignFilter
    {
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string Active { get; set; }
        [XmlAttribute] public string ID { get; set; }
        [XmlAttribute] public string AssignCode { get; set; }
        [XmlAttribute] public string DutyCode { get; set; }
    }
}
