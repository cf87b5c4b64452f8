using System;
using System.Text;
using VelnoLix.HelperClasses;
using System.Windows.Forms;
using System.ComponentModel;

namespace VelnoLix.TN3270_Terminal {
    /// <summary>
    /// Emulated terminal: the screen geometry derived from the model, the model and LU names sent
    /// during negotiation, and the query-reply structured fields built from that geometry.
    /// </summary>
    public class TerminalType {
        public enum Term_Types {
            [Description("Terminal Type 2")]
            TYPE_2 = 0,

            [Description("Terminal Type 3")]
            TYPE_3,

            [Description("Terminal Type 4")]
            TYPE_4,

            [Description("Terminal Type 5")]
            TYPE_5
        };

        /// <summary>
        /// ScreenSize is always MaxRows * MaxCols, recomputed in setSizes; e.g. TYPE_5 gives 27 *
        /// 132 = 3564.
        /// </summary>
        private Int32 m_screenSize;
        private Int32 m_maxRows;
        private Int32 m_maxCols;
        private Term_Types m_TermType;
        private String m_TerminalModel = "";
        private String m_LUName = "";
        private String m_PLUName = "";

        /// <summary>
        /// Sent in the distributed data management reply as two big-endian bytes; only the low 16
        /// bits are written, so values above 65535 lose their high bytes.
        /// </summary>
        private Int32 m_DDM_MaxBytes = 4096;

        public Int32 ScreenSize {
            get { return m_screenSize; }
        }
        public Int32 MaxRows {
            get { return m_maxRows; }
        }
        public Int32 MaxCols {
            get { return m_maxCols; }
        }
        /// <summary>
        /// Setting any of the three name properties pushes all three current values to the main
        /// form, if that form is open.
        /// </summary>
        public String TerminalModel {
            set {
                m_TerminalModel = value;
                updateFormMain();
            }

            get { return m_TerminalModel; }
        }
        public String LUName {
            set {
                m_LUName = value;
                updateFormMain();
            }

            get { return m_LUName; }
        }
        public String PLUName {
            set {
                m_PLUName = value;
                updateFormMain();
            }

            get { return m_PLUName; }
        }

        /// <summary>
        /// Assigning the current value does nothing. Only the sizes follow a new type;
        /// TerminalModel keeps its previous string.
        /// </summary>
        public Term_Types TermType {
            get { return m_TermType; }

            set {
                if (value != m_TermType) {
                    m_TermType = value;
                    setSizes(m_TermType);
                }
            }
        }
        /// <summary>
        /// Sizes come from the enum. The model string comes from EnumHelpers, and that string is
        /// what TerminalTypeCommand sends.
        /// </summary>
        public TerminalType(Term_Types TermType) {
            setSizes(TermType);
            m_TerminalModel = EnumHelpers.GetEnumItemDescription(TermType);
        }

        /// <summary>
        /// A name parseTerminalName does not recognise gets TYPE_2 sizes, but the given string is
        /// still kept and sent as the model.
        /// </summary>
        public TerminalType(String terminalModel) {
            setSizes(parseTerminalName(terminalModel));
            m_TerminalModel = terminalModel;
        }
        #region sizes

        /// <summary>
        /// An enum value outside the four cases leaves rows and columns as they were and only
        /// recomputes ScreenSize.
        /// </summary>
        private void setSizes(Term_Types TermType) {
            switch (TermType) {
                case Term_Types.TYPE_2:
                    m_maxRows = 24;
                    m_maxCols = 80;
                    break;

                case Term_Types.TYPE_3:
                    m_maxRows = 32;
                    m_maxCols = 80;
                    break;

                case Term_Types.TYPE_4:
                    m_maxRows = 43;
                    m_maxCols = 80;
                    break;

                case Term_Types.TYPE_5:
                    m_maxRows = 27;
                    m_maxCols = 132;
                    break;
            }

            m_screenSize = m_maxRows * m_maxCols;
        }

