/*
 * Turns one received response into a ResponsePacket. BuildResponsePacket passes the raw bytes
 * through the two PelvirelHelper calls and keeps the result in _packetDefinition. It then either
 * builds a two-byte low-level acknowledgement or hands the buffer to BuildPacket. BuildPacket
 * reads a fixed layout of low-level sequence, high-level sequence, response number and
 * type-specific fields, takes the checksum from the last byte, and returns null when the buffer is
 * too short for the chosen layout. The private builders read the buffer stored by the latest
 * BuildResponsePacket call, so they only run after it.
 */
using QuaveVik.Zalvero.PelvirelServer.Data.Bases;
using QuaveVik.Zalvero.PelvirelServer.Helpers;
using QuaveVik.Zalvero.PelvirelServer.Data.Enums;

namespace QuaveVik.Zalvero.PelvirelServer.Data
{
    public class ResponseParser : ParserBase
    {
        /// <summary>
        /// Decoded buffer shared by every builder. Each BuildResponsePacket call replaces it, so
        /// one parser instance works on one packet at a time.
        /// </summary>
        private byte[] _packetDefinition;

        public ResponseParser()
        {

        }

        /// <summary>
        /// Returns null when the helpers yield null. A two-byte buffer is an LLACK only when it
        /// starts with 0x06 and its second byte is 0x00 or 0xFF. A buffer of any length other than
        /// two goes to BuildPacket.
        /// </summary>
        public ResponsePacket BuildResponsePacket(byte[] packetDefinition)
        {
            this._packetDefinition = PelvirelHelper.HexToByteArray(PelvirelHelper.RemoveDelimeters(packetDefinition));

            if (_packetDefinition != null)
            {
                // A two-byte buffer whose first byte is not 0x06 skips both branches and reaches
                // the final return null.
                if (_packetDefinition.Length == 2)
                {
                    if (this._packetDefinition[0] == 6)
                    {
                        if ((this._packetDefinition[1] == 0) || (this._packetDefinition[1] == 255))
                        {
                            return this.BuildLLACKPacket();
                        }
                        // A two-byte 0x06 buffer whose second byte is neither 0x00 nor 0xFF still
                        // goes to BuildPacket, which returns null because index 3 does not exist.
                        return this.BuildPacket();
                    }

                }
                else
                {
                    return this.BuildPacket();
                }
            }

            return null;
        }

        /// <summary>
        /// The second byte becomes LLSeq; HLSeq, the checksum and every response field stay at
        /// their defaults. For a decoded buffer of 06 FF, the result is an LLACK with LLSeq 0xFF.
        /// </summary>
        private ResponsePacket BuildLLACKPacket() 
        {
            ResponsePacket p = new ResponsePacket();
            p.ResponseType = ResponseType.LLACK;
            p.LLSeq = this._packetDefinition[1];
            return p;
        }

        /// <summary>
        /// True when index can be read: with 8 bytes, HasIndex(7) is true and HasIndex(8) is false.
        /// Each case checks its highest index before reading any field.
        /// </summary>
        private bool HasIndex(int index)
        {
            return this._packetDefinition.Length > index;
        }

