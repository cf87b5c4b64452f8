using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.IQ.Api.Domain.Common;
using QuaveVik.IQ.Api.Domain.Enums;
using QuaveVik.IQ.Api.Domain.MasterEvent;
using QuaveVik.IQ.Api.Domain.SubEvent;
using QuaveVik.IQ.Common.Mapping.Structures;

namespace QuaveVik.IQ.Api.Domain.Event
{
    public class JailConfinement : EventBaseAttachments
    {
        //  Subevents

        //
        // Summary:
        //     The jailed person.
        //
        // Remarks:
        //     COMMON PROPERTY
        public JailInmate Inmate { get; set; }

        //
        // Summary:
        //     The images contained within the printform.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<IQImage> Images { get; set; }

        //
        // Summary:
        //     The scars, marks and tattoos contained within the printform.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<MNSmt> SMTs { get; set; }

        //
        // Summary:
        //     The incarceration incidents associated to this jail confinement.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<JailIncident> Incidents { get; set; }

        //
        // Summary:
        //     The charges associated to this jail confinement.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<JailCharge> Charges { get; set; }

        //
        // Summary:
        //     List of people approved to visit the inmate
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<JailApprovedVisitor> ApprovedVisitors { get; set; }

        //
        // Summary:
        //     dates the individual has gone out from his residence and has been confined.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<JailWeekenderLogEntry> WeekenderLog { get; set; }

        //
        // Summary:
        //     A list of string fields that contain a person's narrative.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<Narrative> Narratives { get; set; }

