/*
 * Holds one message record: the text as received, a working message string, and headers kept in a
 * SortedList ordered by integer key.
 */
using System.Collections.Generic;

namespace QuaveVik.TorriRex.Utility
{
    internal partial class ZalveroMessage
    {
        #region Private fields

        /// <summary>
        /// SortedList keeps keys in ascending order and throws when a key already present is added.
        /// </summary>
        private SortedList<int, ZalveroRMsg.strMsgZALVEROMessageV2> _messageHeaders = new SortedList<int, ZalveroRMsg.strMsgZALVEROMessageV2>();
        private string _message = string.Empty;
        private string _originalMessage = string.Empty;

        #endregion

        #region Constructor

        public ZalveroMessage()
        {
        }

        public ZalveroMessage(string messageRecord)
        {
            // Stored before parseZalveroMessage runs, so it keeps the record exactly as passed in.
            _originalMessage = messageRecord;
            parseZalveroMessage(messageRecord);
        }

        #endregion

        #region public properties
        public SortedList<int, ZalveroRMsg.strMsgZALVEROMessageV2> MessageHeaders
        {
            get { return _messageHeaders; }
            // The setter replaces the whole list, and a null assignment is stored as it is.
            set { _messageHeaders = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public string OriginalMessage
        {
            get { return _originalMessage; }
            set { _originalMessage = value; }
        }

        #endregion
    }
}
