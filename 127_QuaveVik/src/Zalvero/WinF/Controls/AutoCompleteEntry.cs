/*
 * Serializable auto-complete record holding a display name, a URL, an optional associated object
 * and the strings to match against.
 */
using System;
using System.ComponentModel;

namespace QuaveVik.Zalvero.WinF.Controls
{
    [Serializable]
    public class AutoCompleteEntry
        :IAutoCompleteEntry
    {
        string[] matchStrings;
        string displayName = string.Empty;
        string url = string.Empty;
        object contactObj;

        public AutoCompleteEntry()
        {
        }

        public AutoCompleteEntry(string name,string url, params string[] matchList)
        {
            this.displayName = name;
            this.url = url;
            this.matchStrings = matchList;
        }

        public AutoCompleteEntry(string name, string url, object contactObj, params string[] matchList)
        {
            this.displayName = name;
            this.url = url;
            this.contactObj = contactObj;
            this.matchStrings = matchList;
        }

        #region IAutoCompleteEntry Members

        /// <summary>
        /// Defaults only when the array is null, as after the parameterless constructor: it then
        /// becomes DisplayName and Url. Calling a params constructor with no match strings yields
        /// an empty array, which is kept as is.
        /// </summary>
        public string[] MatchStrings
        {
            get 
            {
                if (matchStrings == null) 
                    matchStrings = new string[] { this.DisplayName, this.Url };
                
                return this.matchStrings; 
            }
        }

        public string DisplayName
        {
            get
            {
                return this.displayName;
            }
            set
            {
                this.displayName = value;
            }

        }

        public string Url
        {
            get
            {
                return this.url;
            }
            set
            {
                this.url = value;
            }
        }
        public object ContactObj
        {
            get
            {
                return this.contactObj;
            }
            set
            {
                this.contactObj = value;
            }
        }
        #endregion

        /// <summary>
        /// Formats the name followed by the URL in angle brackets: DisplayName "Home" and Url
        /// "home" give "Home &lt;home&gt;".
        /// </summary>
        public override string ToString()
        {
            return this.DisplayName + " <" + this.Url + ">";
        }
    }
}
