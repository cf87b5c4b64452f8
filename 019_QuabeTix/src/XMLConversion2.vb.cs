/*
 * Turns comma-tagged, fixed-width text records into XML through the shared Writer, and keeps
 * master tables in a database in step with what it writes. Each record-type method (drug, persons,
 * victim, FF codes, call party) reads the tag before the first comma and finds a base offset pos2.
 * It then pads the line and cuts fields at fixed offsets from pos2 into child elements. The
 * master-record helpers hash a value with GenerateHash, look up its SourceIDText with
 * GetSourceIDText, insert a row through InsertRecord when none is found, and write SourceIDText
 * and IsRepeated attributes. BuildSOLRARAAcquaintance, Image, Response, Document and Organization
 * write only attributes, so a caller must open the element first and call them before writing any
 * child element or text.
 */
namespace QuabeTix
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;

    public partial class XMLConversion2
    {
        /// <summary>
        /// Writes one DRUG element for each line in tmpCase whose tag is ûDRUG and skips every
        /// other line, so a whole case's lines can be passed in unfiltered. Lines are handled in
        /// list order, and the elements come out in that order inside whatever element the caller
        /// has open.
        /// </summary>
        private void BuildDrug(List<string> tmpCase )
        {
           
             // Any exception in the loop ends processing of the remaining lines, for example a
             // line too short for the 20-character case number read below. The catch clears the
             // error and the method returns normally, so the caller sees no failure.
             try{
                  // Declared outside the loop but rebuilt for every ûDRUG line before it is read,
                  // so no text carries over from one drug to the next.
                  string drugDesc = "" ;
                foreach ( string tmpLine in tmpCase )
                {
                    string tmpString = tmpLine ;

                    // x is the index of the first comma; the text before it is the record tag
                    // compared below.
                    int x = tmpString.IndexOf(",") ;
                    // pos is the distance from the first comma to the second. For
                    // "ûDRUG,12345ÿ,..." x is 5, the second comma is at 12 and pos is 7. With no
                    // second comma IndexOf gives -1 and pos is 0.
                    int pos = (checked(tmpString.Substring(x + 1).IndexOf(",") + 1)) ;
                    // The second comma counts only when the character just before it is ÿ. In the
                    // example that is index 11, so pos stays 7; otherwise pos drops to 0 and all
                    // offsets count from the first comma.
                    if ( (Operators.CompareString(tmpString.Substring(checked(x + (pos - 1)), 1).ToString(), "ÿ", false) != 0) )
                    {
                        pos = 0 ;
                    }

                    // Read before the padding, so the line must hold at least 20 characters after
                    // pos2 or Substring throws.
                    string caseNumber = tmpString.Substring(checked(x + pos + 1), 20).Trim() ;
                    // pos2 is the base for every field offset below: the second comma (12 in the
                    // example) when it followed ÿ, else the first comma. Changing this choice
                    // moves every field.
                    int pos2 = checked(x + pos) ;
                    // Padding by 1000 spaces lets each fixed-width Substring below run past the
                    // real end of a short line and read spaces, which Trim turns into an empty
                    // string. The furthest read in this file ends at pos2 + 405, and pos2 lies
                    // inside the line, so it always fits.
                    tmpString = tmpString.PadRight(checked(tmpString.Length + 1000), ' ') ;
                    // Taken from the padded string, but padding only adds to the end, so x still
                    // marks the same tag.
                    string id = tmpString.Substring(0, x) ;
                    // Binary, case-sensitive match on the whole tag; lines with any other tag
                    // write nothing.
                    if ( Operators.CompareString(id, "ûDRUG", false) == 0 )
                    {
                        Writer.WriteStartElement("DRUG") ;                       
                        //check sourceIDText 
                        drugDesc = tmpString.Substring(checked(pos2 + 33), 4).Trim() 
                                    + tmpString.Substring(checked(pos2 + 37), 40).Trim() 
                                    + tmpString.Substring(checked(pos2 + 122), 13).Trim() 
                                    + tmpString.Substring(checked(pos2 + 120), 2).Trim() 
                                    + tmpString.Substring(checked(pos2 + 58), 2).Trim() 
                                    + tmpString.Substring(checked(pos2 + 60), 60).Trim();

                        // drugDesc joins six trimmed fields in an order unlike the elements below:
                        // code, property description, quantity (122), measure (120), drug type
                        // (58), drug description (60). Blank fields add nothing, so when all six
                        // are blank drugDesc is empty and the master-property call is skipped.
                        if ( Operators.CompareString(drugDesc, string.Empty, false) != 0 )
                        {
                            // Called straight after WriteStartElement("DRUG") and before any child
                            // element, so whatever it writes is the first thing inside DRUG.
                            BuildMasterProperty(drugDesc) ;
                        }                
   
                            // These child elements are written for every ûDRUG line, even when the
                            // field is blank, in which case the element is empty.
                            Writer.WriteElementString("PROPERTYCODE", tmpString.Substring(checked(pos2 + 33), 4).Trim()) ;
                            Writer.WriteElementString("PROPERTYDESC", tmpString.Substring(checked(pos2 + 37), 40).Trim()) ;
                            Writer.WriteElementString("TYPEOFMEASURE", tmpString.Substring(checked(pos2 + 120), 2).Trim()) ;
                            Writer.WriteElementString("TYPEOFDRUG", tmpString.Substring(checked(pos2 + 58), 2).Trim()) ;
                            Writer.WriteElementString("DRUGDESC", tmpString.Substring(checked(pos2 + 60), 60).Trim()) ;
                            Writer.WriteElementString("ESTQUANTITY", tmpString.Substring(checked(pos2 + 122), 13).Trim()) ;
                            // TYPEOFLOSS, ESTVALUE and RECOVEREDVALUE are not part of drugDesc, so
                            // two drugs differing only in these pass the same text to
                            // BuildMasterProperty.
                            Writer.WriteElementString("TYPEOFLOSS", tmpString.Substring(checked(pos2 + 31), 2).Trim()) ;
                            Writer.WriteElementString("ESTVALUE", tmpString.Substring(checked(pos2 + 135), 12).Trim()) ;
                            Writer.WriteElementString("RECOVEREDVALUE", tmpString.Substring(checked(pos2 + 170), 12).Trim()) ;
                          
                        // Closes DRUG, so each matched line that completes yields one element.
                        Writer.WriteEndElement();
                    }
                }                 
            }
            catch ( Exception exception22 )
            {
                // SetProjectError followed at once by ClearProjectError leaves Err cleared; the
                // exception is neither logged nor rethrown.
                ProjectData.SetProjectError(exception22) ;
                ProjectData.ClearProjectError();
            }
            
        }

        /// <summary>
        /// Writes a PERSONS element for each ûPERSONS line in tmpCase whose person type at pos2 +
        /// 24 is not B; because the test is after trim and upper-casing, b is skipped too. Unlike
        /// BuildDrug there is no try block, so an exception from a short line goes out to the
        /// caller.
        /// </summary>
        private void BuildPersons(List<string> tmpCase)
        {
            // These four hold the parts of the person's identity text. Each is set again for every
            // matched line before use (wWork is cleared at the employer step), so values never
            // carry over from an earlier person.
            string wSSN = "" ;
            string wRes = "";
            string wCell = "";
            string wWork = "";
 
            foreach ( string tmpLine in tmpCase )
            {
                string tmpString = tmpLine ;
                int x = tmpString.IndexOf(",") ;
                int pos = (checked((tmpString.Substring(x + 1).IndexOf(",") + 1))) ;
                // Same base-offset rule as in BuildDrug: the second comma is used only when ÿ
                // comes just before it.
                if ( (Operators.CompareString(tmpString.Substring(checked(x + (pos - 1)), 1).ToString(), "ÿ", false) != 0) )
                {
                    pos = 0 ;
                }
                // Read before padding; a line with fewer than 20 characters after pos2 throws here
                // and ends the whole call.
                string caseNumber = tmpString.Substring(checked(x + pos + 1), 20).Trim() ;
                int pos2 = checked(x + pos) ;
                // The furthest read in this method ends at pos2 + 243 (work phone), well within
                // the added spaces.
                tmpString = tmpString.PadRight(checked(tmpString.Length + 1000), ' ') ;
                string id = tmpString.Substring(0, x) ;
                // Both tests are needed: the tag selects the record type, and the type letter B
                // excludes those records from PERSONS output.
                if ( (Operators.CompareString(id, "ûPERSONS", false) == 0) && (Operators.CompareString(tmpString.Substring(checked(pos2 + 24), 1).Trim().ToUpper(), "B", false) != 0) )
                {
                    Writer.WriteStartElement("PERSONS") ;
                    Writer.WriteElementString("PERSONTYPE", tmpString.Substring(checked(pos2 + 24), 1).Trim()) ; 
                    Writer.WriteElementString("CONFIDENTIAL", tmpString.Substring(checked(pos2 + 25), 1).Trim()) ; 
                    // The name fields sit side by side: last name 26 to 45, first 46 to 59, middle
                    // 60 to 73 and qualifier 74 to 77, with the address starting at 78.
                    Writer.WriteElementString("LASTNAME", tmpString.Substring(checked(pos2 + 26), 20).Trim()) ; 
                    Writer.WriteElementString("FIRSTNAME", tmpString.Substring(checked(pos2 + 46), 14).Trim()) ; 
                    Writer.WriteElementString("MIDDLENAME", tmpString.Substring(checked(pos2 + 60), 14).Trim()) ; 
                    Writer.WriteElementString("NAMEQUAL", tmpString.Substring(checked(pos2 + 74), 4).Trim()) ; 
                    Writer.WriteElementString("SSN", tmpString.Substring(checked(pos2 + 172), 11).Trim()) ; 

                    // Trimmed SSN, kept to lead the identity text and also passed on its own to
                    // BuildWitnessMasterName.
                    wSSN = tmpString.Substring(checked(pos2 + 172), 11).Trim();

                    // wRes joins the address fields in element order and then adds the 3
                    // characters at pos2 + 118, which get no element. It is both the text
                    // BuildSOLRARAResidence gets and part of the person's identity text below.
                    wRes = tmpString.Substring(pos2 + 78, 6).Trim() + tmpString.Substring(pos2 + 84, 25).Trim() 
                        + tmpString.Substring(pos2 + 109, 4).Trim() + tmpString.Substring(pos2 + 113, 5).Trim() 
                        + tmpString.Substring(pos2 + 121, 25).Trim() + tmpString.Substring(pos2 + 146, 2).Trim() 
                        + tmpString.Substring(pos2 + 148, 10).Trim() + tmpString.Substring(pos2 + 118, 3).Trim();

                    // WITNESSLOCATION is written only when at least one address field, including
                    // the three characters at pos2 + 118, is non-blank; a blank address leaves no
                    // location element at all.
                    if (Operators.CompareString(wRes, string.Empty, false) != 0)
                    {
                        Writer.WriteStartElement("WITNESSLOCATION");
                        // Runs before the address children, so anything it writes comes first
                        // inside WITNESSLOCATION.
                        BuildSOLRARAResidence(wRes);
                        Writer.WriteElementString("STREETNUM", tmpString.Substring(checked(pos2 + 78), 6).Trim());
                        Writer.WriteElementString("STREETNAME", tmpString.Substring(checked(pos2 + 84), 25).Trim());
                        Writer.WriteElementString("STREETSUF", tmpString.Substring(checked(pos2 + 109), 4).Trim());
                        Writer.WriteElementString("STREETAPT", tmpString.Substring(checked(pos2 + 113), 5).Trim());
                        Writer.WriteElementString("CITY", tmpString.Substring(checked(pos2 + 121), 25).Trim());
                        Writer.WriteElementString("STATE", tmpString.Substring(checked(pos2 + 146), 2).Trim());
                        Writer.WriteElementString("ZIP", tmpString.Substring(checked(pos2 + 148), 10).Trim());  
                        Writer.WriteEndElement();
                    }

                    // These follow WITNESSLOCATION, so the order inside PERSONS is names, SSN,
                    // location, then birth and demographic fields.
                    Writer.WriteElementString("DOB", tmpString.Substring(checked(pos2 + 183), 8).Trim()) ; 
                    Writer.WriteElementString("AGE", tmpString.Substring(checked(pos2 + 191), 4).Trim()) ; 
                        Writer.WriteElementString("JUVENILE", tmpString.Substring(checked(pos2 + 195), 1).Trim()) ; 
                        Writer.WriteElementString("SEX", tmpString.Substring(checked(pos2 + 196), 1).Trim()) ; 
                        Writer.WriteElementString("RACE", tmpString.Substring(checked(pos2 + 197), 1).Trim()) ; 
                        Writer.WriteElementString("ETHNICITY", tmpString.Substring(checked(pos2 + 198), 1).Trim()) ; 
                    

                    // wCell is the 14-character field at pos2 + 158, the same text written as
                    // HOMETEL. When blank, no contact element is written and it adds nothing to
                    // the identity text.
                    wCell = tmpString.Substring(pos2 + 158, 14).Trim();
                    if (Operators.CompareString(wCell, string.Empty, false) != 0)
                    {
                        Writer.WriteStartElement("WITNESSCONTACTINFORMATION");
                        BuildSOLRARAContactInformation(wCell);
                        Writer.WriteElementString("HOMETEL", tmpString.Substring(checked(pos2 + 158), 14).Trim());
                        Writer.WriteEndElement();
                    }
                    // EMPLOYER is always written, empty when the field is blank.
                    Writer.WriteElementString("EMPLOYER", tmpString.Substring(checked(pos2 + 204), 25).Trim()) ;
                    // Cleared here because the work phone is taken only for persons with an
                    // employer. Without this, a person with no employer would reuse the previous
                    // person's work phone in the identity text.
                    wWork = "";
                    // A work phone at pos2 + 229 is ignored when the employer name is blank, so it
                    // neither yields EMPLOYERCONTACTINFORMATION nor joins the identity text.
                    if (Operators.CompareString(tmpString.Substring(checked(pos2 + 204), 25).Trim(),string.Empty, false) != 0)
                    {
                        wWork = tmpString.Substring(checked(pos2 + 229), 14).Trim();
                        if (Operators.CompareString(wWork, string.Empty, false) != 0)
                        {
                            Writer.WriteStartElement("EMPLOYERCONTACTINFORMATION");
                            BuildSOLRARAContactInformation(wWork);
                            Writer.WriteElementString("WORKTEL", tmpString.Substring(checked(pos2 + 229), 14).Trim());
                            Writer.WriteEndElement();
                        }
                    }

                    // WITNESSSOURCETEXTID is the last child of PERSONS and is written for every
                    // matched line.
                    Writer.WriteStartElement("WITNESSSOURCETEXTID");
                    // The identity text is SSN, address, home phone and work phone run together
                    // with no separator. For SSN text S, a blank address, home phone P and no
                    // employer, it is S followed directly by P, so different splits of the same
                    // characters give the same text.
                    BuildWitnessMasterName(wSSN + wRes + wCell + wWork, wSSN);
                    Writer.WriteEndElement();
                    // Closes PERSONS; the nested location, contact and source elements have each
                    // been closed before this.
                    Writer.WriteEndElement();
                }
            }
        }


        private void BuildVictim(List<string> tmpCase)
        {
            // Set again for each matched line before use, as in BuildPersons.
            string wSSN = "";
            string wRes = "";
            string wCell = "";
            string wWork = "";

            foreach ( string tmpLine in tmpCase )
            {
                string tmpString = tmpLine ;
                int x = tmpString.IndexOf(",") ;
                int pos = (checked((tmpString.Substring(x + 1).IndexOf(",") + 1))) ;
                if ( (Operators.CompareString(tmpString.Substring(checked(x + (pos - 1)), 1).ToString(), "ÿ", false) != 0) )
                {
                    pos = 0 ;
                }
                // Read before padding; as in BuildPersons, a short line throws out to the caller.
                string caseNumber = tmpString.Substring(checked(x + pos + 1), 20).Trim() ;
                int pos2 = checked(x + pos) ;
                // The furthest read here ends at pos2 + 405 (TREATEDDATE), still within the 1000
                // spaces added.
                tmpString = tmpString.PadRight(checked(tmpString.Length + 1000), ' ') ;
                string id = tmpString.Substring(0, x) ;

                if ( (Operators.CompareString(id, "ûVICTIM", false) == 0) && (Operators.CompareString(tmpString.Substring(checked(pos2 + 24), 1).Trim().ToUpper(), "I", false) == 0) )
                {
                    Writer.WriteStartElement("VICTIM") ;
                    Writer.WriteElementString("VICTIMTYPE", tmpString.Substring(checked(pos2 + 24), 1).Trim()) ; 
                    Writer.WriteElementString("CONFIDENTIAL", tmpString.Substring(checked(pos2 + 25), 1).Trim()) ; 
                    // Names start at 71 rather than 26 as in PERSONS; the characters from pos2 +
                    // 26 to pos2 + 70 are not read here.
                    Writer.WriteElementString("LASTNAME", tmpString.Substring(checked(pos2 + 71), 20).Trim()) ; 
                    Writer.WriteElementString("FIRSTNAME", tmpString.Substring(checked(pos2 + 91), 14).Trim()) ; 
                    Writer.WriteElementString("MIDDLENAME", tmpString.Substring(checked(pos2 + 105), 14).Trim()) ; 
                    Writer.WriteElementString("NAMEQUAL", tmpString.Substring(checked(pos2 + 119), 4).Trim()) ; 
                    Writer.WriteElementString("SSN", tmpString.Substring(checked(pos2 + 217), 11).Trim()) ;

                    wSSN = tmpString.Substring(checked(pos2 + 217), 11).Trim();

                    // Birth and demographic fields come before VICTIMLOCATION here, the reverse of
                    // the order in PERSONS.
                    Writer.WriteElementString("DOB", tmpString.Substring(checked(pos2 + 228), 8).Trim()) ; 
                    Writer.WriteElementString("AGE", tmpString.Substring(checked(pos2 + 236), 4).Trim()) ; 
                        Writer.WriteElementString("JUVENILE", tmpString.Substring(checked(pos2 + 240), 1).Trim()) ; 
                        Writer.WriteElementString("SEX", tmpString.Substring(checked(pos2 + 241), 1).Trim()) ; 
                        Writer.WriteElementString("RACE", tmpString.Substring(checked(pos2 + 242), 1).Trim()) ; 
                        Writer.WriteElementString("ETHNICITY", tmpString.Substring(checked(pos2 + 243), 1).Trim()) ; 
                
                     // Address parts in element order, then the 3 characters at pos2 + 163,
                     // between apartment and city, which get no element. The same text feeds
                     // BuildSOLRARAResidence and the identity text.
                     wRes = tmpString.Substring(pos2 + 123, 6).Trim() + tmpString.Substring(pos2 + 129, 25).Trim()
                        + tmpString.Substring(pos2 + 154, 4).Trim() + tmpString.Substring(pos2 + 158, 5).Trim()
                        + tmpString.Substring(pos2 + 166, 25).Trim() + tmpString.Substring(pos2 + 191, 2).Trim()
                        + tmpString.Substring(pos2 + 193, 10).Trim() + tmpString.Substring(pos2 + 163, 3).Trim();

                    // No VICTIMLOCATION element when the joined address text is empty.
                    if (Operators.CompareString(wRes, string.Empty, false) != 0)
                    {
                        Writer.WriteStartElement("VICTIMLOCATION");
                        BuildSOLRARAResidence(wRes);
                        Writer.WriteElementString("STREETNUM", tmpString.Substring(checked(pos2 + 123), 6).Trim());
                        Writer.WriteElementString("STREETNAME", tmpString.Substring(checked(pos2 + 129), 25).Trim());
                        Writer.WriteElementString("STREETSUF", tmpString.Substring(checked(pos2 + 154), 4).Trim());
                        Writer.WriteElementString("STREETAPT", tmpString.Substring(checked(pos2 + 158), 5).Trim());
                        Writer.WriteElementString("CITY", tmpString.Substring(checked(pos2 + 166), 25).Trim());
                        Writer.WriteElementString("STATE", tmpString.Substring(checked(pos2 + 191), 2).Trim());
                        Writer.WriteElementString("ZIP", tmpString.Substring(checked(pos2 + 193), 10).Trim());
                        Writer.WriteEndElement();
                    }

                    // wCell is the field at pos2 + 203, written as HOMETEL and added to the
                    // identity text.
                    wCell = tmpString.Substring(checked(pos2 + 203), 14).Trim();
                    if (Operators.CompareString(wCell, string.Empty, false) != 0)
                    {
                        Writer.WriteStartElement("VICTIMCONTACTINFORMATION");
                        BuildSOLRARAContactInformation(wCell);
                        Writer.WriteElementString("HOMETEL", tmpString.Substring(checked(pos2 + 203), 14).Trim());
                        Writer.WriteEndElement();
                    }

                    // The employer field here is 30 characters wide, against 25 in PERSONS, and
                    // the work phone follows at pos2 + 280.
                    Writer.WriteElementString("EMPLOYER", tmpString.Substring(checked(pos2 + 250), 30).Trim());
                    wWork = "";
                    if (Operators.CompareString(tmpString.Substring(checked(pos2 + 250), 30).Trim(),string.Empty, false ) != 0)
                    {
                        // Taken only when the employer is non-blank, as in BuildPersons; wWork was
                        // cleared just above, so otherwise it stays empty.
                        wWork = tmpString.Substring(checked(pos2 + 280), 14).Trim();
                        if (Operators.CompareString(wWork, string.Empty, false) != 0)
                        {
                            Writer.WriteStartElement("EMPLOYERCONTACTINFORMATION");
                            BuildSOLRARAContactInformation(wWork);
                            Writer.WriteElementString("WORKTEL", tmpString.Substring(checked(pos2 + 280), 14).Trim());
                            Writer.WriteEndElement(); 
                        }
                    }

                    // Injury fields fill 294 to 301 and are always written; INJURY3 is one
                    // character wide while INJURY1, INJURY2 and INJURY4 are two.
                    Writer.WriteElementString("VICTIMINJURED", tmpString.Substring(checked(pos2 + 294), 1).Trim()) ; 
                        Writer.WriteElementString("INJURY1", tmpString.Substring(checked(pos2 + 295), 2).Trim()) ; 
                        Writer.WriteElementString("INJURY2", tmpString.Substring(checked(pos2 + 297), 2).Trim()) ; 
                        Writer.WriteElementString("INJURY3", tmpString.Substring(checked(pos2 + 299), 1).Trim()) ; 
                        Writer.WriteElementString("INJURY4", tmpString.Substring(checked(pos2 + 300), 2).Trim()) ; 
                        // The physician field starts at pos2 + 367, so 302 to 366 are not read.
                        Writer.WriteElementString("PHYSICIAN", tmpString.Substring(checked(pos2 + 367), 30).Trim()) ; 
                        Writer.WriteElementString("TREATEDDATE", tmpString.Substring(checked(pos2 + 397), 8).Trim()) ; 
                    
                    // Same identity rule as for witnesses: SSN, address, home phone and work phone
                    // joined with no separator, passed with the SSN to BuildVictimMasterName.
                    Writer.WriteStartElement("VICTIMSOURCETEXTID");
                    BuildVictimMasterName(wSSN + wRes + wCell + wWork, wSSN);
                    Writer.WriteEndElement();

                    Writer.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Handles one line rather than a list. If its tag is ûFFCODES it writes an FFCODES element
        /// with the ID and name fields; otherwise it writes nothing.
        /// </summary>
        private void BuildFFCodes(string tmpString)
        {
            int x = tmpString.IndexOf(",") ;
            // x > 0 skips lines with no comma (x is -1) and lines that start with a comma (x is
            // 0), so neither reaches the Substring calls.
            if ( x > 0 )
            {
                string id = tmpString.Substring(0, x);
                if (Operators.CompareString(id, "ûFFCODES", false) == 0)
                {
                    // The base offset is found only after the tag matches, unlike the list
                    // methods, which compute it for every line.
                    int pos = (checked((tmpString.Substring(x + 1).IndexOf(",") + 1)));
                    if ((Operators.CompareString(tmpString.Substring(checked(x + (pos - 1)), 1).ToString(), "ÿ", false) != 0))
                    {
                        pos = 0;
                    }
                    // Read before padding, so a matched line needs 20 characters after pos2.
                    string caseNumber = tmpString.Substring(checked(x + pos + 1), 20).Trim();
                    int pos2 = checked(x + pos) ;
                    tmpString = tmpString.PadRight(checked(tmpString.Length + 1000), ' ') ;
                    Writer.WriteStartElement("FFCODES") ;
                    // ID is the first 7 of the 20 characters read as the case number, both
                    // starting at pos2 + 1.
                    Writer.WriteElementString("ID", tmpString.Substring(checked(pos2 + 1), 7).Trim()) ; 
                    Writer.WriteElementString("LASTNAME", tmpString.Substring(checked(pos2 + 56), 20).Trim()) ; 
                    Writer.WriteElementString("FIRSTNAME", tmpString.Substring(checked(pos2 + 76), 14).Trim()) ; 
                    Writer.WriteElementString("MIDDLENAME", tmpString.Substring(checked(pos2 + 90), 14).Trim()) ;
                    Writer.WriteEndElement();
                }
            }
        }
        
        /// <summary>
        /// Writes one officer element chosen by Tablename, whose text is tmpString and whose
        /// attributes link it to a row in the table of the same name. Tablename must be exactly
        /// ApprovingOfficer, AssistingOfficer or ArrestingOfficer; any other value matches no case,
        /// so no element is written and no table is touched.
        /// </summary>
        private void BuildSOLRARAOfficerCodes(string Tablename, string tmpString)
        {   
            // The row key is the hash of the whole text, so officers with identical text share one
            // row, while any difference, even in spacing, gives a separate row.
            string wFFCode_ID = GenerateHash(tmpString); 
            string wTableName = Tablename;
            
            switch (wTableName)
            {
                case "ApprovingOfficer":
                {
                    Writer.WriteStartElement("APPROVALID");
                    {
                        string wSourceIDText = GetSourceIDText("SELECT * FROM ApprovingOfficer WHERE FFCode_ID = '" + wFFCode_ID + "'");
                        // An empty SourceIDText is taken to mean no row holds this key yet, and
                        // leads to the insert.
                        if (Operators.CompareString(wSourceIDText, string.Empty, false) == 0)
                        {
                            // The new row stores SourceIDText as per|hash|APOFF, the same string
                            // written as the attribute, so a later call with the same text takes
                            // the else branch and reuses it.
                            InsertRecord(Tablename, "SourceIDText,FFCode_ID", "'per|" + wFFCode_ID + "|APOFF','" + wFFCode_ID + "'");

                            Writer.WriteAttributeString("SourceIDText", "per|" + wFFCode_ID + "|APOFF");

                            // This check runs after the insert, so the table it inspects already
                            // holds the new row. A first sighting is checked by FFCode_ID; the
                            // else branch checks by SourceIDText.
                            bool Result = CheckRepeatedIndicator("ApprovingOfficer", "FFCode_ID", wFFCode_ID);
                            if (Result == false)
                            {
                                // Conversions.ToString writes the bool as True or False. The if
                                // and else-if together cover both values, so exactly one
                                // IsRepeated attribute is written.
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                            }
                            else if (Result == true)
                            {
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                            }
                            // Text is written only after both attributes, since an element's
                            // attributes cannot follow its content.
                            Writer.WriteString(tmpString);
                        }
                        else
                        {
                            // An existing SourceIDText is written as stored, whatever suffix it
                            // carries.
                            Writer.WriteAttributeString("SourceIDText", wSourceIDText);     

                            bool Result = CheckRepeatedIndicator("ApprovingOfficer", "SourceIDText", wSourceIDText);
                            if (Result == false)
                            {
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                            }
                            else if (Result == true)
                            {
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                            }
                            Writer.WriteString(tmpString);
                        }
                        Writer.WriteEndElement();
                        break;
                    }
                }
                // Same steps as ApprovingOfficer, with element ASSISTINGID and suffix ASOFF.
                case "AssistingOfficer":
                {
                    Writer.WriteStartElement("ASSISTINGID");
                    {
                        string wSourceIDText = GetSourceIDText("SELECT * FROM AssistingOfficer WHERE FFCode_ID = '" + wFFCode_ID + "'");
                        if (Operators.CompareString(wSourceIDText, string.Empty, false) == 0)
                        {
                            InsertRecord(Tablename, "SourceIDText,FFCode_ID", "'per|" + wFFCode_ID + "|ASOFF','" + wFFCode_ID + "'");

                            Writer.WriteAttributeString("SourceIDText", "per|" + wFFCode_ID + "|ASOFF");

                            bool Result = CheckRepeatedIndicator("AssistingOfficer", "FFCode_ID", wFFCode_ID);
                            if (Result == false)
                            {
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                            }
                            else if (Result == true)
                            {
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                            }
                            Writer.WriteString(tmpString);
                        }
                        else
                        {
                            Writer.WriteAttributeString("SourceIDText", wSourceIDText);

                            bool Result = CheckRepeatedIndicator("AssistingOfficer", "SourceIDText", wSourceIDText);
                            if (Result == false)
                            {
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                            }
                            else if (Result == true)
                            {
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                            }
                            Writer.WriteString(tmpString);
                        }
                        Writer.WriteEndElement();
                        break;
                    }
                }
                // Same steps again, with element ARRESTINGID and suffix AROFF.
                case "ArrestingOfficer":
                {
                    Writer.WriteStartElement("ARRESTINGID");
                    {
                        string wSourceIDText = GetSourceIDText("SELECT * FROM ArrestingOfficer WHERE FFCode_ID = '" + wFFCode_ID + "'");
                        if (Operators.CompareString(wSourceIDText, string.Empty, false) == 0)
                        {
                            InsertRecord(Tablename, "SourceIDText,FFCode_ID", "'per|" + wFFCode_ID + "|AROFF','" + wFFCode_ID + "'");
                            
                            Writer.WriteAttributeString("SourceIDText", "per|" + wFFCode_ID + "|AROFF");

                            bool Result = CheckRepeatedIndicator("ArrestingOfficer", "FFCode_ID", wFFCode_ID);
                            if (Result == false)
                            {
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                            }
                            else if (Result == true)
                            {
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                            }
                            Writer.WriteString(tmpString);
                        }
                        else
                        {
                            Writer.WriteAttributeString("SourceIDText", wSourceIDText);  

                            bool Result = CheckRepeatedIndicator("ArrestingOfficer", "SourceIDText", wSourceIDText);
                            if (Result == false)
                            {
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                            }
                            else if (Result == true)
                            {
                                Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                            }
                            Writer.WriteString(tmpString);
                        }
                        Writer.WriteEndElement();
                        break;
                    }
                }
               
            }
        }
        /// <summary>
        /// Writes a CALLPRTY element for a ûCALLPRTY line only when its SSN field at pos2 + 169 is
        /// non-blank; other lines, and call parties with no SSN, produce no output.
        /// </summary>
        private void BuildCallParty(string tmpString)
        {

                int x = tmpString.IndexOf(",") ;
                // Same x > 0 guard as in BuildFFCodes.
                if ( x > 0 )
                {
                    string id = tmpString.Substring(0, x) ;
                    if ( Operators.CompareString(id, "ûCALLPRTY", false) == 0 )
                    {
                        int pos = checked((tmpString.Substring(x + 1).IndexOf(",") + 1)) ;
                        if ( (Operators.CompareString(tmpString.Substring(checked(x + (pos - 1)), 1).ToString(), "ÿ", false) != 0) )
                        {
                            pos = 0 ;
                        }
                        // Read before padding, so a matched line needs 20 characters after pos2.
                        string caseNumber = tmpString.Substring(checked(x + pos + 1), 20).Trim() ;
                        int pos2 = checked(x + pos) ;
                        tmpString = tmpString.PadRight(checked(tmpString.Length + 1000), ' ') ;
                        // The SSN decides whether the call party is written at all, since it is
                        // the key for the MasterNames row.
                        if ( Operators.CompareString(tmpString.Substring(checked(pos2 + 169), 11).Trim(),string.Empty, false ) != 0 )
                        {
                            Writer.WriteStartElement("CALLPRTY") ;
                            Writer.WriteStartElement("SSN") ;
                            {

                                // The key is the hash of the trimmed SSN alone, so call parties
                                // with the same SSN map to one MasterNames row whatever their
                                // names.
                                string wSSN_ID = GenerateHash(tmpString.Substring(checked(pos2 + 169), 11).Trim());
                                string wSSN = tmpString.Substring(checked(pos2 + 169), 11).Trim();
                                string wSourceIDText = GetSourceIDText("SELECT * FROM MasterNames WHERE Name_ID = '" + wSSN_ID + "'");
                                if (Operators.CompareString(wSourceIDText, string.Empty, false) == 0)
                                {
                                    // New call parties are stored with Person_Type CallParty and
                                    // SourceIDText per|hash|MN.
                                    InsertRecord("MasterNames", "SourceIDText,Name_ID,Person_Type", "'per|" + wSSN_ID + "|MN','" + wSSN_ID + "','CallParty'");

                                    Writer.WriteAttributeString("SourceIDText", "per|" + wSSN_ID + "|MN");

                                    bool Result = CheckRepeatedIndicator("MasterNames", "Name_ID", wSSN_ID);
                                    if (Result == false)
                                    {
                                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                                    }
                                    else if (Result == true)
                                    {
                                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                                    }
                                    // The SSN is the element's text, written after its attributes.
                                    Writer.WriteString(wSSN);
                                }
                                else
                                {
                                    Writer.WriteAttributeString("SourceIDText", wSourceIDText);

                                    bool Result = CheckRepeatedIndicator("MasterNames", "SourceIDText", wSourceIDText);
                                    if (Result == false)
                                    {
                                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                                    }
                                    else if (Result == true)
                                    {
                                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                                    }
                                    Writer.WriteString(wSSN);
                                }

                            }
                            // Closes SSN before the name fields, so they become its siblings
                            // inside CALLPRTY.
                            Writer.WriteEndElement() ;
                            Writer.WriteElementString("LASTNAME", tmpString.Substring(checked(pos2 + 37), 20).Trim()) ; 
                            Writer.WriteElementString("FIRSTNAME", tmpString.Substring(checked(pos2 + 57), 14).Trim()) ; 
                            Writer.WriteElementString("MIDDLENAME", tmpString.Substring(checked(pos2 + 71), 14).Trim()) ; 
                            Writer.WriteEndElement();
                        }
                    }
                }
        }
        
        /// <summary>
        /// Writes SourceIDText and IsRepeated attributes for an acquaintance onto the element the
        /// caller has open, keyed by the hash of the whole text. There is no empty-text check here,
        /// so an empty tmpString still goes through lookup and insert.
        /// </summary>
        private void BuildSOLRARAAcquaintance(string tmpString)
        {
            string wName_ID = GenerateHash(tmpString);

            string wSourceIDText = GetSourceIDText("SELECT * FROM MasterNames WHERE Name_ID = '" + wName_ID + "'");

            if (Operators.CompareString(wSourceIDText,string.Empty,false) == 0)
            {
                // Acquaintances share the MasterNames table and the per|hash|MN format with call
                // parties, told apart only by Person_Type. A text whose key is already stored
                // takes the else branch, whichever type inserted it.
                InsertRecord("MasterNames", "SourceIDText,Name_ID,Person_Type", "'per|" + wName_ID + "|MN','" + wName_ID + "','Acquaintance'");

                Writer.WriteAttributeString("SourceIDText", "per|" + wName_ID + "|MN");

                bool Result = CheckRepeatedIndicator("MasterNames", "Name_ID", wName_ID);
                if (Result == false)
                {
                    Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                }
                else if (Result == true)
                {
                    Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                }
            }
            else
            {
                Writer.WriteAttributeString("SourceIDText", wSourceIDText);

                bool Result = CheckRepeatedIndicator("MasterNames", "SourceIDText", wSourceIDText);
                if (Result == false)
                {
                    Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                }
                else if (Result == true)
                {
                    Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                }
            }
        }
        
        /// <summary>
        /// Same attribute-only pattern for images, in the Images table with img|hash|IMG. An empty
        /// tmpString writes nothing, leaving the caller's element without a SourceIDText attribute.
        /// </summary>
        private void BuildSOLRARAImage(string tmpString)
        {
            if (Operators.CompareString(tmpString, string.Empty, false) != 0)
            {
                string wImage_ID = GenerateHash(tmpString);

                string wSourceIDText = GetSourceIDText("SELECT * FROM Images WHERE Image_ID = '" + wImage_ID + "'");

                if (Operators.CompareString(wSourceIDText,string.Empty,false ) == 0)
                {
                    // The row and the attribute carry the same string, so the next call for this
                    // text finds it.
                    InsertRecord("Images", "SourceIDText,Image_ID", "'img|" + wImage_ID + "|IMG','" + wImage_ID + "'");
                    
                    Writer.WriteAttributeString("SourceIDText", "img|" + wImage_ID + "|IMG");

                    bool Result = CheckRepeatedIndicator("Images", "Image_ID", wImage_ID);
                    if (Result == false)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (Result == true)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
                else
                {
                    Writer.WriteAttributeString("SourceIDText", wSourceIDText);

                    bool Result = CheckRepeatedIndicator("Images", "SourceIDText", wSourceIDText);
                    if (Result == false)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (Result == true)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern for responses: Response table, key Response_ID, format resp|hash|RESP, and
        /// nothing written for empty text.
        /// </summary>
        private void BuildSOLRARAResponse(string tmpString)
        {
            if (Operators.CompareString(tmpString, string.Empty, false) != 0)
            {
                string wResponse_ID = GenerateHash(tmpString);

                string wSourceIDText = GetSourceIDText("SELECT * FROM Response WHERE Response_ID = '" + wResponse_ID + "'");

                if (Operators.CompareString(wSourceIDText, string.Empty, false) == 0)
                {
                    InsertRecord("Response", "SourceIDText,Response_ID", "'resp|" + wResponse_ID + "|RESP','" + wResponse_ID + "'");

                    Writer.WriteAttributeString("SourceIDText", "resp|" + wResponse_ID + "|RESP");

                    // A first sighting checks by Response_ID and a later one by SourceIDText, as
                    // in the other helpers.
                    bool Result = CheckRepeatedIndicator("Response", "Response_ID", wResponse_ID);
                    if (Result == false)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (Result == true)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
                else
                {
                    Writer.WriteAttributeString("SourceIDText", wSourceIDText);

                    bool Result = CheckRepeatedIndicator("Response", "SourceIDText", wSourceIDText);
                    if (Result == false)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (Result == true)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern for documents: Documents table, key Document_ID, format doc|hash|DOC; empty
        /// text writes nothing.
        /// </summary>
        private void BuildSOLRARADocument(string tmpString)
        {
            if (Operators.CompareString(tmpString, string.Empty, false) != 0)
            {
                string wDocument_ID = GenerateHash(tmpString); 

                string wSourceIDText = GetSourceIDText("SELECT * FROM Documents WHERE Document_ID = '" + wDocument_ID + "'");

                if (Operators.CompareString(wSourceIDText, string.Empty, false) == 0)
                {
                    InsertRecord("Documents", "SourceIDText,Document_ID", "'doc|" + wDocument_ID + "|DOC','" + wDocument_ID + "'");

                    Writer.WriteAttributeString("SourceIDText", "doc|" + wDocument_ID + "|DOC");

                    bool Result = CheckRepeatedIndicator("Documents", "Document_ID", wDocument_ID);
                    if (Result == false)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (Result == true)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
                else
                {
                    Writer.WriteAttributeString("SourceIDText", wSourceIDText);

                    bool Result = CheckRepeatedIndicator("Documents", "SourceIDText", wSourceIDText);
                    if (Result == false)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (Result == true)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern for organizations: Organization table, key Organization_ID, format
        /// orgn|hash|ORGN; empty text writes nothing.
        /// </summary>
        private void BuildSOLRARAOrganization(string tmpString)
        {
            if (Operators.CompareString(tmpString, string.Empty, false) != 0)
            {
                string wOrganization_ID = GenerateHash(tmpString);

                string wSourceIDText = GetSourceIDText("SELECT * FROM Organization WHERE Organization_ID = '" + wOrganization_ID + "'");

                if (Operators.CompareString(wSourceIDText, string.Empty,false) == 0)
                {
                    // As in the other helpers, the insert comes before CheckRepeatedIndicator, so
                    // the check sees this new row.
                    InsertRecord("Organization", "SourceIDText,Organization_ID", "'orgn|" + wOrganization_ID + "|ORGN','" + wOrganization_ID + "'");

                    Writer.WriteAttributeString("SourceIDText", "orgn|" + wOrganization_ID + "|ORGN");

                    bool Result = CheckRepeatedIndicator("Organization", "Organization_ID", wOrganization_ID);
                    if (Result == false)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (Result == true)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
                else
                {
                    Writer.WriteAttributeString("SourceIDText", wSourceIDText);

                    bool Result = CheckRepeatedIndicator("Organization", "SourceIDText", wSourceIDText);
                    if (Result == false)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
                    }
                    else if (Result == true)
                    {
                        Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
                    }
                }
            }
        }

    }
}
