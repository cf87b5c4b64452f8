namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CallForService", Namespace="http://quavevik.com/IQ/2012/8")]
    public class CallForService : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string aLIInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> aLITimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSANIALIAddress aNIALIAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSANIALICustomerName aNIALICustomerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string aNINumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSActivityLog[] activityLogField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string agencyTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string agencyTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string alarmCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string alarmCodeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string alarmTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string alarmTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string alarmsandSensorsURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string alertContactsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string alertFirePlanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string alertHazardsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string alertImagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string alertMedicalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string alertPreviousField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string alertSSRField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string aliasAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string aliasStreetSegmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSAssignedUnit[] assignedUnitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSAttachment[] attachmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> bOLOFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSBOLO[] bOLOsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string baseResponseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string battalionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string buildingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> cFSInProgressFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cFSMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cLLIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callClassTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callClearedPerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callClosingPerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> callFinalOffHoldTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callForServiceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> callIsActiveFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSCallLog[] callLogField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> callOrigOnHoldTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callOwnerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callOwnerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> callReceivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callStatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callSubTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callSubTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callTakerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callTakerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callTakerPhoneExtensionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callTransferReceivingCenterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSCallerLocation callerLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSCallerName callerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callerTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string callerURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cancelReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string caseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSCaseNumber[] caseNumbersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string categoryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string categoryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> cautionNoteFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cellIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cellSectorIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string certificationLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string classOfServiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string commandChannelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string commentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string commonIncidentTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> complaintTimeoutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string complaintTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string complaintTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> complaintWarnTimeoutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string confirmationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string contactDetailsTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string contactFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> createdByPrescheduleModuleFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string currentDivisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataProblemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataProviderIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataUpdatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> dateActivityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> dateEffectiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dateExpandedExtractField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dateExtractField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> dateReceivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dateUpdatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string delayReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string departmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string determinantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string digitalSignatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string directionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dispatchLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dispositionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dispositionCodeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSDisposition[] dispositionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string divisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSDuplicateCaller[] duplicateCallersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> eMDUsedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string elapsedCallReceivedToCallTakeDoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string elapsedCallReceivedToFirstAssignField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string elapsedCallReceivedToInQueueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> elapsedExceptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string elapsedInQueueToFirstAssignField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> elapsedTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string elevationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string exchangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string externalAgencyCFSNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> firePlanFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fireSeverityCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fireSeverityTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string firstUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> fixedTimeCallClosedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> fixedTimeCallEnteredQueueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> fixedTimeCallTakingCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> fixedTimePhonePickUpField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> fixedTimeSentToOtherCADField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string generalUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> hazardousMaterialsFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string identificationCategoryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> imageFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> incidentLateFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSIncidentLocation incidentLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string incidentQueueFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> incidentReopenedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> incidentReturnFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string incidentSubTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string incidentSubTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string incidentTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string incidentTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string injuriesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSInvolvedPatient[] involvedPatientsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSInvolvedPerson[] involvedPeopleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSInvolvedProperty[] involvedPropertyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSInvolvedVehicle[] involvedVehiclesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSInvolvedWeapon[] involvedWeaponsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string jurisdictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSLocation[] locationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string machineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> masterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> medicalFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> mergeFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string modifyingCircumstanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string multiplePatientsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSNG911Information[] nG911InformationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSNarrative[] narrativesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string natureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string numberDuplicateANIALICallsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string operatorPositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string pANIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string parentIncidentNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string patientContactPerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string personVCardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string phone1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string phone2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> policeorSheriffField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> previousCallFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string primaryTACChannelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string priorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string priorityTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string proQACaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string proQACaseNumberFireField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string proQACaseNumberPoliceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reasonForActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> recordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> reportRequiredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> requestToCancelFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string requestedActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSResponseDestinationLocation[] responseDestinationLocationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string responsePlanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string responseTimeCriteriaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string responseTimeLateFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string returnCodeNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string roadClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string routeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string routerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string screenNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sourceIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sourceofDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> specialAttentionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string speedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string speedLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string stagedPerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string stationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string statusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string subPriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> subjectInformationRequiredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string telcoIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tenCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tenCodeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeAcknowledgedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeArrivedDestinationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeCallFirstStakedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeCallTakingCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeCallViewedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeClosedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeDepartedSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeDispatchedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeFirstCallTakingKeystrokeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeFirstStagedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeFirstUnitClearedCallField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeFirstUnitDelayedAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeFirstUnitEnrouteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeFirstUnitOnSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeFirstUnitPatientContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeIncidentUnderControlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timePhonePickUpField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeSentToOtherCADField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeShippedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> timeTransmittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string towerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSTow[] towsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> trafficFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSTransport[] transportsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string unitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CFSUnitHistory[] unitHistoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string unitTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> unreadIncidentFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string validationLeftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string validationRightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string waitForUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> warningNoDispatchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string warningsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> warrantFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string weaponText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wreckerAreaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string zipCodeLeftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string zipCodeRightField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ALIInfo {
            get {
                return this.aLIInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.aLIInfoField, value) != true)) {
                    this.aLIInfoField = value;
                    this.RaisePropertyChanged("ALIInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ALITime {
            get {
                return this.aLITimeField;
            }
            set {
                if ((this.aLITimeField.Equals(value) != true)) {
                    this.aLITimeField = value;
                    this.RaisePropertyChanged("ALITime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSANIALIAddress ANIALIAddress {
            get {
                return this.aNIALIAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.aNIALIAddressField, value) != true)) {
                    this.aNIALIAddressField = value;
                    this.RaisePropertyChanged("ANIALIAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSANIALICustomerName ANIALICustomerName {
            get {
                return this.aNIALICustomerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.aNIALICustomerNameField, value) != true)) {
                    this.aNIALICustomerNameField = value;
                    this.RaisePropertyChanged("ANIALICustomerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ANINumber {
            get {
                return this.aNINumberField;
            }
            set {
                if ((object.ReferenceEquals(this.aNINumberField, value) != true)) {
                    this.aNINumberField = value;
                    this.RaisePropertyChanged("ANINumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSActivityLog[] ActivityLog {
            get {
                return this.activityLogField;
            }
            set {
                if ((object.ReferenceEquals(this.activityLogField, value) != true)) {
                    this.activityLogField = value;
                    this.RaisePropertyChanged("ActivityLog");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyType {
            get {
                return this.agencyTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.agencyTypeField, value) != true)) {
                    this.agencyTypeField = value;
                    this.RaisePropertyChanged("AgencyType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyTypeText {
            get {
                return this.agencyTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.agencyTypeTextField, value) != true)) {
                    this.agencyTypeTextField = value;
                    this.RaisePropertyChanged("AgencyTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmCode {
            get {
                return this.alarmCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.alarmCodeField, value) != true)) {
                    this.alarmCodeField = value;
                    this.RaisePropertyChanged("AlarmCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmCodeText {
            get {
                return this.alarmCodeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.alarmCodeTextField, value) != true)) {
                    this.alarmCodeTextField = value;
                    this.RaisePropertyChanged("AlarmCodeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmTypeCode {
            get {
                return this.alarmTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.alarmTypeCodeField, value) != true)) {
                    this.alarmTypeCodeField = value;
                    this.RaisePropertyChanged("AlarmTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmTypeText {
            get {
                return this.alarmTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.alarmTypeTextField, value) != true)) {
                    this.alarmTypeTextField = value;
                    this.RaisePropertyChanged("AlarmTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmsandSensorsURL {
            get {
                return this.alarmsandSensorsURLField;
            }
            set {
                if ((object.ReferenceEquals(this.alarmsandSensorsURLField, value) != true)) {
                    this.alarmsandSensorsURLField = value;
                    this.RaisePropertyChanged("AlarmsandSensorsURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlertContacts {
            get {
                return this.alertContactsField;
            }
            set {
                if ((object.ReferenceEquals(this.alertContactsField, value) != true)) {
                    this.alertContactsField = value;
                    this.RaisePropertyChanged("AlertContacts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlertFirePlan {
            get {
                return this.alertFirePlanField;
            }
            set {
                if ((object.ReferenceEquals(this.alertFirePlanField, value) != true)) {
                    this.alertFirePlanField = value;
                    this.RaisePropertyChanged("AlertFirePlan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlertHazards {
            get {
                return this.alertHazardsField;
            }
            set {
                if ((object.ReferenceEquals(this.alertHazardsField, value) != true)) {
                    this.alertHazardsField = value;
                    this.RaisePropertyChanged("AlertHazards");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlertImages {
            get {
                return this.alertImagesField;
            }
            set {
                if ((object.ReferenceEquals(this.alertImagesField, value) != true)) {
                    this.alertImagesField = value;
                    this.RaisePropertyChanged("AlertImages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlertMedical {
            get {
                return this.alertMedicalField;
            }
            set {
                if ((object.ReferenceEquals(this.alertMedicalField, value) != true)) {
                    this.alertMedicalField = value;
                    this.RaisePropertyChanged("AlertMedical");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlertPrevious {
            get {
                return this.alertPreviousField;
            }
            set {
                if ((object.ReferenceEquals(this.alertPreviousField, value) != true)) {
                    this.alertPreviousField = value;
                    this.RaisePropertyChanged("AlertPrevious");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlertSSR {
            get {
                return this.alertSSRField;
            }
            set {
                if ((object.ReferenceEquals(this.alertSSRField, value) != true)) {
                    this.alertSSRField = value;
                    this.RaisePropertyChanged("AlertSSR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AliasAddress {
            get {
                return this.aliasAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.aliasAddressField, value) != true)) {
                    this.aliasAddressField = value;
                    this.RaisePropertyChanged("AliasAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AliasStreetSegment {
            get {
                return this.aliasStreetSegmentField;
            }
            set {
                if ((object.ReferenceEquals(this.aliasStreetSegmentField, value) != true)) {
                    this.aliasStreetSegmentField = value;
                    this.RaisePropertyChanged("AliasStreetSegment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSAssignedUnit[] AssignedUnits {
            get {
                return this.assignedUnitsField;
            }
            set {
                if ((object.ReferenceEquals(this.assignedUnitsField, value) != true)) {
                    this.assignedUnitsField = value;
                    this.RaisePropertyChanged("AssignedUnits");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSAttachment[] Attachments {
            get {
                return this.attachmentsField;
            }
            set {
                if ((object.ReferenceEquals(this.attachmentsField, value) != true)) {
                    this.attachmentsField = value;
                    this.RaisePropertyChanged("Attachments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BOLOFlag {
            get {
                return this.bOLOFlagField;
            }
            set {
                if ((this.bOLOFlagField.Equals(value) != true)) {
                    this.bOLOFlagField = value;
                    this.RaisePropertyChanged("BOLOFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSBOLO[] BOLOs {
            get {
                return this.bOLOsField;
            }
            set {
                if ((object.ReferenceEquals(this.bOLOsField, value) != true)) {
                    this.bOLOsField = value;
                    this.RaisePropertyChanged("BOLOs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BaseResponseNumber {
            get {
                return this.baseResponseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.baseResponseNumberField, value) != true)) {
                    this.baseResponseNumberField = value;
                    this.RaisePropertyChanged("BaseResponseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Battalion {
            get {
                return this.battalionField;
            }
            set {
                if ((object.ReferenceEquals(this.battalionField, value) != true)) {
                    this.battalionField = value;
                    this.RaisePropertyChanged("Battalion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Building {
            get {
                return this.buildingField;
            }
            set {
                if ((object.ReferenceEquals(this.buildingField, value) != true)) {
                    this.buildingField = value;
                    this.RaisePropertyChanged("Building");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CFSInProgressFlag {
            get {
                return this.cFSInProgressFlagField;
            }
            set {
                if ((this.cFSInProgressFlagField.Equals(value) != true)) {
                    this.cFSInProgressFlagField = value;
                    this.RaisePropertyChanged("CFSInProgressFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CFSMethod {
            get {
                return this.cFSMethodField;
            }
            set {
                if ((object.ReferenceEquals(this.cFSMethodField, value) != true)) {
                    this.cFSMethodField = value;
                    this.RaisePropertyChanged("CFSMethod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CLLI {
            get {
                return this.cLLIField;
            }
            set {
                if ((object.ReferenceEquals(this.cLLIField, value) != true)) {
                    this.cLLIField = value;
                    this.RaisePropertyChanged("CLLI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallClass {
            get {
                return this.callClassField;
            }
            set {
                if ((object.ReferenceEquals(this.callClassField, value) != true)) {
                    this.callClassField = value;
                    this.RaisePropertyChanged("CallClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallClassText {
            get {
                return this.callClassTextField;
            }
            set {
                if ((object.ReferenceEquals(this.callClassTextField, value) != true)) {
                    this.callClassTextField = value;
                    this.RaisePropertyChanged("CallClassText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallClearedPerformedBy {
            get {
                return this.callClearedPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.callClearedPerformedByField, value) != true)) {
                    this.callClearedPerformedByField = value;
                    this.RaisePropertyChanged("CallClearedPerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallClosingPerformedBy {
            get {
                return this.callClosingPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.callClosingPerformedByField, value) != true)) {
                    this.callClosingPerformedByField = value;
                    this.RaisePropertyChanged("CallClosingPerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CallFinalOffHoldTime {
            get {
                return this.callFinalOffHoldTimeField;
            }
            set {
                if ((this.callFinalOffHoldTimeField.Equals(value) != true)) {
                    this.callFinalOffHoldTimeField = value;
                    this.RaisePropertyChanged("CallFinalOffHoldTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallForServiceNumber {
            get {
                return this.callForServiceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.callForServiceNumberField, value) != true)) {
                    this.callForServiceNumberField = value;
                    this.RaisePropertyChanged("CallForServiceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CallIsActiveFlag {
            get {
                return this.callIsActiveFlagField;
            }
            set {
                if ((this.callIsActiveFlagField.Equals(value) != true)) {
                    this.callIsActiveFlagField = value;
                    this.RaisePropertyChanged("CallIsActiveFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSCallLog[] CallLog {
            get {
                return this.callLogField;
            }
            set {
                if ((object.ReferenceEquals(this.callLogField, value) != true)) {
                    this.callLogField = value;
                    this.RaisePropertyChanged("CallLog");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CallOrigOnHoldTime {
            get {
                return this.callOrigOnHoldTimeField;
            }
            set {
                if ((this.callOrigOnHoldTimeField.Equals(value) != true)) {
                    this.callOrigOnHoldTimeField = value;
                    this.RaisePropertyChanged("CallOrigOnHoldTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallOwnerIdentification {
            get {
                return this.callOwnerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.callOwnerIdentificationField, value) != true)) {
                    this.callOwnerIdentificationField = value;
                    this.RaisePropertyChanged("CallOwnerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallOwnerName {
            get {
                return this.callOwnerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.callOwnerNameField, value) != true)) {
                    this.callOwnerNameField = value;
                    this.RaisePropertyChanged("CallOwnerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CallReceived {
            get {
                return this.callReceivedField;
            }
            set {
                if ((this.callReceivedField.Equals(value) != true)) {
                    this.callReceivedField = value;
                    this.RaisePropertyChanged("CallReceived");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallStatusText {
            get {
                return this.callStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.callStatusTextField, value) != true)) {
                    this.callStatusTextField = value;
                    this.RaisePropertyChanged("CallStatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallSubTypeCode {
            get {
                return this.callSubTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.callSubTypeCodeField, value) != true)) {
                    this.callSubTypeCodeField = value;
                    this.RaisePropertyChanged("CallSubTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallSubTypeText {
            get {
                return this.callSubTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.callSubTypeTextField, value) != true)) {
                    this.callSubTypeTextField = value;
                    this.RaisePropertyChanged("CallSubTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallTakerIdentification {
            get {
                return this.callTakerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.callTakerIdentificationField, value) != true)) {
                    this.callTakerIdentificationField = value;
                    this.RaisePropertyChanged("CallTakerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallTakerName {
            get {
                return this.callTakerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.callTakerNameField, value) != true)) {
                    this.callTakerNameField = value;
                    this.RaisePropertyChanged("CallTakerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallTakerPhoneExtension {
            get {
                return this.callTakerPhoneExtensionField;
            }
            set {
                if ((object.ReferenceEquals(this.callTakerPhoneExtensionField, value) != true)) {
                    this.callTakerPhoneExtensionField = value;
                    this.RaisePropertyChanged("CallTakerPhoneExtension");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallTransferReceivingCenter {
            get {
                return this.callTransferReceivingCenterField;
            }
            set {
                if ((object.ReferenceEquals(this.callTransferReceivingCenterField, value) != true)) {
                    this.callTransferReceivingCenterField = value;
                    this.RaisePropertyChanged("CallTransferReceivingCenter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallTypeText {
            get {
                return this.callTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.callTypeTextField, value) != true)) {
                    this.callTypeTextField = value;
                    this.RaisePropertyChanged("CallTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSCallerLocation CallerLocation {
            get {
                return this.callerLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.callerLocationField, value) != true)) {
                    this.callerLocationField = value;
                    this.RaisePropertyChanged("CallerLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSCallerName CallerName {
            get {
                return this.callerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.callerNameField, value) != true)) {
                    this.callerNameField = value;
                    this.RaisePropertyChanged("CallerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallerType {
            get {
                return this.callerTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.callerTypeField, value) != true)) {
                    this.callerTypeField = value;
                    this.RaisePropertyChanged("CallerType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallerURL {
            get {
                return this.callerURLField;
            }
            set {
                if ((object.ReferenceEquals(this.callerURLField, value) != true)) {
                    this.callerURLField = value;
                    this.RaisePropertyChanged("CallerURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CancelReason {
            get {
                return this.cancelReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.cancelReasonField, value) != true)) {
                    this.cancelReasonField = value;
                    this.RaisePropertyChanged("CancelReason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseNumber {
            get {
                return this.caseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.caseNumberField, value) != true)) {
                    this.caseNumberField = value;
                    this.RaisePropertyChanged("CaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSCaseNumber[] CaseNumbers {
            get {
                return this.caseNumbersField;
            }
            set {
                if ((object.ReferenceEquals(this.caseNumbersField, value) != true)) {
                    this.caseNumbersField = value;
                    this.RaisePropertyChanged("CaseNumbers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CategoryCode {
            get {
                return this.categoryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.categoryCodeField, value) != true)) {
                    this.categoryCodeField = value;
                    this.RaisePropertyChanged("CategoryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CategoryText {
            get {
                return this.categoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.categoryTextField, value) != true)) {
                    this.categoryTextField = value;
                    this.RaisePropertyChanged("CategoryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CautionNoteFlag {
            get {
                return this.cautionNoteFlagField;
            }
            set {
                if ((this.cautionNoteFlagField.Equals(value) != true)) {
                    this.cautionNoteFlagField = value;
                    this.RaisePropertyChanged("CautionNoteFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CellIdentification {
            get {
                return this.cellIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.cellIdentificationField, value) != true)) {
                    this.cellIdentificationField = value;
                    this.RaisePropertyChanged("CellIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CellSectorIdentification {
            get {
                return this.cellSectorIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.cellSectorIdentificationField, value) != true)) {
                    this.cellSectorIdentificationField = value;
                    this.RaisePropertyChanged("CellSectorIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CertificationLevel {
            get {
                return this.certificationLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.certificationLevelField, value) != true)) {
                    this.certificationLevelField = value;
                    this.RaisePropertyChanged("CertificationLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClassOfService {
            get {
                return this.classOfServiceField;
            }
            set {
                if ((object.ReferenceEquals(this.classOfServiceField, value) != true)) {
                    this.classOfServiceField = value;
                    this.RaisePropertyChanged("ClassOfService");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommandChannel {
            get {
                return this.commandChannelField;
            }
            set {
                if ((object.ReferenceEquals(this.commandChannelField, value) != true)) {
                    this.commandChannelField = value;
                    this.RaisePropertyChanged("CommandChannel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                if ((object.ReferenceEquals(this.commentsField, value) != true)) {
                    this.commentsField = value;
                    this.RaisePropertyChanged("Comments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommonIncidentType {
            get {
                return this.commonIncidentTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.commonIncidentTypeField, value) != true)) {
                    this.commonIncidentTypeField = value;
                    this.RaisePropertyChanged("CommonIncidentType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ComplaintTimeout {
            get {
                return this.complaintTimeoutField;
            }
            set {
                if ((this.complaintTimeoutField.Equals(value) != true)) {
                    this.complaintTimeoutField = value;
                    this.RaisePropertyChanged("ComplaintTimeout");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComplaintTypeCode {
            get {
                return this.complaintTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.complaintTypeCodeField, value) != true)) {
                    this.complaintTypeCodeField = value;
                    this.RaisePropertyChanged("ComplaintTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComplaintTypeText {
            get {
                return this.complaintTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.complaintTypeTextField, value) != true)) {
                    this.complaintTypeTextField = value;
                    this.RaisePropertyChanged("ComplaintTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ComplaintWarnTimeout {
            get {
                return this.complaintWarnTimeoutField;
            }
            set {
                if ((this.complaintWarnTimeoutField.Equals(value) != true)) {
                    this.complaintWarnTimeoutField = value;
                    this.RaisePropertyChanged("ComplaintWarnTimeout");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConfirmationNumber {
            get {
                return this.confirmationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.confirmationNumberField, value) != true)) {
                    this.confirmationNumberField = value;
                    this.RaisePropertyChanged("ConfirmationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactDetailsText {
            get {
                return this.contactDetailsTextField;
            }
            set {
                if ((object.ReferenceEquals(this.contactDetailsTextField, value) != true)) {
                    this.contactDetailsTextField = value;
                    this.RaisePropertyChanged("ContactDetailsText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactFlag {
            get {
                return this.contactFlagField;
            }
            set {
                if ((object.ReferenceEquals(this.contactFlagField, value) != true)) {
                    this.contactFlagField = value;
                    this.RaisePropertyChanged("ContactFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CreatedByPrescheduleModuleFlag {
            get {
                return this.createdByPrescheduleModuleFlagField;
            }
            set {
                if ((this.createdByPrescheduleModuleFlagField.Equals(value) != true)) {
                    this.createdByPrescheduleModuleFlagField = value;
                    this.RaisePropertyChanged("CreatedByPrescheduleModuleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentDivision {
            get {
                return this.currentDivisionField;
            }
            set {
                if ((object.ReferenceEquals(this.currentDivisionField, value) != true)) {
                    this.currentDivisionField = value;
                    this.RaisePropertyChanged("CurrentDivision");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataProblem {
            get {
                return this.dataProblemField;
            }
            set {
                if ((object.ReferenceEquals(this.dataProblemField, value) != true)) {
                    this.dataProblemField = value;
                    this.RaisePropertyChanged("DataProblem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataProviderIdentification {
            get {
                return this.dataProviderIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.dataProviderIdentificationField, value) != true)) {
                    this.dataProviderIdentificationField = value;
                    this.RaisePropertyChanged("DataProviderIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataUpdated {
            get {
                return this.dataUpdatedField;
            }
            set {
                if ((object.ReferenceEquals(this.dataUpdatedField, value) != true)) {
                    this.dataUpdatedField = value;
                    this.RaisePropertyChanged("DataUpdated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateActivity {
            get {
                return this.dateActivityField;
            }
            set {
                if ((this.dateActivityField.Equals(value) != true)) {
                    this.dateActivityField = value;
                    this.RaisePropertyChanged("DateActivity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateEffective {
            get {
                return this.dateEffectiveField;
            }
            set {
                if ((this.dateEffectiveField.Equals(value) != true)) {
                    this.dateEffectiveField = value;
                    this.RaisePropertyChanged("DateEffective");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateExpandedExtract {
            get {
                return this.dateExpandedExtractField;
            }
            set {
                if ((object.ReferenceEquals(this.dateExpandedExtractField, value) != true)) {
                    this.dateExpandedExtractField = value;
                    this.RaisePropertyChanged("DateExpandedExtract");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateExtract {
            get {
                return this.dateExtractField;
            }
            set {
                if ((object.ReferenceEquals(this.dateExtractField, value) != true)) {
                    this.dateExtractField = value;
                    this.RaisePropertyChanged("DateExtract");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReceived {
            get {
                return this.dateReceivedField;
            }
            set {
                if ((this.dateReceivedField.Equals(value) != true)) {
                    this.dateReceivedField = value;
                    this.RaisePropertyChanged("DateReceived");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateUpdated {
            get {
                return this.dateUpdatedField;
            }
            set {
                if ((object.ReferenceEquals(this.dateUpdatedField, value) != true)) {
                    this.dateUpdatedField = value;
                    this.RaisePropertyChanged("DateUpdated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DelayReason {
            get {
                return this.delayReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.delayReasonField, value) != true)) {
                    this.delayReasonField = value;
                    this.RaisePropertyChanged("DelayReason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Department {
            get {
                return this.departmentField;
            }
            set {
                if ((object.ReferenceEquals(this.departmentField, value) != true)) {
                    this.departmentField = value;
                    this.RaisePropertyChanged("Department");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Determinant {
            get {
                return this.determinantField;
            }
            set {
                if ((object.ReferenceEquals(this.determinantField, value) != true)) {
                    this.determinantField = value;
                    this.RaisePropertyChanged("Determinant");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DigitalSignature {
            get {
                return this.digitalSignatureField;
            }
            set {
                if ((object.ReferenceEquals(this.digitalSignatureField, value) != true)) {
                    this.digitalSignatureField = value;
                    this.RaisePropertyChanged("DigitalSignature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Directions {
            get {
                return this.directionsField;
            }
            set {
                if ((object.ReferenceEquals(this.directionsField, value) != true)) {
                    this.directionsField = value;
                    this.RaisePropertyChanged("Directions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispatchLevel {
            get {
                return this.dispatchLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.dispatchLevelField, value) != true)) {
                    this.dispatchLevelField = value;
                    this.RaisePropertyChanged("DispatchLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionCode {
            get {
                return this.dispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.dispositionCodeField, value) != true)) {
                    this.dispositionCodeField = value;
                    this.RaisePropertyChanged("DispositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionCodeText {
            get {
                return this.dispositionCodeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.dispositionCodeTextField, value) != true)) {
                    this.dispositionCodeTextField = value;
                    this.RaisePropertyChanged("DispositionCodeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSDisposition[] Dispositions {
            get {
                return this.dispositionsField;
            }
            set {
                if ((object.ReferenceEquals(this.dispositionsField, value) != true)) {
                    this.dispositionsField = value;
                    this.RaisePropertyChanged("Dispositions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Division {
            get {
                return this.divisionField;
            }
            set {
                if ((object.ReferenceEquals(this.divisionField, value) != true)) {
                    this.divisionField = value;
                    this.RaisePropertyChanged("Division");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSDuplicateCaller[] DuplicateCallers {
            get {
                return this.duplicateCallersField;
            }
            set {
                if ((object.ReferenceEquals(this.duplicateCallersField, value) != true)) {
                    this.duplicateCallersField = value;
                    this.RaisePropertyChanged("DuplicateCallers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EMDUsedFlag {
            get {
                return this.eMDUsedFlagField;
            }
            set {
                if ((this.eMDUsedFlagField.Equals(value) != true)) {
                    this.eMDUsedFlagField = value;
                    this.RaisePropertyChanged("EMDUsedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElapsedCallReceivedToCallTakeDone {
            get {
                return this.elapsedCallReceivedToCallTakeDoneField;
            }
            set {
                if ((object.ReferenceEquals(this.elapsedCallReceivedToCallTakeDoneField, value) != true)) {
                    this.elapsedCallReceivedToCallTakeDoneField = value;
                    this.RaisePropertyChanged("ElapsedCallReceivedToCallTakeDone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElapsedCallReceivedToFirstAssign {
            get {
                return this.elapsedCallReceivedToFirstAssignField;
            }
            set {
                if ((object.ReferenceEquals(this.elapsedCallReceivedToFirstAssignField, value) != true)) {
                    this.elapsedCallReceivedToFirstAssignField = value;
                    this.RaisePropertyChanged("ElapsedCallReceivedToFirstAssign");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElapsedCallReceivedToInQueue {
            get {
                return this.elapsedCallReceivedToInQueueField;
            }
            set {
                if ((object.ReferenceEquals(this.elapsedCallReceivedToInQueueField, value) != true)) {
                    this.elapsedCallReceivedToInQueueField = value;
                    this.RaisePropertyChanged("ElapsedCallReceivedToInQueue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ElapsedException {
            get {
                return this.elapsedExceptionField;
            }
            set {
                if ((this.elapsedExceptionField.Equals(value) != true)) {
                    this.elapsedExceptionField = value;
                    this.RaisePropertyChanged("ElapsedException");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElapsedInQueueToFirstAssign {
            get {
                return this.elapsedInQueueToFirstAssignField;
            }
            set {
                if ((object.ReferenceEquals(this.elapsedInQueueToFirstAssignField, value) != true)) {
                    this.elapsedInQueueToFirstAssignField = value;
                    this.RaisePropertyChanged("ElapsedInQueueToFirstAssign");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ElapsedTime {
            get {
                return this.elapsedTimeField;
            }
            set {
                if ((this.elapsedTimeField.Equals(value) != true)) {
                    this.elapsedTimeField = value;
                    this.RaisePropertyChanged("ElapsedTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Elevation {
            get {
                return this.elevationField;
            }
            set {
                if ((object.ReferenceEquals(this.elevationField, value) != true)) {
                    this.elevationField = value;
                    this.RaisePropertyChanged("Elevation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exchange {
            get {
                return this.exchangeField;
            }
            set {
                if ((object.ReferenceEquals(this.exchangeField, value) != true)) {
                    this.exchangeField = value;
                    this.RaisePropertyChanged("Exchange");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExternalAgencyCFSNumber {
            get {
                return this.externalAgencyCFSNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.externalAgencyCFSNumberField, value) != true)) {
                    this.externalAgencyCFSNumberField = value;
                    this.RaisePropertyChanged("ExternalAgencyCFSNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FirePlanFlag {
            get {
                return this.firePlanFlagField;
            }
            set {
                if ((this.firePlanFlagField.Equals(value) != true)) {
                    this.firePlanFlagField = value;
                    this.RaisePropertyChanged("FirePlanFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FireSeverityCode {
            get {
                return this.fireSeverityCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.fireSeverityCodeField, value) != true)) {
                    this.fireSeverityCodeField = value;
                    this.RaisePropertyChanged("FireSeverityCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FireSeverityText {
            get {
                return this.fireSeverityTextField;
            }
            set {
                if ((object.ReferenceEquals(this.fireSeverityTextField, value) != true)) {
                    this.fireSeverityTextField = value;
                    this.RaisePropertyChanged("FireSeverityText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstUnit {
            get {
                return this.firstUnitField;
            }
            set {
                if ((object.ReferenceEquals(this.firstUnitField, value) != true)) {
                    this.firstUnitField = value;
                    this.RaisePropertyChanged("FirstUnit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeCallClosed {
            get {
                return this.fixedTimeCallClosedField;
            }
            set {
                if ((this.fixedTimeCallClosedField.Equals(value) != true)) {
                    this.fixedTimeCallClosedField = value;
                    this.RaisePropertyChanged("FixedTimeCallClosed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeCallEnteredQueue {
            get {
                return this.fixedTimeCallEnteredQueueField;
            }
            set {
                if ((this.fixedTimeCallEnteredQueueField.Equals(value) != true)) {
                    this.fixedTimeCallEnteredQueueField = value;
                    this.RaisePropertyChanged("FixedTimeCallEnteredQueue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeCallTakingComplete {
            get {
                return this.fixedTimeCallTakingCompleteField;
            }
            set {
                if ((this.fixedTimeCallTakingCompleteField.Equals(value) != true)) {
                    this.fixedTimeCallTakingCompleteField = value;
                    this.RaisePropertyChanged("FixedTimeCallTakingComplete");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimePhonePickUp {
            get {
                return this.fixedTimePhonePickUpField;
            }
            set {
                if ((this.fixedTimePhonePickUpField.Equals(value) != true)) {
                    this.fixedTimePhonePickUpField = value;
                    this.RaisePropertyChanged("FixedTimePhonePickUp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedTimeSentToOtherCAD {
            get {
                return this.fixedTimeSentToOtherCADField;
            }
            set {
                if ((this.fixedTimeSentToOtherCADField.Equals(value) != true)) {
                    this.fixedTimeSentToOtherCADField = value;
                    this.RaisePropertyChanged("FixedTimeSentToOtherCAD");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeneralUse {
            get {
                return this.generalUseField;
            }
            set {
                if ((object.ReferenceEquals(this.generalUseField, value) != true)) {
                    this.generalUseField = value;
                    this.RaisePropertyChanged("GeneralUse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HazardousMaterialsFlag {
            get {
                return this.hazardousMaterialsFlagField;
            }
            set {
                if ((this.hazardousMaterialsFlagField.Equals(value) != true)) {
                    this.hazardousMaterialsFlagField = value;
                    this.RaisePropertyChanged("HazardousMaterialsFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationCategoryText {
            get {
                return this.identificationCategoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.identificationCategoryTextField, value) != true)) {
                    this.identificationCategoryTextField = value;
                    this.RaisePropertyChanged("IdentificationCategoryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ImageFlag {
            get {
                return this.imageFlagField;
            }
            set {
                if ((this.imageFlagField.Equals(value) != true)) {
                    this.imageFlagField = value;
                    this.RaisePropertyChanged("ImageFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IncidentLateFlag {
            get {
                return this.incidentLateFlagField;
            }
            set {
                if ((this.incidentLateFlagField.Equals(value) != true)) {
                    this.incidentLateFlagField = value;
                    this.RaisePropertyChanged("IncidentLateFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSIncidentLocation IncidentLocation {
            get {
                return this.incidentLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.incidentLocationField, value) != true)) {
                    this.incidentLocationField = value;
                    this.RaisePropertyChanged("IncidentLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentQueueFlag {
            get {
                return this.incidentQueueFlagField;
            }
            set {
                if ((object.ReferenceEquals(this.incidentQueueFlagField, value) != true)) {
                    this.incidentQueueFlagField = value;
                    this.RaisePropertyChanged("IncidentQueueFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IncidentReopenedFlag {
            get {
                return this.incidentReopenedFlagField;
            }
            set {
                if ((this.incidentReopenedFlagField.Equals(value) != true)) {
                    this.incidentReopenedFlagField = value;
                    this.RaisePropertyChanged("IncidentReopenedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IncidentReturnFlag {
            get {
                return this.incidentReturnFlagField;
            }
            set {
                if ((this.incidentReturnFlagField.Equals(value) != true)) {
                    this.incidentReturnFlagField = value;
                    this.RaisePropertyChanged("IncidentReturnFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentSubTypeCode {
            get {
                return this.incidentSubTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.incidentSubTypeCodeField, value) != true)) {
                    this.incidentSubTypeCodeField = value;
                    this.RaisePropertyChanged("IncidentSubTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentSubTypeText {
            get {
                return this.incidentSubTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.incidentSubTypeTextField, value) != true)) {
                    this.incidentSubTypeTextField = value;
                    this.RaisePropertyChanged("IncidentSubTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentTypeCode {
            get {
                return this.incidentTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.incidentTypeCodeField, value) != true)) {
                    this.incidentTypeCodeField = value;
                    this.RaisePropertyChanged("IncidentTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentTypeText {
            get {
                return this.incidentTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.incidentTypeTextField, value) != true)) {
                    this.incidentTypeTextField = value;
                    this.RaisePropertyChanged("IncidentTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Injuries {
            get {
                return this.injuriesField;
            }
            set {
                if ((object.ReferenceEquals(this.injuriesField, value) != true)) {
                    this.injuriesField = value;
                    this.RaisePropertyChanged("Injuries");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSInvolvedPatient[] InvolvedPatients {
            get {
                return this.involvedPatientsField;
            }
            set {
                if ((object.ReferenceEquals(this.involvedPatientsField, value) != true)) {
                    this.involvedPatientsField = value;
                    this.RaisePropertyChanged("InvolvedPatients");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSInvolvedPerson[] InvolvedPeople {
            get {
                return this.involvedPeopleField;
            }
            set {
                if ((object.ReferenceEquals(this.involvedPeopleField, value) != true)) {
                    this.involvedPeopleField = value;
                    this.RaisePropertyChanged("InvolvedPeople");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSInvolvedProperty[] InvolvedProperty {
            get {
                return this.involvedPropertyField;
            }
            set {
                if ((object.ReferenceEquals(this.involvedPropertyField, value) != true)) {
                    this.involvedPropertyField = value;
                    this.RaisePropertyChanged("InvolvedProperty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSInvolvedVehicle[] InvolvedVehicles {
            get {
                return this.involvedVehiclesField;
            }
            set {
                if ((object.ReferenceEquals(this.involvedVehiclesField, value) != true)) {
                    this.involvedVehiclesField = value;
                    this.RaisePropertyChanged("InvolvedVehicles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSInvolvedWeapon[] InvolvedWeapons {
            get {
                return this.involvedWeaponsField;
            }
            set {
                if ((object.ReferenceEquals(this.involvedWeaponsField, value) != true)) {
                    this.involvedWeaponsField = value;
                    this.RaisePropertyChanged("InvolvedWeapons");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Jurisdiction {
            get {
                return this.jurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.jurisdictionField, value) != true)) {
                    this.jurisdictionField = value;
                    this.RaisePropertyChanged("Jurisdiction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSLocation[] Locations {
            get {
                return this.locationsField;
            }
            set {
                if ((object.ReferenceEquals(this.locationsField, value) != true)) {
                    this.locationsField = value;
                    this.RaisePropertyChanged("Locations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MachineName {
            get {
                return this.machineNameField;
            }
            set {
                if ((object.ReferenceEquals(this.machineNameField, value) != true)) {
                    this.machineNameField = value;
                    this.RaisePropertyChanged("MachineName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterNameLink {
            get {
                return this.masterNameLinkField;
            }
            set {
                if ((this.masterNameLinkField.Equals(value) != true)) {
                    this.masterNameLinkField = value;
                    this.RaisePropertyChanged("MasterNameLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MedicalFlag {
            get {
                return this.medicalFlagField;
            }
            set {
                if ((this.medicalFlagField.Equals(value) != true)) {
                    this.medicalFlagField = value;
                    this.RaisePropertyChanged("MedicalFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MergeFlag {
            get {
                return this.mergeFlagField;
            }
            set {
                if ((this.mergeFlagField.Equals(value) != true)) {
                    this.mergeFlagField = value;
                    this.RaisePropertyChanged("MergeFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModifyingCircumstance {
            get {
                return this.modifyingCircumstanceField;
            }
            set {
                if ((object.ReferenceEquals(this.modifyingCircumstanceField, value) != true)) {
                    this.modifyingCircumstanceField = value;
                    this.RaisePropertyChanged("ModifyingCircumstance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MultiplePatients {
            get {
                return this.multiplePatientsField;
            }
            set {
                if ((object.ReferenceEquals(this.multiplePatientsField, value) != true)) {
                    this.multiplePatientsField = value;
                    this.RaisePropertyChanged("MultiplePatients");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSNG911Information[] NG911Information {
            get {
                return this.nG911InformationField;
            }
            set {
                if ((object.ReferenceEquals(this.nG911InformationField, value) != true)) {
                    this.nG911InformationField = value;
                    this.RaisePropertyChanged("NG911Information");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSNarrative[] Narratives {
            get {
                return this.narrativesField;
            }
            set {
                if ((object.ReferenceEquals(this.narrativesField, value) != true)) {
                    this.narrativesField = value;
                    this.RaisePropertyChanged("Narratives");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nature {
            get {
                return this.natureField;
            }
            set {
                if ((object.ReferenceEquals(this.natureField, value) != true)) {
                    this.natureField = value;
                    this.RaisePropertyChanged("Nature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberDuplicateANIALICalls {
            get {
                return this.numberDuplicateANIALICallsField;
            }
            set {
                if ((object.ReferenceEquals(this.numberDuplicateANIALICallsField, value) != true)) {
                    this.numberDuplicateANIALICallsField = value;
                    this.RaisePropertyChanged("NumberDuplicateANIALICalls");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperatorPosition {
            get {
                return this.operatorPositionField;
            }
            set {
                if ((object.ReferenceEquals(this.operatorPositionField, value) != true)) {
                    this.operatorPositionField = value;
                    this.RaisePropertyChanged("OperatorPosition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PANI {
            get {
                return this.pANIField;
            }
            set {
                if ((object.ReferenceEquals(this.pANIField, value) != true)) {
                    this.pANIField = value;
                    this.RaisePropertyChanged("PANI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentIncidentNumber {
            get {
                return this.parentIncidentNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.parentIncidentNumberField, value) != true)) {
                    this.parentIncidentNumberField = value;
                    this.RaisePropertyChanged("ParentIncidentNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PatientContactPerformedBy {
            get {
                return this.patientContactPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.patientContactPerformedByField, value) != true)) {
                    this.patientContactPerformedByField = value;
                    this.RaisePropertyChanged("PatientContactPerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PersonVCard {
            get {
                return this.personVCardField;
            }
            set {
                if ((object.ReferenceEquals(this.personVCardField, value) != true)) {
                    this.personVCardField = value;
                    this.RaisePropertyChanged("PersonVCard");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone1 {
            get {
                return this.phone1Field;
            }
            set {
                if ((object.ReferenceEquals(this.phone1Field, value) != true)) {
                    this.phone1Field = value;
                    this.RaisePropertyChanged("Phone1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone2 {
            get {
                return this.phone2Field;
            }
            set {
                if ((object.ReferenceEquals(this.phone2Field, value) != true)) {
                    this.phone2Field = value;
                    this.RaisePropertyChanged("Phone2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PoliceorSheriff {
            get {
                return this.policeorSheriffField;
            }
            set {
                if ((this.policeorSheriffField.Equals(value) != true)) {
                    this.policeorSheriffField = value;
                    this.RaisePropertyChanged("PoliceorSheriff");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PreviousCallFlag {
            get {
                return this.previousCallFlagField;
            }
            set {
                if ((this.previousCallFlagField.Equals(value) != true)) {
                    this.previousCallFlagField = value;
                    this.RaisePropertyChanged("PreviousCallFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryTACChannel {
            get {
                return this.primaryTACChannelField;
            }
            set {
                if ((object.ReferenceEquals(this.primaryTACChannelField, value) != true)) {
                    this.primaryTACChannelField = value;
                    this.RaisePropertyChanged("PrimaryTACChannel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Priority {
            get {
                return this.priorityField;
            }
            set {
                if ((object.ReferenceEquals(this.priorityField, value) != true)) {
                    this.priorityField = value;
                    this.RaisePropertyChanged("Priority");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriorityText {
            get {
                return this.priorityTextField;
            }
            set {
                if ((object.ReferenceEquals(this.priorityTextField, value) != true)) {
                    this.priorityTextField = value;
                    this.RaisePropertyChanged("PriorityText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProQACaseNumber {
            get {
                return this.proQACaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.proQACaseNumberField, value) != true)) {
                    this.proQACaseNumberField = value;
                    this.RaisePropertyChanged("ProQACaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProQACaseNumberFire {
            get {
                return this.proQACaseNumberFireField;
            }
            set {
                if ((object.ReferenceEquals(this.proQACaseNumberFireField, value) != true)) {
                    this.proQACaseNumberFireField = value;
                    this.RaisePropertyChanged("ProQACaseNumberFire");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProQACaseNumberPolice {
            get {
                return this.proQACaseNumberPoliceField;
            }
            set {
                if ((object.ReferenceEquals(this.proQACaseNumberPoliceField, value) != true)) {
                    this.proQACaseNumberPoliceField = value;
                    this.RaisePropertyChanged("ProQACaseNumberPolice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReasonForAction {
            get {
                return this.reasonForActionField;
            }
            set {
                if ((object.ReferenceEquals(this.reasonForActionField, value) != true)) {
                    this.reasonForActionField = value;
                    this.RaisePropertyChanged("ReasonForAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Record {
            get {
                return this.recordField;
            }
            set {
                if ((this.recordField.Equals(value) != true)) {
                    this.recordField = value;
                    this.RaisePropertyChanged("Record");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ReportRequiredFlag {
            get {
                return this.reportRequiredFlagField;
            }
            set {
                if ((this.reportRequiredFlagField.Equals(value) != true)) {
                    this.reportRequiredFlagField = value;
                    this.RaisePropertyChanged("ReportRequiredFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RequestToCancelFlag {
            get {
                return this.requestToCancelFlagField;
            }
            set {
                if ((this.requestToCancelFlagField.Equals(value) != true)) {
                    this.requestToCancelFlagField = value;
                    this.RaisePropertyChanged("RequestToCancelFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestedAction {
            get {
                return this.requestedActionField;
            }
            set {
                if ((object.ReferenceEquals(this.requestedActionField, value) != true)) {
                    this.requestedActionField = value;
                    this.RaisePropertyChanged("RequestedAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSResponseDestinationLocation[] ResponseDestinationLocations {
            get {
                return this.responseDestinationLocationsField;
            }
            set {
                if ((object.ReferenceEquals(this.responseDestinationLocationsField, value) != true)) {
                    this.responseDestinationLocationsField = value;
                    this.RaisePropertyChanged("ResponseDestinationLocations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponsePlan {
            get {
                return this.responsePlanField;
            }
            set {
                if ((object.ReferenceEquals(this.responsePlanField, value) != true)) {
                    this.responsePlanField = value;
                    this.RaisePropertyChanged("ResponsePlan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseTimeCriteria {
            get {
                return this.responseTimeCriteriaField;
            }
            set {
                if ((object.ReferenceEquals(this.responseTimeCriteriaField, value) != true)) {
                    this.responseTimeCriteriaField = value;
                    this.RaisePropertyChanged("ResponseTimeCriteria");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseTimeLateFlag {
            get {
                return this.responseTimeLateFlagField;
            }
            set {
                if ((object.ReferenceEquals(this.responseTimeLateFlagField, value) != true)) {
                    this.responseTimeLateFlagField = value;
                    this.RaisePropertyChanged("ResponseTimeLateFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReturnCodeNumber {
            get {
                return this.returnCodeNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.returnCodeNumberField, value) != true)) {
                    this.returnCodeNumberField = value;
                    this.RaisePropertyChanged("ReturnCodeNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadClass {
            get {
                return this.roadClassField;
            }
            set {
                if ((object.ReferenceEquals(this.roadClassField, value) != true)) {
                    this.roadClassField = value;
                    this.RaisePropertyChanged("RoadClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Route {
            get {
                return this.routeField;
            }
            set {
                if ((object.ReferenceEquals(this.routeField, value) != true)) {
                    this.routeField = value;
                    this.RaisePropertyChanged("Route");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouterIdentification {
            get {
                return this.routerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.routerIdentificationField, value) != true)) {
                    this.routerIdentificationField = value;
                    this.RaisePropertyChanged("RouterIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScreenName {
            get {
                return this.screenNameField;
            }
            set {
                if ((object.ReferenceEquals(this.screenNameField, value) != true)) {
                    this.screenNameField = value;
                    this.RaisePropertyChanged("ScreenName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceIdentification {
            get {
                return this.sourceIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.sourceIdentificationField, value) != true)) {
                    this.sourceIdentificationField = value;
                    this.RaisePropertyChanged("SourceIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceofData {
            get {
                return this.sourceofDataField;
            }
            set {
                if ((object.ReferenceEquals(this.sourceofDataField, value) != true)) {
                    this.sourceofDataField = value;
                    this.RaisePropertyChanged("SourceofData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SpecialAttentionFlag {
            get {
                return this.specialAttentionFlagField;
            }
            set {
                if ((this.specialAttentionFlagField.Equals(value) != true)) {
                    this.specialAttentionFlagField = value;
                    this.RaisePropertyChanged("SpecialAttentionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Speed {
            get {
                return this.speedField;
            }
            set {
                if ((object.ReferenceEquals(this.speedField, value) != true)) {
                    this.speedField = value;
                    this.RaisePropertyChanged("Speed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeedLimit {
            get {
                return this.speedLimitField;
            }
            set {
                if ((object.ReferenceEquals(this.speedLimitField, value) != true)) {
                    this.speedLimitField = value;
                    this.RaisePropertyChanged("SpeedLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StagedPerformedBy {
            get {
                return this.stagedPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.stagedPerformedByField, value) != true)) {
                    this.stagedPerformedByField = value;
                    this.RaisePropertyChanged("StagedPerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Station {
            get {
                return this.stationField;
            }
            set {
                if ((object.ReferenceEquals(this.stationField, value) != true)) {
                    this.stationField = value;
                    this.RaisePropertyChanged("Station");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.statusCodeField, value) != true)) {
                    this.statusCodeField = value;
                    this.RaisePropertyChanged("StatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubPriority {
            get {
                return this.subPriorityField;
            }
            set {
                if ((object.ReferenceEquals(this.subPriorityField, value) != true)) {
                    this.subPriorityField = value;
                    this.RaisePropertyChanged("SubPriority");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SubjectInformationRequiredFlag {
            get {
                return this.subjectInformationRequiredFlagField;
            }
            set {
                if ((this.subjectInformationRequiredFlagField.Equals(value) != true)) {
                    this.subjectInformationRequiredFlagField = value;
                    this.RaisePropertyChanged("SubjectInformationRequiredFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelcoID {
            get {
                return this.telcoIDField;
            }
            set {
                if ((object.ReferenceEquals(this.telcoIDField, value) != true)) {
                    this.telcoIDField = value;
                    this.RaisePropertyChanged("TelcoID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TenCode {
            get {
                return this.tenCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.tenCodeField, value) != true)) {
                    this.tenCodeField = value;
                    this.RaisePropertyChanged("TenCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TenCodeText {
            get {
                return this.tenCodeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.tenCodeTextField, value) != true)) {
                    this.tenCodeTextField = value;
                    this.RaisePropertyChanged("TenCodeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeAcknowledged {
            get {
                return this.timeAcknowledgedField;
            }
            set {
                if ((this.timeAcknowledgedField.Equals(value) != true)) {
                    this.timeAcknowledgedField = value;
                    this.RaisePropertyChanged("TimeAcknowledged");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeArrivedDestination {
            get {
                return this.timeArrivedDestinationField;
            }
            set {
                if ((this.timeArrivedDestinationField.Equals(value) != true)) {
                    this.timeArrivedDestinationField = value;
                    this.RaisePropertyChanged("TimeArrivedDestination");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeCallFirstStaked {
            get {
                return this.timeCallFirstStakedField;
            }
            set {
                if ((this.timeCallFirstStakedField.Equals(value) != true)) {
                    this.timeCallFirstStakedField = value;
                    this.RaisePropertyChanged("TimeCallFirstStaked");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeCallTakingComplete {
            get {
                return this.timeCallTakingCompleteField;
            }
            set {
                if ((this.timeCallTakingCompleteField.Equals(value) != true)) {
                    this.timeCallTakingCompleteField = value;
                    this.RaisePropertyChanged("TimeCallTakingComplete");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeCallViewed {
            get {
                return this.timeCallViewedField;
            }
            set {
                if ((this.timeCallViewedField.Equals(value) != true)) {
                    this.timeCallViewedField = value;
                    this.RaisePropertyChanged("TimeCallViewed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeClosed {
            get {
                return this.timeClosedField;
            }
            set {
                if ((this.timeClosedField.Equals(value) != true)) {
                    this.timeClosedField = value;
                    this.RaisePropertyChanged("TimeClosed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeDepartedScene {
            get {
                return this.timeDepartedSceneField;
            }
            set {
                if ((this.timeDepartedSceneField.Equals(value) != true)) {
                    this.timeDepartedSceneField = value;
                    this.RaisePropertyChanged("TimeDepartedScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeDispatched {
            get {
                return this.timeDispatchedField;
            }
            set {
                if ((this.timeDispatchedField.Equals(value) != true)) {
                    this.timeDispatchedField = value;
                    this.RaisePropertyChanged("TimeDispatched");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeFirstCallTakingKeystroke {
            get {
                return this.timeFirstCallTakingKeystrokeField;
            }
            set {
                if ((this.timeFirstCallTakingKeystrokeField.Equals(value) != true)) {
                    this.timeFirstCallTakingKeystrokeField = value;
                    this.RaisePropertyChanged("TimeFirstCallTakingKeystroke");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeFirstStaged {
            get {
                return this.timeFirstStagedField;
            }
            set {
                if ((this.timeFirstStagedField.Equals(value) != true)) {
                    this.timeFirstStagedField = value;
                    this.RaisePropertyChanged("TimeFirstStaged");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeFirstUnitClearedCall {
            get {
                return this.timeFirstUnitClearedCallField;
            }
            set {
                if ((this.timeFirstUnitClearedCallField.Equals(value) != true)) {
                    this.timeFirstUnitClearedCallField = value;
                    this.RaisePropertyChanged("TimeFirstUnitClearedCall");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeFirstUnitDelayedAvailable {
            get {
                return this.timeFirstUnitDelayedAvailableField;
            }
            set {
                if ((this.timeFirstUnitDelayedAvailableField.Equals(value) != true)) {
                    this.timeFirstUnitDelayedAvailableField = value;
                    this.RaisePropertyChanged("TimeFirstUnitDelayedAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeFirstUnitEnroute {
            get {
                return this.timeFirstUnitEnrouteField;
            }
            set {
                if ((this.timeFirstUnitEnrouteField.Equals(value) != true)) {
                    this.timeFirstUnitEnrouteField = value;
                    this.RaisePropertyChanged("TimeFirstUnitEnroute");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeFirstUnitOnScene {
            get {
                return this.timeFirstUnitOnSceneField;
            }
            set {
                if ((this.timeFirstUnitOnSceneField.Equals(value) != true)) {
                    this.timeFirstUnitOnSceneField = value;
                    this.RaisePropertyChanged("TimeFirstUnitOnScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeFirstUnitPatientContact {
            get {
                return this.timeFirstUnitPatientContactField;
            }
            set {
                if ((this.timeFirstUnitPatientContactField.Equals(value) != true)) {
                    this.timeFirstUnitPatientContactField = value;
                    this.RaisePropertyChanged("TimeFirstUnitPatientContact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeIncidentUnderControl {
            get {
                return this.timeIncidentUnderControlField;
            }
            set {
                if ((this.timeIncidentUnderControlField.Equals(value) != true)) {
                    this.timeIncidentUnderControlField = value;
                    this.RaisePropertyChanged("TimeIncidentUnderControl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimePhonePickUp {
            get {
                return this.timePhonePickUpField;
            }
            set {
                if ((this.timePhonePickUpField.Equals(value) != true)) {
                    this.timePhonePickUpField = value;
                    this.RaisePropertyChanged("TimePhonePickUp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeSentToOtherCAD {
            get {
                return this.timeSentToOtherCADField;
            }
            set {
                if ((this.timeSentToOtherCADField.Equals(value) != true)) {
                    this.timeSentToOtherCADField = value;
                    this.RaisePropertyChanged("TimeSentToOtherCAD");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeShipped {
            get {
                return this.timeShippedField;
            }
            set {
                if ((this.timeShippedField.Equals(value) != true)) {
                    this.timeShippedField = value;
                    this.RaisePropertyChanged("TimeShipped");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeTransmitted {
            get {
                return this.timeTransmittedField;
            }
            set {
                if ((this.timeTransmittedField.Equals(value) != true)) {
                    this.timeTransmittedField = value;
                    this.RaisePropertyChanged("TimeTransmitted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TowerIdentification {
            get {
                return this.towerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.towerIdentificationField, value) != true)) {
                    this.towerIdentificationField = value;
                    this.RaisePropertyChanged("TowerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSTow[] Tows {
            get {
                return this.towsField;
            }
            set {
                if ((object.ReferenceEquals(this.towsField, value) != true)) {
                    this.towsField = value;
                    this.RaisePropertyChanged("Tows");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrafficFlag {
            get {
                return this.trafficFlagField;
            }
            set {
                if ((this.trafficFlagField.Equals(value) != true)) {
                    this.trafficFlagField = value;
                    this.RaisePropertyChanged("TrafficFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSTransport[] Transports {
            get {
                return this.transportsField;
            }
            set {
                if ((object.ReferenceEquals(this.transportsField, value) != true)) {
                    this.transportsField = value;
                    this.RaisePropertyChanged("Transports");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Unit {
            get {
                return this.unitField;
            }
            set {
                if ((object.ReferenceEquals(this.unitField, value) != true)) {
                    this.unitField = value;
                    this.RaisePropertyChanged("Unit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CFSUnitHistory[] UnitHistory {
            get {
                return this.unitHistoryField;
            }
            set {
                if ((object.ReferenceEquals(this.unitHistoryField, value) != true)) {
                    this.unitHistoryField = value;
                    this.RaisePropertyChanged("UnitHistory");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitType {
            get {
                return this.unitTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.unitTypeField, value) != true)) {
                    this.unitTypeField = value;
                    this.RaisePropertyChanged("UnitType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UnreadIncidentFlag {
            get {
                return this.unreadIncidentFlagField;
            }
            set {
                if ((this.unreadIncidentFlagField.Equals(value) != true)) {
                    this.unreadIncidentFlagField = value;
                    this.RaisePropertyChanged("UnreadIncidentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValidationLeft {
            get {
                return this.validationLeftField;
            }
            set {
                if ((object.ReferenceEquals(this.validationLeftField, value) != true)) {
                    this.validationLeftField = value;
                    this.RaisePropertyChanged("ValidationLeft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValidationRight {
            get {
                return this.validationRightField;
            }
            set {
                if ((object.ReferenceEquals(this.validationRightField, value) != true)) {
                    this.validationRightField = value;
                    this.RaisePropertyChanged("ValidationRight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WaitForUnit {
            get {
                return this.waitForUnitField;
            }
            set {
                if ((object.ReferenceEquals(this.waitForUnitField, value) != true)) {
                    this.waitForUnitField = value;
                    this.RaisePropertyChanged("WaitForUnit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WarningNoDispatch {
            get {
                return this.warningNoDispatchField;
            }
            set {
                if ((this.warningNoDispatchField.Equals(value) != true)) {
                    this.warningNoDispatchField = value;
                    this.RaisePropertyChanged("WarningNoDispatch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Warnings {
            get {
                return this.warningsField;
            }
            set {
                if ((object.ReferenceEquals(this.warningsField, value) != true)) {
                    this.warningsField = value;
                    this.RaisePropertyChanged("Warnings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WarrantFlag {
            get {
                return this.warrantFlagField;
            }
            set {
                if ((this.warrantFlagField.Equals(value) != true)) {
                    this.warrantFlagField = value;
                    this.RaisePropertyChanged("WarrantFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponText1 {
            get {
                return this.weaponText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.weaponText1Field, value) != true)) {
                    this.weaponText1Field = value;
                    this.RaisePropertyChanged("WeaponText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WreckerArea {
            get {
                return this.wreckerAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.wreckerAreaField, value) != true)) {
                    this.wreckerAreaField = value;
                    this.RaisePropertyChanged("WreckerArea");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ZipCodeLeft {
            get {
                return this.zipCodeLeftField;
            }
            set {
                if ((object.ReferenceEquals(this.zipCodeLeftField, value) != true)) {
                    this.zipCodeLeftField = value;
                    this.RaisePropertyChanged("ZipCodeLeft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ZipCodeRight {
            get {
                return this.zipCodeRightField;
            }
            set {
                if ((object.ReferenceEquals(this.zipCodeRightField, value) != true)) {
                    this.zipCodeRightField = value;
                    this.RaisePropertyChanged("ZipCodeRight");
                }
            }
        }
    }
}
