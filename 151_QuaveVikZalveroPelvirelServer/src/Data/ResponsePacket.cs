/*
 * Holds one decoded response as a flat set of byte fields, which ResponseParser fills according to
 * the response number and, for response 3, the format byte. ResponseType says which subset of the
 * fields is meaningful, and ToString switches on it to print only that subset as two-digit hex.
 * Fields that a response does not carry keep the zero the constructor gave them. The STX, ETX and
 * ACK bytes that ToString prints come from the PacketBase constants, not from received data.
 */
using QuaveVik.Zalvero.PelvirelServer.Data.Bases;
using QuaveVik.Zalvero.PelvirelServer.Data.Enums;

namespace QuaveVik.Zalvero.PelvirelServer.Data
{
    public class ResponsePacket : PacketBase
    {
        /// <summary>
        /// Set by the parser to record which group of fields was filled; ToString switches on it to
        /// choose a layout.
        /// </summary>
        private ResponseType responseType;
        private FormatType formatType;
        /// <summary>
        /// Neither the constructor nor ResponseParser fills this, so it stays null unless a caller
        /// assigns it.
        /// </summary>
        private byte[] responseAsByteArray;

        /// <summary>
        /// Holds the byte at index 3 of the decoded buffer, which is the same byte the parser
        /// switched on to pick the layout.
        /// </summary>
        private byte responseNumber;
        private byte formatNumber;
        /// <summary>
        /// The constructor allocates two bytes here. The parser writes indexes 0 and 1 in place and
        /// ToString reads both, so any array assigned through the property needs at least two
        /// elements.
        /// </summary>
        private byte[] stationAddress;

        // format 1
        private byte unitNumber;
        /// <summary>
        /// Shared by format 1 (unit state) and format 3 (input state); in both cases the parser
        /// fills it from index 8.
        /// </summary>
        private byte state;
        /// <summary>
        /// Used by format 1 only, read from index 9.
        /// </summary>
        private byte alert;

        // format 3
        private byte inputNumber;

        // format 4
        private byte mic;
        private byte pa;
        private byte printerPrinting;
        /// <summary>
        /// Format 4 fills mic, pa and the two printer bytes from indexes 7 to 10, in that order.
        /// </summary>
        private byte printerReady;

        // format 5
        private byte unitEnable;

        // full status response      
        private byte stationMode;
        /// <summary>
        /// Full status also reuses unitEnable from the format 5 group. These four unit bytes come
        /// from indexes 8 to 11 of response 0x0C.
        /// </summary>
        private byte unit1Status;
        private byte unit2Status;
        private byte unit3Status;
        private byte unit4Status;
        private byte senseInputs;
        private byte stationStatus;
      
        /// <summary>
        /// Alarm and data belong to response 0x0A and are read from indexes 6 and 7.
        /// </summary>
        private byte alarm;
        private byte data;
        /// <summary>
        /// Holds two bytes for text flow control (response 0x0D, indexes 4 and 5). It is allocated
        /// in the constructor like stationAddress, so the parser can write into it in place.
        /// </summary>
        private byte[] suspendResume;

        /// <summary>
        /// Single byte read from index 4 of response 0x09.
        /// </summary>
        private byte acknack;

        // flow control response
        private byte commandCode;

        /// <summary>
        /// Backing fields for the abstract sequence and checksum properties of PacketBase. An LLACK
        /// packet fills only llseq.
        /// </summary>
        private byte llseq;
        private byte hlseq;
        private byte cksum;

