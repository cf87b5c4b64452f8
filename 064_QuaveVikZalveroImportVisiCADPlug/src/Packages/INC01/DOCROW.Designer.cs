#pragma warning disable 1591

namespace QuaveVik.Zalvero.Import.VisiCAD.Plugin.Packages.INC01 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DOCROW {
        
        private string ackIDField;
        
        private string master_incident_IDField;
        
        private string master_incident_numberField;
        
        private string custom_Jur_NumberField;
        
        private string prim_Custom_Jur_NumberField;
        
        private string response_dateField;
        
        private string agency_typeField;
        
        private string jurisdictionField;
        
        private string divisionField;
        
        private string battalionField;
        
        private string stationField;
        
        private string response_areaField;
        
        private string response_time_criteriaField;
        
        private string response_planField;
        
        private string incident_typeField;
        
        private string problemField;
        
        private string priority_numberField;
        
        private string priority_descriptionField;
        
        private string location_nameField;
        
        private string addressField;
        
        private string apartmentField;
        
        private string cityField;
        
        private string stateField;
        
        private string postal_codeField;
        
        private string countyField;
        
        private string location_typeField;
        
        private string longitudeField;
        
        private string latitudeField;
        
        private string map_infoField;
        
        private string cross_streetField;
        
        private string methodofcallrcvdField;
        
        private string call_back_phoneField;
        
        private string caller_typeField;
        
        private string caller_nameField;
        
        private string caller_location_nameField;
        
        private string caller_addressField;
        
        private string caller_apartmentField;
        
        private string caller_cityField;
        
        private string caller_stateField;
        
        private string caller_postal_codeField;
        
        private string caller_countyField;
        
        private string caller_location_phoneField;
        
        private string time_phonepickupField;
        
        private string time_firstcalltakingkeystrokeField;
        
        private string time_callenteredqueueField;
        
        private string time_calltakingcompleteField;
        
        private string time_incident_undercontrolField;
        
        private string time_callclosedField;
        
        private string time_senttoothercadField;
        
        private string time_first_unit_assignedField;
        
        private string time_first_unit_enrouteField;
        
        private string time_first_unit_arrivedField;
        
        private string elapsed_callrcvd2inqueueField;
        
        private string elapsed_callrcvd2caltakdoneField;
        
        private string elapsed_inqueue_2_firstField;
        
        private string elapsed_callrcvd2firstassignField;
        
        private string elapsed_assigned2firstenrField;
        
        private string elapsed_enroute2firstatField;
        
        private string elapsed_callrcvd2callclosedField;
        
        private string calltaking_performed_byField;
        
        private string callclosing_performed_byField;
        
        private string calldisposition_performedField;
        
        private string fixed_time_phonepickupField;
        
        private string fixed_time_callenteredqueueField;
        
        private string fixed_time_calltakingcompField;
        
        private string fixed_time_callclosedField;
        
        private string fixed_time_senttoothercadField;
        
        private string oncall_idField;
        
        private string transfer_return_flagField;
        
        private string emd_usedField;
        
        private string cis_usedField;
        
        private string determinantField;
        
        private string proqa_casenumberField;
        
        private string senttobilling_flagField;
        
        private string ani_numberField;
        
        private string ali_infoField;
        
        private string command_channelField;
        
        private string primary_tac_channelField;
        
        private string alternate_tac_channelField;
        
        private string call_dispositionField;
        
        private string cancel_reasonField;
        
        private string late_flagField;
        
        private string whichqueueField;
        
        private string confirmation_numberField;
        
        private string incident_nameField;
        
        private string buildingField;
        
        private string caller_buildingField;
        
        private string certification_levelField;
        
        private string base_response_numberField;
        
        private string call_is_activeField;
        
        private string call_sourceField;
        
        private string createdbypreschedulemoduleField;
        
        private string multi_patientsField;
        
        private string call_back_phone_extField;
        
        private string num_aniali_callsField;
        
        private string delay_reasonField;
        
