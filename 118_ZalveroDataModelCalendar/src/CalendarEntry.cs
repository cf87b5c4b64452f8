using System;
using Zalvero.DataModel.Calendar.HelperClasses;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Zalvero.DataModel.Calendar
{
    /// <summary>
    /// Maintains the data for calendar entry.
    /// </summary>
    [DataContract]
   public class CalendarEntry
    {
       /// <summary>
       /// Initializes a new instance of the <see cref="CalendarEntry"/> class.
       /// </summary>
        public CalendarEntry()
        {
            // These defaults exist only for instances built in code. DataContractSerializer does
            // not run the constructor, so a deserialized entry holds null for any member missing
            // from its input.
            locationDefinition = new LocationDefinition();
            entryDefinition = new EntryDefinition();
            personnelDefinition = new ObservableCollection<PersonnelDefinition>();
            unitDefinition = new ObservableCollection<UnitDefinition>();
        }
        #region Private
        DateTime startDate;
        DateTime endDate;
        DateTime displayStartDate;
        DateTime displayEndDate;
        string itemID;
        string description;
        string jurisdiction;
        bool dateRangeDisplay;
        /// <summary>
        /// The true default likewise applies only to new instances. A deserialized entry whose data
        /// lacks DisplayTime reads false.
        /// </summary>
        bool displayTime = true;
        bool deserializing;
        EntryDefinition entryDefinition;
        LocationDefinition locationDefinition;
        ObservableCollection<PersonnelDefinition> personnelDefinition;
        ObservableCollection<UnitDefinition> unitDefinition;
        #endregion
        #region Public
        /// <summary>
        /// Start date.
        /// </summary>
       [DataMember]
       public DateTime StartDate
       {
           get { return startDate; }
           set 
           {
               // Outside deserialization, setting StartDate also overwrites DisplayStartDate, so a
               // different display start must be assigned after StartDate. For example, setting
               // DisplayStartDate to the 3rd and then StartDate to the 1st leaves both at the 1st.
               startDate = value;
               if (!deserializing)
                   displayStartDate = startDate;
           }
       }
        /// <summary>
        /// End date.
        /// </summary>
       [DataMember]
       public DateTime EndDate
       {
           get { return endDate; }
           set 
           { 
               // Same coupling as StartDate: a different DisplayEndDate must be assigned after
               // EndDate, or it is lost.
               endDate = value;
               if (!deserializing)
                   displayEndDate = endDate;
           }
       }
        /// <summary>
        /// Display start date.
        /// </summary>
       [DataMember]
       public DateTime DisplayStartDate
       {
           get { return displayStartDate; }
           // This setter is the only way to make the display range differ from StartDate. Nothing
           // here keeps it before DisplayEndDate or inside the real range.
           set { displayStartDate = value;}
       }
        /// <summary>
        /// Display end date.
        /// </summary>
       [DataMember]
       public DateTime DisplayEndDate
       {
           get { return displayEndDate; }
           set { displayEndDate = value;}
       }
        /// <summary>
        /// Item ID.
        /// </summary>
       [DataMember]
       public string ItemID
       {
           get { return itemID; }
           set { itemID = value; }
       }
        /// <summary>
        /// Description.
        /// </summary>
       [DataMember]
       public string Description
       {
           get { return description; }
           set { description = value; }
       }
        /// <summary>
        /// Jurisdiction.
        /// </summary>
       [DataMember]
       public string Jurisdiction
       {
           get { return jurisdiction; }
           set { jurisdiction = value; }
       }
        /// <summary>
        /// Date Range display.
        /// </summary>
       [DataMember]
        public bool RangeDisplay
        {
            get { return dateRangeDisplay; }
            set { dateRangeDisplay = value; }
        }
        /// <summary>
        /// Time display.
        /// </summary>
       [DataMember]
        public bool DisplayTime
        {
            get { return displayTime; }
            set { displayTime = value; }
        }
        /// <summary>
        /// Entry definition.
        /// </summary>
       [DataMember]
       public EntryDefinition EntryDefinition 
       {
           get { return entryDefinition; }
           // These setters accept null and replace the instance outright. Code still holding the
           // earlier object or collection keeps the old one.
           set { entryDefinition = value; }
       }
        /// <summary>
        /// Location definition.
        /// </summary>
       [DataMember]
       public LocationDefinition LocationDefinition
       {
           get { return locationDefinition; }
           set { locationDefinition = value; }
       }
        /// <summary>
        /// Personnel.
        /// </summary>
       [DataMember]
       public ObservableCollection<PersonnelDefinition> PersonnelDefinition
       {
           get { return personnelDefinition; }
           set { personnelDefinition = value; }
       }
        /// <summary>
        /// units.
        /// </summary>
       [DataMember]
       public ObservableCollection<UnitDefinition> UnitDefinition
       {
           get { return unitDefinition; }
           set { unitDefinition = value; } 
       }

       [OnDeserializing]
       private void OnDeserializing(StreamingContext context)
       {
           deserializing = true;
       }

       [OnDeserialized]
       private void OnDeserialized(StreamingContext context)
       {
           deserializing = false;
       }
        #endregion
    }
}