        /// <summary>
        /// The plain and "-E" names map to the same type. Matching is exact and case-sensitive, and
        /// anything else, including null, yields TYPE_2.
        /// </summary>
        private Term_Types parseTerminalName(String terminalName) {
            Term_Types newTermType;

            switch (terminalName) {
                case "IBM-3278-2":
                case "IBM-3278-2-E":
                    newTermType = Term_Types.TYPE_2;
                    break;

                case "IBM-3278-3":
                case "IBM-3278-3-E":
                    newTermType = Term_Types.TYPE_3;
                    break;

                case "IBM-3278-4":
                case "IBM-3278-4-E":
                    newTermType = Term_Types.TYPE_4;
                    break;

                case "IBM-3278-5":
                case "IBM-3278-5-E":
                    newTermType = Term_Types.TYPE_5;
                    break;

                default:
                    newTermType = Term_Types.TYPE_2;
                    break;
            }

            return newTermType;
        }
        #endregion sizes

        #region TerminalTypeCommands

        /// <summary>
        /// Builds a telnet subnegotiation: IAC SB, a header, the model name, optionally the LU
        /// name, then IAC SE.
        /// </summary>
        public Byte[] TerminalTypeCommand(Boolean UseTN3270EnhancedCommand) {
            Int32 NextPos = 0;

            // Fixed 100-byte work buffer: the header, model, LU name and four framing bytes must
            // fit, or the writes throw.
            Byte[] TerminalCommand = new Byte[100];

            TerminalCommand[NextPos++] = Terminal_Constants.IAC;
            TerminalCommand[NextPos++] = Terminal_Constants.SB;

            // The enhanced form has a three-byte header and is the only form that can carry the LU
            // name.
            if (UseTN3270EnhancedCommand) {
                TerminalCommand[NextPos++] = 0x28;
                TerminalCommand[NextPos++] = 0x02;
                TerminalCommand[NextPos++] = 0x07;
            } else {
                TerminalCommand[NextPos++] = 0x18;
                TerminalCommand[NextPos++] = 0x00;
            }

            Byte[] TerminalModel = new Byte[20];
            // The 20-byte allocation above is replaced by charToByte's result, so the model length
            // is not limited here.
            TerminalModel = Terminal_Constants.charToByte(m_TerminalModel.ToCharArray());

            NextPos = InsertNewArray(TerminalModel, NextPos, ref TerminalCommand);

            // The LU name and the 0x01 byte before it are left out entirely when LUName is empty.
            if (UseTN3270EnhancedCommand && m_LUName.Length > 0) {
                Byte[] buffer = new Byte[10];
                TerminalCommand[NextPos++] = 0x01;
                buffer = Terminal_Constants.charToByte(m_LUName.ToCharArray());

                NextPos = InsertNewArray(buffer, NextPos, ref TerminalCommand);
            }

            TerminalCommand[NextPos++] = Terminal_Constants.IAC;
            TerminalCommand[NextPos++] = Terminal_Constants.SE;

            // Returns only the bytes actually written.
            return truncateArray(TerminalCommand, NextPos);
        }
        #endregion TerminalTypecommands

        #region StructuredField

