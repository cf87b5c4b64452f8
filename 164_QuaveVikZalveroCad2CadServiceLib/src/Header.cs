/*
 * Holds routing and identity fields for a message, marked Serializable so that it can travel
 * inside Cad2CadExchangeFault. Every field is a string and nothing here checks or parses them.
 */
using System;

namespace QuaveVik.Zalvero.Cad2Cad.ServiceLibrary
{
    [Serializable]
    public class Header
    {
        public String TransID { get; set; }
        public String QueryType { get; set; }
        public String QueueName { get; set; }
        public String FromServer { get; set; }
        public String FromID { get; set; }
        public String ToID { get; set; }
        public String OperatorID { get; set; }
        public String WSID { get; set; }
        public String Agency { get; set; }
        public String Jurisdiction { get; set; }
        public String Zone { get; set; }
        /// <summary>
        /// Kept as text, like TimeStamp, so callers must parse and validate it themselves.
        /// </summary>
        public String MaxReplies { get; set; }
        public String TimeStamp { get; set; }
    }
}
