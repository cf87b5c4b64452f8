/*
 * Maps one fixed-width text record of 322 characters onto 52 string properties and back again.
 * Each field has a number, a name, a start position and a width, held in parallel switch tables.
 * Reading tRecBuffer walks the fields in number order, pads each value to its width and joins
 * them. Writing tRecBuffer slices consecutive widths off the incoming string and hands each slice
 * to the matching property. Every property setter caps its value at the field width and then trims
 * or pads it, depending on AutoTrimFields. Building and splitting share the private
 * _recordToBuild, _recordToSplit and _nextStartField state, so each Prep call must run before its
 * matching run of AddToRecord or GetField calls.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so a serialized instance carries the private working fields
    /// (_recordToBuild, _recordToSplit, _nextStartField) along with the 52 field values and the
    /// trim flag. Two tRecBuffer operations running at once on one instance would share those
    /// working fields.
    /// </summary>
    [Serializable]
    public class DVSA10: IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by the first Dispose call, so later calls skip the body of Dispose(bool).
        /// </summary>
        private bool _disposed;          //to detect redundant calls to Dispose
        /// <summary>
        /// When true, setters keep a trimmed value; when false they keep the value right-padded to
        /// the field width. It starts false, but the field initializers are empty strings, so a
        /// field holds padding only after it has been assigned.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The string being split by GetField; only PrepGetField assigns it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField reads; -1 once the record is used up or
        /// a read fails, after which every later GetField returns an empty string.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Accumulates the record while tRecBuffer is read: PrepAddToRecord resets it, AddToRecord
        /// appends to it and GetRecord returns it.
        /// </summary>
        private string _recordToBuild;
        
        //Property that determines whether fields will be automatically
        // trimmed when they are set.
        public bool AutoTrimFields
        {
            // Reading the flag has no side effects; only the setter re-parses the fields.
            get { return _autoTrimFields; }

            set
            {
                // The flag is stored before the buffer round trip that follows. The tRecBuffer
                // getter builds the 322-character record from the current values, and the setter
                // re-splits it under the new mode. Example: turning AutoTrimFields on makes a
                // stored DVSANumber of "AB" plus 18 spaces come back as "AB"; turning it off again
                // pads "AB" back to 20 characters. Doing the round trip before storing the flag
                // would re-parse under the old mode and change nothing.
                _autoTrimFields = value;
                //Call the buffer property with the buffer property in 
                // order to auto-trim any existing fields
                tRecBuffer = tRecBuffer;
            }
        }

        //Property to return the number of fields in the layout class
        public int tFieldCount { get { return 52; } }

        //Property to return the length of the bottom-level record type [RT]
        public Int16 tFixedRecLen { get { return 322; } }

        //Function to return the name of a field based on the number of that
        // field in the layout of the record.
        public string tFieldName(Int16 fieldNumber)
        {
            // Maps field numbers 0 to 51 to names; any other number, negatives included, yields an
            // empty string. This numbering is the order tRecBuffer walks, so it must match
            // tFieldLength, tFieldStartPosition, tGetFieldValue and tSetFieldValue case for case.
            switch (fieldNumber)
            {
                case 0:
                    return "DVSAVictimID";
                case 1:
                    return "DVSANumber";
                case 2:
                    return "SSN";
                case 3:
                    return "UsingDrugs";
                case 4:
                    return "UsingAlcohol";
                case 5:
                    return "PhotosTaken";
                case 6:
                    return "FollowUpPhotosTaken";
                case 7:
                    return "PriorAssaultsCount";
                case 8:
                    return "PriorAssaultsStartDate";
                case 9:
                    return "PriorAssaultsEndDate";
                case 10:
                    return "AdultSelfReportingPastAbuse";
                case 11:
                    return "SexAbuseOngoing";
                case 12:
                    return "SexAbuseStartDate";
                case 13:
                    return "SexAbuseEndDate";
                case 14:
                    return "VisibleInjuries";
                case 15:
                    return "InPain";
                case 16:
                    return "Pregnant";
                case 17:
                    return "NeededMedicalAttention";
                case 18:
                    return "ContactPhone";
                case 19:
                    return "LivingWithSuspect";
                case 20:
                    return "DEANotified";
                case 21:
                    return "SaidSomething";
                case 22:
                    return "SaidWhat";
                case 23:
                    return "GivenVictimRightsPamphlet";
                case 24:
                    return "GivenSafetyPlanPamphlet";
                case 25:
                    return "GaveWrittenStatement";
                case 26:
                    return "UnwillingToGiveSignature";
                case 27:
                    return "UnwillingToMarkResponses";
                case 28:
                    return "OfficerMarkedQuestionaire";
                case 29:
                    return "GivenTemporaryInformation";
                case 30:
                    return "CreatedDate";
                case 31:
                    return "CreatedTime";
                case 32:
                    return "CreatedID";
                case 33:
                    return "ModifiedDate";
                case 34:
                    return "ModifiedTime";
                case 35:
                    return "ModifiedID";
                case 36:
                    return "UsingComputer";
                case 37:
                    return "ExIntimatePartner";
                case 38:
                    return "Cohabitant";
                case 39:
                    return "ChildInCommon";
                case 40:
                    return "NJOffense";
                case 41:
                    return "NJDisability";
                case 42:
                    return "NJCriminalNeglectYN";
                case 43:
                    return "NJChildrenPresent";
                case 44:
                    return "NJInjWeaponUsed1";
                case 45:
                    return "NJInjWeaponUsed2";
                case 46:
                    return "NJInjWeaponUsed3";
                case 47:
                    return "NJInjWeaponSeized1YN";
                case 48:
                    return "NJInjWeaponSeized2YN";
                case 49:
                    return "NJInjWeaponSeized3YN";
                case 50:
                    return "NJWasCPPCalledYN";
                case 51:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        //Function to return the number of a field based on the name of that
        // field in the layout of the record. Returns -1 if fieldName not found.
        public Int16 tFieldByName(string fieldName)
        {
            // Inverse of tFieldName. Matching is exact and case-sensitive, so "ssn" returns -1
            // just like an unknown name. A null name also falls to the default and returns -1.
            switch (fieldName)
            {
                case "DVSAVictimID":
                    return 0;
                case "DVSANumber":
                    return 1;
                case "SSN":
                    return 2;
                case "UsingDrugs":
                    return 3;
                case "UsingAlcohol":
                    return 4;
                case "PhotosTaken":
                    return 5;
                case "FollowUpPhotosTaken":
                    return 6;
                case "PriorAssaultsCount":
                    return 7;
                case "PriorAssaultsStartDate":
                    return 8;
                case "PriorAssaultsEndDate":
                    return 9;
                case "AdultSelfReportingPastAbuse":
                    return 10;
                case "SexAbuseOngoing":
                    return 11;
                case "SexAbuseStartDate":
                    return 12;
                case "SexAbuseEndDate":
                    return 13;
                case "VisibleInjuries":
                    return 14;
                case "InPain":
                    return 15;
                case "Pregnant":
                    return 16;
                case "NeededMedicalAttention":
                    return 17;
                case "ContactPhone":
                    return 18;
                case "LivingWithSuspect":
                    return 19;
                case "DEANotified":
                    return 20;
                case "SaidSomething":
                    return 21;
                case "SaidWhat":
                    return 22;
                case "GivenVictimRightsPamphlet":
                    return 23;
                case "GivenSafetyPlanPamphlet":
                    return 24;
                case "GaveWrittenStatement":
                    return 25;
                case "UnwillingToGiveSignature":
                    return 26;
                case "UnwillingToMarkResponses":
                    return 27;
                case "OfficerMarkedQuestionaire":
                    return 28;
                case "GivenTemporaryInformation":
                    return 29;
                case "CreatedDate":
                    return 30;
                case "CreatedTime":
                    return 31;
                case "CreatedID":
                    return 32;
                case "ModifiedDate":
                    return 33;
                case "ModifiedTime":
                    return 34;
                case "ModifiedID":
                    return 35;
                case "UsingComputer":
                    return 36;
                case "ExIntimatePartner":
                    return 37;
                case "Cohabitant":
                    return 38;
                case "ChildInCommon":
                    return 39;
                case "NJOffense":
                    return 40;
                case "NJDisability":
                    return 41;
                case "NJCriminalNeglectYN":
                    return 42;
                case "NJChildrenPresent":
                    return 43;
                case "NJInjWeaponUsed1":
                    return 44;
                case "NJInjWeaponUsed2":
                    return 45;
                case "NJInjWeaponUsed3":
                    return 46;
                case "NJInjWeaponSeized1YN":
                    return 47;
                case "NJInjWeaponSeized2YN":
                    return 48;
                case "NJInjWeaponSeized3YN":
                    return 49;
                case "NJWasCPPCalledYN":
                    return 50;
                case "Filler":
                    return 51;
                default:
                    return -1;
            }
        }

        //Function to return the beginning position of a field based on the
        // number of that field in the layout of the record.
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based offsets within the 322-character buffer. Each start equals the previous
            // start plus the previous width: field 2 starts at 36 + 20 = 56, and Filler starts at
            // 244 and ends at 244 + 78 = 322. tRecBuffer never reads this table and splits by
            // walking widths in order. A width changed in tFieldLength therefore needs every later
            // start here shifted to keep the two tables in agreement.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 36;
                case 2:
                    return 56;
                case 3:
                    return 67;
                case 4:
                    return 68;
                case 5:
                    return 69;
                case 6:
                    return 70;
                case 7:
                    return 71;
                case 8:
                    return 72;
                case 9:
                    return 80;
                case 10:
                    return 88;
                case 11:
                    return 89;
                case 12:
                    return 90;
                case 13:
                    return 98;
                case 14:
                    return 106;
                case 15:
                    return 107;
                case 16:
                    return 108;
                case 17:
                    return 109;
                case 18:
                    return 110;
                case 19:
                    return 124;
                case 20:
                    return 125;
                case 21:
                    return 126;
                case 22:
                    return 127;
                case 23:
                    return 177;
                case 24:
                    return 178;
                case 25:
                    return 179;
                case 26:
                    return 180;
                case 27:
                    return 181;
                case 28:
                    return 182;
                case 29:
                    return 183;
                case 30:
                    return 184;
                case 31:
                    return 192;
                case 32:
                    return 196;
                case 33:
                    return 203;
                case 34:
                    return 211;
                case 35:
                    return 215;
                case 36:
                    return 222;
                case 37:
                    return 223;
                case 38:
                    return 224;
                case 39:
                    return 225;
                case 40:
                    return 226;
                case 41:
                    return 228;
                case 42:
                    return 229;
                case 43:
                    return 230;
                case 44:
                    return 231;
                case 45:
                    return 234;
                case 46:
                    return 237;
                case 47:
                    return 240;
                case 48:
                    return 241;
                case 49:
                    return 242;
                case 50:
                    return 243;
                case 51:
                    return 244;
                // Field 0 also starts at 0, so this value cannot mark an invalid number; callers
                // who need that check use tFieldName, which returns an empty string.
                default: // fieldNumber was invalid
                    return 0;
            }
	    }

        //Function to return the length of a field based on the number of 
        // that field in the layout of the record.
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // Widths in characters. They sum to 322, the value of tFixedRecLen, and are the sizes
            // tRecBuffer uses both to pad fields into the buffer and to slice them back out. Each
            // property setter repeats its width as a literal cap, so a width change must be made
            // in both places.
            switch (fieldNumber)
            {
                case 0:  //'[STRING]'
                    return 36;
                case 1:  //'[STRING]'
                    return 20;
                case 2:  //'[STRING]'
                    return 11;
                case 3:  //'[STRING]'
                    return 1;
                case 4:  //'[STRING]'
                    return 1;
                case 5:  //'[STRING]'
                    return 1;
                case 6:  //'[STRING]'
                    return 1;
                case 7:  //'[STRING]'
                    return 1;
                case 8:  //'[STRING]'
                    return 8;
                case 9:  //'[STRING]'
                    return 8;
                case 10:  //'[STRING]'
                    return 1;
                case 11:  //'[STRING]'
                    return 1;
                case 12:  //'[STRING]'
                    return 8;
                case 13:  //'[STRING]'
                    return 8;
                case 14:  //'[STRING]'
                    return 1;
                case 15:  //'[STRING]'
                    return 1;
                case 16:  //'[STRING]'
                    return 1;
                case 17:  //'[STRING]'
                    return 1;
                case 18:  //'[STRING]'
                    return 14;
                case 19:  //'[STRING]'
                    return 1;
                case 20:  //'[STRING]'
                    return 1;
                case 21:  //'[STRING]'
                    return 1;
                case 22:  //'[STRING]'
                    return 50;
                case 23:  //'[STRING]'
                    return 1;
                case 24:  //'[STRING]'
                    return 1;
                case 25:  //'[STRING]'
                    return 1;
                case 26:  //'[STRING]'
                    return 1;
                case 27:  //'[STRING]'
                    return 1;
                case 28:  //'[STRING]'
                    return 1;
                case 29:  //'[STRING]'
                    return 1;
                case 30:  //'[STRING]'
                    return 8;
                case 31:  //'[STRING]'
                    return 4;
                case 32:  //'[STRING]'
                    return 7;
                case 33:  //'[STRING]'
                    return 8;
                case 34:  //'[STRING]'
                    return 4;
                case 35:  //'[STRING]'
                    return 7;
                case 36:  //'[STRING]'
                    return 1;
                case 37:  //'[STRING]'
                    return 1;
                case 38:  //'[STRING]'
                    return 1;
                case 39:  //'[STRING]'
                    return 1;
                case 40:  //'[STRING]'
                    return 2;
                case 41:  //'[STRING]'
                    return 1;
                case 42:  //'[STRING]'
                    return 1;
                case 43:  //'[STRING]'
                    return 1;
                case 44:  //'[STRING]'
                    return 3;
                case 45:  //'[STRING]'
                    return 3;
                case 46:  //'[STRING]'
                    return 3;
                case 47:  //'[STRING]'
                    return 1;
                case 48:  //'[STRING]'
                    return 1;
                case 49:  //'[STRING]'
                    return 1;
                case 50:  //'[STRING]'
                    return 1;
                case 51:  //'[STRING]'
                    return 78;
                // Unknown numbers report a width of 0. tRecBuffer's loop stays within 0 to 51 and
                // never asks for one.
                default: // fieldNumber was invalid
                    return 0;
            }
        }
	
	    //Function to return the value of a field based on the number of that
	    // field.
	    public string tGetFieldValue(Int16 fieldNumber)
        {
            // Returns the property value as stored: trimmed if AutoTrimFields was on when it was
            // set, padded to full width if it was off, or empty if the field was never assigned.
            switch (fieldNumber)
            {
                case 0:
                    return DVSAVictimID;
                case 1:
                    return DVSANumber;
                case 2:
                    return SSN;
                case 3:
                    return UsingDrugs;
                case 4:
                    return UsingAlcohol;
                case 5:
                    return PhotosTaken;
                case 6:
                    return FollowUpPhotosTaken;
                case 7:
                    return PriorAssaultsCount;
                case 8:
                    return PriorAssaultsStartDate;
                case 9:
                    return PriorAssaultsEndDate;
                case 10:
                    return AdultSelfReportingPastAbuse;
                case 11:
                    return SexAbuseOngoing;
                case 12:
                    return SexAbuseStartDate;
                case 13:
                    return SexAbuseEndDate;
                case 14:
                    return VisibleInjuries;
                case 15:
                    return InPain;
                case 16:
                    return Pregnant;
                case 17:
                    return NeededMedicalAttention;
                case 18:
                    return ContactPhone;
                case 19:
                    return LivingWithSuspect;
                case 20:
                    return DEANotified;
                case 21:
                    return SaidSomething;
                case 22:
                    return SaidWhat;
                case 23:
                    return GivenVictimRightsPamphlet;
                case 24:
                    return GivenSafetyPlanPamphlet;
                case 25:
                    return GaveWrittenStatement;
                case 26:
                    return UnwillingToGiveSignature;
                case 27:
                    return UnwillingToMarkResponses;
                case 28:
                    return OfficerMarkedQuestionaire;
                case 29:
                    return GivenTemporaryInformation;
                case 30:
                    return CreatedDate;
                case 31:
                    return CreatedTime;
                case 32:
                    return CreatedID;
                case 33:
                    return ModifiedDate;
                case 34:
                    return ModifiedTime;
                case 35:
                    return ModifiedID;
                case 36:
                    return UsingComputer;
                case 37:
                    return ExIntimatePartner;
                case 38:
                    return Cohabitant;
                case 39:
                    return ChildInCommon;
                case 40:
                    return NJOffense;
                case 41:
                    return NJDisability;
                case 42:
                    return NJCriminalNeglectYN;
                case 43:
                    return NJChildrenPresent;
                case 44:
                    return NJInjWeaponUsed1;
                case 45:
                    return NJInjWeaponUsed2;
                case 46:
                    return NJInjWeaponUsed3;
                case 47:
                    return NJInjWeaponSeized1YN;
                case 48:
                    return NJInjWeaponSeized2YN;
                case 49:
                    return NJInjWeaponSeized3YN;
                case 50:
                    return NJWasCPPCalledYN;
                case 51:
                    return Filler;

                // Unknown numbers give an empty string rather than an exception, as tFieldName
                // does.
                default: // fieldNumber was invalid
                    return string.Empty;
            }
	    }

        //Procedure to fill in a field based on the number of that field.
	    public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Routes each value through the public property, so the width cap and the trim-or-pad
            // rule apply. A null fieldValue reaches value.Length in the setter and throws, so
            // callers blank a field by passing an empty string.
            switch (fieldNumber)
            {
                case 0:
                    DVSAVictimID = fieldValue;
                    break;
                case 1:
                    DVSANumber = fieldValue;
                    break;
                case 2:
                    SSN = fieldValue;
                    break;
                case 3:
                    UsingDrugs = fieldValue;
                    break;
                case 4:
                    UsingAlcohol = fieldValue;
                    break;
                case 5:
                    PhotosTaken = fieldValue;
                    break;
                case 6:
                    FollowUpPhotosTaken = fieldValue;
                    break;
                case 7:
                    PriorAssaultsCount = fieldValue;
                    break;
                case 8:
                    PriorAssaultsStartDate = fieldValue;
                    break;
                case 9:
                    PriorAssaultsEndDate = fieldValue;
                    break;
                case 10:
                    AdultSelfReportingPastAbuse = fieldValue;
                    break;
                case 11:
                    SexAbuseOngoing = fieldValue;
                    break;
                case 12:
                    SexAbuseStartDate = fieldValue;
                    break;
                case 13:
                    SexAbuseEndDate = fieldValue;
                    break;
                case 14:
                    VisibleInjuries = fieldValue;
                    break;
                case 15:
                    InPain = fieldValue;
                    break;
                case 16:
                    Pregnant = fieldValue;
                    break;
                case 17:
                    NeededMedicalAttention = fieldValue;
                    break;
                case 18:
                    ContactPhone = fieldValue;
                    break;
                case 19:
                    LivingWithSuspect = fieldValue;
                    break;
                case 20:
                    DEANotified = fieldValue;
                    break;
                case 21:
                    SaidSomething = fieldValue;
                    break;
                case 22:
                    SaidWhat = fieldValue;
                    break;
                case 23:
                    GivenVictimRightsPamphlet = fieldValue;
                    break;
                case 24:
                    GivenSafetyPlanPamphlet = fieldValue;
                    break;
                case 25:
                    GaveWrittenStatement = fieldValue;
                    break;
                case 26:
                    UnwillingToGiveSignature = fieldValue;
                    break;
                case 27:
                    UnwillingToMarkResponses = fieldValue;
                    break;
                case 28:
                    OfficerMarkedQuestionaire = fieldValue;
                    break;
                case 29:
                    GivenTemporaryInformation = fieldValue;
                    break;
                case 30:
                    CreatedDate = fieldValue;
                    break;
                case 31:
                    CreatedTime = fieldValue;
                    break;
                case 32:
                    CreatedID = fieldValue;
                    break;
                case 33:
                    ModifiedDate = fieldValue;
                    break;
                case 34:
                    ModifiedTime = fieldValue;
                    break;
                case 35:
                    ModifiedID = fieldValue;
                    break;
                case 36:
                    UsingComputer = fieldValue;
                    break;
                case 37:
                    ExIntimatePartner = fieldValue;
                    break;
                case 38:
                    Cohabitant = fieldValue;
                    break;
                case 39:
                    ChildInCommon = fieldValue;
                    break;
                case 40:
                    NJOffense = fieldValue;
                    break;
                case 41:
                    NJDisability = fieldValue;
                    break;
                case 42:
                    NJCriminalNeglectYN = fieldValue;
                    break;
                case 43:
                    NJChildrenPresent = fieldValue;
                    break;
                case 44:
                    NJInjWeaponUsed1 = fieldValue;
                    break;
                case 45:
                    NJInjWeaponUsed2 = fieldValue;
                    break;
                case 46:
                    NJInjWeaponUsed3 = fieldValue;
                    break;
                case 47:
                    NJInjWeaponSeized1YN = fieldValue;
                    break;
                case 48:
                    NJInjWeaponSeized2YN = fieldValue;
                    break;
                case 49:
                    NJInjWeaponSeized3YN = fieldValue;
                    break;
                case 50:
                    NJWasCPPCalledYN = fieldValue;
                    break;
                case 51:
                    Filler = fieldValue;
                    break;
                // Unknown numbers are ignored without an error and leave every field unchanged.
                default: // fieldNumber was invalid
                    break;
            }
        }
	
	    //Procedure to clear the value out of every field in this layout class
	    public void tClearRec()
        {
            // Walks field numbers 0 through tFieldCount - 1, that is 0 to 51, which covers every
            // field including Filler.
            for (Int16 i = 0; i <= tFieldCount - 1; i++)
            {
                // Each field gets an empty string through its setter, so the result depends on
                // AutoTrimFields. With it off, DVSAVictimID becomes 36 spaces and SSN 11 spaces;
                // with it on, every field becomes empty. Either way, tRecBuffer then yields 322
                // spaces.
                tSetFieldValue(i, string.Empty);
            }
        }

        //Procedure to take the RecBuffer property from another object and
        // set all fields in this object based on that buffer.
        public void tClone(object sourceRecObj)
        {
            // Copies by reading the source's tRecBuffer and parsing that string here, so the copy
            // follows this instance's AutoTrimFields setting, not the source's. Only the short
            // type name is compared, and the property is read by reflection. A null source, a name
            // mismatch, or any exception from the reflection read all end in tRecBuffer =
            // string.Empty, which blanks every field as tClearRec does.
            try
            {
                //Make sure source object is not undefined
                if (sourceRecObj != null)
                {
                    //Check to make sure sourceRecObj is of the same type of
                    // object. This will also detect if sourceRecObj is not 
                    // of any object type and then clear the current object.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        //Update the current object from the source object
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        //Clear the current object because the object types
                        // don't match or sourceRecObj is not an object.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    //Clear the current object because the source object didn't
                    // exist or the source object didn't have an RecBuffer
                    // property.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                //Clear the current object because the source object didn't
                // exist or the source object didn't have an RecBuffer
                // property.
                tRecBuffer = string.Empty;
            }
        }

        //CUSTOM PROPERTIES AND METHODS
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            // Setters call this only for values no longer than fieldLength. Trim removes leading
            // as well as trailing whitespace. With trimming on, " 7" stored in the two-character
            // NJOffense is kept as "7" and is rebuilt as "7 " in the buffer. With trimming off,
            // "7" is stored as "7 ".
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the first AddToRecord of a build, or the new fields would be appended to
        /// the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one field to _recordToBuild.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            // A positive fieldLength pads the field to that width. tRecBuffer passes -1 and pads
            // beforehand, so it takes the append-as-is branch. PadRight never shortens a string,
            // so a field longer than fieldLength is appended whole.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// Resets the split state; must run before the first GetField of a parse.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            // A null record is accepted here. It makes the first GetField throw inside its try,
            // which ends the parse with empty fields.
            _recordToSplit = entireRecord;
            // Positions here are 1-based, unlike tFieldStartPosition, which is why Substring is
            // called with _nextStartField - 1.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of _recordToSplit and moves past it. On a 322-character record,
        /// the first call with 36 returns characters 0 to 35 and moves the position to 37. The last
        /// call, for Filler's 78, starts at 245 and moves to 323; that is beyond the length, so the
        /// position becomes -1.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            // Stays empty when the position is already -1, so calls after the end return empty
            // strings without touching the record.
            string thisField = string.Empty;

            // Any exception from the slicing below is absorbed here and never reaches tRecBuffer's
            // setter.
            try
            {
                //Make sure we're not actually going to go beyond the 
                // edge of the string.
                if (_nextStartField > 0)
                {
                    //If fieldLength is greater than 0, then use it to get the 
                    // next substring out. If it's not greater than 0 then a
                    // variable length is being used and the rest of the record
                    // should be returned.
                    if (fieldLength > 0)
                    {
                        // Substring throws if fewer than fieldLength characters remain. On a
                        // 40-character record, the second call needs 20 characters from index 36
                        // but only 4 exist, so it throws and the catch returns empty. Those 4
                        // characters are dropped rather than returned as a short field.
                        thisField = _recordToSplit.Substring(_nextStartField - 1
                            , fieldLength);

                        // Advances by the width just read, which leaves the 1-based position on
                        // the first character of the next field.
                        _nextStartField += fieldLength;

                        //Check to see if it appears that there are more
                        // fields to be returned. If not then set nextStartField
                        // to -1 which will prevent further gets.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A non-positive length takes everything from the current position to the
                        // end and then stops further reads.
                        thisField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                //We were probably past the end of the entire record string. 
                // That's bad. Set NextStartField to -1 to let future calls 
                // know that they shouldn't bother.
                _nextStartField = -1;
                // Covers both an out-of-range slice and a null record. Once -1 is set, every
                // remaining field of the parse comes back empty, and the property setters turn
                // each empty string into blanks.
                return string.Empty;
            }

            // A successful fixed slice is exactly fieldLength characters long, so the setter that
            // receives it takes the trim-or-pad branch, not the truncation branch.
            return thisField;
        }

        /// <summary>
        /// Returns _recordToBuild right-padded to smallestLength when it is shorter. A longer
        /// record is returned as it is and never cut.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string returnRecord = string.Empty;

            // Guarantee a record length of at least the smallestLength
            if (_recordToBuild.Length < smallestLength)
            {
                // Only a positive minimum can cause padding; tRecBuffer passes tFixedRecLen, which
                // is 322.
                if (smallestLength > 0)
                {
                    // PadRight brings the string to exactly smallestLength, so the Substring keeps
                    // the whole padded value.
                    returnRecord =
                        _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnRecord = _recordToBuild;
                }
            }
            else
            {
                // The usual case from tRecBuffer: the 52 padded fields add up to exactly 322
                // characters, which equals tFixedRecLen.
                returnRecord = _recordToBuild;
            }
            return returnRecord;
        }
        


        //IDisposable Members
        public void Dispose()
        {
            // Runs the shared disposal path with disposing set to true, following the standard
            // IDisposable pattern.
            Dispose(true);

            // Tells the runtime not to run a finalizer for this instance.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases nothing. It only records that disposal happened, and repeat calls find
        /// _disposed already true and do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        //Property accessors for fields in this record class
        private const short _fixedRecordLength = 322;
        /// <summary>
        /// The literals 52 and 322 also appear in tFieldCount, tFixedRecLen and the switch tables,
        /// so a layout change must update all of them together.
        /// </summary>
        private const int _fieldCount = 52;
        //	DVSAVictimID As Char(36), DVSAVictimID[STRING] 
        private string _dVSAVictimID = string.Empty;
        //	DVSANumber As Char(20), DVSANumber[STRING] 
        private string _dVSANumber = string.Empty;
        //	SSN As Char(11), SSN[STRING] 
        private string _sSN = string.Empty;
        //	UsingDrugs As Char(1), UsingDrugs[STRING] 
        private string _usingDrugs = string.Empty;
        //	UsingAlcohol As Char(1), UsingAlcohol[STRING] 
        private string _usingAlcohol = string.Empty;
        //	PhotosTaken As Char(1), PhotosTaken[STRING] 
        private string _photosTaken = string.Empty;
        //	FollowUpPhotosTaken As Char(1), FollowUpPhotosTaken[STRING] 
        private string _followUpPhotosTaken = string.Empty;
        //	PriorAssaultsCount As Char(1), PriorAssaultsCount[STRING] 
        private string _priorAssaultsCount = string.Empty;
        //	PriorAssaultsStartDate As Char(8), PriorAssaultsStartDate[STRING] 
        private string _priorAssaultsStartDate = string.Empty;
        //	PriorAssaultsEndDate As Char(8), PriorAssaultsEndDate[STRING] 
        private string _priorAssaultsEndDate = string.Empty;
        //	AdultSelfReportingPastAbuse As Char(1), AdultSelfReportingPastAbuse[STRING] 
        private string _adultSelfReportingPastAbuse = string.Empty;
        //	SexAbuseOngoing As Char(1), SexAbuseOngoing[STRING] 
        private string _sexAbuseOngoing = string.Empty;
        //	SexAbuseStartDate As Char(8), SexAbuseStartDate[STRING] 
        private string _sexAbuseStartDate = string.Empty;
        //	SexAbuseEndDate As Char(8), SexAbuseEndDate[STRING] 
        private string _sexAbuseEndDate = string.Empty;
        //	VisibleInjuries As Char(1), VisibleInjuries[STRING] 
        private string _visibleInjuries = string.Empty;
        //	InPain As Char(1), InPain[STRING] 
        private string _inPain = string.Empty;
        //	Pregnant As Char(1), Pregnant[STRING] 
        private string _pregnant = string.Empty;
        //	NeededMedicalAttention As Char(1), NeededMedicalAttention[STRING] 
        private string _neededMedicalAttention = string.Empty;
        //	ContactPhone As Char(14), ContactPhone[STRING] 
        private string _contactPhone = string.Empty;
        //	LivingWithSuspect As Char(1), LivingWithSuspect[STRING] 
        private string _livingWithSuspect = string.Empty;
        //	DEANotified As Char(1), DEANotified[STRING] 
        private string _dEANotified = string.Empty;
        //	SaidSomething As Char(1), SaidSomething[STRING] 
        private string _saidSomething = string.Empty;
        //	SaidWhat As Char(50), SaidWhat[STRING] 
        private string _saidWhat = string.Empty;
        //	GivenVictimRightsPamphlet As Char(1), GivenVictimRightsPamphlet[STRING] 
        private string _givenVictimRightsPamphlet = string.Empty;
        //	GivenSafetyPlanPamphlet As Char(1), GivenSafetyPlanPamphlet[STRING] 
        private string _givenSafetyPlanPamphlet = string.Empty;
        //	GaveWrittenStatement As Char(1), GaveWrittenStatement[STRING] 
        private string _gaveWrittenStatement = string.Empty;
        //	UnwillingToGiveSignature As Char(1), UnwillingToGiveSignature[STRING] 
        private string _unwillingToGiveSignature = string.Empty;
        //	UnwillingToMarkResponses As Char(1), UnwillingToMarkResponses[STRING] 
        private string _unwillingToMarkResponses = string.Empty;
        //	OfficerMarkedQuestionaire As Char(1), OfficerMarkedQuestionaire[STRING] 
        private string _officerMarkedQuestionaire = string.Empty;
        //	GivenTemporaryInformation As Char(1), GivenTemporaryInformation[STRING] 
        private string _givenTemporaryInformation = string.Empty;
        //	CreatedDate As Char(8), CreatedDate[STRING] 
        private string _createdDate = string.Empty;
        //	CreatedTime As Char(4), CreatedTime[STRING] 
        private string _createdTime = string.Empty;
        //	CreatedID As Char(7), CreatedID[STRING] 
        private string _createdID = string.Empty;
        //	ModifiedDate As Char(8), ModifiedDate[STRING] 
        private string _modifiedDate = string.Empty;
        //	ModifiedTime As Char(4), ModifiedTime[STRING] 
        private string _modifiedTime = string.Empty;
        //	ModifiedID As Char(7), ModifiedID[STRING] 
        private string _modifiedID = string.Empty;
        //	UsingComputer As Char(1), UsingComputer[STRING] 
        private string _usingComputer = string.Empty;
        //	ExIntimatePartner As Char(1), ExIntimatePartner[STRING] 
        private string _exIntimatePartner = string.Empty;
        //	Cohabitant As Char(1), Cohabitant[STRING] 
        private string _cohabitant = string.Empty;
        //	ChildInCommon As Char(1), ChildInCommon[STRING] 
        private string _childInCommon = string.Empty;
        //	NJOffense As Char(2), NJOffense[STRING] 
        private string _nJOffense = string.Empty;
        //	NJDisability As Char(1), NJDisability[STRING] 
        private string _nJDisability = string.Empty;
        //	NJCriminalNeglectYN As Char(1), NJCriminalNeglectYN[STRING] 
        private string _nJCriminalNeglectYN = string.Empty;
        //	NJChildrenPresent As Char(1), NJChildrenPresent[STRING] 
        private string _nJChildrenPresent = string.Empty;
        //	NJInjWeaponUsed1 As Char(3), NJInjWeaponUsed1[STRING] 
        private string _nJInjWeaponUsed1 = string.Empty;
        //	NJInjWeaponUsed2 As Char(3), NJInjWeaponUsed2[STRING] 
        private string _nJInjWeaponUsed2 = string.Empty;
        //	NJInjWeaponUsed3 As Char(3), NJInjWeaponUsed3[STRING] 
        private string _nJInjWeaponUsed3 = string.Empty;
        //	NJInjWeaponSeized1YN As Char(1), NJInjWeaponSeized1YN[STRING] 
        private string _nJInjWeaponSeized1YN = string.Empty;
        //	NJInjWeaponSeized2YN As Char(1), NJInjWeaponSeized2YN[STRING] 
        private string _nJInjWeaponSeized2YN = string.Empty;
        //	NJInjWeaponSeized3YN As Char(1), NJInjWeaponSeized3YN[STRING] 
        private string _nJInjWeaponSeized3YN = string.Empty;
        //	NJWasCPPCalledYN As Char(1), NJWasCPPCalledYN[STRING] 
        private string _nJWasCPPCalledYN = string.Empty;
        //	Filler As Char(78)  Filler[STRING] 
        private string _filler = string.Empty;

        //Public Properties

        //tRecBuffer - Get or set the entire buffer of this record
        public string tRecBuffer
        {
            // Builds the full record from the current field values on every read; nothing is
            // cached between reads.
            get
            {
                // Empties the shared build buffer so this read starts from an empty record.
                PrepAddToRecord();
                // Fields are joined in field-number order, which is also the order of the start
                // positions, so the concatenation reproduces the layout.
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    // Fixed-width fields are padded to their layout width before being appended.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // string.Concat turns a null into an empty string, and PadRight then
                        // widens the value to the field width. Setters cap each value at that
                        // width, so the padded piece is exactly tFieldLength(i) long: a trimmed
                        // "AB" in DVSANumber becomes "AB" plus 18 spaces.
                        AddToRecord(string.Concat(tGetFieldValue(i)).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Appends the value with no padding, so it keeps its own length.
                        AddToRecord(string.Concat(tGetFieldValue(i)), -1);
                    }
                }
                // Guarantees at least 322 characters. With every field at full width, the record
                // is already exactly 322 long.
                return GetRecord(tFixedRecLen);
            }
            // Parses the incoming string into fields in number order, each field taking the next
            // tFieldLength(i) characters.
            set
            {
                // Resets the split position to 1, so each assignment parses from the start of the
                // new value.
                PrepGetField(value);
                // The loop assigns all 52 fields every time. A short or empty value therefore
                // overwrites the trailing fields with blanks instead of leaving their old values.
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // The slice goes through the property, so AutoTrimFields decides whether
                        // it is stored trimmed or at full width. Characters beyond position 322 of
                        // the incoming string are never read.
                        tSetFieldValue(i, string.Concat(GetField(tFieldLength(i))));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // GetField(-1) takes the rest of the record from the current position.
                        tSetFieldValue(i, string.Concat(GetField(-1)));
                    }
                }
            }
        }


        /// <summary>
        /// Field 0, buffer characters 0 to 35, 36 wide.
        /// </summary>
        public string DVSAVictimID
        {
            get { return _dVSAVictimID; }
            // The setter compares the length against the width and then either truncates or calls
            // GetAutoTrimmedField; the other 51 properties follow the same two-way pattern with
            // their own widths.
            set
            {
                // Oversized values are cut to their first 36 characters without trimming, even
                // when AutoTrimFields is on. A null value throws at this length check.
                if (value.Length > 36)
                {
                    _dVSAVictimID = value.Substring(0, 36);
                }
                else
                {
                    // A value of 36 characters or fewer is trimmed or padded to 36 by
                    // GetAutoTrimmedField. An exact 36-character slice from tRecBuffer's setter
                    // lands here.
                    _dVSAVictimID = GetAutoTrimmedField(value, 36);
                }
            }
        }
        /// <summary>
        /// Field 1, characters 36 to 55. Values over 20 characters keep their first 20; shorter
        /// ones are trimmed or padded to 20.
        /// </summary>
        public string DVSANumber
        {
            get { return _dVSANumber; }
            set
            {
                if (value.Length > 20)
                {
                    _dVSANumber = value.Substring(0, 20);
                }
                else
                {
                    _dVSANumber = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 2, characters 56 to 66, 11 wide. A 12-character value loses its last character; a
        /// shorter one follows the trim-or-pad rule.
        /// </summary>
        public string SSN
        {
            get { return _sSN; }
            set
            {
                if (value.Length > 11)
                {
                    _sSN = value.Substring(0, 11);
                }
                else
                {
                    _sSN = GetAutoTrimmedField(value, 11);
                }
            }
        }
        /// <summary>
        /// Field 3, the single character at position 67. Like every one-wide field, it keeps only
        /// the first character of a longer value, so "Yes" is stored as "Y".
        /// </summary>
        public string UsingDrugs
        {
            get { return _usingDrugs; }
            set
            {
                if (value.Length > 1)
                {
                    _usingDrugs = value.Substring(0, 1);
                }
                else
                {
                    _usingDrugs = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 4, character 68, one wide, with the same keep-the-first-character rule.
        /// </summary>
        public string UsingAlcohol
        {
            get { return _usingAlcohol; }
            set
            {
                if (value.Length > 1)
                {
                    _usingAlcohol = value.Substring(0, 1);
                }
                else
                {
                    _usingAlcohol = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 5, character 69, one wide.
        /// </summary>
        public string PhotosTaken
        {
            get { return _photosTaken; }
            set
            {
                if (value.Length > 1)
                {
                    _photosTaken = value.Substring(0, 1);
                }
                else
                {
                    _photosTaken = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 6, character 70, one wide.
        /// </summary>
        public string FollowUpPhotosTaken
        {
            get { return _followUpPhotosTaken; }
            set
            {
                if (value.Length > 1)
                {
                    _followUpPhotosTaken = value.Substring(0, 1);
                }
                else
                {
                    _followUpPhotosTaken = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 7, character 71, one wide; a two-character value keeps only its first character.
        /// </summary>
        public string PriorAssaultsCount
        {
            get { return _priorAssaultsCount; }
            set
            {
                if (value.Length > 1)
                {
                    _priorAssaultsCount = value.Substring(0, 1);
                }
                else
                {
                    _priorAssaultsCount = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 8, characters 72 to 79, eight wide; a longer value keeps its first eight
        /// characters.
        /// </summary>
        public string PriorAssaultsStartDate
        {
            get { return _priorAssaultsStartDate; }
            set
            {
                if (value.Length > 8)
                {
                    _priorAssaultsStartDate = value.Substring(0, 8);
                }
                else
                {
                    _priorAssaultsStartDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 9, characters 80 to 87, eight wide, with the same rule as field 8.
        /// </summary>
        public string PriorAssaultsEndDate
        {
            get { return _priorAssaultsEndDate; }
            set
            {
                if (value.Length > 8)
                {
                    _priorAssaultsEndDate = value.Substring(0, 8);
                }
                else
                {
                    _priorAssaultsEndDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 10, character 88, one wide.
        /// </summary>
        public string AdultSelfReportingPastAbuse
        {
            get { return _adultSelfReportingPastAbuse; }
            set
            {
                if (value.Length > 1)
                {
                    _adultSelfReportingPastAbuse = value.Substring(0, 1);
                }
                else
                {
                    _adultSelfReportingPastAbuse = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 11, character 89, one wide.
        /// </summary>
        public string SexAbuseOngoing
        {
            get { return _sexAbuseOngoing; }
            set
            {
                if (value.Length > 1)
                {
                    _sexAbuseOngoing = value.Substring(0, 1);
                }
                else
                {
                    _sexAbuseOngoing = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 12, characters 90 to 97, eight wide.
        /// </summary>
        public string SexAbuseStartDate
        {
            get { return _sexAbuseStartDate; }
            set
            {
                if (value.Length > 8)
                {
                    _sexAbuseStartDate = value.Substring(0, 8);
                }
                else
                {
                    _sexAbuseStartDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 13, characters 98 to 105, eight wide.
        /// </summary>
        public string SexAbuseEndDate
        {
            get { return _sexAbuseEndDate; }
            set
            {
                if (value.Length > 8)
                {
                    _sexAbuseEndDate = value.Substring(0, 8);
                }
                else
                {
                    _sexAbuseEndDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 14, character 106, one wide.
        /// </summary>
        public string VisibleInjuries
        {
            get { return _visibleInjuries; }
            set
            {
                if (value.Length > 1)
                {
                    _visibleInjuries = value.Substring(0, 1);
                }
                else
                {
                    _visibleInjuries = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 15, character 107, one wide.
        /// </summary>
        public string InPain
        {
            get { return _inPain; }
            set
            {
                if (value.Length > 1)
                {
                    _inPain = value.Substring(0, 1);
                }
                else
                {
                    _inPain = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 16, character 108, one wide.
        /// </summary>
        public string Pregnant
        {
            get { return _pregnant; }
            set
            {
                if (value.Length > 1)
                {
                    _pregnant = value.Substring(0, 1);
                }
                else
                {
                    _pregnant = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 17, character 109, one wide.
        /// </summary>
        public string NeededMedicalAttention
        {
            get { return _neededMedicalAttention; }
            set
            {
                if (value.Length > 1)
                {
                    _neededMedicalAttention = value.Substring(0, 1);
                }
                else
                {
                    _neededMedicalAttention = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 18, characters 110 to 123, 14 wide. With trimming off, a 10-character value is
        /// stored with 4 trailing spaces.
        /// </summary>
        public string ContactPhone
        {
            get { return _contactPhone; }
            set
            {
                if (value.Length > 14)
                {
                    _contactPhone = value.Substring(0, 14);
                }
                else
                {
                    _contactPhone = GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 19, character 124, one wide.
        /// </summary>
        public string LivingWithSuspect
        {
            get { return _livingWithSuspect; }
            set
            {
                if (value.Length > 1)
                {
                    _livingWithSuspect = value.Substring(0, 1);
                }
                else
                {
                    _livingWithSuspect = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 20, character 125, one wide.
        /// </summary>
        public string DEANotified
        {
            get { return _dEANotified; }
            set
            {
                if (value.Length > 1)
                {
                    _dEANotified = value.Substring(0, 1);
                }
                else
                {
                    _dEANotified = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 21, character 126, one wide.
        /// </summary>
        public string SaidSomething
        {
            get { return _saidSomething; }
            set
            {
                if (value.Length > 1)
                {
                    _saidSomething = value.Substring(0, 1);
                }
                else
                {
                    _saidSomething = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 22, characters 127 to 176, 50 wide and the widest field before Filler. Text beyond
        /// 50 characters is dropped on assignment and never reaches the buffer.
        /// </summary>
        public string SaidWhat
        {
            get { return _saidWhat; }
            set
            {
                if (value.Length > 50)
                {
                    _saidWhat = value.Substring(0, 50);
                }
                else
                {
                    _saidWhat = GetAutoTrimmedField(value, 50);
                }
            }
        }
        /// <summary>
        /// Field 23, character 177, one wide.
        /// </summary>
        public string GivenVictimRightsPamphlet
        {
            get { return _givenVictimRightsPamphlet; }
            set
            {
                if (value.Length > 1)
                {
                    _givenVictimRightsPamphlet = value.Substring(0, 1);
                }
                else
                {
                    _givenVictimRightsPamphlet = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 24, character 178, one wide.
        /// </summary>
        public string GivenSafetyPlanPamphlet
        {
            get { return _givenSafetyPlanPamphlet; }
            set
            {
                if (value.Length > 1)
                {
                    _givenSafetyPlanPamphlet = value.Substring(0, 1);
                }
                else
                {
                    _givenSafetyPlanPamphlet = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 25, character 179, one wide.
        /// </summary>
        public string GaveWrittenStatement
        {
            get { return _gaveWrittenStatement; }
            set
            {
                if (value.Length > 1)
                {
                    _gaveWrittenStatement = value.Substring(0, 1);
                }
                else
                {
                    _gaveWrittenStatement = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 26, character 180, one wide.
        /// </summary>
        public string UnwillingToGiveSignature
        {
            get { return _unwillingToGiveSignature; }
            set
            {
                if (value.Length > 1)
                {
                    _unwillingToGiveSignature = value.Substring(0, 1);
                }
                else
                {
                    _unwillingToGiveSignature = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 27, character 181, one wide.
        /// </summary>
        public string UnwillingToMarkResponses
        {
            get { return _unwillingToMarkResponses; }
            set
            {
                if (value.Length > 1)
                {
                    _unwillingToMarkResponses = value.Substring(0, 1);
                }
                else
                {
                    _unwillingToMarkResponses = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 28, character 182, one wide.
        /// </summary>
        public string OfficerMarkedQuestionaire
        {
            get { return _officerMarkedQuestionaire; }
            set
            {
                if (value.Length > 1)
                {
                    _officerMarkedQuestionaire = value.Substring(0, 1);
                }
                else
                {
                    _officerMarkedQuestionaire = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 29, character 183, one wide.
        /// </summary>
        public string GivenTemporaryInformation
        {
            get { return _givenTemporaryInformation; }
            set
            {
                if (value.Length > 1)
                {
                    _givenTemporaryInformation = value.Substring(0, 1);
                }
                else
                {
                    _givenTemporaryInformation = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 30, characters 184 to 191, eight wide.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 31, characters 192 to 195, four wide; a five-character value keeps its first four.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 32, characters 196 to 202, seven wide.
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 33, characters 203 to 210, eight wide.
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 34, characters 211 to 214, four wide.
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 35, characters 215 to 221, seven wide.
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 36, character 222, one wide.
        /// </summary>
        public string UsingComputer
        {
            get { return _usingComputer; }
            set
            {
                if (value.Length > 1)
                {
                    _usingComputer = value.Substring(0, 1);
                }
                else
                {
                    _usingComputer = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 37, character 223, one wide.
        /// </summary>
        public string ExIntimatePartner
        {
            get { return _exIntimatePartner; }
            set
            {
                if (value.Length > 1)
                {
                    _exIntimatePartner = value.Substring(0, 1);
                }
                else
                {
                    _exIntimatePartner = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 38, character 224, one wide.
        /// </summary>
        public string Cohabitant
        {
            get { return _cohabitant; }
            set
            {
                if (value.Length > 1)
                {
                    _cohabitant = value.Substring(0, 1);
                }
                else
                {
                    _cohabitant = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 39, character 225, one wide.
        /// </summary>
        public string ChildInCommon
        {
            get { return _childInCommon; }
            set
            {
                if (value.Length > 1)
                {
                    _childInCommon = value.Substring(0, 1);
                }
                else
                {
                    _childInCommon = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 40, characters 226 to 227, two wide.
        /// </summary>
        public string NJOffense
        {
            get { return _nJOffense; }
            set
            {
                if (value.Length > 2)
                {
                    _nJOffense = value.Substring(0, 2);
                }
                else
                {
                    _nJOffense = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 41, character 228, one wide.
        /// </summary>
        public string NJDisability
        {
            get { return _nJDisability; }
            set
            {
                if (value.Length > 1)
                {
                    _nJDisability = value.Substring(0, 1);
                }
                else
                {
                    _nJDisability = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 42, character 229, one wide.
        /// </summary>
        public string NJCriminalNeglectYN
        {
            get { return _nJCriminalNeglectYN; }
            set
            {
                if (value.Length > 1)
                {
                    _nJCriminalNeglectYN = value.Substring(0, 1);
                }
                else
                {
                    _nJCriminalNeglectYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 43, character 230, one wide.
        /// </summary>
        public string NJChildrenPresent
        {
            get { return _nJChildrenPresent; }
            set
            {
                if (value.Length > 1)
                {
                    _nJChildrenPresent = value.Substring(0, 1);
                }
                else
                {
                    _nJChildrenPresent = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 44, characters 231 to 233, three wide.
        /// </summary>
        public string NJInjWeaponUsed1
        {
            get { return _nJInjWeaponUsed1; }
            set
            {
                if (value.Length > 3)
                {
                    _nJInjWeaponUsed1 = value.Substring(0, 3);
                }
                else
                {
                    _nJInjWeaponUsed1 = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 45, characters 234 to 236, three wide.
        /// </summary>
        public string NJInjWeaponUsed2
        {
            get { return _nJInjWeaponUsed2; }
            set
            {
                if (value.Length > 3)
                {
                    _nJInjWeaponUsed2 = value.Substring(0, 3);
                }
                else
                {
                    _nJInjWeaponUsed2 = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 46, characters 237 to 239, three wide.
        /// </summary>
        public string NJInjWeaponUsed3
        {
            get { return _nJInjWeaponUsed3; }
            set
            {
                if (value.Length > 3)
                {
                    _nJInjWeaponUsed3 = value.Substring(0, 3);
                }
                else
                {
                    _nJInjWeaponUsed3 = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 47, character 240, one wide.
        /// </summary>
        public string NJInjWeaponSeized1YN
        {
            get { return _nJInjWeaponSeized1YN; }
            set
            {
                if (value.Length > 1)
                {
                    _nJInjWeaponSeized1YN = value.Substring(0, 1);
                }
                else
                {
                    _nJInjWeaponSeized1YN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 48, character 241, one wide.
        /// </summary>
        public string NJInjWeaponSeized2YN
        {
            get { return _nJInjWeaponSeized2YN; }
            set
            {
                if (value.Length > 1)
                {
                    _nJInjWeaponSeized2YN = value.Substring(0, 1);
                }
                else
                {
                    _nJInjWeaponSeized2YN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 49, character 242, one wide.
        /// </summary>
        public string NJInjWeaponSeized3YN
        {
            get { return _nJInjWeaponSeized3YN; }
            set
            {
                if (value.Length > 1)
                {
                    _nJInjWeaponSeized3YN = value.Substring(0, 1);
                }
                else
                {
                    _nJInjWeaponSeized3YN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 50, character 243, one wide.
        /// </summary>
        public string NJWasCPPCalledYN
        {
            get { return _nJWasCPPCalledYN; }
            set
            {
                if (value.Length > 1)
                {
                    _nJWasCPPCalledYN = value.Substring(0, 1);
                }
                else
                {
                    _nJWasCPPCalledYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 51, characters 244 to 321, the last 78, which close the record at 322 characters.
        /// When set through tRecBuffer it takes whatever text sits in those positions of the
        /// incoming string.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 78)
                {
                    _filler = value.Substring(0, 78);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 78);
                }
            }
        }
    }
}
