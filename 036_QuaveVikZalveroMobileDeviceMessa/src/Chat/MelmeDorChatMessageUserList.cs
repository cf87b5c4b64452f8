/*
 * Models the chat user list message under the MDMessage root, with header type "XWCU" and version
 * "1.0". Its body carries a wrapped list of users, each with an ID and a description, plus a
 * list-type string.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.MobileDevice.Messages.Chat
{
  [XmlRoot("MDMessage")]
  public class MelmeDorChatMessageUserList : MobileDeviceMessageBase
  {
    private MelmeDorChatMessageUserListBody _body = new MelmeDorChatMessageUserListBody();

    public MelmeDorChatMessageUserListBody Body
    {
      get { return _body; }
      set { _body = value; }
    }

    public MelmeDorChatMessageUserList()
    {
      Header.MessageType = "XWCU";
      Header.Version = "1.0";
    }

  }

  public class MelmeDorChatMessageUserListBody : MDMessageBody
  {
    /// <summary>
    /// Element names come from the attributes, not the backing field, so users are written as
    /// &lt;ChatUsers&gt;&lt;MelmeDorChatMessageUser&gt;.
    /// </summary>
    [XmlArray("ChatUsers"), XmlArrayItem("MelmeDorChatMessageUser")]
    public List<MelmeDorChatMessageUser> ChatUsers
    {
      get { return _chatMessageUsers; }
      set { _chatMessageUsers = value; }
    }
    /// <summary>
    /// Starts as an empty list, so the &lt;ChatUsers&gt; wrapper is written even with no users,
    /// unless the list is set to null.
    /// </summary>
    private List<MelmeDorChatMessageUser> _chatMessageUsers = new List<MelmeDorChatMessageUser>();

    [XmlElement]
    public string ChatUserListType
    {
      get { return _chatMessageUserListType; }
      set { _chatMessageUserListType = value; }
    }
    /// <summary>
    /// Defaults to an empty string rather than null, so a fresh body still writes an empty
    /// &lt;ChatUserListType/&gt; element.
    /// </summary>
    private string _chatMessageUserListType = string.Empty;
  }

  /// <summary>
  /// Both fields start null, so a user with no description is written with only its
  /// IdentificationID element.
  /// </summary>
  [Serializable]
  public class MelmeDorChatMessageUser
  {
    public string IdentificationID
    {
      get { return _identificationID; }
      set { _identificationID = value; }
    }
    private string _identificationID;

    public string Description
    {
      get { return _description; }
      set { _description = value; }
    }
    private string _description;
  }
}
