// RW3270Field and RW3270FieldList: a field of the 3270 screen and the screen's fields in buffer order, written from
// the CT parsers and Session, which read and fill them. A field starts after its attribute byte and runs to the next
// attribute; getBegin() is the address of its first character.
using System;
using System.Collections.Generic;

namespace VelnoLix.TN3270_Terminal
{
    public class RW3270Field
    {
        private readonly RW3270 m_Terminal;
        private readonly int m_Attribute;
        private readonly int m_Begin;
        private readonly int m_Length;

        internal RW3270Field(RW3270 terminal, int attributeAddress, int length)
        {
            m_Terminal = terminal;
            m_Attribute = attributeAddress;
            m_Begin = (attributeAddress + 1) % terminal.Size;
            m_Length = length;
        }

        internal int AttributeAddress
        {
            get { return m_Attribute; }
        }

        internal int Length
        {
            get { return m_Length; }
        }

        public int getBegin()
        {
            return m_Begin;
        }

        internal bool contains(int address)
        {
            return (address - m_Attribute + m_Terminal.Size) % m_Terminal.Size <= m_Length;
        }

        public bool isProtected()
        {
            return (m_Terminal.Attribute(m_Attribute) & Terminal_Constants.ATTR_PROTECTED) != 0;
        }

        public void isProtected(bool value)
        {
            byte attr = m_Terminal.Attribute(m_Attribute);
            m_Terminal.SetAttribute(m_Attribute, (byte)(value ? attr | Terminal_Constants.ATTR_PROTECTED : attr & ~Terminal_Constants.ATTR_PROTECTED));
        }

        /// <summary>An intensified field (display bits 10).</summary>
        public bool Bold
        {
            get { return (m_Terminal.Attribute(m_Attribute) & Terminal_Constants.ATTR_NONDISPLAY) == 0x08; }
        }

        internal bool isModified()
        {
            return (m_Terminal.Attribute(m_Attribute) & Terminal_Constants.ATTR_MDT) != 0;
        }

        internal void setModified()
        {
            m_Terminal.SetAttribute(m_Attribute, (byte)(m_Terminal.Attribute(m_Attribute) | Terminal_Constants.ATTR_MDT));
        }

        /// <summary>The field's characters as held (nulls included); setting it fills the field, pads it with nulls
        /// and marks it modified.</summary>
        public string Data
        {
            get
            {
                char[] chars = new char[m_Length];
                for (int i = 0; i < m_Length; i++)
                    chars[i] = m_Terminal.CharAt(m_Begin + i);
                return new string(chars);
            }
            set
            {
                for (int i = 0; i < m_Length; i++)
                    m_Terminal.SetChar(m_Begin + i, i < value.Length ? value[i] : '\0');
                setModified();
            }
        }

        /// <summary>The field as shown: nulls, and every character of a non-display field, are blanks.</summary>
        public char[] DisplayChars
        {
            get
            {
                bool hidden = (m_Terminal.Attribute(m_Attribute) & Terminal_Constants.ATTR_NONDISPLAY) == Terminal_Constants.ATTR_NONDISPLAY;
                char[] chars = Data.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                    if (hidden || chars[i] == '\0')
                        chars[i] = ' ';
                return chars;
            }
        }

        /// <summary>Where text stands in the displayed field, or -1.</summary>
        public int checkFieldForString(string text)
        {
            return new string(DisplayChars).IndexOf(text, StringComparison.Ordinal);
        }

        public bool fieldContainsString(string text)
        {
            return checkFieldForString(text) != -1;
        }
    }

    public class RW3270FieldList : List<RW3270Field>
    {
    }
}
