/*
 * Holds one recorded reply (its bytes, where it came from and a name), read and replaced through
 * plain properties; the parameterless constructor uses the same "Unknown"/"None" fallback that
 * nextConv builds once its list runs out.
 */
namespace VelnoLix
{
    public class Conversation
    {
        private byte[] m_Response;
        public byte[] Response
        {
            get { return m_Response; }
            set { m_Response = value; }
        }

        private string m_Origin;
        public string Origin
        {
            get { return m_Origin; }
            set { m_Origin = value; }
        }



        private string m_ResponseName;
        public string ResponseName
        {
            get { return m_ResponseName; }
            set { m_ResponseName = value; }
        }

        public Conversation()
        {
            m_Response = new byte[] { 5, 255, 239 };
            m_Origin = "Unknown";
            m_ResponseName = "None";
        }

        /// <summary>
        /// Both constructors store the same three values and differ only in argument order; the
        /// byte array is kept by reference, not copied.
        /// </summary>
        public Conversation(byte[] Response, string Origin, string ResponseName)
        {
            m_Response = Response;
            m_Origin = Origin;
            m_ResponseName = ResponseName;
        }
        public Conversation(string Origin, byte[] Response, string ResponseName)
        {
            m_Response = Response;
            m_Origin = Origin;
            m_ResponseName = ResponseName;
        }
    }
}
