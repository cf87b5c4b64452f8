// Terminal_Constants: the telnet, TN3270E and 3270 data-stream constants and helpers that the terminal classes
// and the CT screen parsers use and no file holds, written from their callers. Screens are model 2 (24 x 80);
// rows and columns are counted from 1. Text is EBCDIC code page 037 on the wire.
using System;
using System.Text;

namespace VelnoLix.TN3270_Terminal
{
    public static class Terminal_Constants
    {
        /// <summary>Where a CT parser stands with the screen the host has sent.</summary>
        public enum ParserState
        {
            LOGIN,
            LOGINBAD,
            LOGINGOOD,
            READY_TO_ENTER_DATA,
            PROBLEM_ENTERING_DATA,
            WAIT_FOR_MORE_DATA,
            MORE_DATA_AVAILABLE,
            PARSING_COMPLETE
        }

        public const int ROWS = 24;
        public const int COLS = 80;

        // Telnet commands
        public const byte IAC = 0xFF;
        public const byte DONT = 0xFE;
        public const byte DO = 0xFD;
        public const byte WONT = 0xFC;
        public const byte WILL = 0xFB;
        public const byte SB = 0xFA;
        public const byte SE = 0xF0;
        public const byte EOR = 0xEF;

        // Telnet options run from 0 to TN3270E (40)
        public const byte TELOPT_LAST = 0x28;
        public const int NTELOPTS = TELOPT_LAST + 1;

        // TN3270E functions (BIND-IMAGE ... SYSREQ) and header values
        public const int TN3270FUNCTION_FIRST = 0;
        public const int TN3270FUNCTION_LAST = 4;
        public const int NumTN3270EFunctions = TN3270FUNCTION_LAST + 1;
        public const byte TN3270E_DT_3270_DATA = 0x00;
        public const byte TN3270E_DT_RESPONSE = 0x02;
        public const byte TN3270E_DT_PRINT_EOJ = 0x08;
        public const byte TN3270E_RSF_NO_RESPONSE = 0x00;
        public const byte TN3270E_RSF_ERROR_RESPONSE = 0x01;
        public const byte TN3270E_RSF_ALWAYS_RESPONSE = 0x02;

        // 3270 commands, orders and AID keys
        public const byte CMD_W = 0xF1, CMD_EW = 0xF5, CMD_EWA = 0x7E, CMD_RB = 0xF2, CMD_RM = 0xF6, CMD_RMA = 0x6E, CMD_EAU = 0x6F, CMD_WSF = 0xF3;
        public const byte ORDER_SF = 0x1D, ORDER_SFE = 0x29, ORDER_SBA = 0x11, ORDER_IC = 0x13, ORDER_PT = 0x05, ORDER_RA = 0x3C, ORDER_EUA = 0x12, ORDER_MF = 0x2C, ORDER_SA = 0x28, ORDER_GE = 0x08;
        public const byte AID_ENTER = 0x7D, AID_CLEAR = 0x6D, AID_PF8 = 0xF8;

        // Field attribute bits
        public const byte ATTR_PROTECTED = 0x20, ATTR_NUMERIC = 0x10, ATTR_NONDISPLAY = 0x0C, ATTR_MDT = 0x01;

        /// <summary>The six-bit code of a 12-bit buffer address byte.</summary>
        private static readonly byte[] AddressCodes =
        {
            0x40, 0xC1, 0xC2, 0xC3, 0xC4, 0xC5, 0xC6, 0xC7, 0xC8, 0xC9, 0x4A, 0x4B, 0x4C, 0x4D, 0x4E, 0x4F,
            0x50, 0xD1, 0xD2, 0xD3, 0xD4, 0xD5, 0xD6, 0xD7, 0xD8, 0xD9, 0x5A, 0x5B, 0x5C, 0x5D, 0x5E, 0x5F,
            0x60, 0x61, 0xE2, 0xE3, 0xE4, 0xE5, 0xE6, 0xE7, 0xE8, 0xE9, 0x6A, 0x6B, 0x6C, 0x6D, 0x6E, 0x6F,
            0xF0, 0xF1, 0xF2, 0xF3, 0xF4, 0xF5, 0xF6, 0xF7, 0xF8, 0xF9, 0x7A, 0x7B, 0x7C, 0x7D, 0x7E, 0x7F
        };

        private static readonly Encoding Ebcdic = Encoding.GetEncoding(37);

        /// <summary>Buffer address of a screen position, row and column from 1: (1, 1) is 0, (2, 5) is 84.</summary>
        public static int findBufferAddressFromRowAndColumn(int row, int col)
        {
            return (row - 1) * COLS + (col - 1);
        }

        /// <summary>Decodes a two-byte buffer address (12-bit or 14-bit form).</summary>
        public static int decodeAddress(byte b1, byte b2)
        {
            if ((b1 & 0xC0) == 0)
                return ((b1 & 0x3F) << 8) | b2;
            return ((b1 & 0x3F) << 6) | (b2 & 0x3F);
        }

        /// <summary>Encodes a buffer address in the 12-bit form.</summary>
        public static byte[] encodeAddress(int address)
        {
            return new byte[] { AddressCodes[(address >> 6) & 0x3F], AddressCodes[address & 0x3F] };
        }

        public static char charEBC2ASC(byte b)
        {
            return b == 0 ? '\0' : Ebcdic.GetChars(new byte[] { b })[0];
        }

        public static byte charASC2EBC(char c)
        {
            return Ebcdic.GetBytes(new char[] { c })[0];
        }

        /// <summary>The characters as single bytes (telnet option text and the interface's socket data are ASCII).</summary>
        public static byte[] charToByte(char[] chars)
        {
            byte[] bytes = new byte[chars.Length];
            for (int i = 0; i < chars.Length; i++)
                bytes[i] = (byte)chars[i];
            return bytes;
        }

        public static int getIntFromTwoBytes(byte high, byte low)
        {
            return (high << 8) | low;
        }

        /// <summary>True when b is a TN3270E header data type (3270-DATA ... PRINT-EOJ).</summary>
        public static bool TN3270HEADERDATATYPE_OK(byte b)
        {
            return b <= TN3270E_DT_PRINT_EOJ;
        }

        /// <summary>The name of a telnet option, for the log.</summary>
        public static string TELCMD(byte option)
        {
            switch (option)
            {
                case 0x00: return "BINARY";
                case 0x18: return "TERMINAL-TYPE";
                case 0x19: return "END-OF-RECORD";
                case 0x28: return "TN3270E";
                default: return "OPTION " + option;
            }
        }
    }
}
