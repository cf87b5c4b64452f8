// RW3270: the 3270 terminal of one session (model 2, 24 x 80), written from Session and the CT parsers, which
// connect it, read its fields and screen, type into it and press Enter and Clear. It holds the screen buffer that
// RWTn3270StreamParser fills from the host's records and answers the host through RWTelnet.
using System;
using System.Collections.Generic;
using VelnoLix.Events;

namespace VelnoLix.TN3270_Terminal
{
    public class RW3270
    {
        private readonly char[] m_Chars;
        private readonly byte?[] m_Attributes;
        private readonly RWTn3270StreamParser m_Parser;
        private readonly RWTelnet m_Telnet;
        private readonly RWTnAction m_Client;
        private RW3270FieldList m_Fields = new RW3270FieldList();

        public RW3270(int model, RWTnAction client, int sessionNumber, string LUName)
        {
            m_Chars = new char[Rows * Cols];
            m_Attributes = new byte?[Rows * Cols];
            m_Client = client;
            m_Parser = new RWTn3270StreamParser(this, client);
            m_Telnet = new RWTelnet(m_Parser, model, sessionNumber, LUName);
            m_Telnet.LUNameChanged += delegate (object sender, LUNameChangedEventArgs e)
            {
                if (LUNameChanged != null)
                    LUNameChanged(this, e);
            };
        }

        public event LUNameChangedEventHandler LUNameChanged;

        public int Rows
        {
            get { return Terminal_Constants.ROWS; }
        }

        public int Cols
        {
            get { return Terminal_Constants.COLS; }
        }

        internal int Size
        {
            get { return Rows * Cols; }
        }

        /// <summary>The cursor's buffer address.</summary>
        public int Cursor { get; internal set; }

        /// <summary>The screen's fields in buffer order; empty on an unformatted screen.</summary>
        public RW3270FieldList Fields
        {
            get { return m_Fields; }
        }

        public void connect(string host, int port)
        {
            m_Telnet.connect(host, port);
        }

        public void disconnect()
        {
            m_Telnet.disconnect();
        }

        /// <summary>The field that holds the address (its attribute byte included), or null.</summary>
        public RW3270Field getField(int address)
        {
            foreach (RW3270Field field in m_Fields)
                if (field.contains(address))
                    return field;
            return null;
        }

        /// <summary>Types a character at the cursor (into the field there, which becomes modified) and moves on.</summary>
        public void type(char key)
        {
            if (m_Attributes[Cursor].HasValue)
                Cursor = (Cursor + 1) % Size;
            RW3270Field field = getField(Cursor);
            SetChar(Cursor, key);
            if (field != null)
                field.setModified();
            Cursor = (Cursor + 1) % Size;
        }

        /// <summary>Enter: the AID, the cursor address and each modified field (the whole screen when it has
        /// no fields), nulls left out.</summary>
        public void enter()
        {
            List<byte> record = new List<byte> { Terminal_Constants.AID_ENTER };
            record.AddRange(Terminal_Constants.encodeAddress(Cursor));
            if (m_Fields.Count == 0)
            {
                AddText(record, 0, Size);
            }
            foreach (RW3270Field field in m_Fields)
            {
                if (field.isModified())
                {
                    record.Add(Terminal_Constants.ORDER_SBA);
                    record.AddRange(Terminal_Constants.encodeAddress(field.getBegin()));
                    AddText(record, field.getBegin(), field.Length);
                }
            }
            Send(record);
        }

        /// <summary>Clear: the screen is emptied and the AID alone goes to the host.</summary>
        public void clear()
        {
            eraseAll();
            Send(new List<byte> { Terminal_Constants.AID_CLEAR });
        }

        private void AddText(List<byte> record, int begin, int length)
        {
            for (int i = 0; i < length; i++)
            {
                char c = CharAt(begin + i);
                if (c != '\0')
                    record.Add(Terminal_Constants.charASC2EBC(c));
            }
        }

        /// <summary>Sends one inbound record, doubling IAC bytes and ending it with IAC EOR; the keyboard locks.</summary>
        private void Send(List<byte> record)
        {
            List<byte> data = new List<byte>();
            foreach (byte b in record)
            {
                data.Add(b);
                if (b == Terminal_Constants.IAC)
                    data.Add(b);
            }
            data.Add(Terminal_Constants.IAC);
            data.Add(Terminal_Constants.EOR);
            m_Client.status(RWTnAction_Fields.X_WAIT);
            m_Telnet.Send(data.ToArray());
        }

        internal char CharAt(int address)
        {
            return m_Chars[address % Size];
        }

        internal void SetChar(int address, char c)
        {
            m_Chars[address % Size] = c;
            m_Attributes[address % Size] = null;
        }

        internal byte Attribute(int address)
        {
            return m_Attributes[address % Size] ?? 0;
        }

        internal void SetAttribute(int address, byte attribute)
        {
            m_Chars[address % Size] = '\0';
            m_Attributes[address % Size] = attribute;
        }

        internal void eraseAll()
        {
            Array.Clear(m_Chars, 0, m_Chars.Length);
            Array.Clear(m_Attributes, 0, m_Attributes.Length);
            Cursor = 0;
            m_Fields = new RW3270FieldList();
        }

        /// <summary>Rebuilds the field list from the attribute bytes after the host has written the screen.</summary>
        internal void buildFields()
        {
            RW3270FieldList fields = new RW3270FieldList();
            List<int> starts = new List<int>();
            for (int i = 0; i < Size; i++)
                if (m_Attributes[i].HasValue)
                    starts.Add(i);
            for (int i = 0; i < starts.Count; i++)
            {
                int next = i + 1 < starts.Count ? starts[i + 1] : starts[0] + Size;
                fields.Add(new RW3270Field(this, starts[i], next - starts[i] - 1));
            }
            m_Fields = fields;
        }

        /// <summary>Resets the modified flag of every field (WCC reset MDT).</summary>
        internal void resetModified()
        {
            for (int i = 0; i < Size; i++)
                if (m_Attributes[i].HasValue)
                    m_Attributes[i] = (byte)(m_Attributes[i].Value & ~Terminal_Constants.ATTR_MDT);
        }
    }
}
