#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class BookingType : ActivityType {
        
        private IDType bookingAgencyRecordIDField;
        
        private IDType bookingDocumentControlIDField;
        
        private IDType bookingFileIDField;
        
        private IDType bookingCourtCaseIDField;
        
        private OrganizationType bookingAgencyField;
        
        private SubjectType bookingSubjectField;
        
        private EnforcementOfficialType bookingEmployeeField;
        
        private EnforcementOfficialType[] bookingSearchOfficialField;
        
        private EnforcementOfficialType[] bookingTransportOfficialField;
        
        private EnforcementOfficialType bookingReleaseCorrectionsAnalystField;
        
        private FacilityType bookingFacilityField;
        
        private FacilityType bookingDetentionFacilityField;
        
        private ReleaseType[] bookingReleaseField;
        
        private bool bookingSealedIndicatorField;
        
        private bool bookingSealedIndicatorFieldSpecified;
        
        private bool bookingAdditionalChargesIndicatorField;
        
        private bool bookingAdditionalChargesIndicatorFieldSpecified;
        
        private PropertyType[] bookingRetainedPropertyField;
        
        private PropertyType[] bookingDepositedPropertyField;
        
        private PropertyType[] bookingSeizedPropertyField;
        
        private BookingTelephoneCallType[] bookingTelephoneCallField;
        
        private TextType bookingReportingDistrictTextField;
        
        private System.DateTime bookingArraignmentDateField;
        
        private bool bookingArraignmentDateFieldSpecified;
        
        private System.DateTime bookingArraignmentTimeField;
        
        private bool bookingArraignmentTimeFieldSpecified;
        
        private CustodyTransferType[] bookingSubjectCustodyTransferField;
        
        /// <remarks/>
        public IDType BookingAgencyRecordID {
            get {
                return this.bookingAgencyRecordIDField;
            }
            set {
                this.bookingAgencyRecordIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType BookingDocumentControlID {
            get {
                return this.bookingDocumentControlIDField;
            }
            set {
                this.bookingDocumentControlIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType BookingFileID {
            get {
                return this.bookingFileIDField;
            }
            set {
                this.bookingFileIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType BookingCourtCaseID {
            get {
                return this.bookingCourtCaseIDField;
            }
            set {
                this.bookingCourtCaseIDField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType BookingAgency {
            get {
                return this.bookingAgencyField;
            }
            set {
                this.bookingAgencyField = value;
            }
        }
        
        /// <remarks/>
        public SubjectType BookingSubject {
            get {
                return this.bookingSubjectField;
            }
            set {
                this.bookingSubjectField = value;
            }
        }
        
        /// <remarks/>
        public EnforcementOfficialType BookingEmployee {
            get {
                return this.bookingEmployeeField;
            }
            set {
                this.bookingEmployeeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BookingSearchOfficial")]
        public EnforcementOfficialType[] BookingSearchOfficial {
            get {
                return this.bookingSearchOfficialField;
            }
            set {
                this.bookingSearchOfficialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BookingTransportOfficial")]
        public EnforcementOfficialType[] BookingTransportOfficial {
            get {
                return this.bookingTransportOfficialField;
            }
            set {
                this.bookingTransportOfficialField = value;
            }
        }
        
        /// <remarks/>
        public EnforcementOfficialType BookingReleaseCorrectionsAnalyst {
            get {
                return this.bookingReleaseCorrectionsAnalystField;
            }
            set {
                this.bookingReleaseCorrectionsAnalystField = value;
            }
        }
        
        /// <remarks/>
        public FacilityType BookingFacility {
            get {
                return this.bookingFacilityField;
            }
            set {
                this.bookingFacilityField = value;
            }
        }
        
        /// <remarks/>
        public FacilityType BookingDetentionFacility {
            get {
                return this.bookingDetentionFacilityField;
            }
            set {
                this.bookingDetentionFacilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BookingRelease")]
        public ReleaseType[] BookingRelease {
            get {
                return this.bookingReleaseField;
            }
            set {
                this.bookingReleaseField = value;
            }
        }
        
        /// <remarks/>
        public bool BookingSealedIndicator {
            get {
                return this.bookingSealedIndicatorField;
            }
            set {
                this.bookingSealedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BookingSealedIndicatorSpecified {
            get {
                return this.bookingSealedIndicatorFieldSpecified;
            }
            set {
                this.bookingSealedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool BookingAdditionalChargesIndicator {
            get {
                return this.bookingAdditionalChargesIndicatorField;
            }
            set {
                this.bookingAdditionalChargesIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BookingAdditionalChargesIndicatorSpecified {
            get {
                return this.bookingAdditionalChargesIndicatorFieldSpecified;
            }
            set {
                this.bookingAdditionalChargesIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BookingRetainedProperty")]
        public PropertyType[] BookingRetainedProperty {
            get {
                return this.bookingRetainedPropertyField;
            }
            set {
                this.bookingRetainedPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BookingDepositedProperty")]
        public PropertyType[] BookingDepositedProperty {
            get {
                return this.bookingDepositedPropertyField;
            }
            set {
                this.bookingDepositedPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BookingSeizedProperty")]
        public PropertyType[] BookingSeizedProperty {
            get {
                return this.bookingSeizedPropertyField;
            }
            set {
                this.bookingSeizedPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BookingTelephoneCall")]
        public BookingTelephoneCallType[] BookingTelephoneCall {
            get {
                return this.bookingTelephoneCallField;
            }
            set {
                this.bookingTelephoneCallField = value;
            }
        }
        
        /// <remarks/>
        public TextType BookingReportingDistrictText {
            get {
                return this.bookingReportingDistrictTextField;
            }
            set {
                this.bookingReportingDistrictTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime BookingArraignmentDate {
            get {
                return this.bookingArraignmentDateField;
            }
            set {
                this.bookingArraignmentDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BookingArraignmentDateSpecified {
            get {
                return this.bookingArraignmentDateFieldSpecified;
            }
            set {
                this.bookingArraignmentDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime BookingArraignmentTime {
            get {
                return this.bookingArraignmentTimeField;
            }
            set {
                this.bookingArraignmentTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BookingArraignmentTimeSpecified {
            get {
                return this.bookingArraignmentTimeFieldSpecified;
            }
            set {
                this.bookingArraignmentTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BookingSubjectCustodyTransfer")]
        public CustodyTransferType[] BookingSubjectCustodyTransfer {
            get {
                return this.bookingSubjectCustodyTransferField;
            }
            set {
                this.bookingSubjectCustodyTransferField = value;
            }
        }
    }
}

#pragma warning restore 1591
