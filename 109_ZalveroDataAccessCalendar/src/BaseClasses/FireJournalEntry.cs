/*
 * Holds one journal entry: its time span, id and type, subject and text, the user who wrote it,
 * and four string-to-string dictionaries for districts, stations, personnel and units. The
 * constructor creates all four dictionaries empty so callers can add to them at once. The other
 * fields start null and the two dates at DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace Zalvero.DataAccess.Calendar.BaseClasses
{
    public class FireJournalEntry
    {
        private System.DateTime startDate;
        /// <summary>
        /// Left unset, this reads DateTime.MinValue, which compares earlier than any StartDate that
        /// was set; no member compares the two dates.
        /// </summary>
        private System.DateTime endDate;
        private string journalID;
        private string journalTypeID;
        private string journalTypeDesc;
        private string journalSubject;
        private string journalText;
        private string journalUserID;
        private string journalUserName;
        /// <summary>
        /// Keys must be unique: Add with a repeated key throws ArgumentException, while the indexer
        /// setter overwrites the earlier value.
        /// </summary>
        private Dictionary<string, string> journalDistricts;
        private Dictionary<string, string> journalStations;
        private Dictionary<string, string> journalPersonnel;
        private Dictionary<string, string> journalUnits;

        public FireJournalEntry()
        {
            journalDistricts = new Dictionary<string, string>();
            journalPersonnel = new Dictionary<string, string>();
            journalStations = new Dictionary<string, string>();
            journalUnits = new Dictionary<string, string>();
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        public string JournalID
        {
            get { return journalID; }
            set { journalID = value; }
        }

        public string JournalTypeID
        {
            get { return journalTypeID; }
            set { journalTypeID = value; }
        }

        public string JournalTypeDesc
        {
            get { return journalTypeDesc; }
            set { journalTypeDesc = value; }
        }

        public string JournalSubject
        {
            get { return journalSubject; }
            set { journalSubject = value; }
        }

        public string JournalText
        {
            get { return journalText; }
            set { journalText = value; }
        }

        public string JournalUserID
        {
            get { return journalUserID; }
            set { journalUserID = value; }
        }

        public string JournalUserName
        {
            get { return journalUserName; }
            set { journalUserName = value; }
        }

        /// <summary>
        /// Each dictionary getter returns the live object and each setter stores the given one
        /// without copying; setting null means later reads get null back instead of an empty
        /// dictionary.
        /// </summary>
        public Dictionary<string, string> JournalDistricts
        {
            get { return journalDistricts; }
            set { journalDistricts = value; }
        }

        public Dictionary<string, string> JournalStations
        {
            get { return journalStations; }
            set { journalStations = value; }
        }

        public Dictionary<string, string> JournalPersonnel
        {
            get { return journalPersonnel; }
            set { journalPersonnel = value; }
        }

        public Dictionary<string, string> JournalUnits
        {
            get { return journalUnits; }
            set { journalUnits = value; }
        }
    }
}
