using System;
using System.Linq;

namespace Zalvero.Business.Calendar
{
    /// <summary>
    /// Identifications take the form of several data points concatenated with the ':' character.
    /// <example>
    /// CA:CA0010100:AB09001:0
    /// </example>
    /// The first part is the state. 
    /// The second is the fire department ID, the third is the incident number.
    /// The last element is the exposure number.
    /// </summary>
    public static class UniqueIdHelper
    {
        /// <summary>
        /// Gives the year followed by a two-digit month and day. Month 3 and day 5 end the string
        /// in "0305". The year is not padded.
        /// </summary>
        private static string ConvertDateToZalveroDate(DateTime dateToConvert)
        {
            string newDate;
            string year = dateToConvert.Year.ToString();
            string month = dateToConvert.Month.ToString("00");
            string day = dateToConvert.Day.ToString("00");
            newDate = year + month+ day;
           
            return newDate;
        }

        /// <summary>
        /// Field order is State:FDID:IncidentNum:Exposure, which differs from the parameter order.
        /// A part containing ':' shifts every later field when the id is split.
        /// </summary>
        public static string GetUniqueIncident(string IncidentNum, string Exposure, string FDID, string State)
        {
            return State + ":" + FDID + ":" + IncidentNum + ":" + Exposure;
        }

        /// <summary>
        /// Returns the third field, the incident number. An id with fewer than three fields throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string GetCaseFromUniqueIncident(string UniqueIncident)
        {
            string[] stringSeparators = new string[] { ":" };
            string[] idSplit = UniqueIncident.Split(stringSeparators, StringSplitOptions.None);

            return idSplit[2];
        }

        /// <summary>
        /// Parses a FireIncidentItem Id and fills in the attributes.
        /// </summary>
        /// <param name="ItemId">Unique ID of the FireIncidentItem.</param>
        /// <param name="FDID">Fire department ID.</param>
        /// <param name="IncidentNum">Incident number.</param>
        /// <param name="Exposure">Exposure value.</param>
        public static void GetFireIncidentAttributes(string ItemId, ref string State, ref string FDID, ref string IncidentNum, ref string Exposure)
        {
            // Fields past the fourth are ignored. Ref arguments for fields the id lacks keep the
            // caller's values. The other parse methods below behave the same way.
            string[] eventSplit = ItemId.Split(':');
            for (int i = 0; i < eventSplit.Length; i++)
            {
                if (i == 0)
                {
                    State = eventSplit[i];
                }
                if (i == 1)
                {
                    FDID = eventSplit[i];
                }
                if (i == 2) 
                {
                   
                    IncidentNum = eventSplit[i];
                }
                if (i == 3) 
                {
                    Exposure = eventSplit[i];
                }
            }
        }

        /// <summary>
        /// Returns a Unique Equipment Id from the Id and CategoryId
        /// </summary>
        /// <param name="equipID">Id</param>
        /// <param name="categoryId">CategoryId</param>
        /// <returns></returns>
        public static string GetUniqueEquipId(string equipID, string categoryId)
        {
            // Field 0 is equipID and field 1 is categoryId, matching GetEquipmentAttributes.
            return equipID + ":" + categoryId;
        }

        /// <summary>
        /// Gets the equipment attributes from the given Unique Equipment Id.
        /// </summary>
        /// <param name="ItemId">EquipmentItem ID</param>
        /// <param name="EquipmentId">Equipment Id attribute</param>
        /// <param name="CategoryId">Category Id attribute</param>
        public static void GetEquipmentAttributes(string ItemId, ref string EquipmentId, ref string CategoryId)
        {
            string[] eventSplit = ItemId.Split(':');
            for (int i = 0; i < eventSplit.Length; i++)
            {
                if (i == 0)
                {
                    EquipmentId = eventSplit[i];
                }
                if (i == 1)
                {
                    CategoryId = eventSplit[i];
                }
            }
        }

        /// <summary>
        /// Gets a unique course Id, for use as the itemId of course calendar entry item
        /// </summary>
        /// <param name="courseDate"></param>
        /// <param name="courseNum"></param>
        /// <returns></returns>
        public static string GetUniqueCourseId(DateTime courseDate,  string courseNum)
        {
            // ToShortDateString uses the current culture, and GetCourseAttributes reads it back
            // with DateTime.Parse. Both must run under the same culture.
            return courseDate.ToShortDateString() + ":" + courseNum;
        }