        private string street_idField;
        
        private string premiseidField;
        
        private string multiagency_ptrField;
        
        private string ma911problem_idField;
        
        private string respreconfigstateField;
        
        private string agencyIDField;
        
        private string userDataField1Field;
        
        private string caseNumbersField;
        
        private string initialProblemNatureField;
        
        private string problemCodeField;
        
        private string primaryOfficerField;
        
        private string commentsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AckID {
            get {
                return this.ackIDField;
            }
            set {
                this.ackIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string master_incident_ID {
            get {
                return this.master_incident_IDField;
            }
            set {
                this.master_incident_IDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string master_incident_number {
            get {
                return this.master_incident_numberField;
            }
            set {
                this.master_incident_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Custom_Jur_Number {
            get {
                return this.custom_Jur_NumberField;
            }
            set {
                this.custom_Jur_NumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Prim_Custom_Jur_Number {
            get {
                return this.prim_Custom_Jur_NumberField;
            }
            set {
                this.prim_Custom_Jur_NumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_date {
            get {
                return this.response_dateField;
            }
            set {
                this.response_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string agency_type {
            get {
                return this.agency_typeField;
            }
            set {
                this.agency_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jurisdiction {
            get {
                return this.jurisdictionField;
            }
            set {
                this.jurisdictionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string division {
            get {
                return this.divisionField;
            }
            set {
                this.divisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string battalion {
            get {
                return this.battalionField;
            }
            set {
                this.battalionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string station {
            get {
                return this.stationField;
            }
            set {
                this.stationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_area {
            get {
                return this.response_areaField;
            }
            set {
                this.response_areaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_time_criteria {
            get {
                return this.response_time_criteriaField;
            }
            set {
                this.response_time_criteriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_plan {
            get {
                return this.response_planField;
            }
            set {
                this.response_planField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string incident_type {
            get {
                return this.incident_typeField;
            }
            set {
                this.incident_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string problem {
            get {
                return this.problemField;
            }
            set {
                this.problemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string priority_number {
            get {
                return this.priority_numberField;
            }
            set {
                this.priority_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string priority_description {
            get {
                return this.priority_descriptionField;
            }
            set {
                this.priority_descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string location_name {
            get {
                return this.location_nameField;
            }
            set {
                this.location_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string apartment {
            get {
                return this.apartmentField;
            }
            set {
                this.apartmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string postal_code {
            get {
                return this.postal_codeField;
            }
            set {
                this.postal_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string county {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string location_type {
            get {
                return this.location_typeField;
            }
            set {
                this.location_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string map_info {
            get {
                return this.map_infoField;
            }
            set {
                this.map_infoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cross_street {
            get {
                return this.cross_streetField;
            }
            set {
                this.cross_streetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string methodofcallrcvd {
            get {
                return this.methodofcallrcvdField;
            }
            set {
                this.methodofcallrcvdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string call_back_phone {
            get {
                return this.call_back_phoneField;
            }
            set {
                this.call_back_phoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caller_type {
            get {
                return this.caller_typeField;
            }
            set {
                this.caller_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caller_name {
            get {
                return this.caller_nameField;
            }
            set {
                this.caller_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caller_location_name {
            get {
                return this.caller_location_nameField;
            }
            set {
                this.caller_location_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caller_address {
            get {
                return this.caller_addressField;
            }
            set {
                this.caller_addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caller_apartment {
            get {
                return this.caller_apartmentField;
            }
            set {
                this.caller_apartmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caller_city {
            get {
                return this.caller_cityField;
            }
            set {
                this.caller_cityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caller_state {
            get {
                return this.caller_stateField;
            }
            set {
                this.caller_stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caller_postal_code {
            get {
                return this.caller_postal_codeField;
            }
            set {
                this.caller_postal_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caller_county {
            get {
                return this.caller_countyField;
            }
            set {
                this.caller_countyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caller_location_phone {
            get {
                return this.caller_location_phoneField;
            }
            set {
                this.caller_location_phoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string time_phonepickup {
            get {
                return this.time_phonepickupField;
            }
            set {
                this.time_phonepickupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string time_firstcalltakingkeystroke {
            get {
                return this.time_firstcalltakingkeystrokeField;
            }
            set {
                this.time_firstcalltakingkeystrokeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string time_callenteredqueue {
            get {
                return this.time_callenteredqueueField;
            }
            set {
                this.time_callenteredqueueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string time_calltakingcomplete {
            get {
                return this.time_calltakingcompleteField;
            }
            set {
                this.time_calltakingcompleteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string time_incident_undercontrol {
            get {
                return this.time_incident_undercontrolField;
            }
            set {
                this.time_incident_undercontrolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string time_callclosed {
            get {
                return this.time_callclosedField;
            }
            set {
                this.time_callclosedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string time_senttoothercad {
            get {
                return this.time_senttoothercadField;
            }
            set {
                this.time_senttoothercadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string time_first_unit_assigned {
            get {
                return this.time_first_unit_assignedField;
            }
            set {
                this.time_first_unit_assignedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string time_first_unit_enroute {
            get {
                return this.time_first_unit_enrouteField;
            }
            set {
                this.time_first_unit_enrouteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string time_first_unit_arrived {
            get {
                return this.time_first_unit_arrivedField;
            }
            set {
                this.time_first_unit_arrivedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string elapsed_callrcvd2inqueue {
            get {
                return this.elapsed_callrcvd2inqueueField;
            }
            set {
                this.elapsed_callrcvd2inqueueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string elapsed_callrcvd2caltakdone {
            get {
                return this.elapsed_callrcvd2caltakdoneField;
            }
            set {
                this.elapsed_callrcvd2caltakdoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string elapsed_inqueue_2_first {
            get {
                return this.elapsed_inqueue_2_firstField;
            }
            set {
                this.elapsed_inqueue_2_firstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string elapsed_callrcvd2firstassign {
            get {
                return this.elapsed_callrcvd2firstassignField;
            }
            set {
                this.elapsed_callrcvd2firstassignField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string elapsed_assigned2firstenr {
            get {
                return this.elapsed_assigned2firstenrField;
            }
            set {
                this.elapsed_assigned2firstenrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string elapsed_enroute2firstat {
            get {
                return this.elapsed_enroute2firstatField;
            }
            set {
                this.elapsed_enroute2firstatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string elapsed_callrcvd2callclosed {
            get {
                return this.elapsed_callrcvd2callclosedField;
            }
            set {
                this.elapsed_callrcvd2callclosedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string calltaking_performed_by {
            get {
                return this.calltaking_performed_byField;
            }
            set {
                this.calltaking_performed_byField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string callclosing_performed_by {
            get {
                return this.callclosing_performed_byField;
            }
            set {
                this.callclosing_performed_byField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string calldisposition_performed {
            get {
                return this.calldisposition_performedField;
            }
            set {
                this.calldisposition_performedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fixed_time_phonepickup {
            get {
                return this.fixed_time_phonepickupField;
            }
            set {
                this.fixed_time_phonepickupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fixed_time_callenteredqueue {
            get {
                return this.fixed_time_callenteredqueueField;
            }
            set {
                this.fixed_time_callenteredqueueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fixed_time_calltakingcomp {
            get {
                return this.fixed_time_calltakingcompField;
            }
            set {
                this.fixed_time_calltakingcompField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fixed_time_callclosed {
            get {
                return this.fixed_time_callclosedField;
            }
            set {
                this.fixed_time_callclosedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fixed_time_senttoothercad {
            get {
                return this.fixed_time_senttoothercadField;
            }
            set {
                this.fixed_time_senttoothercadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string oncall_id {
            get {
                return this.oncall_idField;
            }
            set {
                this.oncall_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string transfer_return_flag {
            get {
                return this.transfer_return_flagField;
            }
            set {
                this.transfer_return_flagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emd_used {
            get {
                return this.emd_usedField;
            }
            set {
                this.emd_usedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cis_used {
            get {
                return this.cis_usedField;
            }
            set {
                this.cis_usedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string determinant {
            get {
                return this.determinantField;
            }
            set {
                this.determinantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string proqa_casenumber {
            get {
                return this.proqa_casenumberField;
            }
            set {
                this.proqa_casenumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string senttobilling_flag {
            get {
                return this.senttobilling_flagField;
            }
            set {
                this.senttobilling_flagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ani_number {
            get {
                return this.ani_numberField;
            }
            set {
                this.ani_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ali_info {
            get {
                return this.ali_infoField;
            }
            set {
                this.ali_infoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string command_channel {
            get {
                return this.command_channelField;
            }
            set {
                this.command_channelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string primary_tac_channel {
            get {
                return this.primary_tac_channelField;
            }
            set {
                this.primary_tac_channelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alternate_tac_channel {
            get {
                return this.alternate_tac_channelField;
            }
            set {
                this.alternate_tac_channelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string call_disposition {
            get {
                return this.call_dispositionField;
            }
            set {
                this.call_dispositionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cancel_reason {
            get {
                return this.cancel_reasonField;
            }
            set {
                this.cancel_reasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string late_flag {
            get {
                return this.late_flagField;
            }
            set {
                this.late_flagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string whichqueue {
            get {
                return this.whichqueueField;
            }
            set {
                this.whichqueueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string confirmation_number {
            get {
                return this.confirmation_numberField;
            }
            set {
                this.confirmation_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string incident_name {
            get {
                return this.incident_nameField;
            }
            set {
                this.incident_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string building {
            get {
                return this.buildingField;
            }
            set {
                this.buildingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caller_building {
            get {
                return this.caller_buildingField;
            }
            set {
                this.caller_buildingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string certification_level {
            get {
                return this.certification_levelField;
            }
            set {
                this.certification_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string base_response_number {
            get {
                return this.base_response_numberField;
            }
            set {
                this.base_response_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string call_is_active {
            get {
                return this.call_is_activeField;
            }
            set {
                this.call_is_activeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string call_source {
            get {
                return this.call_sourceField;
            }
            set {
                this.call_sourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string createdbypreschedulemodule {
            get {
                return this.createdbypreschedulemoduleField;
            }
            set {
                this.createdbypreschedulemoduleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string multi_patients {
            get {
                return this.multi_patientsField;
            }
            set {
                this.multi_patientsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string call_back_phone_ext {
            get {
                return this.call_back_phone_extField;
            }
            set {
                this.call_back_phone_extField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_aniali_calls {
            get {
                return this.num_aniali_callsField;
            }
            set {
                this.num_aniali_callsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string delay_reason {
            get {
                return this.delay_reasonField;
            }
            set {
                this.delay_reasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string street_id {
            get {
                return this.street_idField;
            }
            set {
                this.street_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string premiseid {
            get {
                return this.premiseidField;
            }
            set {
                this.premiseidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string multiagency_ptr {
            get {
                return this.multiagency_ptrField;
            }
            set {
                this.multiagency_ptrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ma911problem_id {
            get {
                return this.ma911problem_idField;
            }
            set {
                this.ma911problem_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string respreconfigstate {
            get {
                return this.respreconfigstateField;
            }
            set {
                this.respreconfigstateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string agencyID {
            get {
                return this.agencyIDField;
            }
            set {
                this.agencyIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string userDataField1 {
            get {
                return this.userDataField1Field;
            }
            set {
                this.userDataField1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caseNumbers {
            get {
                return this.caseNumbersField;
            }
            set {
                this.caseNumbersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string initialProblemNature {
            get {
                return this.initialProblemNatureField;
            }
            set {
                this.initialProblemNatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string problemCode {
            get {
                return this.problemCodeField;
            }
            set {
                this.problemCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string primaryOfficer {
            get {
                return this.primaryOfficerField;
            }
            set {
                this.primaryOfficerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
    }
}

#pragma warning restore 1591