        /// <summary>
        /// Reply to the host's capability query: one lead byte, a summary field listing one code
        /// per non-empty reply, each reply in the same order, then IAC EOR.
        /// </summary>
        public byte[] StructuredField_OptionsSupported() {
            int NextPos = 0;
            int OptionArraySize = 0;
            Byte[] SFOptionArray = new Byte[30];

            //usable area
            Byte[] OptionArray = UsableArea();
            // Each code is written only if its reply is non-empty. The appends further down follow
            // the same order, so moving a block here means moving its append too.
            if (OptionArray.Length > 0) {
                SFOptionArray[NextPos] = 0x81;
                NextPos++;
                OptionArraySize += OptionArray.Length;
            }

            //AlphaNumeric Partition
            Byte[] OptionArray1 = AlphaNumericPartitions();
            if (OptionArray1.Length > 0) {
                SFOptionArray[NextPos] = 0x84;
                NextPos++;
                OptionArraySize += OptionArray1.Length;
            }

            //character sets
            Byte[] OptionArray2 = CharacterSets();
            if (OptionArray2.Length > 0) {
                SFOptionArray[NextPos] = 0x85;
                NextPos++;
                OptionArraySize += OptionArray2.Length;
            }

            //color
            Byte[] OptionArray3 = Color();
            if (OptionArray3.Length > 0) {
                SFOptionArray[NextPos] = 0x86;
                NextPos++;
                OptionArraySize += OptionArray3.Length;
            }

            //highlighting
            Byte[] OptionArray4 = Highlighting();
            if (OptionArray4.Length > 0) {
                SFOptionArray[NextPos] = 0x87;
                NextPos++;
                OptionArraySize += OptionArray4.Length;
            }

            //reply modes
            Byte[] OptionArray5 = ReplyModes();
            if (OptionArray5.Length > 0) {
                SFOptionArray[NextPos] = 0x88;
                NextPos++;
                OptionArraySize += OptionArray5.Length;
            }

            //field validation
            Byte[] OptionArray6 = FieldValidation();
            if (OptionArray6.Length > 0) {
                SFOptionArray[NextPos] = 0x8A;
                NextPos++;
                OptionArraySize += OptionArray6.Length;
            }

            //distributed data management
            Byte[] OptionArray7 = DistributedDataManagement();
            if (OptionArray7.Length > 0) {
                SFOptionArray[NextPos] = 0x95;
                NextPos++;
                OptionArraySize += OptionArray7.Length;
            }

            //RPQ Names
            Byte[] OptionArray8 = RPQNames();
            if (OptionArray8.Length > 0) {
                SFOptionArray[NextPos] = 0xA1;
                NextPos++;
                OptionArraySize += OptionArray8.Length;
            }

            //implicit partition
            Byte[] OptionArray9 = ImplicitPartition();
            if (OptionArray9.Length > 0) {
                SFOptionArray[NextPos] = 0xA6;
                NextPos++;
                OptionArraySize += OptionArray9.Length;
            }

            // With no replies there is nothing to describe, so an empty array is returned instead
            // of a bare header.
            if (NextPos == 0) {
                return new Byte[0];
            }

            Byte[] ReplyQuery = { 0x88
            };

            Byte[] SFReplyData = new Byte[5 + NextPos];
            SFReplyData[0] = 0x88;

            // The summary length counts its 5 header bytes plus one code per reply; with all nine
            // present that is 14, sent as 0x00 0x0E. BitConverter is little-endian on this
            // platform, so index 1 is the high byte.
            Byte[] tmpArray = BitConverter.GetBytes(5 + NextPos);
            SFReplyData[0] = tmpArray[1];
            SFReplyData[1] = tmpArray[0];
            SFReplyData[2] = 0x81;
            SFReplyData[3] = 0x80;
            SFReplyData[4] = 0x80;

            Array.Copy(SFOptionArray, 0, SFReplyData, 5, NextPos);

            //<IAC><EOR>
            Byte[] ReplyEndOfRecord = new Byte[] { Terminal_Constants.IAC, Terminal_Constants.EOR };

            Int32 NextReturnPos = 0;
            // The size is exact, with no slack, so every byte appended below must be counted here.
            Int32 ReturnArraySize = ReplyQuery.Length + SFReplyData.Length + OptionArraySize + ReplyEndOfRecord.Length;
            Byte[] bytReturnArray = new Byte[ReturnArraySize];

            NextReturnPos = InsertNewArray(ReplyQuery, NextReturnPos, ref bytReturnArray);
            NextReturnPos = InsertNewArray(SFReplyData, NextReturnPos, ref bytReturnArray);

            NextReturnPos = InsertNewArray(OptionArray, NextReturnPos, ref bytReturnArray);
            NextReturnPos = InsertNewArray(OptionArray1, NextReturnPos, ref bytReturnArray);
            NextReturnPos = InsertNewArray(OptionArray2, NextReturnPos, ref bytReturnArray);
            NextReturnPos = InsertNewArray(OptionArray3, NextReturnPos, ref bytReturnArray);
            NextReturnPos = InsertNewArray(OptionArray4, NextReturnPos, ref bytReturnArray);
            NextReturnPos = InsertNewArray(OptionArray5, NextReturnPos, ref bytReturnArray);
            NextReturnPos = InsertNewArray(OptionArray6, NextReturnPos, ref bytReturnArray);
            NextReturnPos = InsertNewArray(OptionArray7, NextReturnPos, ref bytReturnArray);
            NextReturnPos = InsertNewArray(OptionArray8, NextReturnPos, ref bytReturnArray);
            NextReturnPos = InsertNewArray(OptionArray9, NextReturnPos, ref bytReturnArray);
            NextReturnPos = InsertNewArray(ReplyEndOfRecord, NextReturnPos, ref bytReturnArray);

            return bytReturnArray;
        }