        /// <summary>
        /// Zeroes every byte field and allocates the two two-byte arrays. responseType, formatType,
        /// llseq, hlseq, cksum and responseAsByteArray keep their language defaults.
        /// </summary>
        public ResponsePacket()
        {
            this.responseNumber = 0;
            this.formatNumber = 0;
            this.stationAddress = new byte[2];
            this.unitNumber = 0;
            this.state = 0;
            this.alert = 0;
            this.inputNumber = 0;
            this.mic = 0;
            this.pa = 0;
            this.printerPrinting = 0;
            this.printerReady = 0;
            this.unitEnable = 0;
            this.stationMode = 0;
            this.unit1Status = 0;
            this.unit2Status = 0;
            this.unit3Status = 0;
            this.unit4Status = 0;
            this.senseInputs = 0;
            this.stationStatus = 0;
            this.alarm = 0;
            this.data = 0;
            this.suspendResume = new byte[2];
            this.acknack = 0;
            this.commandCode = 0;
        }

        public ResponseType ResponseType
        {
            get { return this.responseType; }
            set { this.responseType = value; }
        }

        public FormatType FormatType
        {
            get { return this.formatType; }
            set { this.formatType = value; }
        }

        public byte[] ResponseAsByteArray
        {
            get { return this.responseAsByteArray; }
            set { this.responseAsByteArray = value; }
        }

        public byte ResponseNumber
        {
            get { return this.responseNumber; }
            set { this.responseNumber = value; }
        }

        public byte FormatNumber
        {
            get { return this.formatNumber; }
            set { this.formatNumber = value; }
        }

        public byte[] StationAddress
        {
            get { return this.stationAddress; }
            set { this.stationAddress = value; }
        }

        public byte UnitNumber
        {
            get { return this.unitNumber; }
            set { this.unitNumber = value; }
        }

        public byte State
        {
            get { return this.state; }
            set { this.state = value; }
        }

        public byte Alert
        {
            get { return this.alert; }
            set { this.alert = value; }
        }

        public byte InputNumber
        {
            get { return this.inputNumber; }
            set { this.inputNumber = value; }
        }

        public byte MIC
        {
            get { return this.mic; }
            set { this.mic = value; }
        }

        public byte PA
        {
            get { return this.pa; }
            set { this.pa = value; }
        }

        public byte PrinterPrinting
        {
            get { return this.printerPrinting; }
            set { this.printerPrinting = value; }
        }

        public byte PrinterReady
        {
            get { return this.printerReady; }
            set { this.printerReady = value; }
        }

        public byte UnitEnable
        {
            get { return this.unitEnable; }
            set { this.unitEnable = value; }
        }

        public byte StationMode
        {
            get { return this.stationMode; }
            set { this.stationMode = value; }
        }

        public byte Unit1Status
        {
            get { return this.unit1Status; }
            set { this.unit1Status = value; }
        }

        public byte Unit2Status
        {
            get { return this.unit2Status; }
            set { this.unit2Status = value; }
        }

        public byte Unit3Status
        {
            get { return this.unit3Status; }
            set { this.unit3Status = value; }
        }

        public byte Unit4Status
        {
            get { return this.unit4Status; }
            set { this.unit4Status = value; }
        }

        public byte SenseInputs
        {
            get { return this.senseInputs; }
            set { this.senseInputs = value; }
        }

        public byte StationStatus
        {
            get { return this.stationStatus; }
            set { this.stationStatus = value; }
        }

        public byte Alarm
        {
            get { return this.alarm; }
            set { this.alarm = value; }
        }

        public byte Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        public byte[] SuspendResume
        {
            get { return this.suspendResume; }
            set { this.suspendResume = value; }
        }

        public byte ACKNACK
        {
            get { return this.acknack; }
            set { this.acknack = value; }
        }

        public byte CommandCode
        {
            get { return this.commandCode; }
            set { this.commandCode = value; }
        }

        public override byte LLSeq
        {
            get { return this.llseq; }
            set { this.llseq = value; }
        }

        public override byte HLSeq
        {
            get { return this.hlseq; }
            set { this.hlseq = value; }
        }

        public override byte CKSUM
        {
            get { return this.cksum; }
            set { this.cksum = value; }
        }

