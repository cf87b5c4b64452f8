/*
 * Holds six classification strings for an entry, each a read-write property marked [DataMember],
 * so a data contract serializer reads and writes all six through those properties. No value is
 * checked or derived.
 */
using System.Runtime.Serialization;

namespace Zalvero.DataModel.Calendar.HelperClasses
{
   /// <summary>
   /// Because the class is a [DataContract], only members marked [DataMember] are serialized, so
   /// any new property needs that attribute to round-trip.
   /// </summary>
   [DataContract]
  public class EntryDefinition
  {
      #region Private
      /// <summary>
      /// No constructor sets these fields, so each stays null until assigned or filled by
      /// deserialization.
      /// </summary>
      private string entrySystem;
      private string entryType;
      private string entryGroup;
      private string entrySubType;
      private string entryStatus;
      private string entryStatusDescription;
      #endregion
      #region Public
      /// <summary>
      /// Entry system.
      /// </summary>
      [DataMember]
      public string EntrySystem
      {
          get { return entrySystem; }
          set { entrySystem = value; }
      }
      /// <summary>
      /// Entry type.
      /// </summary>
      [DataMember]
      public string EntryType
      {
          get { return entryType; }
          set { entryType = value; }
      }
      /// <summary>
      /// Entry group.
      /// </summary>
      [DataMember]
      public string EntryGroup
      {
          get { return entryGroup; }
          set { entryGroup = value; }
      }
      /// <summary>
      /// Entry subtype.
      /// </summary>
      [DataMember]
      public string EntrySubType
      {
          get { return entrySubType; }
          set { entrySubType = value; }
      }
      /// <summary>
      /// Entry status.
      /// </summary>
      [DataMember]
      public string EntryStatus
      {
          get { return entryStatus; }
          set { entryStatus = value; }
      }
      /// <summary>
      /// Entry status Description.
      /// </summary>
      [DataMember]
      public string EntryStatusDescription
      {
          get { return entryStatusDescription; }
          set { entryStatusDescription = value; }
      }
      #endregion
  }
}
