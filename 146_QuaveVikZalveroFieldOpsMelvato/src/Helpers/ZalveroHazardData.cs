/*
 * Holds hazard details for one person at one location. It carries name, SSN, address parts, and
 * strings for gun, arrest, warrant, restraining order and caution, along with a list of
 * ZalveroNMSCautionData entries and an alternate list title. Each property reads or writes its
 * backing field directly, with no validation.
 */
using System.Collections.Generic;
 
namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
  /// <summary>
  /// The parameterless constructor leaves every string empty and the caution list null. The full
  /// constructor sets all fields from its arguments.
  /// </summary>
  public class ZalveroHazardData
  {
    private string _LastName = string.Empty;
    private string _FirstName = string.Empty;
    private string _SSN = string.Empty;
    private string _AptOrStreetNumber = string.Empty;
    private string _Town = string.Empty;
    private string _Gun = string.Empty;
    private string _Arrest = string.Empty;
    private string _Warrant = string.Empty;
    private string _RestrainingOrder = string.Empty;
    private string _Caution = string.Empty;
    /// <summary>
    /// This field has no initializer, so it stays null unless the constructor or the setter
    /// supplies a list.
    /// </summary>
    private List<ZalveroNMSCautionData> _nmsCautionList;
    private string _alternateListTitle = string.Empty;
 
    public ZalveroHazardData () { }
 
 
    /// <summary>
    /// Arguments are stored as given, so a null string argument replaces the empty default.
    /// alternateListTitle is optional and falls back to an empty string.
    /// </summary>
    public ZalveroHazardData (string lastName, string firstName, string sSN, string aptOrStreetNumber, string town,
      string gun, string arrest, string warrant, string restrainingOrder, string caution,
      List<ZalveroNMSCautionData> nmsCautionList, string alternateListTitle = "")
    {
      _LastName = lastName;
      _FirstName = firstName;
      _SSN = sSN;
      _AptOrStreetNumber = aptOrStreetNumber;
      _Town = town;
      _Gun = gun;
      _Arrest = arrest;
      _Warrant = warrant;
      _RestrainingOrder = restrainingOrder;
      _Caution = caution;
      _nmsCautionList = nmsCautionList;
      _alternateListTitle = alternateListTitle;
    }
 
    public string LastName
    {
      get { return _LastName; }
      set { _LastName = value; }
    }
 
    public string FirstName
    {
      get { return _FirstName; }
      set { _FirstName = value; }
    }
 
    public string SSN
    {
      get { return _SSN; }
      set { _SSN = value; }
    }
 
    public string AptOrStreetNumber
    {
      get { return _AptOrStreetNumber; }
      set { _AptOrStreetNumber = value; }
    }
 
    public string Town
    {
      get { return _Town; }
      set { _Town = value; }
    }
 
    public string Gun
    {
      get { return _Gun; }
      set { _Gun = value; }
    }
 
    public string Arrest
    {
      get { return _Arrest; }
      set { _Arrest = value; }
    }
 
    public string Warrant
    {
      get { return _Warrant; }
      set { _Warrant = value; }
    }
 
    public string RestrainingOrder
    {
      get { return _RestrainingOrder; }
      set { _RestrainingOrder = value; }
    }
 
    public string Caution
    {
      get { return _Caution; }
      set { _Caution = value; }
    }
 
    public string AlternateListTitle
    {
      get { return _alternateListTitle; }
      set { _alternateListTitle = value; }
    }

    /// <summary>
    /// The getter returns the stored list itself, so changes a caller makes to that list show up in
    /// this object.
    /// </summary>
    public List<ZalveroNMSCautionData> NmsCautionList
    {
      get { return _nmsCautionList; }
      set { _nmsCautionList = value; }
    }
  }
}
