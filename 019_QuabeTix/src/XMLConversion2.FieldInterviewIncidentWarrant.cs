/*
 * Turns a case's flat text records into nested FI, INCIDENT and WARRANT elements on the shared
 * Writer. The tag predicates skip each record's first character and compare the text up to the
 * first comma with a fixed tag, and List.FindAll uses them to gather records of one kind. The
 * Build methods read fixed-width fields at offsets measured from a comma position in each record.
 * For each field interview, incident or warrant number they look up a SourceIDText in the
 * database, inserting a row when none comes back, and set IsRepeated from CheckRepeatedIndicator.
 * They then call other Build methods in a fixed order for the sub-sections and close the parent
 * element last.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Pervasive.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace QuabeTix
{
    public partial class XMLConversion2
    {
        /// <summary>
        /// Predicate for List.FindAll. It returns true when the text between the first character
        /// and the first comma is exactly VICTIM, compared case-sensitively, because CompareString
        /// with TextCompare false is a binary comparison. For "ûVICTIM,..." the comma is at index
        /// 7, so Substring(1, 6) gives "VICTIM" and the result is true. "ûVICTIMS,..." gives
        /// "VICTIMS" and is false. A string with no comma returns false, and so does one that
        /// starts with a comma.
        /// </summary>
        private bool Victim(string s)
        {
            bool result;
            // IndexOf gives -1 when there is no comma and 0 when the string starts with one. Both
            // fail this test, which keeps the length argument s.IndexOf(",") - 1 of the Substring
            // below from being negative.
            bool hasComma = s.IndexOf(",") > 0;
            checked
            {
                if (hasComma)
                {
                    // Once a comma was found past index 0 the length test always holds. Starting
                    // the Substring at 1 drops the first character, so only the tag itself is
                    // compared.
                    if (s.Length > 0 && Operators.CompareString(s.Substring(1, s.IndexOf(",") - 1).ToString(), "VICTIM", false) == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    // The default for bool is false, so a record without a usable comma never
                    // matches.
                    result = default;
                }
            }
            return result;
        }
        /// <summary>
        /// Same test as Victim, with the tag PERSONS. "ûPERSONS,..." matches and "ûPERSON,..." does
        /// not.
        /// </summary>
        private bool Persons(string s)
        {
            bool result;
            bool hasComma = s.IndexOf(",") > 0;
            checked
            {
                if (hasComma)
                {
                    if (s.Length > 0 && Operators.CompareString(s.Substring(1, s.IndexOf(",") - 1).ToString(), "PERSONS", false) == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = default;
                }
            }
            return result;
        }
        /// <summary>
        /// Same test as Victim, with the tag WARRANT. It feeds BuildWarrant.
        /// </summary>
        private bool Warrant(string s)
        {
            bool result;
            bool hasComma = s.IndexOf(",") > 0;
            checked
            {
                if (hasComma)
                {
                    if (s.Length > 0 && Operators.CompareString(s.Substring(1, s.IndexOf(",") - 1).ToString(), "WARRANT", false) == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = default;
                }
            }
            return result;
        }
        /// <summary>
        /// Same test as Victim, with the tag ARREST.
        /// </summary>
        private bool Arrest(string s)
        {
            bool result;
            bool hasComma = s.IndexOf(",") > 0;
            checked
            {
                if (hasComma)
                {
                    if (s.Length > 0 && Operators.CompareString(s.Substring(1, s.IndexOf(",") - 1).ToString(), "ARREST", false) == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = default;
                }
            }
            return result;
        }
        /// <summary>
        /// Same test as Victim, with the tag INCIDENT. It feeds BuildIncident.
        /// </summary>
        private bool Incident(string s)
        {
            bool result;
            bool hasComma = s.IndexOf(",") > 0;
            checked
            {
                if (hasComma)
                {
                    if (s.Length > 0 && Operators.CompareString(s.Substring(1, s.IndexOf(",") - 1).ToString(), "INCIDENT", false) == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = default;
                }
            }
            return result;
        }
        /// <summary>
        /// Same test as Victim, with the two-letter tag FI. For "ûFI,..." the comma is at 3, so
        /// Substring(1, 2) gives "FI". Longer tags that begin with FI, such as "ûFIELD,", do not
        /// match, because the whole span up to the comma is compared.
        /// </summary>
        private bool FieldInterview(string s)
        {
            bool result;
            bool hasComma = s.IndexOf(",") > 0;
            checked
            {
                if (hasComma)
                {
                    if (s.Length > 0 && Operators.CompareString(s.Substring(1, s.IndexOf(",") - 1).ToString(), "FI", false) == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = default;
                }
            }
            return result;
        }
        /// <summary>
        /// Same test as Victim, but two tags are accepted: NARR and NARRHEAD. One FindAll call
        /// therefore gathers both kinds of record.
        /// </summary>
        private bool NARR(string s)
        {
            bool result;
            bool hasComma = s.IndexOf(",") > 0;
            checked
            {
                if (hasComma)
                {
                    if (s.Length > 0 && Operators.CompareString(s.Substring(1, s.IndexOf(",") - 1).ToString(), "NARR", false) == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        // Second check on the same span. "ûNARRHEAD,..." gives Substring(1, 8) =
                        // "NARRHEAD" and matches. "ûNARRHEADER,..." still fails because the whole
                        // span is compared.
                        result = s.Length > 0 && Operators.CompareString(s.Substring(1, s.IndexOf(",") - 1).ToString(), "NARRHEAD", false) == 0;
                    }
                }
                else
                {
                    result = default;
                }
            }
            return result;
        }
        /// <summary>
        /// Writes one FI element per FI-tagged record in tmpCase. It then writes the case's
        /// FFCODES, CALLPRTY, narrative, suspect, persons, OFFENSE, victim and vehicle output, in
        /// that order. tmpCase is scanned again for each section, so within a section the output
        /// follows the record order in tmpCase. If the case has no FI record, an empty FI element
        /// is still opened, so those sections always have a parent element.
        /// </summary>
        private void BuildFieldInterview(List<string> tmpCase)
        {
            // FindAll builds a new list, and tmpCase itself is left as it is for the later scans.
            List<string> list = tmpCase.FindAll(new Predicate<string>(FieldInterview));
            checked
            {
                bool opened = false;
                if (list.Count > 0)
                {
                    foreach (string item in list)
                    {
                        int commaPos = item.IndexOf(",");
                        // commaPos + idOffset lands on the second comma. The text after the first
                        // comma is searched, and adding 1 turns that relative index into a
                        // distance from commaPos. Example: for item "ûFI,Aÿ,..." commaPos is 3,
                        // and "Aÿ,..." has its comma at 2, so idOffset is 3 and commaPos +
                        // idOffset is 6, the second comma. With no second comma, IndexOf gives -1
                        // and idOffset is 0.
                        int idOffset = item.Substring(commaPos + 1).IndexOf(",") + 1;
                        bool noMarker = Operators.CompareString(item.Substring(commaPos + (idOffset - 1), 1).ToString(), "ÿ", false) != 0;
                        if (noMarker)
                        {
                            idOffset = 0;
                        }
                        // The number is the 20 characters right after fieldBase, trimmed. This
                        // Substring runs on the unpadded record, so the record must hold at least
                        // fieldBase + 21 characters or ArgumentOutOfRangeException is thrown.
                        string interviewNumber = item.Substring(commaPos + idOffset + 1, 20).Trim();
                        int fieldBase = commaPos + idOffset;
                        // Single quotes are doubled for the SQL string literals that follow. The
                        // XML attribute, the FIELDNUM element and the new-row repeat check use the
                        // unescaped number.
                        string sqlNumber = interviewNumber.Replace("'", "''");
                        // An earlier FI element is closed before the next one opens. The last one
                        // is closed by the single WriteEndElement at the end of the method, so
                        // every section written below nests inside it.
                        if (opened)
                        {
                            Writer.WriteEndElement();
                        }
                        Writer.WriteStartElement("FI");
                        opened = true;
                        // An empty string from GetSourceIDText is taken to mean that no
                        // FieldInterviews row exists yet for this number.
                        string sourceIDText = GetSourceIDText("SELECT * FROM FieldInterviews WHERE Interview_Number = '" + sqlNumber + "'");
                        bool isNew = Operators.CompareString(sourceIDText, string.Empty, false) == 0;
                        if (isNew)
                        {
                            // A new row stores SourceIDText as act|number|FieldIinterview built
                            // from the escaped number, and the attribute gets the same text built
                            // from the raw number. For number O'B the SQL literal is
                            // 'act|O''B|FieldIinterview', while the attribute reads
                            // act|O'B|FieldIinterview.
                            InsertRecord("FieldInterviews", "SourceIDText,Interview_Number", "'act|" + sqlNumber + "|FieldIinterview','" + sqlNumber + "'");
                            Writer.WriteAttributeString("SourceIDText", "act|" + interviewNumber + "|FieldIinterview");
                            // For a new row the repeat check looks up by Interview_Number. For an
                            // existing row it looks up by SourceIDText instead.
                            bool isRepeated = CheckRepeatedIndicator("FieldInterviews", "Interview_Number", interviewNumber);
                            if (!isRepeated)
                            {
                                // Conversions.ToString on a Boolean gives "False" or "True", so
                                // IsRepeated holds those words.
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                            }
                            else if (isRepeated)
                            {
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                            }
                        }
                        else
                        {
                            // For an existing row the stored SourceIDText is written as returned
                            // by the lookup, not rebuilt from the number.
                            Writer.WriteAttributeString("SourceIDText", sourceIDText);
                            bool isRepeated = CheckRepeatedIndicator("FieldInterviews", "SourceIDText", sourceIDText);
                            if (!isRepeated)
                            {
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                            }
                            else if (isRepeated)
                            {
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                            }
                        }
                        // The 1000 spaces of padding let the fixed offsets below reach past the
                        // end of a short record without throwing, and a missing field comes out
                        // empty after Trim. Offsets count from fieldBase, so fieldBase + 1 is the
                        // number's first character. With fieldBase 6, INTERVIEWEDDATE takes
                        // indexes 54 to 61 of the record.
                        string padded = item.PadRight(item.Length + 1000, ' ');
                        // The child elements are written only after both attributes, because an
                        // XmlWriter-style writer accepts attributes only before any content of the
                        // open element.
                        Writer.WriteElementString("FIELDNUM", interviewNumber);
                        Writer.WriteElementString("INTERVIEWEDDATE", padded.Substring(fieldBase + 48, 8).Trim());
                        Writer.WriteElementString("INTERVIEWEDTIME", padded.Substring(fieldBase + 56, 4).Trim());
                        Writer.WriteElementString("INTERVIEWINGID", padded.Substring(fieldBase + 60, 7).Trim());
                        Writer.WriteElementString("ASSISTINGID", padded.Substring(fieldBase + 67, 7).Trim());
                    }
                    // The FI list is emptied and dropped here because the variable is reused for
                    // each later FindAll.
                    list.Clear();
                    list = null;
                }
                // With no FI record nothing has been opened yet. An empty FI element is opened
                // here so the sections below, and the closing WriteEndElement, stay balanced.
                if (!opened)
                {
                    Writer.WriteStartElement("FI");
                }
                // Each record whose text before the first comma is exactly ûFFCODES (the leading
                // character included) goes whole to BuildFFCodes, one call per record in tmpCase
                // order. Records without a comma, or starting with one, are skipped.
                foreach (string record in tmpCase)
                {
                    int commaIndex = record.IndexOf(",");
                    bool noComma = commaIndex <= 0;
                    if (!noComma)
                    {
                        string prefix = record.Substring(0, commaIndex);
                        bool isMatch = Operators.CompareString(prefix, "ûFFCODES", false) == 0;
                        if (isMatch)
                        {
                            BuildFFCodes(record.ToString());
                        }
                    }
                }
                // Same scan for ûCALLPRTY records, which go to BuildCallParty after all FFCODES
                // output.
                foreach (string record in tmpCase)
                {
                    int commaIndex = record.IndexOf(",");
                    bool noComma = commaIndex <= 0;
                    if (!noComma)
                    {
                        string prefix = record.Substring(0, commaIndex);
                        bool isMatch = Operators.CompareString(prefix, "ûCALLPRTY", false) == 0;
                        if (isMatch)
                        {
                            BuildCallParty(record.ToString());
                        }
                    }
                }
                // The NARR predicate gathers NARR and NARRHEAD records together. The same list
                // goes first to BuildNARRHEAD and then to BuildNARR, so header output precedes
                // narrative output.
                list = tmpCase.FindAll(new Predicate<string>(NARR));
                bool hasNarratives = list.Count > 0;
                if (hasNarratives)
                {
                    BuildNARRHEAD(list);
                    BuildNARR(list);
                    list.Clear();
                    list = null;
                }
                // HasSuspect is a shared field. It is reset to false just before BuildSuspect
                // runs, so this section starts from false rather than from whatever an earlier
                // build left there.
                HasSuspect = false;
                list = tmpCase.FindAll(new Predicate<string>(Suspect1));
                bool hasSuspects = list.Count > 0;
                if (hasSuspects)
                {
                    BuildSuspect(list);
                    list.Clear();
                    list = null;
                }
                // Records tagged PERSONS are handed to BuildPersons as one list, after the suspect
                // output.
                list = tmpCase.FindAll(new Predicate<string>(Persons));
                bool hasPersons = list.Count > 0;
                if (hasPersons)
                {
                    BuildPersons(list);
                    list.Clear();
                    list = null;
                }
                // Every ûOFFENSE record is passed separately to BuildIncidentOffense, the same
                // builder BuildIncident uses. BuildWarrant uses BuildOffense instead.
                foreach (string record in tmpCase)
                {
                    int commaIndex = record.IndexOf(",");
                    bool noComma = commaIndex <= 0;
                    if (!noComma)
                    {
                        string prefix = record.Substring(0, commaIndex);
                        bool isMatch = Operators.CompareString(prefix, "ûOFFENSE", false) == 0;
                        if (isMatch)
                        {
                            BuildIncidentOffense(record.ToString());
                        }
                    }
                }
                // VICTIM records, then the records picked by the Vehicle predicate, each go to
                // their builder as one list, and only when at least one record matched.
                list = tmpCase.FindAll(new Predicate<string>(Victim));
                bool hasVictims = list.Count > 0;
                if (hasVictims)
                {
                    BuildVictim(list);
                    list.Clear();
                    list = null;
                }
                list = tmpCase.FindAll(new Predicate<string>(Vehicle));
                bool hasVehicles = list.Count > 0;
                if (hasVehicles)
                {
                    BuildVehicle(list);
                    list.Clear();
                    list = null;
                }
                // Closes the last FI element, or the empty one opened above. Every section written
                // since it opened becomes its content.
                Writer.WriteEndElement();
            }
        }
        /// <summary>
        /// Writes at most one INCIDENT section. It runs only when tmpCase holds a record whose
        /// prefix is ûSUSPECT1 and also one whose prefix is ûOFFENSE. The nested loops stop at the
        /// first pair found, the body runs once, and the return ends both loops. A case lacking
        /// either record type writes nothing at all, not even an empty INCIDENT.
        /// </summary>
        private void BuildIncident(List<string> tmpCase)
        {
            checked
            {
                foreach (string record in tmpCase)
                {
                    int commaPos = record.IndexOf(",");
                    bool noComma = commaPos <= 0;
                    if (!noComma)
                    {
                        string prefix = record.Substring(0, commaPos);
                        bool isSuspect = Operators.CompareString(prefix, "ûSUSPECT1", false) == 0;
                        if (isSuspect)
                        {
                            foreach (string offenseRecord in tmpCase)
                            {
                                int offenseCommaPos = offenseRecord.IndexOf(",");
                                bool noOffenseComma = offenseCommaPos <= 0;
                                if (!noOffenseComma)
                                {
                                    string offensePrefix = offenseRecord.Substring(0, offenseCommaPos);
                                    bool isOffense = Operators.CompareString(offensePrefix, "ûOFFENSE", false) == 0;
                                    if (isOffense)
                                    {
                                        // Records tagged INCIDENT each become an INCIDENT element.
                                        // As in BuildFieldInterview, an earlier one is closed
                                        // before the next opens, so the sections below nest only
                                        // in the last one.
                                        List<string> list = tmpCase.FindAll(new Predicate<string>(Incident));
                                        bool opened = false;
                                        bool hasIncidents = list.Count > 0;
                                        if (hasIncidents)
                                        {
                                            foreach (string incidentRecord in list)
                                            {
                                                int idCommaPos = incidentRecord.IndexOf(",");
                                                int idOffset = incidentRecord.Substring(idCommaPos + 1).IndexOf(",") + 1;
                                                // Same field-base rule as for FI records: fields are
                                                // measured from the second comma only when the
                                                // character before it is ÿ. Otherwise they are
                                                // measured from the first comma, which always
                                                // happens when there is no second comma, since the
                                                // checked character is then the T of the INCIDENT
                                                // tag.
                                                bool noMarker = Operators.CompareString(incidentRecord.Substring(idCommaPos + (idOffset - 1), 1).ToString(), "ÿ", false) != 0;
                                                if (noMarker)
                                                {
                                                    idOffset = 0;
                                                }
                                                // This read is on the unpadded record, so at least
                                                // fieldBase + 21 characters are needed.
                                                string incidentNumber = incidentRecord.Substring(idCommaPos + idOffset + 1, 20).Trim();
                                                int fieldBase = idCommaPos + idOffset;
                                                string sqlNumber = incidentNumber.Replace("'", "''");
                                                if (opened)
                                                {
                                                    Writer.WriteEndElement();
                                                }
                                                Writer.WriteStartElement("INCIDENT");
                                                opened = true;
                                                // The lookup keys on Incident_Number, using the
                                                // quote-doubled number inside the SQL literal. An
                                                // empty result leads to an insert with SourceIDText
                                                // act|number|Incident.
                                                string sourceIDText = GetSourceIDText("SELECT * FROM Incidents WHERE Incident_Number = '" + sqlNumber + "'");
                                                bool isNew = Operators.CompareString(sourceIDText, string.Empty, false) == 0;
                                                if (isNew)
                                                {
                                                    InsertRecord("Incidents", "SourceIDText,Incident_Number", "'act|" + sqlNumber + "|Incident','" + sqlNumber + "'");
                                                    Writer.WriteAttributeString("SourceIDText", "act|" + incidentNumber + "|Incident");
                                                    // For a new row the repeat check looks up by
                                                    // Incident_Number. For an existing row it looks up
                                                    // by the stored SourceIDText.
                                                    bool isRepeated = CheckRepeatedIndicator("Incidents", "Incident_Number", incidentNumber);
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
                                                    Writer.WriteAttributeString("SourceIDText", sourceIDText);
                                                    bool isRepeated = CheckRepeatedIndicator("Incidents", "SourceIDText", sourceIDText);
                                                    if (!isRepeated)
                                                    {
                                                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                                                    }
                                                    else if (isRepeated)
                                                    {
                                                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                                                    }
                                                }
                                                // The padding keeps the far offsets safe.
                                                // SENSITIVEYN at fieldBase + 225 needs a record of
                                                // fieldBase + 233 characters without it, and shorter
                                                // records simply yield empty elements.
                                                string padded = incidentRecord.PadRight(incidentRecord.Length + 1000, ' ');
                                                Writer.WriteElementString("INCIDENTNUM", incidentNumber);
                                                Writer.WriteElementString("INCIDENTDATE", padded.Substring(fieldBase + 36, 8).Trim());
                                                Writer.WriteElementString("INCIDENTTIME", padded.Substring(fieldBase + 44, 4).Trim());
                                                // STATUS is the single character at fieldBase + 128.
                                                // Its 8-character date follows at fieldBase + 129.
                                                Writer.WriteElementString("STATUS", padded.Substring(fieldBase + 128, 1).Trim());
                                                Writer.WriteElementString("STATUSDATE", padded.Substring(fieldBase + 129, 8).Trim());
                                                Writer.WriteElementString("JUVENILESYN", padded.Substring(fieldBase + 185, 1).Trim());
                                                Writer.WriteElementString("SENSITIVEYN", padded.Substring(fieldBase + 225, 8).Trim());
                                                // Whatever BuildSOLRARAResponse writes lands inside
                                                // RESPONSETYPE, which is closed right after the
                                                // call.
                                                Writer.WriteStartElement("RESPONSETYPE");
                                                BuildSOLRARAResponse(incidentNumber);
                                                Writer.WriteEndElement();
                                                // The approving-officer call is made only when the
                                                // seven characters at fieldBase + 197 are not blank.
                                                // The code passed to it is the seven characters at
                                                // fieldBase + 98.
                                                bool hasApproving = Operators.CompareString(padded.Substring(fieldBase + 197, 7).Trim(), string.Empty, false) != 0;
                                                if (hasApproving)
                                                {
                                                    BuildSOLRARAOfficerCodes("ApprovingOfficer", padded.Substring(fieldBase + 98, 7).Trim());
                                                }
                                                // The assisting-officer call is gated the same way,
                                                // by the seven characters at fieldBase + 183, and
                                                // passes the seven characters at fieldBase + 91.
                                                bool hasAssisting = Operators.CompareString(padded.Substring(fieldBase + 183, 7).Trim(), string.Empty, false) != 0;
                                                if (hasAssisting)
                                                {
                                                    BuildSOLRARAOfficerCodes("AssistingOfficer", padded.Substring(fieldBase + 91, 7).Trim());
                                                }
                                                // REPORTINGID is written after both officer-code
                                                // calls, so it comes after anything they add to the
                                                // INCIDENT element.
                                                Writer.WriteElementString("REPORTINGID", padded.Substring(fieldBase + 84, 7).Trim());
                                            }
                                            list.Clear();
                                            list = null;
                                        }
                                        // Without any INCIDENT-tagged record an empty INCIDENT is
                                        // opened here, so the sections below and the final
                                        // WriteEndElement stay balanced.
                                        if (!opened)
                                        {
                                            Writer.WriteStartElement("INCIDENT");
                                        }
                                        // FFCODES, CALLPRTY and then DISPATCH records are each
                                        // passed one at a time, in tmpCase order, and matched on
                                        // the full prefix including its leading character.
                                        foreach (string entry in tmpCase)
                                        {
                                            int entryCommaPos = entry.IndexOf(",");
                                            bool noEntryComma = entryCommaPos <= 0;
                                            if (!noEntryComma)
                                            {
                                                string entryPrefix = entry.Substring(0, entryCommaPos);
                                                bool isMatch = Operators.CompareString(entryPrefix, "ûFFCODES", false) == 0;
                                                if (isMatch)
                                                {
                                                    BuildFFCodes(entry.ToString());
                                                }
                                            }
                                        }
                                        foreach (string entry in tmpCase)
                                        {
                                            int entryCommaPos = entry.IndexOf(",");
                                            bool noEntryComma = entryCommaPos <= 0;
                                            if (!noEntryComma)
                                            {
                                                string entryPrefix = entry.Substring(0, entryCommaPos);
                                                bool isMatch = Operators.CompareString(entryPrefix, "ûCALLPRTY", false) == 0;
                                                if (isMatch)
                                                {
                                                    BuildCallParty(entry.ToString());
                                                }
                                            }
                                        }
                                        foreach (string entry in tmpCase)
                                        {
                                            int entryCommaPos = entry.IndexOf(",");
                                            bool noEntryComma = entryCommaPos <= 0;
                                            if (!noEntryComma)
                                            {
                                                string entryPrefix = entry.Substring(0, entryCommaPos);
                                                bool isMatch = Operators.CompareString(entryPrefix, "ûDISPATCH", false) == 0;
                                                if (isMatch)
                                                {
                                                    BuildDispatch(entry.ToString());
                                                }
                                            }
                                        }
                                        // HasSuspect is reset before BuildSuspect here too, so
                                        // suspect handling starts from false for this INCIDENT.
                                        HasSuspect = false;
                                        list = tmpCase.FindAll(new Predicate<string>(Suspect1));
                                        bool hasSuspects = list.Count > 0;
                                        if (hasSuspects)
                                        {
                                            BuildSuspect(list);
                                            list.Clear();
                                            list = null;
                                        }
                                        list = tmpCase.FindAll(new Predicate<string>(Persons));
                                        bool hasPersons = list.Count > 0;
                                        if (hasPersons)
                                        {
                                            BuildPersons(list);
                                            list.Clear();
                                            list = null;
                                        }
                                        // Every ûOFFENSE record is written here, not only the one
                                        // that let this block run.
                                        foreach (string entry in tmpCase)
                                        {
                                            int entryCommaPos = entry.IndexOf(",");
                                            bool noEntryComma = entryCommaPos <= 0;
                                            if (!noEntryComma)
                                            {
                                                string entryPrefix = entry.Substring(0, entryCommaPos);
                                                bool isMatch = Operators.CompareString(entryPrefix, "ûOFFENSE", false) == 0;
                                                if (isMatch)
                                                {
                                                    BuildIncidentOffense(entry.ToString());
                                                }
                                            }
                                        }
                                        list = tmpCase.FindAll(new Predicate<string>(Victim));
                                        bool hasVictims = list.Count > 0;
                                        if (hasVictims)
                                        {
                                            BuildVictim(list);
                                            list.Clear();
                                            list = null;
                                        }
                                        list = tmpCase.FindAll(new Predicate<string>(Vehicle));
                                        bool hasVehicles = list.Count > 0;
                                        if (hasVehicles)
                                        {
                                            BuildVehicle(list);
                                            list.Clear();
                                            list = null;
                                        }
                                        // The records picked by the Drug predicate go to
                                        // BuildDrug, and then the records picked by Other go to
                                        // BuildOther. Each builder is called only when its list is
                                        // not empty.
                                        list = tmpCase.FindAll(new Predicate<string>(Drug));
                                        bool hasDrugs = list.Count > 0;
                                        if (hasDrugs)
                                        {
                                            BuildDrug(list);
                                            list.Clear();
                                            list = null;
                                        }
                                        list = tmpCase.FindAll(new Predicate<string>(Other));
                                        bool hasOthers = list.Count > 0;
                                        if (hasOthers)
                                        {
                                            BuildOther(list);
                                            list.Clear();
                                            list = null;
                                        }
                                        // CLOSED records come last, so their output is the final
                                        // content of the INCIDENT element.
                                        foreach (string entry in tmpCase)
                                        {
                                            int entryCommaPos = entry.IndexOf(",");
                                            bool noEntryComma = entryCommaPos <= 0;
                                            if (!noEntryComma)
                                            {
                                                string entryPrefix = entry.Substring(0, entryCommaPos);
                                                bool isMatch = Operators.CompareString(entryPrefix, "ûCLOSED", false) == 0;
                                                if (isMatch)
                                                {
                                                    BuildClosed(entry.ToString());
                                                }
                                            }
                                        }
                                        // Closes the last INCIDENT element, or the empty one
                                        // opened above.
                                        Writer.WriteEndElement();
                                        // Returning here ends both outer loops, so a case with
                                        // several SUSPECT1 or OFFENSE records still yields only
                                        // one INCIDENT block.
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes at most one WARRANT section, under the same gate as BuildIncident: a record with
        /// prefix ûSUSPECT1 and one with prefix ûOFFENSE must both be present, or nothing is
        /// written. Each WARRANT-tagged record becomes its own element. The suspect, persons and
        /// offense output then nests in the last element, or in an empty one when no warrant record
        /// exists.
        /// </summary>
        private void BuildWarrant(List<string> tmpCase)
        {
            checked
            {
                foreach (string record in tmpCase)
                {
                    int commaPos = record.IndexOf(",");
                    bool noComma = commaPos <= 0;
                    if (!noComma)
                    {
                        string prefix = record.Substring(0, commaPos);
                        bool isSuspect = Operators.CompareString(prefix, "ûSUSPECT1", false) == 0;
                        if (isSuspect)
                        {
                            foreach (string offenseRecord in tmpCase)
                            {
                                int offenseCommaPos = offenseRecord.IndexOf(",");
                                bool noOffenseComma = offenseCommaPos <= 0;
                                if (!noOffenseComma)
                                {
                                    string offensePrefix = offenseRecord.Substring(0, offenseCommaPos);
                                    bool isOffense = Operators.CompareString(offensePrefix, "ûOFFENSE", false) == 0;
                                    if (isOffense)
                                    {
                                        List<string> list = tmpCase.FindAll(new Predicate<string>(Warrant));
                                        bool opened = false;
                                        bool hasWarrants = list.Count > 0;
                                        if (hasWarrants)
                                        {
                                            foreach (string warrantRecord in list)
                                            {
                                                int idCommaPos = warrantRecord.IndexOf(",");
                                                int idOffset = warrantRecord.Substring(idCommaPos + 1).IndexOf(",") + 1;
                                                // Same field-base rule as the other builders: fields
                                                // are measured from the second comma only when ÿ
                                                // stands just before it, and otherwise from the
                                                // first comma.
                                                bool noMarker = Operators.CompareString(warrantRecord.Substring(idCommaPos + (idOffset - 1), 1).ToString(), "ÿ", false) != 0;
                                                if (noMarker)
                                                {
                                                    idOffset = 0;
                                                }
                                                // This read is on the unpadded record, so at least
                                                // fieldBase + 21 characters are needed.
                                                string warrantNumber = warrantRecord.Substring(idCommaPos + idOffset + 1, 20).Trim();
                                                int fieldBase = idCommaPos + idOffset;
                                                string sqlNumber = warrantNumber.Replace("'", "''");
                                                if (opened)
                                                {
                                                    Writer.WriteEndElement();
                                                }
                                                Writer.WriteStartElement("WARRANT");
                                                opened = true;
                                                // The Warrants lookup keys on Warrant_Number, using
                                                // the quote-doubled number. An empty result inserts
                                                // a row whose SourceIDText is act|number|Warrant.
                                                string sourceIDText = GetSourceIDText("SELECT * FROM Warrants WHERE Warrant_Number = '" + sqlNumber + "'");
                                                bool isNew = Operators.CompareString(sourceIDText, string.Empty, false) == 0;
                                                if (isNew)
                                                {
                                                    InsertRecord("Warrants", "SourceIDText,Warrant_Number", "'act|" + sqlNumber + "|Warrant','" + sqlNumber + "'");
                                                    Writer.WriteAttributeString("SourceIDText", "act|" + warrantNumber + "|Warrant");
                                                    // The repeat check uses Warrant_Number for a new row
                                                    // and the stored SourceIDText for an existing one.
                                                    bool isRepeated = CheckRepeatedIndicator("Warrants", "Warrant_Number", warrantNumber);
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
                                                    Writer.WriteAttributeString("SourceIDText", sourceIDText);
                                                    bool isRepeated = CheckRepeatedIndicator("Warrants", "SourceIDText", sourceIDText);
                                                    if (!isRepeated)
                                                    {
                                                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                                                    }
                                                    else if (isRepeated)
                                                    {
                                                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                                                    }
                                                }
                                                // With the padding, fields that lie past the end of
                                                // a short record come out as empty elements instead
                                                // of throwing. CREATEDTIME at fieldBase + 203 is the
                                                // farthest field read.
                                                string padded = warrantRecord.PadRight(warrantRecord.Length + 1000, ' ');
                                                Writer.WriteElementString("WARRANTNUM", warrantNumber);
                                                Writer.WriteElementString("APPLICATIONDATE", padded.Substring(fieldBase + 52, 8).Trim());
                                                Writer.WriteElementString("STATEREFSTAT", padded.Substring(fieldBase + 60, 1).Trim());
                                                Writer.WriteElementString("STATEREFDATE", padded.Substring(fieldBase + 61, 8).Trim());
                                                Writer.WriteElementString("STATUSDATE", padded.Substring(fieldBase + 106, 8).Trim());
                                                Writer.WriteElementString("JUVENILES", padded.Substring(fieldBase + 176, 1).Trim());
                                                Writer.WriteElementString("CREATEDDATE", padded.Substring(fieldBase + 195, 8).Trim());
                                                Writer.WriteElementString("CREATEDTIME", padded.Substring(fieldBase + 203, 4).Trim());
                                            }
                                            list.Clear();
                                            list = null;
                                        }
                                        // Without any WARRANT-tagged record an empty WARRANT is
                                        // opened, so the sections below and the final
                                        // WriteEndElement stay balanced.
                                        if (!opened)
                                        {
                                            Writer.WriteStartElement("WARRANT");
                                        }
                                        // HasSuspect is reset before BuildSuspect, as in the other
                                        // builders.
                                        HasSuspect = false;
                                        list = tmpCase.FindAll(new Predicate<string>(Suspect1));
                                        bool hasSuspects = list.Count > 0;
                                        if (hasSuspects)
                                        {
                                            BuildSuspect(list);
                                            list.Clear();
                                            list = null;
                                        }
                                        list = tmpCase.FindAll(new Predicate<string>(Persons));
                                        bool hasPersons = list.Count > 0;
                                        if (hasPersons)
                                        {
                                            BuildPersons(list);
                                            list.Clear();
                                            list = null;
                                        }
                                        // Each ûOFFENSE record goes to BuildOffense here. The FI
                                        // and INCIDENT builders pass their OFFENSE records to
                                        // BuildIncidentOffense instead.
                                        foreach (string entry in tmpCase)
                                        {
                                            int entryCommaPos = entry.IndexOf(",");
                                            bool noEntryComma = entryCommaPos <= 0;
                                            if (!noEntryComma)
                                            {
                                                string entryPrefix = entry.Substring(0, entryCommaPos);
                                                bool isMatch = Operators.CompareString(entryPrefix, "ûOFFENSE", false) == 0;
                                                if (isMatch)
                                                {
                                                    BuildOffense(entry.ToString());
                                                }
                                            }
                                        }
                                        // Closes the last WARRANT element, or the empty one opened
                                        // above.
                                        Writer.WriteEndElement();
                                        // The return ends both outer loops, so only one WARRANT
                                        // block is written however many SUSPECT1 and OFFENSE
                                        // records the case holds.
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
