/*
 * Models the person search reply under the MDMessage root, with header type "SPLR" and version
 * "1.0". The body holds a flat list of matched people, each with name parts, birth date, address,
 * gender and identification ID as strings.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.MobileDevice.Messages.Person
{
  [XmlRoot("MDMessage")]
  public class SimplePersonListReply : MobileDeviceMessageBase
  {
    public SimplePersonListReply()
    {
      Header.MessageType = "SPLR";
      Header.Version = "1.0";
    }

    private SimplePersonListReplyBody _body = new SimplePersonListReplyBody();
    public SimplePersonListReplyBody Body
    {
      get { return _body; }
      set { _body = value; }
    }
  }

  public class SimplePersonListReplyBody : MDMessageBody
  {
    private List<SimplePersonListReplyItem> _persons = new List<SimplePersonListReplyItem>();
    /// <summary>
    /// [XmlElement] on a list removes the wrapper, so each item becomes a repeated &lt;Persons&gt;
    /// element directly under the body. For example, two matches give two sibling &lt;Persons&gt;
    /// elements, and an empty list writes none. This differs from the wrapped chat lists.
    /// </summary>
    [XmlElement]
    public List<SimplePersonListReplyItem> Persons
    {
      get { return _persons; }
      set { _persons = value; }
    }
  }

  /// <summary>
  /// Name fields start null and are left out when unset. Birth date, address, gender and ID start
  /// empty, so they always appear as elements.
  /// </summary>
  public class SimplePersonListReplyItem
  {
    private string _personGivenName;
    public string PersonGivenName
    {
      get { return _personGivenName; }
      set { _personGivenName = value; }
    }

    /// <summary>
    /// The person middle name
    /// </summary>
    private string _personMiddleName;
    public string PersonMiddleName
    {
      get { return _personMiddleName; }
      set { _personMiddleName = value; }
    }

    /// <summary>
    /// The person last name
    /// </summary>
    private string _personSurName;
    public string PersonSurName
    {
      get { return _personSurName; }
      set { _personSurName = value; }
    }

    /// <summary>
    /// The person birthdate
    /// </summary>
    private string _personBirthDate = string.Empty;
    public string PersonBirthDate
    {
      get { return _personBirthDate; }
      set { _personBirthDate = value; }
    }

    /// <summary>
    /// The person address 
    /// </summary>
    private string _address = string.Empty;
    public string Address
    {
      get { return _address; }
      set { _address = value; }
    }

    /// <summary>
    /// The person gender
    /// </summary>
    private string _gender = string.Empty;
    public string Gender
    {
      get { return _gender; }
      set { _gender = value; }
    }

    /// <summary>
    /// The person provided Identification ID
    /// </summary>
    private string _identificationID = string.Empty;
    public string IdentificationID
    {
      get { return _identificationID; }
      set { _identificationID = value; }
    }
  }
}