        /// <summary>
        /// Each reply starts with two placeholder bytes that are patched at the end with the
        /// reply's length, including those two bytes.
        /// </summary>
        private Byte[] UsableArea() {
            int NextPos = 0;
            Byte[] OptionArray = new Byte[100];

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x81;
            OptionArray[NextPos++] = 0x81;
            OptionArray[NextPos++] = 0x01;
            OptionArray[NextPos++] = 0x00;

            //max columns and rows
            Byte[] tmpArray = BitConverter.GetBytes(m_maxCols);
            Byte[] tmpArrayRows = BitConverter.GetBytes(m_maxRows);
            OptionArray[NextPos++] = tmpArray[1];
            OptionArray[NextPos++] = tmpArray[0];
            OptionArray[NextPos++] = tmpArrayRows[1];
            OptionArray[NextPos++] = tmpArrayRows[0];
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x0A;
            OptionArray[NextPos++] = 0x02;

            OptionArray[NextPos++] = 0xE5;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x02;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x6F;
            OptionArray[NextPos++] = 0x09;
            OptionArray[NextPos++] = 0x0C;
            // Buffer size, big-endian; e.g. 24 * 80 = 1920 goes out as 0x07 0x80.
            Byte[] tmpArray1 = BitConverter.GetBytes(m_screenSize);
            OptionArray[NextPos++] = tmpArray1[1];
            OptionArray[NextPos++] = tmpArray1[0];
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;

            OptionArray[NextPos++] = 0x13;
            OptionArray[NextPos++] = 0x02;

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x01;

            // The same column and row bytes are sent a second time here.
            OptionArray[NextPos++] = tmpArray[1];
            OptionArray[NextPos++] = tmpArray[0];
            OptionArray[NextPos++] = tmpArrayRows[1];
            OptionArray[NextPos++] = tmpArrayRows[0];

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x0A;
            OptionArray[NextPos++] = 0x02;

            OptionArray[NextPos++] = 0xE5;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x02;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x6F;
            OptionArray[NextPos++] = 0x09;
            OptionArray[NextPos++] = 0x0C;

            // NextPos now equals the reply length, so the length field covers the whole reply.
            Byte[] tmpArray2 = BitConverter.GetBytes(NextPos);
            OptionArray[0] = tmpArray2[1];
            OptionArray[1] = tmpArray2[0];

            return truncateArray(OptionArray, NextPos);
        }	//end usable area

        private Byte[] AlphaNumericPartitions() {
            int NextPos = 0;
            Byte[] OptionArray = new Byte[100];

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x81;
            OptionArray[NextPos++] = 0x84;
            OptionArray[NextPos++] = 0x00;

            // Screen size as two big-endian bytes; e.g. TYPE_4 gives 43 * 80 = 3440, sent as 0x0D
            // 0x70.
            Byte[] tmpScreenArray = BitConverter.GetBytes(m_screenSize);
            OptionArray[NextPos++] = tmpScreenArray[1];
            OptionArray[NextPos++] = tmpScreenArray[0];
            OptionArray[NextPos++] = 0x00;	// Reserved

            Byte[] tmpArray = BitConverter.GetBytes(NextPos);
            OptionArray[0] = tmpArray[1];
            OptionArray[1] = tmpArray[0];

            return truncateArray(OptionArray, NextPos);
        }	// end alphanumeric partitions