        /// <summary>
        /// Index 1 is the low-level sequence, 2 the high-level sequence and 3 the response number,
        /// with type fields starting at 4; index 0 is not read here. A response number with no
        /// case, or response 3 with an unlisted format, still returns a packet. That packet has
        /// only the sequences, the checksum and, for response 3, ResponseNumber set.
        /// </summary>
        private ResponsePacket BuildPacket()
        {
            if (!this.HasIndex(3))
            {
                return null;
            }

            ResponsePacket p = new ResponsePacket();
            p.LLSeq = this._packetDefinition[1];
            p.HLSeq = this._packetDefinition[2];

            byte responseType = this._packetDefinition[3];

            switch (responseType)
            {
                // Response #3
                case 0x03:
                    {
                        if (!this.HasIndex(6))
                        {
                            return null;
                        }
                        // Response 3 is split by the format byte at index 6 into four layouts,
                        // each needing a different minimum length.
                        p.ResponseNumber = this._packetDefinition[3];

                        switch (this._packetDefinition[6])
                        {
                            // format 1
                            case 0x01:
                                {
                                    // Format 1 needs at least ten bytes. Worked example: bytes 03
                                    // 00 05 01 02 01 00 at indexes 3 to 9 give
                                    // StationAndUnitStatus for station 00 05, unit 2, state 1 and
                                    // alert 0.
                                    if (!this.HasIndex(9))
                                    {
                                        return null;
                                    }
                                    p.ResponseType = ResponseType.StationAndUnitStatus;
                                    p.FormatType = FormatType.Format1;
                                    p.StationAddress[0] = this._packetDefinition[4];
                                    p.StationAddress[1] = this._packetDefinition[5];
                                    p.FormatNumber = this._packetDefinition[6];
                                    p.UnitNumber = this._packetDefinition[7];
                                    p.State = this._packetDefinition[8];
                                    p.Alert = this._packetDefinition[9];
                                    break;
                                }

                            // format 3
                            case 0x03:
                                {
                                    // Format 3 reads the input number and state and needs at least
                                    // nine bytes.
                                    if (!this.HasIndex(8))
                                    {
                                        return null;
                                    }
                                    p.ResponseType = ResponseType.StationInputStatus;
                                    p.FormatType = FormatType.Format3;
                                    p.StationAddress[0] = this._packetDefinition[4];
                                    p.StationAddress[1] = this._packetDefinition[5];
                                    p.FormatNumber = this._packetDefinition[6];
                                    p.InputNumber = this._packetDefinition[7];
                                    p.State = this._packetDefinition[8];
                                    break;
                                }

                            // format 4
                            case 0x04:
                                {
                                    // Format 4 needs at least eleven bytes, for its four status
                                    // bytes at indexes 7 to 10.
                                    if (!this.HasIndex(10))
                                    {
                                        return null;
                                    }
                                    p.ResponseType = ResponseType.StationMiscBitStatus;
                                    p.FormatType = FormatType.Format4;
                                    p.StationAddress[0] = this._packetDefinition[4];
                                    p.StationAddress[1] = this._packetDefinition[5];
                                    p.FormatNumber = this._packetDefinition[6];
                                    p.MIC = this._packetDefinition[7];
                                    p.PA = this._packetDefinition[8];
                                    p.PrinterPrinting = this._packetDefinition[9];
                                    p.PrinterReady = this._packetDefinition[10];
                                    break;
                                }

                            // format 5
                            case 0x05:
                                {
                                    // Format 5 needs only eight bytes; its single unit-enable byte
                                    // is at index 7.
                                    if (!this.HasIndex(7))
                                    {
                                        return null;
                                    }
                                    p.ResponseType = ResponseType.StationUnitEnablesStatus;
                                    p.FormatType = FormatType.Format5;
                                    p.StationAddress[0] = this._packetDefinition[4];
                                    p.StationAddress[1] = this._packetDefinition[5];
                                    p.FormatNumber = this._packetDefinition[6];
                                    p.UnitEnable = this._packetDefinition[7];
                                    break;
                                }

                        }


                        break;
                    }

                // Response #9
                case 0x09:
                    {
                        // Response 9 is one of the two shortest layouts: one ACK/NACK byte at
                        // index 4, so five bytes minimum.
                        if (!this.HasIndex(4))
                        {
                            return null;
                        }
                        p.ResponseType = ResponseType.HighLevelAckNack;
                        p.FormatType = FormatType.None;
                        p.ResponseNumber = this._packetDefinition[3];
                        p.ACKNACK = this._packetDefinition[4];

                        break;
                    }

                // Response #10 - Alarm Status
                case 0x0A:
                    {
                        // Alarm status needs at least eight bytes: the station address at 4 and 5,
                        // the alarm at 6 and the data at 7.
                        if (!this.HasIndex(7))
                        {
                            return null;
                        }
                        p.ResponseType = ResponseType.AlarmStatus;
                        p.FormatType = FormatType.None;
                        p.ResponseNumber = this._packetDefinition[3];
                        p.StationAddress[0] = this._packetDefinition[4];
                        p.StationAddress[1] = this._packetDefinition[5];
                        p.Alarm = this._packetDefinition[6];
                        p.Data = this._packetDefinition[7];

                        break;
                    }

                // response #12 Station Full Status Response
                case 0x0C:
                    {
                        // Full status is the longest layout, fourteen bytes minimum, and has no
                        // format byte. Mode, unit enables, four unit statuses, sense inputs and
                        // station status fill indexes 6 to 13.
                        if (!this.HasIndex(13))
                        {
                            return null;
                        }
                        p.ResponseType = ResponseType.StationFullStatus;
                        p.FormatType = FormatType.None;
                        p.ResponseNumber = this._packetDefinition[3];
                        p.StationAddress[0] = this._packetDefinition[4];
                        p.StationAddress[1] = this._packetDefinition[5];
                        p.StationMode = this._packetDefinition[6];
                        p.UnitEnable = this._packetDefinition[7];
                        p.Unit1Status = this._packetDefinition[8];
                        p.Unit2Status = this._packetDefinition[9];
                        p.Unit3Status = this._packetDefinition[10];
                        p.Unit4Status = this._packetDefinition[11];
                        p.SenseInputs = this._packetDefinition[12];
                        p.StationStatus = this._packetDefinition[13];

                        break;
                    }

                // text flow control
                case 0x0D:
                    {
                        // Text flow control stores its two suspend/resume bytes from indexes 4 and
                        // 5, so it needs at least six bytes.
                        if (!this.HasIndex(5))
                        {
                            return null;
                        }
                        p.ResponseType = ResponseType.TextFlowControl;
                        p.FormatType = FormatType.None;
                        p.ResponseNumber = this._packetDefinition[3];
                        p.SuspendResume[0] = this._packetDefinition[4];
                        p.SuspendResume[1] = this._packetDefinition[5];
                        break;
                    }

                // undefine command
                case 0xFF:
                    {
                        // Response 0xFF carries the command code at index 4.
                        if (!this.HasIndex(4))
                        {
                            return null;
                        }
                        p.ResponseType = ResponseType.UndefinedCommand;
                        p.FormatType = FormatType.None;
                        p.ResponseNumber = this._packetDefinition[3];
                        p.CommandCode = this._packetDefinition[4];                        
                        break;
                    }

            }

            // The checksum is always the last byte, whatever the layout, so a 12-byte buffer gives
            // index 11. The byte is stored as is; nothing here recomputes or compares it.
            p.CKSUM = this._packetDefinition[this._packetDefinition.Length - 1];

            return p;
        }
    }
}
