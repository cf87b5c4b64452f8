/*
 * Holds the fixed display texts for record categories as public string constants, and many are
 * built by joining a shorter base constant with a prefix or suffix such as " IN CANADA", " -
 * CAUTION" or "TEMPORARY ". The compiler evaluates these joins, so each field is one finished
 * literal, and editing a base text changes every constant built from it. Being const, the values
 * are copied into any assembly that uses them, so those assemblies must be rebuilt to see an edit.
 */
namespace QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON
{
    public static class Constants
    {
        #region WANTED

        /// <summary>
        /// Base for WantedPerson2, WantedCanada, WantedDetained and WantedLocated; for example
        /// WantedCanada comes out as "WANTED PERSON IN CANADA" and WantedDetained as "DETAINED
        /// WANTED PERSON".
        /// </summary>
        public const string WantedPerson = "WANTED PERSON";
        public const string WantedPerson2 = WantedPerson + " - CAUTION";
        public const string WantedCanada = WantedPerson + " IN CANADA";
        /// <summary>
        /// A standalone literal that does not build on WantedPerson.
        /// </summary>
        public const string WantedOther = "FUGATIVE FROM A FOREIGN COUNTRY";
        #endregion //WANTED

        #region VEHICLE
        /// <summary>
        /// Base for StolenVehicleCanada and, further down, StolenVehicleLatents, which becomes
        /// "STOLEN VEHICLE - HOLD FOR LATENTS".
        /// </summary>
        public const string StolenVehicle = "STOLEN VEHICLE";
        public const string StolenVehicleCanada = StolenVehicle + " IN CANADA";
        #endregion //VEHICLE

        #region PART
        public const string StolenPart = "STOLEN PART";
        public const string StolenPartCanada = StolenPart + " IN CANADA";
        #endregion //PART

        #region GANG
        /// <summary>
        /// Base for CriminalGang1 ("CRIMINAL GANG MEMBER - CAUTION"); ViolentGangMember is its own
        /// literal and does not reuse it.
        /// </summary>
        public const string CriminalGang = "CRIMINAL GANG";
        public const string ViolentGangMember = "VIOLEN GANG MEMBER";
        #endregion //GANG

        public const string StolenGun = "STOLEN GUN";

        #region MISSING PERSON

        /// <summary>
        /// MissingPerson9 is used here before its declaration, which C# allows for constants
        /// because they are evaluated in dependency order, not text order; this gives "MISSING
        /// PERSON OTHER". Two constants must never refer to each other, or compilation fails.
        /// </summary>
        public const string MissingPerson1 = MissingPerson9 + " OTHER";
        public const string MissingPerson2 = MissingPerson9 + " JUVENILE";
        public const string MissingPerson3 = MissingPerson9 + " INVOLUNTARY";
        public const string MissingPerson4 = MissingPerson9 + " DISABLED";
        public const string MissingPerson5 = MissingPerson9 + " DISABILITY";
        public const string MissingPerson6 = MissingPerson9 + " ENDANGERED";
        public const string MissingPerson7 = MissingPerson9 + " CATASTROPHE VICTIM";
        public const string MissingPerson8 = MissingPerson9 + " EMANCIPATED JUVENILE";
        /// <summary>
        /// Base for MissingPerson1 to MissingPerson8, MissingPerson10 and MissingPerson11, so
        /// editing it changes all ten.
        /// </summary>
        public const string MissingPerson9 = "MISSING PERSON";
        #endregion //MISSING PERSON

        /// <summary>
        /// Unlike most entries these three are mixed case, so a case-sensitive comparison against
        /// an upper-case text will not match them.
        /// </summary>
        public const string PotentiallyDangerous = "Potentially Dangerous to U.S. Secret Service Protectee";
        public const string UnidentifiedPersonDeceased = "Unidentified Person Deceased";
        public const string ProbationStatus = "Probation or Supervised Release Status";

        #region SEX OFFENDER

        public const string SexOffender = "SEX OFFENDER";
        public const string SexOffender2 = "SEXUAL OFFENDER";
        #endregion //SEX OFFENDER

        #region SECURITIES

        public const string StolenSecurities = "STOLEN SECURITIES";
        public const string StolenSecurity = "STOLEN SECURITY";
        #endregion //SECURITIES

        #region PROTECTION ORDER

