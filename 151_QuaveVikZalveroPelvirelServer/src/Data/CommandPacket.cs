/*
 * Holds one command or acknowledgement exchanged with the Pelvirel device as typed byte fields,
 * and CommandType decides which of those fields belong to the message. CommandParser fills an
 * instance from a definition byte array. ToByteArray lays the relevant fields out in wire order
 * for sending, and ToString renders the same fields as hex for logging. STX, ETX and ACK are read
 * from PacketBase, while the sequence bytes and the checksum are stored here. The checksum is
 * carried as it was set and is never derived from the other fields.
 */
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.PelvirelServer.Data.Bases;
using QuaveVik.Zalvero.PelvirelServer.Data.Enums;
using QuaveVik.Zalvero.PelvirelServer.Helpers;

namespace QuaveVik.Zalvero.PelvirelServer.Data
{
	public class CommandPacket : PacketBase
	{
		/// <summary>
		/// Set only through CommandAsByteArray; neither ToString nor ToByteArray reads it, so it
		/// does not follow later changes to the other fields.
		/// </summary>
		private byte[] commandAsByteArray;
		private string endPoint;
		private CommandType commandType;

		/// <summary>
		/// Starts empty and is read by neither ToByteArray nor ToString.
		/// </summary>
		private List<byte> stationAddressWithCopiesPair;

		private byte commandNumber;
		/// <summary>
		/// The constructor allocates two bytes. The UnitStateControl, StationRelayControl and
		/// StationFullStatusRequest layouts index elements 0 and 1, so a shorter array assigned
		/// through StationAddress makes ToString and ToByteArray throw for those types.
		/// </summary>
		private byte[] stationAddress;
		private byte unitNumber; 
		private byte relayNumber;
		private byte state;
		private byte pa;
		private byte textChannelNumber;
		/// <summary>
		/// Sent exactly as stored in a SendText packet; nothing here ties it to the MoreData count.
		/// </summary>
		private byte numberOfBytes;
		private byte printData;
		/// <summary>
		/// Middle bytes of a SendText body, emitted in list order between PrintData and LastData.
		/// When the list is empty, PrintData is followed directly by LastData.
		/// </summary>
		private List<byte> moreData;
		private byte lastData;
		private byte numberOfStations;
		private byte numberOfCopies;
		private byte llseq;
		private byte hlseq;
		private byte cksum;


		/// <summary>
		/// Zeroes every body field and creates the two-byte address and the empty lists, so
		/// ToByteArray can run on a fresh packet without null checks. The sequences, the checksum
		/// and CommandType keep their defaults, and commandAsByteArray and endPoint stay null.
		/// </summary>
		public CommandPacket()
		{
			commandNumber = 0x00;
			stationAddress = new byte[2];
			unitNumber = 0x00;
			relayNumber = 0x00;
			state = 0x00;
			pa = 0x00;
			textChannelNumber = 0x00;
			numberOfBytes = 0x00;
			printData = 0x00;
			moreData = new List<byte>(); 
			lastData = 0x00;
			numberOfStations = 0x00;
			numberOfCopies = 0x00;
			stationAddressWithCopiesPair = new List<byte>();
		}

		public byte[] CommandAsByteArray
		{
			get { return commandAsByteArray; }
			set { commandAsByteArray = value; }
		}

		public string EndPoint
		{
			get { return endPoint; }
			set { endPoint = value; }
		}

		public CommandType CommandType
		{
			get { return commandType; }
			set { commandType = value; }
		}

		public List<byte> StationAddressWithCopiesPair
		{
			get { return stationAddressWithCopiesPair; }
			set { stationAddressWithCopiesPair = value; }
		}

		public byte CommandNumber
		{
			get { return commandNumber; }
			set { commandNumber = value; }
		}

		public byte[] StationAddress
		{
			get { return stationAddress; }
			set { stationAddress = value; }
		}

		public byte UnitNumber
		{
			get { return unitNumber; }
			set { unitNumber = value; }
		}

		public byte RelayNumber
		{
			get { return relayNumber; }
			set { relayNumber = value; }
		}

		public byte State
		{
			get { return state; }
			set { state = value; }
		}

		public byte PA
		{
			get { return pa; }
			set { pa = value; }
		}