        //
        // Summary:
        //     The date an individual is confined to a jail facility as a result of the court
        //     sentencing the individual in the case to a definite sentence of confinement.
        //     This date is not the date, which is derived from the police confinement but
        //     rather the final judicial release date.
        //
        // Value:
        //     Date Time
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public DateTimeOffset? DateConfined { get; set; }
        //
        // Summary:
        //     The login of the record last edited by
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string EditedBy { get; set; }
        //
        // Summary:
        //     The CAD title of the last workstation which edited the record
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string EditedLocation { get; set; }
        //
        // Summary:
        //     The login of the user that created the original record
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string EnteredBy { get; set; }
        //
        // Summary:
        //     The CAD title of the workstation where the record was originally created
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string EnteredLocation { get; set; }
        //
        // Summary:
        //     The name of the officer who signed off as the release officer
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string ReleasingOfficerName { get; set; }
        //
        // Summary:
        //     The date the record was last reviewed
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public DateTimeOffset? DateReview { get; set; }
        //
        // Summary:
        //     Annex name where the subject presently resides.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string AnnexName { get; set; }
        //
        // Summary:
        //     The area type of the current area where the naperson resides
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string AreaType { get; set; }
        //
        // Summary:
        //     The arrest/booking number associated to this event
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string ArrestSequence { get; set; }
        //
        // Summary:
        //     Type of arrest.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string ArrestTypeCode { get; set; }
        //
        // Summary:
        //     Property bank account prefix.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string BankAccount { get; set; }
        //
        // Summary:
        //     Barcode Number
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string Barcode { get; set; }
        //
        // Summary:
        //     The most recent bed number of the person within the cell is stored here. Bed
        //     number is maintained based on commitment records completed containing disposition
        //     type code 06 where the person is confined within this facility.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string BedNumber { get; set; }
        //
        // Summary:
        //     System-assigned booking number. A booking number in combination with the annex
        //     name uniquely identifies each of the different jail confinements the person
        //     has had.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string BookingNumber { get; set; }
        //
        // Summary:
        //     The LDAP login credentials - ‘user-name@domain’ - of the booking officer.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string BookingOfficerIdentification { get; set; }
        //
        // Summary:
        //     The full name of the booking officer.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string BookingOfficerName { get; set; }
        //
        // Summary:
        //     Cell block designation. This field will always have a value.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string CellBlock { get; set; }
        //
        // Summary:
        //     Cell designation
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string CellNumber { get; set; }
        //
        // Summary:
        //     Date when the inmate was classified
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public DateTimeOffset? DateClassification { get; set; }
        //
        // Summary:
        //     Officer name who performed the classification
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string ClassificationOfficer { get; set; }
        //
        // Summary:
        //     Code to indicate which classification form was completed
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string ClassificationTypeCode { get; set; }
        //
        // Summary:
        //     Annex name where the person currently resides.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string CurrentAnnexName { get; set; }
        //
        // Summary:
        //     Area type of the current area where the person resides.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string CurrentAreaType { get; set; }
        //
        // Summary:
        //     Cell block where the person presently resides.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string CurrentCellBlock { get; set; }
        //
        // Summary:
        //     Current cell number.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string CurrentCellNumber { get; set; }
        //
        // Summary:
        //     Current floor number.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string CurrentFloorNumber { get; set; }
        //
        // Summary:
        //     Custody level.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string CustodyLevel { get; set; }
        //
        // Summary:
        //     Date the inmate was last accessed within the module.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public DateTimeOffset? DateAccessed { get; set; }
        //
        // Summary:
        //     Date the inmate was placed in custody.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public DateTimeOffset? DateCustody { get; set; }
        //
        // Summary:
        //     Date the inmate was fingerprinted.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public DateTimeOffset? DateFingerprinted { get; set; }
        //
        // Summary:
        //     Date the inmate was permitted to use the phone.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public DateTimeOffset? DatePhone { get; set; }
        //
        // Summary:
        //     Date the inmate was released.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public DateTimeOffset? DateReleased { get; set; }
        //
        // Summary:
        //     Date the person was last searched.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public DateTimeOffset? DateSearched { get; set; }
        //
        // Summary:
        //     Flag value is N or Y.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string DetainerFlag { get; set; }
        //
        // Summary:
        //     Type of detention the person is being held under.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string DetentionTypeCode { get; set; }
        //
        // Summary:
        //     Final check indicator. Indicates to the program wether another jail confinement
        //     should be created after lodging a person in a jail module. Program logic has
        //     been built in preceding maintenance releases to create subsequent jail confinements
        //     when the TRAN-IN field has a value of disciplinary or court. After a confinement
        //     is created for a court event, this final check field is set to Y so that after
        //     data is saved to the jail confinement record for the court event, the system
        //     will prompt the user to release the subject or to remain with the current confinement.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string FinalCheck { get; set; }
        //
        // Summary:
        //     Floor number where the person resides.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string FloorNumber { get; set; }
        //
        // Summary:
        //     If the person is being held for another jurisdiction
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string HoldFor { get; set; }
        //
        // Summary:
        //     Locality that the inmate is being held for.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string HoldForLocality { get; set; }
        //
        // Summary:
        //     Indicates the confinement that is associated to the jail the person confinement
        //     module (true). When a person is confined in another facility, this flag should
        //     be created setting the jail confinement is managed on another system and is
        //     treated as inactive confinements (false).
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public bool InThisFacilityFlag { get; set; }
        //
        // Summary:
        //     Bloodalcohol value and degree of inebriated
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string Inebriated { get; set; }
        //
        // Summary:
        //     Inmate type code
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string InmateTypeCode { get; set; }
        //
        // Summary:
        //     Reason the inmate is confined.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string JLSReasonConfinedCode { get; set; }
        //
        // Summary:
        //     Reason the person is being released from jail.  Required to be sent to LIDS
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string JLSReleaseReasonCode { get; set; }
        //
        // Summary:
        //     Date of last NCIC check
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public DateTimeOffset? DateLastNCIC { get; set; }
        //
        // Summary:
        //     NCIC results
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string NCICResult { get; set; }
        //
        // Summary:
        //     Other numbers such as PRSA, SID, FBI, etc.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string OtherNumber { get; set; }
        //
        // Summary:
        //     Phone contact status
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public bool? PhoneAttemptFlag { get; set; }
        //
        // Summary:
        //     Flag value is N or Y.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public bool? PhoneBondsmanFlag { get; set; }
        //
        // Summary:
        //     Flag value is N or Y.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public bool? PhoneDeclineFlag { get; set; }
        //
        // Summary:
        //     Flag value is N or Y.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public bool? PhoneEmployerFlag { get; set; }
        //
        // Summary:
        //     Flag value is N or Y.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public bool? PhoneFriendFlag { get; set; }
        //
        // Summary:
        //     Flag value is N or Y.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public bool? PhoneNoContactFlag { get; set; }
        //
        // Summary:
        //     Flag value is N or Y.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public bool? PhoneRelativeFlag { get; set; }
        //
        // Summary:
        //     Probation parole agent name
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string ProbationParoleAgent { get; set; }
        //
        // Summary:
        //     Probation parole agent phone number
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string ProbationParolePhone { get; set; }
        //
        // Summary:
        //     Type of probation-parole agent the person is dealing with.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string ProbationParoleType { get; set; }
        //
        // Summary:
        //     Code of the reason inmate is being released.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string ReasonReleasedCode { get; set; }
        //
        // Summary:
        //     Indicates the receipt of issued property was signed by recipient. This is an
        //     on / off flag for update to item signed date.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public bool? ReceiptSignFlag { get; set; }
        //
        // Summary:
        //     Date that indicates when the receipt of issued property was signed by the recipient.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public DateTimeOffset? ReceiptSignDate { get; set; }
        //
        // Summary:
        //     Indicates the admittance of refusal form was signed by the recipient.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public bool? RefusedAdmitSignFlag { get; set; }
        //
        // Summary:
        //     Date that indicates when the admittance of refusal form was signed by the recipient.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public DateTimeOffset? RefusedAdmitSignDate { get; set; }
        //
        // Summary:
        //     Reimbursement
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string Reimburse { get; set; }
        //
        // Summary:
        //     The LDAP login credentials - ‘user-name@domain’ - of the release officer.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string ReleasingOfficerIdentification { get; set; }
        //
        // Summary:
        //     Indicates if the event has been sealed from common users
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public bool Sealed { get; set; }
        //
        // Summary:
        //     The LDAP login credentials - ‘user-name@domain’ - of the searching officer.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string SearchingOfficerIdentification { get; set; }
        //
        // Summary:
        //     The full name of the searching officer.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string SearchingOfficerName { get; set; }
        //
        // Summary:
        //     Security level value
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string SecurityLevel { get; set; }
        //
        // Summary:
        //     Searching officer's department
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string SearchingOfficerDepartment { get; set; }
        //
        // Summary:
        //     Temporary out flag
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public bool? TemporaryOutFlag { get; set; }
        //
        // Summary:
        //     Completed form transaction number.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string TransactionNumber { get; set; }
        //
        // Summary:
        //     ID from the jail being transferred to.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string TransferJailIdentification { get; set; }
        //
        // Summary:
        //     State abbreviation where the inmate is being transferred to.
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string TransferState { get; set; }
        //
        // Summary:
        //     Trustee flag
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public bool? TrusteeFlag { get; set; }
        //
        // Summary:
        //     Code to determine the vehicle disposition
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string VehicleDispositionCode { get; set; }
        //
        // Summary:
        //     Reason in code
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string WhyInCode { get; set; }
        //
        // Summary:
        //     Reason out code
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string WhyOutCode { get; set; }
        //
        // Summary:
        //     Work release flag
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public bool? WorkReleaseFlag { get; set; }
        //
        // Summary:
        //     DOC Incarceration identification.
        //
        // Remarks:
        //     OPTIONAL DEPARTMENT OF CORRECTIONS
        public string IncarcerationIdentification { get; set; }
        //
        // Summary:
        //     Disciplinary incident associated with release in now long a person will be serving
        //     (I.E. User entered ‘Man housed in segregation on 8/23/2000 for 30 days.')
        //
        // Remarks:
        //     OPTIONAL DEPARTMENT OF CORRECTIONS
        public string DisciplinaryIncident { get; set; }
        //
        // Summary:
        //     End of incarceration sentencing for periodic imprisonment, family violence offender
        //     program, work program and periodic imprisonment.
        //
        // Remarks:
        //     OPTIONAL DEPARTMENT OF CORRECTIONS
        public DateTimeOffset? IncarcerationEndDate { get; set; }
        //
        // Summary:
        //     Start of incarceration sentencing for periodic imprisonment, family violence
        //     offender program, work program and periodic imprisonment.
        //
        // Remarks:
        //     OPTIONAL DEPARTMENT OF CORRECTIONS
        public DateTimeOffset? IncarcerationStartDate { get; set; }
        //
        // Summary:
        //     Department of Correcions set number for incarceration.
        //
        // Remarks:
        //     OPTIONAL DEPARTMENT OF CORRECTIONS
        public string IncarcerationNumber { get; set; }
        //
        // Summary:
        //     Date the person is eligible to be paroled.
        //
        // Remarks:
        //     OPTIONAL DEPARTMENT OF CORRECTIONS
        public DateTimeOffset? ParoleEligibilityDate { get; set; }
        //
        // Summary:
        //     Date a person will be preparing to be released (I.E. prepare for court release,
        //     continue job training, pick up money from parents, set up bank account, apartment,
        //     etc.).
        //
        // Remarks:
        //     OPTIONAL DEPARTMENT OF CORRECTIONS
        public DateTimeOffset? PreReleasePreparationDate { get; set; }
        //
        // Summary:
        //     Projected date person will be released
        //
        // Remarks:
        //     OPTIONAL DEPARTMENT OF CORRECTIONS
        public DateTimeOffset? ProjectedReleaseDate { get; set; }
        //
        // Summary:
        //     Projected method of release.
        //
        // Remarks:
        //     OPTIONAL DEPARTMENT OF CORRECTIONS
        public string ProjectedReleaseMethod { get; set; }
        //
        // Summary:
        //     Booking agency.
        //
        // Remarks:
        //     OPTIONAL UPDATE LIDS
        public string BookingAgency { get; set; }
        //
        // Summary:
        //     Single bit on/off IAFIS flag used in UPDATE LIDS processing.
        //
        // Remarks:
        //     OPTIONAL UPDATE LIDS
        public string IAFIS { get; set; }
        //
        // Summary:
        //     Weapon involved text
        //
        // Remarks:
        //     OPTIONAL UPDATE LIDS
        public string SubjectArmedText { get; set; }
        //
        // Summary:
        //     Weapon involved code.
        //
        // Remarks:
        //     OPTIONAL UPDATE LIDS
        public string SubjectArmedCode { get; set; }
        //
        // Summary:
        //     Activity catergory code
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string ActivityCategoryCode { get; set; }
        //
        // Summary:
        //     Arrest Timestamp
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? DateArrest { get; set; }
        //
        // Summary:
        //     Arresting agency name
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string ArrestingAgency { get; set; }
        //
        // Summary:
        //     Case Number
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string CaseNumber { get; set; }
        //
        // Summary:
        //     True if the person is on communitiy supervised. A flag value is either ‘N’ or
        //     ‘Y’, but not both.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? CommunitySupervisionFlag { get; set; }
        //
        // Summary:
        //     Court Date
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? DateCourt { get; set; }
        //
        // Summary:
        //     Date/time last updated in MSSQL
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? DateLastUpdated { get; set; }
        //
        // Summary:
        //     Date event was reported, which usually occurs at call taking.  It defaults to
        //     current date if is not available in the source system.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? DateReported { get; set; }
        //
        // Summary:
        //     Description of the subject armed code/value
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string Subject { get; set; }
        //
        // Summary:
        //     Text enumeration value
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string SubstanceTest { get; set; }
        //
        // Summary:
        //     True if the officer believed the person was under the influence of drugs or alcohol.
        //     A flag value is either ‘N’ or ‘Y’, but not both.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? UnderInfluenceFlag { get; set; }
        //
        // Summary:
        //     Offense type
        //
        // Remarks:
        //     OPTIONAL JMS
        public string OffenseTypeText { get; set; }
        //
        // Summary:
        //     The ssa status code associated to inmate
        //
        // Remarks:
        //     OPTIONAL JMS
        public string InmateSSAStatusCode { get; set; }
        //
        // Summary:
        //     Most recent security form completed for the inmate
        //
        // Remarks:
        //     OPTIONAL JMS
        public string SecurityForm { get; set; }
        //
        // Summary:
        //     The flag value that determines whether a NCIC check was run on this person
        //
        // Remarks:
        //     OPTIONAL JMS
        public bool? NCICCheckFlag { get; set; }
        //
        // Summary:
        //     The comments associated to this person
        //
        // Remarks:
        //     OPTIONAL JMS
        public string Comments { get; set; }
        //
        // Summary:
        //     the activity category text of the Activity category code
        //
        // Remarks:
        //     REFERENCED IN 6.5 RELEASE
        public string ActivityCategoryText { get; set; }
        //
        // Summary:
        //     the classification type text of the inmate
        //
        // Remarks:
        //     REFERENCED IN 6.5 RELEASE
        public string ClassificationTypeText { get; set; }
        //
        // Summary:
        //     the detention type text of the inmate
        //
        // Remarks:
        //     REFERENCED IN 6.5 RELEASE
        public string DetentionTypeText { get; set; }
        //
        // Summary:
        //     the login credential of the fingerprint officer involved with the inmate
        //
        // Remarks:
        //     REFERENCED IN 6.5 RELEASE
        public string FingerPrintOfficerIdentification { get; set; }
        //
        // Summary:
        //     the name of the fingerprint officer involved with the inmate
        //
        // Remarks:
        //     REFERENCED IN 6.5 RELEASE
        public string FingerPrintOfficerName { get; set; }
        //
        // Summary:
        //     the inmate ssa status
        //
        // Remarks:
        //     REFERENCED IN 6.5 RELEASE
        public string InmateSSAStatusText { get; set; }
        //
        // Summary:
        //     the inmate type text
        //
        // Remarks:
        //     REFERENCED IN 6.5 RELEASE
        public string InmateTypeText { get; set; }
        //
        // Summary:
        //     the jls reason confined text
        //
        // Remarks:
        //     REFERENCED IN 6.5 RELEASE
        public string JLSReasonConfinedText { get; set; }
        //
        // Summary:
        //     the jls release reason text for the inmate
        //
        // Remarks:
        //     REFERENCED IN 6.5 RELEASE
        public string JLSReleaseReasonText { get; set; }
        //
        // Summary:
        //     the release method text for the projected release method
        //
        // Remarks:
        //     REFERENCED IN 6.5 RELEASE
        public string ProjectedReleaseMethodText { get; set; }
        //
        // Summary:
        //     the reason released text for the reason release code
        //
        // Remarks:
        //     REFERENCED IN 6.5 RELEASE
        public string ReasonReleasedText { get; set; }
        //
        // Summary:
        //     the vehicle disposition text for the vehicle disposition code
        //
        // Remarks:
        //     REFERENCED IN 6.5 RELEASE
        public string VehicleDispositionText { get; set; }
        //
        // Summary:
        //     the why in text from the code why in code
        //
        // Remarks:
        //     REFERENCED IN 6.5 RELEASE
        public string WhyInText { get; set; }
        //
        // Summary:
        //     the why out text for the why out code.
        //
        // Remarks:
        //     REFERENCED IN 6.5 RELEASE
        public string WhyOutText { get; set; }
        //
        // Summary:
        //     INTELLECTUAL PROPERTY TYPE PROPERTY
        public string ArrestTypeText { get; set; }
        //
        // Summary:
        //     The name of the officer who signed off as the arrest officer
        //
        // Remarks:
        //     OPTIONAL JAIL MANAGEMENT SYSTEM
        public string ArrestingOfficerName { get; set; }
    }
}
