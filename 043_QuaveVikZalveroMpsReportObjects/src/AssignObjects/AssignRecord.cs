/*
 * Defines the XML shape of one assignment record for use with XmlSerializer. Every field is its
 * own small class whose only member is a string written as a Value attribute, so each field
 * appears as an element such as <TROOP Value="..."/>. The record's constructor creates every
 * wrapper up front. This lets callers set .Value without null checks and makes serialization write
 * each element even when its Value is unset. No field is parsed or validated: dates, times and
 * codes all travel as raw strings.
 */
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.ReportObjects.AssignObjects
{
    /// <summary>
    /// Element names come from the XmlElement attributes, not the property names. A property can be
    /// renamed without changing the XML, but changing an attribute string changes the element that
    /// is read and written.
    /// </summary>
    public class AssignRecord
    {
        /// <summary>
        /// XmlSerializer runs this parameterless constructor before reading, so an element missing
        /// from the input leaves its wrapper in place with a null Value instead of leaving the
        /// property null.
        /// </summary>
        public AssignRecord()
        {
            // Each wrapper starts with a null Value, and XmlSerializer omits a null attribute, so
            // an unset field is written as a bare element with no Value.
            Troop = new AssignRecordTroop();
            Barracks = new AssignRecordBarracks();
            AssignDate = new AssignRecordAssignDate();
            Division = new AssignRecordDivision();
            SubDivision = new AssignRecordSubDivision();
            Seq = new AssignRecordSeq();
            Indicator = new AssignRecordIndicator();
            Shift = new AssignRecordShift();
            ID = new AssignRecordID();
            AssignCode = new AssignRecordAssignCode();
            StartTime = new AssignRecordStartTime();
            EndTime = new AssignRecordEndTime();
            DutyCode = new AssignRecordDutyCode();
            FinalYN = new AssignRecordFinalYN();
            Post = new AssignRecordPost();
            Unit = new AssignRecordUnit();
            CreatedDate = new AssignRecordCreatedDate();
            CreatedTime = new AssignRecordCreatedTime();
            CreatedID = new AssignRecordCreatedID();
            ModifiedDate = new AssignRecordModifiedDate();
            ModifiedTime = new AssignRecordModifiedTime();
            ModifiedID = new AssignRecordModifiedID();
            ModifiedType = new AssignRecordModifiedType();
        }

        /// <summary>
        /// Troops
        /// </summary>
        [XmlElement("TROOP")]
        public AssignRecordTroop Troop { get; set; }

        /// <summary>
        /// Barracks
        /// </summary>
        [XmlElement("BARRACKS")]
        public AssignRecordBarracks Barracks { get; set; }

        /// <summary>
        /// Date of this records date
        /// </summary>
        [XmlElement("ASSIGNDATE")]
        public AssignRecordAssignDate AssignDate { get; set; }

        /// <summary>
        /// Division of assignment
        /// </summary>
        [XmlElement("DIVISION")]
        public AssignRecordDivision Division { get; set; }

        /// <summary>
        /// Sub Division
        /// </summary>
        [XmlElement("SUBDIVISION")]
        public AssignRecordSubDivision SubDivision { get; set; }

        /// <summary>
        /// Sequence Number
        /// </summary>
        [XmlElement("SEQ")]
        public AssignRecordSeq Seq { get; set; }

        /// <summary>
        /// Indicator
        /// </summary>
        [XmlElement("INDICATOR")]
        public AssignRecordIndicator Indicator { get; set; }

        /// <summary>
        /// Troop Shift
        /// </summary>
        [XmlElement("SHIFT")]
        public AssignRecordShift Shift { get; set; }

        /// <summary>
        /// ID of the roster member
        /// </summary>
        [XmlElement("ID")]
        public AssignRecordID ID { get; set; }

        /// <summary>
        /// Assignment Code
        /// </summary>
        [XmlElement("ASSIGNCODE")]
        public AssignRecordAssignCode AssignCode { get; set; }

        /// <summary>
        /// Start time of the Assignment
        /// </summary>
        [XmlElement("STARTTIME")]
        public AssignRecordStartTime StartTime { get; set; }

        /// <summary>
        /// End time of the assignment
        /// </summary>
        [XmlElement("ENDTIME")]
        public AssignRecordEndTime EndTime { get; set; }

        /// <summary>
        /// Duty Code
        /// </summary>
        [XmlElement("DUTYCODE")]
        public AssignRecordDutyCode DutyCode { get; set; }

        /// <summary>
        /// Final Y/N
        /// </summary>
        [XmlElement("FINALYN")]
        public AssignRecordFinalYN FinalYN { get; set; }

        /// <summary>
        /// Post
        /// </summary>
        [XmlElement("POST")]
        public AssignRecordPost Post { get; set; }

        /// <summary>
        /// Unit the record applies to
        /// </summary>
        [XmlElement("UNIT")]
        public AssignRecordUnit Unit { get; set; }

        /// <summary>
        /// Date of creation
        /// </summary>
        [XmlElement("CREATEDDATE")]
        public AssignRecordCreatedDate CreatedDate { get; set; }

        /// <summary>
        /// Time of Creation
        /// </summary>
        [XmlElement("CREATEDTIME")]
        public AssignRecordCreatedTime CreatedTime { get; set; }

        /// <summary>
        /// Created By 
        /// </summary>
        [XmlElement("CREATEDID")]
        public AssignRecordCreatedID CreatedID { get; set; }

        /// <summary>
        /// Last Modified
        /// </summary>
        [XmlElement("MODIFIEDDATE")]
        public AssignRecordModifiedDate ModifiedDate { get; set; }

        /// <summary>
        /// Serialized as the MODIFIEDTIME element; the text is kept exactly as given, with no time
        /// format imposed.
        /// </summary>
        [XmlElement("MODIFIEDTIME")]
        public AssignRecordModifiedTime ModifiedTime { get; set; }

        /// <summary>
        /// Serialized as the MODIFIEDID element; like every field here, its content is the
        /// wrapper's Value attribute, not element text.
        /// </summary>
        [XmlElement("MODIFIEDID")]
        public AssignRecordModifiedID ModifiedID { get; set; }

        /// <summary>
        /// Type of Modified
        /// </summary>
        [XmlElement("MODIFIEDTYPE")]
        public AssignRecordModifiedType ModifiedType { get; set; }
    }


    /// <summary>
    /// Each field type is a distinct class even though all share one single-string shape, so one
    /// field's wrapper cannot be assigned to another property; to move a value between fields, copy
    /// the Value string.
    /// </summary>
    public class AssignRecordTroop
    {
        /// <summary>
        /// XmlAttribute puts the string in a Value attribute of the field's element rather than in
        /// element text, so input that holds the text inside the element is not read into this
        /// property.
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordBarracks
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// Held as text, so any date comparison on this value is a string comparison unless the caller
    /// parses it; the format found in the XML is kept unchanged.
    /// </summary>
    public class AssignRecordAssignDate
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordDivision
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordSubDivision
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordSeq
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordIndicator
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordShift
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordID
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordAssignCode
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// StartTime and EndTime are independent strings; nothing here checks that the end follows the
    /// start.
    /// </summary>
    public class AssignRecordStartTime
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordEndTime
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordDutyCode
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordFinalYN
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordPost
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordUnit
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordCreatedDate
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordCreatedTime
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordCreatedID
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordModifiedDate
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordModifiedTime
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordModifiedID
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class AssignRecordModifiedType
    {
        /// <summary>
        /// Last of the wrappers. A new field needs its own class here, a property with an
        /// XmlElement name on AssignRecord, and a line in the constructor so it is never null.
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

}