		public byte TextChannelNumber
		{
			get { return textChannelNumber; }
			set { textChannelNumber = value; }
		}

		public byte NumberOfBytes
		{
			get { return numberOfBytes; }
			set { numberOfBytes = value; }
		}

		public byte PrintData
		{
			get { return printData; }
			set { printData = value; }
		}

		public List<byte> MoreData
		{
			get { return moreData; }
			set { moreData = value; }
		}

		public byte LastData
		{
			get { return lastData; }
			set { lastData = value; }
		}

		public byte NumberOfStations
		{
			get { return numberOfStations; }
			set { numberOfStations = value; }
		}

		public byte NumberOfCopies
		{
			get { return numberOfCopies; }
			set { numberOfCopies = value; }
		}

		public override byte LLSeq
		{
			get { return llseq; }
			set { llseq = value; }
		}

		public override byte HLSeq
		{
			get { return hlseq; }
			set { hlseq = value; }
		}

		public override byte CKSUM
		{
			get { return cksum; }
			set { cksum = value; }
		}

		/// <summary>
		/// Builds a one-line hex dump: a fixed header, then the fields that the current CommandType
		/// carries, each as two uppercase hex digits. A type with no case here, such as
		/// DefineTextChannel, yields only the header.
		/// </summary>
		public override string ToString()
		{
			string tmpCommandString = string.Format("[ {0} ] ", "COMMAND PACKET");

			switch (commandType)
			{
				case CommandType.LLACK:
					{
						tmpCommandString += string.Format("LLACK : ACK {0} - LLSEQ {1}", ACK.ToString("X2"), llseq.ToString("X2"));
						break;
					}
				case CommandType.NULL:
					{
						tmpCommandString += string.Format("NULL : STX {0} - LLSEQ {1} - ETX {2} - CKSUM {3}", STX.ToString("X2"), llseq.ToString("X2"), ETX.ToString("X2"), CKSUM.ToString("X2"));
						break;
					}
				case CommandType.UnitStateControl:
					{
						tmpCommandString += string.Format("Unit State Control : STX {0} - LLSEQ {1} - HLSEQ {2} - CMD# {3} - STATION ADDRESS {4}{5} - UNIT# {6} - STATE {7} - PA {8} - ETX {9} - CKSUM {10}",
						STX.ToString("X2"), llseq.ToString("X2"), hlseq.ToString("X2"), commandNumber.ToString("X2"), StationAddress[0].ToString("X2"), StationAddress[1].ToString("X2"), unitNumber.ToString("X2"), state.ToString("X2"), pa.ToString("X2"), ETX.ToString("X2"), CKSUM.ToString("X2"));
						break;
					}
				case CommandType.EndText:
					{
						tmpCommandString += string.Format("EndText : STX {0} - LLSE@ {1} - HLSEQ {2} - CMD# {3} - TXT CH# {4} - ETX {5} - CKSUN {6}",
						STX.ToString("X2"), llseq.ToString("X2"), hlseq.ToString("X2"), commandNumber.ToString("X2"), textChannelNumber.ToString("X2"), ETX.ToString("X2"), CKSUM.ToString("X2"));
						break;
					}
				case CommandType.StationFullStatusRequest:
					{
						tmpCommandString += string.Format("Station Full Status Request : STX {0} - LLSEQ {1} - HLSEQ {2} - CMD# {3} - STATION ADDRESS {4}{5} - ETX {6} - CKSUM {7}",
						STX.ToString("X2"), llseq.ToString("X2"), hlseq.ToString("X2"), commandNumber.ToString("X2"), StationAddress[0].ToString("X2"), StationAddress[1].ToString("X2"), ETX.ToString("X2"), CKSUM.ToString("X2"));
						break;
					}
				case CommandType.SendText:
					{
						string tmpMoreDataString = string.Empty;

						// Bytes are joined with no separator, so the three bytes 41 42 43 appear
						// as 414243.
						foreach (byte moreDataByte in moreData)
						{
							tmpMoreDataString += moreDataByte.ToString("X2");
						}

						tmpCommandString += string.Format("Send Text : STX {0} - LLSEQ {1} - HLSEQ {2} - CMD# {3} - TXT CH# {4} - #OF BYTES {5} - PRINT DATA {6} - MORE DATA {7} - LAST DATA {8} - ETX {9} - CKSUM {10}",
						STX.ToString("X2"), llseq.ToString("X2"), hlseq.ToString("X2"), commandNumber.ToString("X2"), textChannelNumber.ToString("X2"), numberOfBytes.ToString("X2"),
						printData.ToString("X2"), tmpMoreDataString, lastData.ToString("X2"), ETX.ToString("X2"), CKSUM.ToString("X2"));
						break;
					}
				case CommandType.StationRelayControl:
					{
						tmpCommandString += string.Format("Station Relay Control : STX {0} - LLSEQ {1} - HLSEQ {2} - CMD# {3} - STATION ADDRESS {4}{5} - RELAY# {6} - STATE {7} - ETX {8} - CKSUM {9}",
						STX.ToString("X2"), llseq.ToString("X2"), hlseq.ToString("X2"), commandNumber.ToString("X2"), StationAddress[0].ToString("X2"),
						StationAddress[1].ToString("X2"), relayNumber.ToString("X2"), state.ToString("X2"), ETX.ToString("X2"), CKSUM.ToString("X2"));
						break;
					}
			}
			return tmpCommandString;
		}

