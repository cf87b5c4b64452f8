/*
 * Holds a string-to-string dictionary and seven strings in a mutable object, each exposed through
 * a property whose getter and setter read and write its private field directly, with no checks,
 * conversion or defaults.
 */
using System.Collections.Generic;

namespace QuaveVik.Zalvero.State.Generic.Business
{
    public class NcicHitModel
    {
        /// <summary>
        /// Never created here, so it stays null until a caller assigns one; the setter stores the
        /// caller's reference, so later changes to that dictionary show through NcicHits.
        /// </summary>
        private Dictionary<string, string> ncicHits;
        /// <summary>
        /// Kept as a string, not a bool; nothing parses it, so any text or null is accepted.
        /// </summary>
        private string enableNcicHit;
        private string fullName;
        private string sex;
        private string race;
        private string fullDOB;
        /// <summary>
        /// Stored apart from fullDOB; nothing here derives one from the other or keeps them
        /// consistent.
        /// </summary>
        private string dobMmYyyy;
        private string messageServerID;

        public Dictionary<string, string> NcicHits
        {
            get
            {
                return ncicHits;
            }

            set
            {
                ncicHits = value;
            }
        }

        public string EnableNcicHit
        {
            get
            {
                return enableNcicHit;
            }

            set
            {
                enableNcicHit = value;
            }
        }

        public string FullName
        {
            get
            {
                return fullName;
            }

            set
            {
                fullName = value;
            }
        }

        public string Sex
        {
            get
            {
                return sex;
            }

            set
            {
                sex = value;
            }
        }

        public string Race
        {
            get
            {
                return race;
            }

            set
            {
                race = value;
            }
        }

        public string FullDOB
        {
            get
            {
                return fullDOB;
            }

            set
            {
                fullDOB = value;
            }
        }

        public string DobMmYyyy
        {
            get
            {
                return dobMmYyyy;
            }

            set
            {
                dobMmYyyy = value;
            }
        }

        public string MessageServerID
        {
            get
            {
                return messageServerID;
            }

            set
            {
                messageServerID = value;
            }
        }
    }
}
