/*
 * Models the person detail reply under the MDMessage root, with header type "SPDR" and version
 * "1.0". The body pairs a UniqueID with a free-text Report. Both default to empty strings, so each
 * appears in the XML even when it is never set.
 */
using System;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.MobileDevice.Messages.Person
{
  [XmlRoot("MDMessage")]
  public class SimplePersonDetailReply : MobileDeviceMessageBase
  {
    public SimplePersonDetailReply()
    {
      Header.MessageType = "SPDR";
      Header.Version = "1.0";
    }

    private SimplePersonDetailReplyBody _body = new SimplePersonDetailReplyBody();
    public SimplePersonDetailReplyBody Body
    {
      get { return _body; }
      set { _body = value; }
    }
  }

  public class SimplePersonDetailReplyBody : MDMessageBody
  {
    private string _uniqueID = string.Empty;
    public string UniqueID
    {
      get { return _uniqueID; }
      set { _uniqueID = value; }
    }

    private string _report = string.Empty;
    public string Report
    {
      get { return _report; }
      set { _report = value; }
    }

  }
}
