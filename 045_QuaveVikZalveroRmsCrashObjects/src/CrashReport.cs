/*
 * Top-level object for one crash report, built on GenericCaseReport. It holds the header values:
 * crash, reported, arrived and approval date/time pairs, state case ID, form version and reporting
 * agency. It also holds scene condition codes (weather, light, road surface, first harmful event,
 * manner code, contributing circumstances, junction, school bus, work zone), several yes/no flags,
 * and the child parts: location, units, property, witnesses, state-specific items and linked
 * cases. The constructor creates the location and the unit, witness, state item and linked case
 * lists. Each collection getter returns the live list, so additions go straight into the report;
 * each setter replaces the whole list. An XML attribute controls how witnesses are written when
 * the report is serialized.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    [Serializable]
    public class CrashReport : GenericCaseReport
    {
        #region "Fields"
        
        // used to track various dates
        private string _CrashDate = string.Empty;
        /// <summary>
        /// Each event keeps its date and time in separate strings. Nothing combines, parses or
        /// orders them, so a report whose ArrivedDate comes before CrashDate is accepted.
        /// </summary>
        private string _CrashTime = string.Empty;
        private string _ReportedDate = string.Empty;
        private string _ReportedTime = string.Empty;
        private string _ArrivedDate = string.Empty;
        private string _ArrivedTime = string.Empty;
        private string _ApprovalDate = string.Empty;
        private string _ApprovalTime = string.Empty;

        /// <summary>
        /// Has no initialiser, so CaseGUID reads Guid.Empty until assigned. Nothing here generates
        /// one.
        /// </summary>
        private Guid _caseGUID;

        /// <summary>
        /// State form and agency values are text, returned exactly as assigned with no format
        /// check.
        /// </summary>
        private string _StateCrashCaseID = string.Empty;
        private string _StateFormVersion = string.Empty;
        private string _StateFormRevisionDate = string.Empty;

        private string _InformationSourceTypeCode = string.Empty;
        private string _ReportingAgencyORIID = string.Empty;
        private string _ReportingAgencyName = string.Empty;
        /// <summary>
        /// A plain bool defaulting to false. It is not derived from any person's alcohol or drug
        /// codes, so callers keep it consistent with them.
        /// </summary>
        private bool _OUIinvolved;
        /// <summary>
        /// Numbered slots hold up to that many codes per category. They are separate fields, not a
        /// list, so adding a slot means adding a new field and property pair.
        /// </summary>
        private string _weatherCondition1 = string.Empty;
        private string _weatherCondition2 = string.Empty;
        private string _lightConditionCode1 = string.Empty;
        private string _lightConditionCode2 = string.Empty;
        private string _RoadSurfaceConditionCode = string.Empty;
        
        private string _FirstHarmfulEventCode = string.Empty;
        private string _FirstHarmfulEventLocCode = string.Empty;
        private string _MannerCode = string.Empty;

        /// <summary>
        /// Each slot starts as string.Empty, and an empty string marks an unused slot. Slots are
        /// independent, so slot 2 can be filled while slot 1 stays empty.
        /// </summary>
        private string _contribCircumstanceEnvironment1 = string.Empty;
        private string _contribCircumstanceEnvironment2 = string.Empty;
        private string _contribCircumstanceEnvironment3 = string.Empty;
        private string _contribCircumstanceRoad1 = string.Empty;
        private string _contribCircumstanceRoad2 = string.Empty;
        private string _contribCircumstanceRoad3 = string.Empty;

        private string _JunctionRelationCode = string.Empty;
        private string _SchoolBusRelatedCode = string.Empty;
        private string _WorkZoneIndicationCode = string.Empty;
        private string _WorkZoneCrashLocCode = string.Empty;
        private string _WorkZoneTypeCode = string.Empty;
        private string _WorkZoneWorkersPresCode = string.Empty;
        private string _workZoneLEOPresent = string.Empty;

        /// <summary>
        /// These flags default to false, so an unset flag reads the same as an explicit no.
        /// </summary>
        private bool _Measurements;
        private bool _PhotosTaken;
        private bool _Investigation;
        private bool _StateReport;

        /// <summary>
        /// The getters hand out the stored references, so callers change these child parts in place
        /// rather than through a copy.
        /// </summary>
        private CrashLocation _location;
        private List<CrashUnit> _units;
        private List<CrashProperty> _property;
        /// <summary>
        /// Witnesses reuse CrashPersonInvolved, so each can carry role objects and injury data like
        /// any other person.
        /// </summary>
        private List<CrashPersonInvolved> _witnesses;
        private List<CrashStateSpecificItem> _stateItems;
        private List<CrashLinkedCase> _linkedCases;
        #endregion

        /// <summary>
        /// Creates the child objects before any caller touches them, so Units.Add and similar calls
        /// work on a new report. When deserializing, XmlSerializer runs this constructor first and
        /// adds elements to the lists the getters return.
        /// </summary>
        public CrashReport()
        {
            _location = new CrashLocation();
            _units = new List<CrashUnit>();
            _witnesses = new List<CrashPersonInvolved>();
            _stateItems = new List<CrashStateSpecificItem>();
            _linkedCases = new List<CrashLinkedCase>();
        }

        #region properties
        public Guid CaseGUID
        {
            get 
            {
                return _caseGUID;
            }
            set 
            {
                _caseGUID = value;
            }
        }

        public string CrashDate
        {
            get
            {
                return _CrashDate;
            }
            set
            {
                _CrashDate = value;
            }
        }

        public string CrashTime
        {
            get
            {
                return _CrashTime;
            }
            set
            {
                _CrashTime = value;
            }
        }
        
        public string ReportedDate
        {
            get
            {
                return _ReportedDate;
            }
            set
            {
                _ReportedDate = value;
            }
        }

        public string ReportedTime
        {
            get
            {
                return _ReportedTime;
            }
            set
            {
                _ReportedTime = value;
            }
        }
        
        public string ArrivedDate
        {
            get
            {
                return _ArrivedDate;
            }
            set
            {
                _ArrivedDate = value;
            }
        }
        public string ArrivedTime
        {
            get
            {
                return _ArrivedTime;
            }
            set
            {
                _ArrivedTime = value;
            }
        }

        public string ApprovalDate
        {
            get
            {
                return _ApprovalDate;
            }
            set
            {
                _ApprovalDate = value;
            }
        }

        public string ApprovalTime
        {
            get
            {
                return _ApprovalTime;
            }
            set
            {
                _ApprovalTime = value;
            }
        }

        public bool OUIinvolved
        {
            get
            {
                return _OUIinvolved;
            }
            set
            {
                _OUIinvolved = value;
            }
        }

        public bool Measurements
        {
            get
            {
                return _Measurements;
            }
            set
            {
                _Measurements = value;
            }
        }

        public bool PhotosTaken
        {
            get
            {
                return _PhotosTaken;
            }
            set
            {
                _PhotosTaken = value;
            }
        }

        public bool Investigation
        {
            get
            {
                return _Investigation;
            }
            set
            {
                _Investigation = value;
            }
        }

        public bool StateReport
        {
            get
            {
                return _StateReport;
            }
            set
            {
                _StateReport = value;
            }
        }

        // CrashReport specific details

        public string StateCrashCaseID
        {
            get
            {
                return _StateCrashCaseID;
            }
            set
            {
                _StateCrashCaseID = value;
            }
        }

        public string StateFormVersion
        {
            get
            {
                return _StateFormVersion;
            }
            set
            {
                _StateFormVersion = value;
            }
        }

        public string StateFormRevisionDate
        {
            get
            {
                return _StateFormRevisionDate;
            }
            set
            {
                _StateFormRevisionDate = value;
            }
        }

        public string InformationSourceTypeCode
        {
            get
            {
                return _InformationSourceTypeCode;
            }
            set
            {
                _InformationSourceTypeCode = value;
            }
        }

        public string ReportingAgencyORIID
        {
            get
            {
                return _ReportingAgencyORIID;
            }
            set
            {
                _ReportingAgencyORIID = value;
            }
        }

        public string ReportingAgencyName
        {
            get
            {
                return _ReportingAgencyName;
            }
            set
            {
                _ReportingAgencyName = value;
            }
        }
        
        /// <summary>
        /// Code properties take the code string as given. No lookup against any code table happens
        /// here, so an unknown code is kept as is.
        /// </summary>
        public string FirstHarmfulEventCode
        {
            get
            {
                return _FirstHarmfulEventCode;
            }
            set
            {
                _FirstHarmfulEventCode = value;
            }
        }
        
        public string FirstHarmfulEventLocCode
        {
            get
            {
                return _FirstHarmfulEventLocCode;
            }
            set
            {
                _FirstHarmfulEventLocCode = value;
            }
        }
        
        public string MannerCode
        {
           get
            {
                return _MannerCode;
            }
            set
            {
                _MannerCode = value;
            }
        }
        
        /// <summary>
        /// The two weather slots are independent, and setting the second without the first is
        /// accepted.
        /// </summary>
        public string WeatherCondition1
        {
            get
            {
                return _weatherCondition1;
            }
            set
            {
                _weatherCondition1 = value;
            }
        }

        public string WeatherCondition2
        {
            get
            {
                return _weatherCondition2;
            }
            set
            {
                _weatherCondition2 = value;
            }
        }
        
        public string LightConditionCode1
        {
            get
            {
                return _lightConditionCode1;
            }
            set
            {
                _lightConditionCode1 = value;
            }
        }


        public string LightConditionCode2
        {
            get
            {
                return _lightConditionCode2;
            }
            set
            {
                _lightConditionCode2 = value;
            }
        }

        public string ContribCircumstanceEnvironment1
        {
            get
            {
                return _contribCircumstanceEnvironment1;
            }
            set
            {
                _contribCircumstanceEnvironment1 = value;
            }
        }

        public string ContribCircumstanceEnvironment2
        {
            get
            {
                return _contribCircumstanceEnvironment2;
            }
            set
            {
                _contribCircumstanceEnvironment2 = value;
            }
        }
        
        public string ContribCircumstanceEnvironment3
        {
            get
            {
                return _contribCircumstanceEnvironment3;
            }
            set
            {
                _contribCircumstanceEnvironment3 = value;
            }
        }

        public string ContribCircumstanceRoad1
        {
            get
            {
                return _contribCircumstanceRoad1;
            }
            set
            {
                _contribCircumstanceRoad1 = value;
            }
        }

        public string ContribCircumstanceRoad2
        {
            get
            {
                return _contribCircumstanceRoad2;
            }
            set
            {
                _contribCircumstanceRoad2 = value;
            }
        }
        
        public string ContribCircumstanceRoad3
        {
            get
            {
                return _contribCircumstanceRoad3;
            }
            set
            {
                _contribCircumstanceRoad3 = value;
            }
        }
        
        public string RoadSurfaceConditionCode
        {
            get
            { 
                return _RoadSurfaceConditionCode;
            }
            set
            { 
                _RoadSurfaceConditionCode = value;
            }
        }
        
        public string JunctionRelationCode
        {
            get
            { 
                return _JunctionRelationCode;
            }
            set
            { 
                _JunctionRelationCode = value;
            }
        }
        
        public string SchoolBusRelatedCode
        {
            get
            { 
                return _SchoolBusRelatedCode;
            }
            set
            { 
                _SchoolBusRelatedCode = value;
            }
        }
        
        /// <summary>
        /// Nothing ties the location, type, worker or LEO codes to WorkZoneIndicationCode, so they
        /// can hold values whatever the indication says.
        /// </summary>
        public string WorkZoneIndicationCode
        {
            get
            { 
                return _WorkZoneIndicationCode;
            }
            set
            { 
                _WorkZoneIndicationCode = value;
            }
        }
        
        public string WorkZoneCrashLocCode
        {
            get
            { 
                return _WorkZoneCrashLocCode;
            }
            set
            { 
                _WorkZoneCrashLocCode = value;
            }
        }
        
        public string WorkZoneTypeCode
        {
            get
            { 
                return _WorkZoneTypeCode;
            }
            set
            { 
                _WorkZoneTypeCode = value;
            }
        }
        
        public string WorkZoneWorkersPresCode
        {
            get
            { 
                return _WorkZoneWorkersPresCode;
            }
            set
            { 
                _WorkZoneWorkersPresCode = value;
            }
        }
        
        public string WorkZoneLEOPresent
        {
            get
            { 
                return _workZoneLEOPresent;
            }
            set
            { 
                _workZoneLEOPresent = value;
            }
        }
        
        // new components

        public CrashLocation Location
        {
            get 
            { 
                return _location; 
            }
            set 
            {
                _location = value; 
            }
        }

        /// <summary>
        /// Assigning a list replaces the stored reference. The old list is neither copied nor
        /// cleared, and null is accepted.
        /// </summary>
        public List<CrashUnit> Units
        {
            get 
            { 
                return _units;
            }
            set 
            { 
                _units = value; 
            }
        }

        /// <summary>
        /// Declared with the base type, so items may be CrashPropertyOther or CrashPropertyDrug.
        /// The XmlInclude attributes on CrashProperty let XmlSerializer round-trip either kind.
        /// </summary>
        public List<CrashProperty> Property
        {
            get 
            { 
                return _property;
            }
            set 
            { 
                _property = value; 
            }
        }

        /// <summary>
        /// Writes each entry as a &lt;Witness&gt; element inside the Witnesses element, instead of
        /// the default element named after the type, CrashPersonInvolved.
        /// </summary>
        [XmlArrayItem(ElementName = "Witness")]
        public List<CrashPersonInvolved> Witnesses
        {
            get 
            {
                return _witnesses;
            }
            set 
            {
                _witnesses = value; 
            }
        }

        /// <summary>
        /// XmlSerializer names this element after the property, CrashStateSpecificItems, not after
        /// the field.
        /// </summary>
        public List<CrashStateSpecificItem> CrashStateSpecificItems
        {
            get 
            {
                return _stateItems; 
            }
            set 
            {
                _stateItems = value;
            }
        }

        /// <summary>
        /// The live list of linked cases. Nothing here stops the same case from being added twice.
        /// </summary>
        public List<CrashLinkedCase> LinkedCases
        {
            get 
            { 
                return _linkedCases;
            }
            set 
            {
                _linkedCases = value; 
            }
        }
        #endregion
    }
}
