using System;
using System.Globalization;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
    /// <summary>
    /// Holds one SMPP frame as a byte array. Derived classes write m_Message with the Append
    /// methods and read it back with the Get methods, which move m_Index forward. All numbers go
    /// out big-endian.
    /// </summary>
    public class SmppMsgBase
    {
        public SmppMsgBase()
        {
        }

        #region DataMember
        private int m_CommandStatus;

        public int CommandStatus
        {
            get { return m_CommandStatus; }
            set { m_CommandStatus = value; }
        }

        private uint m_CommandId;

        public uint CommandId
        {
            get { return m_CommandId; }
            set { m_CommandId = value; }
        }

        private uint m_SequenceNumber;

        public uint SequenceNumber
        {
            get { return m_SequenceNumber; }
            set { m_SequenceNumber = value; }
        }
        #endregion

        #region Protected

        protected byte[] m_Message;

        protected int m_Index;
        #endregion

        #region Protected Methods

        #region Append Methods
        /// <summary>
        /// The array grows by one for every byte, so each append copies the whole frame. m_Message
        /// must not be null here; BuildMessage ensures this by resizing first.
        /// </summary>
        protected void AppendByte(byte value)
        {
            Array.Resize(ref m_Message, m_Message.Length + 1);
            m_Message[m_Message.GetUpperBound(0)] = value;
        }

        /// <summary>
        /// Reversing assumes a little-endian host, so 9 is written as 00 00 00 09.
        /// </summary>
        protected void AppendUInt(uint value)
        {
            // Get value as byte array
            byte[] tempBytes = BitConverter.GetBytes(value);

            // Reverse value - Smpp is big endian but MS is little endian
            Array.Reverse(tempBytes);

            // Append value
            Array.Resize(ref m_Message, m_Message.Length + tempBytes.Length);
            tempBytes.CopyTo(m_Message, m_Message.Length - tempBytes.Length);
        }

        /// <summary>
        /// Same as AppendUInt with two bytes: 0x0210 is written as 02 10.
        /// </summary>
        protected void AppendUInt16(ushort value)
        {
            // Get value as byte array
            byte[] tempBytes = BitConverter.GetBytes(value);

            // Reverse value - Smpp is big endian but MS is little endian
            Array.Reverse(tempBytes);

            // Append value
            Array.Resize(ref m_Message, m_Message.Length + tempBytes.Length);
            tempBytes.CopyTo(m_Message, m_Message.Length - tempBytes.Length);
        }

        /// <summary>
        /// Writes the text and then one 0x00 terminator, so "abc" takes four bytes. A null value
        /// throws from the encoder.
        /// </summary>
        protected void AppendString(string value)
        {
            // Append value
            AppendStringNoTerminator(value);
            AppendByte(0x00);
        }

        /// <summary>
        /// ASCII gives one byte per character and turns non-ASCII characters into '?'. The byte
        /// count therefore equals the character count that the setters limit.
        /// </summary>
        protected void AppendStringNoTerminator(string value)
        {
            // Convert value to byte array
            ASCIIEncoding aEncode = new ASCIIEncoding();
            byte[] tempBytes = aEncode.GetBytes(value);

            // Append value
            Array.Resize(ref m_Message, m_Message.Length + tempBytes.Length);
            tempBytes.CopyTo(m_Message, m_Message.Length - tempBytes.Length);
        }
        #endregion Append Methods

        #region Get Methods
        /// <summary>
        /// There is no bounds check; reading past the end throws IndexOutOfRangeException.
        /// </summary>
        protected byte GetByte()
        {
            // Update index on exit
            byte value = m_Message[m_Index];
            m_Index++;
            return value;
        }

        /// <summary>
        /// Reads four bytes at m_Index as big-endian, so 00 00 00 17 gives 23. Array.Copy throws if
        /// fewer than four bytes remain.
        /// </summary>
        protected uint GetUInt()
        {
            // Get raw bytes
            byte[] tempBytes = new byte[4];
            Array.Copy(m_Message, m_Index, tempBytes, 0, 4);

            // Reverse bytes - Smpp is big endian but MS is little endian
            Array.Reverse(tempBytes);

            // Convert to UInt32
            uint tempValue = BitConverter.ToUInt32(tempBytes, 0);

            // Update index on exit
            m_Index = m_Index + 4;
            return tempValue;
        }

        protected ushort GetUint16()
        {
            // Get raw bytes
            byte[] tempBytes = new byte[2];
            Array.Copy(m_Message, m_Index, tempBytes, 0, 2);

            // Reverse bytes - Smpp is big endian but MS is little endian
            Array.Reverse(tempBytes);

            // Convert to UInt16
            ushort tempValue = BitConverter.ToUInt16(tempBytes, 0);

            // Update index on exit
            m_Index = m_Index + 2;
            return tempValue;
        }

        /// <summary>
        /// Reads up to the next 0x00 and moves m_Index past it. With no terminator, the rest of the
        /// frame becomes the string and m_Index ends one past the array length.
        /// </summary>
        protected string GetString()
        {
            ASCIIEncoding aEncode = new ASCIIEncoding();

            // Find terminator
            int i;
            for (i = m_Index; i < m_Message.Length; i++)
            {
                if (m_Message[i] == 0x00)
                {
                    break;
                }
            }

            string tempValue = aEncode.GetString(m_Message, m_Index, i - m_Index);

            // Update index on exit
            m_Index = i + 1;
            return tempValue;
        }

        /// <summary>
        /// Fixed-length read; no terminator is expected or skipped.
        /// </summary>
        protected string GetString(int length)
        {
            ASCIIEncoding aEncode = new ASCIIEncoding();

            string tempValue = aEncode.GetString(m_Message, m_Index, length);

            // Update index on exit
            m_Index = m_Index + length;
            return tempValue;
        }
        #endregion Get Methods

        #region Utility
        /// <summary>
        /// Both limits are inclusive: with limits 1 and 10, the values 1 and 10 are in range and 0
        /// and 11 are not.
        /// </summary>
        protected bool IsOutOfRange(UInt32 value, UInt32 lowLimit, UInt32 highLimit)
        {
            // Value is out of range
            if (value < lowLimit)
            {
                return true;
            }

            // Value is out of range
            if (value > highLimit)
            {
                return true;
            }

            // Else in range
            return false;
        }

        /// <summary>
        /// Characters that are not date specifiers are copied as written. 15 Mar 2024 10:30:00
        /// gives "240315103000000+", 16 characters, which is what ProtocolStringToDateTime accepts.
        /// </summary>
        protected string DateTimeToProtocolString(DateTime thisDateTime)
        {
            return string.Format("{0:yyMMddHHmmss000+}", thisDateTime);
        }

        protected string TimeSpanToProtocolString(TimeSpan thisTimeSpan)
        {
            return string.Format("0000{0:ddhhmmssf}00R", thisTimeSpan);
        }

        /// <summary>
        /// Strings shorter than 16 characters give DateTime.MinValue. Only the first 13 are used
        /// and the century is fixed at 20, so "240315103000000+" becomes "03/15/2024 10:30:00.0".
        /// The text is parsed with the invariant culture, and a failed parse gives DateTime.MinValue.
        /// </summary>
        protected DateTime ProtocolStringToDateTime(string thisString)
        {
            StringBuilder tempString = new StringBuilder();
            if (thisString.Length < 16)
            {
                return DateTime.MinValue;
            }

            // Yes, 'MM/dd/yy' not 'yy/MM/dd'
            tempString.Append(thisString.Substring(2, 2));        
            tempString.Append("/");
            tempString.Append(thisString.Substring(4, 2));
            tempString.Append("/");
            tempString.Append("20");    // Add century
            tempString.Append(thisString.Substring(0, 2));
            tempString.Append(" ");
            tempString.Append(thisString.Substring(6, 2));
            tempString.Append(":");
            tempString.Append(thisString.Substring(8, 2));
            tempString.Append(":");
            tempString.Append(thisString.Substring(10, 2));
            tempString.Append(".");
            tempString.Append(thisString.Substring(12, 1));

            // Validate format
            DateTime tempDateTime;
            if(DateTime.TryParseExact(tempString.ToString(), "MM/dd/yyyy HH:mm:ss.f", CultureInfo.InvariantCulture, DateTimeStyles.None, out tempDateTime))
            {
                return tempDateTime;
            }

            // Else not valid
            return DateTime.MinValue;
        }

        /// <summary>
        /// There is no length check, so fewer than 13 characters make Substring throw. A string
        /// that TimeSpan.TryParse rejects gives TimeSpan.Zero.
        /// </summary>
        protected TimeSpan ProtocolStringToTimeSpan(string thisString)
        {
            StringBuilder tempString = new StringBuilder();
            tempString.Append(thisString.Substring(4, 2));
            tempString.Append(".");
            tempString.Append(thisString.Substring(6, 2));
            tempString.Append(":");
            tempString.Append(thisString.Substring(8, 2));
            tempString.Append(":");
            tempString.Append(thisString.Substring(10, 2));
            tempString.Append(".");
            tempString.Append(thisString.Substring(12, 1));

            // Validate format
            TimeSpan tempTimeSpan;
            int years, months;
            if (TimeSpan.TryParse(tempString.ToString(), CultureInfo.InvariantCulture, out tempTimeSpan)
                && int.TryParse(thisString.Substring(0, 2), out years)
                && int.TryParse(thisString.Substring(2, 2), out months))
            {
                // Years and months have no fixed length, so count them from now
                DateTime now = DateTime.Now;
                return now.AddYears(years).AddMonths(months) - now + tempTimeSpan;
            }
            
            // Else not valid
            return TimeSpan.Zero;
        }

        /// <summary>
        /// Shows the frame as decimal bytes separated by "|", for example 0|0|0|23. m_Message must
        /// not be null, because foreach over null throws.
        /// </summary>
        protected string GetMessageText()
        {
            // Return SMPP Frame String
            StringBuilder tempString = new StringBuilder();
            foreach (byte item in m_Message)
            {
                tempString.AppendFormat("{0}|", item);
            }

            // If we have a string trim last "|"
            if (tempString.Length > 0)
            {
                return tempString.ToString().Substring(0, tempString.Length - 1);
            }

            // SMPP zero length string
            return string.Empty;
        }
        #endregion Utility

        #endregion Protected Methods
    }
}
