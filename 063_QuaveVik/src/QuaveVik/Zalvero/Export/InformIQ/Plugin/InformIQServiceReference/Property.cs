namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Property", Namespace="http://quavevik.example/IQ/2012/8")]
    public partial class Property : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccessedNetworkAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AmountOnDocumentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssignedNetworkAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BoatNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BurnedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardCompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClassCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClassTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClothingTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClothingTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorPrimaryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorPrimaryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorSecondaryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorSecondaryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContainerSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContainerTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContainerTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditDishonoredAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditEndorsementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditIdentificationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditIdentificationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditIssuerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditOtherNamesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditPayableToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditSerialField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditServiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditSignatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrimeSceneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DamageTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DamagedInformationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCollectionEndField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCollectionStartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateCreationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCreditField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateInstrumentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateNCICClearedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateNCICEnteredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateOfSaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatePlateExpireField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateRecoveredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateRegistrationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReleasedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReturnedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSecuritiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSeizedLeviedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateSoldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTerminationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTheftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTimeNotifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTowedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateValidatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DeletedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DenominationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionProvidedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugSubstanceFormField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> EstimatedValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EvidenceObtainedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FCICField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FNCICField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FinishCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FinishTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirearmBarrelLengthTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirearmBarrelTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirearmGaugeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirearmTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FoundTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FullPropertyTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GenderUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GovernmentPropertyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HazardousMaterialsCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HazardousMaterialsTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeightMaximumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeightMinimumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeightUnitCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeightUnitTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InitialValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InitialValueTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InstrumentNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PropertyInsuranceAddress InsuranceAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceAgentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceCarrierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PropertyInsuranceCompany InsuranceCompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsurancePhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IssuerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ItemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ItemNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ItemTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JurisdictionRecoveredTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JurisdictionStolenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LengthMaximumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LengthMinimumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LengthUnitCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LengthUnitTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicensedJurisdictionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicensedJurisdictionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicensedJurisdictionTextOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PropertyLocationFound LocationFoundField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MakeBrandCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MakeBrandTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterPropertyLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MetalCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MetalTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MethodNotifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICCategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICCategoryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICClearedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICPropertyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NCICPropertyTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NICNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PropertyOwner OwnerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerAppliedIdentificationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParcelNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayableToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Phone1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlateNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlateNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlateStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlateState2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlateTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PolicyNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PotentialMatchIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PowerToolFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyCodeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyControlNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PropertyForfeitedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PropertyTurnedInFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> QuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RFIDNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReceiptIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecoveredByIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RecoveredInOtherJurisdictionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecoveredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecoveredValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecoveryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecoveryDistrictField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PropertyRelatedPerson RelatedPersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasedByIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleasedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> SoldValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateEntryNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StolenInOtherJurisdictionFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StructureOccupiedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StyleCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StyleTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TagReceiptNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> TotalCashMoneyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> TotalValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TowedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TowingCompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeOfTheftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeOfTheftTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypePropertyLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValidatedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValidationMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValidationOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueCurrencyTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleDispositionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleDispositionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleIdentificationNumberVINField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleNumberTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleRelatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WeaponField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponCaliberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponLengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeightMaximumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeightMinimumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeightUnitCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeightUnitTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WidthCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WidthMaximumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WidthMinimumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WidthUnitCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WidthUnitTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WorthlessDocumentFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessedNetworkAddress {
            get {
                return this.AccessedNetworkAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AccessedNetworkAddressField, value) != true)) {
                    this.AccessedNetworkAddressField = value;
                    this.RaisePropertyChanged("AccessedNetworkAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountName {
            get {
                return this.AccountNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountNameField, value) != true)) {
                    this.AccountNameField = value;
                    this.RaisePropertyChanged("AccountName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNumber {
            get {
                return this.AccountNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountNumberField, value) != true)) {
                    this.AccountNumberField = value;
                    this.RaisePropertyChanged("AccountNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AmountOnDocument {
            get {
                return this.AmountOnDocumentField;
            }
            set {
                if ((object.ReferenceEquals(this.AmountOnDocumentField, value) != true)) {
                    this.AmountOnDocumentField = value;
                    this.RaisePropertyChanged("AmountOnDocument");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssignedNetworkAddress {
            get {
                return this.AssignedNetworkAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AssignedNetworkAddressField, value) != true)) {
                    this.AssignedNetworkAddressField = value;
                    this.RaisePropertyChanged("AssignedNetworkAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankName {
            get {
                return this.BankNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BankNameField, value) != true)) {
                    this.BankNameField = value;
                    this.RaisePropertyChanged("BankName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BoatName {
            get {
                return this.BoatNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BoatNameField, value) != true)) {
                    this.BoatNameField = value;
                    this.RaisePropertyChanged("BoatName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Burned {
            get {
                return this.BurnedField;
            }
            set {
                if ((object.ReferenceEquals(this.BurnedField, value) != true)) {
                    this.BurnedField = value;
                    this.RaisePropertyChanged("Burned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardCompany {
            get {
                return this.CardCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.CardCompanyField, value) != true)) {
                    this.CardCompanyField = value;
                    this.RaisePropertyChanged("CardCompany");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CategoryCode {
            get {
                return this.CategoryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryCodeField, value) != true)) {
                    this.CategoryCodeField = value;
                    this.RaisePropertyChanged("CategoryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CategoryText {
            get {
                return this.CategoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryTextField, value) != true)) {
                    this.CategoryTextField = value;
                    this.RaisePropertyChanged("CategoryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClassCode {
            get {
                return this.ClassCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassCodeField, value) != true)) {
                    this.ClassCodeField = value;
                    this.RaisePropertyChanged("ClassCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClassText {
            get {
                return this.ClassTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassTextField, value) != true)) {
                    this.ClassTextField = value;
                    this.RaisePropertyChanged("ClassText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClothingTypeCode {
            get {
                return this.ClothingTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ClothingTypeCodeField, value) != true)) {
                    this.ClothingTypeCodeField = value;
                    this.RaisePropertyChanged("ClothingTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClothingTypeText {
            get {
                return this.ClothingTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ClothingTypeTextField, value) != true)) {
                    this.ClothingTypeTextField = value;
                    this.RaisePropertyChanged("ClothingTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorPrimaryCode {
            get {
                return this.ColorPrimaryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorPrimaryCodeField, value) != true)) {
                    this.ColorPrimaryCodeField = value;
                    this.RaisePropertyChanged("ColorPrimaryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorPrimaryText {
            get {
                return this.ColorPrimaryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorPrimaryTextField, value) != true)) {
                    this.ColorPrimaryTextField = value;
                    this.RaisePropertyChanged("ColorPrimaryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorSecondaryCode {
            get {
                return this.ColorSecondaryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorSecondaryCodeField, value) != true)) {
                    this.ColorSecondaryCodeField = value;
                    this.RaisePropertyChanged("ColorSecondaryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorSecondaryText {
            get {
                return this.ColorSecondaryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorSecondaryTextField, value) != true)) {
                    this.ColorSecondaryTextField = value;
                    this.RaisePropertyChanged("ColorSecondaryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comments {
            get {
                return this.CommentsField;
            }
            set {
                if ((object.ReferenceEquals(this.CommentsField, value) != true)) {
                    this.CommentsField = value;
                    this.RaisePropertyChanged("Comments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContainerSize {
            get {
                return this.ContainerSizeField;
            }
            set {
                if ((object.ReferenceEquals(this.ContainerSizeField, value) != true)) {
                    this.ContainerSizeField = value;
                    this.RaisePropertyChanged("ContainerSize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContainerTypeCode {
            get {
                return this.ContainerTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ContainerTypeCodeField, value) != true)) {
                    this.ContainerTypeCodeField = value;
                    this.RaisePropertyChanged("ContainerTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContainerTypeText {
            get {
                return this.ContainerTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ContainerTypeTextField, value) != true)) {
                    this.ContainerTypeTextField = value;
                    this.RaisePropertyChanged("ContainerTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditDishonoredAmount {
            get {
                return this.CreditDishonoredAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditDishonoredAmountField, value) != true)) {
                    this.CreditDishonoredAmountField = value;
                    this.RaisePropertyChanged("CreditDishonoredAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditEndorsement {
            get {
                return this.CreditEndorsementField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditEndorsementField, value) != true)) {
                    this.CreditEndorsementField = value;
                    this.RaisePropertyChanged("CreditEndorsement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditIdentificationNumber {
            get {
                return this.CreditIdentificationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditIdentificationNumberField, value) != true)) {
                    this.CreditIdentificationNumberField = value;
                    this.RaisePropertyChanged("CreditIdentificationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditIdentificationType {
            get {
                return this.CreditIdentificationTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditIdentificationTypeField, value) != true)) {
                    this.CreditIdentificationTypeField = value;
                    this.RaisePropertyChanged("CreditIdentificationType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditIssuer {
            get {
                return this.CreditIssuerField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditIssuerField, value) != true)) {
                    this.CreditIssuerField = value;
                    this.RaisePropertyChanged("CreditIssuer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditName {
            get {
                return this.CreditNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditNameField, value) != true)) {
                    this.CreditNameField = value;
                    this.RaisePropertyChanged("CreditName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditOtherNames {
            get {
                return this.CreditOtherNamesField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditOtherNamesField, value) != true)) {
                    this.CreditOtherNamesField = value;
                    this.RaisePropertyChanged("CreditOtherNames");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditPayableTo {
            get {
                return this.CreditPayableToField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditPayableToField, value) != true)) {
                    this.CreditPayableToField = value;
                    this.RaisePropertyChanged("CreditPayableTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditSerial {
            get {
                return this.CreditSerialField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditSerialField, value) != true)) {
                    this.CreditSerialField = value;
                    this.RaisePropertyChanged("CreditSerial");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditService {
            get {
                return this.CreditServiceField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditServiceField, value) != true)) {
                    this.CreditServiceField = value;
                    this.RaisePropertyChanged("CreditService");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditSignature {
            get {
                return this.CreditSignatureField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditSignatureField, value) != true)) {
                    this.CreditSignatureField = value;
                    this.RaisePropertyChanged("CreditSignature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditStatus {
            get {
                return this.CreditStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditStatusField, value) != true)) {
                    this.CreditStatusField = value;
                    this.RaisePropertyChanged("CreditStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditType {
            get {
                return this.CreditTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditTypeField, value) != true)) {
                    this.CreditTypeField = value;
                    this.RaisePropertyChanged("CreditType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrimeScene {
            get {
                return this.CrimeSceneField;
            }
            set {
                if ((object.ReferenceEquals(this.CrimeSceneField, value) != true)) {
                    this.CrimeSceneField = value;
                    this.RaisePropertyChanged("CrimeScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DamageText {
            get {
                return this.DamageTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DamageTextField, value) != true)) {
                    this.DamageTextField = value;
                    this.RaisePropertyChanged("DamageText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DamagedInformation {
            get {
                return this.DamagedInformationField;
            }
            set {
                if ((object.ReferenceEquals(this.DamagedInformationField, value) != true)) {
                    this.DamagedInformationField = value;
                    this.RaisePropertyChanged("DamagedInformation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCollectionEnd {
            get {
                return this.DateCollectionEndField;
            }
            set {
                if ((this.DateCollectionEndField.Equals(value) != true)) {
                    this.DateCollectionEndField = value;
                    this.RaisePropertyChanged("DateCollectionEnd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCollectionStart {
            get {
                return this.DateCollectionStartField;
            }
            set {
                if ((this.DateCollectionStartField.Equals(value) != true)) {
                    this.DateCollectionStartField = value;
                    this.RaisePropertyChanged("DateCollectionStart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateCreation {
            get {
                return this.DateCreationField;
            }
            set {
                if ((object.ReferenceEquals(this.DateCreationField, value) != true)) {
                    this.DateCreationField = value;
                    this.RaisePropertyChanged("DateCreation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCredit {
            get {
                return this.DateCreditField;
            }
            set {
                if ((this.DateCreditField.Equals(value) != true)) {
                    this.DateCreditField = value;
                    this.RaisePropertyChanged("DateCredit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateInstrument {
            get {
                return this.DateInstrumentField;
            }
            set {
                if ((this.DateInstrumentField.Equals(value) != true)) {
                    this.DateInstrumentField = value;
                    this.RaisePropertyChanged("DateInstrument");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateNCICCleared {
            get {
                return this.DateNCICClearedField;
            }
            set {
                if ((this.DateNCICClearedField.Equals(value) != true)) {
                    this.DateNCICClearedField = value;
                    this.RaisePropertyChanged("DateNCICCleared");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateNCICEntered {
            get {
                return this.DateNCICEnteredField;
            }
            set {
                if ((this.DateNCICEnteredField.Equals(value) != true)) {
                    this.DateNCICEnteredField = value;
                    this.RaisePropertyChanged("DateNCICEntered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateOfSale {
            get {
                return this.DateOfSaleField;
            }
            set {
                if ((this.DateOfSaleField.Equals(value) != true)) {
                    this.DateOfSaleField = value;
                    this.RaisePropertyChanged("DateOfSale");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatePlateExpire {
            get {
                return this.DatePlateExpireField;
            }
            set {
                if ((this.DatePlateExpireField.Equals(value) != true)) {
                    this.DatePlateExpireField = value;
                    this.RaisePropertyChanged("DatePlateExpire");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateRecovered {
            get {
                return this.DateRecoveredField;
            }
            set {
                if ((this.DateRecoveredField.Equals(value) != true)) {
                    this.DateRecoveredField = value;
                    this.RaisePropertyChanged("DateRecovered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateRegistration {
            get {
                return this.DateRegistrationField;
            }
            set {
                if ((this.DateRegistrationField.Equals(value) != true)) {
                    this.DateRegistrationField = value;
                    this.RaisePropertyChanged("DateRegistration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReleased {
            get {
                return this.DateReleasedField;
            }
            set {
                if ((this.DateReleasedField.Equals(value) != true)) {
                    this.DateReleasedField = value;
                    this.RaisePropertyChanged("DateReleased");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReturned {
            get {
                return this.DateReturnedField;
            }
            set {
                if ((this.DateReturnedField.Equals(value) != true)) {
                    this.DateReturnedField = value;
                    this.RaisePropertyChanged("DateReturned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateSecurities {
            get {
                return this.DateSecuritiesField;
            }
            set {
                if ((this.DateSecuritiesField.Equals(value) != true)) {
                    this.DateSecuritiesField = value;
                    this.RaisePropertyChanged("DateSecurities");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateSeizedLevied {
            get {
                return this.DateSeizedLeviedField;
            }
            set {
                if ((this.DateSeizedLeviedField.Equals(value) != true)) {
                    this.DateSeizedLeviedField = value;
                    this.RaisePropertyChanged("DateSeizedLevied");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateSold {
            get {
                return this.DateSoldField;
            }
            set {
                if ((this.DateSoldField.Equals(value) != true)) {
                    this.DateSoldField = value;
                    this.RaisePropertyChanged("DateSold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateStatus {
            get {
                return this.DateStatusField;
            }
            set {
                if ((this.DateStatusField.Equals(value) != true)) {
                    this.DateStatusField = value;
                    this.RaisePropertyChanged("DateStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTermination {
            get {
                return this.DateTerminationField;
            }
            set {
                if ((this.DateTerminationField.Equals(value) != true)) {
                    this.DateTerminationField = value;
                    this.RaisePropertyChanged("DateTermination");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTheft {
            get {
                return this.DateTheftField;
            }
            set {
                if ((this.DateTheftField.Equals(value) != true)) {
                    this.DateTheftField = value;
                    this.RaisePropertyChanged("DateTheft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTimeNotified {
            get {
                return this.DateTimeNotifiedField;
            }
            set {
                if ((this.DateTimeNotifiedField.Equals(value) != true)) {
                    this.DateTimeNotifiedField = value;
                    this.RaisePropertyChanged("DateTimeNotified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTowed {
            get {
                return this.DateTowedField;
            }
            set {
                if ((this.DateTowedField.Equals(value) != true)) {
                    this.DateTowedField = value;
                    this.RaisePropertyChanged("DateTowed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateValidated {
            get {
                return this.DateValidatedField;
            }
            set {
                if ((this.DateValidatedField.Equals(value) != true)) {
                    this.DateValidatedField = value;
                    this.RaisePropertyChanged("DateValidated");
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
        public string Denomination {
            get {
                return this.DenominationField;
            }
            set {
                if ((object.ReferenceEquals(this.DenominationField, value) != true)) {
                    this.DenominationField = value;
                    this.RaisePropertyChanged("Denomination");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DescriptionProvidedBy {
            get {
                return this.DescriptionProvidedByField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionProvidedByField, value) != true)) {
                    this.DescriptionProvidedByField = value;
                    this.RaisePropertyChanged("DescriptionProvidedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugSubstanceForm {
            get {
                return this.DrugSubstanceFormField;
            }
            set {
                if ((object.ReferenceEquals(this.DrugSubstanceFormField, value) != true)) {
                    this.DrugSubstanceFormField = value;
                    this.RaisePropertyChanged("DrugSubstanceForm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugText {
            get {
                return this.DrugTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DrugTextField, value) != true)) {
                    this.DrugTextField = value;
                    this.RaisePropertyChanged("DrugText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugTypeCode {
            get {
                return this.DrugTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DrugTypeCodeField, value) != true)) {
                    this.DrugTypeCodeField = value;
                    this.RaisePropertyChanged("DrugTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditedBy {
            get {
                return this.EditedByField;
            }
            set {
                if ((object.ReferenceEquals(this.EditedByField, value) != true)) {
                    this.EditedByField = value;
                    this.RaisePropertyChanged("EditedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditedLocation {
            get {
                return this.EditedLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.EditedLocationField, value) != true)) {
                    this.EditedLocationField = value;
                    this.RaisePropertyChanged("EditedLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteredBy {
            get {
                return this.EnteredByField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredByField, value) != true)) {
                    this.EnteredByField = value;
                    this.RaisePropertyChanged("EnteredBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteredLocation {
            get {
                return this.EnteredLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredLocationField, value) != true)) {
                    this.EnteredLocationField = value;
                    this.RaisePropertyChanged("EnteredLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> EstimatedValue {
            get {
                return this.EstimatedValueField;
            }
            set {
                if ((this.EstimatedValueField.Equals(value) != true)) {
                    this.EstimatedValueField = value;
                    this.RaisePropertyChanged("EstimatedValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EvidenceObtainedFlag {
            get {
                return this.EvidenceObtainedFlagField;
            }
            set {
                if ((this.EvidenceObtainedFlagField.Equals(value) != true)) {
                    this.EvidenceObtainedFlagField = value;
                    this.RaisePropertyChanged("EvidenceObtainedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FCIC {
            get {
                return this.FCICField;
            }
            set {
                if ((object.ReferenceEquals(this.FCICField, value) != true)) {
                    this.FCICField = value;
                    this.RaisePropertyChanged("FCIC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FNCIC {
            get {
                return this.FNCICField;
            }
            set {
                if ((object.ReferenceEquals(this.FNCICField, value) != true)) {
                    this.FNCICField = value;
                    this.RaisePropertyChanged("FNCIC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinishCode {
            get {
                return this.FinishCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FinishCodeField, value) != true)) {
                    this.FinishCodeField = value;
                    this.RaisePropertyChanged("FinishCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinishText {
            get {
                return this.FinishTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FinishTextField, value) != true)) {
                    this.FinishTextField = value;
                    this.RaisePropertyChanged("FinishText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirearmBarrelLengthText {
            get {
                return this.FirearmBarrelLengthTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FirearmBarrelLengthTextField, value) != true)) {
                    this.FirearmBarrelLengthTextField = value;
                    this.RaisePropertyChanged("FirearmBarrelLengthText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirearmBarrelType {
            get {
                return this.FirearmBarrelTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.FirearmBarrelTypeField, value) != true)) {
                    this.FirearmBarrelTypeField = value;
                    this.RaisePropertyChanged("FirearmBarrelType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirearmGauge {
            get {
                return this.FirearmGaugeField;
            }
            set {
                if ((object.ReferenceEquals(this.FirearmGaugeField, value) != true)) {
                    this.FirearmGaugeField = value;
                    this.RaisePropertyChanged("FirearmGauge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirearmTypeCode {
            get {
                return this.FirearmTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FirearmTypeCodeField, value) != true)) {
                    this.FirearmTypeCodeField = value;
                    this.RaisePropertyChanged("FirearmTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FoundText {
            get {
                return this.FoundTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FoundTextField, value) != true)) {
                    this.FoundTextField = value;
                    this.RaisePropertyChanged("FoundText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullPropertyText {
            get {
                return this.FullPropertyTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FullPropertyTextField, value) != true)) {
                    this.FullPropertyTextField = value;
                    this.RaisePropertyChanged("FullPropertyText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GenderUse {
            get {
                return this.GenderUseField;
            }
            set {
                if ((object.ReferenceEquals(this.GenderUseField, value) != true)) {
                    this.GenderUseField = value;
                    this.RaisePropertyChanged("GenderUse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GovernmentPropertyCode {
            get {
                return this.GovernmentPropertyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.GovernmentPropertyCodeField, value) != true)) {
                    this.GovernmentPropertyCodeField = value;
                    this.RaisePropertyChanged("GovernmentPropertyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsCode {
            get {
                return this.HazardousMaterialsCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsCodeField, value) != true)) {
                    this.HazardousMaterialsCodeField = value;
                    this.RaisePropertyChanged("HazardousMaterialsCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsText {
            get {
                return this.HazardousMaterialsTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HazardousMaterialsTextField, value) != true)) {
                    this.HazardousMaterialsTextField = value;
                    this.RaisePropertyChanged("HazardousMaterialsText");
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
        public string HeightMaximum {
            get {
                return this.HeightMaximumField;
            }
            set {
                if ((object.ReferenceEquals(this.HeightMaximumField, value) != true)) {
                    this.HeightMaximumField = value;
                    this.RaisePropertyChanged("HeightMaximum");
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
        public string HeightUnitCode {
            get {
                return this.HeightUnitCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.HeightUnitCodeField, value) != true)) {
                    this.HeightUnitCodeField = value;
                    this.RaisePropertyChanged("HeightUnitCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HeightUnitText {
            get {
                return this.HeightUnitTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HeightUnitTextField, value) != true)) {
                    this.HeightUnitTextField = value;
                    this.RaisePropertyChanged("HeightUnitText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationUsed {
            get {
                return this.IdentificationUsedField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationUsedField, value) != true)) {
                    this.IdentificationUsedField = value;
                    this.RaisePropertyChanged("IdentificationUsed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> InitialValue {
            get {
                return this.InitialValueField;
            }
            set {
                if ((this.InitialValueField.Equals(value) != true)) {
                    this.InitialValueField = value;
                    this.RaisePropertyChanged("InitialValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InitialValueText {
            get {
                return this.InitialValueTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InitialValueTextField, value) != true)) {
                    this.InitialValueTextField = value;
                    this.RaisePropertyChanged("InitialValueText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstrumentNumber {
            get {
                return this.InstrumentNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.InstrumentNumberField, value) != true)) {
                    this.InstrumentNumberField = value;
                    this.RaisePropertyChanged("InstrumentNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyInsuranceAddress InsuranceAddress {
            get {
                return this.InsuranceAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceAddressField, value) != true)) {
                    this.InsuranceAddressField = value;
                    this.RaisePropertyChanged("InsuranceAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceAgent {
            get {
                return this.InsuranceAgentField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceAgentField, value) != true)) {
                    this.InsuranceAgentField = value;
                    this.RaisePropertyChanged("InsuranceAgent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceCarrier {
            get {
                return this.InsuranceCarrierField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceCarrierField, value) != true)) {
                    this.InsuranceCarrierField = value;
                    this.RaisePropertyChanged("InsuranceCarrier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyInsuranceCompany InsuranceCompany {
            get {
                return this.InsuranceCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceCompanyField, value) != true)) {
                    this.InsuranceCompanyField = value;
                    this.RaisePropertyChanged("InsuranceCompany");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsurancePhone {
            get {
                return this.InsurancePhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.InsurancePhoneField, value) != true)) {
                    this.InsurancePhoneField = value;
                    this.RaisePropertyChanged("InsurancePhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Issuer {
            get {
                return this.IssuerField;
            }
            set {
                if ((object.ReferenceEquals(this.IssuerField, value) != true)) {
                    this.IssuerField = value;
                    this.RaisePropertyChanged("Issuer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Item {
            get {
                return this.ItemField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemField, value) != true)) {
                    this.ItemField = value;
                    this.RaisePropertyChanged("Item");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemNumber {
            get {
                return this.ItemNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemNumberField, value) != true)) {
                    this.ItemNumberField = value;
                    this.RaisePropertyChanged("ItemNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemType {
            get {
                return this.ItemTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemTypeField, value) != true)) {
                    this.ItemTypeField = value;
                    this.RaisePropertyChanged("ItemType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JurisdictionRecoveredText {
            get {
                return this.JurisdictionRecoveredTextField;
            }
            set {
                if ((object.ReferenceEquals(this.JurisdictionRecoveredTextField, value) != true)) {
                    this.JurisdictionRecoveredTextField = value;
                    this.RaisePropertyChanged("JurisdictionRecoveredText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JurisdictionStolen {
            get {
                return this.JurisdictionStolenField;
            }
            set {
                if ((object.ReferenceEquals(this.JurisdictionStolenField, value) != true)) {
                    this.JurisdictionStolenField = value;
                    this.RaisePropertyChanged("JurisdictionStolen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Length {
            get {
                return this.LengthField;
            }
            set {
                if ((this.LengthField.Equals(value) != true)) {
                    this.LengthField = value;
                    this.RaisePropertyChanged("Length");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LengthMaximum {
            get {
                return this.LengthMaximumField;
            }
            set {
                if ((object.ReferenceEquals(this.LengthMaximumField, value) != true)) {
                    this.LengthMaximumField = value;
                    this.RaisePropertyChanged("LengthMaximum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LengthMinimum {
            get {
                return this.LengthMinimumField;
            }
            set {
                if ((object.ReferenceEquals(this.LengthMinimumField, value) != true)) {
                    this.LengthMinimumField = value;
                    this.RaisePropertyChanged("LengthMinimum");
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
        public string LengthUnitText {
            get {
                return this.LengthUnitTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LengthUnitTextField, value) != true)) {
                    this.LengthUnitTextField = value;
                    this.RaisePropertyChanged("LengthUnitText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicensedJurisdictionCode {
            get {
                return this.LicensedJurisdictionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LicensedJurisdictionCodeField, value) != true)) {
                    this.LicensedJurisdictionCodeField = value;
                    this.RaisePropertyChanged("LicensedJurisdictionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicensedJurisdictionText {
            get {
                return this.LicensedJurisdictionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LicensedJurisdictionTextField, value) != true)) {
                    this.LicensedJurisdictionTextField = value;
                    this.RaisePropertyChanged("LicensedJurisdictionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicensedJurisdictionTextOther {
            get {
                return this.LicensedJurisdictionTextOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.LicensedJurisdictionTextOtherField, value) != true)) {
                    this.LicensedJurisdictionTextOtherField = value;
                    this.RaisePropertyChanged("LicensedJurisdictionTextOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyLocationFound LocationFound {
            get {
                return this.LocationFoundField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationFoundField, value) != true)) {
                    this.LocationFoundField = value;
                    this.RaisePropertyChanged("LocationFound");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MakeBrandCode {
            get {
                return this.MakeBrandCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MakeBrandCodeField, value) != true)) {
                    this.MakeBrandCodeField = value;
                    this.RaisePropertyChanged("MakeBrandCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MakeBrandText {
            get {
                return this.MakeBrandTextField;
            }
            set {
                if ((object.ReferenceEquals(this.MakeBrandTextField, value) != true)) {
                    this.MakeBrandTextField = value;
                    this.RaisePropertyChanged("MakeBrandText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterPropertyLink {
            get {
                return this.MasterPropertyLinkField;
            }
            set {
                if ((this.MasterPropertyLinkField.Equals(value) != true)) {
                    this.MasterPropertyLinkField = value;
                    this.RaisePropertyChanged("MasterPropertyLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Measure {
            get {
                return this.MeasureField;
            }
            set {
                if ((object.ReferenceEquals(this.MeasureField, value) != true)) {
                    this.MeasureField = value;
                    this.RaisePropertyChanged("Measure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MetalCode {
            get {
                return this.MetalCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MetalCodeField, value) != true)) {
                    this.MetalCodeField = value;
                    this.RaisePropertyChanged("MetalCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MetalText {
            get {
                return this.MetalTextField;
            }
            set {
                if ((object.ReferenceEquals(this.MetalTextField, value) != true)) {
                    this.MetalTextField = value;
                    this.RaisePropertyChanged("MetalText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MethodNotified {
            get {
                return this.MethodNotifiedField;
            }
            set {
                if ((object.ReferenceEquals(this.MethodNotifiedField, value) != true)) {
                    this.MethodNotifiedField = value;
                    this.RaisePropertyChanged("MethodNotified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModelCode {
            get {
                return this.ModelCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelCodeField, value) != true)) {
                    this.ModelCodeField = value;
                    this.RaisePropertyChanged("ModelCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModelText {
            get {
                return this.ModelTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelTextField, value) != true)) {
                    this.ModelTextField = value;
                    this.RaisePropertyChanged("ModelText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModelYear {
            get {
                return this.ModelYearField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelYearField, value) != true)) {
                    this.ModelYearField = value;
                    this.RaisePropertyChanged("ModelYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICCategory {
            get {
                return this.NCICCategoryField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICCategoryField, value) != true)) {
                    this.NCICCategoryField = value;
                    this.RaisePropertyChanged("NCICCategory");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICCategoryText {
            get {
                return this.NCICCategoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICCategoryTextField, value) != true)) {
                    this.NCICCategoryTextField = value;
                    this.RaisePropertyChanged("NCICCategoryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICClearedBy {
            get {
                return this.NCICClearedByField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICClearedByField, value) != true)) {
                    this.NCICClearedByField = value;
                    this.RaisePropertyChanged("NCICClearedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICCode {
            get {
                return this.NCICCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICCodeField, value) != true)) {
                    this.NCICCodeField = value;
                    this.RaisePropertyChanged("NCICCode");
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
        public string NCICPropertyCode {
            get {
                return this.NCICPropertyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICPropertyCodeField, value) != true)) {
                    this.NCICPropertyCodeField = value;
                    this.RaisePropertyChanged("NCICPropertyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICPropertyText {
            get {
                return this.NCICPropertyTextField;
            }
            set {
                if ((object.ReferenceEquals(this.NCICPropertyTextField, value) != true)) {
                    this.NCICPropertyTextField = value;
                    this.RaisePropertyChanged("NCICPropertyText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NICNumber {
            get {
                return this.NICNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.NICNumberField, value) != true)) {
                    this.NICNumberField = value;
                    this.RaisePropertyChanged("NICNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherNumber {
            get {
                return this.OtherNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherNumberField, value) != true)) {
                    this.OtherNumberField = value;
                    this.RaisePropertyChanged("OtherNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyOwner Owner {
            get {
                return this.OwnerField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerField, value) != true)) {
                    this.OwnerField = value;
                    this.RaisePropertyChanged("Owner");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerAppliedIdentificationNumber {
            get {
                return this.OwnerAppliedIdentificationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerAppliedIdentificationNumberField, value) != true)) {
                    this.OwnerAppliedIdentificationNumberField = value;
                    this.RaisePropertyChanged("OwnerAppliedIdentificationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParcelNumber {
            get {
                return this.ParcelNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ParcelNumberField, value) != true)) {
                    this.ParcelNumberField = value;
                    this.RaisePropertyChanged("ParcelNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayableTo {
            get {
                return this.PayableToField;
            }
            set {
                if ((object.ReferenceEquals(this.PayableToField, value) != true)) {
                    this.PayableToField = value;
                    this.RaisePropertyChanged("PayableTo");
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
        public string PlateNumber {
            get {
                return this.PlateNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PlateNumberField, value) != true)) {
                    this.PlateNumberField = value;
                    this.RaisePropertyChanged("PlateNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlateNumber2 {
            get {
                return this.PlateNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PlateNumber2Field, value) != true)) {
                    this.PlateNumber2Field = value;
                    this.RaisePropertyChanged("PlateNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlateState {
            get {
                return this.PlateStateField;
            }
            set {
                if ((object.ReferenceEquals(this.PlateStateField, value) != true)) {
                    this.PlateStateField = value;
                    this.RaisePropertyChanged("PlateState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlateState2 {
            get {
                return this.PlateState2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PlateState2Field, value) != true)) {
                    this.PlateState2Field = value;
                    this.RaisePropertyChanged("PlateState2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlateTypeCode {
            get {
                return this.PlateTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PlateTypeCodeField, value) != true)) {
                    this.PlateTypeCodeField = value;
                    this.RaisePropertyChanged("PlateTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolicyNumber {
            get {
                return this.PolicyNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PolicyNumberField, value) != true)) {
                    this.PolicyNumberField = value;
                    this.RaisePropertyChanged("PolicyNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PotentialMatchIdentification {
            get {
                return this.PotentialMatchIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.PotentialMatchIdentificationField, value) != true)) {
                    this.PotentialMatchIdentificationField = value;
                    this.RaisePropertyChanged("PotentialMatchIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PowerToolFlag {
            get {
                return this.PowerToolFlagField;
            }
            set {
                if ((this.PowerToolFlagField.Equals(value) != true)) {
                    this.PowerToolFlagField = value;
                    this.RaisePropertyChanged("PowerToolFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyCodeText {
            get {
                return this.PropertyCodeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyCodeTextField, value) != true)) {
                    this.PropertyCodeTextField = value;
                    this.RaisePropertyChanged("PropertyCodeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyControlNumber {
            get {
                return this.PropertyControlNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyControlNumberField, value) != true)) {
                    this.PropertyControlNumberField = value;
                    this.RaisePropertyChanged("PropertyControlNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PropertyForfeitedFlag {
            get {
                return this.PropertyForfeitedFlagField;
            }
            set {
                if ((this.PropertyForfeitedFlagField.Equals(value) != true)) {
                    this.PropertyForfeitedFlagField = value;
                    this.RaisePropertyChanged("PropertyForfeitedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyLocation {
            get {
                return this.PropertyLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyLocationField, value) != true)) {
                    this.PropertyLocationField = value;
                    this.RaisePropertyChanged("PropertyLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyText {
            get {
                return this.PropertyTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyTextField, value) != true)) {
                    this.PropertyTextField = value;
                    this.RaisePropertyChanged("PropertyText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PropertyTurnedInFlag {
            get {
                return this.PropertyTurnedInFlagField;
            }
            set {
                if ((this.PropertyTurnedInFlagField.Equals(value) != true)) {
                    this.PropertyTurnedInFlagField = value;
                    this.RaisePropertyChanged("PropertyTurnedInFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyTypeCode {
            get {
                return this.PropertyTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyTypeCodeField, value) != true)) {
                    this.PropertyTypeCodeField = value;
                    this.RaisePropertyChanged("PropertyTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Quantity {
            get {
                return this.QuantityField;
            }
            set {
                if ((this.QuantityField.Equals(value) != true)) {
                    this.QuantityField = value;
                    this.RaisePropertyChanged("Quantity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RFIDNumber {
            get {
                return this.RFIDNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.RFIDNumberField, value) != true)) {
                    this.RFIDNumberField = value;
                    this.RaisePropertyChanged("RFIDNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiptIdentification {
            get {
                return this.ReceiptIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ReceiptIdentificationField, value) != true)) {
                    this.ReceiptIdentificationField = value;
                    this.RaisePropertyChanged("ReceiptIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecoveredByIdentification {
            get {
                return this.RecoveredByIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.RecoveredByIdentificationField, value) != true)) {
                    this.RecoveredByIdentificationField = value;
                    this.RaisePropertyChanged("RecoveredByIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RecoveredInOtherJurisdictionFlag {
            get {
                return this.RecoveredInOtherJurisdictionFlagField;
            }
            set {
                if ((this.RecoveredInOtherJurisdictionFlagField.Equals(value) != true)) {
                    this.RecoveredInOtherJurisdictionFlagField = value;
                    this.RaisePropertyChanged("RecoveredInOtherJurisdictionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecoveredLocation {
            get {
                return this.RecoveredLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.RecoveredLocationField, value) != true)) {
                    this.RecoveredLocationField = value;
                    this.RaisePropertyChanged("RecoveredLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecoveredValue {
            get {
                return this.RecoveredValueField;
            }
            set {
                if ((object.ReferenceEquals(this.RecoveredValueField, value) != true)) {
                    this.RecoveredValueField = value;
                    this.RaisePropertyChanged("RecoveredValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecoveryCode {
            get {
                return this.RecoveryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.RecoveryCodeField, value) != true)) {
                    this.RecoveryCodeField = value;
                    this.RaisePropertyChanged("RecoveryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecoveryDistrict {
            get {
                return this.RecoveryDistrictField;
            }
            set {
                if ((object.ReferenceEquals(this.RecoveryDistrictField, value) != true)) {
                    this.RecoveryDistrictField = value;
                    this.RaisePropertyChanged("RecoveryDistrict");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyRelatedPerson RelatedPerson {
            get {
                return this.RelatedPersonField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedPersonField, value) != true)) {
                    this.RelatedPersonField = value;
                    this.RaisePropertyChanged("RelatedPerson");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleasedBy {
            get {
                return this.ReleasedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleasedByField, value) != true)) {
                    this.ReleasedByField = value;
                    this.RaisePropertyChanged("ReleasedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleasedByIdentification {
            get {
                return this.ReleasedByIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleasedByIdentificationField, value) != true)) {
                    this.ReleasedByIdentificationField = value;
                    this.RaisePropertyChanged("ReleasedByIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleasedTo {
            get {
                return this.ReleasedToField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleasedToField, value) != true)) {
                    this.ReleasedToField = value;
                    this.RaisePropertyChanged("ReleasedTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SerialNumberField, value) != true)) {
                    this.SerialNumberField = value;
                    this.RaisePropertyChanged("SerialNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Size {
            get {
                return this.SizeField;
            }
            set {
                if ((object.ReferenceEquals(this.SizeField, value) != true)) {
                    this.SizeField = value;
                    this.RaisePropertyChanged("Size");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> SoldValue {
            get {
                return this.SoldValueField;
            }
            set {
                if ((this.SoldValueField.Equals(value) != true)) {
                    this.SoldValueField = value;
                    this.RaisePropertyChanged("SoldValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StateEntryNumber {
            get {
                return this.StateEntryNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.StateEntryNumberField, value) != true)) {
                    this.StateEntryNumberField = value;
                    this.RaisePropertyChanged("StateEntryNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusCode {
            get {
                return this.StatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusCodeField, value) != true)) {
                    this.StatusCodeField = value;
                    this.RaisePropertyChanged("StatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusUser {
            get {
                return this.StatusUserField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusUserField, value) != true)) {
                    this.StatusUserField = value;
                    this.RaisePropertyChanged("StatusUser");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StolenInOtherJurisdictionFlag {
            get {
                return this.StolenInOtherJurisdictionFlagField;
            }
            set {
                if ((this.StolenInOtherJurisdictionFlagField.Equals(value) != true)) {
                    this.StolenInOtherJurisdictionFlagField = value;
                    this.RaisePropertyChanged("StolenInOtherJurisdictionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StructureOccupiedFlag {
            get {
                return this.StructureOccupiedFlagField;
            }
            set {
                if ((this.StructureOccupiedFlagField.Equals(value) != true)) {
                    this.StructureOccupiedFlagField = value;
                    this.RaisePropertyChanged("StructureOccupiedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StyleCode {
            get {
                return this.StyleCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.StyleCodeField, value) != true)) {
                    this.StyleCodeField = value;
                    this.RaisePropertyChanged("StyleCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StyleText {
            get {
                return this.StyleTextField;
            }
            set {
                if ((object.ReferenceEquals(this.StyleTextField, value) != true)) {
                    this.StyleTextField = value;
                    this.RaisePropertyChanged("StyleText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TagReceiptNumber {
            get {
                return this.TagReceiptNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.TagReceiptNumberField, value) != true)) {
                    this.TagReceiptNumberField = value;
                    this.RaisePropertyChanged("TagReceiptNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> TotalCashMoney {
            get {
                return this.TotalCashMoneyField;
            }
            set {
                if ((this.TotalCashMoneyField.Equals(value) != true)) {
                    this.TotalCashMoneyField = value;
                    this.RaisePropertyChanged("TotalCashMoney");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> TotalValue {
            get {
                return this.TotalValueField;
            }
            set {
                if ((this.TotalValueField.Equals(value) != true)) {
                    this.TotalValueField = value;
                    this.RaisePropertyChanged("TotalValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TowedTo {
            get {
                return this.TowedToField;
            }
            set {
                if ((object.ReferenceEquals(this.TowedToField, value) != true)) {
                    this.TowedToField = value;
                    this.RaisePropertyChanged("TowedTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TowingCompany {
            get {
                return this.TowingCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.TowingCompanyField, value) != true)) {
                    this.TowingCompanyField = value;
                    this.RaisePropertyChanged("TowingCompany");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeOfTheft {
            get {
                return this.TypeOfTheftField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeOfTheftField, value) != true)) {
                    this.TypeOfTheftField = value;
                    this.RaisePropertyChanged("TypeOfTheft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeOfTheftText {
            get {
                return this.TypeOfTheftTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeOfTheftTextField, value) != true)) {
                    this.TypeOfTheftTextField = value;
                    this.RaisePropertyChanged("TypeOfTheftText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeOther {
            get {
                return this.TypeOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeOtherField, value) != true)) {
                    this.TypeOtherField = value;
                    this.RaisePropertyChanged("TypeOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypePropertyLoss {
            get {
                return this.TypePropertyLossField;
            }
            set {
                if ((object.ReferenceEquals(this.TypePropertyLossField, value) != true)) {
                    this.TypePropertyLossField = value;
                    this.RaisePropertyChanged("TypePropertyLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeText {
            get {
                return this.TypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeTextField, value) != true)) {
                    this.TypeTextField = value;
                    this.RaisePropertyChanged("TypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValidatedBy {
            get {
                return this.ValidatedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ValidatedByField, value) != true)) {
                    this.ValidatedByField = value;
                    this.RaisePropertyChanged("ValidatedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValidationMethod {
            get {
                return this.ValidationMethodField;
            }
            set {
                if ((object.ReferenceEquals(this.ValidationMethodField, value) != true)) {
                    this.ValidationMethodField = value;
                    this.RaisePropertyChanged("ValidationMethod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValidationOfficerIdentification {
            get {
                return this.ValidationOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ValidationOfficerIdentificationField, value) != true)) {
                    this.ValidationOfficerIdentificationField = value;
                    this.RaisePropertyChanged("ValidationOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValueCurrencyCode {
            get {
                return this.ValueCurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueCurrencyCodeField, value) != true)) {
                    this.ValueCurrencyCodeField = value;
                    this.RaisePropertyChanged("ValueCurrencyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValueCurrencyText {
            get {
                return this.ValueCurrencyTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueCurrencyTextField, value) != true)) {
                    this.ValueCurrencyTextField = value;
                    this.RaisePropertyChanged("ValueCurrencyText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValueTypeCode {
            get {
                return this.ValueTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueTypeCodeField, value) != true)) {
                    this.ValueTypeCodeField = value;
                    this.RaisePropertyChanged("ValueTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDispositionCode {
            get {
                return this.VehicleDispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDispositionCodeField, value) != true)) {
                    this.VehicleDispositionCodeField = value;
                    this.RaisePropertyChanged("VehicleDispositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDispositionText {
            get {
                return this.VehicleDispositionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleDispositionTextField, value) != true)) {
                    this.VehicleDispositionTextField = value;
                    this.RaisePropertyChanged("VehicleDispositionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleIdentificationNumberVIN {
            get {
                return this.VehicleIdentificationNumberVINField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleIdentificationNumberVINField, value) != true)) {
                    this.VehicleIdentificationNumberVINField = value;
                    this.RaisePropertyChanged("VehicleIdentificationNumberVIN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleNumberText {
            get {
                return this.VehicleNumberTextField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleNumberTextField, value) != true)) {
                    this.VehicleNumberTextField = value;
                    this.RaisePropertyChanged("VehicleNumberText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleRelated {
            get {
                return this.VehicleRelatedField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleRelatedField, value) != true)) {
                    this.VehicleRelatedField = value;
                    this.RaisePropertyChanged("VehicleRelated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Weapon {
            get {
                return this.WeaponField;
            }
            set {
                if ((this.WeaponField.Equals(value) != true)) {
                    this.WeaponField = value;
                    this.RaisePropertyChanged("Weapon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponCaliber {
            get {
                return this.WeaponCaliberField;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponCaliberField, value) != true)) {
                    this.WeaponCaliberField = value;
                    this.RaisePropertyChanged("WeaponCaliber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponLength {
            get {
                return this.WeaponLengthField;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponLengthField, value) != true)) {
                    this.WeaponLengthField = value;
                    this.RaisePropertyChanged("WeaponLength");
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
        public string WeightMaximum {
            get {
                return this.WeightMaximumField;
            }
            set {
                if ((object.ReferenceEquals(this.WeightMaximumField, value) != true)) {
                    this.WeightMaximumField = value;
                    this.RaisePropertyChanged("WeightMaximum");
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
        public string WeightUnitText {
            get {
                return this.WeightUnitTextField;
            }
            set {
                if ((object.ReferenceEquals(this.WeightUnitTextField, value) != true)) {
                    this.WeightUnitTextField = value;
                    this.RaisePropertyChanged("WeightUnitText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WidthCode {
            get {
                return this.WidthCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WidthCodeField, value) != true)) {
                    this.WidthCodeField = value;
                    this.RaisePropertyChanged("WidthCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WidthMaximum {
            get {
                return this.WidthMaximumField;
            }
            set {
                if ((object.ReferenceEquals(this.WidthMaximumField, value) != true)) {
                    this.WidthMaximumField = value;
                    this.RaisePropertyChanged("WidthMaximum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WidthMinimum {
            get {
                return this.WidthMinimumField;
            }
            set {
                if ((object.ReferenceEquals(this.WidthMinimumField, value) != true)) {
                    this.WidthMinimumField = value;
                    this.RaisePropertyChanged("WidthMinimum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WidthUnitCode {
            get {
                return this.WidthUnitCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WidthUnitCodeField, value) != true)) {
                    this.WidthUnitCodeField = value;
                    this.RaisePropertyChanged("WidthUnitCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WidthUnitText {
            get {
                return this.WidthUnitTextField;
            }
            set {
                if ((object.ReferenceEquals(this.WidthUnitTextField, value) != true)) {
                    this.WidthUnitTextField = value;
                    this.RaisePropertyChanged("WidthUnitText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WorthlessDocumentFlag {
            get {
                return this.WorthlessDocumentFlagField;
            }
            set {
                if ((this.WorthlessDocumentFlagField.Equals(value) != true)) {
                    this.WorthlessDocumentFlagField = value;
                    this.RaisePropertyChanged("WorthlessDocumentFlag");
                }
            }
        }
    }
}
