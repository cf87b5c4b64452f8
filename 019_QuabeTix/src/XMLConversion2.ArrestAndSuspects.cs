using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Pervasive.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace QuabeTix
{
	public partial class XMLConversion2
	{
		/// <summary>
		/// Writes one ARREST block for the case, and only when the case contains both a record
		/// tagged SUSPECT1 and a record tagged OFFENSE; otherwise nothing is written. The two
		/// nested scans only locate the first such pair, and the return at the end stops both
		/// loops, so the body runs at most once however many SUSPECT1 or OFFENSE records exist.
		/// </summary>
		private void BuildArrest(List<string> tmpCase)
		{
			checked
			{
				List<string>.Enumerator enumerator = tmpCase.GetEnumerator();
				while (enumerator.MoveNext())
				{
					string record = enumerator.Current;
					// A tag must sit before a comma at a position above zero, so records with no
					// comma or a leading comma are skipped.
					int commaPos = record.IndexOf(",");
					if (commaPos > 0)
					{
						string prefix = record.Substring(0, commaPos);
						if (Operators.CompareString(prefix, "\u00fbSUSPECT1", false) == 0)
						{
							// The inner scan restarts from the start of the list, so the OFFENSE
							// record may come before or after the SUSPECT1 record.
							List<string>.Enumerator offenseEnumerator = tmpCase.GetEnumerator();
							while (offenseEnumerator.MoveNext())
							{
								string offenseRecord = offenseEnumerator.Current;
								int innerCommaPos = offenseRecord.IndexOf(",");
								if (innerCommaPos > 0)
								{
									string offensePrefix = offenseRecord.Substring(0, innerCommaPos);
									if (Operators.CompareString(offensePrefix, "\u00fbOFFENSE", false) == 0)
									{
										// Each record matched by the Arrest predicate becomes its
										// own ARREST element; the opened flag tracks whether one
										// is currently open.
										List<string> list = tmpCase.FindAll(Arrest);
										bool opened = false;
										if (list.Count > 0)
										{
											List<string>.Enumerator arrestEnumerator = list.GetEnumerator();
											while (arrestEnumerator.MoveNext())
											{
												string arrestRecord = arrestEnumerator.Current;
												innerCommaPos = arrestRecord.IndexOf(",");
												int idOffset = checked(arrestRecord.Substring(innerCommaPos + 1).IndexOf(",") + 1);
												if (Operators.CompareString(arrestRecord.Substring(innerCommaPos + idOffset - 1, 1).ToString(), "\u00ff", false) != 0)
												{
													idOffset = 0;
												}
												// The 20-character arrest number is read before
												// padding, so a record shorter than fieldBase+21
												// characters throws here, and this method has no
												// handler of its own.
												string arrestNumber = arrestRecord.Substring(innerCommaPos + idOffset + 1, 20).Trim();
												// Single quotes are doubled so the number can sit
												// inside the quoted SQL literals below; the
												// unescaped form goes to the XML output and the
												// repeat check.
												string sqlNumber = arrestNumber.Replace("'", "''");
												int fieldBase = innerCommaPos + idOffset;
												// Closes the previous arrest before opening the next
												// one, so several arrest records produce sibling
												// ARREST elements, and only the last stays open for
												// the case-wide children written later.
												if (opened)
												{
													Writer.WriteEndElement();
												}
												Writer.WriteStartElement("ARREST");
												opened = true;
												string sourceIDText = GetSourceIDText("SELECT * FROM Arrests WHERE Arrest_Number = '" + sqlNumber + "'");
												// An empty result means no Arrests row has this
												// number yet, so a row is inserted with the
												// SourceIDText "act|<number>|Arrest", and the same
												// text is written as the attribute.
												if (Operators.CompareString(sourceIDText, string.Empty, false) == 0)
												{
													InsertRecord("Arrests", "SourceIDText,Arrest_Number", "'act|" + sqlNumber + "|Arrest','" + sqlNumber + "'");
													Writer.WriteAttributeString("SourceIDText", "act|" + arrestNumber + "|Arrest");
													// For a newly inserted row the repeat check is keyed
													// by Arrest_Number; for an existing row it is keyed
													// by the stored SourceIDText. Conversions.ToString
													// renders the result as "True" or "False".
													bool isRepeated = CheckRepeatedIndicator("Arrests", "Arrest_Number", arrestNumber);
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
													bool isRepeated = CheckRepeatedIndicator("Arrests", "SourceIDText", sourceIDText);
													if (!isRepeated)
													{
														Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
													}
													else if (isRepeated)
													{
														Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
													}
												}
												// Padding by 1000 spaces lets the fixed offsets
												// below, which reach fieldBase+221, read blanks on a
												// short record instead of throwing.
												arrestRecord = arrestRecord.PadRight(arrestRecord.Length + 1000);
												Writer.WriteElementString("ARRESTNUM", arrestNumber);
												Writer.WriteElementString("ARRESTDATE", arrestRecord.Substring(fieldBase + 152, 8).Trim());
												Writer.WriteElementString("ARRESTTIME", arrestRecord.Substring(fieldBase + 160, 4).Trim());
												Writer.WriteElementString("STATUS", arrestRecord.Substring(fieldBase + 212, 1).Trim());
												Writer.WriteElementString("STATUSDATE", arrestRecord.Substring(fieldBase + 213, 8).Trim());
												Writer.WriteElementString("JUVENILESYN", arrestRecord.Substring(fieldBase + 221, 1).Trim());
												// Officer codes are 7-character fields. Each builder
												// call is skipped when its field is blank, and the
												// calls run in the order approving, assisting,
												// arresting.
												if (Operators.CompareString(arrestRecord.Substring(fieldBase + 197, 7).Trim(), string.Empty, false) != 0)
												{
													BuildSOLRARAOfficerCodes("ApprovingOfficer", arrestRecord.Substring(fieldBase + 197, 7).Trim());
												}
												if (Operators.CompareString(arrestRecord.Substring(fieldBase + 183, 7).Trim(), string.Empty, false) != 0)
												{
													BuildSOLRARAOfficerCodes("AssistingOfficer", arrestRecord.Substring(fieldBase + 183, 7).Trim());
												}
												if (Operators.CompareString(arrestRecord.Substring(fieldBase + 176, 7).Trim(), string.Empty, false) != 0)
												{
													BuildSOLRARAOfficerCodes("ArrestingOfficer", arrestRecord.Substring(fieldBase + 176, 7).Trim());
												}
											}
											list.Clear();
											list = null;
										}
										// When there are no arrest records, an empty ARREST
										// element is still opened, which keeps the closing call at
										// the end balanced.
										if (!opened)
										{
											Writer.WriteStartElement("ARREST");
										}
										// FFCODES, CALLPRTY and DISPATCH records are handled in
										// three separate passes. All records of one kind are
										// written before any of the next, in list order within
										// each kind.
										List<string>.Enumerator entryEnumerator = tmpCase.GetEnumerator();
										while (entryEnumerator.MoveNext())
										{
											string entry = entryEnumerator.Current;
											innerCommaPos = entry.IndexOf(",");
											if (innerCommaPos > 0)
											{
												string entryPrefix = entry.Substring(0, innerCommaPos);
												if (Operators.CompareString(entryPrefix, "\u00fbFFCODES", false) == 0)
												{
													BuildFFCodes(entry.ToString());
												}
											}
										}
										entryEnumerator = tmpCase.GetEnumerator();
										while (entryEnumerator.MoveNext())
										{
											string entry = entryEnumerator.Current;
											innerCommaPos = entry.IndexOf(",");
											if (innerCommaPos > 0)
											{
												string entryPrefix = entry.Substring(0, innerCommaPos);
												if (Operators.CompareString(entryPrefix, "\u00fbCALLPRTY", false) == 0)
												{
													BuildCallParty(entry.ToString());
												}
											}
										}
										entryEnumerator = tmpCase.GetEnumerator();
										while (entryEnumerator.MoveNext())
										{
											string entry = entryEnumerator.Current;
											innerCommaPos = entry.IndexOf(",");
											if (innerCommaPos > 0)
											{
												string entryPrefix = entry.Substring(0, innerCommaPos);
												if (Operators.CompareString(entryPrefix, "\u00fbDISPATCH", false) == 0)
												{
													BuildDispatch(entry.ToString());
												}
											}
										}
										// Each FindAll result is processed only when it is
										// non-empty, and is then cleared. The order of these
										// groups fixes the order of children inside the open
										// ARREST element.
										List<string> people = tmpCase.FindAll(Persons);
										if (people.Count > 0)
										{
											BuildPersons(people);
											people.Clear();
											people = null;
										}
										// HasSuspect is a shared flag that is cleared for the
										// arrest block before the suspect records are built.
										HasSuspect = false;
										List<string> suspects = tmpCase.FindAll(Suspect1);
										if (suspects.Count > 0)
										{
											BuildSuspect(suspects);
											suspects.Clear();
											suspects = null;
										}
										// Reuses the outer enumerator variable to write every
										// OFFENSE record in the case, not only the one that was
										// found. The outer loop is never resumed because the
										// method returns after closing ARREST.
										enumerator = tmpCase.GetEnumerator();
										while (enumerator.MoveNext())
										{
											string entry = enumerator.Current;
											commaPos = entry.IndexOf(",");
											if (commaPos > 0)
											{
												string entryPrefix = entry.Substring(0, commaPos);
												if (Operators.CompareString(entryPrefix, "\u00fbOFFENSE", false) == 0)
												{
													BuildOffense(entry.ToString());
												}
											}
										}
										List<string> vehicles = tmpCase.FindAll(Vehicle);
										if (vehicles.Count > 0)
										{
											BuildVehicle(vehicles);
											vehicles.Clear();
											vehicles = null;
										}
										List<string> drugs = tmpCase.FindAll(Drug);
										if (drugs.Count > 0)
										{
											BuildDrug(drugs);
											drugs.Clear();
											drugs = null;
										}
										// Reuses the list variable from the arrest step to hold
										// the records matched by Other.
										list = tmpCase.FindAll(Other);
										if (list.Count > 0)
										{
											BuildOther(list);
											list.Clear();
											list = null;
										}
										people = tmpCase.FindAll(Victim);
										if (people.Count > 0)
										{
											BuildVictim(people);
											people.Clear();
											people = null;
										}
										// Closes the last ARREST, or the empty one opened above.
										// The return then ends both search loops after the first
										// SUSPECT1/OFFENSE pair.
										Writer.WriteEndElement();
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
		/// Writes a CLOSED element for a record tagged CLOSED and ignores all other records.
		/// ARRESTNUM comes from the same 20 characters at fieldBase+1 that hold the case number,
		/// followed by a 3-character sequence at +21 and a 20-character incident number at +24.
		/// </summary>
		private void BuildClosed(string tmpString)
		{
			int commaPos = tmpString.IndexOf(",");
			if (commaPos > 0)
			{
				string prefix = tmpString.Substring(0, commaPos);
				if (Operators.CompareString(prefix, "\u00fbCLOSED", false) == 0)
				{
					// Uses the same optional-segment detection as BuildArrest. The case-number
					// read below runs before padding, so the record still needs fieldBase+21
					// characters.
					int idOffset = checked(tmpString.Substring(commaPos + 1).IndexOf(",") + 1);
					if (Operators.CompareString(tmpString.Substring(commaPos + idOffset - 1, 1).ToString(), "\u00ff", false) != 0)
					{
						idOffset = 0;
					}
					string caseNumber = tmpString.Substring(commaPos + idOffset + 1, 20).Trim();
					int fieldBase = commaPos + idOffset;
					tmpString = tmpString.PadRight(tmpString.Length + 1000);
					Writer.WriteStartElement("CLOSED");
					Writer.WriteElementString("ARRESTNUM", tmpString.Substring(fieldBase + 1, 20).Trim());
					Writer.WriteElementString("SEQUENCENUM", tmpString.Substring(fieldBase + 21, 3).Trim());
					Writer.WriteElementString("INCIDENTNUM", tmpString.Substring(fieldBase + 24, 20).Trim());
					Writer.WriteEndElement();
				}
			}
		}

		/// <summary>
		/// Writes an OFFENSE element for a record tagged OFFENSE and groups its address fields
		/// under OFFENSELOCATION, where BuildOffense writes them flat.
		/// </summary>
		private void BuildIncidentOffense(string tmpString)
		{
			string locationText = "";
			checked
			{
				int commaPos = tmpString.IndexOf(",");
				if (commaPos > 0)
				{
					string prefix = tmpString.Substring(0, commaPos);
					if (Operators.CompareString(prefix, "\u00fbOFFENSE", false) == 0)
					{
						int idOffset = tmpString.Substring(commaPos + 1).IndexOf(",") + 1;
						if (Operators.CompareString(tmpString.Substring(commaPos + idOffset - 1, 1).ToString(), "\u00ff", false) != 0)
						{
							idOffset = 0;
						}
						string caseNumber = tmpString.Substring(commaPos + idOffset + 1, 20).Trim();
						int fieldBase = commaPos + idOffset;
						tmpString = tmpString.PadRight(tmpString.Length + 1000);
						Writer.WriteStartElement("OFFENSE");
						Writer.WriteElementString("IBRCODE", tmpString.Substring(fieldBase + 24, 3).Trim());
						Writer.WriteElementString("COURTCOMPLAINTCODE", tmpString.Substring(fieldBase + 27, 25).Trim());
						Writer.WriteElementString("DESC", tmpString.Substring(fieldBase + 85, 75).Trim());
						Writer.WriteElementString("FELONYMISDOMENOR", tmpString.Substring(fieldBase + 160, 1).Trim());
						Writer.WriteElementString("OFFENSEDEGREE", tmpString.Substring(fieldBase + 491, 1).Trim());
						Writer.WriteElementString("CLERYMOSTSERIOUSYN", tmpString.Substring(fieldBase + 492, 1).Trim());
						// The location key joins street number, name, suffix, apartment, city,
						// state and zip, then adds the 3-character field at +286 last, although
						// that field lies between apartment and city in the record. The
						// 45-character LOCATION text at +201 is not part of the key, so a record
						// with only that text gets no OFFENSELOCATION element and no LOCATION
						// output.
						locationText = new StringBuilder().Append(tmpString.Substring(fieldBase + 246, 6).Trim()).Append(tmpString.Substring(fieldBase + 252, 25).Trim()).Append(tmpString.Substring(fieldBase + 277, 4).Trim()).Append(tmpString.Substring(fieldBase + 281, 5).Trim()).Append(tmpString.Substring(fieldBase + 289, 25).Trim()).Append(tmpString.Substring(fieldBase + 314, 2).Trim()).Append(tmpString.Substring(fieldBase + 316, 10).Trim())
						.Append(tmpString.Substring(fieldBase + 286, 3).Trim())
						.ToString();
						if (Operators.CompareString(locationText, string.Empty, false) != 0)
						{
							Writer.WriteStartElement("OFFENSELOCATION");
							// The joined key goes to BuildSOLRARALocation inside OFFENSELOCATION,
							// ahead of the individual address elements.
							BuildSOLRARALocation(locationText);
							Writer.WriteElementString("LOCATION", tmpString.Substring(fieldBase + 201, 45).Trim());
							Writer.WriteElementString("STREETNUM", tmpString.Substring(fieldBase + 246, 6).Trim());
							Writer.WriteElementString("STREETNAME", tmpString.Substring(fieldBase + 252, 25).Trim());
							Writer.WriteElementString("STREETSUF", tmpString.Substring(fieldBase + 277, 4).Trim());
							Writer.WriteElementString("STREETAPT", tmpString.Substring(fieldBase + 281, 5).Trim());
							Writer.WriteElementString("CITY", tmpString.Substring(fieldBase + 289, 25).Trim());
							Writer.WriteElementString("STATE", tmpString.Substring(fieldBase + 314, 2).Trim());
							Writer.WriteElementString("ZIP", tmpString.Substring(fieldBase + 316, 10).Trim());
							Writer.WriteElementString("JUR", tmpString.Substring(fieldBase + 286, 3).Trim());
							Writer.WriteEndElement();
						}
						// Closes OFFENSE; when the tag does not match, nothing is opened or
						// closed.
						Writer.WriteEndElement();
					}
				}
			}
		}

		/// <summary>
		/// Writes a flat OFFENSE element for a record tagged OFFENSE; BuildArrest calls it for
		/// every such record in the case. Unlike BuildIncidentOffense, it writes the LOCATION text
		/// and street fields directly and leaves out city, state, zip and the field at +286.
		/// </summary>
		private void BuildOffense(string tmpString)
		{
			checked
			{
				int commaPos = tmpString.IndexOf(",");
				if (commaPos > 0)
				{
					string prefix = tmpString.Substring(0, commaPos);
					if (Operators.CompareString(prefix, "\u00fbOFFENSE", false) == 0)
					{
						// Same optional-segment detection as the other builders. The 20-character
						// read below comes before padding and so needs fieldBase+21 characters.
						int idOffset = tmpString.Substring(commaPos + 1).IndexOf(",") + 1;
						if (Operators.CompareString(tmpString.Substring(commaPos + idOffset - 1, 1).ToString(), "\u00ff", false) != 0)
						{
							idOffset = 0;
						}
						string caseNumber = tmpString.Substring(commaPos + idOffset + 1, 20).Trim();
						int fieldBase = commaPos + idOffset;
						tmpString = tmpString.PadRight(tmpString.Length + 1000);
						Writer.WriteStartElement("OFFENSE");
						Writer.WriteElementString("IBRCODE", tmpString.Substring(fieldBase + 24, 3).Trim());
						Writer.WriteElementString("COURTCOMPLAINTCODE", tmpString.Substring(fieldBase + 27, 25).Trim());
						Writer.WriteElementString("DESC", tmpString.Substring(fieldBase + 85, 75).Trim());
						Writer.WriteElementString("FELONYMISDOMENOR", tmpString.Substring(fieldBase + 160, 1).Trim());
						Writer.WriteElementString("LOCATION", tmpString.Substring(fieldBase + 201, 45).Trim());
						Writer.WriteElementString("STREETNUM", tmpString.Substring(fieldBase + 246, 6).Trim());
						Writer.WriteElementString("STREETNAME", tmpString.Substring(fieldBase + 252, 25).Trim());
						Writer.WriteElementString("STREETSUF", tmpString.Substring(fieldBase + 277, 4).Trim());
						Writer.WriteElementString("STREETAPT", tmpString.Substring(fieldBase + 281, 5).Trim());
						Writer.WriteElementString("OFFENSEDEGREE", tmpString.Substring(fieldBase + 491, 1).Trim());
						Writer.WriteElementString("CLERYMOSTSERIOUSYN", tmpString.Substring(fieldBase + 492, 1).Trim());
						Writer.WriteEndElement();
					}
				}
			}
		}

		/// <summary>
		/// Writes a SUSPECT1 element for each record tagged SUSPECT1 in the list. Each element
		/// holds descriptive fields, optional address and telephone groups, and the alias,
		/// SUSPECT3, SUSPECT2 and source-text children. The helper builders search the same list
		/// that was passed here, so they only find records that this list contains.
		/// </summary>
		private void BuildSuspect(List<string> tmpCase)
		{
			// An exception from any record ends the loop for all remaining records and is not
			// rethrown. Examples are a record too short for the pre-padding read, a record without
			// a comma, or a blank sequence field, including failures raised inside the helper
			// builders.
			try
			{
				int sequenceNumber = 0;
				string ssn = "";
				List<string>.Enumerator enumerator = tmpCase.GetEnumerator();
				while (enumerator.MoveNext())
				{
					string record = enumerator.Current;
					// The comma position is not checked here. The tag is compared only after the
					// offset work and padding, and records with any other tag are then skipped.
					int commaPos = record.IndexOf(",");
					int idOffset = checked(record.Substring(commaPos + 1).IndexOf(",") + 1);
					if (Operators.CompareString(record.Substring(commaPos + idOffset - 1, 1).ToString(), "\u00ff", false) != 0)
					{
						idOffset = 0;
					}
					string caseNumber = record.Substring(commaPos + idOffset + 1, 20).Trim();
					int fieldBase = commaPos + idOffset;
					record = record.PadRight(record.Length + 1000);
					string prefix = record.Substring(0, commaPos);
					if (Operators.CompareString(prefix, "\u00fbSUSPECT1", false) == 0)
					{
						Writer.WriteStartElement("SUSPECT1");
						// The 3-character sequence must parse as an integer. It is passed as text
						// to the SUSPECT3 and SUSPECT2 builders to select their records.
						sequenceNumber = Conversions.ToInteger(record.Substring(fieldBase + 21, 3).Trim());
						// The 11-character SSN selects the matching ALIAS1 records and is also
						// passed to the image, NMS4 and master-name builders.
						ssn = record.Substring(fieldBase + 170, 11).Trim();
						Writer.WriteElementString("SEQ", record.Substring(fieldBase + 21, 3).Trim());
						Writer.WriteElementString("LASTNAME", record.Substring(fieldBase + 24, 20).Trim());
						Writer.WriteElementString("FIRSTNAME", record.Substring(fieldBase + 44, 14).Trim());
						Writer.WriteElementString("MIDDLENAME", record.Substring(fieldBase + 58, 14).Trim());
						Writer.WriteElementString("NAMEQUAL", record.Substring(fieldBase + 72, 4).Trim());
						Writer.WriteStartElement("SSN");
						Writer.WriteString(record.Substring(fieldBase + 170, 11).Trim());
						Writer.WriteEndElement();
						Writer.WriteElementString("LICENSENUM", record.Substring(fieldBase + 200, 30).Trim());
						Writer.WriteElementString("DOB", record.Substring(fieldBase + 181, 8).Trim());
						Writer.WriteElementString("AGE", record.Substring(fieldBase + 189, 4).Trim());
						Writer.WriteElementString("JUVENILE", record.Substring(fieldBase + 193, 1).Trim());
						Writer.WriteElementString("SEX", record.Substring(fieldBase + 194, 1).Trim());
						Writer.WriteElementString("RACE", record.Substring(fieldBase + 195, 1).Trim());
						Writer.WriteElementString("ETHNICITY", record.Substring(fieldBase + 196, 1).Trim());
						Writer.WriteElementString("LICENSESTATE", record.Substring(fieldBase + 198, 2).Trim());
						Writer.WriteElementString("HEIGHT", record.Substring(fieldBase + 231, 3).Trim());
						Writer.WriteElementString("WEIGHT", record.Substring(fieldBase + 234, 3).Trim());
						Writer.WriteElementString("HAIR", record.Substring(fieldBase + 237, 3).Trim());
						Writer.WriteElementString("EYES", record.Substring(fieldBase + 240, 3).Trim());
						Writer.WriteElementString("BODY", record.Substring(fieldBase + 243, 3).Trim());
						Writer.WriteElementString("SPEECH", record.Substring(fieldBase + 246, 3).Trim());
						Writer.WriteElementString("COMPLEXION", record.Substring(fieldBase + 249, 3).Trim());
						Writer.WriteElementString("FACIALHAIR", record.Substring(fieldBase + 261, 3).Trim());
						Writer.WriteElementString("GLASSES", record.Substring(fieldBase + 264, 1).Trim());
						Writer.WriteElementString("HATCODE", record.Substring(fieldBase + 384, 3).Trim());
						Writer.WriteElementString("SHIRTCODE", record.Substring(fieldBase + 387, 3).Trim());
						Writer.WriteElementString("COATCODE", record.Substring(fieldBase + 390, 3).Trim());
						Writer.WriteElementString("PANTSSKIRTCODE", record.Substring(fieldBase + 393, 3).Trim());
						Writer.WriteElementString("SHOESCODE", record.Substring(fieldBase + 396, 3).Trim());
						Writer.WriteElementString("SEXOFFENDERYN", record.Substring(fieldBase + 403, 1).Trim());
						// The residence key joins street number, name, suffix, apartment, city,
						// state and zip, then the 3-character field at +116. That last field
						// enters the key but gets no element of its own.
						string TMPSUSPADDR = new StringBuilder().Append(record.Substring(fieldBase + 76, 6).Trim()).Append(record.Substring(fieldBase + 82, 25).Trim()).Append(record.Substring(fieldBase + 107, 4).Trim()).Append(record.Substring(fieldBase + 111, 5).Trim()).Append(record.Substring(fieldBase + 119, 25).Trim()).Append(record.Substring(fieldBase + 144, 2).Trim()).Append(record.Substring(fieldBase + 146, 10).Trim())
						.Append(record.Substring(fieldBase + 116, 3).Trim())
						.ToString();
						// SUSPECTLOCATION is written only when at least one of those address
						// fields is non-blank.
						if (Operators.CompareString(TMPSUSPADDR, string.Empty, false) != 0)
						{
							Writer.WriteStartElement("SUSPECTLOCATION");
							BuildSOLRARAResidence(TMPSUSPADDR);
							Writer.WriteElementString("STREETNUM", record.Substring(fieldBase + 76, 6).Trim());
							Writer.WriteElementString("STREETNAME", record.Substring(fieldBase + 82, 25).Trim());
							Writer.WriteElementString("STREETSUF", record.Substring(fieldBase + 107, 4).Trim());
							Writer.WriteElementString("STREETAPT", record.Substring(fieldBase + 111, 5).Trim());
							Writer.WriteElementString("CITY", record.Substring(fieldBase + 119, 25).Trim());
							Writer.WriteElementString("STATE", record.Substring(fieldBase + 144, 2).Trim());
							Writer.WriteElementString("ZIP", record.Substring(fieldBase + 146, 10).Trim());
							Writer.WriteEndElement();
						}
						// The 14-character home telephone likewise produces
						// SUSPECTCONTACTINFORMATION only when it is non-blank.
						string TMPHOMETEL = record.Substring(fieldBase + 156, 14).Trim();
						if (Operators.CompareString(TMPHOMETEL, string.Empty, false) != 0)
						{
							Writer.WriteStartElement("SUSPECTCONTACTINFORMATION");
							BuildSOLRARAContactInformation(TMPHOMETEL);
							Writer.WriteElementString("HOMETEL", record.Substring(fieldBase + 156, 14).Trim());
							Writer.WriteEndElement();
						}
						// The call order fixes the element order, so SUSPECT3 children appear
						// before SUSPECT2 children in the output.
						BuildAlias1(ssn, tmpCase);
						string suspect3Addr = BuildSuspect3(Conversions.ToString(sequenceNumber), tmpCase);
						BuildSuspect2(Conversions.ToString(sequenceNumber), tmpCase);
						string TMPIMAGES = BuildImages(ssn, tmpCase);
						string nms4Text = BuildNMS4(ssn, tmpCase);
						Writer.WriteStartElement("SUSPECTSOURCETEXTID");
						// The master-name key joins the SSN, the SUSPECT3 text, the image and NMS4
						// text, the residence key and the telephone; blank parts simply add
						// nothing.
						BuildSuspectMasterName(ssn + suspect3Addr + TMPIMAGES + nms4Text + TMPSUSPADDR + TMPHOMETEL, ssn);
						Writer.WriteEndElement();
						Writer.WriteEndElement();
					}
				}
			}
			catch (Exception ex)
			{
				// The error is recorded and immediately cleared, so callers see no failure.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Writes a SUSPECT2 element for every record tagged SUSPECT2 whose sequence matches the
		/// given suspect sequence.
		/// </summary>
		private void BuildSuspect2(string SequenceNumber, List<string> tmpCase)
		{
			checked
			{
				List<string>.Enumerator enumerator = tmpCase.GetEnumerator();
				while (enumerator.MoveNext())
				{
					string record = enumerator.Current;
					int commaPos = record.IndexOf(",");
					// This offset work and the unpadded 20-character read run on every record in
					// the list, whatever its tag. A failure here reaches BuildSuspect's handler.
					int idOffset = record.Substring(commaPos + 1).IndexOf(",") + 1;
					if (Operators.CompareString(record.Substring(commaPos + idOffset - 1, 1).ToString(), "\u00ff", false) != 0)
					{
						idOffset = 0;
					}
					string caseNumber = record.Substring(commaPos + idOffset + 1, 20).Trim();
					int fieldBase = commaPos + idOffset;
					record = record.PadRight(record.Length + 1000);
					string prefix = record.Substring(0, commaPos);
					// The match is numeric: a suspect sequence "7" equals a record field "007"
					// because both convert to 7. The && short-circuits, so the sequence field is
					// parsed only for SUSPECT2 records.
					if (Operators.CompareString(prefix, "\u00fbSUSPECT2", false) == 0 && Conversions.ToDouble(SequenceNumber) == Conversions.ToInteger(record.Substring(fieldBase + 21, 3).Trim()))
					{
						Writer.WriteStartElement("SUSPECT2");
						Writer.WriteElementString("SUSPECTSEQ", record.Substring(fieldBase + 21, 3).Trim());
						Writer.WriteElementString("SCAR_MARK_TATTOO_MO", record.Substring(fieldBase + 24, 2).Trim());
						// DESC is written before CODE, although CODE comes first in the record, at
						// +28 for 10 characters.
						Writer.WriteElementString("DESC", record.Substring(fieldBase + 38, 25).Trim());
						Writer.WriteElementString("CODE", record.Substring(fieldBase + 28, 10).Trim());
						Writer.WriteEndElement();
					}
				}
			}
		}

		/// <summary>
		/// Writes SUSPECT3 elements for records tagged SUSPECT3 whose sequence numerically matches.
		/// It returns the employer address, employer telephone, birthplace and gang text joined
		/// together for the master-name key, or an empty string when nothing matches.
		/// </summary>
		private string BuildSuspect3(string SequenceNumber, List<string> tmpCase)
		{
			string employerAddress = "";
			string employerTel = "";
			string birthplace = "";
			object gangAffiliation = "";
			checked
			{
				List<string>.Enumerator enumerator = tmpCase.GetEnumerator();
				while (enumerator.MoveNext())
				{
					string record = enumerator.Current;
					int commaPos = record.IndexOf(",");
					int idOffset = record.Substring(commaPos + 1).IndexOf(",") + 1;
					if (Operators.CompareString(record.Substring(commaPos + idOffset - 1, 1).ToString(), "\u00ff", false) != 0)
					{
						idOffset = 0;
					}
					string caseNumber = record.Substring(commaPos + idOffset + 1, 20).Trim();
					int fieldBase = commaPos + idOffset;
					record = record.PadRight(record.Length + 1000);
					string prefix = record.Substring(0, commaPos);
					if (Operators.CompareString(prefix, "\u00fbSUSPECT3", false) == 0 && Conversions.ToDouble(SequenceNumber) == Conversions.ToInteger(record.Substring(fieldBase + 21, 3).Trim()))
					{
						// The employer address is joined on every match, even when the employer
						// name is blank, so it reaches the returned text even when no
						// SUSPECTEMPLOYERLOCATION is written.
						employerAddress = new StringBuilder().Append(record.Substring(fieldBase + 241, 6).Trim()).Append(record.Substring(fieldBase + 247, 25).Trim()).Append(record.Substring(fieldBase + 272, 4).Trim()).Append(record.Substring(fieldBase + 276, 5).Trim()).Append(record.Substring(fieldBase + 284, 25).Trim()).Append(record.Substring(fieldBase + 309, 2).Trim()).Append(record.Substring(fieldBase + 311, 10).Trim())
						.ToString();
						Writer.WriteStartElement("SUSPECT3");
						Writer.WriteElementString("SEQ", record.Substring(fieldBase + 21, 3).Trim());
						Writer.WriteElementString("EMPLOYERORSCHOOLNAME", record.Substring(fieldBase + 197, 30).Trim());
						// The employer location and telephone groups are written only under a
						// non-blank employer or school name. The name element itself is always
						// written, possibly empty.
						if (Operators.CompareString(record.Substring(fieldBase + 197, 30).Trim(), string.Empty, false) != 0)
						{
							if (Operators.CompareString(employerAddress, string.Empty, false) != 0)
							{
								Writer.WriteStartElement("SUSPECTEMPLOYERLOCATION");
								BuildSOLRARALocation(employerAddress);
								Writer.WriteElementString("STREETNUM", record.Substring(fieldBase + 241, 6).Trim());
								Writer.WriteElementString("STREETNAME", record.Substring(fieldBase + 247, 25).Trim());
								Writer.WriteElementString("STREETSUF", record.Substring(fieldBase + 272, 4).Trim());
								Writer.WriteElementString("STREETAPT", record.Substring(fieldBase + 276, 5).Trim());
								Writer.WriteElementString("CITY", record.Substring(fieldBase + 284, 25).Trim());
								Writer.WriteElementString("STATE", record.Substring(fieldBase + 309, 2).Trim());
								Writer.WriteElementString("ZIP", record.Substring(fieldBase + 311, 10).Trim());
								Writer.WriteEndElement();
							}
							// employerTel is reassigned only here. With several matching records,
							// a telephone from an earlier match can stay in the returned text
							// while the other parts come from the last match.
							employerTel = record.Substring(fieldBase + 227, 14).Trim();
							if (Operators.CompareString(employerTel, string.Empty, false) != 0)
							{
								Writer.WriteStartElement("EMPLOYERCONTACTINFORMATION");
								BuildSOLRARAContactInformation(employerTel);
								Writer.WriteElementString("EMPLOYERTELNUM", record.Substring(fieldBase + 227, 14).Trim());
								Writer.WriteEndElement();
							}
						}
						// The 30-character birthplace is passed to BuildSOLRARALocation inside
						// BIRTHPLACE, and the text itself follows.
						birthplace = record.Substring(fieldBase + 321, 30).Trim();
						if (Operators.CompareString(birthplace, string.Empty, false) != 0)
						{
							Writer.WriteStartElement("BIRTHPLACE");
							BuildSOLRARALocation(birthplace);
							Writer.WriteString(record.Substring(fieldBase + 321, 30).Trim());
							Writer.WriteEndElement();
						}
						// The 2-character gang field is held as an object, so the comparison and
						// the final join use the late-bound Visual Basic operators. It goes to
						// BuildSOLRARAOrganization when non-blank.
						gangAffiliation = record.Substring(fieldBase + 351, 2).Trim();
						if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(gangAffiliation, string.Empty, false))))
						{
							Writer.WriteStartElement("GANGAFFILIATION");
							BuildSOLRARAOrganization(Conversions.ToString(gangAffiliation));
							Writer.WriteString(record.Substring(fieldBase + 351, 2).Trim());
							Writer.WriteEndElement();
						}
						Writer.WriteEndElement();
					}
				}
				// Returns the values left by the last matching record. For example, address
				// "12MAIN", telephone "5551234", a blank birthplace and gang "AB" give
				// "12MAIN5551234AB".
				return Conversions.ToString(Operators.ConcatenateObject(employerAddress + employerTel + birthplace, gangAffiliation));
			}
		}

		/// <summary>
		/// Writes an ALIAS1 element for every record tagged ALIAS1 whose trimmed 11-character SSN
		/// field equals the given SSN exactly. A blank SSN therefore matches alias records whose
		/// SSN field is blank.
		/// </summary>
		private void BuildAlias1(string SSNNumber, List<string> tmpCase)
		{
			checked
			{
				List<string>.Enumerator enumerator = tmpCase.GetEnumerator();
				while (enumerator.MoveNext())
				{
					string record = enumerator.Current;
					int commaPos = record.IndexOf(",");
					int idOffset = record.Substring(commaPos + 1).IndexOf(",") + 1;
					if (Operators.CompareString(record.Substring(commaPos + idOffset - 1, 1).ToString(), "\u00ff", false) != 0)
					{
						idOffset = 0;
					}
					string caseNumber = record.Substring(commaPos + idOffset + 1, 20).Trim();
					int fieldBase = commaPos + idOffset;
					record = record.PadRight(record.Length + 1000);
					string prefix = record.Substring(0, commaPos);
					if (Operators.CompareString(prefix, "\u00fbALIAS1", false) == 0 && Operators.CompareString(SSNNumber, record.Substring(fieldBase + 1, 11).Trim(), false) == 0)
					{
						Writer.WriteStartElement("ALIAS1");
						Writer.WriteElementString("SSN", record.Substring(fieldBase + 1, 11).Trim());
						// The alias name fields start at +20, so characters +15 to +19 are never
						// read.
						Writer.WriteElementString("SEQ", record.Substring(fieldBase + 12, 3).Trim());
						Writer.WriteElementString("ALIASLAST", record.Substring(fieldBase + 20, 20).Trim());
						Writer.WriteElementString("ALIASFIRST", record.Substring(fieldBase + 40, 14).Trim());
						Writer.WriteElementString("ALIASMIDDLE", record.Substring(fieldBase + 54, 14).Trim());
						Writer.WriteEndElement();
					}
				}
			}
		}
	}
}