        /// <summary>
        /// A Query Reply(Character Sets) structured field is generated by an IBM 3270 Information Display System. This field provides information about the IBM 3270 Information
        /// Display System character sets.
        /// A GE field identifies character set descriptors that refer to graphic escape character sets. If no GE field is included, graphic escape character sets are not supported.
        /// A DM field identifies the total length, in bytes, that can be used within the data stream to define character set and code page modifications to character sets. If no DM
        /// field is included, modification of character sets and code pages is not supported.
        /// A Character Set structure is defined for the display. Only one Character Set structure for each attribute format (7-bit and 8-bit) is provided.
        /// </summary>
        private Byte[] CharacterSets() {
            int NextPos = 0;
            Byte[] OptionArray = new Byte[100];

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;

            OptionArray[NextPos++] = 0x81;
            OptionArray[NextPos++] = 0x85;

            //flags
            OptionArray[NextPos++] = 0x82;
            OptionArray[NextPos++] = 0x00;

            //character cell width and height
            OptionArray[NextPos++] = 0x09;
            OptionArray[NextPos++] = 0x15;

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;

            //descriptor length
            OptionArray[NextPos++] = 0x07;

            //first character set descriptor
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x02;
            OptionArray[NextPos++] = 0xB9;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x25;

            //second character set descriptor
            OptionArray[NextPos++] = 0x01;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0xF1;
            OptionArray[NextPos++] = 0x02;
            OptionArray[NextPos++] = 0xB9;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x25;

            // The length comes from what was written, so adding or removing descriptor bytes needs
            // no manual length change.
            Byte[] tmpArray = BitConverter.GetBytes(NextPos);
            OptionArray[0] = tmpArray[1];
            OptionArray[1] = tmpArray[0];
            return truncateArray(OptionArray, NextPos);
        }	//End CharacterSets

        /// <summary>
        /// A Query Reply (Color) structured field is generated by an IBM 3270 Information Display System. This field provides information about the color capability of a 3270
        /// workstation device.
        /// Zero or more Color Mixing pairs may be included, specifying the color mixing capabilities of the display. Each pair, <foreground/background>, defines a color
        /// combination the display hardware can support. Each Color Mixing pair contains exactly two 1-byte data fields specifying a color.
        /// The order of the foreground/background color combination determines the default colors used for error conditions.
        /// The minimum number of Color Mixing pairs that may be specified are 15.
        /// The first color listed in each pair is the foreground color. The second color is the background color. The foreground color is presented in the precedence sequence:
        /// blink, reverse video, and underscore. No other highlightings are applicable.
        /// </summary>
        private Byte[] Color() {
            int NextPos = 0;
            Byte[] OptionArray = new Byte[100];

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;

            OptionArray[NextPos++] = 0x81;
            OptionArray[NextPos++] = 0x86;

            OptionArray[NextPos++] = 0x00;	//(Color Mode flags)
            OptionArray[NextPos++] = 0x10;	//(16 value count)

            //color pairs
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0xF7;

            OptionArray[NextPos++] = 0xF1;
            OptionArray[NextPos++] = 0xF1;

            OptionArray[NextPos++] = 0xF2;
            OptionArray[NextPos++] = 0xF2;

            OptionArray[NextPos++] = 0xF3;
            OptionArray[NextPos++] = 0xF3;

            OptionArray[NextPos++] = 0xF4;
            OptionArray[NextPos++] = 0xF4;

            OptionArray[NextPos++] = 0xF5;
            OptionArray[NextPos++] = 0xF5;

            OptionArray[NextPos++] = 0xF6;
            OptionArray[NextPos++] = 0xF6;

            OptionArray[NextPos++] = 0xF7;
            OptionArray[NextPos++] = 0xF7;

            OptionArray[NextPos++] = 0xF8;
            OptionArray[NextPos++] = 0xF8;

            OptionArray[NextPos++] = 0xF9;
            OptionArray[NextPos++] = 0xF9;

            OptionArray[NextPos++] = 0xFA;
            OptionArray[NextPos++] = 0xFA;

            OptionArray[NextPos++] = 0xFB;
            OptionArray[NextPos++] = 0xFB;

            OptionArray[NextPos++] = 0xFC;
            OptionArray[NextPos++] = 0xFC;

            OptionArray[NextPos++] = 0xFD;
            OptionArray[NextPos++] = 0xFD;

            OptionArray[NextPos++] = 0xFE;
            OptionArray[NextPos++] = 0xFE;

            OptionArray[NextPos++] = 0xFF;
            OptionArray[NextPos++] = 0xFF;

            OptionArray[NextPos++] = 0xFF;
            OptionArray[NextPos++] = 0xFF;

            OptionArray[NextPos++] = 0x04;
            OptionArray[NextPos++] = 0x02;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0xF0;

            Byte[] tmpArray = BitConverter.GetBytes(NextPos);
            OptionArray[0] = tmpArray[1];
            OptionArray[1] = tmpArray[0];
            return truncateArray(OptionArray, NextPos);
        }	// end color

