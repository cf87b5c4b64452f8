/*
 * Models a query for one person's detail under the MDMessage root, with header type "SPDQ" and
 * version "1.0". The body holds only UniqueID, which defaults to an empty string and so is always
 * written.
 */
using System;
using System.Xml.Serialization;


namespace QuaveVik.Zalvero.MobileDevice.Messages.Person
{
  [XmlRoot("MDMessage")]
  public class SimplePersonDetailQuery : MobileDeviceMessageBase
  {
    public SimplePersonDetailQuery()
    {
      Header.MessageType = "SPDQ";
      Header.Version = "1.0";
    }

    private SimplePersonDetailQueryBody _body = new SimplePersonDetailQueryBody();
    public SimplePersonDetailQueryBody Body
    {
      get { return _body; }
      set { _body = value; }
    }

  }

  public class SimplePersonDetailQueryBody : MDMessageBody
  {
    private string _uniqueID = string.Empty;
    public string UniqueID
    {
      get { return _uniqueID; }
      set { _uniqueID = value; }
    }
  }
}
