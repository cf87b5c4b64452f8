/*
 * Defines the XML shape of one history record for XmlSerializer, following the same pattern as the
 * assignment record. Each field is a separate class holding one string in a Value attribute, and
 * the record's constructor creates all of them. As a result, no field is null after construction
 * or after reading XML that omits an element. Several element names, such as TROOP, DIVISION,
 * SHIFT and the CREATED and MODIFIED fields, match those of the assignment record. The wrapper
 * types differ, though, so values must be copied between the two as strings. Numeric-looking
 * fields such as ODOMETER and GASPUMPED are also kept as text.
 */
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.ReportObjects.AssignObjects
{
    /// <summary>
    /// The properties are declared in a different order from the constructor's assignments. The
    /// constructor order has no effect on the XML, since it only creates empty wrappers.
    /// </summary>
    public class HistoryRecord
    {
        /// <summary>
        /// Called by XmlSerializer before reading. Elements present in the input replace these
        /// wrappers; absent ones keep their wrapper with a null Value.
        /// </summary>
        public HistoryRecord()
        {
            HistoryDate = new HistoryRecordHistoryDate();
            HistoryTime = new HistoryRecordHistoryTime();
            CodeType = new HistoryRecordCodeType();
            Shift = new HistoryRecordShift();
            // The property is spelled Keycode while its type is HistoryRecordKeyCode; the element
            // name KEYCODE comes from the attribute, so neither spelling affects the XML.
            Keycode = new HistoryRecordKeyCode();
            Division = new HistoryRecordDivision();
            // The property is spelled PostorDistrict while its type and element use PostOrDistrict
            // and POSTORDISTRICT; only the XmlElement string decides the element name.
            PostorDistrict = new HistoryRecordPostOrDistrict();
            UnitCode = new HistoryRecordUnitCode();
            UnitType = new HistoryRecordUnitType();
            // Officer1 and Officer2 are two separate elements, OFFICER1 and OFFICER2, so this
            // shape holds exactly two officer values, each as its own string.
            Officer1 = new HistoryRecordOfficer1();
            Officer2 = new HistoryRecordOfficer2();
            Action = new HistoryRecordAction();
            DutyType = new HistoryRecordDutyType();
            DutyCode = new HistoryRecordDutyCode();
            // Odometer and GasPumped are strings, so a reading such as 12345 stays the text
            // "12345". Any arithmetic needs parsing by the caller, and an empty or non-numeric
            // value is not rejected here.
            Odometer = new HistoryRecordOdometer();
            GasPumped = new HistoryRecordGasPumped();
            CaseNum = new HistoryRecordCaseNum();
            Equipment1 = new HistoryRecordEquipment1();
            Equipment2 = new HistoryRecordEquipment2();
            Jur = new HistoryRecordJur();
            FinalYN = new HistoryRecordFinalYN();
            Troop = new HistoryRecordTroop();
            Barracks = new HistoryRecordBarracks();
            CreatedDate = new HistoryRecordCreatedDate();
            CreatedTime = new HistoryRecordCreatedTime();
            CreatedID = new HistoryRecordCreatedID();
            ModifiedDate = new HistoryRecordModifiedDate();
            ModifiedTime = new HistoryRecordModifiedTime();
            ModifiedID = new HistoryRecordModifiedID();
            SubDivision = new HistoryRecordSubDivision();
            CaseType = new HistoryRecordCaseType();
            // Created last; like every field it is a single string, so whatever structure its
            // content has is not modeled here.
            VarPortion = new HistoryRecordVarPortion();
        }

        /// <summary>
        /// Troops
        /// </summary>
        [XmlElement("TROOP")]
        public HistoryRecordTroop Troop { get; set; }

        /// <summary>
        /// Barracks
        /// </summary>
        [XmlElement("BARRACKS")]
        public HistoryRecordBarracks Barracks { get; set; }

        /// <summary>
        /// Date of this records date
        /// </summary>
        [XmlElement("HISTORYDATE")]
        public HistoryRecordHistoryDate HistoryDate { get; set; }

        /// <summary>
        /// Division of this assignment
        /// </summary>
        [XmlElement("DIVISION")]
        public HistoryRecordDivision Division { get; set; }

        /// <summary>
        /// Sub divion of this assignment
        /// </summary>
        [XmlElement("SUBDIVISION")]
        public HistoryRecordSubDivision SubDivision { get; set; }

        /// <summary>
        /// Type of Action Performed
        /// </summary>
        [XmlElement("ACTION")]
        public HistoryRecordAction Action { get; set; }

        /// <summary>
        /// Code Type
        /// </summary>
        [XmlElement("CODETYPE")]
        public HistoryRecordCodeType CodeType { get; set; }

        /// <summary>
        /// Shift
        /// </summary>
        [XmlElement("SHIFT")]
        public HistoryRecordShift Shift { get; set; }

        /// <summary>
        /// Officer 1
        /// </summary>
        [XmlElement("OFFICER1")]
        public HistoryRecordOfficer1 Officer1 { get; set; }

        /// <summary>
        /// Officer 2
        /// </summary>
        [XmlElement("OFFICER2")]
        public HistoryRecordOfficer2 Officer2 { get; set; }

        /// <summary>
        /// Key Code
        /// </summary>
        [XmlElement("KEYCODE")]
        public HistoryRecordKeyCode Keycode { get; set; }

        /// <summary>
        /// Time of Record
        /// </summary>
        [XmlElement("HISTORYTIME")]
        public HistoryRecordHistoryTime HistoryTime { get; set; }

        /// <summary>
        /// Odometer
        /// </summary>
        [XmlElement("ODOMETER")]
        public HistoryRecordOdometer Odometer { get; set; }

        /// <summary>
        /// Gas Pumped
        /// </summary>
        [XmlElement("GASPUMPED")]
        public HistoryRecordGasPumped GasPumped { get; set; }

        /// <summary>
        /// Case Number of the Call
        /// </summary>
        [XmlElement("CASENUM")]
        public HistoryRecordCaseNum CaseNum { get; set; }

        /// <summary>
        /// Equipment 1
        /// </summary>
        [XmlElement("EQUIPMENT1")]
        public HistoryRecordEquipment1 Equipment1 { get; set; }

        /// <summary>
        /// Equipment 2
        /// </summary>
        [XmlElement("EQUIPMENT2")]
        public HistoryRecordEquipment2 Equipment2 { get; set; }

        /// <summary>
        /// Jurisdiction
        /// </summary>
        [XmlElement("JUR")]
        public HistoryRecordJur Jur { get; set; }

        /// <summary>
        /// Duty Code
        /// </summary>
        [XmlElement("DUTYCODE")]
        public HistoryRecordDutyCode DutyCode { get; set; }

        /// <summary>
        /// Duty Type
        /// </summary>
        [XmlElement("DUTYTYPE")]
        public HistoryRecordDutyType DutyType { get; set; }

        /// <summary>
        /// Final Y/N
        /// </summary>
        [XmlElement("FINALYN")]
        public HistoryRecordFinalYN FinalYN { get; set; }

        /// <summary>
        /// Post or District
        /// </summary>
        [XmlElement("POSTORDISTRICT")]
        public HistoryRecordPostOrDistrict PostorDistrict { get; set; }

        /// <summary>
        /// Unit Code
        /// </summary>
        [XmlElement("UNITCODE")]
        public HistoryRecordUnitCode UnitCode { get; set; }

        /// <summary>
        /// Unit Type
        /// </summary>
        [XmlElement("UNITTYPE")]
        public HistoryRecordUnitType UnitType { get; set; }

        /// <summary>
        /// Date of creation
        /// </summary>
        [XmlElement("CREATEDDATE")]
        public HistoryRecordCreatedDate CreatedDate { get; set; }

        /// <summary>
        /// Time of Creation
        /// </summary>
        [XmlElement("CREATEDTIME")]
        public HistoryRecordCreatedTime CreatedTime { get; set; }

        /// <summary>
        /// Created By 
        /// </summary>
        [XmlElement("CREATEDID")]
        public HistoryRecordCreatedID CreatedID { get; set; }

        /// <summary>
        /// Last Modified
        /// </summary>
        [XmlElement("MODIFIEDDATE")]
        public HistoryRecordModifiedDate ModifiedDate { get; set; }

        /// <summary>
        /// Time of Modification
        /// </summary>
        [XmlElement("MODIFIEDTIME")]
        public HistoryRecordModifiedTime ModifiedTime { get; set; }

        /// <summary>
        /// Modified By
        /// </summary>
        [XmlElement("MODIFIEDID")]
        public HistoryRecordModifiedID ModifiedID { get; set; }

        /// <summary>
        /// Case Type
        /// </summary>
        [XmlElement("CASETYPE")]
        public HistoryRecordCaseType CaseType { get; set; }

        /// <summary>
        /// Variable Portion
        /// </summary>
        [XmlElement("VARPORTION")]
        public HistoryRecordVarPortion VarPortion { get; set; }
    }

    /// <summary>
    /// Separate from AssignRecordTroop despite the same shape and element name, so an
    /// AssignRecord's Troop cannot be assigned here directly; copy its Value instead.
    /// </summary>
    public class HistoryRecordTroop
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordBarracks
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// Date and time are split into the HistoryDate and HistoryTime strings. Combining them into
    /// one moment is left to the caller, and their format is whatever the XML holds.
    /// </summary>
    public class HistoryRecordHistoryDate
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordDivision
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordSubDivision
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordAction
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordCodeType
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordShift
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordOfficer1
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordOfficer2
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordKeyCode
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordHistoryTime
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordOdometer
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordGasPumped
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// Kept as text, so a case number such as 00123 keeps its leading zeros through a round trip,
    /// where a numeric type would read it back as 123.
    /// </summary>
    public class HistoryRecordCaseNum
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordEquipment1
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordEquipment2
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordJur
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordDutyCode
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordDutyType
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// Held as a string rather than a bool, so the value passes through exactly as the XML has it,
    /// and nothing here limits which strings it accepts.
    /// </summary>
    public class HistoryRecordFinalYN
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordPostOrDistrict
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordUnitCode
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordUnitType
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordCreatedDate
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordCreatedTime
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordCreatedID
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordModifiedDate
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordModifiedTime
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordModifiedID
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class HistoryRecordCaseType
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// Last wrapper. Adding a field means a new class like this, a property with its XmlElement
    /// name on HistoryRecord, and a constructor line so it starts non-null.
    /// </summary>
    public class HistoryRecordVarPortion
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }
}