        /// <summary>
        /// A Query Reply (Highlighting) structured field is generated by an IBM 3270 Information Display System. This field provides information about the highlighting capability of
        /// a 3270 workstation device.
        /// </summary>
        private Byte[] Highlighting() {
            int NextPos = 0;
            Byte[] OptionArray = new Byte[100];

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x81;
            OptionArray[NextPos++] = 0x87;

            //Highlight Value Count
            OptionArray[NextPos++] = 0x05;

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0xF0;	//Normal

            OptionArray[NextPos++] = 0xF1;
            OptionArray[NextPos++] = 0xF1;	//Blink

            OptionArray[NextPos++] = 0xF2;
            OptionArray[NextPos++] = 0xF2; //Reverse

            OptionArray[NextPos++] = 0xF4;
            OptionArray[NextPos++] = 0xF4;	//Underscore

            OptionArray[NextPos++] = 0xF8;
            OptionArray[NextPos++] = 0xF8;	//Intensify

            Byte[] tmpArray = BitConverter.GetBytes(NextPos);
            OptionArray[0] = tmpArray[1];
            OptionArray[1] = tmpArray[0];
            return truncateArray(OptionArray, NextPos);
        }	// end Highlighting

        private Byte[] ReplyModes() {
            int NextPos = 0;
            Byte[] OptionArray = new Byte[100];

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x81;
            OptionArray[NextPos++] = 0x88;

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x01;
            OptionArray[NextPos++] = 0x02;

            Byte[] tmpArray = BitConverter.GetBytes(NextPos);
            OptionArray[0] = tmpArray[1];
            OptionArray[1] = tmpArray[0];
            return truncateArray(OptionArray, NextPos);
        }// end Reply Modes

        /// <summary>
        /// A Query Reply(Field Validation) structured field is generated by an IBM 3270 Information Display System. This field provides information about the validation features
        /// available on the IBM 3270 Information Display System and/or the host that created this field.
        /// In any field validation that is initiated by the display is a function of the Application Programming Interface (API) and is not directly under user control. However,
        /// through the setting of field validation flags, the user is able to influence the API behaviour.
        /// </summary>
        private Byte[] FieldValidation() {
            int NextPos = 0;
            Byte[] OptionArray = new Byte[100];

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x81;
            OptionArray[NextPos++] = 0x8A;
            OptionArray[NextPos++] = 0x00;

            Byte[] tmpArray = BitConverter.GetBytes(NextPos);
            OptionArray[0] = tmpArray[1];
            OptionArray[1] = tmpArray[0];
            return truncateArray(OptionArray, NextPos);
        }	// end Field Validation

        /// <summary>
        /// A Query Reply (Distributed Data Management) structured field is generated by an IBM 3270 Information Display System.
        /// This field provides information about the distributed data management features available on the IBM 3270 Information Display System.
        /// </summary>
        private Byte[] DistributedDataManagement() {
            int NextPos = 0;
            Byte[] OptionArray = new Byte[100];

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x81;
            OptionArray[NextPos++] = 0x95;

            //Required field Request Units
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;

            //Primary Request Unit
            Byte[] tmpArray = BitConverter.GetBytes(m_DDM_MaxBytes);
            OptionArray[NextPos++] = tmpArray[1];
            OptionArray[NextPos++] = tmpArray[0];

            //Secondary Request Unit
            OptionArray[NextPos++] = tmpArray[1];
            OptionArray[NextPos++] = tmpArray[0];

            //Supported STructured Fileds
            OptionArray[NextPos++] = 0x01;
            OptionArray[NextPos++] = 0x01;

            Byte[] tmpArray1 = BitConverter.GetBytes(NextPos);
            OptionArray[0] = tmpArray1[1];
            OptionArray[1] = tmpArray1[0];
            return truncateArray(OptionArray, NextPos);
        }	// end DistributedDataManagement

