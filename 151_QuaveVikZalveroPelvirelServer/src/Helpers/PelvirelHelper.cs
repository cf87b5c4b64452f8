/*
 * Byte and text utilities for Pelvirel framing: two's-complement checksums, conversion between
 * bytes and hex strings, and the adding and stripping of 0x10 prefixes. AddDelimeters and
 * RemoveDelimeters work on hyphenated hex text from BitConverter rather than on bytes, and
 * HexToByteArray turns that text back into bytes. Enum descriptions are read through reflection.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveVik.Zalvero.PelvirelServer.Helpers
{
	public static class PelvirelHelper
	{
		/// <summary>
		/// Sums bytes 1 through Length-3, skipping STX and the trailing ETX and checksum, then
		/// compares the negated low byte with the last byte. For 02 05 01 00 03 FA the sum is 6,
		/// and -6 masked to a byte is 0xFA, so the result is true.
		/// </summary>
		public static bool ValidateCheckSum(this byte[] packet)
		{
			int sum = 0;

			for (int i = 1; i < packet.Count() - 2; i++)
			{
				sum += packet.ElementAt(i);
			}

			sum = 255 & (~sum + 1);

			if (sum == packet.Last())
				return true;
			else
				return false;
		}

		public static byte GetCheckSum(byte[] packet)
		{
			int sum = 0;

			for (int i = 1; i < packet.Count() - 2; i++)
			{
				sum += packet.ElementAt(i);
			}

			sum = 255 & (~sum + 1);
			return Convert.ToByte(sum);
		}

		/// <summary>
		/// For the three-byte array of STX, sequence and ETX only index 1 is summed, because this
		/// loop stops one byte before the end instead of two.
		/// </summary>
		public static byte GetNullPacketCheckSum(byte[] packet)
		{
			int sum = 0;

			for (int i = 1; i < packet.Count() - 1; i++)
			{
				sum += packet.ElementAt(i);
			}

			sum = 255 & (~sum + 1);
			return Convert.ToByte(sum);
		}

		/// <summary>
		/// Reads two hex digits at each even offset. The input needs an even length and no
		/// separators, or Substring or Convert throws.
		/// </summary>
		public static byte[] HexToByteArray(string hex)
		{
			return Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
		}

		public static string ByteArrayToHex(this byte[] packet, bool removeBreaks)
		{
			string returnValue = BitConverter.ToString(packet);
			if (removeBreaks)
				returnValue = returnValue.Replace("-", "");
			return returnValue;
		}

		public static string RemoveDelimeters(byte[] packet)
		{
            // Every 0x10 byte is removed wherever it stands, and the hyphens go too, leaving bare
            // hex digits.
            return BitConverter.ToString(packet).Replace("10", "").Replace("-", "");
		}

		public static byte[] AddDelimeters(byte[] packet, bool hLSeqContainsDLE) // STXLLSEQHLSEQMESSAGECKSUMEXT
		{
			byte[] message = null;
			string packetData = string.Empty;
			string values = string.Empty;

			// The flag keeps four leading bytes unescaped instead of three. In both branches the
			// last two input bytes are dropped and replaced below.
			if (hLSeqContainsDLE)
			{
				message = packet.Skip(4).Take((packet.Length - 6)).ToArray();
				values = BitConverter.ToString(packet.Take(4).ToArray()); // STXLLSEQ
			}
			else
			{
				message = packet.Skip(3).Take((packet.Length - 5)).ToArray();
				values = BitConverter.ToString(packet.Take(3).ToArray()); // STXLLSEQ
			}

			packetData = BitConverter.ToString(message); // HLSEQMESSAGECKSUM
			
			// Stepping by 3 lands on each two-digit pair. After an insert, i moves past the new
			// 10- so that the loop's own step skips the pair just escaped; for example, 00-03-01
			// becomes 00-10-03-01.
			for (int i = 0; i < packetData.Length - 1; i += 3) // 3 chars except for the last 2
			{
				// the idea behind it is that we need to replace any 02s and 03s with a 1002s 1003s
				// so that the device doesnt see it as a new header or a ending delimeter.
				// 02 -> 10-02
				if (packetData.Substring(i, 2) == "02" || packetData.Substring(i, 2) == "03")
				{
					packetData = packetData.Insert(i, "10-");
					i += 3;
				}
			}

			// ETX 03 and a checksum byte of 00 close the frame; no checksum is computed here.
			values = values + "-" + packetData + "-03-00";
			values = values.Replace("-", "");

			byte[] byteArray = HexToByteArray(values);
			return byteArray;
		}

		/// <summary>
		/// Synchronized on a static method locks on the type, so calls run one at a time.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public static string GetEnumItemDescription(Enum value)
		{
			var attribute = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
			return attribute.Length > 0 ? attribute[0].Description : value.ToString();
		}
	}
}
