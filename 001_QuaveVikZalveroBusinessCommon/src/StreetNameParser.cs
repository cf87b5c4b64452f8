/*
 * Splits a one-line street string into a predirectional, a postdirectional, a suffix and the
 * remaining name, and reports each directional and suffix as a code rather than the text that was
 * found. The constructor fills two variation lists that map many spellings to one code.
 * Directionals come from a fixed table plus generated compound forms. Suffixes come from a lookup
 * table, widened with a fixed table of USPS spellings. Parse then strips, in order, the longest
 * leading directional, the longest trailing directional and the longest trailing suffix, and
 * removes one surrounding quote at each end. If that stripping leaves the name empty, it puts text
 * back into the name.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Util.Log;

namespace QuaveVik.Zalvero.Business.Common
{
    /// <summary>
    /// Parses one line street strings into their directional, name and suffix parts.
    /// </summary>
    public class StreetNameParser
    {
        #region Private Class Members

        /// <summary>
        /// Maps every accepted directional spelling, such as North, NO., N-E or S/W, to one of the
        /// eight codes N, S, E, W, NE, NW, SE and SW. LoadDirectionals fills it, and Parse searches
        /// it at both ends of the street.
        /// </summary>
        private VariationsList oDirectionals;
        /// <summary>
        /// Maps suffix spellings to the codes of the lookup table. Parse matches against this list,
        /// not the USPS one, so a USPS spelling only takes effect if LoadSuffixes files it under a
        /// lookup code.
        /// </summary>
        private VariationsList oSuffixes;
        /// <summary>
        /// Fixed table of USPS suffix spellings keyed by the USPS abbreviation. In this class it is
        /// only read while LoadSuffixes runs, where it links lookup codes to extra spellings.
        /// </summary>
        private VariationsList oUspsSuffixes;

        /// <summary>
        /// Used to manage the quasalin.
        /// </summary>
        private QuasaLin _quasaLin;

        #endregion Private Class Members
        
        #region Constructors

        /// <summary>
        /// Creates the parser and loads the suffix and directional variations.
        /// </summary>
        /// <param name="quasaLin">quasalin</param>
        public StreetNameParser(QuasaLin quasaLin)
        {
            // Stored before the loads run, because LoadSuffixes passes it to LookupDataManager to
            // read the suffix table.
            _quasaLin = quasaLin;
            // Both lists must be filled before Parse runs, since Parse reads them without checks
            // and hands them to every ParsedStreetName it creates. The two loads do not depend on
            // each other, so their order here has no effect.
            this.LoadSuffixes();
            this.LoadDirectionals();
        }

        #endregion Constructors

        #region Public Functions

        /// <summary>
        /// Parses the one line street string and returns the parsed parts.
        /// </summary>
        /// <param name="StreetName">one line street string</param>
        /// <returns>ParsedStreetName</returns>
        public ParsedStreetName Parse(string StreetName)
        {
            // The result carries both variation lists. Any part that is never matched keeps
            // whatever default ParsedStreetName gives it.
            ParsedStreetName parsedStreetName = new ParsedStreetName(this.oDirectionals, this.oSuffixes);

            // Holds the leading directional exactly as typed, so the restore step below can return
            // it as the name if everything else gets stripped away.
            String priorStreetName = String.Empty;

            // Working copy of the final name. It only matters in the restore step, where a
            // compound directional may be split again.
            String shortStreetName = String.Empty;

            // Holds the suffix exactly as typed, e.g. 'Park', so a street that is nothing but a
            // suffix word can keep that word as its name.
            String streetSuffix = String.Empty;

            // Null becomes an empty string because calling Trim on null would throw. Null, empty
            // and blank inputs all return the result with nothing filled in.
            if (String.IsNullOrEmpty(StreetName))
            {
                StreetName = "";
            }

            // Trim the input string so there is no leading or traling spaces.
            StreetName = StreetName.Trim();

            // After trimming, a whitespace-only string is empty and skips all parsing.
            if (!String.IsNullOrEmpty(StreetName))
            {
                // Fetched once per call. The loops below compare every variation against the
                // string, so each call's cost grows with the size of both lists.
                List<String> directionals = this.oDirectionals.GetDescriptionVariations();
                List<String> suffixes = this.oSuffixes.GetDescriptionVariations();

                // Parse the predirection.
                string preDirection = "";
                // Finds the longest directional that stands as a whole word at the start. Adding a
                // space to the input lets an exact word match, and requiring a space after the
                // directional stops 'N' from matching 'NORMAN'. For 'N E MAIN ST', both 'N' and 'N
                // E' match, and the longer 'N E' wins, giving NE. The comparison ignores case, so
                // 'north main' matches 'North'.
                foreach (string direction in directionals)
                {
                    if ((StreetName + " ").StartsWith(direction + " ", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The directional must be shorter than the whole string, so a street that
                        // is only a direction word, such as 'NORTH', is never taken as a
                        // predirection and stays as the name. Together with the space check above,
                        // this also proves a space follows the match, which the Substring call
                        // below relies on.
                        if (direction.Length < StreetName.Length)
                        {
                            if (direction.Length > preDirection.Length)
                            {
                                // Keeps the longer candidate, so the result does not depend on the
                                // order of the variation list.
                                preDirection = direction;
                            }
                        }
                    }
                }

                if (!String.IsNullOrEmpty(preDirection))
                {
                    // Turns the matched spelling into its code.
                    parsedStreetName.StreetPreDir = this.oDirectionals.GetCode(preDirection);

                    // If no code comes back, StreetPreDir keeps that empty value and the
                    // directional text stays in the street, where the postdirection and suffix
                    // steps still see it.
                    if (!String.IsNullOrEmpty(parsedStreetName.StreetPreDir))
                    {
                        // Keeps the input's own casing, e.g. 'No.' from 'No. Main St', for the
                        // restore step.
                        priorStreetName = StreetName.Substring(0, preDirection.Length);
                        // The +1 skips the space that is known to follow the match, and TrimStart
                        // removes any extra spaces. 'N  MAIN ST' becomes 'MAIN ST'.
                        StreetName = StreetName.Substring(preDirection.Length + 1).TrimStart();
                    }
                }

                // Parse the postdirection.
                string postDirection = "";
                // The same longest-match search runs at the end of what remains, with the space
                // placed in front. For 'MAIN ST N W', both 'W' and 'N W' match, and 'N W' (NW)
                // wins. Because this runs after the predirection step, 'N MAIN S' gets both: N in
                // front, S at the end, and 'MAIN' left over.
                foreach (string direction in directionals)
                {
                    if ((" " + StreetName).EndsWith(" " + direction, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // As at the front, a string that is nothing but a direction word is not
                        // stripped. After 'N NORTH' loses its leading 'N', the remaining 'NORTH'
                        // is not shorter than itself, so it stays as the name.
                        if (direction.Length < StreetName.Length)
                        {
                            if (direction.Length > postDirection.Length)
                            {
                                postDirection = direction;
                            }
                        }
                    }
                }

                // Only a spelling that matched at the end gets here, and its code is looked up the
                // same way as for the predirection.
                if (!String.IsNullOrEmpty(postDirection))
                {
                    parsedStreetName.StreetPostDir = this.oDirectionals.GetCode(postDirection);

                    if (!String.IsNullOrEmpty(parsedStreetName.StreetPostDir))
                    {
                        // Cuts the directional off the end and trims the space before it. The
                        // postdirection text is not kept anywhere, so the restore step below can
                        // only restore a predirection.
                        StreetName = StreetName.Substring(0, StreetName.Length - postDirection.Length).TrimEnd();
                    }
                }

                // Parse the streetsuffix.
                string streetSuf = "";
                // The suffix is sought only after the postdirection is gone, so 'MAIN ST N' still
                // yields ST. Unlike the directionals, there is no length check, so the suffix may
                // be the whole remaining text, as with 'PARK'; the restore step then deals with
                // it. The longest-match rule only matters when a variation that contains a space
                // also matches.
                foreach (string suffix in suffixes)
                {
                    if ((" " + StreetName).EndsWith(" " + suffix, StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (suffix.Length > streetSuf.Length)
                        {
                            streetSuf = suffix;
                        }
                    }
                }

                // Nothing is stripped when no suffix spelling matched.
                if (!String.IsNullOrEmpty(streetSuf))
                {
                    // A spelling such as 'Ave.' resolves to whatever code LoadSuffixes filed it
                    // under.
                    parsedStreetName.StreetSuf = this.oSuffixes.GetCode(streetSuf);

                    // If no code comes back, the suffix stays in the name.
                    if (!String.IsNullOrEmpty(parsedStreetName.StreetSuf))
                    {
                        // Keeps the suffix as typed, so the typed word rather than the code
                        // becomes the name if the suffix turns out to be the whole street.
                        streetSuffix = StreetName.Substring(StreetName.Length - streetSuf.Length);
                        // Drops the suffix and the space before it, so 'MAIN ST' becomes 'MAIN'.
                        StreetName = StreetName.Substring(0, StreetName.Length - streetSuf.Length).TrimEnd();
                    }
                }

                // Now remove the start and end quotes.
                if (StreetName.StartsWith("\""))
                {
                    // Only one leading quote is removed. A string that is just a quote becomes
                    // empty and then goes into the restore step below.
                    if(StreetName.Length > 1)
                    {
                        StreetName = StreetName.Substring(1);
                    }
                    else
                    {
                        StreetName = "";
                    }
                }

                // Removes one trailing quote, so a quoted 'Elm' loses both quotes. Quotes inside
                // the name are kept.
                if (StreetName.EndsWith("\""))
                {
                    // This check covers a name that became a single quote character after the
                    // leading quote was removed, such as two quotes in a row.
                    if (StreetName.Length > 1)
                    {
                        StreetName = StreetName.Substring(0, StreetName.Length - 1);
                    }
                    else
                    {
                        StreetName = "";
                    }
                }

                // Set only after all stripping. It is empty when the input was just a directional
                // plus a suffix, just a suffix, or just quotes.
                parsedStreetName.StreetName = StreetName;
                // The restore step below works on this copy so it can split it again without
                // touching the result until the split succeeds.
                shortStreetName = StreetName;

                // Now make sure we have the smallest street name we can have. If necessary, restore portions or add 
                // the suffix to the street name.
                if (String.IsNullOrEmpty(parsedStreetName.StreetName))
                {
                    // When stripping emptied the name and a predirection was removed, the
                    // predirection text becomes the name. 'N PARK' ends with the name 'N' and no
                    // predirection, while the suffix code found for 'PARK' is kept.
                    if (!String.IsNullOrEmpty(priorStreetName))
                    {
                        parsedStreetName.StreetName = priorStreetName;
                        // Starts from the whole directional text as typed, which may be a compound
                        // like 'NORTH EAST'.
                        shortStreetName = priorStreetName;
                        // The directional cannot be both the name and the predirection, so its
                        // code is cleared.
                        parsedStreetName.StreetPreDir = "";

                        // A compound predirection typed with a space, like 'NORTH EAST' in 'NORTH
                        // EAST PARK', is split again. The first word becomes the predirection and
                        // the rest becomes the name.
                        int index = shortStreetName.IndexOf(" ", 0);
                        // The first word must be at least two characters, because the space must
                        // sit at index 2 or later. So one-letter forms such as 'N E' are not split
                        // and stay whole as the name.
                        if (index > 1)
                        {
                            preDirection = shortStreetName.Substring(0, index);
                            // If the first word has no code, the predirection stays empty and the
                            // name stays the full compound text.
                            parsedStreetName.StreetPreDir = this.oDirectionals.GetCode(preDirection);

                            if (!String.IsNullOrEmpty(parsedStreetName.StreetPreDir))
                            {
                                // For example, 'NORTH EAST' becomes the name 'EAST' once 'NORTH'
                                // resolves to a code.
                                shortStreetName = shortStreetName.Substring(preDirection.Length + 1).TrimStart();
                                parsedStreetName.StreetName = shortStreetName;
                            }
                        }
                        // Returns early, so the suffix branch below is never used in this case.
                        return parsedStreetName;
                    }
                    else if (!String.IsNullOrEmpty(streetSuffix))
                    {
                        // With no predirection to fall back on, a street that was only a suffix
                        // word keeps that word as its name and drops the suffix code. 'PARK'
                        // parses to the name 'PARK' with no suffix.
                        parsedStreetName.StreetName = streetSuffix;
                        parsedStreetName.StreetSuf = "";
                    }
                }
            }
            // Reached for blank input, for every string that kept a non-empty name, and when a
            // lone quote leaves an empty name with nothing to restore.
            return parsedStreetName;
        }
        
        #endregion Public Functions
        #region Loads

        /// <summary>
        /// Builds the USPS table as pairs of abbreviation and spelling, with each abbreviation also
        /// listed as one of its own spellings. It then adds a period form of every spelling. The
        /// table is rebuilt on every construction and is called only from LoadSuffixes.
        /// </summary>
        private void LoadUspsSuffixes()
        {
            // Created fresh, so entries from an earlier load are not carried over.
            this.oUspsSuffixes = new VariationsList();
            // AddItem takes the code first and one spelling second. Listing the abbreviation
            // itself, as with 'ALY', lets input already in short form resolve to its own code.
            this.oUspsSuffixes.AddItem("ALY", "ALLEY");
            this.oUspsSuffixes.AddItem("ALY", "ALY");
            this.oUspsSuffixes.AddItem("ALY", "ALLEE");
            this.oUspsSuffixes.AddItem("ALY", "ALLY");
            this.oUspsSuffixes.AddItem("ANX", "ANNEX");
            this.oUspsSuffixes.AddItem("ANX", "ANX");
            this.oUspsSuffixes.AddItem("ANX", "ANEX");
            this.oUspsSuffixes.AddItem("ANX", "ANNX");
            this.oUspsSuffixes.AddItem("ARC", "ARCADE");
            this.oUspsSuffixes.AddItem("ARC", "ARC");
            this.oUspsSuffixes.AddItem("AVE", "AVENUE");
            this.oUspsSuffixes.AddItem("AVE", "AVE");
            this.oUspsSuffixes.AddItem("AVE", "AV");
            this.oUspsSuffixes.AddItem("AVE", "AVEN");
            this.oUspsSuffixes.AddItem("AVE", "AVENU");
            this.oUspsSuffixes.AddItem("AVE", "AVN");
            this.oUspsSuffixes.AddItem("AVE", "AVNUE");
            this.oUspsSuffixes.AddItem("BYU", "BAYOU");
            this.oUspsSuffixes.AddItem("BYU", "BYU");
            this.oUspsSuffixes.AddItem("BYU", "BAYOO");
            this.oUspsSuffixes.AddItem("BCH", "BEACH");
            this.oUspsSuffixes.AddItem("BCH", "BCH");
            this.oUspsSuffixes.AddItem("BND", "BEND");
            this.oUspsSuffixes.AddItem("BND", "BND");
            this.oUspsSuffixes.AddItem("BLF", "BLUFF");
            this.oUspsSuffixes.AddItem("BLF", "BLF");
            this.oUspsSuffixes.AddItem("BLF", "BLUF");
            this.oUspsSuffixes.AddItem("BLFS", "BLUFFS");
            this.oUspsSuffixes.AddItem("BLFS", "BLFS");
            this.oUspsSuffixes.AddItem("BTM", "BOTTOM");
            this.oUspsSuffixes.AddItem("BTM", "BTM");
            this.oUspsSuffixes.AddItem("BTM", "BOT");
            this.oUspsSuffixes.AddItem("BTM", "BOTTM");
            this.oUspsSuffixes.AddItem("BLVD", "BOULEVARD");
            this.oUspsSuffixes.AddItem("BLVD", "BLVD");
            this.oUspsSuffixes.AddItem("BLVD", "BOUL");
            this.oUspsSuffixes.AddItem("BLVD", "BOULV");
            this.oUspsSuffixes.AddItem("BR", "BRANCH");
            this.oUspsSuffixes.AddItem("BR", "BR");
            this.oUspsSuffixes.AddItem("BR", "BRNCH");
            this.oUspsSuffixes.AddItem("BRG", "BRIDGE");
            this.oUspsSuffixes.AddItem("BRG", "BRG");
            this.oUspsSuffixes.AddItem("BRG", "BRDGE");
            this.oUspsSuffixes.AddItem("BRK", "BROOK");
            this.oUspsSuffixes.AddItem("BRK", "BRK");
            this.oUspsSuffixes.AddItem("BRKS", "BROOKS");
            this.oUspsSuffixes.AddItem("BRKS", "BRKS");
            this.oUspsSuffixes.AddItem("BG", "BURG");
            this.oUspsSuffixes.AddItem("BG", "BG");
            this.oUspsSuffixes.AddItem("BGS", "BURGS");
            this.oUspsSuffixes.AddItem("BGS", "BGS");
            this.oUspsSuffixes.AddItem("BYP", "BYPASS");
            this.oUspsSuffixes.AddItem("BYP", "BYP");
            this.oUspsSuffixes.AddItem("BYP", "BYPA");
            this.oUspsSuffixes.AddItem("BYP", "BYPAS");
            this.oUspsSuffixes.AddItem("BYP", "BYPS");
            this.oUspsSuffixes.AddItem("CP", "CAMP");
            this.oUspsSuffixes.AddItem("CP", "CP");
            this.oUspsSuffixes.AddItem("CP", "CMP");
            this.oUspsSuffixes.AddItem("CYN", "CANYON");
            this.oUspsSuffixes.AddItem("CYN", "CYN");
            this.oUspsSuffixes.AddItem("CYN", "CANYN");
            this.oUspsSuffixes.AddItem("CYN", "CNYN");
            this.oUspsSuffixes.AddItem("CPE", "CAPE");
            this.oUspsSuffixes.AddItem("CPE", "CPE");
            this.oUspsSuffixes.AddItem("CSWY", "CAUSEWAY");
            this.oUspsSuffixes.AddItem("CSWY", "CSWY");
            this.oUspsSuffixes.AddItem("CSWY", "CAUSWAY");
            this.oUspsSuffixes.AddItem("CTR", "CENTER");
            this.oUspsSuffixes.AddItem("CTR", "CTR");
            this.oUspsSuffixes.AddItem("CTR", "CEN");
            this.oUspsSuffixes.AddItem("CTR", "CENT");
            this.oUspsSuffixes.AddItem("CTR", "CENTR");
            this.oUspsSuffixes.AddItem("CTR", "CENTRE");
            this.oUspsSuffixes.AddItem("CTR", "CNTER");
            this.oUspsSuffixes.AddItem("CTR", "CNTR");
            this.oUspsSuffixes.AddItem("CTRS", "CENTERS");
            this.oUspsSuffixes.AddItem("CTRS", "CTRS");
            this.oUspsSuffixes.AddItem("CIR", "CIRCLE");
            this.oUspsSuffixes.AddItem("CIR", "CIR");
            this.oUspsSuffixes.AddItem("CIR", "CIRC");
            this.oUspsSuffixes.AddItem("CIR", "CIRCL");
            this.oUspsSuffixes.AddItem("CIR", "CRCL");
            this.oUspsSuffixes.AddItem("CIR", "CRCLE");
            this.oUspsSuffixes.AddItem("CIRS", "CIRCLES");
            this.oUspsSuffixes.AddItem("CIRS", "CIRS");
            this.oUspsSuffixes.AddItem("CLF", "CLIFF");
            this.oUspsSuffixes.AddItem("CLF", "CLF");
            this.oUspsSuffixes.AddItem("CLFS", "CLIFFS");
            this.oUspsSuffixes.AddItem("CLFS", "CLFS");
            this.oUspsSuffixes.AddItem("CLB", "CLUB");
            this.oUspsSuffixes.AddItem("CLB", "CLB");
            this.oUspsSuffixes.AddItem("CMN", "COMMON");
            this.oUspsSuffixes.AddItem("CMN", "CMN");
            this.oUspsSuffixes.AddItem("COR", "CORNER");
            this.oUspsSuffixes.AddItem("COR", "COR");
            this.oUspsSuffixes.AddItem("CORS", "CORNERS");
            this.oUspsSuffixes.AddItem("CORS", "CORS");
            this.oUspsSuffixes.AddItem("CRSE", "COURSE");
            this.oUspsSuffixes.AddItem("CRSE", "CRSE");
            this.oUspsSuffixes.AddItem("CT", "COURT");
            this.oUspsSuffixes.AddItem("CT", "CT");
            this.oUspsSuffixes.AddItem("CT", "CRT");
            this.oUspsSuffixes.AddItem("CTS", "COURTS");
            this.oUspsSuffixes.AddItem("CTS", "CTS");
            this.oUspsSuffixes.AddItem("CV", "COVE");
            this.oUspsSuffixes.AddItem("CV", "CV");
            this.oUspsSuffixes.AddItem("CVS", "COVES");
            this.oUspsSuffixes.AddItem("CVS", "CVS");
            this.oUspsSuffixes.AddItem("CRK", "CREEK");
            this.oUspsSuffixes.AddItem("CRK", "CRK");
            this.oUspsSuffixes.AddItem("CRK", "CK");
            // A short form resolves only to the code it is listed with, so 'CR' resolves to CRK
            // here.
            this.oUspsSuffixes.AddItem("CRK", "CR");
            this.oUspsSuffixes.AddItem("CRES", "CRESCENT");
            this.oUspsSuffixes.AddItem("CRES", "CRES");
            this.oUspsSuffixes.AddItem("CRES", "CRECENT");
            this.oUspsSuffixes.AddItem("CRES", "CRESENT");
            this.oUspsSuffixes.AddItem("CRES", "CRSCNT");
            this.oUspsSuffixes.AddItem("CRES", "CRSENT");
            this.oUspsSuffixes.AddItem("CRES", "CRSNT");
            this.oUspsSuffixes.AddItem("CRST", "CREST");
            this.oUspsSuffixes.AddItem("CRST", "CRST");
            this.oUspsSuffixes.AddItem("XING", "CROSSING");
            this.oUspsSuffixes.AddItem("XING", "XING");
            this.oUspsSuffixes.AddItem("XING", "CRSSING");
            this.oUspsSuffixes.AddItem("XING", "CRSSNG");
            this.oUspsSuffixes.AddItem("XRD", "CROSSROAD");
            this.oUspsSuffixes.AddItem("XRD", "XRD");
            this.oUspsSuffixes.AddItem("CURV", "CURVE");
            this.oUspsSuffixes.AddItem("CURV", "CURV");
            this.oUspsSuffixes.AddItem("DL", "DALE");
            this.oUspsSuffixes.AddItem("DL", "DL");
            this.oUspsSuffixes.AddItem("DM", "DAM");
            this.oUspsSuffixes.AddItem("DM", "DM");
            this.oUspsSuffixes.AddItem("DV", "DIVIDE");
            this.oUspsSuffixes.AddItem("DV", "DV");
            this.oUspsSuffixes.AddItem("DV", "DIV");
            this.oUspsSuffixes.AddItem("DV", "DVD");
            this.oUspsSuffixes.AddItem("DR", "DRIVE");
            this.oUspsSuffixes.AddItem("DR", "DR");
            this.oUspsSuffixes.AddItem("DR", "DRIV");
            this.oUspsSuffixes.AddItem("DR", "DRV");
            this.oUspsSuffixes.AddItem("DRS", "DRIVES");
            this.oUspsSuffixes.AddItem("DRS", "DRS");
            this.oUspsSuffixes.AddItem("EST", "ESTATE");
            this.oUspsSuffixes.AddItem("EST", "EST");
            this.oUspsSuffixes.AddItem("ESTS", "ESTATES");
            this.oUspsSuffixes.AddItem("ESTS", "ESTS");
            this.oUspsSuffixes.AddItem("EXPY", "EXPRESSWAY");
            this.oUspsSuffixes.AddItem("EXPY", "EXPY");
            this.oUspsSuffixes.AddItem("EXPY", "EXP");
            this.oUspsSuffixes.AddItem("EXPY", "EXPR");
            this.oUspsSuffixes.AddItem("EXPY", "EXPRESS");
            this.oUspsSuffixes.AddItem("EXPY", "EXPW");
            this.oUspsSuffixes.AddItem("EXT", "EXTENSION");
            this.oUspsSuffixes.AddItem("EXT", "EXT");
            this.oUspsSuffixes.AddItem("EXT", "EXTN");
            this.oUspsSuffixes.AddItem("EXT", "EXTNSN");
            this.oUspsSuffixes.AddItem("EXTS", "EXTENSIONS");
            this.oUspsSuffixes.AddItem("EXTS", "EXTS");
            this.oUspsSuffixes.AddItem("FALL", "FALL");
            this.oUspsSuffixes.AddItem("FALL", "FALL");
            this.oUspsSuffixes.AddItem("FLS", "FALLS");
            this.oUspsSuffixes.AddItem("FLS", "FLS");
            this.oUspsSuffixes.AddItem("FRY", "FERRY");
            this.oUspsSuffixes.AddItem("FRY", "FRY");
            this.oUspsSuffixes.AddItem("FRY", "FRRY");
            this.oUspsSuffixes.AddItem("FLD", "FIELD");
            this.oUspsSuffixes.AddItem("FLD", "FLD");
            this.oUspsSuffixes.AddItem("FLDS", "FIELDS");
            this.oUspsSuffixes.AddItem("FLDS", "FLDS");
            this.oUspsSuffixes.AddItem("FLT", "FLAT");
            this.oUspsSuffixes.AddItem("FLT", "FLT");
            this.oUspsSuffixes.AddItem("FLTS", "FLATS");
            this.oUspsSuffixes.AddItem("FLTS", "FLTS");
            this.oUspsSuffixes.AddItem("FRD", "FORD");
            this.oUspsSuffixes.AddItem("FRD", "FRD");
            this.oUspsSuffixes.AddItem("FRDS", "FORDS");
            this.oUspsSuffixes.AddItem("FRDS", "FRDS");
            this.oUspsSuffixes.AddItem("FRST", "FOREST");
            this.oUspsSuffixes.AddItem("FRST", "FRST");
            this.oUspsSuffixes.AddItem("FRST", "FORESTS");
            this.oUspsSuffixes.AddItem("FRG", "FORGE");
            this.oUspsSuffixes.AddItem("FRG", "FRG");
            this.oUspsSuffixes.AddItem("FRG", "FORG");
            this.oUspsSuffixes.AddItem("FRGS", "FORGES");
            this.oUspsSuffixes.AddItem("FRGS", "FRGS");
            this.oUspsSuffixes.AddItem("FRK", "FORK");
            this.oUspsSuffixes.AddItem("FRK", "FRK");
            this.oUspsSuffixes.AddItem("FRKS", "FORKS");
            this.oUspsSuffixes.AddItem("FRKS", "FRKS");
            this.oUspsSuffixes.AddItem("FT", "FORT");
            this.oUspsSuffixes.AddItem("FT", "FT");
            this.oUspsSuffixes.AddItem("FT", "FRT");
            this.oUspsSuffixes.AddItem("FWY", "FREEWAY");
            this.oUspsSuffixes.AddItem("FWY", "FWY");
            this.oUspsSuffixes.AddItem("FWY", "FREEWY");
            this.oUspsSuffixes.AddItem("FWY", "FRWAY");
            this.oUspsSuffixes.AddItem("FWY", "FRWY");
            this.oUspsSuffixes.AddItem("GDN", "GARDEN");
            this.oUspsSuffixes.AddItem("GDN", "GDN");
            this.oUspsSuffixes.AddItem("GDN", "GARDN");
            this.oUspsSuffixes.AddItem("GDN", "GRDEN");
            this.oUspsSuffixes.AddItem("GDN", "GRDN");
            this.oUspsSuffixes.AddItem("GDNS", "GARDENS");
            this.oUspsSuffixes.AddItem("GDNS", "GDNS");
            this.oUspsSuffixes.AddItem("GDNS", "GRDNS");
            this.oUspsSuffixes.AddItem("GTWY", "GATEWAY");
            this.oUspsSuffixes.AddItem("GTWY", "GTWY");
            this.oUspsSuffixes.AddItem("GTWY", "GATEWY");
            this.oUspsSuffixes.AddItem("GTWY", "GATWAY");
            this.oUspsSuffixes.AddItem("GTWY", "GTWAY");
            this.oUspsSuffixes.AddItem("GLN", "GLEN");
            this.oUspsSuffixes.AddItem("GLN", "GLN");
            this.oUspsSuffixes.AddItem("GLNS", "GLENS");
            this.oUspsSuffixes.AddItem("GLNS", "GLNS");
            this.oUspsSuffixes.AddItem("GRN", "GREEN");
            this.oUspsSuffixes.AddItem("GRN", "GRN");
            this.oUspsSuffixes.AddItem("GRNS", "GREENS");
            this.oUspsSuffixes.AddItem("GRNS", "GRNS");
            this.oUspsSuffixes.AddItem("GRV", "GROVE");
            this.oUspsSuffixes.AddItem("GRV", "GRV");
            this.oUspsSuffixes.AddItem("GRV", "GROV");
            this.oUspsSuffixes.AddItem("GRVS", "GROVES");
            this.oUspsSuffixes.AddItem("GRVS", "GRVS");
            this.oUspsSuffixes.AddItem("HBR", "HARBOR");
            this.oUspsSuffixes.AddItem("HBR", "HBR");
            this.oUspsSuffixes.AddItem("HBR", "HARB");
            this.oUspsSuffixes.AddItem("HBR", "HARBR");
            this.oUspsSuffixes.AddItem("HBR", "HRBOR");
            this.oUspsSuffixes.AddItem("HBRS", "HARBORS");
            this.oUspsSuffixes.AddItem("HBRS", "HBRS");
            this.oUspsSuffixes.AddItem("HVN", "HAVEN");
            this.oUspsSuffixes.AddItem("HVN", "HVN");
            this.oUspsSuffixes.AddItem("HVN", "HAVN");
            this.oUspsSuffixes.AddItem("HTS", "HEIGHTS");
            this.oUspsSuffixes.AddItem("HTS", "HTS");
            this.oUspsSuffixes.AddItem("HTS", "HEIGHT");
            this.oUspsSuffixes.AddItem("HTS", "HGTS");
            // 'HT' and 'HEIGHT' are grouped under the plural code HTS.
            this.oUspsSuffixes.AddItem("HTS", "HT");
            this.oUspsSuffixes.AddItem("HWY", "HIGHWAY");
            this.oUspsSuffixes.AddItem("HWY", "HWY");
            this.oUspsSuffixes.AddItem("HWY", "HIGHWY");
            this.oUspsSuffixes.AddItem("HWY", "HIWAY");
            this.oUspsSuffixes.AddItem("HWY", "HIWY");
            this.oUspsSuffixes.AddItem("HWY", "HWAY");
            this.oUspsSuffixes.AddItem("HL", "HILL");
            this.oUspsSuffixes.AddItem("HL", "HL");
            this.oUspsSuffixes.AddItem("HLS", "HILLS");
            this.oUspsSuffixes.AddItem("HLS", "HLS");
            this.oUspsSuffixes.AddItem("HOLW", "HOLLOW");
            this.oUspsSuffixes.AddItem("HOLW", "HOLW");
            this.oUspsSuffixes.AddItem("HOLW", "HLLW");
            this.oUspsSuffixes.AddItem("HOLW", "HOLLOWS");
            this.oUspsSuffixes.AddItem("HOLW", "HOLWS");
            this.oUspsSuffixes.AddItem("INLT", "INLET");
            this.oUspsSuffixes.AddItem("INLT", "INLT");
            this.oUspsSuffixes.AddItem("IS", "ISLAND");
            this.oUspsSuffixes.AddItem("IS", "IS");
            this.oUspsSuffixes.AddItem("IS", "ISLND");
            this.oUspsSuffixes.AddItem("ISS", "ISLANDS");
            this.oUspsSuffixes.AddItem("ISS", "ISS");
            this.oUspsSuffixes.AddItem("ISS", "ISLNDS");
            this.oUspsSuffixes.AddItem("ISLE", "ISLE");
            this.oUspsSuffixes.AddItem("ISLE", "ISLE");
            this.oUspsSuffixes.AddItem("ISLE", "ISLES");
            this.oUspsSuffixes.AddItem("JCT", "JUNCTION");
            this.oUspsSuffixes.AddItem("JCT", "JCT");
            this.oUspsSuffixes.AddItem("JCT", "JCTION");
            this.oUspsSuffixes.AddItem("JCT", "JCTN");
            this.oUspsSuffixes.AddItem("JCT", "JUNCTN");
            this.oUspsSuffixes.AddItem("JCT", "JUNCTON");
            this.oUspsSuffixes.AddItem("JCTS", "JUNCTIONS");
            this.oUspsSuffixes.AddItem("JCTS", "JCTS");
            this.oUspsSuffixes.AddItem("JCTS", "JCTNS");
            this.oUspsSuffixes.AddItem("KY", "KEY");
            this.oUspsSuffixes.AddItem("KY", "KY");
            this.oUspsSuffixes.AddItem("KYS", "KEYS");
            this.oUspsSuffixes.AddItem("KYS", "KYS");
            this.oUspsSuffixes.AddItem("KNL", "KNOLL");
            this.oUspsSuffixes.AddItem("KNL", "KNL");
            this.oUspsSuffixes.AddItem("KNL", "KNOL");
            this.oUspsSuffixes.AddItem("KNLS", "KNOLLS");
            this.oUspsSuffixes.AddItem("KNLS", "KNLS");
            this.oUspsSuffixes.AddItem("LK", "LAKE");
            this.oUspsSuffixes.AddItem("LK", "LK");
            this.oUspsSuffixes.AddItem("LKS", "LAKES");
            this.oUspsSuffixes.AddItem("LKS", "LKS");
            this.oUspsSuffixes.AddItem("LAND", "LAND");
            this.oUspsSuffixes.AddItem("LAND", "LAND");
            this.oUspsSuffixes.AddItem("LNDG", "LANDING");
            this.oUspsSuffixes.AddItem("LNDG", "LNDG");
            this.oUspsSuffixes.AddItem("LNDG", "LNDNG");
            this.oUspsSuffixes.AddItem("LN", "LANE");
            this.oUspsSuffixes.AddItem("LN", "LN");
            // 'LA' and the plural 'LANES' are both accepted as lane spellings.
            this.oUspsSuffixes.AddItem("LN", "LA");
            this.oUspsSuffixes.AddItem("LN", "LANES");
            this.oUspsSuffixes.AddItem("LGT", "LIGHT");
            this.oUspsSuffixes.AddItem("LGT", "LGT");
            this.oUspsSuffixes.AddItem("LGTS", "LIGHTS");
            this.oUspsSuffixes.AddItem("LGTS", "LGTS");
            this.oUspsSuffixes.AddItem("LF", "LOAF");
            this.oUspsSuffixes.AddItem("LF", "LF");
            this.oUspsSuffixes.AddItem("LCK", "LOCK");
            this.oUspsSuffixes.AddItem("LCK", "LCK");
            this.oUspsSuffixes.AddItem("LCKS", "LOCKS");
            this.oUspsSuffixes.AddItem("LCKS", "LCKS");
            this.oUspsSuffixes.AddItem("LDG", "LODGE");
            this.oUspsSuffixes.AddItem("LDG", "LDG");
            this.oUspsSuffixes.AddItem("LDG", "LDGE");
            this.oUspsSuffixes.AddItem("LDG", "LODG");
            this.oUspsSuffixes.AddItem("LOOP", "LOOP");
            this.oUspsSuffixes.AddItem("LOOP", "LOOP");
            this.oUspsSuffixes.AddItem("LOOP", "LOOPS");
            this.oUspsSuffixes.AddItem("MALL", "MALL");
            this.oUspsSuffixes.AddItem("MALL", "MALL");
            this.oUspsSuffixes.AddItem("MNR", "MANOR");
            this.oUspsSuffixes.AddItem("MNR", "MNR");
            this.oUspsSuffixes.AddItem("MNRS", "MANORS");
            this.oUspsSuffixes.AddItem("MNRS", "MNRS");
            this.oUspsSuffixes.AddItem("MDW", "MEADOW");
            this.oUspsSuffixes.AddItem("MDW", "MDW");
            this.oUspsSuffixes.AddItem("MDWS", "MEADOWS");
            this.oUspsSuffixes.AddItem("MDWS", "MDWS");
            this.oUspsSuffixes.AddItem("MDWS", "MEDOWS");
            this.oUspsSuffixes.AddItem("MEWS", "MEWS");
            this.oUspsSuffixes.AddItem("MEWS", "MEWS");
            this.oUspsSuffixes.AddItem("ML", "MILL");
            this.oUspsSuffixes.AddItem("ML", "ML");
            this.oUspsSuffixes.AddItem("MLS", "MILLS");
            this.oUspsSuffixes.AddItem("MLS", "MLS");
            this.oUspsSuffixes.AddItem("MSN", "MISSION");
            this.oUspsSuffixes.AddItem("MSN", "MSN");
            this.oUspsSuffixes.AddItem("MSN", "MISSN");
            this.oUspsSuffixes.AddItem("MSN", "MSSN");
            this.oUspsSuffixes.AddItem("MTWY", "MOTORWAY");
            this.oUspsSuffixes.AddItem("MTWY", "MTWY");
            this.oUspsSuffixes.AddItem("MT", "MOUNT");
            this.oUspsSuffixes.AddItem("MT", "MT");
            this.oUspsSuffixes.AddItem("MT", "MNT");
            this.oUspsSuffixes.AddItem("MTN", "MOUNTAIN");
            this.oUspsSuffixes.AddItem("MTN", "MTN");
            this.oUspsSuffixes.AddItem("MTN", "MNTAIN");
            this.oUspsSuffixes.AddItem("MTN", "MNTN");
            this.oUspsSuffixes.AddItem("MTN", "MOUNTIN");
            this.oUspsSuffixes.AddItem("MTN", "MTIN");
            this.oUspsSuffixes.AddItem("MTNS", "MOUNTAINS");
            this.oUspsSuffixes.AddItem("MTNS", "MTNS");
            this.oUspsSuffixes.AddItem("MTNS", "MNTNS");
            this.oUspsSuffixes.AddItem("NCK", "NECK");
            this.oUspsSuffixes.AddItem("NCK", "NCK");
            this.oUspsSuffixes.AddItem("ORCH", "ORCHARD");
            this.oUspsSuffixes.AddItem("ORCH", "ORCH");
            this.oUspsSuffixes.AddItem("ORCH", "ORCHRD");
            this.oUspsSuffixes.AddItem("OVAL", "OVAL");
            this.oUspsSuffixes.AddItem("OVAL", "OVAL");
            this.oUspsSuffixes.AddItem("OVAL", "OVL");
            this.oUspsSuffixes.AddItem("OPAS", "OVERPASS");
            this.oUspsSuffixes.AddItem("OPAS", "OPAS");
            this.oUspsSuffixes.AddItem("PARK", "PARK");
            this.oUspsSuffixes.AddItem("PARK", "PARK");
            this.oUspsSuffixes.AddItem("PARK", "PK");
            this.oUspsSuffixes.AddItem("PARK", "PRK");
            this.oUspsSuffixes.AddItem("PARK", "PARKS");
            this.oUspsSuffixes.AddItem("PKWY", "PARKWAY");
            this.oUspsSuffixes.AddItem("PKWY", "PKWY");
            this.oUspsSuffixes.AddItem("PKWY", "PARKWY");
            this.oUspsSuffixes.AddItem("PKWY", "PKWAY");
            this.oUspsSuffixes.AddItem("PKWY", "PKY");
            this.oUspsSuffixes.AddItem("PKWY", "PKWYS");
            this.oUspsSuffixes.AddItem("PKWY", "PARKWAYS");
            this.oUspsSuffixes.AddItem("PASS", "PASS");
            this.oUspsSuffixes.AddItem("PASS", "PASS");
            this.oUspsSuffixes.AddItem("PSGE", "PASSAGE");
            this.oUspsSuffixes.AddItem("PSGE", "PSGE");
            this.oUspsSuffixes.AddItem("PATH", "PATH");
            this.oUspsSuffixes.AddItem("PATH", "PATH");
            this.oUspsSuffixes.AddItem("PATH", "PATHS");
            this.oUspsSuffixes.AddItem("PIKE", "PIKE");
            this.oUspsSuffixes.AddItem("PIKE", "PIKE");
            this.oUspsSuffixes.AddItem("PIKE", "PIKES");
            this.oUspsSuffixes.AddItem("PNE", "PINE");
            this.oUspsSuffixes.AddItem("PNE", "PNE");
            this.oUspsSuffixes.AddItem("PNES", "PINES");
            this.oUspsSuffixes.AddItem("PNES", "PNES");
            this.oUspsSuffixes.AddItem("PL", "PLACE");
            this.oUspsSuffixes.AddItem("PL", "PL");
            this.oUspsSuffixes.AddItem("PLN", "PLAIN");
            this.oUspsSuffixes.AddItem("PLN", "PLN");
            this.oUspsSuffixes.AddItem("PLNS", "PLAINS");
            this.oUspsSuffixes.AddItem("PLNS", "PLNS");
            this.oUspsSuffixes.AddItem("PLNS", "PLAINES");
            this.oUspsSuffixes.AddItem("PLZ", "PLAZA");
            this.oUspsSuffixes.AddItem("PLZ", "PLZ");
            this.oUspsSuffixes.AddItem("PLZ", "PLZA");
            this.oUspsSuffixes.AddItem("PT", "POINT");
            this.oUspsSuffixes.AddItem("PT", "PT");
            this.oUspsSuffixes.AddItem("PTS", "POINTS");
            this.oUspsSuffixes.AddItem("PTS", "PTS");
            this.oUspsSuffixes.AddItem("PRT", "PORT");
            this.oUspsSuffixes.AddItem("PRT", "PRT");
            this.oUspsSuffixes.AddItem("PRTS", "PORTS");
            this.oUspsSuffixes.AddItem("PRTS", "PRTS");
            this.oUspsSuffixes.AddItem("PR", "PRAIRIE");
            this.oUspsSuffixes.AddItem("PR", "PR");
            this.oUspsSuffixes.AddItem("PR", "PRARIE");
            this.oUspsSuffixes.AddItem("PR", "PRR");
            this.oUspsSuffixes.AddItem("RADL", "RADIAL");
            this.oUspsSuffixes.AddItem("RADL", "RADL");
            this.oUspsSuffixes.AddItem("RADL", "RAD");
            this.oUspsSuffixes.AddItem("RADL", "RADIEL");
            this.oUspsSuffixes.AddItem("RAMP", "RAMP");
            this.oUspsSuffixes.AddItem("RAMP", "RAMP");
            this.oUspsSuffixes.AddItem("RNCH", "RANCH");
            this.oUspsSuffixes.AddItem("RNCH", "RNCH");
            this.oUspsSuffixes.AddItem("RNCH", "RANCHES");
            this.oUspsSuffixes.AddItem("RNCH", "RNCHS");
            this.oUspsSuffixes.AddItem("RPD", "RAPID");
            this.oUspsSuffixes.AddItem("RPD", "RPD");
            this.oUspsSuffixes.AddItem("RPDS", "RAPIDS");
            this.oUspsSuffixes.AddItem("RPDS", "RPDS");
            this.oUspsSuffixes.AddItem("RST", "REST");
            this.oUspsSuffixes.AddItem("RST", "RST");
            this.oUspsSuffixes.AddItem("RDG", "RIDGE");
            this.oUspsSuffixes.AddItem("RDG", "RDG");
            this.oUspsSuffixes.AddItem("RDG", "RDGE");
            this.oUspsSuffixes.AddItem("RDGS", "RIDGES");
            this.oUspsSuffixes.AddItem("RDGS", "RDGS");
            this.oUspsSuffixes.AddItem("RIV", "RIVER");
            this.oUspsSuffixes.AddItem("RIV", "RIV");
            this.oUspsSuffixes.AddItem("RIV", "RIVR");
            this.oUspsSuffixes.AddItem("RIV", "RVR");
            this.oUspsSuffixes.AddItem("RD", "ROAD");
            this.oUspsSuffixes.AddItem("RD", "RD");
            this.oUspsSuffixes.AddItem("RDS", "ROADS");
            this.oUspsSuffixes.AddItem("RDS", "RDS");
            this.oUspsSuffixes.AddItem("RTE", "ROUTE");
            this.oUspsSuffixes.AddItem("RTE", "RTE");
            this.oUspsSuffixes.AddItem("ROW", "ROW");
            this.oUspsSuffixes.AddItem("ROW", "ROW");
            this.oUspsSuffixes.AddItem("RUE", "RUE");
            this.oUspsSuffixes.AddItem("RUE", "RUE");
            this.oUspsSuffixes.AddItem("RUN", "RUN");
            this.oUspsSuffixes.AddItem("RUN", "RUN");
            this.oUspsSuffixes.AddItem("SHL", "SHOAL");
            this.oUspsSuffixes.AddItem("SHL", "SHL");
            this.oUspsSuffixes.AddItem("SHLS", "SHOALS");
            this.oUspsSuffixes.AddItem("SHLS", "SHLS");
            this.oUspsSuffixes.AddItem("SHR", "SHORE");
            this.oUspsSuffixes.AddItem("SHR", "SHR");
            this.oUspsSuffixes.AddItem("SHR", "SHOAR");
            this.oUspsSuffixes.AddItem("SHRS", "SHORES");
            this.oUspsSuffixes.AddItem("SHRS", "SHRS");
            this.oUspsSuffixes.AddItem("SHRS", "SHOARS");
            this.oUspsSuffixes.AddItem("SKWY", "SKYWAY");
            this.oUspsSuffixes.AddItem("SKWY", "SKWY");
            this.oUspsSuffixes.AddItem("SPG", "SPRING");
            this.oUspsSuffixes.AddItem("SPG", "SPG");
            this.oUspsSuffixes.AddItem("SPG", "SPNG");
            this.oUspsSuffixes.AddItem("SPG", "SPRNG");
            this.oUspsSuffixes.AddItem("SPGS", "SPRINGS");
            this.oUspsSuffixes.AddItem("SPGS", "SPGS");
            this.oUspsSuffixes.AddItem("SPGS", "SPNGS");
            this.oUspsSuffixes.AddItem("SPGS", "SPRNGS");
            this.oUspsSuffixes.AddItem("SPUR", "SPUR");
            this.oUspsSuffixes.AddItem("SPUR", "SPUR");
            this.oUspsSuffixes.AddItem("SPUR", "SPURS");
            this.oUspsSuffixes.AddItem("SQ", "SQUARE");
            this.oUspsSuffixes.AddItem("SQ", "SQ");
            this.oUspsSuffixes.AddItem("SQ", "SQR");
            this.oUspsSuffixes.AddItem("SQ", "SQRE");
            this.oUspsSuffixes.AddItem("SQ", "SQU");
            this.oUspsSuffixes.AddItem("SQS", "SQUARES");
            this.oUspsSuffixes.AddItem("SQS", "SQS");
            this.oUspsSuffixes.AddItem("SQS", "SQRS");
            this.oUspsSuffixes.AddItem("STA", "STATION");
            this.oUspsSuffixes.AddItem("STA", "STA");
            this.oUspsSuffixes.AddItem("STA", "STATN");
            this.oUspsSuffixes.AddItem("STA", "STN");
            this.oUspsSuffixes.AddItem("STRA", "STRAVENUE");
            this.oUspsSuffixes.AddItem("STRA", "STRA");
            this.oUspsSuffixes.AddItem("STRA", "STRAV");
            this.oUspsSuffixes.AddItem("STRA", "STRAVE");
            this.oUspsSuffixes.AddItem("STRA", "STRAVEN");
            this.oUspsSuffixes.AddItem("STRA", "STRAVN");
            this.oUspsSuffixes.AddItem("STRA", "STRVN");
            this.oUspsSuffixes.AddItem("STRA", "STRVNUE");
            this.oUspsSuffixes.AddItem("STRM", "STREAM");
            this.oUspsSuffixes.AddItem("STRM", "STRM");
            this.oUspsSuffixes.AddItem("STRM", "STREME");
            // In the street group, 'STR' and 'STRT' both resolve to ST.
            this.oUspsSuffixes.AddItem("ST", "STREET");
            this.oUspsSuffixes.AddItem("ST", "ST");
            this.oUspsSuffixes.AddItem("ST", "STR");
            this.oUspsSuffixes.AddItem("ST", "STRT");
            this.oUspsSuffixes.AddItem("STS", "STREETS");
            this.oUspsSuffixes.AddItem("STS", "STS");
            this.oUspsSuffixes.AddItem("SMT", "SUMMIT");
            this.oUspsSuffixes.AddItem("SMT", "SMT");
            this.oUspsSuffixes.AddItem("SMT", "SUMIT");
            this.oUspsSuffixes.AddItem("SMT", "SUMITT");
            this.oUspsSuffixes.AddItem("TER", "TERRACE");
            this.oUspsSuffixes.AddItem("TER", "TER");
            this.oUspsSuffixes.AddItem("TER", "TERR");
            this.oUspsSuffixes.AddItem("TRWY", "THROUGHWAY");
            this.oUspsSuffixes.AddItem("TRWY", "TRWY");
            this.oUspsSuffixes.AddItem("TRCE", "TRACE");
            this.oUspsSuffixes.AddItem("TRCE", "TRCE");
            this.oUspsSuffixes.AddItem("TRCE", "TRACES");
            this.oUspsSuffixes.AddItem("TRAK", "TRACK");
            this.oUspsSuffixes.AddItem("TRAK", "TRAK");
            this.oUspsSuffixes.AddItem("TRAK", "TRACKS");
            this.oUspsSuffixes.AddItem("TRAK", "WELREREN");
            this.oUspsSuffixes.AddItem("TRAK", "TRKS");
            this.oUspsSuffixes.AddItem("TRFY", "TRAFFICWAY");
            this.oUspsSuffixes.AddItem("TRFY", "TRFY");
            this.oUspsSuffixes.AddItem("TRL", "TRAIL");
            this.oUspsSuffixes.AddItem("TRL", "TRL");
            // In this table, 'TR' is a trail spelling.
            this.oUspsSuffixes.AddItem("TRL", "TR");
            this.oUspsSuffixes.AddItem("TRL", "TRAILS");
            this.oUspsSuffixes.AddItem("TRL", "TRLS");
            this.oUspsSuffixes.AddItem("TUNL", "TUNNEL");
            this.oUspsSuffixes.AddItem("TUNL", "TUNL");
            this.oUspsSuffixes.AddItem("TUNL", "TUNEL");
            this.oUspsSuffixes.AddItem("TUNL", "TUNLS");
            this.oUspsSuffixes.AddItem("TUNL", "TUNNELS");
            this.oUspsSuffixes.AddItem("TUNL", "TUNNL");
            this.oUspsSuffixes.AddItem("TPKE", "TURNPIKE");
            this.oUspsSuffixes.AddItem("TPKE", "TPKE");
            this.oUspsSuffixes.AddItem("TPKE", "TPK");
            this.oUspsSuffixes.AddItem("TPKE", "TRNPK");
            this.oUspsSuffixes.AddItem("TPKE", "TRPK");
            this.oUspsSuffixes.AddItem("TPKE", "TURNPK");
            this.oUspsSuffixes.AddItem("UPAS", "UNDERPASS");
            this.oUspsSuffixes.AddItem("UPAS", "UPAS");
            this.oUspsSuffixes.AddItem("UN", "UNION");
            this.oUspsSuffixes.AddItem("UN", "UN");
            this.oUspsSuffixes.AddItem("UNS", "UNIONS");
            this.oUspsSuffixes.AddItem("UNS", "UNS");
            this.oUspsSuffixes.AddItem("VLY", "VALLEY");
            this.oUspsSuffixes.AddItem("VLY", "VLY");
            this.oUspsSuffixes.AddItem("VLY", "VALLY");
            this.oUspsSuffixes.AddItem("VLY", "VLLY");
            this.oUspsSuffixes.AddItem("VLYS", "VALLEYS");
            this.oUspsSuffixes.AddItem("VLYS", "VLYS");
            this.oUspsSuffixes.AddItem("VIA", "VIADUCT");
            this.oUspsSuffixes.AddItem("VIA", "VIA");
            this.oUspsSuffixes.AddItem("VIA", "VDCT");
            this.oUspsSuffixes.AddItem("VIA", "VIADCT");
            this.oUspsSuffixes.AddItem("VW", "VIEW");
            this.oUspsSuffixes.AddItem("VW", "VW");
            this.oUspsSuffixes.AddItem("VWS", "VIEWS");
            this.oUspsSuffixes.AddItem("VWS", "VWS");
            this.oUspsSuffixes.AddItem("VLG", "VILLAGE");
            this.oUspsSuffixes.AddItem("VLG", "VLG");
            this.oUspsSuffixes.AddItem("VLG", "VILL");
            this.oUspsSuffixes.AddItem("VLG", "VILLAG");
            this.oUspsSuffixes.AddItem("VLG", "VILLG");
            this.oUspsSuffixes.AddItem("VLGS", "VILLAGES");
            this.oUspsSuffixes.AddItem("VLGS", "VLGS");
            this.oUspsSuffixes.AddItem("VL", "VILLE");
            this.oUspsSuffixes.AddItem("VL", "VL");
            this.oUspsSuffixes.AddItem("VIS", "VISTA");
            this.oUspsSuffixes.AddItem("VIS", "VIS");
            this.oUspsSuffixes.AddItem("VIS", "VIST");
            this.oUspsSuffixes.AddItem("VIS", "VST");
            this.oUspsSuffixes.AddItem("VIS", "VSTA");
            this.oUspsSuffixes.AddItem("WALK", "WALK");
            this.oUspsSuffixes.AddItem("WALK", "WALK");
            this.oUspsSuffixes.AddItem("WALK", "WALKS");
            this.oUspsSuffixes.AddItem("WALL", "WALL");
            this.oUspsSuffixes.AddItem("WALL", "WALL");
            this.oUspsSuffixes.AddItem("WAY", "WAY");
            this.oUspsSuffixes.AddItem("WAY", "WAY");
            // 'WY' resolves to WAY.
            this.oUspsSuffixes.AddItem("WAY", "WY");
            this.oUspsSuffixes.AddItem("WAYS", "WAYS");
            this.oUspsSuffixes.AddItem("WAYS", "WAYS");
            this.oUspsSuffixes.AddItem("WL", "WELL");
            this.oUspsSuffixes.AddItem("WL", "WL");
            this.oUspsSuffixes.AddItem("WLS", "WELLS");
            this.oUspsSuffixes.AddItem("WLS", "WLS");

            // Add a variation with a period at the end for each description.
            foreach (string suffix in this.oUspsSuffixes.GetDescriptionVariations())
            {
                // Adds 'ALLEY.' beside 'ALLEY', 'AVE.' beside 'AVE' and so on, each under the code
                // its plain form resolves to. Once these are linked into oSuffixes, a suffix
                // written with a trailing period also matches in Parse.
                this.oUspsSuffixes.AddItem(this.oUspsSuffixes.GetCode(suffix), suffix + ".");
            }
        }

        /// <summary>
        /// Loads the Suffix Variations List
        /// </summary>
        private void LoadSuffixes()
        {
            // The USPS table must exist first, because the linking loop below looks codes and
            // spellings up in it.
            this.LoadUspsSuffixes();

            // A fresh list, filled from the lookup table and then widened with the linked USPS
            // spellings.
            this.oSuffixes = new VariationsList();

            // Add suffixes and create any possible permutations.
            LookupDataManager dm = new LookupDataManager(_quasaLin);
            // Each lookup pair has the code as Key and a spelling as Value. Three entries are
            // added so that the spelling, the bare code and the code with a period all resolve.
            // For example, a pair with key 'BLVD' and value 'BOULEVARD' would accept 'BOULEVARD',
            // 'BLVD' and 'BLVD.'.
            foreach (KeyValuePair<string, string> pair in dm.GetLookupTable(LookupTableType.MPSCodes, "SS", ""))
            {
                this.oSuffixes.AddItem(pair.Key, pair.Value);
                this.oSuffixes.AddItem(pair.Key, pair.Key);
                this.oSuffixes.AddItem(pair.Key, pair.Key + ".");
            }

            // Now add the Usps suffix variations
            foreach (string code in this.oSuffixes.GetCodes())
            {
                // Empty means this lookup code has no USPS group yet.
                string uspsCode = "";

                // A lookup code that IsValidCode accepts as a USPS code links to that group
                // directly.
                if (this.oUspsSuffixes.IsValidCode(code))
                {
                    uspsCode = code;
                }
                else
                {
                    // Otherwise, the code's own spellings are tried in turn, and the first one the
                    // USPS table maps to a code decides the link. For example, a lookup code 'AV'
                    // with spelling 'AVENUE' links to AVE, because 'AVENUE' is listed under AVE.
                    foreach (string suffix in this.oSuffixes.GetDescriptionVariations(code))
                    {
                        uspsCode = this.oUspsSuffixes.GetCode(suffix);
                        // Stops at the first match, so one lookup code links to at most one USPS
                        // group.
                        if (!String.IsNullOrEmpty(uspsCode)) break;
                    }
                }

                // A lookup code with no USPS link keeps only the three entries added above.
                if (!String.IsNullOrEmpty(uspsCode))
                {
                    foreach (string suffix in this.oUspsSuffixes.GetDescriptionVariations(uspsCode))
                    {
                        // Every spelling of the linked USPS group, including the period forms, is
                        // filed under the lookup code rather than the USPS code, so Parse reports
                        // the lookup table's code. In the AV example, 'AVN' and 'AVENU.' now
                        // resolve to 'AV'.
                        this.oSuffixes.AddItem(code, suffix);
                    }
                }
            }

        }

        /// <summary>
        /// Loads the Directional Variations List
        /// </summary>
        private void LoadDirectionals()
        {
            // Directionals come from a fixed table plus generated compounds. Nothing here reads
            // the lookup table.
            this.oDirectionals = new VariationsList();
           //  Add the standard variations first...
            this.oDirectionals.AddItem("N", "North");
            // Each single direction lists its code, a period form and several abbreviations.
            // Period forms are written out here because, unlike the suffix table, no loop adds
            // them.
            this.oDirectionals.AddItem("N", "N");
            this.oDirectionals.AddItem("N", "N.");
            this.oDirectionals.AddItem("N", "NO");
            this.oDirectionals.AddItem("N", "NO.");
            this.oDirectionals.AddItem("N", "NOR");
            this.oDirectionals.AddItem("N", "NOR.");
            this.oDirectionals.AddItem("N", "NTH");
            this.oDirectionals.AddItem("N", "NTH.");
            this.oDirectionals.AddItem("N", "NRTH");
            this.oDirectionals.AddItem("N", "NRTH.");
            // A street ending in 'STH' is read as a south postdirection, because Parse looks for
            // directionals before it looks for suffixes.
            this.oDirectionals.AddItem("S", "South");
            this.oDirectionals.AddItem("S", "S");
            this.oDirectionals.AddItem("S", "S.");
            this.oDirectionals.AddItem("S", "SO");
            this.oDirectionals.AddItem("S", "SO.");
            this.oDirectionals.AddItem("S", "SOU");
            this.oDirectionals.AddItem("S", "SOU.");
            this.oDirectionals.AddItem("S", "STH");
            this.oDirectionals.AddItem("S", "STH.");
            // East and west have only five forms each, so the compounds built from them below are
            // fewer than they would be with more forms.
            this.oDirectionals.AddItem("E", "East");
            this.oDirectionals.AddItem("E", "E");
            this.oDirectionals.AddItem("E", "E.");
            this.oDirectionals.AddItem("E", "EA");
            this.oDirectionals.AddItem("E", "EA.");
            this.oDirectionals.AddItem("W", "West");
            this.oDirectionals.AddItem("W", "W");
            this.oDirectionals.AddItem("W", "W.");
            this.oDirectionals.AddItem("W", "WST");
            this.oDirectionals.AddItem("W", "WST.");

            // Now add the permutations.
            foreach (string n in this.oDirectionals.GetDescriptionVariations("N"))
            {
                // Every north form is joined to every east form in four ways: run together, or
                // with a space, a hyphen or a slash. 'NO.' and 'EA.' give 'NO.EA.', 'NO. EA.',
                // 'NO.-EA.' and 'NO./EA.', all with code NE. If GetDescriptionVariations returns
                // the eleven north and five east forms added above, that makes 220 NE spellings.
                foreach (string e in this.oDirectionals.GetDescriptionVariations("E"))
                {
                    this.oDirectionals.AddItem("NE", n + e);
                    // The spaced forms let Parse's longest-match rule read 'N E MAIN' as NE,
                    // rather than N followed by a street called 'E MAIN'.
                    this.oDirectionals.AddItem("NE", n + " " + e);
                    this.oDirectionals.AddItem("NE", n + "-" + e);
                    this.oDirectionals.AddItem("NE", n + "/" + e);
                }
            }

            // Now add the permutations.
            foreach (string n in this.oDirectionals.GetDescriptionVariations("N"))
            {
                // NW compounds are built the same way from the north and west forms, giving for
                // example 'NRTH/WST' and 'N W'.
                foreach (string w in this.oDirectionals.GetDescriptionVariations("W"))
                {
                    this.oDirectionals.AddItem("NW", n + w);
                    this.oDirectionals.AddItem("NW", n + " " + w);
                    this.oDirectionals.AddItem("NW", n + "-" + w);
                    this.oDirectionals.AddItem("NW", n + "/" + w);
                }
            }

            // Now add the permutations.
            foreach (string s in this.oDirectionals.GetDescriptionVariations("S"))
            {
                // SE compounds come from the south and east forms, for example 'SO-EA' and 'S E'.
                foreach (string e in this.oDirectionals.GetDescriptionVariations("E"))
                {
                    this.oDirectionals.AddItem("SE", s + e);
                    this.oDirectionals.AddItem("SE", s + " " + e);
                    this.oDirectionals.AddItem("SE", s + "-" + e);
                    this.oDirectionals.AddItem("SE", s + "/" + e);
                }
            }

            // Now add the permutations.
            foreach (string s in this.oDirectionals.GetDescriptionVariations("S"))
            {
                // SW compounds come from the south and west forms. The four loops only combine
                // single-direction forms, never compounds with each other, because each one reads
                // the N, S, E or W group.
                foreach (string w in this.oDirectionals.GetDescriptionVariations("W"))
                {
                    this.oDirectionals.AddItem("SW", s + w);
                    this.oDirectionals.AddItem("SW", s + " " + w);
                    this.oDirectionals.AddItem("SW", s + "-" + w);
                    this.oDirectionals.AddItem("SW", s + "/" + w);
                }
            }
        }
        #endregion Loads
    }
}
