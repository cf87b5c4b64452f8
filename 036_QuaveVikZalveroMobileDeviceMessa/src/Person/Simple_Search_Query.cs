/*
 * Models a person search query under the MDMessage root, with header type "SPLQ" and version
 * "1.0". The body carries name parts, a birth date, three search flags and an identification ID,
 * all as strings. The class does no parsing or validation, so the receiver must interpret dates
 * and flag values.
 */
using System;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.MobileDevice.Messages.Person
{
  [XmlRoot("MDMessage")]
  public class SimplePersonListQuery : MobileDeviceMessageBase
  {
    private SimplePersonListQueryBody _body = new SimplePersonListQueryBody();
    public SimplePersonListQueryBody Body
    {
      get { return _body; }
      set { _body = value; }
    }

    public SimplePersonListQuery()
    {
      Header.MessageType = "SPLQ";
      Header.Version = "1.0";
    }
  }

  public class SimplePersonListQueryBody : MDMessageBody
  {
    /// <summary>
    /// The defaults are mixed: names and search flags start null and are left out of the XML when
    /// unset, while birth date and identification ID start empty and always appear as elements.
    /// </summary>
    private string _personGivenName;
    private string _personMiddleName;
    private string _personSurName;
    private string _personBirthDate = string.Empty;
    private string _searchMales;
    private string _searchUnknowns;
    private string _searchFemales;
    private string _identificationID = string.Empty;

    public string PersonGivenName
    {
      get { return _personGivenName; }
      set { _personGivenName = value; }
    }

    public string PersonMiddleName
    {
      get { return _personMiddleName; }
      set { _personMiddleName = value; }
    }

    public string PersonSurName
    {
      get { return _personSurName; }
      set { _personSurName = value; }
    }

    public string PersonBirthDate
    {
      get { return _personBirthDate; }
      set { _personBirthDate = value; }
    }

    /// <summary>
    /// The flag is a string, and nothing here defines which values mean include or exclude.
    /// </summary>
    public string SearchMales
    {
      get { return _searchMales; }
      set { _searchMales = value; }
    }

    public string SearchFemales
    {
      get { return _searchFemales; }
      set { _searchFemales = value; }
    }

    public string SearchUnknowns
    {
      get { return _searchUnknowns; }
      set { _searchUnknowns = value; }
    }

    /// <summary>
    /// The identification id to search for
    /// </summary>
    public string IdentificationID
    {
      get { return _identificationID; }
      set { _identificationID = value; }
    }
  }
}
