namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "MasterPerson", Namespace = "http://quavevik.example/IQ/2012/8")]
    public class MasterPerson : ApiEntityRoot
    {
        [OptionalField]
        private MasterPersonActiveWarrant[] ActiveWarrantsField;

        [OptionalField]
        private MasterPersonAddress AddressField;

        [OptionalField]
        private MasterPersonAffiliatedGangs[] AffiliatedGangsField;

        [OptionalField]
        private string AgeField;

        [OptionalField]
        private Nullable<DateTime> AgeAsOfField;

        [OptionalField]
        private string AgeToField;

        [OptionalField]
        private MasterPersonAlert[] AlertsField;

        [OptionalField]
        private string AliasField;

        [OptionalField]
        private AMasterPersonAlias[] AliasesField;

        [OptionalField]
        private MasterPersonAttachment[] AttachmentsField;

        [OptionalField]
        private MasterPersonAttorney AttorneyField;

        [OptionalField]
        private MasterPersonBodyMark[] BodyMarksField;

        [OptionalField]
        private string BuildTextField;

        [OptionalField]
        private MasterPersonConfinement[] ConfinementsField;

        [OptionalField]
        private MasterPersonCurrentConfinement CurrentConfinementField;

        [OptionalField]
        private MasterPersonCurrentImage CurrentImageField;

        [OptionalField]
        private Nullable<DateTime> DateOfBirthField;

        [OptionalField]
        private string DriversLicenseNumberField;

        [OptionalField]
        private MasterPersonEmployerAddress EmployerAddressField;

        [OptionalField]
        private string EmployerNameField;

        [OptionalField]
        private string EmployerPhoneField;

        [OptionalField]
        private string EthnicityTextField;

        [OptionalField]
        private string EyeColorTextField;

        [OptionalField]
        private string FBINumberField;

        [OptionalField]
        private string FacialHair1TextField;

        [OptionalField]
        private string Fingerprint1Field;

        [OptionalField]
        private string Fingerprint10Field;

        [OptionalField]
        private string Fingerprint2Field;

        [OptionalField]
        private string Fingerprint3Field;

        [OptionalField]
        private string Fingerprint4Field;

        [OptionalField]
        private string Fingerprint5Field;

        [OptionalField]
        private string Fingerprint6Field;

        [OptionalField]
        private string Fingerprint7Field;

        [OptionalField]
        private string Fingerprint8Field;

        [OptionalField]
        private string Fingerprint9Field;

        [OptionalField]
        private string FirstNameField;

        [OptionalField]
        private string FullNameField;

        [OptionalField]
        private Nullable<bool> GlassesFlagField;

        [OptionalField]
        private string HairColor1TextField;

        [OptionalField]
        private string HairLengthCodeField;

        [OptionalField]
        private string HairStyleCodeField;

        [OptionalField]
        private string HeightField;

        [OptionalField]
        private string IdentificationNumberField;

        [OptionalField]
        private string IdentificationTypeCodeField;

        [OptionalField]
        private MasterPersonImage[] ImagesField;

        [OptionalField]
        private string InmateNumberField;

        [OptionalField]
        private MasterPersonInvolvedArrest[] InvolvedArrestsField;

        [OptionalField]
        private MasterPersonInvolvedCitation[] InvolvedCitationsField;

        [OptionalField]
        private MasterPersonInvolvedCivilPaper[] InvolvedCivilPapersField;

        [OptionalField]
        private MasterPersonInvolvedFieldInterview[] InvolvedFieldInterviewsField;

        [OptionalField]
        private MasterPersonInvolvedIncident[] InvolvedIncidentsField;

        [OptionalField]
        private MasterPersonInvolvedVehicle[] InvolvedVehiclesField;

        [OptionalField]
        private MasterPersonInvolvedWarrant[] InvolvedWarrantsField;

        [OptionalField]
        private MasterPersonInvolvement[] InvolvementsField;

        [OptionalField]
        private MasterPersonKnownAssociate[] KnownAssociatesField;

        [OptionalField]
        private string LastNameField;

        [OptionalField]
        private string LicenseStateCodeField;

        [OptionalField]
        private string LocalIdentificationField;

        [OptionalField]
        private MasterPersonMO[] MOsField;

        [OptionalField]
        private string MaritalStatusCodeField;

        [OptionalField]
        private Nullable<int> MasterAddressLinkField;

        [OptionalField]
        private Nullable<int> MasterNameLinkField;

        [OptionalField]
        private string MiddleNameField;

        [OptionalField]
        private string MiscellaneousIdentificationStateField;

        [OptionalField]
        private string MonikerField;

        [OptionalField]
        private string NameSuffixField;

        [OptionalField]
        private MasterPersonNarrative[] NarrativesField;

        [OptionalField]
        private string NextOfKinField;

        [OptionalField]
        private string OccupationCodeField;

        [OptionalField]
        private string OccupationTextField;

        [OptionalField]
        private string Phone1Field;

        [OptionalField]
        private string Phone2Field;

        [OptionalField]
        private string Phone3Field;

        [OptionalField]
        private string PlaceOfBirthField;

        [OptionalField]
        private MasterPersonPreviousAddress[] PreviousAddressesField;

        [OptionalField]
        private string RaceTextField;

        [OptionalField]
        private MasterPersonRelativeAddress RelativeAddressField;

        [OptionalField]
        private string ResidentStatusCodeField;

        [OptionalField]
        private string SBINumberField;

        [OptionalField]
        private Nullable<bool> SMTFlagField;

        [OptionalField]
        private string SSNField;

        [OptionalField]
        private string SexCodeField;

        [OptionalField]
        private string SkinTypeCodeField;

        [OptionalField]
        private MasterPersonStreetName[] StreetNamesField;

        [OptionalField]
        private Nullable<int> WeightField;

        [DataMember]
        public MasterPersonActiveWarrant[] ActiveWarrants
        {
            get { return this.ActiveWarrantsField; }
            set
            {
                if (!ReferenceEquals(this.ActiveWarrantsField, value))
                {
                    this.ActiveWarrantsField = value;
                    this.RaisePropertyChanged("ActiveWarrants");
                }
            }
        }

        [DataMember]
        public MasterPersonAddress Address
        {
            get { return this.AddressField; }
            set
            {
                if (!ReferenceEquals(this.AddressField, value))
                {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }

        [DataMember]
        public MasterPersonAffiliatedGangs[] AffiliatedGangs
        {
            get { return this.AffiliatedGangsField; }
            set
            {
                if (!ReferenceEquals(this.AffiliatedGangsField, value))
                {
                    this.AffiliatedGangsField = value;
                    this.RaisePropertyChanged("AffiliatedGangs");
                }
            }
        }

        [DataMember]
        public string Age
        {
            get { return this.AgeField; }
            set
            {
                if (!ReferenceEquals(this.AgeField, value))
                {
                    this.AgeField = value;
                    this.RaisePropertyChanged("Age");
                }
            }
        }

        [DataMember]
        public Nullable<DateTime> AgeAsOf
        {
            get { return this.AgeAsOfField; }
            set
            {
                if (!this.AgeAsOfField.Equals(value))
                {
                    this.AgeAsOfField = value;
                    this.RaisePropertyChanged("AgeAsOf");
                }
            }
        }

        [DataMember]
        public string AgeTo
        {
            get { return this.AgeToField; }
            set
            {
                if (!ReferenceEquals(this.AgeToField, value))
                {
                    this.AgeToField = value;
                    this.RaisePropertyChanged("AgeTo");
                }
            }
        }

        [DataMember]
        public MasterPersonAlert[] Alerts
        {
            get { return this.AlertsField; }
            set
            {
                if (!ReferenceEquals(this.AlertsField, value))
                {
                    this.AlertsField = value;
                    this.RaisePropertyChanged("Alerts");
                }
            }
        }

        [DataMember]
        public string Alias
        {
            get { return this.AliasField; }
            set
            {
                if (!ReferenceEquals(this.AliasField, value))
                {
                    this.AliasField = value;
                    this.RaisePropertyChanged("Alias");
                }
            }
        }

        [DataMember]
        public AMasterPersonAlias[] Aliases
        {
            get { return this.AliasesField; }
            set
            {
                if (!ReferenceEquals(this.AliasesField, value))
                {
                    this.AliasesField = value;
                    this.RaisePropertyChanged("Aliases");
                }
            }
        }

        [DataMember]
        public MasterPersonAttachment[] Attachments
        {
            get { return this.AttachmentsField; }
            set
            {
                if (!ReferenceEquals(this.AttachmentsField, value))
                {
                    this.AttachmentsField = value;
                    this.RaisePropertyChanged("Attachments");
                }
            }
        }

        [DataMember]
        public MasterPersonAttorney Attorney
        {
            get { return this.AttorneyField; }
            set
            {
                if (!ReferenceEquals(this.AttorneyField, value))
                {
                    this.AttorneyField = value;
                    this.RaisePropertyChanged("Attorney");
                }
            }
        }

        [DataMember]
        public MasterPersonBodyMark[] BodyMarks
        {
            get { return this.BodyMarksField; }
            set
            {
                if (!ReferenceEquals(this.BodyMarksField, value))
                {
                    this.BodyMarksField = value;
                    this.RaisePropertyChanged("BodyMarks");
                }
            }
        }

        [DataMember]
        public string BuildText
        {
            get { return this.BuildTextField; }
            set
            {
                if (!ReferenceEquals(this.BuildTextField, value))
                {
                    this.BuildTextField = value;
                    this.RaisePropertyChanged("BuildText");
                }
            }
        }

        [DataMember]
        public MasterPersonConfinement[] Confinements
        {
            get { return this.ConfinementsField; }
            set
            {
                if (!ReferenceEquals(this.ConfinementsField, value))
                {
                    this.ConfinementsField = value;
                    this.RaisePropertyChanged("Confinements");
                }
            }
        }

        [DataMember]
        public MasterPersonCurrentConfinement CurrentConfinement
        {
            get { return this.CurrentConfinementField; }
            set
            {
                if (!ReferenceEquals(this.CurrentConfinementField, value))
                {
                    this.CurrentConfinementField = value;
                    this.RaisePropertyChanged("CurrentConfinement");
                }
            }
        }

        [DataMember]
        public MasterPersonCurrentImage CurrentImage
        {
            get { return this.CurrentImageField; }
            set
            {
                if (!ReferenceEquals(this.CurrentImageField, value))
                {
                    this.CurrentImageField = value;
                    this.RaisePropertyChanged("CurrentImage");
                }
            }
        }

        [DataMember]
        public Nullable<DateTime> DateOfBirth
        {
            get { return this.DateOfBirthField; }
            set
            {
                if (!this.DateOfBirthField.Equals(value))
                {
                    this.DateOfBirthField = value;
                    this.RaisePropertyChanged("DateOfBirth");
                }
            }
        }

        [DataMember]
        public string DriversLicenseNumber
        {
            get { return this.DriversLicenseNumberField; }
            set
            {
                if (!ReferenceEquals(this.DriversLicenseNumberField, value))
                {
                    this.DriversLicenseNumberField = value;
                    this.RaisePropertyChanged("DriversLicenseNumber");
                }
            }
        }

        [DataMember]
        public MasterPersonEmployerAddress EmployerAddress
        {
            get { return this.EmployerAddressField; }
            set
            {
                if (!ReferenceEquals(this.EmployerAddressField, value))
                {
                    this.EmployerAddressField = value;
                    this.RaisePropertyChanged("EmployerAddress");
                }
            }
        }

        [DataMember]
        public string EmployerName
        {
            get { return this.EmployerNameField; }
            set
            {
                if (!ReferenceEquals(this.EmployerNameField, value))
                {
                    this.EmployerNameField = value;
                    this.RaisePropertyChanged("EmployerName");
                }
            }
        }

        [DataMember]
        public string EmployerPhone
        {
            get { return this.EmployerPhoneField; }
            set
            {
                if (!ReferenceEquals(this.EmployerPhoneField, value))
                {
                    this.EmployerPhoneField = value;
                    this.RaisePropertyChanged("EmployerPhone");
                }
            }
        }

        [DataMember]
        public string EthnicityText
        {
            get { return this.EthnicityTextField; }
            set
            {
                if (!ReferenceEquals(this.EthnicityTextField, value))
                {
                    this.EthnicityTextField = value;
                    this.RaisePropertyChanged("EthnicityText");
                }
            }
        }

        [DataMember]
        public string EyeColorText
        {
            get { return this.EyeColorTextField; }
            set
            {
                if (!ReferenceEquals(this.EyeColorTextField, value))
                {
                    this.EyeColorTextField = value;
                    this.RaisePropertyChanged("EyeColorText");
                }
            }
        }

        [DataMember]
        public string FBINumber
        {
            get { return this.FBINumberField; }
            set
            {
                if (!ReferenceEquals(this.FBINumberField, value))
                {
                    this.FBINumberField = value;
                    this.RaisePropertyChanged("FBINumber");
                }
            }
        }

        [DataMember]
        public string FacialHair1Text
        {
            get { return this.FacialHair1TextField; }
            set
            {
                if (!ReferenceEquals(this.FacialHair1TextField, value))
                {
                    this.FacialHair1TextField = value;
                    this.RaisePropertyChanged("FacialHair1Text");
                }
            }
        }

        [DataMember]
        public string Fingerprint1
        {
            get { return this.Fingerprint1Field; }
            set
            {
                if (!ReferenceEquals(this.Fingerprint1Field, value))
                {
                    this.Fingerprint1Field = value;
                    this.RaisePropertyChanged("Fingerprint1");
                }
            }
        }

        [DataMember]
        public string Fingerprint10
        {
            get { return this.Fingerprint10Field; }
            set
            {
                if (!ReferenceEquals(this.Fingerprint10Field, value))
                {
                    this.Fingerprint10Field = value;
                    this.RaisePropertyChanged("Fingerprint10");
                }
            }
        }

        [DataMember]
        public string Fingerprint2
        {
            get { return this.Fingerprint2Field; }
            set
            {
                if (!ReferenceEquals(this.Fingerprint2Field, value))
                {
                    this.Fingerprint2Field = value;
                    this.RaisePropertyChanged("Fingerprint2");
                }
            }
        }

        [DataMember]
        public string Fingerprint3
        {
            get { return this.Fingerprint3Field; }
            set
            {
                if (!ReferenceEquals(this.Fingerprint3Field, value))
                {
                    this.Fingerprint3Field = value;
                    this.RaisePropertyChanged("Fingerprint3");
                }
            }
        }

        [DataMember]
        public string Fingerprint4
        {
            get { return this.Fingerprint4Field; }
            set
            {
                if (!ReferenceEquals(this.Fingerprint4Field, value))
                {
                    this.Fingerprint4Field = value;
                    this.RaisePropertyChanged("Fingerprint4");
                }
            }
        }

        [DataMember]
        public string Fingerprint5
        {
            get { return this.Fingerprint5Field; }
            set
            {
                if (!ReferenceEquals(this.Fingerprint5Field, value))
                {
                    this.Fingerprint5Field = value;
                    this.RaisePropertyChanged("Fingerprint5");
                }
            }
        }

        [DataMember]
        public string Fingerprint6
        {
            get { return this.Fingerprint6Field; }
            set
            {
                if (!ReferenceEquals(this.Fingerprint6Field, value))
                {
                    this.Fingerprint6Field = value;
                    this.RaisePropertyChanged("Fingerprint6");
                }
            }
        }

        [DataMember]
        public string Fingerprint7
        {
            get { return this.Fingerprint7Field; }
            set
            {
                if (!ReferenceEquals(this.Fingerprint7Field, value))
                {
                    this.Fingerprint7Field = value;
                    this.RaisePropertyChanged("Fingerprint7");
                }
            }
        }

        [DataMember]
        public string Fingerprint8
        {
            get { return this.Fingerprint8Field; }
            set
            {
                if (!ReferenceEquals(this.Fingerprint8Field, value))
                {
                    this.Fingerprint8Field = value;
                    this.RaisePropertyChanged("Fingerprint8");
                }
            }
        }

        [DataMember]
        public string Fingerprint9
        {
            get { return this.Fingerprint9Field; }
            set
            {
                if (!ReferenceEquals(this.Fingerprint9Field, value))
                {
                    this.Fingerprint9Field = value;
                    this.RaisePropertyChanged("Fingerprint9");
                }
            }
        }

        [DataMember]
        public string FirstName
        {
            get { return this.FirstNameField; }
            set
            {
                if (!ReferenceEquals(this.FirstNameField, value))
                {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged("FirstName");
                }
            }
        }

        [DataMember]
        public string FullName
        {
            get { return this.FullNameField; }
            set
            {
                if (!ReferenceEquals(this.FullNameField, value))
                {
                    this.FullNameField = value;
                    this.RaisePropertyChanged("FullName");
                }
            }
        }

        [DataMember]
        public Nullable<bool> GlassesFlag
        {
            get { return this.GlassesFlagField; }
            set
            {
                if (!this.GlassesFlagField.Equals(value))
                {
                    this.GlassesFlagField = value;
                    this.RaisePropertyChanged("GlassesFlag");
                }
            }
        }

        [DataMember]
        public string HairColor1Text
        {
            get { return this.HairColor1TextField; }
            set
            {
                if (!ReferenceEquals(this.HairColor1TextField, value))
                {
                    this.HairColor1TextField = value;
                    this.RaisePropertyChanged("HairColor1Text");
                }
            }
        }

        [DataMember]
        public string HairLengthCode
        {
            get { return this.HairLengthCodeField; }
            set
            {
                if (!ReferenceEquals(this.HairLengthCodeField, value))
                {
                    this.HairLengthCodeField = value;
                    this.RaisePropertyChanged("HairLengthCode");
                }
            }
        }

        [DataMember]
        public string HairStyleCode
        {
            get { return this.HairStyleCodeField; }
            set
            {
                if (!ReferenceEquals(this.HairStyleCodeField, value))
                {
                    this.HairStyleCodeField = value;
                    this.RaisePropertyChanged("HairStyleCode");
                }
            }
        }

        [DataMember]
        public string Height
        {
            get { return this.HeightField; }
            set
            {
                if (!ReferenceEquals(this.HeightField, value))
                {
                    this.HeightField = value;
                    this.RaisePropertyChanged("Height");
                }
            }
        }

        [DataMember]
        public string IdentificationNumber
        {
            get { return this.IdentificationNumberField; }
            set
            {
                if (!ReferenceEquals(this.IdentificationNumberField, value))
                {
                    this.IdentificationNumberField = value;
                    this.RaisePropertyChanged("IdentificationNumber");
                }
            }
        }

        [DataMember]
        public string IdentificationTypeCode
        {
            get { return this.IdentificationTypeCodeField; }
            set
            {
                if (!ReferenceEquals(this.IdentificationTypeCodeField, value))
                {
                    this.IdentificationTypeCodeField = value;
                    this.RaisePropertyChanged("IdentificationTypeCode");
                }
            }
        }

        [DataMember]
        public MasterPersonImage[] Images
        {
            get { return this.ImagesField; }
            set
            {
                if (!ReferenceEquals(this.ImagesField, value))
                {
                    this.ImagesField = value;
                    this.RaisePropertyChanged("Images");
                }
            }
        }

        [DataMember]
        public string InmateNumber
        {
            get { return this.InmateNumberField; }
            set
            {
                if (!ReferenceEquals(this.InmateNumberField, value))
                {
                    this.InmateNumberField = value;
                    this.RaisePropertyChanged("InmateNumber");
                }
            }
        }

        [DataMember]
        public MasterPersonInvolvedArrest[] InvolvedArrests
        {
            get { return this.InvolvedArrestsField; }
            set
            {
                if (!ReferenceEquals(this.InvolvedArrestsField, value))
                {
                    this.InvolvedArrestsField = value;
                    this.RaisePropertyChanged("InvolvedArrests");
                }
            }
        }

        [DataMember]
        public MasterPersonInvolvedCitation[] InvolvedCitations
        {
            get { return this.InvolvedCitationsField; }
            set
            {
                if (!ReferenceEquals(this.InvolvedCitationsField, value))
                {
                    this.InvolvedCitationsField = value;
                    this.RaisePropertyChanged("InvolvedCitations");
                }
            }
        }

        [DataMember]
        public MasterPersonInvolvedCivilPaper[] InvolvedCivilPapers
        {
            get { return this.InvolvedCivilPapersField; }
            set
            {
                if (!ReferenceEquals(this.InvolvedCivilPapersField, value))
                {
                    this.InvolvedCivilPapersField = value;
                    this.RaisePropertyChanged("InvolvedCivilPapers");
                }
            }
        }

        [DataMember]
        public MasterPersonInvolvedFieldInterview[] InvolvedFieldInterviews
        {
            get { return this.InvolvedFieldInterviewsField; }
            set
            {
                if (!ReferenceEquals(this.InvolvedFieldInterviewsField, value))
                {
                    this.InvolvedFieldInterviewsField = value;
                    this.RaisePropertyChanged("InvolvedFieldInterviews");
                }
            }
        }

        [DataMember]
        public MasterPersonInvolvedIncident[] InvolvedIncidents
        {
            get { return this.InvolvedIncidentsField; }
            set
            {
                if (!ReferenceEquals(this.InvolvedIncidentsField, value))
                {
                    this.InvolvedIncidentsField = value;
                    this.RaisePropertyChanged("InvolvedIncidents");
                }
            }
        }

        [DataMember]
        public MasterPersonInvolvedVehicle[] InvolvedVehicles
        {
            get { return this.InvolvedVehiclesField; }
            set
            {
                if (!ReferenceEquals(this.InvolvedVehiclesField, value))
                {
                    this.InvolvedVehiclesField = value;
                    this.RaisePropertyChanged("InvolvedVehicles");
                }
            }
        }

        [DataMember]
        public MasterPersonInvolvedWarrant[] InvolvedWarrants
        {
            get { return this.InvolvedWarrantsField; }
            set
            {
                if (!ReferenceEquals(this.InvolvedWarrantsField, value))
                {
                    this.InvolvedWarrantsField = value;
                    this.RaisePropertyChanged("InvolvedWarrants");
                }
            }
        }

        [DataMember]
        public MasterPersonInvolvement[] Involvements
        {
            get { return this.InvolvementsField; }
            set
            {
                if (!ReferenceEquals(this.InvolvementsField, value))
                {
                    this.InvolvementsField = value;
                    this.RaisePropertyChanged("Involvements");
                }
            }
        }

        [DataMember]
        public MasterPersonKnownAssociate[] KnownAssociates
        {
            get { return this.KnownAssociatesField; }
            set
            {
                if (!ReferenceEquals(this.KnownAssociatesField, value))
                {
                    this.KnownAssociatesField = value;
                    this.RaisePropertyChanged("KnownAssociates");
                }
            }
        }

        [DataMember]
        public string LastName
        {
            get { return this.LastNameField; }
            set
            {
                if (!ReferenceEquals(this.LastNameField, value))
                {
                    this.LastNameField = value;
                    this.RaisePropertyChanged("LastName");
                }
            }
        }

        [DataMember]
        public string LicenseStateCode
        {
            get { return this.LicenseStateCodeField; }
            set
            {
                if (!ReferenceEquals(this.LicenseStateCodeField, value))
                {
                    this.LicenseStateCodeField = value;
                    this.RaisePropertyChanged("LicenseStateCode");
                }
            }
        }

        [DataMember]
        public string LocalIdentification
        {
            get { return this.LocalIdentificationField; }
            set
            {
                if (!ReferenceEquals(this.LocalIdentificationField, value))
                {
                    this.LocalIdentificationField = value;
                    this.RaisePropertyChanged("LocalIdentification");
                }
            }
        }

        [DataMember]
        public MasterPersonMO[] MOs
        {
            get { return this.MOsField; }
            set
            {
                if (!ReferenceEquals(this.MOsField, value))
                {
                    this.MOsField = value;
                    this.RaisePropertyChanged("MOs");
                }
            }
        }

        [DataMember]
        public string MaritalStatusCode
        {
            get { return this.MaritalStatusCodeField; }
            set
            {
                if (!ReferenceEquals(this.MaritalStatusCodeField, value))
                {
                    this.MaritalStatusCodeField = value;
                    this.RaisePropertyChanged("MaritalStatusCode");
                }
            }
        }

        [DataMember]
        public Nullable<int> MasterAddressLink
        {
            get { return this.MasterAddressLinkField; }
            set
            {
                if (!this.MasterAddressLinkField.Equals(value))
                {
                    this.MasterAddressLinkField = value;
                    this.RaisePropertyChanged("MasterAddressLink");
                }
            }
        }

        [DataMember]
        public Nullable<int> MasterNameLink
        {
            get { return this.MasterNameLinkField; }
            set
            {
                if (!this.MasterNameLinkField.Equals(value))
                {
                    this.MasterNameLinkField = value;
                    this.RaisePropertyChanged("MasterNameLink");
                }
            }
        }

        [DataMember]
        public string MiddleName
        {
            get { return this.MiddleNameField; }
            set
            {
                if (!ReferenceEquals(this.MiddleNameField, value))
                {
                    this.MiddleNameField = value;
                    this.RaisePropertyChanged("MiddleName");
                }
            }
        }

        [DataMember]
        public string MiscellaneousIdentificationState
        {
            get { return this.MiscellaneousIdentificationStateField; }
            set
            {
                if (!ReferenceEquals(this.MiscellaneousIdentificationStateField, value))
                {
                    this.MiscellaneousIdentificationStateField = value;
                    this.RaisePropertyChanged("MiscellaneousIdentificationState");
                }
            }
        }

        [DataMember]
        public string Moniker
        {
            get { return this.MonikerField; }
            set
            {
                if (!ReferenceEquals(this.MonikerField, value))
                {
                    this.MonikerField = value;
                    this.RaisePropertyChanged("Moniker");
                }
            }
        }

        [DataMember]
        public string NameSuffix
        {
            get { return this.NameSuffixField; }
            set
            {
                if (!ReferenceEquals(this.NameSuffixField, value))
                {
                    this.NameSuffixField = value;
                    this.RaisePropertyChanged("NameSuffix");
                }
            }
        }

        [DataMember]
        public MasterPersonNarrative[] Narratives
        {
            get { return this.NarrativesField; }
            set
            {
                if (!ReferenceEquals(this.NarrativesField, value))
                {
                    this.NarrativesField = value;
                    this.RaisePropertyChanged("Narratives");
                }
            }
        }

        [DataMember]
        public string NextOfKin
        {
            get { return this.NextOfKinField; }
            set
            {
                if (!ReferenceEquals(this.NextOfKinField, value))
                {
                    this.NextOfKinField = value;
                    this.RaisePropertyChanged("NextOfKin");
                }
            }
        }

        [DataMember]
        public string OccupationCode
        {
            get { return this.OccupationCodeField; }
            set
            {
                if (!ReferenceEquals(this.OccupationCodeField, value))
                {
                    this.OccupationCodeField = value;
                    this.RaisePropertyChanged("OccupationCode");
                }
            }
        }

        [DataMember]
        public string OccupationText
        {
            get { return this.OccupationTextField; }
            set
            {
                if (!ReferenceEquals(this.OccupationTextField, value))
                {
                    this.OccupationTextField = value;
                    this.RaisePropertyChanged("OccupationText");
                }
            }
        }

        [DataMember]
        public string Phone1
        {
            get { return this.Phone1Field; }
            set
            {
                if (!ReferenceEquals(this.Phone1Field, value))
                {
                    this.Phone1Field = value;
                    this.RaisePropertyChanged("Phone1");
                }
            }
        }

        [DataMember]
        public string Phone2
        {
            get { return this.Phone2Field; }
            set
            {
                if (!ReferenceEquals(this.Phone2Field, value))
                {
                    this.Phone2Field = value;
                    this.RaisePropertyChanged("Phone2");
                }
            }
        }

        [DataMember]
        public string Phone3
        {
            get { return this.Phone3Field; }
            set
            {
                if (!ReferenceEquals(this.Phone3Field, value))
                {
                    this.Phone3Field = value;
                    this.RaisePropertyChanged("Phone3");
                }
            }
        }

        [DataMember]
        public string PlaceOfBirth
        {
            get { return this.PlaceOfBirthField; }
            set
            {
                if (!ReferenceEquals(this.PlaceOfBirthField, value))
                {
                    this.PlaceOfBirthField = value;
                    this.RaisePropertyChanged("PlaceOfBirth");
                }
            }
        }

        [DataMember]
        public MasterPersonPreviousAddress[] PreviousAddresses
        {
            get { return this.PreviousAddressesField; }
            set
            {
                if (!ReferenceEquals(this.PreviousAddressesField, value))
                {
                    this.PreviousAddressesField = value;
                    this.RaisePropertyChanged("PreviousAddresses");
                }
            }
        }

        [DataMember]
        public string RaceText
        {
            get { return this.RaceTextField; }
            set
            {
                if (!ReferenceEquals(this.RaceTextField, value))
                {
                    this.RaceTextField = value;
                    this.RaisePropertyChanged("RaceText");
                }
            }
        }

        [DataMember]
        public MasterPersonRelativeAddress RelativeAddress
        {
            get { return this.RelativeAddressField; }
            set
            {
                if (!ReferenceEquals(this.RelativeAddressField, value))
                {
                    this.RelativeAddressField = value;
                    this.RaisePropertyChanged("RelativeAddress");
                }
            }
        }

        [DataMember]
        public string ResidentStatusCode
        {
            get { return this.ResidentStatusCodeField; }
            set
            {
                if (!ReferenceEquals(this.ResidentStatusCodeField, value))
                {
                    this.ResidentStatusCodeField = value;
                    this.RaisePropertyChanged("ResidentStatusCode");
                }
            }
        }

        [DataMember]
        public string SBINumber
        {
            get { return this.SBINumberField; }
            set
            {
                if (!ReferenceEquals(this.SBINumberField, value))
                {
                    this.SBINumberField = value;
                    this.RaisePropertyChanged("SBINumber");
                }
            }
        }

        [DataMember]
        public Nullable<bool> SMTFlag
        {
            get { return this.SMTFlagField; }
            set
            {
                if (!this.SMTFlagField.Equals(value))
                {
                    this.SMTFlagField = value;
                    this.RaisePropertyChanged("SMTFlag");
                }
            }
        }

        [DataMember]
        public string SSN
        {
            get { return this.SSNField; }
            set
            {
                if (!ReferenceEquals(this.SSNField, value))
                {
                    this.SSNField = value;
                    this.RaisePropertyChanged("SSN");
                }
            }
        }

        [DataMember]
        public string SexCode
        {
            get { return this.SexCodeField; }
            set
            {
                if (!ReferenceEquals(this.SexCodeField, value))
                {
                    this.SexCodeField = value;
                    this.RaisePropertyChanged("SexCode");
                }
            }
        }

        [DataMember]
        public string SkinTypeCode
        {
            get { return this.SkinTypeCodeField; }
            set
            {
                if (!ReferenceEquals(this.SkinTypeCodeField, value))
                {
                    this.SkinTypeCodeField = value;
                    this.RaisePropertyChanged("SkinTypeCode");
                }
            }
        }

        [DataMember]
        public MasterPersonStreetName[] StreetNames
        {
            get { return this.StreetNamesField; }
            set
            {
                if (!ReferenceEquals(this.StreetNamesField, value))
                {
                    this.StreetNamesField = value;
                    this.RaisePropertyChanged("StreetNames");
                }
            }
        }

        [DataMember]
        public Nullable<int> Weight
        {
            get { return this.WeightField; }
            set
            {
                if (!this.WeightField.Equals(value))
                {
                    this.WeightField = value;
                    this.RaisePropertyChanged("Weight");
                }
            }
        }

        public MasterPerson()
        {
        }
    }
}
