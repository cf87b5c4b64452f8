/*
 * Holds one state-hit request as plain properties: a string-to-string dictionary of hits plus
 * several single text values, each stored and returned unchanged with no parsing or checks.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO
{
    /// <summary>
    /// A model class to handle the StateHit structure.
    /// Received from UI
    /// StateHit is a dictionary.
    /// </summary>
    public class StateHitModel
    {
        /// <summary>
        /// Assigning StateHits stores the caller's dictionary reference itself, so later changes
        /// made through either reference are seen by both; the field is null until set.
        /// </summary>
        private Dictionary<string, string> stateHits;
        /// <summary>
        /// Kept as text rather than a bool, so any string, including null or empty, is accepted,
        /// and the reader of the model decides what it means.
        /// </summary>
        private string enableStateHit;
        private string fullName;
        private string sex;
        private string race;
        /// <summary>
        /// FullDOB and DobMmYyyy are separate fields with no code linking them; setting one does
        /// not update the other.
        /// </summary>
        private string fullDOB;
        private string dobMmYyyy;
        private string messageServerID;

        public Dictionary<string, string> StateHits
        {
            get
            {
                return stateHits;
            }
            set
            {
                stateHits = value;
            }
        }

        public string EnableStateHit
        {
            get
            {
                return enableStateHit;
            }
            set
            {
                enableStateHit = value;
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
