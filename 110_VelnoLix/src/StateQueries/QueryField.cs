/*
 * Holds one named screen field of a TN3270 query: its position, expected length and the data
 * written to or read from it. Position is kept both as a buffer address and as 1-based row and
 * column. The constructors that take an address, or a row and column, compute the other form,
 * while the property setters store only what they are given. Data starts empty, and hasData
 * reports whether anything has been put in it.
 */
using System.Linq;
using VelnoLix.TN3270_Terminal;

namespace VelnoLix.StateQueries
{
    /// <summary>
    /// These models represent information that can be parsed from TN3270
    /// </summary>
    public class QueryField
    {
        private string m_name = "";
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        private string m_data = "";
        public string Data
        {
            get { return m_data; }
            set { m_data = value; }
        }
        private int m_length = 0;
        public int Length
        {
            get { return m_length; }
            set { m_length = value; }
        }
        private int m_address = 0;
        public int Address
        {
            get { return m_address; }
            set { m_address = value; }
        }
        private int m_row = 0;
        public int Row
        {
            get { return m_row; }
            set { m_row = value; }
        }
        private int m_col = 0;
        public int Col
        {
            get { return m_col; }
            set { m_col = value; }
        }

        public QueryField() { }
        public QueryField(string Name) { m_name = Name; }
        public QueryField(string Name, int Address)
        {
            m_name = Name;
            m_address = Address;
            convertAddress(Address);
        }
        public QueryField(string Name, int Row, int Col)
        {
            m_name = Name;
            m_row = Row;
            m_col = Col;
            convertAddress(Row, Col);
        }
        public QueryField(string Name, int Row, int Col, int Length)
        {
            m_name = Name;
            m_row = Row;
            m_col = Col;
            convertAddress(Row, Col);
            m_length = Length;
        }
        ~QueryField() { }

        /// <summary>
        /// An empty string counts as no data.
        /// </summary>
        public bool hasData() { return (m_data.Length > 0); }

        /// <summary>
        /// Treats the address as an offset in an 80-column buffer: address 85 gives row 85/80+1 = 2
        /// and column 85%80+1 = 6.
        /// </summary>
        private void convertAddress(int Address)
        {
            int row = (Address / 80) + 1;
            int col = (Address % 80) + 1;
            m_row = row;
            m_col = col;
        }

        /// <summary>
        /// Delegates to Terminal_Constants so the address is computed the same way the terminal
        /// code computes it.
        /// </summary>
        private void convertAddress(int Row, int Col)
        {
            m_address = Terminal_Constants.findBufferAddressFromRowAndColumn(Row, Col);
        }
    }
}