        /// <summary>
        /// A Query Reply(RPQ Names) structured field is generated by an IBM 3270 Information Display System. This field contains the variable names of the remote product ID
        /// (RPQ) that are in effect.
        /// </summary>
        private Byte[] RPQNames() {
            int NextPos = 0;
            Byte[] OptionArray = new Byte[100];

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x81;
            OptionArray[NextPos++] = 0xA1;

            //device type
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;

            //model
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;

            //RPQ Name
            OptionArray[NextPos++] = 0x06;
            OptionArray[NextPos++] = 0xA7;
            OptionArray[NextPos++] = 0xF3;
            OptionArray[NextPos++] = 0xF2;
            OptionArray[NextPos++] = 0xF7;
            OptionArray[NextPos++] = 0xF0;

            Byte[] tmpArray = BitConverter.GetBytes(NextPos);
            OptionArray[0] = tmpArray[1];
            OptionArray[1] = tmpArray[0];
            return truncateArray(OptionArray, NextPos);
        }	// end RPQNames

        /// <summary>
        /// This structured field is generated by an IBM 3270 Information Display System. It identifies the display as being implicitly partitioned.
        /// </summary>
        private Byte[] ImplicitPartition() {
            int NextPos = 0;

            Byte[] OptionArray = new Byte[100];

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x81;
            OptionArray[NextPos++] = 0xA6;

            OptionArray[NextPos++] = 0x00;
            OptionArray[NextPos++] = 0x00;

            OptionArray[NextPos++] = 0x0B;
            OptionArray[NextPos++] = 0x01;
            OptionArray[NextPos++] = 0x00;

            // Columns and rows are each written twice, big-endian.
            Byte[] tmpArray = BitConverter.GetBytes(m_maxCols);
            Byte[] tmpArray1 = BitConverter.GetBytes(m_maxRows);

            OptionArray[NextPos++] = tmpArray[1];
            OptionArray[NextPos++] = tmpArray[0];
            OptionArray[NextPos++] = tmpArray1[1];
            OptionArray[NextPos++] = tmpArray1[0];
            OptionArray[NextPos++] = tmpArray[1];
            OptionArray[NextPos++] = tmpArray[0];
            OptionArray[NextPos++] = tmpArray1[1];
            OptionArray[NextPos++] = tmpArray1[0];

            Byte[] tmpArray2 = BitConverter.GetBytes(NextPos);
            OptionArray[0] = tmpArray2[1];
            OptionArray[1] = tmpArray2[0];
            return truncateArray(OptionArray, NextPos);

        }	//end ImplicitPartition
        #endregion StructuredField

        #region utilityMethods
        /// <summary>
        /// Copies the array at NextPos and returns the position just past it; an empty array leaves
        /// the position unchanged. The target must have room, or Array.Copy throws.
        /// </summary>
        private Int32 InsertNewArray(Byte[] bytOptionArray, Int32 NextPos, ref Byte[] bytReturnArray) {
            Int32 intOptionArrayLength = bytOptionArray.Length;

            if (intOptionArrayLength > 0) {
                Array.Copy(bytOptionArray, 0, bytReturnArray, NextPos, intOptionArrayLength);
                NextPos += intOptionArrayLength;
            }

            return NextPos;
        }

        /// <summary>
        /// Length must not exceed the source length, or Array.Copy throws.
        /// </summary>
        private Byte[] truncateArray(Byte[] sourceArray, Int32 Length) {
            Byte[] returnArray = new Byte[Length];
            Array.Copy(sourceArray, 0, returnArray, 0, Length);

            return returnArray;
        }	//end truncate Array

        /// <summary>
        /// Does nothing if no form is open or none is named "frmMain"; a form with that name but of
        /// another type makes the cast throw.
        /// </summary>
        private void updateFormMain() {
            if (Application.OpenForms.Count > 0) {
                frmMain theMainForm = (frmMain)Application.OpenForms["frmMain"];
                if (theMainForm != null) {
                    theMainForm.AssgnModelName = m_TerminalModel;
                    theMainForm.AssgnLUName = m_LUName;
                    theMainForm.AssgnPLUName = m_PLUName;
                }
            }
        }

        private void checkFormMain() {

            if (Application.OpenForms.Count > 0) {
                frmMain theMainForm = (frmMain)Application.OpenForms["frmMain"];
                if (theMainForm != null) {
                    m_LUName = theMainForm.RqstLUName;
                }
            }
        }
        #endregion utilityMethods
    }
}
