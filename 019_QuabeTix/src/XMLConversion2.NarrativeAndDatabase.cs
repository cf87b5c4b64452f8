/*
 * Turns delimited, fixed-width text lines for narrative headers, narrative text and dispatch
 * addresses into XML elements on Writer. It keeps a Pervasive SQL database of hashed keys, so that
 * selected elements carry a SourceIDText and an IsRepeated attribute. ConnectDB has to run first:
 * it opens the shared DBConnection and empties and resets the working tables. The Build methods
 * then look up or insert rows through GetSourceIDText, InsertRecord and CheckRepeatedIndicator on
 * that connection, and CloseDB releases it. The SQL helpers report write failures through
 * ApplicationErrorEvent. The GetSource…From… readers return an empty string on any failure.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;

using Pervasive.Data.SqlClient; //Data Provider for Pervasive SQL
using SelsaNia;

namespace QuabeTix
{
    public partial class XMLConversion2
    {
        #region "Class Procedures"
        /// <summary>
        /// Tags the element currently open on Writer with a location source ID keyed on
        /// GenerateHash of tmpString. A hash not yet in Locations gets a new row whose SourceIDText
        /// is "loc|&lt;hash&gt;|LOC". A known hash reuses the stored SourceIDText. Either way an
        /// IsRepeated attribute follows. Both values are attributes of the open element, so the
        /// call has to come before that element gets any child or text, as BuildDispatch does. An
        /// empty tmpString writes nothing.
        /// </summary>
        private void BuildSOLRARALocation(string tmpString)
        {
            string tempSourceIDText = "";

            if ((Operators.CompareString(tmpString, "", false) != 0))
            {
                // The hash, not the raw text, is the Location_ID key, so equal input strings
                // resolve to the same row across all records in a run.
                string hashValue = GenerateHash(tmpString);

                // The hash is pasted straight into the SQL text. An empty result is taken to mean
                // no row exists, which selects the insert branch below.
                tempSourceIDText = GetSourceIDText(@"SELECT * FROM Locations WHERE Location_ID = '" + hashValue + @"'");
                if ((Operators.CompareString(tempSourceIDText, "", false) == 0))
                {
                    //Record doesn't exist
                    //Add this record
                    InsertRecord("Locations", "SourceIDText,Location_ID", @"'loc|" + hashValue + @"|LOC','" + hashValue + "'");
                    // The attribute is built from the same pieces as the inserted SourceIDText, so
                    // the XML and the new row agree without reading the row back.
                    Writer.WriteAttributeString("SourceIDText", "loc|" + hashValue + "|LOC");

                    //Check the repeated status
                    bool isRepeatedIndicator = CheckRepeatedIndicator("Locations", "Location_ID", hashValue);

                    // Exactly one IsRepeated attribute is written. Conversions.ToString turns the
                    // flag into "True" or "False".
                    if (isRepeatedIndicator == false)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeatedIndicator == true)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
                else
                {
                    //Record already exist
                    //Set the source ID
                    Writer.WriteAttributeString("SourceIDText", tempSourceIDText);

                    //Check the repeated status
                    bool isRepeatedIndicator = CheckRepeatedIndicator("Locations", "SourceIDText", tempSourceIDText);

                    // On this path the repeat check is keyed on the stored SourceIDText rather
                    // than Location_ID, because that is the value the lookup returned.
                    if (isRepeatedIndicator == false)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeatedIndicator == true)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
            }
        }
        /// <summary>
        /// Same steps as BuildSOLRARALocation, run against Residence, with IDs of the form
        /// "res|&lt;hash&gt;|RES".
        /// </summary>
        private void BuildSOLRARAResidence(string tmpString)
        {
            string tempSourceIDText = "";
            
            // An empty tmpString leaves the open element without SourceIDText or IsRepeated
            // attributes.
            if ((Operators.CompareString(tmpString, "", false) != 0))
            {
                string hashValue = GenerateHash(tmpString);

                // Residence_ID holds the hash, so the same address text always finds the same
                // Residence row.
                tempSourceIDText = GetSourceIDText(@"SELECT * FROM Residence WHERE Residence_ID = '" + hashValue + @"'");
                if ((Operators.CompareString(tempSourceIDText, "", false) == 0))
                {
                    //Record doesn't exist
                    //Add this record
                    InsertRecord("Residence", "SourceIDText,Residence_ID", @"'res|" + hashValue + @"|RES','" + hashValue + "'");
                    Writer.WriteAttributeString("SourceIDText", "res|" + hashValue + "|RES");

                    //Check the repeated status
                    bool isRepeatedIndicator = CheckRepeatedIndicator("Residence", "Residence_ID", hashValue);

                    if (isRepeatedIndicator == false)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeatedIndicator == true)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
                else
                {
                    //Record already exist
                    //Set the source ID
                    Writer.WriteAttributeString("SourceIDText", tempSourceIDText);

                    //Check the repeated status
                    bool isRepeatedIndicator = CheckRepeatedIndicator("Residence", "SourceIDText", tempSourceIDText);

                    // The repeat check on the existing-row path uses the stored SourceIDText, not
                    // Residence_ID.
                    if (isRepeatedIndicator == false)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeatedIndicator == true)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
            }
        }
        /// <summary>
        /// Same steps as BuildSOLRARALocation, run against ContactInformation, with IDs of the
        /// form "cont|&lt;hash&gt;|CONT".
        /// </summary>
        private void BuildSOLRARAContactInformation(string tmpString)
        {
            string tempSourceIDText = "";
            
            // An empty tmpString skips both the database and the writer.
            if ((Operators.CompareString(tmpString, "", false) != 0))
            {
                string hashValue = GenerateHash(tmpString);

                // Contact_ID holds the hash of tmpString. An empty SourceIDText from the lookup is
                // treated as no matching row.
                tempSourceIDText = GetSourceIDText(@"SELECT * FROM ContactInformation WHERE Contact_ID = '" + hashValue + @"'");
                if ((Operators.CompareString(tempSourceIDText, "", false) == 0))
                {
                    //Record doesn't exist
                    //Add this record
                    InsertRecord("ContactInformation", "SourceIDText,Contact_ID", @"'cont|" + hashValue + @"|CONT','" + hashValue + "'");
                    Writer.WriteAttributeString("SourceIDText", "cont|" + hashValue + "|CONT");

                    //Check the repeated status
                    bool isRepeatedIndicator = CheckRepeatedIndicator("ContactInformation", "Contact_ID", hashValue);

                    if (isRepeatedIndicator == false)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeatedIndicator == true)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
                else
                {
                    //Record already exist
                    //Set the source ID
                    Writer.WriteAttributeString("SourceIDText", tempSourceIDText);

                    //Check the repeated status
                    bool isRepeatedIndicator = CheckRepeatedIndicator("ContactInformation", "SourceIDText", tempSourceIDText);

                    // As in the other lookups, the existing-row path checks repetition by
                    // SourceIDText, not by the hashed key.
                    if (isRepeatedIndicator == false)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (isRepeatedIndicator == true)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
            }
        }
        /// <summary>
        /// Writes one NARRHEAD element for each line whose record type is exactly "ûNARRHEAD" and
        /// skips lines of any other type. Each NARRHEAD holds an ID child, a SEQ child and a DESC
        /// child. The ID child carries DocumentAuthor SourceIDText and IsRepeated attributes, with
        /// the subject ID as its text. After the loop, a single DOCUMENTID element is built by
        /// BuildSOLRARADocument from the subject IDs and titles of every NARRHEAD line.
        /// </summary>
        private void BuildNARRHEAD(List<string> tmpCase)
        {
            // Accumulates over the whole loop, not per line. ID "A1" with title "Intro", then ID
            // "B2" with title "Notes", give "A1IntroB2Notes".
            string tmpDocumentID = "";

            string hashValue = "";
            string tempSourceIDText = "";
            bool isRepeatedIndicator = false;
            
            //Build NARRHEAD
            foreach (string tmpNarrHeadLine in tmpCase)
            {
                string tmpNarrHead = tmpNarrHeadLine;
                int firstComma = tmpNarrHead.IndexOf(",");
                int localOffset = 0;
                // localOffset is the distance from the first comma to the second. For
                // "ûNARRHEAD,ÿ,…" the first comma is at 9 and the text after it starts "ÿ,", whose
                // comma is at 1, so localOffset is 2. Without a second comma IndexOf gives -1 and
                // localOffset becomes 0.
                localOffset = tmpNarrHead.Substring(firstComma + 1).IndexOf(",") + 1;

                // The second comma only counts when the character right after the first comma is
                // "ÿ". In the example, index 9 + 2 - 1 = 10 holds "ÿ", so localOffset stays 2.
                // Otherwise fields are read from the first comma.
                if (Operators.CompareString(tmpNarrHead.Substring(firstComma + (localOffset - 1), 1).ToString(), "ÿ", false) != 0)
                {
                    localOffset = 0;
                }
                // The report number is the 20 characters after the chosen comma. It is read before
                // the padding below, so the unpadded line has to reach at least that far.
                string tmpReportNumber = tmpNarrHead.Substring(firstComma + localOffset + 1, 20).Trim();
                // tmpOffSet is the index of the comma that starts the fixed-width fields: 11 in
                // the "ÿ" example, otherwise the first comma's index. Relative to it, the report
                // number is at 1–20, the subject ID at 21–27, the sequence at 28–30 and the title
                // at 31–90.
                int tmpOffSet = firstComma + localOffset;
                // The 1000 extra spaces let the fixed-width Substring calls below read past the
                // end of a short line. Missing fields come out as spaces and trim to empty
                // strings.
                tmpNarrHead = tmpNarrHead.PadRight(tmpNarrHead.Length + 1000, ' ');
                // The record type is everything before the first comma, compared case-sensitively
                // against the literal below.
                string tmpRecordType = tmpNarrHead.Substring(0, firstComma);

                if ((Operators.CompareString(tmpRecordType, "ûNARRHEAD", false) == 0))
                {
                    // Subject ID and title are trimmed before joining, so nothing separates them
                    // in the document key.
                    tmpDocumentID += tmpNarrHead.Substring(tmpOffSet + 21, 7).Trim() + tmpNarrHead.Substring(tmpOffSet + 31, 60).Trim(); //DocumentID
                    Writer.WriteStartElement("NARRHEAD");

                    //Narrative Subject ID
                    Writer.WriteStartElement("ID");
                    
                    // The author key is the hash of the trimmed 7-character subject ID, so every
                    // line with the same subject ID shares one DocumentAuthor row.
                    hashValue = GenerateHash(tmpNarrHead.Substring(tmpOffSet + 21, 7).Trim());
                    
                    // Same lookup-or-insert steps as BuildSOLRARALocation, run against
                    // DocumentAuthor with IDs of the form "per|<hash>|AUTH".
                    tempSourceIDText = GetSourceIDText(@"SELECT * FROM DocumentAuthor WHERE FFCode_ID = '" + hashValue + @"'");
                    if ((Operators.CompareString(tempSourceIDText, "", false) == 0))
                    {
                        //Record doesn't exist
                        //Add this record
                        InsertRecord("DocumentAuthor", "SourceIDText,FFCode_ID", @"'per|" + hashValue + @"|AUTH','" + hashValue + "'");
                        Writer.WriteAttributeString("SourceIDText", "per|" + hashValue + "|AUTH");

                        //Check the repeated status
                        isRepeatedIndicator = CheckRepeatedIndicator("DocumentAuthor", "FFCode_ID", hashValue);

                        if (isRepeatedIndicator == false)
                        {
                            Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                        }
                        else if (isRepeatedIndicator == true)
                        {
                            Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                        }
                    }
                    else
                    {
                        //Record already exist
                        //Set the source ID
                        Writer.WriteAttributeString("SourceIDText", tempSourceIDText);

                        //Check the repeated status
                        isRepeatedIndicator = CheckRepeatedIndicator("DocumentAuthor", "SourceIDText", tempSourceIDText);

                        // As in the location lookup, an existing row is checked for repetition by
                        // its stored SourceIDText.
                        if (isRepeatedIndicator == false)
                        {
                            Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                        }
                        else if (isRepeatedIndicator == true)
                        {
                            Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                        }
                    }

                    // The subject ID text is written only after both attributes, since attributes
                    // have to come before the element's content.
                    Writer.WriteString(tmpNarrHead.Substring(tmpOffSet + 21, 7).Trim());
                    Writer.WriteEndElement();
                                    
                    Writer.WriteElementString("SEQ", tmpNarrHead.Substring(tmpOffSet + 28, 3).Trim()); //Narrative Sequence #

                    Writer.WriteElementString("DESC", tmpNarrHead.Substring(tmpOffSet + 31, 60).Trim()); //Narrative Title

                    // Closes NARRHEAD, so the next matching line starts a sibling element rather
                    // than a nested one.
                    Writer.WriteEndElement();
                }
            }

            // DOCUMENTID is written once per call, after the loop, even when tmpCase held no
            // NARRHEAD line. In that case BuildSOLRARADocument receives an empty string.
            Writer.WriteStartElement("DOCUMENTID");
            BuildSOLRARADocument(tmpDocumentID);
            Writer.WriteEndElement();
        }
        /// <summary>
        /// Writes one NARR element for each line whose record type is exactly "ûNARR", with ID, SEQ
        /// and VARIABLE children. The children are read from the same comma rule and field
        /// positions as BuildNARRHEAD. Unlike BuildNARRHEAD, it makes no database lookup, writes no
        /// attributes and emits nothing after the loop.
        /// </summary>
        private void BuildNARR(List<string> tmpCase)
        {
            //Build NARR
            foreach (string tmpNarrativeLine in tmpCase)
            {
                string tmpNarrative = tmpNarrativeLine;
                int firstComma = tmpNarrative.IndexOf(",");
                int localOffset = 0;
                // Same rule as in BuildNARRHEAD: the distance to the second comma is kept only
                // when "ÿ" sits right after the first comma.
                localOffset = tmpNarrative.Substring(firstComma + 1).IndexOf(",") + 1;
                
                if (Operators.CompareString(tmpNarrative.Substring(firstComma + (localOffset - 1), 1).ToString(), "ÿ", false) != 0)
                {
                    localOffset = 0;
                }
                string tmpReportNumber = tmpNarrative.Substring(firstComma + localOffset + 1, 20).Trim();
                // Field positions below are relative to this comma: ID at 21–27, sequence at 28–30
                // and narrative text from 31.
                int tmpOffSet = firstComma + localOffset;
                tmpNarrative = tmpNarrative.PadRight(tmpNarrative.Length + 1000, ' ');
                string tmpRecordType = tmpNarrative.Substring(0, firstComma);

                // Exact match only, so a "ûNARRHEAD" line in the same list is skipped here because
                // its record type differs.
                if ((Operators.CompareString(tmpRecordType, "ûNARR", false) == 0))
                {

                    Writer.WriteStartElement("NARR");
                    Writer.WriteElementString("ID", tmpNarrative.Substring(tmpOffSet + 21, 7).Trim()); //Narrative Subject ID
                    Writer.WriteElementString("SEQ", tmpNarrative.Substring(tmpOffSet + 28, 3).Trim()); //Narrative Sequence #
                    // VARIABLE takes up to 994 characters of narrative text starting at tmpOffSet
                    // + 31. Trim drops the trailing padding.
                    Writer.WriteElementString("VARIABLE", tmpNarrative.Substring(tmpOffSet + 31, 994).Trim()); //Narrative Text
                    Writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Handles a single line. A DISPATCH element is written only when the record type is
        /// "ûDISPATCH" and at least one address field is non-blank. That element carries a
        /// Locations SourceIDText and IsRepeated attribute and the six address fields as children.
        /// Any other line produces no output.
        /// </summary>
        private void BuildDispatch(String tmpString)
        {
            int firstComma = tmpString.IndexOf(",");
            // firstComma > 0 rules out both a missing comma (-1) and an empty record type before
            // the first comma.
            if (firstComma > 0)
            {
                string tmpRecordType = tmpString.Substring(0, firstComma);
                if ((Operators.CompareString(tmpRecordType, "ûDISPATCH", false) == 0))
                {
                    int localOffset = 0;
                    // Same second-comma rule as the narrative builders: the offset survives only
                    // when the character after the first comma is "ÿ".
                    localOffset = tmpString.Substring(firstComma + 1).IndexOf(",") + 1;
                    
                    if (Operators.CompareString(tmpString.Substring(firstComma + (localOffset - 1), 1).ToString(), "ÿ", false) != 0)
                    {
                        localOffset = 0;
                    }
                    string tmpReportNumber = tmpString.Substring(firstComma + localOffset + 1, 20).Trim();
                    int tmpOffSet = firstComma + localOffset;
                    // Padding here comes after the report number read, so address fields past the
                    // end of a short line read as spaces.
                    tmpString = tmpString.PadRight(tmpString.Length + 1000, ' ');
                    
                    // The location key joins six trimmed fields, with positions relative to
                    // tmpOffSet: street number (95, 6), street name (101, 25), suffix (126, 4),
                    // apartment (130, 5), jurisdiction (92, 3) and location text (175, 45). Number
                    // "12", name "MAIN ST", jurisdiction "ABC" and the rest blank give "12MAIN
                    // STABC".
                    string dispatchHashValueString = tmpString.Substring(tmpOffSet + 95,6).Trim() + tmpString.Substring(tmpOffSet + 101,25).Trim() + tmpString.Substring(tmpOffSet + 126,4).Trim() + tmpString.Substring(tmpOffSet + 130,5).Trim() + tmpString.Substring(tmpOffSet + 92,3).Trim() + tmpString.Substring(tmpOffSet + 175, 45).Trim();
                    // An all-blank address yields an empty key, and then no DISPATCH element is
                    // written at all.
                    if ((Operators.CompareString(dispatchHashValueString, "", false) != 0))
                    {
                        Writer.WriteStartElement("DISPATCH");

                        // Called straight after WriteStartElement, so SourceIDText and IsRepeated
                        // land on DISPATCH before any child element.
                        BuildSOLRARALocation(dispatchHashValueString);

                        // The children repeat the same six fields in the order they were hashed.
                        // Jurisdiction is fifth here although it sits earliest in the line.
                        Writer.WriteElementString("STREETNUM", tmpString.Substring(tmpOffSet + 95,6).Trim());
                        Writer.WriteElementString("STREETNAME", tmpString.Substring(tmpOffSet + 101,25).Trim());
                        Writer.WriteElementString("STREETSUF", tmpString.Substring(tmpOffSet + 126,4).Trim());
                        Writer.WriteElementString("STREETAPT", tmpString.Substring(tmpOffSet + 130,5).Trim());
                        Writer.WriteElementString("JURISDICTION", tmpString.Substring(tmpOffSet + 92,3).Trim());
                        Writer.WriteElementString("LOCATION", tmpString.Substring(tmpOffSet + 175, 45).Trim());

                        Writer.WriteEndElement();
                    }
                }
            }
        }
        /// <summary>
        /// Closes the shared connection and drops the reference, so a later ConnectDB builds a
        /// fresh PsqlConnection. DBConnection is expected to be set, since Close is called on it
        /// directly.
        /// </summary>
        private void CloseDB()
        {
            DBConnection.Close();

            if (!Information.IsNothing(DBConnection))
            {
                DBConnection = null;
            }
        }
        /// <summary>
        /// Opens DBConnection from the given string and clears the working data. Rows are deleted
        /// from 20 tables, Is_Repeated is set to 0 in the same 20 tables, and Is_FirstInstance is
        /// set to 0 in five of them. An empty string does nothing and leaves DBConnection as it
        /// was. Any exception here is reported through ApplicationErrorEvent as "ConnectDB" and not
        /// rethrown.
        /// </summary>
        private void ConnectDB(String DBConnectionString)
        {
            try
            {
                if ((Operators.CompareString(DBConnectionString, "", false) != 0))
                {
                    DBConnection = new PsqlConnection(DBConnectionString);

                    if (!Information.IsNothing(DBConnection))
                    {
                        // Opening comes first because every delete and reset below runs on this
                        // connection. Each helper catches and reports its own error, so a failure
                        // on one table does not stop the rest.
                        DBConnection.Open();

                        //Delete all existing data
                        DeleteAllData("Arrests");
                        DeleteAllData("Warrants");
                        DeleteAllData("Incidents");
                        DeleteAllData("MasterNames");
                        DeleteAllData("Suspect");
                        DeleteAllData("Victim");
                        DeleteAllData("Witness");
                        DeleteAllData("ArrestingOfficer");
                        DeleteAllData("AssistingOfficer");
                        DeleteAllData("ApprovingOfficer");
                        DeleteAllData("Images");
                        DeleteAllData("Locations");
                        DeleteAllData("Residence");
                        DeleteAllData("ContactInformation");
                        DeleteAllData("Organization");
                        DeleteAllData("Documents");
                        DeleteAllData("DocumentAuthor");
                        DeleteAllData("Response");
                        DeleteAllData("MasterProperty");
                        DeleteAllData("MasterRegistration");

                        //Reset all repeated fields
                        ResetAllRepetitionFields("Arrests");
                        // The resets run after the deletes. If a delete failed and left rows,
                        // these updates still clear their Is_Repeated flags.
                        ResetAllRepetitionFields("Warrants");
                        ResetAllRepetitionFields("Incidents");
                        ResetAllRepetitionFields("MasterNames");
                        ResetAllRepetitionFields("Suspect");
                        ResetAllRepetitionFields("Victim");
                        ResetAllRepetitionFields("Witness");
                        ResetAllRepetitionFields("ArrestingOfficer");
                        ResetAllRepetitionFields("AssistingOfficer");
                        ResetAllRepetitionFields("ApprovingOfficer");
                        ResetAllRepetitionFields("Images");
                        ResetAllRepetitionFields("Locations");
                        ResetAllRepetitionFields("Residence");
                        ResetAllRepetitionFields("ContactInformation");
                        ResetAllRepetitionFields("Organization");
                        ResetAllRepetitionFields("Documents");
                        ResetAllRepetitionFields("DocumentAuthor");
                        ResetAllRepetitionFields("Response");
                        ResetAllRepetitionFields("MasterProperty");
                        ResetAllRepetitionFields("MasterRegistration");

                        //Reset all first instance fields
                        ResetAllFirstInstanceFields("Suspect");
                        // Only Suspect, Victim, Witness, MasterProperty and MasterRegistration get
                        // Is_FirstInstance cleared.
                        ResetAllFirstInstanceFields("Victim");
                        ResetAllFirstInstanceFields("Witness");
                        ResetAllFirstInstanceFields("MasterProperty");
                        ResetAllFirstInstanceFields("MasterRegistration");
                    }
                }
            }
            catch (Exception ex)
            {
                // SetProjectError and ClearProjectError set and then clear the Visual Basic Err
                // state around the report.
                ProjectData.SetProjectError(ex);

                // The handler is copied to a local first, so the null check and the call use the
                // same delegate.
                ApplicationErrorEventHandler ApplicationErrorEvent = this.ApplicationErrorEvent;
                if (ApplicationErrorEvent != null) {
                    ApplicationErrorEvent("ConnectDB", ex.Message);
                }
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Runs DELETE FROM with no WHERE clause, so every row of the table goes. The table name is
        /// pasted into the SQL text; the callers here pass fixed names. Errors are reported through
        /// ApplicationErrorEvent as "DeleteAllData" and swallowed.
        /// </summary>
        private void DeleteAllData(string TableName)
        {
            PsqlCommand DBCommand = null;
            string SQLString = "";
            
            try
            {
                //Delete all records
                SQLString = @"DELETE FROM " + TableName;
                DBCommand = new PsqlCommand(SQLString, DBConnection);
                DBCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ApplicationErrorEventHandler ApplicationErrorEvent = this.ApplicationErrorEvent;
                if (ApplicationErrorEvent != null) {
                    ApplicationErrorEvent("DeleteAllData", ex.Message);
                }
                ProjectData.ClearProjectError();
            }
            finally
            {
                if (!Information.IsNothing(DBCommand))
                {
                    DBCommand = null;
                }
            }
        }
        /// <summary>
        /// Runs "INSERT INTO &lt;TableName&gt;(&lt;FieldNames&gt;) VALUES (&lt;FieldValues&gt;)".
        /// FieldValues is raw SQL, so text values must arrive already quoted. BuildSOLRARALocation,
        /// for example, passes "'loc|&lt;hash&gt;|LOC','&lt;hash&gt;'" for
        /// "SourceIDText,Location_ID". A failed insert is reported as "InsertRecord" and swallowed,
        /// so the calling Build method still writes the attribute it built.
        /// </summary>
        private void InsertRecord(string TableName, string FieldNames, string FieldValues)
        {
            PsqlCommand DBCommand = null;
            string SQLString = string.Empty;
            
            // The pieces are joined before the try block, so building the statement cannot raise
            // an ApplicationErrorEvent. Only executing it can.
            SQLString = @"INSERT INTO " + TableName + @"(" + FieldNames + @") VALUES (" + FieldValues + @")";

            try
            {
                if ((Operators.CompareString(SQLString, string.Empty, false) != 0))
                {
                    //Insert the record
                    DBCommand = new PsqlCommand(SQLString, DBConnection);
                    DBCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ApplicationErrorEventHandler ApplicationErrorEvent = this.ApplicationErrorEvent;
                if (ApplicationErrorEvent != null) {
                    ApplicationErrorEvent("InsertRecord", ex.Message);
                }
                ProjectData.ClearProjectError();
            }
            finally
            {
                if (!Information.IsNothing(DBCommand))
                {
                    DBCommand = null;
                }
            }
        }
        /// <summary>
        /// Sets Is_Repeated to 0 on every row of the named table. An empty name skips the command.
        /// A table without that column makes the command fail, and the error is reported as
        /// "ResetAllRepetitionFields".
        /// </summary>
        private void ResetAllRepetitionFields(string TableName)
        {
            PsqlCommand DBCommand = null;
            string SQLString = "";
            
            try
            {
                if ((Operators.CompareString(TableName, string.Empty, false) != 0))
                {
                    //Reset all repetition fields in a given table
                    SQLString = @"UPDATE " + TableName + @" SET Is_Repeated=0";
                    DBCommand = new PsqlCommand(SQLString, DBConnection);
                    DBCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                
                ApplicationErrorEventHandler ApplicationErrorEvent = this.ApplicationErrorEvent;
                if (ApplicationErrorEvent != null) {
                    ApplicationErrorEvent("ResetAllRepetitionFields", ex.Message);
                }
                ProjectData.ClearProjectError();
            }
            finally
            {
                if (!Information.IsNothing(DBCommand))
                {
                    DBCommand = null;
                }
            }
        }
        /// <summary>
        /// Sets Is_FirstInstance to 0 on every row of the named table, with the same empty-name
        /// skip. Errors are reported as "ResetAllFirstInstanceFields" and swallowed.
        /// </summary>
        private void ResetAllFirstInstanceFields(string TableName)
        {
            PsqlCommand DBCommand = null;
            string SQLString = "";

            try
            {
                if ((Operators.CompareString(TableName, string.Empty, false) != 0))
                {
                    //Reset all first instance fields in a given table
                    SQLString = @"UPDATE " + TableName + @" SET Is_FirstInstance=0";
                    DBCommand = new PsqlCommand(SQLString, DBConnection);
                    DBCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ApplicationErrorEventHandler ApplicationErrorEvent = this.ApplicationErrorEvent;
                if (ApplicationErrorEvent != null) {
                    ApplicationErrorEvent("ResetAllFirstInstanceFields", ex.Message);
                }
                ProjectData.ClearProjectError();
            }
            finally
            {
                if (!Information.IsNothing(DBCommand))
                {
                    DBCommand = null;
                }
            }
        }
        /// <summary>
        /// Runs SQLString and returns the trimmed SourceIDText of every row, joined with no
        /// separator. No rows give "", and rows "a" and "b" give "ab". An empty query or any error
        /// also returns "". Unlike the write helpers, errors raise no ApplicationErrorEvent, so a
        /// caller cannot tell a failure from a missing row.
        /// </summary>
        private string GetSourceIDTextFromRegistration(string SQLString)
        {
            PsqlCommand DBCommand = null;
            PsqlDataReader DBDDataReader = null;

            string tempString = "";

            try
            {
                if ((Operators.CompareString(SQLString, string.Empty, false) != 0))
                {
                    DBCommand = new PsqlCommand(SQLString, DBConnection);
                    DBDDataReader = DBCommand.ExecuteReader();

                    while (DBDDataReader.Read())
                    {
                        // Reading the SourceIDText column by name means the query has to return a
                        // column with that name. Otherwise the indexer throws and the method
                        // returns "".
                        tempString += (DBDDataReader["SourceIDText"]).ToString().Trim();
                    }

                    DBDDataReader.Close();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return string.Empty;
            }
            finally
            {
                if (!Information.IsNothing(DBCommand))
                {
                    DBCommand = null;
                }

                if (!Information.IsNothing(DBDDataReader))
                {
                    DBDDataReader = null;
                }
            }
            return tempString;
        }
        /// <summary>
        /// Same read as GetSourceIDTextFromRegistration. It concatenates the trimmed SourceIDText
        /// of all rows and returns "" for an empty query, no rows or any error.
        /// </summary>
        private string GetSourceTextFromRegistration(string SQLString)
        {
            PsqlCommand DBCommand = null;
            PsqlDataReader DBDDataReader = null;

            string tempString = "";

            try
            {
                if ((Operators.CompareString(SQLString, string.Empty, false) != 0))
                {
                    DBCommand = new PsqlCommand(SQLString, DBConnection);
                    DBDDataReader = DBCommand.ExecuteReader();

                    while (DBDDataReader.Read())
                    {
                        tempString += (DBDDataReader["SourceIDText"]).ToString().Trim();
                    }

                    // The reader is closed here only after every row was read. An exception jumps
                    // to the catch, which returns "".
                    DBDDataReader.Close();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return string.Empty;
            }
            finally
            {
                if (!Information.IsNothing(DBCommand))
                {
                    DBCommand = null;
                }

                if (!Information.IsNothing(DBDDataReader))
                {
                    DBDDataReader = null;
                }
            }
            return tempString;
        }
        /// <summary>
        /// Returns the trimmed SourceIDText values of all rows the query matches, joined without a
        /// separator. An empty query or any failure returns "" with no error event.
        /// </summary>
        private string GetSourceIDTextFromProperty(string SQLString)
        {
            PsqlCommand DBCommand = null;
            PsqlDataReader DBDDataReader = null;

            string tempString = "";

            try
            {
                if ((Operators.CompareString(SQLString, string.Empty, false) != 0))
                {
                    DBCommand = new PsqlCommand(SQLString, DBConnection);
                    DBDDataReader = DBCommand.ExecuteReader();

                    while (DBDDataReader.Read())
                    {
                        // When the query matches more than one row, the result is the combined
                        // string, not the first ID.
                        tempString += (DBDDataReader["SourceIDText"]).ToString().Trim();
                    }

                    DBDDataReader.Close();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return string.Empty;
            }
            finally
            {
                if (!Information.IsNothing(DBCommand))
                {
                    DBCommand = null;
                }

                if (!Information.IsNothing(DBDDataReader))
                {
                    DBDDataReader = null;
                }
            }
            return tempString;
        }
        /// <summary>
        /// Same contract as GetSourceIDTextFromProperty: concatenated, trimmed SourceIDText values,
        /// or "" on an empty query, no rows or an error.
        /// </summary>
        private string GetSourceTextFromProperty(string SQLString)
        {
            PsqlCommand DBCommand = null;
            PsqlDataReader DBDDataReader = null;
            
            string tempString = "";

            try
            {
                if ((Operators.CompareString(SQLString, string.Empty, false) != 0))
                {
                    DBCommand = new PsqlCommand(SQLString, DBConnection);
                    DBDDataReader = DBCommand.ExecuteReader();

                    while (DBDDataReader.Read())
                    {
                        tempString += (DBDDataReader["SourceIDText"]).ToString().Trim();
                    }

                    DBDDataReader.Close();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return string.Empty;
            }
            finally
            {
                if (!Information.IsNothing(DBCommand))
                {
                    DBCommand = null;
                }

                if (!Information.IsNothing(DBDDataReader))
                {
                    DBDDataReader = null;
                }
            }
            return tempString;
        }
        /// <summary>
        /// Runs SQLString and joins the trimmed SourceIDText of every returned row. It returns ""
        /// when SQLString is empty, when nothing matches or when the command fails, and reports no
        /// error.
        /// </summary>
        private string GetSourceTextFromVictim(string SQLString)
        {
            PsqlCommand DBCommand = null;
            PsqlDataReader DBDDataReader = null;

            string tempString = "";

            try
            {
                if ((Operators.CompareString(SQLString, string.Empty, false) != 0))
                {
                    DBCommand = new PsqlCommand(SQLString, DBConnection);
                    DBDDataReader = DBCommand.ExecuteReader();

                    while (DBDDataReader.Read())
                    {
                        tempString += (DBDDataReader["SourceIDText"]).ToString().Trim();
                    }

                    DBDDataReader.Close();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return string.Empty;
            }
            finally
            {
                if (!Information.IsNothing(DBCommand))
                {
                    DBCommand = null;
                }

                if (!Information.IsNothing(DBDDataReader))
                {
                    DBDDataReader = null;
                }
            }
            return tempString;
        }
        /// <summary>
        /// Same behaviour as GetSourceTextFromVictim: every returned row contributes its trimmed
        /// SourceIDText to one combined string, and an empty query or any exception gives "".
        /// </summary>
        private string GetSourceTextFromSuspect(string SQLString)
        {
            PsqlCommand DBCommand = null;
            PsqlDataReader DBDDataReader = null;

            string tempString = "";

            try
            {
                if ((Operators.CompareString(SQLString, string.Empty, false) != 0))
                {
                    DBCommand = new PsqlCommand(SQLString, DBConnection);
                    DBDDataReader = DBCommand.ExecuteReader();

                    while (DBDDataReader.Read())
                    {
                        tempString += (DBDDataReader["SourceIDText"]).ToString().Trim();
                    }

                    DBDDataReader.Close();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return string.Empty;
            }
            finally
            {
                if (!Information.IsNothing(DBCommand))
                {
                    DBCommand = null;
                }

                if (!Information.IsNothing(DBDDataReader))
                {
                    DBDDataReader = null;
                }
            }
            return tempString;
        }
        /// <summary>
        /// Joins the trimmed SourceIDText of all rows the query returns. Failures are swallowed
        /// without an ApplicationErrorEvent and give "".
        /// </summary>
        private string GetSourceTextFromWitness(string SQLString)
        {
            PsqlCommand DBCommand = null;
            PsqlDataReader DBDDataReader = null;

            string tempString = "";

            try
            {
                if ((Operators.CompareString(SQLString, string.Empty, false) != 0))
                {
                    DBCommand = new PsqlCommand(SQLString, DBConnection);
                    DBDDataReader = DBCommand.ExecuteReader();

                    while (DBDDataReader.Read())
                    {
                        tempString += (DBDDataReader["SourceIDText"]).ToString().Trim();
                    }

                    DBDDataReader.Close();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return string.Empty;
            }
            finally
            {
                if (!Information.IsNothing(DBCommand))
                {
                    DBCommand = null;
                }

                if (!Information.IsNothing(DBDDataReader))
                {
                    DBDDataReader = null;
                }
            }
            return tempString;
        }
        /// <summary>
        /// Same read as the other SourceIDText helpers. Two matching rows "x" and "y" return "xy",
        /// and an empty query, no rows or an error return "".
        /// </summary>
        private string GetSourceIDTextFromVictim(string SQLString)
        {
            PsqlCommand DBCommand = null;
            PsqlDataReader DBDDataReader = null;

            string tempString = "";

            try
            {
                if ((Operators.CompareString(SQLString, string.Empty, false) != 0))
                {
                    DBCommand = new PsqlCommand(SQLString, DBConnection);
                    DBDDataReader = DBCommand.ExecuteReader();

                    while (DBDDataReader.Read())
                    {
                        tempString += (DBDDataReader["SourceIDText"]).ToString().Trim();
                    }

                    DBDDataReader.Close();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return string.Empty;
            }
            finally
            {
                if (!Information.IsNothing(DBCommand))
                {
                    DBCommand = null;
                }

                if (!Information.IsNothing(DBDDataReader))
                {
                    DBDDataReader = null;
                }
            }
            return tempString;
        }
        /// <summary>
        /// Returns all trimmed SourceIDText values of the query joined together, or "" when
        /// SQLString is empty, nothing matches or the command throws.
        /// </summary>
        private string GetSourceIDTextFromSuspect(string SQLString)
        {
            PsqlCommand DBCommand = null;
            PsqlDataReader DBDDataReader = null;

            string tempString = "";

            try
            {
                if ((Operators.CompareString(SQLString, string.Empty, false) != 0))
                {
                    DBCommand = new PsqlCommand(SQLString, DBConnection);
                    DBDDataReader = DBCommand.ExecuteReader();

                    while (DBDDataReader.Read())
                    {
                        tempString += (DBDDataReader["SourceIDText"]).ToString().Trim();
                    }

                    DBDDataReader.Close();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return string.Empty;
            }
            finally
            {
                if (!Information.IsNothing(DBCommand))
                {
                    DBCommand = null;
                }

                if (!Information.IsNothing(DBDDataReader))
                {
                    DBDDataReader = null;
                }
            }
            return tempString;
        }
        /// <summary>
        /// Same contract as the other readers: concatenated, trimmed SourceIDText values from every
        /// row, and "" for an empty query, an empty result or any exception, with no error event
        /// raised.
        /// </summary>
        private string GetSourceIDTextFromWitness(string SQLString)
        {
            PsqlCommand DBCommand = null;
            PsqlDataReader DBDDataReader = null;

            string tempString = "";

            try
            {
                if ((Operators.CompareString(SQLString, string.Empty, false) != 0))
                {
                    DBCommand = new PsqlCommand(SQLString, DBConnection);
                    DBDDataReader = DBCommand.ExecuteReader();

                    while (DBDDataReader.Read())
                    {
                        tempString += (DBDDataReader["SourceIDText"]).ToString().Trim();
                    }

                    DBDDataReader.Close();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return string.Empty;
            }
            finally
            {
                if (!Information.IsNothing(DBCommand))
                {
                    DBCommand = null;
                }

                if (!Information.IsNothing(DBDDataReader))
                {
                    DBDDataReader = null;
                }
            }
            return tempString;
        }
        #endregion
    }
}