        /// <summary>
        /// Builds a one-line dump: the fixed prefix "[ RESPONSE PACKET ] " followed by the layout
        /// for responseType. Each byte prints as two uppercase hex digits, so 10 prints as 0A. A
        /// type with no case gets the prefix alone.
        /// </summary>
        public override string ToString()
        {
            string s = string.Format("[ {0} ] ", "RESPONSE PACKET");

            // Every layout except LLACK starts with STX, LLSEQ, HLSEQ and RESP# and ends with ETX
            // and CKSUM. This follows the order in which the parser reads the sequences and the
            // response number.
            switch (this.responseType)
            {
                case ResponseType.AlarmStatus:
                    // The two address bytes are printed with no separator, so an address of 0x01,
                    // 0x2A shows as STATION ADDRESS 012A.
                    s += string.Format("Alarm Status : STX {0} - LLSEQ {1} - HLSEQ {2} - RESP# {3} - STATION ADDRESS {4}{5} - ALARM {6} - DATA {7} - ETX {8} - CKSUM {9}", this.STX.ToString("X2"), this.llseq.ToString("X2"), this.hlseq.ToString("X2"), this.responseNumber.ToString("X2"), this.stationAddress[0].ToString("X2"), this.stationAddress[1].ToString("X2"), this.alarm.ToString("X2"), this.data.ToString("X2"), this.ETX.ToString("X2"), this.CKSUM.ToString("X2"));
                    break;
                case ResponseType.HighLevelAckNack:
                    s += string.Format("High Level ACK/NACK : STX {0} - LLSEQ {1} - HLSEQ {2} - RESP# {3} - ACKNACK {4} - ETX {5} - CKSUM {6}", this.STX.ToString("X2"), this.llseq.ToString("X2"), this.hlseq.ToString("X2"), this.responseNumber.ToString("X2"), this.acknack.ToString("X2"), this.ETX.ToString("X2"), this.CKSUM.ToString("X2"));
                    break;
                case ResponseType.StationAndUnitStatus:
                    // FMT# appears only in the format-based layouts (units, inputs, misc bits,
                    // unit enables), because full status and the other responses carry no format
                    // byte.
                    s += string.Format("Station and Unit Status : STX {0} - LLSEQ {1} - HLSEQ {2} - RESP# {3} - STATION ADDRESS {4}{5} - FMT# {6} - UNIT# {7} - STATE {8} - ALERT {9} - ETX {10} - CKSUM {11}", this.STX.ToString("X2"), this.llseq.ToString("X2"), this.hlseq.ToString("X2"), this.responseNumber.ToString("X2"), this.stationAddress[0].ToString("X2"), this.stationAddress[1].ToString("X2"), this.formatNumber.ToString("X2"), this.unitNumber.ToString("X2"), this.state.ToString("X2"), this.alert.ToString("X2"), this.ETX.ToString("X2"), this.CKSUM.ToString("X2"));
                    break;
                case ResponseType.StationFullStatus:
                    // UNIT ENABLE comes right after STATION MODE here, matching indexes 6 and 7 of
                    // response 0x0C.
                    s += string.Format("Station Full Status : STX {0} - LLSEQ {1} - HLSEQ {2} - RESP# {3} - STATION ADDRESS {4}{5} - STATION MODE {6} - UNIT ENABLE {7} - UNIT 1 STATUS {8} - UNIT 2 STATUS {9} - UNIT 3 STATUS {10} - UNIT 4 STATUS {11} - SENSE INPUTS {12} - STATION STATUS {13} - ETX {14} - CKSUM {15}", this.STX.ToString("X2"), this.llseq.ToString("X2"), this.hlseq.ToString("X2"), this.responseNumber.ToString("X2"), this.stationAddress[0].ToString("X2"), this.stationAddress[1].ToString("X2"), this.stationMode.ToString("X2"), this.unitEnable.ToString("X2"), this.unit1Status.ToString("X2"), this.unit2Status.ToString("X2"), this.unit3Status.ToString("X2"), this.unit4Status.ToString("X2"), this.senseInputs.ToString("X2"), this.stationStatus.ToString("X2"), this.ETX.ToString("X2"), this.CKSUM.ToString("X2"));
                    break;
                case ResponseType.StationInputStatus:
                    s += string.Format("Station Input Status : STX {0} - LLSEQ {1} - HLSEQ {2} - RESP# {3} - STATION ADDRESS {4}{5} - FMT# {6} - INPUT# {7} - STATE {8} - ETX {9} - CKSUM {10}", this.STX.ToString("X2"), this.llseq.ToString("X2"), this.hlseq.ToString("X2"), this.responseNumber.ToString("X2"), this.stationAddress[0].ToString("X2"), this.stationAddress[1].ToString("X2"), this.formatNumber.ToString("X2"), this.inputNumber.ToString("X2"), this.state.ToString("X2"), this.ETX.ToString("X2"), this.CKSUM.ToString("X2"));
                    break;
                case ResponseType.StationMiscBitStatus:
                    s += string.Format("Station Misc Bit Status : STX {0} - LLSEQ {1} - HLSEQ {2} - RESP# {3} - STATION ADDRESS {4}{5} - FMT# {6} - MIC {7} - PA {8} - PRINTER PRINTING {9} - PRINTER READY {10} - ETX {11} - CKSUM {12}", this.STX.ToString("X2"), this.llseq.ToString("X2"), this.hlseq.ToString("X2"), this.responseNumber.ToString("X2"), this.stationAddress[0].ToString("X2"), this.stationAddress[1].ToString("X2"), this.formatNumber.ToString("X2"), this.mic.ToString("X2"), this.pa.ToString("X2"), this.printerPrinting.ToString("X2"), this.printerReady.ToString("X2"), this.ETX.ToString("X2"), this.CKSUM.ToString("X2"));
                    break;
                case ResponseType.StationUnitEnablesStatus:
                    s += string.Format("Station Unit Enables Status : STX {0} - LLSEQ {1} - HLSEQ {2} - RESP# {3} - STATION ADDRESS {4}{5} - FMT# {6} - UNIT ENABLE {7} - ETX {8} - CKSUM {9}", this.STX.ToString("X2"), this.llseq.ToString("X2"), this.hlseq.ToString("X2"), this.responseNumber.ToString("X2"), this.stationAddress[0].ToString("X2"), this.stationAddress[1].ToString("X2"), this.formatNumber.ToString("X2"), this.unitEnable.ToString("X2"), this.ETX.ToString("X2"), this.CKSUM.ToString("X2"));
                    break;
                case ResponseType.TextFlowControl:
                    // The SUSP/RES bytes are joined like the station address, so 0x00 and 0x01
                    // print as 0001.
                    s += string.Format("Text Flow Control : STX {0} - LLSEQ {1} - HLSEQ {2} - RESP# {3} - SUSP/RES {4}{5} - ETX {6} - CKSUM {7}", this.STX.ToString("X2"), this.llseq.ToString("X2"), this.hlseq.ToString("X2"), this.responseNumber.ToString("X2"), this.suspendResume[0].ToString("X2"), this.suspendResume[1].ToString("X2"), this.ETX.ToString("X2"), this.CKSUM.ToString("X2"));
                    break;
                case ResponseType.UndefinedCommand:
                    s += string.Format("Undefined Command : STX {0} - LLSEQ {1} - HLSEQ {2} - RESP# {3} - CMD CODE {4} - ETX {5} - CKSUM {6}", this.STX.ToString("X2"), this.llseq.ToString("X2"), this.hlseq.ToString("X2"), this.responseNumber.ToString("X2"), this.commandCode.ToString("X2"), this.ETX.ToString("X2"), this.CKSUM.ToString("X2"));
                    break;
                case ResponseType.LLACK:
                    // An LLACK carries only the ACK constant and the low-level sequence, so
                    // nothing else is printed; a sequence of 0xFF shows as LLSEQ FF.
                    s += string.Format("LLACK : ACK {0} - LLSEQ {1}", this.ACK.ToString("X2"), this.llseq.ToString("X2"));
                    break;
            }

            return s;
        }
    }
}
