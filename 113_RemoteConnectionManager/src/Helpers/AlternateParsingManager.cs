/*
 * Fills in or clears the street fields of a record object by splitting its Location text, and may
 * trim or clear Location as well. The method reads and writes the public fields StreetNum,
 * Location, StreetApt, StreetName and StreetSuf through reflection. It therefore works on any
 * record type that has fields with those names holding non-null values. If a field is absent,
 * GetField returns null and the call throws. The record is changed in place and the same reference
 * is returned.
 */
using System.Text.RegularExpressions;

namespace RemoteConnectionManager.Helpers
{
	public class AlternateParsingManager
	{
		#region Common Alternate Parsing Methods

		/// <summary>
		/// There are two paths. When StreetNum is blank, the first word of Location is tested as a
		/// house number and the rest is split into name and suffix. When StreetNum is already set,
		/// only Location is reduced.
		/// </summary>
		public object StreetNumberOrTenDigitCellTower(object tmpRecord)
		{
			#region Street Number or Ten Digit Cell Tower
			if (string.IsNullOrEmpty(tmpRecord.GetType().GetField("StreetNum").GetValue(tmpRecord).ToString().Trim()))
			{

				string tmpStr = tmpRecord.GetType().GetField("Location").GetValue(tmpRecord).ToString().Trim();

				// IndexOf(' ') > 0 requires at least two words because the string is trimmed, so a
				// one-word or empty Location leaves the record unchanged.
				if (!string.IsNullOrEmpty(tmpStr) && tmpStr.IndexOf(' ') > 0)
				{
					string tmpStreetNum = tmpStr.Substring(0, tmpStr.IndexOf(' ')).Trim();
					if (!string.IsNullOrEmpty(tmpStreetNum))
					{
						bool isDigit = Regex.IsMatch(tmpStreetNum, @"^\d+$");

						// A digit run longer than 8 clears the street fields and keeps Location
						// whole. A run of exactly 8 digits matches neither this test nor the next
						// one and leaves the record as it is.
						if (isDigit && tmpStreetNum.Length > 8)
						{
							tmpRecord.GetType().GetField("StreetApt").SetValue(tmpRecord, "");
							tmpRecord.GetType().GetField("StreetNum").SetValue(tmpRecord, "");
							tmpRecord.GetType().GetField("StreetName").SetValue(tmpRecord, "");
							tmpRecord.GetType().GetField("StreetSuf").SetValue(tmpRecord, "");
						}
						else if (isDigit && tmpStreetNum.Length < 8)
						{
							// ToUpper makes the match case-insensitive, so "pole no" in any case
							// also takes the clearing branch below.
							if (!tmpStr.ToUpper().Contains("POLE NO"))
							{
								string tmpTrimmedStr = tmpStr.Substring(tmpStr.IndexOf(' ')).Trim();
								// Splitting on single spaces keeps empty entries, so doubled
								// spaces raise the count: "12 Main  St" gives the rest "Main  St"
								// and three entries, which lands in the last branch with suffix
								// "".
								string[] tmpTrimmedStrArr = tmpTrimmedStr.Split(' ');

								//'tmpStr - City Manager | 0.55 mi SE/SE/SW           leave full in location
								//'tmpStr - Main EB Ramp 20 yards South Building block YD       leave full in location
								//'tmpStr - 4th Ave                 single street
								//'tmpStr - 2185 5th Ave             number / street / suffix
								//'tmpStr - 2500 Eagle Hwy - Toxic Cloud - see caller            number / street / suffix / break out the location
								//'tmpStr - Fox Hills Jail                   full string
								//'tmpStr - Main St                     single

								if (tmpTrimmedStrArr.Length == 1)
								{
									//tmpStr - Main St                     single
									tmpRecord.GetType().GetField("StreetApt").SetValue(tmpRecord, "");
									tmpRecord.GetType().GetField("StreetNum").SetValue(tmpRecord, tmpStreetNum);
									tmpRecord.GetType().GetField("StreetName").SetValue(tmpRecord, tmpTrimmedStrArr[0]);
									tmpRecord.GetType().GetField("StreetSuf").SetValue(tmpRecord, "");
									tmpRecord.GetType().GetField("Location").SetValue(tmpRecord, "");
								}
								else if (tmpTrimmedStrArr.Length == 2)
								{
									//tmpStr - 4th Ave                 single street
									tmpRecord.GetType().GetField("StreetApt").SetValue(tmpRecord, "");
									tmpRecord.GetType().GetField("StreetNum").SetValue(tmpRecord, tmpStreetNum);
									tmpRecord.GetType().GetField("StreetName").SetValue(tmpRecord, tmpTrimmedStrArr[0]);
									tmpRecord.GetType().GetField("StreetSuf").SetValue(tmpRecord, tmpTrimmedStrArr[1]);
									tmpRecord.GetType().GetField("Location").SetValue(tmpRecord, "");
								}
								else if (tmpTrimmedStrArr.Length > 2)
								{
									// Trace for "2500 Eagle Hwy - Toxic Cloud": name "Eagle",
									// suffix "Hwy", and the dash split of "Eagle Hwy - Toxic
									// Cloud" gives two parts, so Location becomes "Toxic Cloud".
									// With a second dash there are three parts, and Location keeps
									// the full original text.
									if (tmpStr.Contains("-"))
									{
										//tmpStr - 2500 Eagle Hwy - Toxic Cloud - see caller            number / street / suffix / break out the location
										tmpRecord.GetType().GetField("StreetApt").SetValue(tmpRecord, "");
										tmpRecord.GetType().GetField("StreetNum").SetValue(tmpRecord, tmpStreetNum);
										tmpRecord.GetType().GetField("StreetName").SetValue(tmpRecord, tmpTrimmedStrArr[0]);
										tmpRecord.GetType().GetField("StreetSuf").SetValue(tmpRecord, tmpTrimmedStrArr[1]);
										string[] tmpStrArr = tmpTrimmedStr.Split(new char[] { '-' });
										if (tmpStrArr.Length == 2 && !string.IsNullOrEmpty(tmpStrArr[1].Trim()))
										{
											tmpRecord.GetType().GetField("Location").SetValue(tmpRecord, tmpStrArr[1].Trim());
										}
									}
									else
									{
										//tmpStr - 2185 5th Ave             number / street / suffix
										tmpRecord.GetType().GetField("StreetApt").SetValue(tmpRecord, "");
										tmpRecord.GetType().GetField("StreetNum").SetValue(tmpRecord, tmpStreetNum);
										tmpRecord.GetType().GetField("StreetName").SetValue(tmpRecord, tmpTrimmedStrArr[0]);
										// Words after the second are dropped: "10 Old Mill Rd"
										// gives name "Old", suffix "Mill" and no trace of "Rd".
										tmpRecord.GetType().GetField("StreetSuf").SetValue(tmpRecord, tmpTrimmedStrArr[1]);
										tmpRecord.GetType().GetField("Location").SetValue(tmpRecord, "");
									}
								}
							}
							else if (tmpStr.ToUpper().Contains("POLE NO"))
							{
								tmpRecord.GetType().GetField("StreetApt").SetValue(tmpRecord, "");
								tmpRecord.GetType().GetField("StreetNum").SetValue(tmpRecord, "");
								tmpRecord.GetType().GetField("StreetName").SetValue(tmpRecord, "");
								tmpRecord.GetType().GetField("StreetSuf").SetValue(tmpRecord, "");
							}
						}
						else if (!isDigit)
						{
							//'tmpStr - Fire Wire Down    full string
							tmpRecord.GetType().GetField("StreetApt").SetValue(tmpRecord, "");
							// Location is not touched here, so the whole text stays in it as free
							// description.
							tmpRecord.GetType().GetField("StreetNum").SetValue(tmpRecord, "");
							tmpRecord.GetType().GetField("StreetName").SetValue(tmpRecord, "");
							tmpRecord.GetType().GetField("StreetSuf").SetValue(tmpRecord, "");
						}
					}
				}

				
				
			}
			else if (!string.IsNullOrEmpty(tmpRecord.GetType().GetField("StreetNum").GetValue(tmpRecord).ToString().Trim()))
			{
				//'tmpStr - Motel 4 - Rm 222 - corner of Breezeway
				if (tmpRecord.GetType().GetField("Location").GetValue(tmpRecord).ToString().Trim().Contains("-"))
				{
					// Only a Location with exactly one dash and some text after it is cut down to
					// that text. Two or more dashes, as in the three-part example above, leave it
					// unchanged.
					string[] tmpSplit = tmpRecord.GetType().GetField("Location").GetValue(tmpRecord).ToString().Trim().Split(new char[] { '-' });
					if (tmpSplit.Length == 2 && !string.IsNullOrEmpty(tmpSplit[1].Trim()))
					{
						tmpRecord.GetType().GetField("Location").SetValue(tmpRecord, tmpSplit[1].Trim());
					}
				}
				else
				{
					// When a street number is already present, a Location with no dash is cleared
					// outright.
					tmpRecord.GetType().GetField("Location").SetValue(tmpRecord, "");
				}
			}
			#endregion //Street Number or Ten Digit Cell Tower

			return tmpRecord;
		}

		#endregion //Common Alternate Parsing Methods
	}
}
