/*
 * Models a chat message as XML with the root element MDMessage: a header inherited from
 * MobileDeviceMessageBase, plus a body holding a chat identifier, the message text, and wrapped
 * lists of sender and receiver IDs. The constructor stamps the header with type code "XWCM" and
 * version "1.0". The body and both lists start as empty instances, not null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.MobileDevice.Messages.Chat
{
  [XmlRoot("MDMessage")]
  public class MelmeDorChatMessage : MobileDeviceMessageBase
  {
    private MelmeDorChatMessageBody _body = new MelmeDorChatMessageBody();
    
    /// <summary>
    /// Declared as a new member rather than an override of the base Body, so code that holds the
    /// message as MobileDeviceMessageBase reads null, while this typed property returns the chat
    /// body.
    /// </summary>
    public MelmeDorChatMessageBody Body
    {
      get { return _body; }
      set { _body = value; }
    }

    /// <summary>
    /// XmlSerializer runs this constructor before reading XML. An incoming Header element replaces
    /// the whole header object, so "XWCM" survives only when the XML has no Header.
    /// </summary>
    public MelmeDorChatMessage()
    {
      Header.MessageType = "XWCM";
      Header.Version = "1.0";
    }
  }

  public class MelmeDorChatMessageBody : MDMessageBody
  {
    /// <summary>
    /// Both strings start null, and XmlSerializer leaves out a null string, so an unset field is
    /// missing from the XML rather than written as an empty element.
    /// </summary>
    [XmlElement]
    public string ChatMessageIdentification
    {
      get { return _chatMessageIdentification; }
      set { _chatMessageIdentification = value; }
    }
    private string _chatMessageIdentification;

    [XmlElement]
    public string ChatMessage
    {
      get { return _chatMessage; }
      set { _chatMessage = value; }
    }
    private string _chatMessage;

    /// <summary>
    /// This is a wrapped list. Senders appear as
    /// &lt;ChatMessageSenders&gt;&lt;MelmeDorChatMessageSender&gt;, and an empty, non-null list still
    /// writes the wrapper.
    /// </summary>
    [XmlArray("ChatMessageSenders"), XmlArrayItem("MelmeDorChatMessageSender")]
    public List<MelmeDorChatMessageSender> ChatMessageSenders
    {
      get { return _chatMessageSenders; }
      set { _chatMessageSenders = value; }
    }
    private List<MelmeDorChatMessageSender> _chatMessageSenders = new List<MelmeDorChatMessageSender>();

    /// <summary>
    /// Same wrapped shape as the senders: one &lt;MelmeDorChatMessageReceiver&gt; per entry inside
    /// &lt;ChatMessageReceivers&gt;.
    /// </summary>
    [XmlArray("ChatMessageReceivers"), XmlArrayItem("MelmeDorChatMessageReceiver")]
    public List<MelmeDorChatMessageReceiver> ChatMessageReceivers
    {
      get { return _chatMessageReceivers; }
      set { _chatMessageReceivers = value; }
    }
    private List<MelmeDorChatMessageReceiver> _chatMessageReceivers = new List<MelmeDorChatMessageReceiver>(); 
  }

  /// <summary>
  /// XmlSerializer ignores [Serializable] and writes the public IdentificationID as a child
  /// element, or leaves it out while it is null.
  /// </summary>
  [Serializable]
  public class MelmeDorChatMessageSender
  {
    public string IdentificationID
    {
      get { return _identificationID; }
      set { _identificationID = value; }
    }
    private string _identificationID;
  }

  [Serializable]
  public class MelmeDorChatMessageReceiver
  {
    public string IdentificationID
    {
      get { return _identificationID; }
      set { _identificationID = value; }
    }
    private string _identificationID;
  }
}