        /// <summary>
        /// Used as a suffix by ProtectionOrder2 and as the tail of ProtectionOrder3 ("TEMPORARY
        /// PROTECTION ORDER") and ProtectionOrder4.
        /// </summary>
        public const string ProtectionOrder = "PROTECTION ORDER";
        public const string ProtectionOrder2 = ProtectionOrder + " - CAUTION";
        public const string ProtectionOrder3 = "TEMPORARY " + ProtectionOrder;
        #endregion //PROTECTION ORDER

        #region LICENSE PLATE

        /// <summary>
        /// StolenLicPlate2 becomes "STOLEN LICENSE PLATE - HOLD FOR LATENTS".
        /// </summary>
        public const string StolenLicPlate = "STOLEN LICENSE PLATE";
        public const string StolenLicPlate2 = StolenLicPlate + " - HOLD FOR LATENTS";
        public const string StolenLicPlateCanada = StolenLicPlate + " IN CANADA";
        #endregion //LICENSE PLATE

        public const string Image = "Image";

        #region BOAT
        public const string StolenBoat = "STOLEN BOAT";
        public const string StolenBoatCanada = StolenBoat + " IN CANADA";
        #endregion //BOAT

        #region ARTICLE

        public const string StolenArticle = "STOLEN ARTICLE";
        public const string StolenArticles = "STOLEN ARTICLES";
        #endregion //ARTICLE

        public const string StolenTag = "STOLEN TAG";

        #region IMMIGRATION

        public const string DeportedFelon = "DEPORTED FELON";
        /// <summary>
        /// Reuses DeportedFelon, giving "IMMIGRATION VIOLATION - DEPORTED FELON"; Immigration2 is a
        /// separate literal.
        /// </summary>
        public const string Immigration = "IMMIGRATION VIOLATION - " + DeportedFelon;
        public const string Immigration2 = "IMMIGRATION VIOLATION - FAILURE TO APPEAR FOR REMOVAL";
        #endregion //IMMIGRATION


        #region TERRORIST

        /// <summary>
        /// Already ends in " - CAUTION", so Terrorist2 becomes "POSSIBLE TERRORIST ORGANIZATION
        /// MEMBER - CAUTION".
        /// </summary>
        public const string Terrorist = "TERRORIST ORGANIZATION MEMBER - CAUTION";
        public const string Terrorist2 = "POSSIBLE " + Terrorist;
        #endregion //TERRORIST

        /// <summary>
        /// The constants from here on sit outside any region but still build on the base texts
        /// above.
        /// </summary>
        public const string ApproachWarning = "WARNING - APPROACH WITH CAUTION";
        public const string MissingPerson10 = MissingPerson9 + " DISABILITY - CAUTION";
        public const string CriminalGang1 = CriminalGang + " MEMBER - CAUTION";
        public const string WantedDetained = "DETAINED " + WantedPerson;
        public const string FelonyVehicle = "FELONY VEHICLE";
        public const string IdentityTheft = "IDENTITY THEFT PERSON";
        public const string WantedLocated = "LOCATED " + WantedPerson;
        public const string MissingPerson11 = MissingPerson9 + " ENDANGERED - CAUTION";
        public const string PossibleThreat = "POSSIBLE NATIONAL SECURITY THREAT - CAUTION";
        public const string ProbationStatus1 = "PROBATION OR SUPERVISED RELEASE STATUS - CAUTION";
        public const string SexOffender3 = SexOffender2 + " - CAUTION";
        public const string SexOffender4 = "SEXUALLY VIOLENT PREDATOR";
        public const string SexOffender5 = SexOffender4 + " - CAUTION";
        public const string StolenVehicleLatents = StolenVehicle + " - HOLD FOR LATENTS";
        /// <summary>
        /// Joins "TEMPORARY " and ProtectionOrder itself instead of reusing ProtectionOrder3, so it
        /// gives "TEMPORARY PROTECTION ORDER - CAUTION".
        /// </summary>
        public const string ProtectionOrder4 = "TEMPORARY " + ProtectionOrder + " - CAUTION";
        public const string ViolentPerson = "VIOLENT PERSON - CAUTION";
        /// <summary>
        /// Does not include MissingPerson9; its text starts with "WANTED - ".
        /// </summary>
        public const string MissingPerson12 = "WANTED - EMANCIPATED JUVENILE DELINQUENT - CHARGED";
    }
}