		/// <summary>
		/// The byte order below is the wire layout before escaping. ETX and CKSUM must stay the
		/// last two bytes, because the PelvirelHelper checksum loops skip exactly those. CKSUM is
		/// emitted as stored and is not recomputed.
		/// </summary>
		public byte[] ToByteArray()
		{
			// Every layout starts with STX, LLSeq, HLSeq and CommandNumber, which CommandParser
			// reads back at offsets 0 to 3. LLACK, NULL and any other type without a case here
			// return null.
			switch (CommandType)
			{
				case CommandType.UnitStateControl:
					{
						return new List<byte>{
							STX,
							LLSeq,
							HLSeq,
							CommandNumber,
							StationAddress[0],
							StationAddress[1],
							UnitNumber,
							State,
							PA,
							ETX,
							CKSUM}.ToArray();
					}
				case CommandType.StationRelayControl:
					{
						return new List<byte>{
							STX,
							LLSeq,
							HLSeq,
							CommandNumber,
							StationAddress[0],
							StationAddress[1],
							RelayNumber,
							State,
							ETX,
							CKSUM}.ToArray();
					}
				case CommandType.StationFullStatusRequest:
					{
						return new List<byte>{
							STX,
							LLSeq,
							HLSeq,
							CommandNumber,
							StationAddress[0],
							StationAddress[1],
							ETX,
							CKSUM}.ToArray();
					}
				case CommandType.EndText:
					{
						return new List<byte>{
							STX,
							LLSeq,
							HLSeq,
							CommandNumber,
							TextChannelNumber,
							ETX,
							CKSUM}.ToArray();
					}
				// Variable length: 10 fixed bytes plus MoreData. With two MoreData bytes the array
				// is 12 bytes long, which matches the 12-byte definition that CommandParser splits
				// back into these fields.
				case CommandType.SendText:
					{
						List<byte> tmpSendTextArray = new List<byte>();
						tmpSendTextArray.Add(STX);
						tmpSendTextArray.Add(LLSeq);
						tmpSendTextArray.Add(HLSeq);
						tmpSendTextArray.Add(CommandNumber);
						tmpSendTextArray.Add(TextChannelNumber);
						tmpSendTextArray.Add(NumberOfBytes);
						tmpSendTextArray.Add(PrintData);
						MoreData.ForEach(b =>
						{
							tmpSendTextArray.Add(b);
						});
						tmpSendTextArray.Add(LastData);
						tmpSendTextArray.Add(ETX);
						tmpSendTextArray.Add(CKSUM);
						return tmpSendTextArray.ToArray();
					}
				// Puts the station count before the text channel; CommandParser reads that count
				// from offset 4.
				case CommandType.DefineTextChannel:
					{
						return new List<byte>{
							STX,
							LLSeq,
							HLSeq,
							CommandNumber,
							NumberOfStations,
							TextChannelNumber,
							ETX,
							CKSUM}.ToArray();
					}
				default:
					{
						return null;
					}
			}
		}
	}
}
