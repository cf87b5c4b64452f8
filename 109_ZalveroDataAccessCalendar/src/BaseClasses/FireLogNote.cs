/*
 * Holds one log note and derives its identifier from other fields instead of storing one. All
 * string fields start empty, so NoteId can be read on a new instance.
 */
using System;

namespace Zalvero.DataAccess.Calendar.BaseClasses
{
    public class FireLogNote
    {
        private DateTime noteDateTime;
        private string troop = "";
        private string barracks = "";
        private string noteType = "";
        private string jurisdiction = "";
        private string noteTaker = "";
        private string searchDate = "";
        private string noteText = "";

        /// <summary>
        /// Rebuilt on each read from the time down to the second, then Jurisdiction, Troop,
        /// Barracks and NoteType joined with no separators; an unset time with Jurisdiction "J",
        /// Troop "T", Barracks "B" and NoteType "N" gives "00010101000000JTBN". Changing any of
        /// these fields changes the id, two notes equal in all of them within one second share an
        /// id, and a part set to null adds no text.
        /// </summary>
        public string NoteId
        {
            get { return noteDateTime.ToString("yyyyMMddHHmmss") + jurisdiction + troop + barracks + noteType; }
        }

        public DateTime NoteDateTime
        {
            get { return noteDateTime; }
            set { noteDateTime = value; }
        }

        public string Troop
        {
            get { return troop; }
            set { troop = value; }
        }

        public string Barracks
        {
            get { return barracks; }
            set { barracks = value; }
        }

        public string NoteType
        {
            get { return noteType; }
            set { noteType = value; }
        }

        public string Jurisdiction
        {
            get { return jurisdiction; }
            set { jurisdiction = value; }
        }

        public string NoteTaker
        {
            get { return noteTaker; }
            set { noteTaker = value; }
        }

        public string SearchDate
        {
            get { return searchDate; }
            set { searchDate = value; }
        }

        public string NoteText
        {
            get { return noteText; }
            set { noteText = value; }
        }
    }
}
