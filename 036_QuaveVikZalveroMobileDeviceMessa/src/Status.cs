/*
 * Models a status message under the MDMessage root, with header type "MDSM" and version "1.0". Its
 * body holds a StatusType and a Text, both defaulting to empty strings, so each is written even
 * when unset.
 */
using System;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.MobileDevice.Messages
{
  [XmlRoot("MDMessage")]
  public class StatusMessage : MobileDeviceMessageBase
  {
    public StatusMessage()
    {
      Header.MessageType = "MDSM";
      Header.Version = "1.0";
    }

    private StatusMessageBody _body = new StatusMessageBody();
    public StatusMessageBody Body
    {
      get { return _body; }
      set { _body = value; }
    }
  }

  public class StatusMessageBody : MDMessageBody
  {

    private string _statusType = string.Empty;
    public string StatusType
    {
      get { return _statusType; }
      set { _statusType = value; }
    }

    private string _text = string.Empty;
    public string Text
    {
      get { return _text; }
      set { _text = value; }
    }
  }
}
