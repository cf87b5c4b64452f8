/*
 * Converts fields of a fixed-layout binary record to text and back. GetStringFromByteArray reads
 * one field at an offset according to its BtrDataType, and SetByteArrayFromString writes text into
 * the caller's array at an offset in the same layout, so a value read by one can be written back
 * by the other. Booleans are single bits of one byte, date-times take 8 bytes, long integers 4,
 * GUIDs 16, and strings are UTF-8. Offsets must leave room for the whole field, or indexing
 * throws.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
[Serializable]
	public class _BaseMailObject
	{
		/// <summary>
		/// numberOfBytes is used only for strings; every other type has a fixed width. Null
		/// characters are stripped from every result before it is returned.
		/// </summary>
		public string GetStringFromByteArray (byte[] byteArray, short startingBytePosition, short numberOfBytes, BtrDataType dataType, short dataTypeFieldIndex = -1)
		{

			string returnValue = string.Empty;
			string bitString = string.Empty;

			switch (dataType)
			{
				case BtrDataType.btrBoolean:
					if (dataTypeFieldIndex < 0)
					{
						throw new ArgumentOutOfRangeException (@"dataTypeFieldIndex");
					}

					byte[] x = new byte[1];
					x[0] = byteArray[startingBytePosition];
					// The byte becomes a binary string padded to 4 digits and reversed, so index 0
					// is the least significant bit. Example: byte 5 gives "101", then "0101", then
					// "1010"; index 0 gives "Y" and index 1 gives "N".
					char[] charArray = Convert.ToString (x[0], 2).PadLeft (4, '0').ToCharArray ();
					Array.Reverse (charArray);
					string bString = new string (charArray);
					returnValue = (bString.Substring (dataTypeFieldIndex, 1) == "1").ToString ();
					switch (returnValue)
					{
						case "True":
							returnValue = "Y";
							break;
						case "False":
							returnValue = "N";
							break;
					}
					break;
				case BtrDataType.btrDateTime:
					byte[] y = new byte[4];
					byte[] dy = new byte[4];

					// The first four bytes hold milliseconds since midnight and the next four hold
					// days since 1900-01-01, both read in machine byte order.
					for (int j = 0; j < 8; j++)
					{
						if (j < 4)
						{
							y[j] = byteArray[j + startingBytePosition];
						}
						else
						{
							dy[j - 4] = byteArray[j + startingBytePosition];
						}
					}
					int nTime = BitConverter.ToInt32 (y, 0);
					int nDate = BitConverter.ToInt32 (dy, 0);

					// A day count outside 0 to 100000 is treated as 0, so the date reads as
					// 19000101.
					if (nDate < 0 || nDate > 100000)
					{
						nDate = 0;
					}

					DateTime dTime = new DateTime (1900, 1, 1);
					dTime = dTime.AddDays (nDate);
					string sDay = dTime.ToString (@"yyyyMMdd");

					dTime = new DateTime (1900, 1, 1, 0, 0, 0);
					dTime = dTime.AddMilliseconds (nTime);
					// FFF drops trailing zeros, and the padding restores nine digits. Example:
					// 3723500 ms is 01:02:03.5, giving "0102035", which pads to "010203500". The
					// whole result is always 17 characters.
					string sTime = dTime.ToString (@"HHmmssFFF").PadRight (9, '0');

					returnValue = sDay + sTime;
					break;
				case BtrDataType.btrLongInteger:
					byte[] byt = new byte[4];
					for (int j = 0; j < 4; j++)
					{
						byt[j] = byteArray[j + startingBytePosition];
					}
					returnValue = BitConverter.ToInt32 (byt, 0).ToString ();
					break;
				case BtrDataType.btrGuid:
					byte[] gbyt = new byte[16];
					for (int j = 0; j < 16; j++)
					{
						gbyt[j] = byteArray[j + startingBytePosition];
					}
					returnValue = new Guid (gbyt).ToString ().ToUpper ();

					// An all-zero GUID reads as empty, and writing an empty GUID leaves the bytes
					// untouched.
					if (returnValue == @"00000000-0000-0000-0000-000000000000")
					{
						returnValue = string.Empty;
					}
					break;
				case BtrDataType.btrString:
					byte[] strByt = new byte[numberOfBytes];
					for (int j = 0; j < numberOfBytes; j++)
					{
						strByt[j] = byteArray[j + startingBytePosition];
					}
					// Trim runs before nulls are removed at the end, so spaces followed by null
					// padding survive.
					returnValue = Encoding.UTF8.GetString (strByt).Trim ();
					break;
				default:
					returnValue = string.Empty;
					break;
			}
			returnValue = returnValue.Replace ("\0", "");
			return returnValue;
		}

		public void SetByteArrayFromString (ref byte[] byteArray, string value, short startingBytePosition, BtrDataType dataType,
																				short dataTypeFieldIndex = -1, short rawDataStartPosition = -1)
		{
			byte[] b2, b3, b4;
			string bitString = string.Empty;
			string tmp = string.Empty;

			switch (dataType)
			{
				case BtrDataType.btrBoolean:
					if (dataTypeFieldIndex < 0)
					{
						throw new ArgumentOutOfRangeException (@"dataTypeFieldIndex");
					}

					byte[] x = new byte[1];
					x[0] = byteArray[startingBytePosition];
					// Same reversed bit layout as the reader. Only the chosen bit changes, and the
					// low byte of the rebuilt value is stored back.
					string bString = Convert.ToString (x[0], 2).PadLeft (4, '0');
					char[] charArray = bString.ToCharArray ();
					Array.Reverse (charArray);
					bString = new string (charArray);
					switch (value)
					{
						case "Y":
							tmp = "1";
							break;
						case "N":
						case " ":
						default:
							tmp = "0";
							break;
					}
					charArray[dataTypeFieldIndex] = Char.Parse (tmp);
					Array.Reverse (charArray);
					bString = new string (charArray);
					x = BitConverter.GetBytes (Convert.ToInt32 (bString, 2));
					byteArray[startingBytePosition] = x[0];
					break;
				case BtrDataType.btrDateTime:
					// Expects yyyyMMddHHmmssfff. Shorter input is padded with zeros on the right,
					// so "20240115" means midnight.
					value = value.PadRight (17, '0');
					int y = Int32.Parse (value.Substring (0, 4));
					int m = Int32.Parse (value.Substring (4, 2));
					int d = Int32.Parse (value.Substring (6, 2));
					int h = Int32.Parse (value.Substring (8, 2));
					int mn = Int32.Parse (value.Substring (10, 2));
					int s = Int32.Parse (value.Substring (12, 2));
					int ms = Int32.Parse (value.Substring (14, 3));

					DateTime date1 = new DateTime (y, m, d, h, mn, s, ms);
					DateTime date2 = new DateTime (y, m, d, 0, 0, 0);
					// Stores milliseconds since midnight, then whole days since 1900-01-01,
					// matching the layout the reader decodes.
					b3 = BitConverter.GetBytes ((int)(date1 - date2).TotalMilliseconds);
					date2 = new DateTime (1900, 1, 1, 0, 0, 0);
					b4 = BitConverter.GetBytes ((date1 - date2).Days);
					byte[] b1 = new byte[8];
					for (int i = 0; i < b3.Length; i++)
					{
						b1[i] = b3[i];
					}
					for (int i = 0; i < b4.Length; i++)
					{
						b1[i + 4] = b4[i];
					}
					for (int i = 0; i < b1.Length; i++)
					{
						byteArray[startingBytePosition + i] = b1[i];
					}
					break;
				case BtrDataType.btrLongInteger:
					int iInt = 0;
					// Text that does not parse is written as 0.
					int.TryParse (value, out iInt);

					byte[] b5 = BitConverter.GetBytes (iInt);
					for (int i = 0; i < b5.Length; i++)
					{
						byteArray[startingBytePosition + i] = b5[i];
					}
					break;
				case BtrDataType.btrGuid:
					// Blank text leaves the 16 bytes as they were.
					if (value.Trim () != "")
					{
						byte[] b = new Guid (value).ToByteArray ();
						for (int i = 0; i < b.Length; i++)
						{
							byteArray[startingBytePosition + i] = b[i];
						}
					}
					break;
				case BtrDataType.btrString:
					// Only the encoded bytes are written. Shorter text leaves the old trailing
					// bytes in place, and the caller must keep longer text within the field.
					b2 = Encoding.UTF8.GetBytes (value);
					for (int i = 0; i < b2.Length; i++)
					{
						byteArray[startingBytePosition + i] = b2[i];
					}
					break;
				default:
					break;
			}
		}

		public _BaseMailObject ()
		{
		}
	}
}
