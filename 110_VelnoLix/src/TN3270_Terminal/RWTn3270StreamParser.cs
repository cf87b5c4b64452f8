// RWTn3270StreamParser: reads each 3270 record that RWTelnet has unframed (Write, Erase/Write, Erase/Write Alternate,
// Erase All Unprotected and their orders) into the RW3270 screen, then tells the client: incomingData for the new
// screen, status READY when the write restores the keyboard, endOfBlock when the record is done. Written from
// RWTelnet and RW3270, which hand it the records and its client.
using System;

namespace VelnoLix.TN3270_Terminal
{
    public class RWTn3270StreamParser
    {
        private readonly RW3270 m_Terminal;

        public RWTn3270StreamParser(RW3270 terminal, RWTnAction client)
        {
            m_Terminal = terminal;
            this.client = client;
        }

        public RWTnAction client { get; private set; }

        public TerminalType TermType { get; set; }

        public void parseInputStream(byte[] buffer, int length)
        {
            if (length == 0)
                return;
            byte command = buffer[0];
            switch (command)
            {
                case Terminal_Constants.CMD_EW:
                case Terminal_Constants.CMD_EWA:
                case 0x05:
                case 0x0D:
                    m_Terminal.eraseAll();
                    write(buffer, length);
                    break;
                case Terminal_Constants.CMD_W:
                case 0x01:
                    write(buffer, length);
                    break;
                case Terminal_Constants.CMD_EAU:
                case 0x0F:
                    foreach (RW3270Field field in m_Terminal.Fields)
                        if (!field.isProtected())
                            field.Data = "";
                    m_Terminal.resetModified();
                    restoreKeyboard();
                    break;
                default:
                    // Read commands and structured fields ask for nothing that the sessions use.
                    client.broadcastMessage("3270 command 0x" + command.ToString("X2") + " not handled");
                    return;
            }
            client.endOfBlock();
        }

        private void write(byte[] buffer, int length)
        {
            if (length < 2)
                return;
            byte wcc = buffer[1];
            if ((wcc & 0x01) != 0)
                m_Terminal.resetModified();
            int address = m_Terminal.Cursor;
            int size = m_Terminal.Size;
            int i = 2;
            while (i < length)
            {
                byte b = buffer[i++];
                switch (b)
                {
                    case Terminal_Constants.ORDER_SF:
                        m_Terminal.SetAttribute(address, buffer[i++]);
                        address = (address + 1) % size;
                        break;
                    case Terminal_Constants.ORDER_SFE:
                    case Terminal_Constants.ORDER_MF:
                        int pairs = buffer[i++];
                        byte attribute = 0;
                        for (int p = 0; p < pairs; p++, i += 2)
                            if (buffer[i] == 0xC0)
                                attribute = buffer[i + 1];
                        m_Terminal.SetAttribute(address, attribute);
                        address = (address + 1) % size;
                        break;
                    case Terminal_Constants.ORDER_SBA:
                        address = Terminal_Constants.decodeAddress(buffer[i], buffer[i + 1]) % size;
                        i += 2;
                        break;
                    case Terminal_Constants.ORDER_IC:
                        m_Terminal.Cursor = address;
                        break;
                    case Terminal_Constants.ORDER_RA:
                        int stop = Terminal_Constants.decodeAddress(buffer[i], buffer[i + 1]) % size;
                        char c = Terminal_Constants.charEBC2ASC(buffer[i + 2]);
                        i += 3;
                        do
                        {
                            m_Terminal.SetChar(address, c);
                            address = (address + 1) % size;
                        } while (address != stop);
                        break;
                    case Terminal_Constants.ORDER_EUA:
                        address = Terminal_Constants.decodeAddress(buffer[i], buffer[i + 1]) % size;
                        i += 2;
                        break;
                    case Terminal_Constants.ORDER_SA:
                        i += 2;
                        break;
                    case Terminal_Constants.ORDER_GE:
                        m_Terminal.SetChar(address, Terminal_Constants.charEBC2ASC(buffer[i++]));
                        address = (address + 1) % size;
                        break;
                    default:
                        m_Terminal.SetChar(address, Terminal_Constants.charEBC2ASC(b));
                        address = (address + 1) % size;
                        break;
                }
            }
            m_Terminal.buildFields();
            client.incomingData();
            if ((wcc & 0x02) != 0)
                restoreKeyboard();
        }

        private void restoreKeyboard()
        {
            client.status(RWTnAction_Fields.READY);
        }
    }
}
