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
		private void BuildArrest(List<string> tmpCase)
		{
			checked
			{
				List<string>.Enumerator enumerator = tmpCase.GetEnumerator();
				while (enumerator.MoveNext())
				{
					string current = enumerator.Current;
					int num = current.IndexOf(",");
					if (num > 0)
					{
						string Left = current.Substring(0, num);
						if (Operators.CompareString(Left, "\u00fbSUSPECT1", false) == 0)
						{
							List<string>.Enumerator enumerator2 = tmpCase.GetEnumerator();
							while (enumerator2.MoveNext())
							{
								string current2 = enumerator2.Current;
								int num2 = current2.IndexOf(",");
								if (num2 > 0)
								{
									string Left2 = current2.Substring(0, num2);
									if (Operators.CompareString(Left2, "\u00fbOFFENSE", false) == 0)
									{
										List<string> list = tmpCase.FindAll(Arrest);
										bool opened = false;
										if (list.Count > 0)
										{
											List<string>.Enumerator enumerator3 = list.GetEnumerator();
											while (enumerator3.MoveNext())
											{
												string current3 = enumerator3.Current;
												num2 = current3.IndexOf(",");
												int num3 = checked(current3.Substring(num2 + 1).IndexOf(",") + 1);
												if (Operators.CompareString(current3.Substring(num2 + num3 - 1, 1).ToString(), "\u00ff", false) != 0)
												{
													num3 = 0;
												}
												string text = current3.Substring(num2 + num3 + 1, 20).Trim();
												string sqlText = text.Replace("'", "''");
												int num4 = num2 + num3;
												if (opened)
												{
													Writer.WriteEndElement();
												}
												Writer.WriteStartElement("ARREST");
												opened = true;
												string sourceIDText = GetSourceIDText("SELECT * FROM Arrests WHERE Arrest_Number = '" + sqlText + "'");
												if (Operators.CompareString(sourceIDText, string.Empty, false) == 0)
												{
													InsertRecord("Arrests", "SourceIDText,Arrest_Number", "'act|" + sqlText + "|Arrest','" + sqlText + "'");
													Writer.WriteAttributeString("SourceIDText", "act|" + text + "|Arrest");
													bool flag = CheckRepeatedIndicator("Arrests", "Arrest_Number", text);
													if (!flag)
													{
														Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
													}
													else if (flag)
													{
														Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
													}
												}
												else
												{
													Writer.WriteAttributeString("SourceIDText", sourceIDText);
													bool flag2 = CheckRepeatedIndicator("Arrests", "SourceIDText", sourceIDText);
													if (!flag2)
													{
														Writer.WriteAttributeString("IsRepeated", Conversions.ToString(false));
													}
													else if (flag2)
													{
														Writer.WriteAttributeString("IsRepeated", Conversions.ToString(true));
													}
												}
												current3 = current3.PadRight(current3.Length + 1000);
												Writer.WriteElementString("ARRESTNUM", text);
												Writer.WriteElementString("ARRESTDATE", current3.Substring(num4 + 152, 8).Trim());
												Writer.WriteElementString("ARRESTTIME", current3.Substring(num4 + 160, 4).Trim());
												Writer.WriteElementString("STATUS", current3.Substring(num4 + 212, 1).Trim());
												Writer.WriteElementString("STATUSDATE", current3.Substring(num4 + 213, 8).Trim());
												Writer.WriteElementString("JUVENILESYN", current3.Substring(num4 + 221, 1).Trim());
												if (Operators.CompareString(current3.Substring(num4 + 197, 7).Trim(), string.Empty, false) != 0)
												{
													BuildSOLRARAOfficerCodes("ApprovingOfficer", current3.Substring(num4 + 197, 7).Trim());
												}
												if (Operators.CompareString(current3.Substring(num4 + 183, 7).Trim(), string.Empty, false) != 0)
												{
													BuildSOLRARAOfficerCodes("AssistingOfficer", current3.Substring(num4 + 183, 7).Trim());
												}
												if (Operators.CompareString(current3.Substring(num4 + 176, 7).Trim(), string.Empty, false) != 0)
												{
													BuildSOLRARAOfficerCodes("ArrestingOfficer", current3.Substring(num4 + 176, 7).Trim());
												}
											}
											list.Clear();
											list = null;
										}
										if (!opened)
										{
											Writer.WriteStartElement("ARREST");
										}
										List<string>.Enumerator enumerator4 = tmpCase.GetEnumerator();
										while (enumerator4.MoveNext())
										{
											string current4 = enumerator4.Current;
											num2 = current4.IndexOf(",");
											if (num2 > 0)
											{
												string Left3 = current4.Substring(0, num2);
												if (Operators.CompareString(Left3, "\u00fbFFCODES", false) == 0)
												{
													BuildFFCodes(current4.ToString());
												}
											}
										}
										enumerator4 = tmpCase.GetEnumerator();
										while (enumerator4.MoveNext())
										{
											string current5 = enumerator4.Current;
											num2 = current5.IndexOf(",");
											if (num2 > 0)
											{
												string Left4 = current5.Substring(0, num2);
												if (Operators.CompareString(Left4, "\u00fbCALLPRTY", false) == 0)
												{
													BuildCallParty(current5.ToString());
												}
											}
										}
										enumerator4 = tmpCase.GetEnumerator();
										while (enumerator4.MoveNext())
										{
											string current6 = enumerator4.Current;
											num2 = current6.IndexOf(",");
											if (num2 > 0)
											{
												string Left5 = current6.Substring(0, num2);
												if (Operators.CompareString(Left5, "\u00fbDISPATCH", false) == 0)
												{
													BuildDispatch(current6.ToString());
												}
											}
										}
										List<string> list2 = tmpCase.FindAll(Persons);
										if (list2.Count > 0)
										{
											BuildPersons(list2);
											list2.Clear();
											list2 = null;
										}
										HasSuspect = false;
										List<string> list3 = tmpCase.FindAll(Suspect1);
										if (list3.Count > 0)
										{
											BuildSuspect(list3);
											list3.Clear();
											list3 = null;
										}
										enumerator = tmpCase.GetEnumerator();
										while (enumerator.MoveNext())
										{
											string current7 = enumerator.Current;
											num = current7.IndexOf(",");
											if (num > 0)
											{
												string Left6 = current7.Substring(0, num);
												if (Operators.CompareString(Left6, "\u00fbOFFENSE", false) == 0)
												{
													BuildOffense(current7.ToString());
												}
											}
										}
										List<string> list4 = tmpCase.FindAll(Vehicle);
										if (list4.Count > 0)
										{
											BuildVehicle(list4);
											list4.Clear();
											list4 = null;
										}
										List<string> list5 = tmpCase.FindAll(Drug);
										if (list5.Count > 0)
										{
											BuildDrug(list5);
											list5.Clear();
											list5 = null;
										}
										list = tmpCase.FindAll(Other);
										if (list.Count > 0)
										{
											BuildOther(list);
											list.Clear();
											list = null;
										}
										list2 = tmpCase.FindAll(Victim);
										if (list2.Count > 0)
										{
											BuildVictim(list2);
											list2.Clear();
											list2 = null;
										}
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

		private void BuildClosed(string tmpString)
		{
			int num = tmpString.IndexOf(",");
			if (num > 0)
			{
				string Left = tmpString.Substring(0, num);
				if (Operators.CompareString(Left, "\u00fbCLOSED", false) == 0)
				{
					int num2 = checked(tmpString.Substring(num + 1).IndexOf(",") + 1);
					if (Operators.CompareString(tmpString.Substring(num + num2 - 1, 1).ToString(), "\u00ff", false) != 0)
					{
						num2 = 0;
					}
					string text = tmpString.Substring(num + num2 + 1, 20).Trim();
					int num3 = num + num2;
					tmpString = tmpString.PadRight(tmpString.Length + 1000);
					Writer.WriteStartElement("CLOSED");
					Writer.WriteElementString("ARRESTNUM", tmpString.Substring(num3 + 1, 20).Trim());
					Writer.WriteElementString("SEQUENCENUM", tmpString.Substring(num3 + 21, 3).Trim());
					Writer.WriteElementString("INCIDENTNUM", tmpString.Substring(num3 + 24, 20).Trim());
					Writer.WriteEndElement();
				}
			}
		}

		private void BuildIncidentOffense(string tmpString)
		{
			string text = "";
			checked
			{
				int num = tmpString.IndexOf(",");
				if (num > 0)
				{
					string Left = tmpString.Substring(0, num);
					if (Operators.CompareString(Left, "\u00fbOFFENSE", false) == 0)
					{
						int num2 = tmpString.Substring(num + 1).IndexOf(",") + 1;
						if (Operators.CompareString(tmpString.Substring(num + num2 - 1, 1).ToString(), "\u00ff", false) != 0)
						{
							num2 = 0;
						}
						string text2 = tmpString.Substring(num + num2 + 1, 20).Trim();
						int num3 = num + num2;
						tmpString = tmpString.PadRight(tmpString.Length + 1000);
						Writer.WriteStartElement("OFFENSE");
						Writer.WriteElementString("IBRCODE", tmpString.Substring(num3 + 24, 3).Trim());
						Writer.WriteElementString("COURTCOMPLAINTCODE", tmpString.Substring(num3 + 27, 25).Trim());
						Writer.WriteElementString("DESC", tmpString.Substring(num3 + 85, 75).Trim());
						Writer.WriteElementString("FELONYMISDOMENOR", tmpString.Substring(num3 + 160, 1).Trim());
						Writer.WriteElementString("OFFENSEDEGREE", tmpString.Substring(num3 + 491, 1).Trim());
						Writer.WriteElementString("CLERYMOSTSERIOUSYN", tmpString.Substring(num3 + 492, 1).Trim());
						text = new StringBuilder().Append(tmpString.Substring(num3 + 246, 6).Trim()).Append(tmpString.Substring(num3 + 252, 25).Trim()).Append(tmpString.Substring(num3 + 277, 4).Trim()).Append(tmpString.Substring(num3 + 281, 5).Trim()).Append(tmpString.Substring(num3 + 289, 25).Trim()).Append(tmpString.Substring(num3 + 314, 2).Trim()).Append(tmpString.Substring(num3 + 316, 10).Trim())
						.Append(tmpString.Substring(num3 + 286, 3).Trim())
						.ToString();
						if (Operators.CompareString(text, string.Empty, false) != 0)
						{
							Writer.WriteStartElement("OFFENSELOCATION");
							BuildSOLRARALocation(text);
							Writer.WriteElementString("LOCATION", tmpString.Substring(num3 + 201, 45).Trim());
							Writer.WriteElementString("STREETNUM", tmpString.Substring(num3 + 246, 6).Trim());
							Writer.WriteElementString("STREETNAME", tmpString.Substring(num3 + 252, 25).Trim());
							Writer.WriteElementString("STREETSUF", tmpString.Substring(num3 + 277, 4).Trim());
							Writer.WriteElementString("STREETAPT", tmpString.Substring(num3 + 281, 5).Trim());
							Writer.WriteElementString("CITY", tmpString.Substring(num3 + 289, 25).Trim());
							Writer.WriteElementString("STATE", tmpString.Substring(num3 + 314, 2).Trim());
							Writer.WriteElementString("ZIP", tmpString.Substring(num3 + 316, 10).Trim());
							Writer.WriteElementString("JUR", tmpString.Substring(num3 + 286, 3).Trim());
							Writer.WriteEndElement();
						}
						Writer.WriteEndElement();
					}
				}
			}
		}

		private void BuildOffense(string tmpString)
		{
			checked
			{
				int num = tmpString.IndexOf(",");
				if (num > 0)
				{
					string Left = tmpString.Substring(0, num);
					if (Operators.CompareString(Left, "\u00fbOFFENSE", false) == 0)
					{
						int num2 = tmpString.Substring(num + 1).IndexOf(",") + 1;
						if (Operators.CompareString(tmpString.Substring(num + num2 - 1, 1).ToString(), "\u00ff", false) != 0)
						{
							num2 = 0;
						}
						string text = tmpString.Substring(num + num2 + 1, 20).Trim();
						int num3 = num + num2;
						tmpString = tmpString.PadRight(tmpString.Length + 1000);
						Writer.WriteStartElement("OFFENSE");
						Writer.WriteElementString("IBRCODE", tmpString.Substring(num3 + 24, 3).Trim());
						Writer.WriteElementString("COURTCOMPLAINTCODE", tmpString.Substring(num3 + 27, 25).Trim());
						Writer.WriteElementString("DESC", tmpString.Substring(num3 + 85, 75).Trim());
						Writer.WriteElementString("FELONYMISDOMENOR", tmpString.Substring(num3 + 160, 1).Trim());
						Writer.WriteElementString("LOCATION", tmpString.Substring(num3 + 201, 45).Trim());
						Writer.WriteElementString("STREETNUM", tmpString.Substring(num3 + 246, 6).Trim());
						Writer.WriteElementString("STREETNAME", tmpString.Substring(num3 + 252, 25).Trim());
						Writer.WriteElementString("STREETSUF", tmpString.Substring(num3 + 277, 4).Trim());
						Writer.WriteElementString("STREETAPT", tmpString.Substring(num3 + 281, 5).Trim());
						Writer.WriteElementString("OFFENSEDEGREE", tmpString.Substring(num3 + 491, 1).Trim());
						Writer.WriteElementString("CLERYMOSTSERIOUSYN", tmpString.Substring(num3 + 492, 1).Trim());
						Writer.WriteEndElement();
					}
				}
			}
		}

		private void BuildSuspect(List<string> tmpCase)
		{
			try
			{
				int num = 0;
				string text = "";
				List<string>.Enumerator enumerator = tmpCase.GetEnumerator();
				while (enumerator.MoveNext())
				{
					string current = enumerator.Current;
					int num2 = current.IndexOf(",");
					int num3 = checked(current.Substring(num2 + 1).IndexOf(",") + 1);
					if (Operators.CompareString(current.Substring(num2 + num3 - 1, 1).ToString(), "\u00ff", false) != 0)
					{
						num3 = 0;
					}
					string text2 = current.Substring(num2 + num3 + 1, 20).Trim();
					int num4 = num2 + num3;
					current = current.PadRight(current.Length + 1000);
					string Left = current.Substring(0, num2);
					if (Operators.CompareString(Left, "\u00fbSUSPECT1", false) == 0)
					{
						Writer.WriteStartElement("SUSPECT1");
						num = Conversions.ToInteger(current.Substring(num4 + 21, 3).Trim());
						text = current.Substring(num4 + 170, 11).Trim();
						Writer.WriteElementString("SEQ", current.Substring(num4 + 21, 3).Trim());
						Writer.WriteElementString("LASTNAME", current.Substring(num4 + 24, 20).Trim());
						Writer.WriteElementString("FIRSTNAME", current.Substring(num4 + 44, 14).Trim());
						Writer.WriteElementString("MIDDLENAME", current.Substring(num4 + 58, 14).Trim());
						Writer.WriteElementString("NAMEQUAL", current.Substring(num4 + 72, 4).Trim());
						Writer.WriteStartElement("SSN");
						Writer.WriteString(current.Substring(num4 + 170, 11).Trim());
						Writer.WriteEndElement();
						Writer.WriteElementString("LICENSENUM", current.Substring(num4 + 200, 30).Trim());
						Writer.WriteElementString("DOB", current.Substring(num4 + 181, 8).Trim());
						Writer.WriteElementString("AGE", current.Substring(num4 + 189, 4).Trim());
						Writer.WriteElementString("JUVENILE", current.Substring(num4 + 193, 1).Trim());
						Writer.WriteElementString("SEX", current.Substring(num4 + 194, 1).Trim());
						Writer.WriteElementString("RACE", current.Substring(num4 + 195, 1).Trim());
						Writer.WriteElementString("ETHNICITY", current.Substring(num4 + 196, 1).Trim());
						Writer.WriteElementString("LICENSESTATE", current.Substring(num4 + 198, 2).Trim());
						Writer.WriteElementString("HEIGHT", current.Substring(num4 + 231, 3).Trim());
						Writer.WriteElementString("WEIGHT", current.Substring(num4 + 234, 3).Trim());
						Writer.WriteElementString("HAIR", current.Substring(num4 + 237, 3).Trim());
						Writer.WriteElementString("EYES", current.Substring(num4 + 240, 3).Trim());
						Writer.WriteElementString("BODY", current.Substring(num4 + 243, 3).Trim());
						Writer.WriteElementString("SPEECH", current.Substring(num4 + 246, 3).Trim());
						Writer.WriteElementString("COMPLEXION", current.Substring(num4 + 249, 3).Trim());
						Writer.WriteElementString("FACIALHAIR", current.Substring(num4 + 261, 3).Trim());
						Writer.WriteElementString("GLASSES", current.Substring(num4 + 264, 1).Trim());
						Writer.WriteElementString("HATCODE", current.Substring(num4 + 384, 3).Trim());
						Writer.WriteElementString("SHIRTCODE", current.Substring(num4 + 387, 3).Trim());
						Writer.WriteElementString("COATCODE", current.Substring(num4 + 390, 3).Trim());
						Writer.WriteElementString("PANTSSKIRTCODE", current.Substring(num4 + 393, 3).Trim());
						Writer.WriteElementString("SHOESCODE", current.Substring(num4 + 396, 3).Trim());
						Writer.WriteElementString("SEXOFFENDERYN", current.Substring(num4 + 403, 1).Trim());
						string TMPSUSPADDR = new StringBuilder().Append(current.Substring(num4 + 76, 6).Trim()).Append(current.Substring(num4 + 82, 25).Trim()).Append(current.Substring(num4 + 107, 4).Trim()).Append(current.Substring(num4 + 111, 5).Trim()).Append(current.Substring(num4 + 119, 25).Trim()).Append(current.Substring(num4 + 144, 2).Trim()).Append(current.Substring(num4 + 146, 10).Trim())
						.Append(current.Substring(num4 + 116, 3).Trim())
						.ToString();
						if (Operators.CompareString(TMPSUSPADDR, string.Empty, false) != 0)
						{
							Writer.WriteStartElement("SUSPECTLOCATION");
							BuildSOLRARAResidence(TMPSUSPADDR);
							Writer.WriteElementString("STREETNUM", current.Substring(num4 + 76, 6).Trim());
							Writer.WriteElementString("STREETNAME", current.Substring(num4 + 82, 25).Trim());
							Writer.WriteElementString("STREETSUF", current.Substring(num4 + 107, 4).Trim());
							Writer.WriteElementString("STREETAPT", current.Substring(num4 + 111, 5).Trim());
							Writer.WriteElementString("CITY", current.Substring(num4 + 119, 25).Trim());
							Writer.WriteElementString("STATE", current.Substring(num4 + 144, 2).Trim());
							Writer.WriteElementString("ZIP", current.Substring(num4 + 146, 10).Trim());
							Writer.WriteEndElement();
						}
						string TMPHOMETEL = current.Substring(num4 + 156, 14).Trim();
						if (Operators.CompareString(TMPHOMETEL, string.Empty, false) != 0)
						{
							Writer.WriteStartElement("SUSPECTCONTACTINFORMATION");
							BuildSOLRARAContactInformation(TMPHOMETEL);
							Writer.WriteElementString("HOMETEL", current.Substring(num4 + 156, 14).Trim());
							Writer.WriteEndElement();
						}
						BuildAlias1(text, tmpCase);
						string suspect3Addr = BuildSuspect3(Conversions.ToString(num), tmpCase);
						BuildSuspect2(Conversions.ToString(num), tmpCase);
						string TMPIMAGES = BuildImages(text, tmpCase);
						string text3 = BuildNMS4(text, tmpCase);
						Writer.WriteStartElement("SUSPECTSOURCETEXTID");
						BuildSuspectMasterName(text + suspect3Addr + TMPIMAGES + text3 + TMPSUSPADDR + TMPHOMETEL, text);
						Writer.WriteEndElement();
						Writer.WriteEndElement();
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		private void BuildSuspect2(string SequenceNumber, List<string> tmpCase)
		{
			checked
			{
				List<string>.Enumerator enumerator = tmpCase.GetEnumerator();
				while (enumerator.MoveNext())
				{
					string current = enumerator.Current;
					int num = current.IndexOf(",");
					int num2 = current.Substring(num + 1).IndexOf(",") + 1;
					if (Operators.CompareString(current.Substring(num + num2 - 1, 1).ToString(), "\u00ff", false) != 0)
					{
						num2 = 0;
					}
					string text = current.Substring(num + num2 + 1, 20).Trim();
					int num3 = num + num2;
					current = current.PadRight(current.Length + 1000);
					string Left = current.Substring(0, num);
					if (Operators.CompareString(Left, "\u00fbSUSPECT2", false) == 0 && Conversions.ToDouble(SequenceNumber) == (double)Conversions.ToInteger(current.Substring(num3 + 21, 3).Trim()))
					{
						Writer.WriteStartElement("SUSPECT2");
						Writer.WriteElementString("SUSPECTSEQ", current.Substring(num3 + 21, 3).Trim());
						Writer.WriteElementString("SCAR_MARK_TATTOO_MO", current.Substring(num3 + 24, 2).Trim());
						Writer.WriteElementString("DESC", current.Substring(num3 + 38, 25).Trim());
						Writer.WriteElementString("CODE", current.Substring(num3 + 28, 10).Trim());
						Writer.WriteEndElement();
					}
				}
			}
		}

		private string BuildSuspect3(string SequenceNumber, List<string> tmpCase)
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			object obj = "";
			checked
			{
				List<string>.Enumerator enumerator = tmpCase.GetEnumerator();
				while (enumerator.MoveNext())
				{
					string current = enumerator.Current;
					int num = current.IndexOf(",");
					int num2 = current.Substring(num + 1).IndexOf(",") + 1;
					if (Operators.CompareString(current.Substring(num + num2 - 1, 1).ToString(), "\u00ff", false) != 0)
					{
						num2 = 0;
					}
					string text4 = current.Substring(num + num2 + 1, 20).Trim();
					int num3 = num + num2;
					current = current.PadRight(current.Length + 1000);
					string Left = current.Substring(0, num);
					if (Operators.CompareString(Left, "\u00fbSUSPECT3", false) == 0 && Conversions.ToDouble(SequenceNumber) == (double)Conversions.ToInteger(current.Substring(num3 + 21, 3).Trim()))
					{
						text = new StringBuilder().Append(current.Substring(num3 + 241, 6).Trim()).Append(current.Substring(num3 + 247, 25).Trim()).Append(current.Substring(num3 + 272, 4).Trim()).Append(current.Substring(num3 + 276, 5).Trim()).Append(current.Substring(num3 + 284, 25).Trim()).Append(current.Substring(num3 + 309, 2).Trim()).Append(current.Substring(num3 + 311, 10).Trim())
						.ToString();
						Writer.WriteStartElement("SUSPECT3");
						Writer.WriteElementString("SEQ", current.Substring(num3 + 21, 3).Trim());
						Writer.WriteElementString("EMPLOYERORSCHOOLNAME", current.Substring(num3 + 197, 30).Trim());
						if (Operators.CompareString(current.Substring(num3 + 197, 30).Trim(), string.Empty, false) != 0)
						{
							if (Operators.CompareString(text, string.Empty, false) != 0)
							{
								Writer.WriteStartElement("SUSPECTEMPLOYERLOCATION");
								BuildSOLRARALocation(text);
								Writer.WriteElementString("STREETNUM", current.Substring(num3 + 241, 6).Trim());
								Writer.WriteElementString("STREETNAME", current.Substring(num3 + 247, 25).Trim());
								Writer.WriteElementString("STREETSUF", current.Substring(num3 + 272, 4).Trim());
								Writer.WriteElementString("STREETAPT", current.Substring(num3 + 276, 5).Trim());
								Writer.WriteElementString("CITY", current.Substring(num3 + 284, 25).Trim());
								Writer.WriteElementString("STATE", current.Substring(num3 + 309, 2).Trim());
								Writer.WriteElementString("ZIP", current.Substring(num3 + 311, 10).Trim());
								Writer.WriteEndElement();
							}
							text2 = current.Substring(num3 + 227, 14).Trim();
							if (Operators.CompareString(text2, string.Empty, false) != 0)
							{
								Writer.WriteStartElement("EMPLOYERCONTACTINFORMATION");
								BuildSOLRARAContactInformation(text2);
								Writer.WriteElementString("EMPLOYERTELNUM", current.Substring(num3 + 227, 14).Trim());
								Writer.WriteEndElement();
							}
						}
						text3 = current.Substring(num3 + 321, 30).Trim();
						if (Operators.CompareString(text3, string.Empty, false) != 0)
						{
							Writer.WriteStartElement("BIRTHPLACE");
							BuildSOLRARALocation(text3);
							Writer.WriteString(current.Substring(num3 + 321, 30).Trim());
							Writer.WriteEndElement();
						}
						obj = current.Substring(num3 + 351, 2).Trim();
						if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(obj, string.Empty, false))))
						{
							Writer.WriteStartElement("GANGAFFILIATION");
							BuildSOLRARAOrganization(Conversions.ToString(obj));
							Writer.WriteString(current.Substring(num3 + 351, 2).Trim());
							Writer.WriteEndElement();
						}
						Writer.WriteEndElement();
					}
				}
				return Conversions.ToString(Operators.ConcatenateObject(text + text2 + text3, obj));
			}
		}

		private void BuildAlias1(string SSNNumber, List<string> tmpCase)
		{
			checked
			{
				List<string>.Enumerator enumerator = tmpCase.GetEnumerator();
				while (enumerator.MoveNext())
				{
					string current = enumerator.Current;
					int num = current.IndexOf(",");
					int num2 = current.Substring(num + 1).IndexOf(",") + 1;
					if (Operators.CompareString(current.Substring(num + num2 - 1, 1).ToString(), "\u00ff", false) != 0)
					{
						num2 = 0;
					}
					string text = current.Substring(num + num2 + 1, 20).Trim();
					int num3 = num + num2;
					current = current.PadRight(current.Length + 1000);
					string Left = current.Substring(0, num);
					if (Operators.CompareString(Left, "\u00fbALIAS1", false) == 0 && Operators.CompareString(SSNNumber, current.Substring(num3 + 1, 11).Trim(), false) == 0)
					{
						Writer.WriteStartElement("ALIAS1");
						Writer.WriteElementString("SSN", current.Substring(num3 + 1, 11).Trim());
						Writer.WriteElementString("SEQ", current.Substring(num3 + 12, 3).Trim());
						Writer.WriteElementString("ALIASLAST", current.Substring(num3 + 20, 20).Trim());
						Writer.WriteElementString("ALIASFIRST", current.Substring(num3 + 40, 14).Trim());
						Writer.WriteElementString("ALIASMIDDLE", current.Substring(num3 + 54, 14).Trim());
						Writer.WriteEndElement();
					}
				}
			}
		}
	}
}
