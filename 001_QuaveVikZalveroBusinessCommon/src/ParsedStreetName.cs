/*
 * Holds the parts of one street address and normalizes each part when it is set: the value is
 * padded and cut to a fixed width, trimmed and upper-cased. Directionals and suffixes must also
 * pass IsValidCode on the variation lists given to the constructor; otherwise they are stored as
 * empty. FullStreetName joins the name parts for display, Equals compares them, and Clone copies
 * all six parts. Street and intersection numbers are stored but never appear in FullStreetName or
 * Equals.
 */
using System.Text;

namespace QuaveVik.Zalvero.Business.Common
{
    public class ParsedStreetName
    {
        #region Class Constants

        ///<summary>
        ///Max length of pre-direction.
        ///</summary>
        private const int cMaxLenStreetPreDir = 2;

        ///<summary>
        ///Maximum length of street name.
        ///</summary>
        private const int cMaxLenStreetName = 25;

        ///<summary>
        ///Maximum length of street suffix.
        ///</summary>
        private const int cMaxLenStreetSuf = 4;

        ///<summary>
        ///Maximum length of post-direction.
        ///</summary>
        private const int cMaxLenStreetPostDir = 2;

        /// <summary>
        /// Maximum length of street number.
        /// </summary>
        private const int cMaxLenStreetNum = 5;

        /// <summary>
        /// Maximum length of intersection street number.
        /// </summary>
        private const int cMaxLenIStreetNum = 5;

        #endregion

        #region Private instance variables

        /// <summary>
        /// Every part starts as an empty string, so FullStreetName and Equals work before any
        /// setter runs.
        /// </summary>
        private string _StreetPreDir = "";
        private string _StreetName = "";
        private string _StreetSuf = "";
        private string _StreetPostDir = "";
        private string _StreetNum = "";
        private string _IStreetNum = "";

        /// <summary>
        /// The directional and suffix setters call these lists, so they must be non-null before
        /// those setters are used.
        /// </summary>
        private readonly VariationsList _oDirectionals;
        private readonly VariationsList _oSuffixes;

        #endregion

        #region Constructor

        public ParsedStreetName(VariationsList directionalVariationsList, VariationsList suffixVariationsList)
        {
            _oDirectionals = directionalVariationsList;
            _oSuffixes = suffixVariationsList;
        }

        #endregion

        #region Public Properties

        public string StreetPreDir
        {
            get { return _StreetPreDir; }
            set
            {
                // Cutting happens before trimming, so leading spaces use up the width: "n" becomes
                // "N", "north" becomes "NO", and " nw" becomes "N". A null value throws here.
                value = value.PadRight(cMaxLenStreetPreDir).Substring(0, cMaxLenStreetPreDir).Trim().ToUpper();

                // A code not found in the directional list clears the part rather than keeping the
                // previous value.
                if (_oDirectionals.IsValidCode(value))
                {
                    _StreetPreDir = value;
                }
                else
                {
                    _StreetPreDir = "";
                }
            }
        }

        public string StreetName
        {
            get { return _StreetName; }
            // Names longer than 25 characters are cut; unlike the directionals and suffix, any
            // text is accepted.
            set { _StreetName = value.PadRight(cMaxLenStreetName).Substring(0, cMaxLenStreetName).Trim().ToUpper(); }
        }

        public string StreetSuf
        {
            get { return _StreetSuf; }
            set
            {
                // For example, "Avenue" is cut to "AVEN" before the suffix list check.
                value = value.PadRight(cMaxLenStreetSuf).Substring(0, cMaxLenStreetSuf).Trim().ToUpper();

                if (_oSuffixes.IsValidCode(value))
                {
                    _StreetSuf = value;
                }
                else
                {
                    _StreetSuf = "";
                }
            }
        }

        public string StreetPostDir
        {
            get { return _StreetPostDir; }
            set
            {
                value = value.PadRight(cMaxLenStreetPostDir).Substring(0, cMaxLenStreetPostDir).Trim().ToUpper();

                if (_oDirectionals.IsValidCode(value))
                {
                    _StreetPostDir = value;
                }
                else
                {
                    _StreetPostDir = "";
                }
            }
        }

        public string StreetNum
        {
            get { return _StreetNum; }
            // The number is kept as text, so "12B" is allowed; "123456" is cut to "12345".
            set { _StreetNum = value.PadRight(cMaxLenStreetNum).Substring(0, cMaxLenStreetNum).Trim().ToUpper(); }
        }

        public string IStreetNum
        {
            get { return _IStreetNum; }
            set { _IStreetNum = value.PadRight(cMaxLenIStreetNum).Substring(0, cMaxLenIStreetNum).Trim().ToUpper(); }
        }

        /// <summary>
        /// Assembles the final street name with directionals and suffix separated by spaces.
        /// </summary>
        public string FullStreetName
        {
            get
            {
                var buf = new StringBuilder();

                // Each part that is present is followed by a space, and the final TrimEnd drops
                // the last one: "N", "MAIN", "ST" and no post-direction give "N MAIN ST".
                if (!string.IsNullOrEmpty(_StreetPreDir))
                    buf.Append(_StreetPreDir + " ");

                if (!string.IsNullOrEmpty(_StreetName))
                    buf.Append(_StreetName + " ");

                if (!string.IsNullOrEmpty(_StreetSuf))
                    buf.Append(_StreetSuf + " ");

                if (!string.IsNullOrEmpty(_StreetPostDir))
                    buf.Append(_StreetPostDir);

                return buf.ToString().TrimEnd();
            }
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Method to clone another ParsedStreetName item
        /// </summary>
        /// <param name="from">The ParsedStreetName to copy values from</param>
        public void Clone(ParsedStreetName from)
        {
            // Writes the fields directly, skipping the setters' width and list checks, and keeps
            // this instance's own variation lists. A null source leaves everything unchanged.
            if (from != null)
            {
                _StreetPreDir = from.StreetPreDir;
                _StreetName = from.StreetName;
                _StreetSuf = from.StreetSuf;
                _StreetPostDir = from.StreetPostDir;
                _StreetNum = from.StreetNum;
                _IStreetNum = from.IStreetNum;
            }
        }

        /// <summary>
        /// Method to check if directional and suffices are same as arguments
        /// </summary>
        public bool Equals(ParsedStreetName other)
        {
            // This overload takes a ParsedStreetName, so object.Equals and == still compare
            // references. Street and intersection numbers are not compared.
            return StreetPreDir == other.StreetPreDir && StreetName == other.StreetName && StreetSuf == other.StreetSuf &&
                   StreetPostDir == other.StreetPostDir;
        }
        #endregion
    }
}
