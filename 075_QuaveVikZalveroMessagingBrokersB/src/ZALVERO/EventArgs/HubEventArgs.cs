/*
 * Event argument types that each carry one or two values for the event board and for list view
 * updates: a key, a shutdown flag, an admin text, a switch or cross-agency message (the latter
 * with a remote address), a list view row or its string cells, a processed count, and a status
 * text. Each class takes its values in its only constructor, keeps them in private fields and
 * exposes them through read-write properties, so a handler can change a value after the event is
 * raised. No constructor checks its arguments; nulls are stored as given.
 */
using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs
{
    /// <summary>
    /// Identifies the list entry by its key value; the class does no matching itself, and a null or
    /// empty key is kept as passed.
    /// </summary>
    public class DeleteXAMessageListEventArgs : System.EventArgs
    {
        private string _keyValue;

        public DeleteXAMessageListEventArgs(string keyValue)
        {
            _keyValue = keyValue;
        }

        public string KeyValue
        {
            get { return _keyValue; }
            set { _keyValue = value; }
        }
    }

    public class ZalveroSwitchShutdownMessageEventArgs : System.EventArgs
    {
        private bool _shutdown;

        public ZalveroSwitchShutdownMessageEventArgs(bool shutdown)
        {
            _shutdown = shutdown;
        }

        public bool Shutdown
        {
            get { return _shutdown; }
            set { _shutdown = value; }
        }
    }
    
    public class PostAdminMessageEventArgs : System.EventArgs
    {
        /// <summary>
        /// The empty-string default is always overwritten by the constructor, so passing null
        /// leaves AdminMessage null.
        /// </summary>
        string _adminMessage = string.Empty;
        
        public PostAdminMessageEventArgs(string adminMessage)
        {
            _adminMessage = adminMessage;
        }

        public string AdminMessage
        {
            get { return _adminMessage; }
            set { _adminMessage = value; }
        }
    }

    public class SendMessageToZalveroSwitchEventArgs : System.EventArgs
    {
        private MsgZALVEROMessageString _switchMessage;

        public SendMessageToZalveroSwitchEventArgs(MsgZALVEROMessageString switchMessage)
        {
            _switchMessage = switchMessage;
        }

        public MsgZALVEROMessageString SwitchMessage
        {
            get { return _switchMessage; }
            set { _switchMessage = value; }
        }
    }

    /// <summary>
    /// The remote address defaults to empty, but the constructor always assigns it, so a null
    /// argument leaves RemoteAddress null.
    /// </summary>
    public class SendXAMessageToProviderEventArgs : System.EventArgs
    {
        private MsgZALVEROMessageString _xaMessage;
        private string _remoteAddress = string.Empty;

        public SendXAMessageToProviderEventArgs(MsgZALVEROMessageString xaMessage, string remoteAddress)
        {
            _xaMessage = xaMessage;
            _remoteAddress = remoteAddress;
        }

        public MsgZALVEROMessageString XAMessage
        {
            get { return _xaMessage; }
            set { _xaMessage = value; }
        }

        public string RemoteAddress
        {
            get { return _remoteAddress; }
            set { _remoteAddress = value; }
        }
    }

    /// <summary>
    /// Holds the ListViewItem by reference, so any change a handler makes to it changes the same
    /// item the sender passed in.
    /// </summary>
    public class UpdateMessageListEventArgs : System.EventArgs
    {
        private ListViewItem _lvi;

        public UpdateMessageListEventArgs(ListViewItem lvi)
        {
            _lvi = lvi;
        }

        public ListViewItem Lvi
        {
            get { return _lvi; }
            set { _lvi = value; }
        }
    }

    public class UpdateMessagesProcessedEventArgs : System.EventArgs
    {
        private Int32 _messagesProcessed;

        public UpdateMessagesProcessedEventArgs(Int32 messagesProcessed)
        {
            _messagesProcessed = messagesProcessed;
        }

        public Int32 MessagesProcessed
        {
            get { return _messagesProcessed; }
            set { _messagesProcessed = value; }
        }
    }
    
    /// <summary>
    /// Same shape as UpdateXAMessageStatusEventArgs; the two differ only by type, so a subscriber
    /// that filters with an is check, as MsgUtils does for trace events, can route them apart.
    /// </summary>
    public class UpdateMessageStatusEventArgs : System.EventArgs
    {
        string _messagesStatus = string.Empty;
        
        public UpdateMessageStatusEventArgs(string messagesStatus)
        {
            _messagesStatus = messagesStatus;
        }

        public string MessagesStatus
        {
            get { return _messagesStatus; }
            set { _messagesStatus = value; }
        }
    }
   
    
    public class UpdateXAMessageListEventArgs : System.EventArgs
    {
        /// <summary>
        /// The array is stored by reference, so editing its elements after raising the event
        /// changes what later handlers read.
        /// </summary>
        private string[] _listViewItem;

        public UpdateXAMessageListEventArgs(string[] listViewItem)
        {
            _listViewItem = listViewItem;
        }

        public string[] ListViewItem
        {
            get { return _listViewItem; }
            set { _listViewItem = value; }
        }
    }

    public class UpdateXAMessagesProcessedEventArgs : System.EventArgs
    {
        private Int32 _messagesProcessed;

        public UpdateXAMessagesProcessedEventArgs(Int32 messagesProcessed)
        {
            _messagesProcessed = messagesProcessed;
        }

        public Int32 MessagesProcessed
        {
            get { return _messagesProcessed; }
            set { _messagesProcessed = value; }
        }
    }

    public class UpdateXAMessageStatusEventArgs : System.EventArgs
    {
        string _messagesStatus = string.Empty;

        public UpdateXAMessageStatusEventArgs(string messagesStatus)
        {
            _messagesStatus = messagesStatus;
        }

        public string MessagesStatus
        {
            get { return _messagesStatus; }
            set { _messagesStatus = value; }
        }
    }
} 
