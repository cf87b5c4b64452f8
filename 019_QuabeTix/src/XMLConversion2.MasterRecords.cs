/*
 * Turns a case's delimited text records into XML elements on the shared Writer, and keeps master
 * tables of people, property and registrations in a database. Each record starts with a tag before
 * its first comma. Its field area starts after that comma, or after a second comma when the
 * character just before that second comma is 'ÿ', and fields are read at fixed offsets from there.
 * BuildImages and BuildNMS4 pick records by an SSN and call BuildImagefile and BuildNMS to nest
 * the linked records inside the open element. BuildVehicle and BuildOther write every record with
 * their tag and call BuildMasterProperty and BuildMasterRegistration. Those master methods hash an
 * identity string, look up and insert rows, and write SourceIDText, SourceText and IsRepeated
 * attributes on whatever element is open on Writer, so they must run before that element gets any
 * content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Odbc;
using Pervasive.Data.SqlClient;
using System.Security.Cryptography;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace QuabeTix
{
    public partial class XMLConversion2
    {
        /// <summary>
        /// Writes one IMAGES element for each ûIMAGES record whose 20-character field at Position +
        /// 1 matches SSNNumber, provided its 12-character file name is not blank and its
        /// 2-character type is MF in any case. Returns the matched file names joined with no
        /// separator: "A.JPG" and "B.JPG" give "A.JPGB.JPG". Returns "" when nothing matches.
        /// </summary>
        private string BuildImages(string SSNNumber, List<string> tmpCase)
        {

            string result = "";
            string tmpFileName = "";

            foreach (string tmpString in tmpCase)
            {
                // Entries without a comma are skipped here; the other record scanners in this
                // class have no such check.
                int Spot = tmpString.IndexOf(",");
                if (Spot < 0) continue;
                // SpotAdvance is the distance from the first comma to the second: IndexOf is taken
                // on the text after Spot, and the one is added back. Example: in "ûIMAGES,x
                // ÿ,DATA" the first comma is at 7, the rest "x ÿ,DATA" has its comma at 3, so
                // SpotAdvance is 4 and the second comma is at 11.
                int SpotAdvance = tmpString.Substring(Spot + 1).IndexOf(",") + 1;

                // The field area starts at the second comma only when the character just before it
                // is 'ÿ'; otherwise it starts at the first comma. In the example the character at
                // 10 is 'ÿ', so Position becomes 11; without it Position would stay 7. With no
                // second comma, SpotAdvance is already 0.
                if (tmpString.Substring(Spot + (SpotAdvance - 1), 1).ToString() != "ÿ")
                {
                    SpotAdvance = 0;
                }

                string tmpAli = tmpString.PadRight(Spot + SpotAdvance + 21).Substring(Spot + SpotAdvance + 1, 20).Trim();
                // Position is the index of the comma that ends the prefix, and every field offset
                // below is counted from it, so the first field starts at Position + 1.
                int Position = Spot + SpotAdvance;


                // Padding with 1000 spaces lets the fixed-offset Substring calls read blanks
                // instead of throwing when a record is short. Position lies inside the original
                // text, so any offset plus length up to 1000 stays inside the padded copy.
                string tmpString1 = tmpString.PadRight(tmpString.Length + 1000, ' ');

                // The tag is everything before the first comma, including the leading û, and is
                // compared exactly, so ûIMAGES does not match ûIMAGEFILE.
                string tmpSegment = tmpString1.Substring(0, Spot);

                if (tmpSegment == "ûIMAGES" && SSNNumber == tmpString1.Substring(Position + 1, 20).Trim())
                {
                    // Both the 12-character file name at Position + 31 and the 2-character record
                    // type at Position + 44 must pass; records with a blank name or another type
                    // write nothing.
                    if ((tmpString1.Substring(Position + 31, 12).Trim() != String.Empty) && (tmpString1.Substring(Position + 44, 2).Trim().ToUpper() == "MF"))
                    {

                        // The element is opened before BuildSOLRARAImage runs and before any
                        // child element is written.
                        Writer.WriteStartElement("IMAGES");

                        // XmlWriter accepts attributes only until the first child or text is
                        // written, so this call has to stay ahead of the NUMBER element if it adds
                        // anything to IMAGES itself.
                        BuildSOLRARAImage(tmpString1.Substring(Position + 31, 12).Trim());

                        Writer.WriteElementString("NUMBER", tmpString1.Substring(Position + 1, 20).Trim());
                        Writer.WriteElementString("RECTYPE", tmpString1.Substring(Position + 44, 2).Trim());
                        Writer.WriteElementString("FILENAME", tmpString1.Substring(Position + 31, 12).Trim());

                        tmpFileName = tmpString1.Substring(Position + 31, 12).Trim();

                        // BuildImagefile scans the whole tmpCase again and writes every ûIMAGEFILE
                        // record with this name into the still-open IMAGES element, so it must run
                        // before the WriteEndElement below.
                        BuildImagefile(tmpFileName, tmpCase);

                        Writer.WriteEndElement();

                        result += tmpFileName;

                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Writes an IMAGEFILE element for each ûIMAGEFILE record whose 12-character name at Spot +
        /// SpotAdvance + 5 equals tmpFileName, ignoring case. The elements go into whatever element
        /// is open on Writer; when called from BuildImages, that is IMAGES.
        /// </summary>
        private void BuildImagefile(string tmpFileName, List<string> tmpCase)
        {

            foreach (string tmpString in tmpCase)
            {

                // There is no check for a missing comma here. With Spot = -1, SpotAdvance stays 0
                // and the Substring in the 'ÿ' check gets a start of -2 and throws, so every entry
                // in tmpCase must contain a comma.
                int Spot = tmpString.IndexOf(",");
                int SpotAdvance = tmpString.Substring(Spot + 1).IndexOf(",") + 1;

                if (tmpString.Substring(Spot + (SpotAdvance - 1), 1).ToString() != "ÿ")
                {
                    SpotAdvance = 0;
                }

                string tmpString1 = tmpString.PadRight(tmpString.Length + 1000, ' ');

                string tmpSegment = tmpString1.Substring(0, Spot);

                if (tmpSegment == "ûIMAGEFILE")
                {

                    // Position is set to Spot + SpotAdvance + 4, so Position + 1 is the same
                    // offset as this read, and the FILENAME element below writes this value again.
                    string tmpFilename = tmpString1.Substring(Spot + SpotAdvance + 5, 12).Trim();
                    int Position = Spot + SpotAdvance + 4;

                    if (tmpFileName.ToUpper() == tmpFilename.ToUpper())
                    {

                        tmpString1 = tmpString1.PadRight(tmpString1.Length);

                        Writer.WriteStartElement("IMAGEFILE");

                        Writer.WriteElementString("FILENAME", tmpString1.Substring(Position + 1, 12).Trim());
                        // IMAGEDATA runs from Position + 13 up to, but not including, the last 'U'
                        // in the padded record, and is then trimmed. Example: with Position 15 and
                        // the last 'U' at 60, characters 28 to 59 are written. The record must
                        // hold a 'U' at or after Position + 13, or the length turns negative and
                        // Substring throws.
                        Writer.WriteElementString("IMAGEDATA", tmpString1.Substring(Position + 13, tmpString1.LastIndexOf("U") - (Position + 13)).Trim());

                        Writer.WriteEndElement();
                    }

                }

            }

        }

        /// <summary>
        /// Writes an NMS name element for each ûNMS record whose 11-character SSN at Position + 1
        /// equals tmpString; with no match nothing is written. BuildNMS4 calls it with an
        /// associate's SSN, so the associate's names are nested inside that NMS4 element.
        /// </summary>
        private void BuildNMS(string tmpString, List<string> tmpCase)
        {

            foreach (string tmpString2 in tmpCase)
            {

                int Spot = tmpString2.IndexOf(",");
                int SpotAdvance = tmpString2.Substring(Spot + 1).IndexOf(",") + 1;

                if (tmpString2.Substring(Spot + (SpotAdvance - 1), 1).ToString() != "ÿ")
                {
                    SpotAdvance = 0;
                }

                string tmpAli = tmpString2.Substring(Spot + SpotAdvance + 1, 20).Trim();
                int Position = Spot + SpotAdvance;

                string tmpString1 = tmpString2.PadRight(tmpString2.Length + 1000, ' ');

                string tmpSegment = tmpString1.Substring(0, Spot);

                // The tag compare is exact, so ûNMS4 records are never picked up here.
                if (tmpSegment == "ûNMS" && tmpString == tmpString1.Substring(Position + 1, 11).Trim())
                {

                    Writer.WriteStartElement("NMS");

                    Writer.WriteElementString("SSN", tmpString1.Substring(Position + 1, 11).Trim());
                    // Names are fixed-width: the last name is 20 characters at Position + 33, and
                    // the first and middle names are 14 characters each at + 53 and + 67.
                    Writer.WriteElementString("LASTNAME", tmpString1.Substring(Position + 33, 20).Trim());
                    Writer.WriteElementString("FIRSTNAME", tmpString1.Substring(Position + 53, 14).Trim());
                    Writer.WriteElementString("MIDDLENAME", tmpString1.Substring(Position + 67, 14).Trim());

                    Writer.WriteEndElement();

                }

            }

        }

        /// <summary>
        /// Writes an NMS4 element for each ûNMS4 record whose 11-character SSN at Position + 1
        /// equals SSNNumber. Each one names a known associate by the 11-character SSN at Position +
        /// 12 and gives two relation texts. Returns the associate SSNs joined with no separator, or
        /// "" if none match.
        /// </summary>
        private string BuildNMS4(string SSNNumber, List<string> tmpCase)
        {

            string result = "";
            
            foreach (string string2 in tmpCase)
            {

                int Spot = string2.IndexOf(",");
                int SpotAdvance = string2.Substring(Spot + 1).IndexOf(",") + 1;

                if (string2.Substring(Spot + (SpotAdvance - 1), 1).ToString() != "ÿ")
                {
                    SpotAdvance = 0;
                }

                string tmpAli = string2.Substring(Spot + SpotAdvance + 1, 20).Trim();
                int Position = Spot + SpotAdvance;


                string tmpString1 = string2.PadRight(string2.Length + 1000, ' ');

                string tmpSegment = tmpString1.Substring(0, Spot);


                if (tmpSegment == "ûNMS4" && SSNNumber == tmpString1.Substring(Position + 1, 11).Trim())
                {


                    Writer.WriteStartElement("NMS4");

                    Writer.WriteElementString("SSN", tmpString1.Substring(Position + 1, 11).Trim());

                    // KNOWNASSOCSSN is opened before BuildSOLRARAAcquaintance runs and gets its
                    // text only afterwards. Anything that call writes, attributes included,
                    // therefore lands on this element ahead of the text; XmlWriter rejects
                    // attributes once text has been written.
                    Writer.WriteStartElement("KNOWNASSOCSSN");

                    BuildSOLRARAAcquaintance(tmpString1.Substring(Position + 12, 11).Trim());

                    Writer.WriteString(tmpString1.Substring(Position + 12, 11).Trim());

                    Writer.WriteEndElement();

                    // The two relation texts are 20-character fields at Position + 23 and + 43.
                    Writer.WriteElementString("RELINDTOKA", tmpString1.Substring(Position + 23, 20).Trim());
                    Writer.WriteElementString("RELKATOIND", tmpString1.Substring(Position + 43, 20).Trim());

                    // BuildNMS rescans the full tmpCase for the associate's ûNMS records and
                    // writes them before NMS4 is closed, so the associate's names sit inside this
                    // element.
                    BuildNMS(tmpString1.Substring(Position + 12, 11).Trim(), tmpCase);



                    Writer.WriteEndElement();

                    result += tmpString1.Substring(Position + 12, 11).Trim();

                }


            }

            return result;

        }

        /// <summary>
        /// Checks whether this identity is already known under this SSN and writes the
        /// SourceIDText, SourceText and IsRepeated attributes on the element currently open on
        /// Writer, so it must be called right after that element is opened. tmpID is hashed; tmpSSN
        /// is the Suspect_ID key used for the lookup and for new rows.
        /// </summary>
        private void BuildSuspectMasterName(string tmpID, string tmpSSN)
        {

            string hashnum = GenerateHash(tmpID);
            // Doubling single quotes keeps the SSN inside the SQL string literals below; a null
            // SSN becomes an empty key.
            string safeSSN = (tmpSSN ?? string.Empty).Replace("'", "''");

            // The lookup is by SSN only. Whether the same identity was seen before is then decided
            // by looking for the hash inside the returned SourceIDText.
            string sourceIDText = GetSourceIDTextFromSuspect("SELECT * FROM Suspect WHERE Suspect_ID = '" + safeSSN + "'");

            if (string.IsNullOrEmpty(sourceIDText))
            {
                // No row exists for this SSN, so the new row is marked Is_FirstInstance = 1, with
                // Conversions.ToString(1) supplying the literal 1. SourceText is written empty.
                InsertRecord("Suspect", "SourceIDText,Suspect_ID,Is_FirstInstance", "'per|" + hashnum + "|SUS','" + safeSSN + "'," + Conversions.ToString(1));

                Writer.WriteAttributeString("SourceIDText", "per|" + hashnum + "|SUS");
                Writer.WriteAttributeString("SourceText", "");

                // The insert runs before this check, so the row just added is already in the table
                // when CheckRepeatedIndicator looks.
                bool isRepeated = CheckRepeatedIndicator("Suspect", "SourceIDText", "per|" + hashnum + "|SUS");

                if (!isRepeated)
                {
                    // Conversions.ToString writes the Boolean as "True" or "False".
                    Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                }
                else if (isRepeated)
                {
                    Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                }
            }
            else if (!string.IsNullOrEmpty(sourceIDText))
            {

                // The SSN is known and the hash appears in the stored text, so the identity was
                // seen before: no row is inserted and SourceText stays empty.
                if (sourceIDText.Contains(hashnum))
                {
                    Writer.WriteAttributeString("SourceIDText", "per|" + hashnum + "|SUS");
                    Writer.WriteAttributeString("SourceText", "");

                    bool isRepeated = CheckRepeatedIndicator("Suspect", "SourceIDText", "per|" + hashnum + "|SUS");

                    if (!isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
                else
                {
                    // Same SSN but a different hash: a second row is added without
                    // Is_FirstInstance, and SourceText points back to the first-instance row.
                    // Example: a call with SSN X and tmpID A adds per|hash(A)|SUS as the first
                    // instance. A later call with X and tmpID B adds per|hash(B)|SUS and writes
                    // the SourceText stored on the first row.
                    InsertRecord("Suspect", "SourceIDText,Suspect_ID", "'per|" + hashnum + "|SUS','" + safeSSN + "'");

                    Writer.WriteAttributeString("SourceIDText", "per|" + hashnum + "|SUS");

                    string firstInstanceSourceText = GetSourceTextFromSuspect("SELECT * FROM Suspect WHERE Suspect_ID = '" + safeSSN + "' AND Is_FirstInstance = 1");

                    // If the first-instance row has no SourceText, the attribute is left out in
                    // this branch; the other two branches write it empty.
                    if (!string.IsNullOrEmpty(firstInstanceSourceText))
                    {
                        Writer.WriteAttributeString("SourceText", firstInstanceSourceText);
                    }

                    bool isRepeated = CheckRepeatedIndicator("Suspect", "SourceIDText", "per|" + hashnum + "|SUS");

                    if (!isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
            }

        }


        /// <summary>
        /// Uses the same three-way logic as BuildSuspectMasterName for the MasterProperty table,
        /// with values in the prop|...|PROP form. Here Property_ID is the hash of tmpID itself
        /// rather than an SSN. BuildVehicle and BuildOther call it right after opening VEH or
        /// OTHER, so its attributes go on that element.
        /// </summary>
        private void BuildMasterProperty(string tmpID)
        {

            string hashnum = GenerateHash(tmpID);

            // The key is the hash, so two identity strings share rows only when GenerateHash
            // returns the same value for both.
            string sourceIDText = GetSourceIDTextFromProperty("SELECT * FROM MasterProperty WHERE Property_ID = '" + hashnum + "'");

            if (string.IsNullOrEmpty(sourceIDText))
            {
                // First sighting: Property_ID and the hash inside SourceIDText carry the same
                // value, and the row is marked as the first instance.
                InsertRecord("MasterProperty", "SourceIDText,Property_ID,Is_FirstInstance", "'prop|" + hashnum + "|PROP','" + hashnum + "'," + Conversions.ToString(1));

                Writer.WriteAttributeString("SourceIDText", "prop|" + hashnum + "|PROP");
                Writer.WriteAttributeString("SourceText", "");

                bool isRepeated = CheckRepeatedIndicator("MasterProperty", "SourceIDText", "prop|" + hashnum + "|PROP");

                if (!isRepeated)
                {
                    Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                }
                else if (isRepeated)
                {
                    Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                }

            }
            else if (!string.IsNullOrEmpty(sourceIDText))
            {

                if (sourceIDText.Contains(hashnum))
                {
                    Writer.WriteAttributeString("SourceIDText", "prop|" + hashnum + "|PROP");
                    Writer.WriteAttributeString("SourceText", "");

                    bool isRepeated = CheckRepeatedIndicator("MasterProperty", "SourceIDText", "prop|" + hashnum + "|PROP");

                    if (!isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
                else
                {
                    // A row was found but its SourceIDText lacks the hash. Another row with the
                    // same Property_ID is added without the first-instance mark, and SourceText is
                    // taken from the marked row when that row has one.
                    InsertRecord("MasterProperty", "SourceIDText,Property_ID", "'prop|" + hashnum + "|PROP','" + hashnum + "'");

                    Writer.WriteAttributeString("SourceIDText", "prop|" + hashnum + "|PROP");

                    string firstInstanceSourceText = GetSourceTextFromProperty("SELECT * FROM MasterProperty WHERE Property_ID = '" + hashnum + "' AND Is_FirstInstance = 1");

                    if (!string.IsNullOrEmpty(firstInstanceSourceText))
                    {
                        Writer.WriteAttributeString("SourceText", firstInstanceSourceText);
                    }

                    bool isRepeated = CheckRepeatedIndicator("MasterProperty", "SourceIDText", "prop|" + hashnum + "|PROP");

                    if (!isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }

            }
        }

        /// <summary>
        /// Registration counterpart of BuildMasterProperty: it uses the MasterRegistration table,
        /// also keyed by the hash in its Property_ID column, with values in the propreg|...|REG
        /// form. BuildVehicle calls it with the registration number, state and expiry joined, while
        /// REGNUM is open.
        /// </summary>
        private void BuildMasterRegistration(string tmpID)
        {

            string hashnum = GenerateHash(tmpID);

            // Property_ID here holds the hash of the registration text. Registration rows and
            // property rows for one vehicle are therefore keyed by hashes of different strings.
            string sourceIDText = GetSourceIDTextFromRegistration("SELECT * FROM MasterRegistration WHERE Property_ID = '" + hashnum + "'");

            if (string.IsNullOrEmpty(sourceIDText))
            {
                InsertRecord("MasterRegistration", "SourceIDText,Property_ID,Is_FirstInstance", "'propreg|" + hashnum + "|REG','" + hashnum + "'," + Conversions.ToString(1));

                Writer.WriteAttributeString("SourceIDText", "propreg|" + hashnum + "|REG");
                Writer.WriteAttributeString("SourceText", "");

                bool isRepeated = CheckRepeatedIndicator("MasterRegistration", "SourceIDText", "propreg|" + hashnum + "|REG");

                if (!isRepeated)
                {
                    Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                }
                else if (isRepeated)
                {
                    Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                }

            }
            else if (!string.IsNullOrEmpty(sourceIDText))
            {

                if (sourceIDText.Contains(hashnum))
                {
                    Writer.WriteAttributeString("SourceIDText", "propreg|" + hashnum + "|REG");
                    Writer.WriteAttributeString("SourceText", "");

                    bool isRepeated = CheckRepeatedIndicator("MasterRegistration", "SourceIDText", "propreg|" + hashnum + "|REG");

                    if (!isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
                else
                {
                    InsertRecord("MasterRegistration", "SourceIDText,Property_ID", "'propreg|" + hashnum + "|REG','" + hashnum + "'");

                    Writer.WriteAttributeString("SourceIDText", "propreg|" + hashnum + "|REG");

                    string firstInstanceSourceText = GetSourceTextFromRegistration("SELECT * FROM MasterRegistration WHERE Property_ID = '" + hashnum + "' AND Is_FirstInstance = 1");

                    if (!string.IsNullOrEmpty(firstInstanceSourceText))
                    {
                        Writer.WriteAttributeString("SourceText", firstInstanceSourceText);
                    }

                    bool isRepeated = CheckRepeatedIndicator("MasterRegistration", "SourceIDText", "propreg|" + hashnum + "|REG");

                    if (!isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
            }
        }

        /// <summary>
        /// Witness counterpart of BuildSuspectMasterName: the lookup and inserts use the Witness
        /// table, with Witness_ID as the SSN key and values in the per|...|WIT form.
        /// </summary>
        private void BuildWitnessMasterName(string tmpID, string tmpSSN)
        {

            string hashnum = GenerateHash(tmpID);
            string safeSSN = (tmpSSN ?? string.Empty).Replace("'", "''");

            // The hash comes from tmpID, so one person recorded as both suspect and witness gets
            // the same hash. The SUS and WIT suffixes keep the two SourceIDText values apart.
            string sourceIDText = GetSourceIDTextFromWitness("SELECT * FROM Witness WHERE Witness_ID = '" + safeSSN + "'");

            if (string.IsNullOrEmpty(sourceIDText))
            {
                InsertRecord("Witness", "SourceIDText,Witness_ID,Is_FirstInstance", "'per|" + hashnum + "|WIT','" + safeSSN + "'," + Conversions.ToString(1));

                Writer.WriteAttributeString("SourceIDText", "per|" + hashnum + "|WIT");
                Writer.WriteAttributeString("SourceText", "");

                bool isRepeated = CheckRepeatedIndicator("Witness", "SourceIDText", "per|" + hashnum + "|WIT");

                if (!isRepeated)
                {
                    Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                }
                else if (isRepeated)
                {
                    Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                }
            }
            else if (!string.IsNullOrEmpty(sourceIDText))
            {

                if (sourceIDText.Contains(hashnum))
                {
                    Writer.WriteAttributeString("SourceIDText", "per|" + hashnum + "|WIT");
                    Writer.WriteAttributeString("SourceText", "");

                    bool isRepeated = CheckRepeatedIndicator("Witness", "SourceIDText", "per|" + hashnum + "|WIT");

                    if (!isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
                else
                {
                    InsertRecord("Witness", "SourceIDText,Witness_ID", "'per|" + hashnum + "|WIT','" + safeSSN + "'");

                    Writer.WriteAttributeString("SourceIDText", "per|" + hashnum + "|WIT");

                    string firstInstanceSourceText = GetSourceTextFromWitness("SELECT * FROM Witness WHERE Witness_ID = '" + safeSSN + "' AND Is_FirstInstance = 1");

                    if (!string.IsNullOrEmpty(firstInstanceSourceText))
                    {
                        Writer.WriteAttributeString("SourceText", firstInstanceSourceText);
                    }

                    bool isRepeated = CheckRepeatedIndicator("Witness", "SourceIDText", "per|" + hashnum + "|WIT");

                    if (!isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
            }
        }


        /// <summary>
        /// Victim counterpart of BuildSuspectMasterName, using the Victim table, Victim_ID as the
        /// SSN key and the per|...|VIC form.
        /// </summary>
        private void BuildVictimMasterName(string tmpID, string tmpSSN)
        {

            string hashnum = GenerateHash(tmpID);
            string safeSSN = (tmpSSN ?? string.Empty).Replace("'", "''");

            string sourceIDText = GetSourceIDTextFromVictim("SELECT * FROM Victim WHERE Victim_ID = '" + safeSSN + "'");

            if (string.IsNullOrEmpty(sourceIDText))
            {
                InsertRecord("Victim", "SourceIDText,Victim_ID,Is_FirstInstance", "'per|" + hashnum + "|VIC','" + safeSSN + "'," + Conversions.ToString(1));

                Writer.WriteAttributeString("SourceIDText", "per|" + hashnum + "|VIC");
                Writer.WriteAttributeString("SourceText", "");

                bool isRepeated = CheckRepeatedIndicator("Victim", "SourceIDText", "per|" + hashnum + "|VIC");

                if (!isRepeated)
                {
                    Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                }
                else if (isRepeated)
                {
                    Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                }
            }

            else if (!string.IsNullOrEmpty(sourceIDText))
            {

                if (sourceIDText.Contains(hashnum))
                {
                    Writer.WriteAttributeString("SourceIDText", "per|" + hashnum + "|VIC");
                    Writer.WriteAttributeString("SourceText", "");

                    bool isRepeated = CheckRepeatedIndicator("Victim", "SourceIDText", "per|" + hashnum + "|VIC");

                    if (!isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
                else
                {
                    // This new row is not marked as first instance, so the first-instance query
                    // below still finds only the row added in the empty-lookup branch.
                    InsertRecord("Victim", "SourceIDText,Victim_ID", "'per|" + hashnum + "|VIC','" + safeSSN + "'");

                    Writer.WriteAttributeString("SourceIDText", "per|" + hashnum + "|VIC");

                    string firstInstanceSourceText = GetSourceTextFromVictim("SELECT * FROM Victim WHERE Victim_ID = '" + safeSSN + "' AND Is_FirstInstance = 1");

                    if (!string.IsNullOrEmpty(firstInstanceSourceText))
                    {
                        Writer.WriteAttributeString("SourceText", firstInstanceSourceText);
                    }

                    bool isRepeated = CheckRepeatedIndicator("Victim", "SourceIDText", "per|" + hashnum + "|VIC");

                    if (!isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeated)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
            }
        }


        /// <summary>
        /// Writes a VEH element for every ûVEH record in tmpCase, with no SSN filter. Master
        /// property attributes go on VEH and master registration attributes go on REGNUM, each
        /// before any content of that element.
        /// </summary>
        private void BuildVehicle(List<string> tmpCase)
        {

            string tmpID = "";
            string tmpRegnum = "";

            try
            {
                foreach (string tmpString in tmpCase)
                {

                    // As in BuildImagefile, an entry without a comma makes the 'ÿ' check throw,
                    // and the catch below passes that exception on.
                    int Spot = tmpString.IndexOf(",");
                    int SpotAdvance = tmpString.Substring(Spot + 1).IndexOf(",") + 1;

                    if (tmpString.Substring(Spot + (SpotAdvance - 1), 1).ToString() != "ÿ")
                    {
                        SpotAdvance = 0;
                    }

                    string tmpAli = tmpString.PadRight(Spot + SpotAdvance + 21).Substring(Spot + SpotAdvance + 1, 20).Trim();
                    int Position = Spot + SpotAdvance;

                    string tmpString1 = tmpString.PadRight(tmpString.Length + 1000, ' ');

                    string tmpSegment = tmpString1.Substring(0, Spot);

                    if (tmpSegment == "ûVEH")
                    {

                        Writer.WriteStartElement("VEH");

                        // The property identity is eight trimmed fields joined with no separator,
                        // in this order: code (+36, 4), VIN (+86, 17), year (+40, 4), make (+44,
                        // 4), model (+50, 30), style (+48, 2), and the two colors (+80 and +83, 3
                        // each). Example: code "AB", VIN "123" and model "XYZ", with the rest
                        // blank, give "AB123XYZ".
                        tmpID = tmpString1.Substring(Position + 36, 4).Trim() +
                                                    tmpString1.Substring(Position + 86, 17).Trim() +
                                                    tmpString1.Substring(Position + 40, 4).Trim() +
                                                    tmpString1.Substring(Position + 44, 4).Trim() +
                                                    tmpString1.Substring(Position + 50, 30).Trim() +
                                                    tmpString1.Substring(Position + 48, 2).Trim() +
                                                    tmpString1.Substring(Position + 80, 3).Trim() +
                                                    tmpString1.Substring(Position + 83, 3).Trim();

                        // When every field is blank, no master property row is looked up or
                        // written, and VEH gets no attributes.
                        if (tmpID != string.Empty)
                        {
                            // This must run right after WriteStartElement("VEH"). It writes
                            // attributes, and XmlWriter rejects attributes once NIBRSPROPERTYCODE
                            // or any other child has been written.
                            BuildMasterProperty(tmpID);
                        }

                        Writer.WriteElementString("NIBRSPROPERTYCODE", tmpString1.Substring(Position + 36, 4).Trim());

                        Writer.WriteStartElement("REGNUM");

                        // The registration identity is the number (+105, 12), state (+103, 2) and
                        // expiry (+127, 8), trimmed and joined. A blank result skips
                        // BuildMasterRegistration.
                        tmpRegnum = tmpString1.Substring(Position + 105, 12).Trim() +
                                                         tmpString1.Substring(Position + 103, 2).Trim() +
                                                         tmpString1.Substring(Position + 127, 8).Trim();

                        if (tmpRegnum != string.Empty)
                        {
                            BuildMasterRegistration(tmpRegnum);
                        }

                        // The text is written after BuildMasterRegistration so that its attributes
                        // land on REGNUM ahead of the content.
                        Writer.WriteString(tmpString1.Substring(Position + 105, 12).Trim());

                        Writer.WriteEndElement();

                        Writer.WriteElementString("REGEXPDATE", tmpString1.Substring(Position + 127, 8).Trim());
                        Writer.WriteElementString("REGSTATE", tmpString1.Substring(Position + 103, 2).Trim());
                        Writer.WriteElementString("VIN", tmpString1.Substring(Position + 86, 17).Trim());
                        Writer.WriteElementString("VEHYR", tmpString1.Substring(Position + 40, 4).Trim());
                        Writer.WriteElementString("MAKE", tmpString1.Substring(Position + 44, 4).Trim());
                        Writer.WriteElementString("MODEL", tmpString1.Substring(Position + 50, 30).Trim());
                        Writer.WriteElementString("STYLE", tmpString1.Substring(Position + 48, 2).Trim());
                        Writer.WriteElementString("COLOR1", tmpString1.Substring(Position + 80, 3).Trim());
                        Writer.WriteElementString("COLOR2", tmpString1.Substring(Position + 83, 3).Trim());

                        Writer.WriteElementString("TYPEOFLOSS", tmpString1.Substring(Position + 195, 1).Trim());
                        Writer.WriteElementString("ESTVALUE", tmpString1.Substring(Position + 135, 12).Trim());
                        Writer.WriteElementString("RECOVEREDVALUE", tmpString1.Substring(Position + 190, 12).Trim());

                        //boat/vessel elements
                        Writer.WriteElementString("HULLSN", tmpString1.Substring(Position + 605, 20).Trim());
                        // These boat fields, like HULLSN above, lie between Position + 605 and +
                        // 683. For shorter records the 1000-space padding turns them into empty
                        // elements rather than errors. Example: a 200-character record with
                        // Position 8 reads HULLSN at 613, which lies in the padding.
                        Writer.WriteElementString("COASTGUARDDOCNUM", tmpString1.Substring(Position + 625, 10).Trim());
                        Writer.WriteElementString("OWNERAPPLIEDNUM", tmpString1.Substring(Position + 635, 20).Trim());
                        Writer.WriteElementString("BOATBRAND", tmpString1.Substring(Position + 655, 4).Trim());
                        Writer.WriteElementString("BOATTYPE", tmpString1.Substring(Position + 659, 3).Trim());
                        Writer.WriteElementString("HULLMATERIAL", tmpString1.Substring(Position + 662, 2).Trim());
                        Writer.WriteElementString("HULLSHAPE", tmpString1.Substring(Position + 664, 2).Trim());
                        Writer.WriteElementString("EPD", tmpString1.Substring(Position + 666, 1).Trim());
                        Writer.WriteElementString("PROPULSION", tmpString1.Substring(Position + 667, 2).Trim());
                        Writer.WriteElementString("BOATCATEGORY", tmpString1.Substring(Position + 669, 2).Trim());
                        Writer.WriteElementString("BOATMAKE", tmpString1.Substring(Position + 671, 4).Trim());
                        Writer.WriteElementString("BOATLENGTH", tmpString1.Substring(Position + 675, 4).Trim());
                        Writer.WriteElementString("EPDAMOUNT", tmpString1.Substring(Position + 679, 4).Trim());

                        Writer.WriteEndElement();
                    }
                }
            }
            catch (Exception ex)
            {

                // The exception is recorded and cleared, then passed on to the caller.
                // Records after the failing one in tmpCase are not written.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                // Nothing is closed here, so a VEH or REGNUM element opened for the failing record
                // is still open on Writer when the exception reaches the caller.
                throw;
            }
        }

        /// <summary>
        /// Writes an OTHER element for every ûOTHER record in tmpCase, with no SSN filter. Master
        /// property attributes go on it first, then the property, gun and value fields.
        /// </summary>
        private void BuildOther(List<string> tmpCase)
        {

            string tmpID = "";

            try
            {
                foreach (string tmpString in tmpCase)
                {

                    int Spot = tmpString.IndexOf(",");
                    int SpotAdvance = tmpString.Substring(Spot + 1).IndexOf(",") + 1;

                    if (tmpString.Substring(Spot + (SpotAdvance - 1), 1).ToString() != "ÿ")
                    {
                        SpotAdvance = 0;
                    }

                    string tmpAli = tmpString.PadRight(Spot + SpotAdvance + 21).Substring(Spot + SpotAdvance + 1, 20).Trim();
                    int Position = Spot + SpotAdvance;



                    string tmpString1 = tmpString.PadRight(tmpString.Length + 1000, ' ');

                    string tmpSegment = tmpString1.Substring(0, Spot);

                    if (tmpSegment == "ûOTHER")
                    {

                        Writer.WriteStartElement("OTHER");

                        // The identity joins code (+33, 4), description (+37, 40), gun make (+251,
                        // 3), gun type (+254, 2), caliber (+247, 4) and gun color (+256, 3),
                        // trimmed and with no separator. The loss and value fields are not part of
                        // it, so they do not change the hash.
                        tmpID = tmpString1.Substring(Position + 33, 4).Trim() +
                                tmpString1.Substring(Position + 37, 40).Trim() +
                                tmpString1.Substring(Position + 251, 3).Trim() +
                                tmpString1.Substring(Position + 254, 2).Trim() +
                                tmpString1.Substring(Position + 247, 4).Trim() +
                                tmpString1.Substring(Position + 256, 3).Trim();

                        // As in BuildVehicle, BuildMasterProperty must come before PROPERTYCODE,
                        // because it writes attributes on OTHER.
                        if (tmpID != string.Empty)
                        {
                            BuildMasterProperty(tmpID);
                        }

                        //PropertyCode|PropertyDesc|TypeofLoss|EstValue|RecoveredValue
                        //GunMake|GunType|GunCaliber|GunColor

                        Writer.WriteElementString("PROPERTYCODE", tmpString1.Substring(Position + 33, 4).Trim());
                        Writer.WriteElementString("PROPERTYDESC", tmpString1.Substring(Position + 37, 40).Trim());
                        Writer.WriteElementString("GUNMAKE", tmpString1.Substring(Position + 251, 3).Trim());
                        Writer.WriteElementString("GUNTYPE", tmpString1.Substring(Position + 254, 2).Trim());
                        Writer.WriteElementString("GUNCALIBER", tmpString1.Substring(Position + 247, 4).Trim());
                        Writer.WriteElementString("GUNCOLOR", tmpString1.Substring(Position + 256, 3).Trim());
                        // The loss type and the two values are read at +31, +133 and +158, outside
                        // the identity fields.
                        Writer.WriteElementString("TYPEOFLOSS", tmpString1.Substring(Position + 31, 1).Trim());
                        Writer.WriteElementString("ESTVALUE", tmpString1.Substring(Position + 133, 12).Trim());
                        Writer.WriteElementString("RECOVEREDVALUE", tmpString1.Substring(Position + 158, 12).Trim());

                        Writer.WriteEndElement();

                    }
                }
            }
            catch (Exception ex)
            {

                // The VB project error state is set and then cleared, and throw passes the same
                // exception on with its stack trace. An OTHER element opened for the failing
                // record is left open on Writer.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                throw;
            }
        }
    }
}