        /// <summary>
        /// Field 0 is parsed as a date and field 1 becomes CourseNumber. A first field that is not
        /// a date throws FormatException.
        /// </summary>
        public static void GetCourseAttributes(string ItemId, ref DateTime CourseDate, ref string Sequence,
            ref string CourseNumber)
        {
            string[] eventSplit = ItemId.Split(':');
            for (int i = 0; i < eventSplit.Length; i++)
            {
                if (i == 0)
                {
                    CourseDate = DateTime.Parse(eventSplit[i]);
                }
                if (i == 1)
                {
                    CourseNumber = eventSplit[i];
                }
            }
        }

        /// <summary>
        /// Returns a unique vehicle maintenance id
        /// </summary>
        /// <param name="vehicleId"></param>
        /// <param name="sequence"></param>
        /// <param name="type"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>Unique ID</returns>
        public static string GetUniqueVehicleMaintenance(string vehicleId, string sequence, string type, DateTime startDate, DateTime endDate)
        {
            // Five fields: vehicleId:sequence:type:start:end, with both dates in
            // ConvertDateToZalveroDate form.
            return vehicleId + ":" + sequence + ":" + type + ":" + ConvertDateToZalveroDate(startDate) + ":" + ConvertDateToZalveroDate(endDate);
        }
        /// <summary>
        /// Start and end dates come back as the year-month-day text from ConvertDateToZalveroDate. They
        /// are not parsed.
        /// </summary>
        public static void GetVehicleMaintenceAttributes(string ItemId, ref string VehicleId, ref string Sequence, ref string Type, ref string StartDate, ref string EndDate)
        {
            string[] eventSplit = ItemId.Split(':');
            for (int i = 0; i < eventSplit.Length; i++)
            {
                if (i == 0)
                {
                    VehicleId = eventSplit[i];
                }
                if (i == 1)
                {
                    Sequence = eventSplit[i];
                }
                if (i == 2)
                {
                    Type = eventSplit[i];
                }
                if(i == 3)
                {
                    StartDate = eventSplit[i];
                }
                if (i == 4)
                {
                    EndDate = eventSplit[i];
                }
            }
        }

        public static string GetUniqueVehiclePurchase(string vehicleId, DateTime startDate, DateTime endDate)
        {
            // Three fields: vehicleId:start:end, in the same date form as maintenance ids.
            return vehicleId + ":" + ConvertDateToZalveroDate(startDate) + ":" + ConvertDateToZalveroDate(endDate);
        }

        public static void GetVehiclePurchaseAttributes(string ItemId, ref string VehicleId, ref string StartDate, ref string EndDate)
        {
            string[] eventSplit = ItemId.Split(':');
            for (int i = 0; i < eventSplit.Length; i++)
            {
                if (i == 0)
                {
                    VehicleId = eventSplit[i];
                }
                if (i == 1)
                {
                    StartDate = eventSplit[i];
                }
                if (i == 2)
                {
                    EndDate = eventSplit[i];
                }
            }
        }

        /// <summary>
        /// Returns a unique permit activity id
        /// </summary>
        /// <param name="permitId"></param>
        /// <param name="permitSequence"></param>
        /// <returns></returns>
        public static string GetUniquePermitActivity(string permitId, string permitSequence)
        {
            // The double colon leaves an empty middle field. "P1::3" splits into "P1", "" and "3",
            // so the sequence sits at index 2.
            return permitId + "::" + permitSequence;
        }
        public static void GetPermitActivityAttributes(string ItemId, ref string permitId, ref string permitSequence)
        {
            string[] eventSplit = ItemId.Split(':');
            for (int i = 0; i < eventSplit.Length; i++)
            {
                if (i == 0)
                {
                    permitId = eventSplit[i];
                }
                // Index 1 is the empty field between the two colons and is skipped.
                if (i == 2)
                {
                    permitSequence = eventSplit[i];
                }
            }
        }
    }
}
