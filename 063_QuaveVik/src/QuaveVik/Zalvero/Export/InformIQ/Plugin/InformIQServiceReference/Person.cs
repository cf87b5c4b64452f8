#pragma warning disable 1591

namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.Runtime.Serialization.DataContractAttribute(Name="Person", Namespace="http://iq-vendor.example/IQ/2012/8")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    public class Person : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonAddress AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AdultFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> AgeAsOfField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgeMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgeToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AliasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlienNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AppearanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonAttorney AttorneyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BOPRegisterNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BOPRegisterNumberJurisdictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BloodTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BuildCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BuildTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonBusinessAddress BusinessAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CODISNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CautionInformationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CautionInformationTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CharacteristicsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitizenshipCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CitizenshipTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComplexionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Complexion2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Complexion3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConcealedWeaponPermitIssuingAuthorityCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConcealedWeaponPermitIssuingAuthorityTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConcealedWeaponPermitNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryOfBirthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountyTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonCurrentLocation CurrentLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DEAAgencyIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateConcealedWeaponPermitExpirationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateDisabilityAwardedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateDrugAlcoholUseStartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateEmancipationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateOfBirthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DeceasedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DeletedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemeanorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DentalCharacteristicCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DentalCharacteristicTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DependentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisabilityConditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonDoctorAddress DoctorAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseClassCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseClassTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseExpireYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DriversLicenseExpiresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseStatusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseStatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriversLicenseTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugAlcoholHistoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EducationLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailAddress1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailAddress2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmergencyContactNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmergencyContactPersonAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmergencyContactPersonEmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmergencyContactPersonPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonEmployerAddress EmployerAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmployerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmployerPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmployerPhone2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EthnicityCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EthnicityTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EyeColorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EyeColorTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FBINumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacialHair1CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacialHair1TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacialHair2CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacialHair2TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacialHair3CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacialHair3TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacialTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Fingerprint1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Fingerprint10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Fingerprint2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Fingerprint3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Fingerprint4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Fingerprint5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Fingerprint6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Fingerprint7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Fingerprint8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Fingerprint9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonFraudulentInformation FraudulentInformationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FullNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonGangInformation GangInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> GlassesFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GlassesTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonGuardian GuardianField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonGuardianAddress GuardianAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HairColor1CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HairColor1TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HairLengthCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HairLengthCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HairLengthTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HairStyleCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HairStyleCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HairStyleCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HairStyleTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HairStyleText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HairStyleText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HandednessCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeadHairDescription1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeadHairDescription2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Height2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeightMinimumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HoursWorkingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationCategoryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationEffectiveYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationExpirationYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationJurisdictionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InmateNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterpolNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LanguageAdditionalCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LanguageAdditionalTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LanguagePrimaryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LanguagePrimaryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LengthUnitCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicenseStateCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MaidenNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonMailAddress MailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MaritalStatusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MaritalStatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameAliasLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MembershipNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MembershipStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MiddleNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MilitaryBranchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MilitaryCountryOfServiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MilitaryServiceDischargeRankTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MilitaryServiceDischargeTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MilitaryServiceDischargeTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MilitaryServiceHighRankTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MilitaryStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MiscellaneousIdentificationStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MonikerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NamePrefixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameSuffix2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameSuffix3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NationalityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NextOfKinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NextOfKin2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NextOfKinNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumberChildrenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OPUSNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OccupationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OccupationTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PagerNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PassportIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PersonTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PersonUnionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PersonalDataURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Phone1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Phone2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Phone3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalConditionDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalConditionDescriptionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicianField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlaceOfBirthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProfessionalCertificateTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RMSAlertFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RMSCriminalHistoryFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RaceCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RaceTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegisteredOffenderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegisteredSexOffenderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Relationship1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Relationship2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonRelativeAddress RelativeAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonRelativeAddress2 RelativeAddress2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelativePhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelativePhone2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReligionTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReligionTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResidentStatusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResidentStatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SBINumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SMTFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonSMTs[] SMTsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SSNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SchoolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SexCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SexTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SexualOrientationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SexualOrientationTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SkillTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SkinType2CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SkinType2TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SkinTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SkinTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SocialMediaAccount1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SocialMediaAccount2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SocialMediaAccount3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Speech2CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Speech2TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeechCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeechTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TeethField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Teeth2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelephoneSuffixIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ThreatGroupMembershipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeUnitCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> USCitizenFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Weight2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeightMinimumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeightUnitCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YearOfBirthField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonAddress Address {
            get {
                return this.AddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressField, value) != true)) {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AdultFlag {
            get {
                return this.AdultFlagField;
            }
            set {
                if ((this.AdultFlagField.Equals(value) != true)) {
                    this.AdultFlagField = value;
                    this.RaisePropertyChanged("AdultFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Age {
            get {
                return this.AgeField;
            }
            set {
                if ((object.ReferenceEquals(this.AgeField, value) != true)) {
                    this.AgeField = value;
                    this.RaisePropertyChanged("Age");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AgeAsOf {
            get {
                return this.AgeAsOfField;
            }
            set {
                if ((this.AgeAsOfField.Equals(value) != true)) {
                    this.AgeAsOfField = value;
                    this.RaisePropertyChanged("AgeAsOf");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgeMin {
            get {
                return this.AgeMinField;
            }
            set {
                if ((object.ReferenceEquals(this.AgeMinField, value) != true)) {
                    this.AgeMinField = value;
                    this.RaisePropertyChanged("AgeMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgeTo {
            get {
                return this.AgeToField;
            }
            set {
                if ((object.ReferenceEquals(this.AgeToField, value) != true)) {
                    this.AgeToField = value;
                    this.RaisePropertyChanged("AgeTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Alias {
            get {
                return this.AliasField;
            }
            set {
                if ((object.ReferenceEquals(this.AliasField, value) != true)) {
                    this.AliasField = value;
                    this.RaisePropertyChanged("Alias");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlienNumber {
            get {
                return this.AlienNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.AlienNumberField, value) != true)) {
                    this.AlienNumberField = value;
                    this.RaisePropertyChanged("AlienNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Appearance {
            get {
                return this.AppearanceField;
            }
            set {
                if ((object.ReferenceEquals(this.AppearanceField, value) != true)) {
                    this.AppearanceField = value;
                    this.RaisePropertyChanged("Appearance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonAttorney Attorney {
            get {
                return this.AttorneyField;
            }
            set {
                if ((object.ReferenceEquals(this.AttorneyField, value) != true)) {
                    this.AttorneyField = value;
                    this.RaisePropertyChanged("Attorney");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BOPRegisterNumber {
            get {
                return this.BOPRegisterNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BOPRegisterNumberField, value) != true)) {
                    this.BOPRegisterNumberField = value;
                    this.RaisePropertyChanged("BOPRegisterNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BOPRegisterNumberJurisdiction {
            get {
                return this.BOPRegisterNumberJurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.BOPRegisterNumberJurisdictionField, value) != true)) {
                    this.BOPRegisterNumberJurisdictionField = value;
                    this.RaisePropertyChanged("BOPRegisterNumberJurisdiction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BloodTypeCode {
            get {
                return this.BloodTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BloodTypeCodeField, value) != true)) {
                    this.BloodTypeCodeField = value;
                    this.RaisePropertyChanged("BloodTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuildCode {
            get {
                return this.BuildCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BuildCodeField, value) != true)) {
                    this.BuildCodeField = value;
                    this.RaisePropertyChanged("BuildCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuildText {
            get {
                return this.BuildTextField;
            }
            set {
                if ((object.ReferenceEquals(this.BuildTextField, value) != true)) {
                    this.BuildTextField = value;
                    this.RaisePropertyChanged("BuildText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonBusinessAddress BusinessAddress {
            get {
                return this.BusinessAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.BusinessAddressField, value) != true)) {
                    this.BusinessAddressField = value;
                    this.RaisePropertyChanged("BusinessAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CODISNumber {
            get {
                return this.CODISNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CODISNumberField, value) != true)) {
                    this.CODISNumberField = value;
                    this.RaisePropertyChanged("CODISNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CautionInformationCode {
            get {
                return this.CautionInformationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CautionInformationCodeField, value) != true)) {
                    this.CautionInformationCodeField = value;
                    this.RaisePropertyChanged("CautionInformationCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CautionInformationText {
            get {
                return this.CautionInformationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CautionInformationTextField, value) != true)) {
                    this.CautionInformationTextField = value;
                    this.RaisePropertyChanged("CautionInformationText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Characteristics {
            get {
                return this.CharacteristicsField;
            }
            set {
                if ((object.ReferenceEquals(this.CharacteristicsField, value) != true)) {
                    this.CharacteristicsField = value;
                    this.RaisePropertyChanged("Characteristics");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitizenshipCode {
            get {
                return this.CitizenshipCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CitizenshipCodeField, value) != true)) {
                    this.CitizenshipCodeField = value;
                    this.RaisePropertyChanged("CitizenshipCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitizenshipText {
            get {
                return this.CitizenshipTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CitizenshipTextField, value) != true)) {
                    this.CitizenshipTextField = value;
                    this.RaisePropertyChanged("CitizenshipText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Complexion {
            get {
                return this.ComplexionField;
            }
            set {
                if ((object.ReferenceEquals(this.ComplexionField, value) != true)) {
                    this.ComplexionField = value;
                    this.RaisePropertyChanged("Complexion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Complexion2 {
            get {
                return this.Complexion2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Complexion2Field, value) != true)) {
                    this.Complexion2Field = value;
                    this.RaisePropertyChanged("Complexion2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Complexion3 {
            get {
                return this.Complexion3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Complexion3Field, value) != true)) {
                    this.Complexion3Field = value;
                    this.RaisePropertyChanged("Complexion3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConcealedWeaponPermitIssuingAuthorityCode {
            get {
                return this.ConcealedWeaponPermitIssuingAuthorityCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ConcealedWeaponPermitIssuingAuthorityCodeField, value) != true)) {
                    this.ConcealedWeaponPermitIssuingAuthorityCodeField = value;
                    this.RaisePropertyChanged("ConcealedWeaponPermitIssuingAuthorityCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConcealedWeaponPermitIssuingAuthorityText {
            get {
                return this.ConcealedWeaponPermitIssuingAuthorityTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ConcealedWeaponPermitIssuingAuthorityTextField, value) != true)) {
                    this.ConcealedWeaponPermitIssuingAuthorityTextField = value;
                    this.RaisePropertyChanged("ConcealedWeaponPermitIssuingAuthorityText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConcealedWeaponPermitNumber {
            get {
                return this.ConcealedWeaponPermitNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ConcealedWeaponPermitNumberField, value) != true)) {
                    this.ConcealedWeaponPermitNumberField = value;
                    this.RaisePropertyChanged("ConcealedWeaponPermitNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CountryCode {
            get {
                return this.CountryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryCodeField, value) != true)) {
                    this.CountryCodeField = value;
                    this.RaisePropertyChanged("CountryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CountryOfBirth {
            get {
                return this.CountryOfBirthField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryOfBirthField, value) != true)) {
                    this.CountryOfBirthField = value;
                    this.RaisePropertyChanged("CountryOfBirth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CountryText {
            get {
                return this.CountryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryTextField, value) != true)) {
                    this.CountryTextField = value;
                    this.RaisePropertyChanged("CountryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CountyCode {
            get {
                return this.CountyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CountyCodeField, value) != true)) {
                    this.CountyCodeField = value;
                    this.RaisePropertyChanged("CountyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CountyText {
            get {
                return this.CountyTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CountyTextField, value) != true)) {
                    this.CountyTextField = value;
                    this.RaisePropertyChanged("CountyText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonCurrentLocation CurrentLocation {
            get {
                return this.CurrentLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentLocationField, value) != true)) {
                    this.CurrentLocationField = value;
                    this.RaisePropertyChanged("CurrentLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DEAAgencyIdentification {
            get {
                return this.DEAAgencyIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.DEAAgencyIdentificationField, value) != true)) {
                    this.DEAAgencyIdentificationField = value;
                    this.RaisePropertyChanged("DEAAgencyIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateConcealedWeaponPermitExpiration {
            get {
                return this.DateConcealedWeaponPermitExpirationField;
            }
            set {
                if ((this.DateConcealedWeaponPermitExpirationField.Equals(value) != true)) {
                    this.DateConcealedWeaponPermitExpirationField = value;
                    this.RaisePropertyChanged("DateConcealedWeaponPermitExpiration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateDisabilityAwarded {
            get {
                return this.DateDisabilityAwardedField;
            }
            set {
                if ((this.DateDisabilityAwardedField.Equals(value) != true)) {
                    this.DateDisabilityAwardedField = value;
                    this.RaisePropertyChanged("DateDisabilityAwarded");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateDrugAlcoholUseStart {
            get {
                return this.DateDrugAlcoholUseStartField;
            }
            set {
                if ((this.DateDrugAlcoholUseStartField.Equals(value) != true)) {
                    this.DateDrugAlcoholUseStartField = value;
                    this.RaisePropertyChanged("DateDrugAlcoholUseStart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateEmancipation {
            get {
                return this.DateEmancipationField;
            }
            set {
                if ((this.DateEmancipationField.Equals(value) != true)) {
                    this.DateEmancipationField = value;
                    this.RaisePropertyChanged("DateEmancipation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateOfBirth {
            get {
                return this.DateOfBirthField;
            }
            set {
                if ((this.DateOfBirthField.Equals(value) != true)) {
                    this.DateOfBirthField = value;
                    this.RaisePropertyChanged("DateOfBirth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DeceasedFlag {
            get {
                return this.DeceasedFlagField;
            }
            set {
                if ((this.DeceasedFlagField.Equals(value) != true)) {
                    this.DeceasedFlagField = value;
                    this.RaisePropertyChanged("DeceasedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DeletedFlag {
            get {
                return this.DeletedFlagField;
            }
            set {
                if ((this.DeletedFlagField.Equals(value) != true)) {
                    this.DeletedFlagField = value;
                    this.RaisePropertyChanged("DeletedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Demeanor {
            get {
                return this.DemeanorField;
            }
            set {
                if ((object.ReferenceEquals(this.DemeanorField, value) != true)) {
                    this.DemeanorField = value;
                    this.RaisePropertyChanged("Demeanor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DentalCharacteristicCode {
            get {
                return this.DentalCharacteristicCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DentalCharacteristicCodeField, value) != true)) {
                    this.DentalCharacteristicCodeField = value;
                    this.RaisePropertyChanged("DentalCharacteristicCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DentalCharacteristicText {
            get {
                return this.DentalCharacteristicTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DentalCharacteristicTextField, value) != true)) {
                    this.DentalCharacteristicTextField = value;
                    this.RaisePropertyChanged("DentalCharacteristicText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dependent {
            get {
                return this.DependentField;
            }
            set {
                if ((object.ReferenceEquals(this.DependentField, value) != true)) {
                    this.DependentField = value;
                    this.RaisePropertyChanged("Dependent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisabilityCondition {
            get {
                return this.DisabilityConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.DisabilityConditionField, value) != true)) {
                    this.DisabilityConditionField = value;
                    this.RaisePropertyChanged("DisabilityCondition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonDoctorAddress DoctorAddress {
            get {
                return this.DoctorAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.DoctorAddressField, value) != true)) {
                    this.DoctorAddressField = value;
                    this.RaisePropertyChanged("DoctorAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriversLicenseClassCode {
            get {
                return this.DriversLicenseClassCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversLicenseClassCodeField, value) != true)) {
                    this.DriversLicenseClassCodeField = value;
                    this.RaisePropertyChanged("DriversLicenseClassCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriversLicenseClassText {
            get {
                return this.DriversLicenseClassTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversLicenseClassTextField, value) != true)) {
                    this.DriversLicenseClassTextField = value;
                    this.RaisePropertyChanged("DriversLicenseClassText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriversLicenseExpireYear {
            get {
                return this.DriversLicenseExpireYearField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversLicenseExpireYearField, value) != true)) {
                    this.DriversLicenseExpireYearField = value;
                    this.RaisePropertyChanged("DriversLicenseExpireYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DriversLicenseExpires {
            get {
                return this.DriversLicenseExpiresField;
            }
            set {
                if ((this.DriversLicenseExpiresField.Equals(value) != true)) {
                    this.DriversLicenseExpiresField = value;
                    this.RaisePropertyChanged("DriversLicenseExpires");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriversLicenseNumber {
            get {
                return this.DriversLicenseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversLicenseNumberField, value) != true)) {
                    this.DriversLicenseNumberField = value;
                    this.RaisePropertyChanged("DriversLicenseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriversLicenseStatusCode {
            get {
                return this.DriversLicenseStatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversLicenseStatusCodeField, value) != true)) {
                    this.DriversLicenseStatusCodeField = value;
                    this.RaisePropertyChanged("DriversLicenseStatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriversLicenseStatusText {
            get {
                return this.DriversLicenseStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversLicenseStatusTextField, value) != true)) {
                    this.DriversLicenseStatusTextField = value;
                    this.RaisePropertyChanged("DriversLicenseStatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriversLicenseTypeCode {
            get {
                return this.DriversLicenseTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversLicenseTypeCodeField, value) != true)) {
                    this.DriversLicenseTypeCodeField = value;
                    this.RaisePropertyChanged("DriversLicenseTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriversLicenseTypeText {
            get {
                return this.DriversLicenseTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversLicenseTypeTextField, value) != true)) {
                    this.DriversLicenseTypeTextField = value;
                    this.RaisePropertyChanged("DriversLicenseTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugAlcoholHistory {
            get {
                return this.DrugAlcoholHistoryField;
            }
            set {
                if ((object.ReferenceEquals(this.DrugAlcoholHistoryField, value) != true)) {
                    this.DrugAlcoholHistoryField = value;
                    this.RaisePropertyChanged("DrugAlcoholHistory");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EducationLevel {
            get {
                return this.EducationLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.EducationLevelField, value) != true)) {
                    this.EducationLevelField = value;
                    this.RaisePropertyChanged("EducationLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailAddress1 {
            get {
                return this.EmailAddress1Field;
            }
            set {
                if ((object.ReferenceEquals(this.EmailAddress1Field, value) != true)) {
                    this.EmailAddress1Field = value;
                    this.RaisePropertyChanged("EmailAddress1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailAddress2 {
            get {
                return this.EmailAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.EmailAddress2Field, value) != true)) {
                    this.EmailAddress2Field = value;
                    this.RaisePropertyChanged("EmailAddress2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmergencyContactName {
            get {
                return this.EmergencyContactNameField;
            }
            set {
                if ((object.ReferenceEquals(this.EmergencyContactNameField, value) != true)) {
                    this.EmergencyContactNameField = value;
                    this.RaisePropertyChanged("EmergencyContactName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmergencyContactPersonAddress {
            get {
                return this.EmergencyContactPersonAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.EmergencyContactPersonAddressField, value) != true)) {
                    this.EmergencyContactPersonAddressField = value;
                    this.RaisePropertyChanged("EmergencyContactPersonAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmergencyContactPersonEmail {
            get {
                return this.EmergencyContactPersonEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmergencyContactPersonEmailField, value) != true)) {
                    this.EmergencyContactPersonEmailField = value;
                    this.RaisePropertyChanged("EmergencyContactPersonEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmergencyContactPersonPhone {
            get {
                return this.EmergencyContactPersonPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.EmergencyContactPersonPhoneField, value) != true)) {
                    this.EmergencyContactPersonPhoneField = value;
                    this.RaisePropertyChanged("EmergencyContactPersonPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonEmployerAddress EmployerAddress {
            get {
                return this.EmployerAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.EmployerAddressField, value) != true)) {
                    this.EmployerAddressField = value;
                    this.RaisePropertyChanged("EmployerAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmployerName {
            get {
                return this.EmployerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.EmployerNameField, value) != true)) {
                    this.EmployerNameField = value;
                    this.RaisePropertyChanged("EmployerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmployerPhone {
            get {
                return this.EmployerPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.EmployerPhoneField, value) != true)) {
                    this.EmployerPhoneField = value;
                    this.RaisePropertyChanged("EmployerPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmployerPhone2 {
            get {
                return this.EmployerPhone2Field;
            }
            set {
                if ((object.ReferenceEquals(this.EmployerPhone2Field, value) != true)) {
                    this.EmployerPhone2Field = value;
                    this.RaisePropertyChanged("EmployerPhone2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EthnicityCode {
            get {
                return this.EthnicityCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.EthnicityCodeField, value) != true)) {
                    this.EthnicityCodeField = value;
                    this.RaisePropertyChanged("EthnicityCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EthnicityText {
            get {
                return this.EthnicityTextField;
            }
            set {
                if ((object.ReferenceEquals(this.EthnicityTextField, value) != true)) {
                    this.EthnicityTextField = value;
                    this.RaisePropertyChanged("EthnicityText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EyeColorCode {
            get {
                return this.EyeColorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.EyeColorCodeField, value) != true)) {
                    this.EyeColorCodeField = value;
                    this.RaisePropertyChanged("EyeColorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EyeColorText {
            get {
                return this.EyeColorTextField;
            }
            set {
                if ((object.ReferenceEquals(this.EyeColorTextField, value) != true)) {
                    this.EyeColorTextField = value;
                    this.RaisePropertyChanged("EyeColorText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FBINumber {
            get {
                return this.FBINumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FBINumberField, value) != true)) {
                    this.FBINumberField = value;
                    this.RaisePropertyChanged("FBINumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacialHair1Code {
            get {
                return this.FacialHair1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FacialHair1CodeField, value) != true)) {
                    this.FacialHair1CodeField = value;
                    this.RaisePropertyChanged("FacialHair1Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacialHair1Text {
            get {
                return this.FacialHair1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.FacialHair1TextField, value) != true)) {
                    this.FacialHair1TextField = value;
                    this.RaisePropertyChanged("FacialHair1Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacialHair2Code {
            get {
                return this.FacialHair2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FacialHair2CodeField, value) != true)) {
                    this.FacialHair2CodeField = value;
                    this.RaisePropertyChanged("FacialHair2Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacialHair2Text {
            get {
                return this.FacialHair2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.FacialHair2TextField, value) != true)) {
                    this.FacialHair2TextField = value;
                    this.RaisePropertyChanged("FacialHair2Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacialHair3Code {
            get {
                return this.FacialHair3CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FacialHair3CodeField, value) != true)) {
                    this.FacialHair3CodeField = value;
                    this.RaisePropertyChanged("FacialHair3Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacialHair3Text {
            get {
                return this.FacialHair3TextField;
            }
            set {
                if ((object.ReferenceEquals(this.FacialHair3TextField, value) != true)) {
                    this.FacialHair3TextField = value;
                    this.RaisePropertyChanged("FacialHair3Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacialText {
            get {
                return this.FacialTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FacialTextField, value) != true)) {
                    this.FacialTextField = value;
                    this.RaisePropertyChanged("FacialText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fingerprint1 {
            get {
                return this.Fingerprint1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Fingerprint1Field, value) != true)) {
                    this.Fingerprint1Field = value;
                    this.RaisePropertyChanged("Fingerprint1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fingerprint10 {
            get {
                return this.Fingerprint10Field;
            }
            set {
                if ((object.ReferenceEquals(this.Fingerprint10Field, value) != true)) {
                    this.Fingerprint10Field = value;
                    this.RaisePropertyChanged("Fingerprint10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fingerprint2 {
            get {
                return this.Fingerprint2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Fingerprint2Field, value) != true)) {
                    this.Fingerprint2Field = value;
                    this.RaisePropertyChanged("Fingerprint2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fingerprint3 {
            get {
                return this.Fingerprint3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Fingerprint3Field, value) != true)) {
                    this.Fingerprint3Field = value;
                    this.RaisePropertyChanged("Fingerprint3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fingerprint4 {
            get {
                return this.Fingerprint4Field;
            }
            set {
                if ((object.ReferenceEquals(this.Fingerprint4Field, value) != true)) {
                    this.Fingerprint4Field = value;
                    this.RaisePropertyChanged("Fingerprint4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fingerprint5 {
            get {
                return this.Fingerprint5Field;
            }
            set {
                if ((object.ReferenceEquals(this.Fingerprint5Field, value) != true)) {
                    this.Fingerprint5Field = value;
                    this.RaisePropertyChanged("Fingerprint5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fingerprint6 {
            get {
                return this.Fingerprint6Field;
            }
            set {
                if ((object.ReferenceEquals(this.Fingerprint6Field, value) != true)) {
                    this.Fingerprint6Field = value;
                    this.RaisePropertyChanged("Fingerprint6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fingerprint7 {
            get {
                return this.Fingerprint7Field;
            }
            set {
                if ((object.ReferenceEquals(this.Fingerprint7Field, value) != true)) {
                    this.Fingerprint7Field = value;
                    this.RaisePropertyChanged("Fingerprint7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fingerprint8 {
            get {
                return this.Fingerprint8Field;
            }
            set {
                if ((object.ReferenceEquals(this.Fingerprint8Field, value) != true)) {
                    this.Fingerprint8Field = value;
                    this.RaisePropertyChanged("Fingerprint8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fingerprint9 {
            get {
                return this.Fingerprint9Field;
            }
            set {
                if ((object.ReferenceEquals(this.Fingerprint9Field, value) != true)) {
                    this.Fingerprint9Field = value;
                    this.RaisePropertyChanged("Fingerprint9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged("FirstName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonFraudulentInformation FraudulentInformation {
            get {
                return this.FraudulentInformationField;
            }
            set {
                if ((object.ReferenceEquals(this.FraudulentInformationField, value) != true)) {
                    this.FraudulentInformationField = value;
                    this.RaisePropertyChanged("FraudulentInformation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullName {
            get {
                return this.FullNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FullNameField, value) != true)) {
                    this.FullNameField = value;
                    this.RaisePropertyChanged("FullName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonGangInformation GangInfo {
            get {
                return this.GangInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.GangInfoField, value) != true)) {
                    this.GangInfoField = value;
                    this.RaisePropertyChanged("GangInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> GlassesFlag {
            get {
                return this.GlassesFlagField;
            }
            set {
                if ((this.GlassesFlagField.Equals(value) != true)) {
                    this.GlassesFlagField = value;
                    this.RaisePropertyChanged("GlassesFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlassesType {
            get {
                return this.GlassesTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.GlassesTypeField, value) != true)) {
                    this.GlassesTypeField = value;
                    this.RaisePropertyChanged("GlassesType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonGuardian Guardian {
            get {
                return this.GuardianField;
            }
            set {
                if ((object.ReferenceEquals(this.GuardianField, value) != true)) {
                    this.GuardianField = value;
                    this.RaisePropertyChanged("Guardian");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonGuardianAddress GuardianAddress {
            get {
                return this.GuardianAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.GuardianAddressField, value) != true)) {
                    this.GuardianAddressField = value;
                    this.RaisePropertyChanged("GuardianAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HairColor1Code {
            get {
                return this.HairColor1CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.HairColor1CodeField, value) != true)) {
                    this.HairColor1CodeField = value;
                    this.RaisePropertyChanged("HairColor1Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HairColor1Text {
            get {
                return this.HairColor1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.HairColor1TextField, value) != true)) {
                    this.HairColor1TextField = value;
                    this.RaisePropertyChanged("HairColor1Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HairLengthCode {
            get {
                return this.HairLengthCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.HairLengthCodeField, value) != true)) {
                    this.HairLengthCodeField = value;
                    this.RaisePropertyChanged("HairLengthCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HairLengthCode2 {
            get {
                return this.HairLengthCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.HairLengthCode2Field, value) != true)) {
                    this.HairLengthCode2Field = value;
                    this.RaisePropertyChanged("HairLengthCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HairLengthText {
            get {
                return this.HairLengthTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HairLengthTextField, value) != true)) {
                    this.HairLengthTextField = value;
                    this.RaisePropertyChanged("HairLengthText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HairStyleCode {
            get {
                return this.HairStyleCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.HairStyleCodeField, value) != true)) {
                    this.HairStyleCodeField = value;
                    this.RaisePropertyChanged("HairStyleCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HairStyleCode2 {
            get {
                return this.HairStyleCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.HairStyleCode2Field, value) != true)) {
                    this.HairStyleCode2Field = value;
                    this.RaisePropertyChanged("HairStyleCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HairStyleCode3 {
            get {
                return this.HairStyleCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.HairStyleCode3Field, value) != true)) {
                    this.HairStyleCode3Field = value;
                    this.RaisePropertyChanged("HairStyleCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HairStyleText {
            get {
                return this.HairStyleTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HairStyleTextField, value) != true)) {
                    this.HairStyleTextField = value;
                    this.RaisePropertyChanged("HairStyleText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HairStyleText2 {
            get {
                return this.HairStyleText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.HairStyleText2Field, value) != true)) {
                    this.HairStyleText2Field = value;
                    this.RaisePropertyChanged("HairStyleText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HairStyleText3 {
            get {
                return this.HairStyleText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.HairStyleText3Field, value) != true)) {
                    this.HairStyleText3Field = value;
                    this.RaisePropertyChanged("HairStyleText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HandednessCode {
            get {
                return this.HandednessCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.HandednessCodeField, value) != true)) {
                    this.HandednessCodeField = value;
                    this.RaisePropertyChanged("HandednessCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HeadHairDescription1 {
            get {
                return this.HeadHairDescription1Field;
            }
            set {
                if ((object.ReferenceEquals(this.HeadHairDescription1Field, value) != true)) {
                    this.HeadHairDescription1Field = value;
                    this.RaisePropertyChanged("HeadHairDescription1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HeadHairDescription2 {
            get {
                return this.HeadHairDescription2Field;
            }
            set {
                if ((object.ReferenceEquals(this.HeadHairDescription2Field, value) != true)) {
                    this.HeadHairDescription2Field = value;
                    this.RaisePropertyChanged("HeadHairDescription2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Height {
            get {
                return this.HeightField;
            }
            set {
                if ((object.ReferenceEquals(this.HeightField, value) != true)) {
                    this.HeightField = value;
                    this.RaisePropertyChanged("Height");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Height2 {
            get {
                return this.Height2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Height2Field, value) != true)) {
                    this.Height2Field = value;
                    this.RaisePropertyChanged("Height2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HeightMinimum {
            get {
                return this.HeightMinimumField;
            }
            set {
                if ((object.ReferenceEquals(this.HeightMinimumField, value) != true)) {
                    this.HeightMinimumField = value;
                    this.RaisePropertyChanged("HeightMinimum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HoursWorking {
            get {
                return this.HoursWorkingField;
            }
            set {
                if ((object.ReferenceEquals(this.HoursWorkingField, value) != true)) {
                    this.HoursWorkingField = value;
                    this.RaisePropertyChanged("HoursWorking");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationCategoryText {
            get {
                return this.IdentificationCategoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationCategoryTextField, value) != true)) {
                    this.IdentificationCategoryTextField = value;
                    this.RaisePropertyChanged("IdentificationCategoryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationEffectiveYear {
            get {
                return this.IdentificationEffectiveYearField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationEffectiveYearField, value) != true)) {
                    this.IdentificationEffectiveYearField = value;
                    this.RaisePropertyChanged("IdentificationEffectiveYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationExpirationYear {
            get {
                return this.IdentificationExpirationYearField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationExpirationYearField, value) != true)) {
                    this.IdentificationExpirationYearField = value;
                    this.RaisePropertyChanged("IdentificationExpirationYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationID {
            get {
                return this.IdentificationIDField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationIDField, value) != true)) {
                    this.IdentificationIDField = value;
                    this.RaisePropertyChanged("IdentificationID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationJurisdictionText {
            get {
                return this.IdentificationJurisdictionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationJurisdictionTextField, value) != true)) {
                    this.IdentificationJurisdictionTextField = value;
                    this.RaisePropertyChanged("IdentificationJurisdictionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationNumber {
            get {
                return this.IdentificationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationNumberField, value) != true)) {
                    this.IdentificationNumberField = value;
                    this.RaisePropertyChanged("IdentificationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationText {
            get {
                return this.IdentificationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationTextField, value) != true)) {
                    this.IdentificationTextField = value;
                    this.RaisePropertyChanged("IdentificationText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationTypeCode {
            get {
                return this.IdentificationTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationTypeCodeField, value) != true)) {
                    this.IdentificationTypeCodeField = value;
                    this.RaisePropertyChanged("IdentificationTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InmateNumber {
            get {
                return this.InmateNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.InmateNumberField, value) != true)) {
                    this.InmateNumberField = value;
                    this.RaisePropertyChanged("InmateNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterpolNumber {
            get {
                return this.InterpolNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.InterpolNumberField, value) != true)) {
                    this.InterpolNumberField = value;
                    this.RaisePropertyChanged("InterpolNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanguageAdditionalCode {
            get {
                return this.LanguageAdditionalCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LanguageAdditionalCodeField, value) != true)) {
                    this.LanguageAdditionalCodeField = value;
                    this.RaisePropertyChanged("LanguageAdditionalCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanguageAdditionalText {
            get {
                return this.LanguageAdditionalTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LanguageAdditionalTextField, value) != true)) {
                    this.LanguageAdditionalTextField = value;
                    this.RaisePropertyChanged("LanguageAdditionalText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanguagePrimaryCode {
            get {
                return this.LanguagePrimaryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LanguagePrimaryCodeField, value) != true)) {
                    this.LanguagePrimaryCodeField = value;
                    this.RaisePropertyChanged("LanguagePrimaryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanguagePrimaryText {
            get {
                return this.LanguagePrimaryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LanguagePrimaryTextField, value) != true)) {
                    this.LanguagePrimaryTextField = value;
                    this.RaisePropertyChanged("LanguagePrimaryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastNameField, value) != true)) {
                    this.LastNameField = value;
                    this.RaisePropertyChanged("LastName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LengthUnitCode {
            get {
                return this.LengthUnitCodeField;
            }
            set {
                if ((this.LengthUnitCodeField.Equals(value) != true)) {
                    this.LengthUnitCodeField = value;
                    this.RaisePropertyChanged("LengthUnitCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseStateCode {
            get {
                return this.LicenseStateCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenseStateCodeField, value) != true)) {
                    this.LicenseStateCodeField = value;
                    this.RaisePropertyChanged("LicenseStateCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalIdentification {
            get {
                return this.LocalIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalIdentificationField, value) != true)) {
                    this.LocalIdentificationField = value;
                    this.RaisePropertyChanged("LocalIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaidenName {
            get {
                return this.MaidenNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MaidenNameField, value) != true)) {
                    this.MaidenNameField = value;
                    this.RaisePropertyChanged("MaidenName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonMailAddress MailAddress {
            get {
                return this.MailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.MailAddressField, value) != true)) {
                    this.MailAddressField = value;
                    this.RaisePropertyChanged("MailAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaritalStatusCode {
            get {
                return this.MaritalStatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MaritalStatusCodeField, value) != true)) {
                    this.MaritalStatusCodeField = value;
                    this.RaisePropertyChanged("MaritalStatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaritalStatusText {
            get {
                return this.MaritalStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.MaritalStatusTextField, value) != true)) {
                    this.MaritalStatusTextField = value;
                    this.RaisePropertyChanged("MaritalStatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterAddressLink {
            get {
                return this.MasterAddressLinkField;
            }
            set {
                if ((this.MasterAddressLinkField.Equals(value) != true)) {
                    this.MasterAddressLinkField = value;
                    this.RaisePropertyChanged("MasterAddressLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterNameAliasLink {
            get {
                return this.MasterNameAliasLinkField;
            }
            set {
                if ((this.MasterNameAliasLinkField.Equals(value) != true)) {
                    this.MasterNameAliasLinkField = value;
                    this.RaisePropertyChanged("MasterNameAliasLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterNameLink {
            get {
                return this.MasterNameLinkField;
            }
            set {
                if ((this.MasterNameLinkField.Equals(value) != true)) {
                    this.MasterNameLinkField = value;
                    this.RaisePropertyChanged("MasterNameLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MembershipNumber {
            get {
                return this.MembershipNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.MembershipNumberField, value) != true)) {
                    this.MembershipNumberField = value;
                    this.RaisePropertyChanged("MembershipNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MembershipStatus {
            get {
                return this.MembershipStatusField;
            }
            set {
                if ((this.MembershipStatusField.Equals(value) != true)) {
                    this.MembershipStatusField = value;
                    this.RaisePropertyChanged("MembershipStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiddleName {
            get {
                return this.MiddleNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MiddleNameField, value) != true)) {
                    this.MiddleNameField = value;
                    this.RaisePropertyChanged("MiddleName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MilitaryBranch {
            get {
                return this.MilitaryBranchField;
            }
            set {
                if ((object.ReferenceEquals(this.MilitaryBranchField, value) != true)) {
                    this.MilitaryBranchField = value;
                    this.RaisePropertyChanged("MilitaryBranch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MilitaryCountryOfService {
            get {
                return this.MilitaryCountryOfServiceField;
            }
            set {
                if ((object.ReferenceEquals(this.MilitaryCountryOfServiceField, value) != true)) {
                    this.MilitaryCountryOfServiceField = value;
                    this.RaisePropertyChanged("MilitaryCountryOfService");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MilitaryServiceDischargeRankText {
            get {
                return this.MilitaryServiceDischargeRankTextField;
            }
            set {
                if ((object.ReferenceEquals(this.MilitaryServiceDischargeRankTextField, value) != true)) {
                    this.MilitaryServiceDischargeRankTextField = value;
                    this.RaisePropertyChanged("MilitaryServiceDischargeRankText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MilitaryServiceDischargeTypeCode {
            get {
                return this.MilitaryServiceDischargeTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MilitaryServiceDischargeTypeCodeField, value) != true)) {
                    this.MilitaryServiceDischargeTypeCodeField = value;
                    this.RaisePropertyChanged("MilitaryServiceDischargeTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MilitaryServiceDischargeTypeText {
            get {
                return this.MilitaryServiceDischargeTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.MilitaryServiceDischargeTypeTextField, value) != true)) {
                    this.MilitaryServiceDischargeTypeTextField = value;
                    this.RaisePropertyChanged("MilitaryServiceDischargeTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MilitaryServiceHighRankText {
            get {
                return this.MilitaryServiceHighRankTextField;
            }
            set {
                if ((object.ReferenceEquals(this.MilitaryServiceHighRankTextField, value) != true)) {
                    this.MilitaryServiceHighRankTextField = value;
                    this.RaisePropertyChanged("MilitaryServiceHighRankText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MilitaryStatus {
            get {
                return this.MilitaryStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.MilitaryStatusField, value) != true)) {
                    this.MilitaryStatusField = value;
                    this.RaisePropertyChanged("MilitaryStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiscellaneousIdentificationState {
            get {
                return this.MiscellaneousIdentificationStateField;
            }
            set {
                if ((object.ReferenceEquals(this.MiscellaneousIdentificationStateField, value) != true)) {
                    this.MiscellaneousIdentificationStateField = value;
                    this.RaisePropertyChanged("MiscellaneousIdentificationState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Moniker {
            get {
                return this.MonikerField;
            }
            set {
                if ((object.ReferenceEquals(this.MonikerField, value) != true)) {
                    this.MonikerField = value;
                    this.RaisePropertyChanged("Moniker");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICNumber {
            get {
                return this.NCICNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICNumberField, value) != true)) {
                    this.NCICNumberField = value;
                    this.RaisePropertyChanged("NCICNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NamePrefix {
            get {
                return this.NamePrefixField;
            }
            set {
                if ((object.ReferenceEquals(this.NamePrefixField, value) != true)) {
                    this.NamePrefixField = value;
                    this.RaisePropertyChanged("NamePrefix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameSuffix {
            get {
                return this.NameSuffixField;
            }
            set {
                if ((object.ReferenceEquals(this.NameSuffixField, value) != true)) {
                    this.NameSuffixField = value;
                    this.RaisePropertyChanged("NameSuffix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameSuffix2 {
            get {
                return this.NameSuffix2Field;
            }
            set {
                if ((object.ReferenceEquals(this.NameSuffix2Field, value) != true)) {
                    this.NameSuffix2Field = value;
                    this.RaisePropertyChanged("NameSuffix2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameSuffix3 {
            get {
                return this.NameSuffix3Field;
            }
            set {
                if ((object.ReferenceEquals(this.NameSuffix3Field, value) != true)) {
                    this.NameSuffix3Field = value;
                    this.RaisePropertyChanged("NameSuffix3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nationality {
            get {
                return this.NationalityField;
            }
            set {
                if ((object.ReferenceEquals(this.NationalityField, value) != true)) {
                    this.NationalityField = value;
                    this.RaisePropertyChanged("Nationality");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NextOfKin {
            get {
                return this.NextOfKinField;
            }
            set {
                if ((object.ReferenceEquals(this.NextOfKinField, value) != true)) {
                    this.NextOfKinField = value;
                    this.RaisePropertyChanged("NextOfKin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NextOfKin2 {
            get {
                return this.NextOfKin2Field;
            }
            set {
                if ((object.ReferenceEquals(this.NextOfKin2Field, value) != true)) {
                    this.NextOfKin2Field = value;
                    this.RaisePropertyChanged("NextOfKin2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NextOfKinName {
            get {
                return this.NextOfKinNameField;
            }
            set {
                if ((object.ReferenceEquals(this.NextOfKinNameField, value) != true)) {
                    this.NextOfKinNameField = value;
                    this.RaisePropertyChanged("NextOfKinName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberChildren {
            get {
                return this.NumberChildrenField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberChildrenField, value) != true)) {
                    this.NumberChildrenField = value;
                    this.RaisePropertyChanged("NumberChildren");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OPUSNumber {
            get {
                return this.OPUSNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OPUSNumberField, value) != true)) {
                    this.OPUSNumberField = value;
                    this.RaisePropertyChanged("OPUSNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OccupationCode {
            get {
                return this.OccupationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OccupationCodeField, value) != true)) {
                    this.OccupationCodeField = value;
                    this.RaisePropertyChanged("OccupationCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OccupationText {
            get {
                return this.OccupationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OccupationTextField, value) != true)) {
                    this.OccupationTextField = value;
                    this.RaisePropertyChanged("OccupationText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PagerNumber {
            get {
                return this.PagerNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PagerNumberField, value) != true)) {
                    this.PagerNumberField = value;
                    this.RaisePropertyChanged("PagerNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PassportIdentification {
            get {
                return this.PassportIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.PassportIdentificationField, value) != true)) {
                    this.PassportIdentificationField = value;
                    this.RaisePropertyChanged("PassportIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PersonText {
            get {
                return this.PersonTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PersonTextField, value) != true)) {
                    this.PersonTextField = value;
                    this.RaisePropertyChanged("PersonText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PersonUnion {
            get {
                return this.PersonUnionField;
            }
            set {
                if ((object.ReferenceEquals(this.PersonUnionField, value) != true)) {
                    this.PersonUnionField = value;
                    this.RaisePropertyChanged("PersonUnion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PersonalDataURL {
            get {
                return this.PersonalDataURLField;
            }
            set {
                if ((object.ReferenceEquals(this.PersonalDataURLField, value) != true)) {
                    this.PersonalDataURLField = value;
                    this.RaisePropertyChanged("PersonalDataURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone1 {
            get {
                return this.Phone1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Phone1Field, value) != true)) {
                    this.Phone1Field = value;
                    this.RaisePropertyChanged("Phone1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone2 {
            get {
                return this.Phone2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Phone2Field, value) != true)) {
                    this.Phone2Field = value;
                    this.RaisePropertyChanged("Phone2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone3 {
            get {
                return this.Phone3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Phone3Field, value) != true)) {
                    this.Phone3Field = value;
                    this.RaisePropertyChanged("Phone3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalConditionDescription {
            get {
                return this.PhysicalConditionDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalConditionDescriptionField, value) != true)) {
                    this.PhysicalConditionDescriptionField = value;
                    this.RaisePropertyChanged("PhysicalConditionDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalConditionDescriptionCode {
            get {
                return this.PhysicalConditionDescriptionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalConditionDescriptionCodeField, value) != true)) {
                    this.PhysicalConditionDescriptionCodeField = value;
                    this.RaisePropertyChanged("PhysicalConditionDescriptionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Physician {
            get {
                return this.PhysicianField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicianField, value) != true)) {
                    this.PhysicianField = value;
                    this.RaisePropertyChanged("Physician");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlaceOfBirth {
            get {
                return this.PlaceOfBirthField;
            }
            set {
                if ((object.ReferenceEquals(this.PlaceOfBirthField, value) != true)) {
                    this.PlaceOfBirthField = value;
                    this.RaisePropertyChanged("PlaceOfBirth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProfessionalCertificateText {
            get {
                return this.ProfessionalCertificateTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ProfessionalCertificateTextField, value) != true)) {
                    this.ProfessionalCertificateTextField = value;
                    this.RaisePropertyChanged("ProfessionalCertificateText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RMSAlertFlag {
            get {
                return this.RMSAlertFlagField;
            }
            set {
                if ((this.RMSAlertFlagField.Equals(value) != true)) {
                    this.RMSAlertFlagField = value;
                    this.RaisePropertyChanged("RMSAlertFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RMSCriminalHistoryFlag {
            get {
                return this.RMSCriminalHistoryFlagField;
            }
            set {
                if ((this.RMSCriminalHistoryFlagField.Equals(value) != true)) {
                    this.RMSCriminalHistoryFlagField = value;
                    this.RaisePropertyChanged("RMSCriminalHistoryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RaceCode {
            get {
                return this.RaceCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.RaceCodeField, value) != true)) {
                    this.RaceCodeField = value;
                    this.RaisePropertyChanged("RaceCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RaceText {
            get {
                return this.RaceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.RaceTextField, value) != true)) {
                    this.RaceTextField = value;
                    this.RaisePropertyChanged("RaceText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegisteredOffenderNumber {
            get {
                return this.RegisteredOffenderNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.RegisteredOffenderNumberField, value) != true)) {
                    this.RegisteredOffenderNumberField = value;
                    this.RaisePropertyChanged("RegisteredOffenderNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegisteredSexOffender {
            get {
                return this.RegisteredSexOffenderField;
            }
            set {
                if ((object.ReferenceEquals(this.RegisteredSexOffenderField, value) != true)) {
                    this.RegisteredSexOffenderField = value;
                    this.RaisePropertyChanged("RegisteredSexOffender");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Relationship1 {
            get {
                return this.Relationship1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Relationship1Field, value) != true)) {
                    this.Relationship1Field = value;
                    this.RaisePropertyChanged("Relationship1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Relationship2 {
            get {
                return this.Relationship2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Relationship2Field, value) != true)) {
                    this.Relationship2Field = value;
                    this.RaisePropertyChanged("Relationship2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonRelativeAddress RelativeAddress {
            get {
                return this.RelativeAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.RelativeAddressField, value) != true)) {
                    this.RelativeAddressField = value;
                    this.RaisePropertyChanged("RelativeAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonRelativeAddress2 RelativeAddress2 {
            get {
                return this.RelativeAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.RelativeAddress2Field, value) != true)) {
                    this.RelativeAddress2Field = value;
                    this.RaisePropertyChanged("RelativeAddress2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelativePhone {
            get {
                return this.RelativePhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.RelativePhoneField, value) != true)) {
                    this.RelativePhoneField = value;
                    this.RaisePropertyChanged("RelativePhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelativePhone2 {
            get {
                return this.RelativePhone2Field;
            }
            set {
                if ((object.ReferenceEquals(this.RelativePhone2Field, value) != true)) {
                    this.RelativePhone2Field = value;
                    this.RaisePropertyChanged("RelativePhone2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReligionTypeCode {
            get {
                return this.ReligionTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReligionTypeCodeField, value) != true)) {
                    this.ReligionTypeCodeField = value;
                    this.RaisePropertyChanged("ReligionTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReligionTypeText {
            get {
                return this.ReligionTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ReligionTypeTextField, value) != true)) {
                    this.ReligionTypeTextField = value;
                    this.RaisePropertyChanged("ReligionTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResidentStatusCode {
            get {
                return this.ResidentStatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ResidentStatusCodeField, value) != true)) {
                    this.ResidentStatusCodeField = value;
                    this.RaisePropertyChanged("ResidentStatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResidentStatusText {
            get {
                return this.ResidentStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ResidentStatusTextField, value) != true)) {
                    this.ResidentStatusTextField = value;
                    this.RaisePropertyChanged("ResidentStatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SBINumber {
            get {
                return this.SBINumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SBINumberField, value) != true)) {
                    this.SBINumberField = value;
                    this.RaisePropertyChanged("SBINumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SMTFlag {
            get {
                return this.SMTFlagField;
            }
            set {
                if ((this.SMTFlagField.Equals(value) != true)) {
                    this.SMTFlagField = value;
                    this.RaisePropertyChanged("SMTFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonSMTs[] SMTs {
            get {
                return this.SMTsField;
            }
            set {
                if ((object.ReferenceEquals(this.SMTsField, value) != true)) {
                    this.SMTsField = value;
                    this.RaisePropertyChanged("SMTs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SSN {
            get {
                return this.SSNField;
            }
            set {
                if ((object.ReferenceEquals(this.SSNField, value) != true)) {
                    this.SSNField = value;
                    this.RaisePropertyChanged("SSN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string School {
            get {
                return this.SchoolField;
            }
            set {
                if ((object.ReferenceEquals(this.SchoolField, value) != true)) {
                    this.SchoolField = value;
                    this.RaisePropertyChanged("School");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SexCode {
            get {
                return this.SexCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SexCodeField, value) != true)) {
                    this.SexCodeField = value;
                    this.RaisePropertyChanged("SexCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SexText {
            get {
                return this.SexTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SexTextField, value) != true)) {
                    this.SexTextField = value;
                    this.RaisePropertyChanged("SexText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SexualOrientationCode {
            get {
                return this.SexualOrientationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SexualOrientationCodeField, value) != true)) {
                    this.SexualOrientationCodeField = value;
                    this.RaisePropertyChanged("SexualOrientationCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SexualOrientationText {
            get {
                return this.SexualOrientationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SexualOrientationTextField, value) != true)) {
                    this.SexualOrientationTextField = value;
                    this.RaisePropertyChanged("SexualOrientationText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SkillText {
            get {
                return this.SkillTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SkillTextField, value) != true)) {
                    this.SkillTextField = value;
                    this.RaisePropertyChanged("SkillText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SkinType2Code {
            get {
                return this.SkinType2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SkinType2CodeField, value) != true)) {
                    this.SkinType2CodeField = value;
                    this.RaisePropertyChanged("SkinType2Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SkinType2Text {
            get {
                return this.SkinType2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.SkinType2TextField, value) != true)) {
                    this.SkinType2TextField = value;
                    this.RaisePropertyChanged("SkinType2Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SkinTypeCode {
            get {
                return this.SkinTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SkinTypeCodeField, value) != true)) {
                    this.SkinTypeCodeField = value;
                    this.RaisePropertyChanged("SkinTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SkinTypeText {
            get {
                return this.SkinTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SkinTypeTextField, value) != true)) {
                    this.SkinTypeTextField = value;
                    this.RaisePropertyChanged("SkinTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SocialMediaAccount1 {
            get {
                return this.SocialMediaAccount1Field;
            }
            set {
                if ((object.ReferenceEquals(this.SocialMediaAccount1Field, value) != true)) {
                    this.SocialMediaAccount1Field = value;
                    this.RaisePropertyChanged("SocialMediaAccount1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SocialMediaAccount2 {
            get {
                return this.SocialMediaAccount2Field;
            }
            set {
                if ((object.ReferenceEquals(this.SocialMediaAccount2Field, value) != true)) {
                    this.SocialMediaAccount2Field = value;
                    this.RaisePropertyChanged("SocialMediaAccount2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SocialMediaAccount3 {
            get {
                return this.SocialMediaAccount3Field;
            }
            set {
                if ((object.ReferenceEquals(this.SocialMediaAccount3Field, value) != true)) {
                    this.SocialMediaAccount3Field = value;
                    this.RaisePropertyChanged("SocialMediaAccount3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Speech2Code {
            get {
                return this.Speech2CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Speech2CodeField, value) != true)) {
                    this.Speech2CodeField = value;
                    this.RaisePropertyChanged("Speech2Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Speech2Text {
            get {
                return this.Speech2TextField;
            }
            set {
                if ((object.ReferenceEquals(this.Speech2TextField, value) != true)) {
                    this.Speech2TextField = value;
                    this.RaisePropertyChanged("Speech2Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeechCode {
            get {
                return this.SpeechCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeechCodeField, value) != true)) {
                    this.SpeechCodeField = value;
                    this.RaisePropertyChanged("SpeechCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeechText {
            get {
                return this.SpeechTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeechTextField, value) != true)) {
                    this.SpeechTextField = value;
                    this.RaisePropertyChanged("SpeechText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Teeth {
            get {
                return this.TeethField;
            }
            set {
                if ((object.ReferenceEquals(this.TeethField, value) != true)) {
                    this.TeethField = value;
                    this.RaisePropertyChanged("Teeth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Teeth2 {
            get {
                return this.Teeth2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Teeth2Field, value) != true)) {
                    this.Teeth2Field = value;
                    this.RaisePropertyChanged("Teeth2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelephoneSuffixID {
            get {
                return this.TelephoneSuffixIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TelephoneSuffixIDField, value) != true)) {
                    this.TelephoneSuffixIDField = value;
                    this.RaisePropertyChanged("TelephoneSuffixID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ThreatGroupMembership {
            get {
                return this.ThreatGroupMembershipField;
            }
            set {
                if ((object.ReferenceEquals(this.ThreatGroupMembershipField, value) != true)) {
                    this.ThreatGroupMembershipField = value;
                    this.RaisePropertyChanged("ThreatGroupMembership");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeUnitCode {
            get {
                return this.TimeUnitCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeUnitCodeField, value) != true)) {
                    this.TimeUnitCodeField = value;
                    this.RaisePropertyChanged("TimeUnitCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> USCitizenFlag {
            get {
                return this.USCitizenFlagField;
            }
            set {
                if ((this.USCitizenFlagField.Equals(value) != true)) {
                    this.USCitizenFlagField = value;
                    this.RaisePropertyChanged("USCitizenFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Weight {
            get {
                return this.WeightField;
            }
            set {
                if ((this.WeightField.Equals(value) != true)) {
                    this.WeightField = value;
                    this.RaisePropertyChanged("Weight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Weight2 {
            get {
                return this.Weight2Field;
            }
            set {
                if ((this.Weight2Field.Equals(value) != true)) {
                    this.Weight2Field = value;
                    this.RaisePropertyChanged("Weight2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeightMinimum {
            get {
                return this.WeightMinimumField;
            }
            set {
                if ((object.ReferenceEquals(this.WeightMinimumField, value) != true)) {
                    this.WeightMinimumField = value;
                    this.RaisePropertyChanged("WeightMinimum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeightUnitCode {
            get {
                return this.WeightUnitCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WeightUnitCodeField, value) != true)) {
                    this.WeightUnitCodeField = value;
                    this.RaisePropertyChanged("WeightUnitCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YearOfBirth {
            get {
                return this.YearOfBirthField;
            }
            set {
                if ((object.ReferenceEquals(this.YearOfBirthField, value) != true)) {
                    this.YearOfBirthField = value;
                    this.RaisePropertyChanged("YearOfBirth");
                }
            }
        }
    }
}

#pragma warning restore 1591
