/*
 * Holds the five-byte TN3270E header: data type, request flag, response flag and a two-byte
 * sequence number. A header is built empty or from the first five bytes of a received buffer. It
 * is written back out with Telnet IAC doubling, and can be turned into a response. The sequence
 * number is kept both as an int and as two bytes, high byte first. intToSeq and IncrementSeqNumber
 * keep the two forms in step, while the byte setters change only the bytes.
 */
using System;
using System.Text;

namespace VelnoLix.TN3270_Terminal {
    public class TN3270E_Header {
        private byte m_data_type;
        private byte m_request_flag;
        private byte m_response_flag;
        private byte m_seq_number1;
        private byte m_seq_number2;

        /// <summary>
        /// Stays 0 after the parameterless constructor until intToSeq or IncrementSeqNumber sets
        /// it.
        /// </summary>
        private int m_seq_number;

        public byte Data_type {
            get { return m_data_type; }
            set { m_data_type = value; }
        }
        public byte Request_flag {
            get { return m_request_flag; }
            set { m_request_flag = value; }
        }
        public byte Response_flag {
            get { return m_response_flag; }
            set { m_response_flag = value; }
        }
        public byte Seq_number1 {
            get { return m_seq_number1; }
            set { m_seq_number1 = value; }
        }
        public byte Seq_number2 {
            get { return m_seq_number2; }
            set { m_seq_number2 = value; }
        }

        #region constructors
        public TN3270E_Header() {
            m_data_type = 0x00;
            m_request_flag = 0x00;
            m_response_flag = 0x00;
            m_seq_number1 = 0x00;
            m_seq_number2 = 0x00;
        }

        /// <summary>
        /// Needs at least five bytes, or indexing throws. Bytes after the fifth are ignored.
        /// </summary>
        public TN3270E_Header(byte[] i_bytes) {
            m_data_type = i_bytes[0];
            m_request_flag = i_bytes[1];
            m_response_flag = i_bytes[2];
            m_seq_number1 = i_bytes[3];
            m_seq_number2 = i_bytes[4];

            m_seq_number = Terminal_Constants.getIntFromTwoBytes(m_seq_number1, m_seq_number2);
        }
        #endregion
        /// <summary>
        /// On a little-endian host, BitConverter puts the low byte at index 0. So 258 (0x0102)
        /// gives Seq_number1=0x01 and Seq_number2=0x02. Only the low 16 bits reach the bytes, while
        /// m_seq_number keeps the full value.
        /// </summary>
        public void intToSeq(int i_int) {
            byte[] intbyter = BitConverter.GetBytes(i_int);
            m_seq_number = i_int;
            m_seq_number1 = intbyter[1];
            m_seq_number2 = intbyter[0];
        }

        /// <summary>
        /// For example, 0x00FF becomes 0x0100, giving the bytes 0x01 and 0x00.
        /// </summary>
        public void IncrementSeqNumber() {
            m_seq_number++;
            intToSeq(m_seq_number);
        }

        public byte[] HdrRecToByteArr() {
            // Five header bytes, plus one extra slot for each sequence byte that has to be
            // doubled.
            Int32 RecordLength = 5;

            if (m_seq_number1 == Terminal_Constants.IAC) {
                RecordLength++;
            }

            if (m_seq_number2 == Terminal_Constants.IAC) {
                RecordLength++;
            }

            byte[] headerRecord = new byte[RecordLength];

            // The length variable is reused from here as the write index.
            RecordLength = 0;
            headerRecord[RecordLength++] = m_data_type;
            headerRecord[RecordLength++] = m_request_flag;
            headerRecord[RecordLength++] = m_response_flag;

            // A sequence byte equal to IAC is written twice, so the receiver reads it as data
            // rather than a Telnet command. For example, sequence bytes IAC and 0x01 produce a
            // six-byte record.
            if (m_seq_number1 == Terminal_Constants.IAC) {
                headerRecord[RecordLength++] = Terminal_Constants.IAC;
            }
            headerRecord[RecordLength++] = m_seq_number1;

            if (m_seq_number2 == Terminal_Constants.IAC) {
                headerRecord[RecordLength++] = Terminal_Constants.IAC;
            }
            headerRecord[RecordLength++] = m_seq_number2;

            return headerRecord;
        }

        /// <summary>
        /// Only ALWAYS_RESPONSE gives true; NO_RESPONSE, ERROR_RESPONSE and any other value give
        /// false.
        /// </summary>
        public Boolean NeedToSendResponse() {
            Boolean needToSendResponse = false;

            switch (m_response_flag) {
                case Terminal_Constants.TN3270E_RSF_ALWAYS_RESPONSE:
                    needToSendResponse = true;
                    break;

                case Terminal_Constants.TN3270E_RSF_NO_RESPONSE:
					break;

				case Terminal_Constants.TN3270E_RSF_ERROR_RESPONSE:
					break;
            }

            return needToSendResponse;
        }

        /// <summary>
        /// Changes this header in place into a response that keeps its sequence number, then
        /// serialises it.
        /// </summary>
        public byte[] SendResponseRecord() {
            m_data_type = Terminal_Constants.TN3270E_DT_RESPONSE;
            m_request_flag = Terminal_Constants.TN3270E_RSF_NO_RESPONSE;
            m_response_flag = Terminal_Constants.TN3270E_RSF_NO_RESPONSE;

            return HdrRecToByteArr();
        }

        /// <summary>
        /// Unlike SendResponseRecord, this leaves the current header unchanged and returns a new
        /// one; the new header's int sequence is rebuilt from the copied bytes.
        /// </summary>
        public TN3270E_Header SendResponseHeader() {
            return new TN3270E_Header(new byte[] {Terminal_Constants.TN3270E_DT_RESPONSE,
									0x00,
									0x00,
									m_seq_number1,
									m_seq_number2});
        }
    }
}
