/*
 * Turns stored command definitions into CommandPacket objects and also builds the two control
 * packets, the link-level acknowledgement and the null packet. A definition is first reduced to
 * bytes by dropping every 0x10 byte, and then its command number at offset 3 selects which offsets
 * fill which fields. Sequence numbers come from the caller rather than from the definition, while
 * the checksum is taken from the definition's last byte. The input of the latest
 * BuildCommandPacket call is kept in instance fields, so concurrent builds on one instance would
 * overwrite each other's input.
 */
using System.Collections.Generic;
using System.Text;
using QuaveVik.Zalvero.PelvirelServer.Data.Bases;
using QuaveVik.Zalvero.PelvirelServer.Data.Enums;
using QuaveVik.Zalvero.PelvirelServer.Helpers;

namespace QuaveVik.Zalvero.PelvirelServer.Data
{
	public class CommandParser : ParserBase
	{
		private byte[] _packetDefinition;
		private byte[] _textDefinition;
		private byte _llSequence;
		private byte _hlSequence;

		public CommandParser()
		{
		}
		// Only used to Build CommandPackets for Specified Commands
		public CommandPacket BuildCommandPacket(byte[] packetDefinition, byte[] textDefinition, byte llSequence, byte hlSequence)
		{
			// Round trip through hex text: RemoveDelimeters discards the 0x10 bytes and
			// HexToByteArray rebuilds the rest, so 02 10 03 becomes 02 03.
			_packetDefinition = PelvirelHelper.HexToByteArray(PelvirelHelper.RemoveDelimeters(packetDefinition));
			_textDefinition = textDefinition;

			if (_packetDefinition != null)
			{
				_llSequence = llSequence;
				_hlSequence = hlSequence;
				return BuildPacket();
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Sets only the type and LLSeq, since the LLACK line in ToString reads just ACK and LLSeq.
		/// </summary>
		public CommandPacket BuildLLACKPacket(byte llSeq)
		{
			CommandPacket packet = new CommandPacket();
			packet.CommandType = CommandType.LLACK;
			packet.LLSeq = llSeq;
			return packet;
		}

		/// <summary>
		/// The checksum covers only the sequence byte, because GetNullPacketCheckSum skips STX and
		/// the final ETX; a starting sequence of 0x01 gives 0xFF.
		/// </summary>
		public CommandPacket BuildNullPacket(byte startingSequence)
		{
			CommandPacket packet = new CommandPacket();
			packet.CommandType = CommandType.NULL;
			byte[] packetArray = new byte[3];
			packetArray[0] = packet.STX;
			packetArray[1] = startingSequence;
			packetArray[2] = packet.ETX;
			byte checkSum = PelvirelHelper.GetNullPacketCheckSum(packetArray);
			packet.LLSeq = startingSequence;
			packet.CKSUM = checkSum;
			return packet;
		}

		private CommandPacket BuildPacket()
		{
			CommandPacket packet = new CommandPacket();

			packet.LLSeq = _llSequence;
			packet.HLSeq = _hlSequence;

			// Offset 3 holds the command number. A number with no case here, including 0x03,
			// leaves CommandType at its default, while LLSeq, HLSeq and CKSUM are still set.
			switch (_packetDefinition[3])
			{
				case 0x00:
					{
						packet.CommandType = CommandType.UnitStateControl;
						packet.CommandNumber = _packetDefinition[3];
						packet.StationAddress[0] = _packetDefinition[4];
						packet.StationAddress[1] = _packetDefinition[5];
						packet.UnitNumber = _packetDefinition[6];
						packet.State = _packetDefinition[7];
						packet.PA = _packetDefinition[8];
						break;
					}
				case 0x01:
					{
						packet.CommandType = CommandType.StationRelayControl;
						packet.CommandNumber = _packetDefinition[3];
						packet.StationAddress[0] = _packetDefinition[4];
						packet.StationAddress[1] = _packetDefinition[5];
						packet.RelayNumber = _packetDefinition[6];
						packet.State = _packetDefinition[7];
						break;
					}
				case 0x02:
					{
						packet.CommandType = CommandType.StationFullStatusRequest;
						packet.CommandNumber = _packetDefinition[3];
						packet.StationAddress[0] = _packetDefinition[4];
						packet.StationAddress[1] = _packetDefinition[5];
						break;
					}
				case 0x04:
					{
						packet.CommandType = CommandType.SendText;
						packet.CommandNumber = _packetDefinition[3];
						packet.TextChannelNumber = 0x00; //Overwritten by Channel Parser
						packet.NumberOfBytes = _packetDefinition[5];
						packet.PrintData = _packetDefinition[6];

						// The range starts at offset 7, after PrintData, and spans
						// Length - 10 bytes. For a 12-byte definition it covers offsets 7 to 8, and
						// LastData is offset 9, the byte before ETX and CKSUM.
						byte[] tmpMoreData = new byte[_packetDefinition.Length - 3 - 7];
						System.Array.Copy(_packetDefinition, 7, tmpMoreData, 0, tmpMoreData.Length);
						packet.MoreData.AddRange(tmpMoreData);
						packet.LastData = _packetDefinition[7 + packet.MoreData.Count];

						break;
					}
				case 0x05:
					{
						packet.CommandType = CommandType.DefineTextChannel;
						packet.CommandNumber = _packetDefinition[3];
						packet.NumberOfStations = _packetDefinition[4];
						packet.TextChannelNumber = 0x00; //Overwritten by Channel Parser
						break;
					}
				case 0x0B:
					{
						packet.CommandType = CommandType.EndText;
						packet.CommandNumber = _packetDefinition[3];
						packet.TextChannelNumber = 0x00; //Overwritten by Channel Parser
						break;
					}
				case 0x03:
					{
						break;
					}
			}
			// Copied, not computed: it is the last byte left after the 0x10 bytes were removed.
			packet.CKSUM = _packetDefinition[_packetDefinition.Length - 1];
			return packet;
		}
	}
}
