/*
 * Holds four lists of location names for an entry, each an ObservableCollection<String> exposed as
 * a serialized read-write property. The constructor gives each list an empty collection so new
 * instances can be added to at once; the setters replace the whole collection and accept null.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Zalvero.DataModel.Calendar.HelperClasses
{
    [DataContract]
    public class LocationDefinition
    {
        /// <summary>
        /// A data contract serializer does not run this constructor, so after deserialization a
        /// list missing from the input stays null rather than empty.
        /// </summary>
        public LocationDefinition()
        {
            station = new ObservableCollection<String>();
            serviceArea = new ObservableCollection<String>();
            zone = new ObservableCollection<String>();
            district = new ObservableCollection<String>();
        }
        #region Private
        private ObservableCollection<String> district;
        private ObservableCollection<String> zone;
        private ObservableCollection<String> serviceArea;
        private ObservableCollection<String> station;
        #endregion


        #region Public
        /// <summary>
        /// Returns the list of Districts.
        /// </summary>
        [DataMember]
         public ObservableCollection<String> District
         {
             // Returns the stored collection itself, so callers that add or remove names change
             // this instance's list and raise its change notifications.
             get { return district; }
             set { district = value; }
         }
        /// <summary>
        /// Returns the list of Zones.
        /// </summary>
        [DataMember]
         public ObservableCollection<String> Zone
         {
             get { return zone; }
             set { zone = value; }
         }
        /// <summary>
        /// Returns the list of Service Area.
        /// </summary>
        [DataMember]
         public ObservableCollection<String> ServiceArea
         {
             get { return serviceArea; }
             set { serviceArea = value; }
         }
        /// <summary>
        /// Returns the list of Stations.
        /// </summary>

        [DataMember]
         public ObservableCollection<String> Station
         {
             get { return station; }
             set { station = value; }
         }
        #endregion
    }
}
