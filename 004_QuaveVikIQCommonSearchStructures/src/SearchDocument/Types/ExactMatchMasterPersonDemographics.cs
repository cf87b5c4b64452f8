/*
 * Builds search strings from the race, sex and build values of the stored MasterName, in four
 * fixed orderings. Methods One and Two join the code values, race-sex-build and then
 * sex-race-build. Methods Three and Four join the text values in the same two orders. The
 * constructor only keeps the reference, and every Generate call reads the fields again, so results
 * follow any later change to that MasterName. Null or empty fields are skipped, and a single space
 * goes between kept values only, so there is never a leading, trailing or doubled space. All
 * fields empty gives an empty string.
 */
using System.Text;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Master;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    /// <summary>
    /// Wrapper for search structures to build exact match master person demographics fields
    /// </summary>
    public class ExactMatchMasterPersonDemographics
    {
        /// <summary>
        /// Source of all four outputs; it is set once in the constructor and read on each Generate
        /// call, so it must not be null by the time one is called.
        /// </summary>
        private MasterName _MasterName;

        /// <summary>
        /// Constructor to use the provided master name to build the exact match masterpersondemographics fields
        /// </summary>
        /// <param name="GenerateFromMasterName">master name to be used to generate the new string</param>
        public ExactMatchMasterPersonDemographics(MasterName GenerateFromMasterName)
        {
            _MasterName = GenerateFromMasterName;
        }

        /// <summary>
        /// Joins the codes in race, sex, build order. With RaceCode "A", SexCode empty and
        /// BuildCode "C", the race step writes "A", the sex step is skipped, and the build step
        /// sees length 1, adds a space and returns "A C".
        /// </summary>
        public string GeneratePersonDemographicsOne()
        {
            StringBuilder ExactMatch = new StringBuilder();
            if (!string.IsNullOrEmpty(_MasterName.RaceCode))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(_MasterName.RaceCode);
            }
            // Each later step adds its space only when earlier text exists, so a missing race code
            // does not leave a leading space.
            if (!string.IsNullOrEmpty(_MasterName.SexCode))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(_MasterName.SexCode);
            }
            if (!string.IsNullOrEmpty(_MasterName.BuildCode))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(_MasterName.BuildCode);
            }
            return ExactMatch.ToString();
        }
        /// <summary>
        /// Same three codes as GeneratePersonDemographicsOne with sex first. For RaceCode "A",
        /// SexCode "B" and BuildCode "C" it gives "B A C", where One gives "A B C".
        /// </summary>
        public string GeneratePersonDemographicsTwo()
        {
            StringBuilder ExactMatch = new StringBuilder();
            if (!string.IsNullOrEmpty(_MasterName.SexCode))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(_MasterName.SexCode);
            }
            if (!string.IsNullOrEmpty(_MasterName.RaceCode))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(_MasterName.RaceCode);
            }
            if (!string.IsNullOrEmpty(_MasterName.BuildCode))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(_MasterName.BuildCode);
            }
            return ExactMatch.ToString();
        }
        /// <summary>
        /// Text version of GeneratePersonDemographicsOne: the same race, sex, build order and
        /// skipping rules, but built from the descriptive text fields instead of the codes.
        /// </summary>
        public string GeneratePersonDemographicsThree()
        {
            StringBuilder ExactMatch = new StringBuilder();
            if (!string.IsNullOrEmpty(_MasterName.RaceText))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(_MasterName.RaceText);
            }
            if (!string.IsNullOrEmpty(_MasterName.SexText))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(_MasterName.SexText);
            }
            if (!string.IsNullOrEmpty(_MasterName.BuildText))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(_MasterName.BuildText);
            }
            return ExactMatch.ToString();
        }
        /// <summary>
        /// Text version of GeneratePersonDemographicsTwo, putting sex text before race text and
        /// then build text. With all three empty it returns an empty string, not null.
        /// </summary>
        public string GeneratePersonDemographicsFour()
        {
            StringBuilder ExactMatch = new StringBuilder();
            if (!string.IsNullOrEmpty(_MasterName.SexText))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(_MasterName.SexText);
            }
            if (!string.IsNullOrEmpty(_MasterName.RaceText))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(_MasterName.RaceText);
            }
            if (!string.IsNullOrEmpty(_MasterName.BuildText))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(_MasterName.BuildText);
            }
            return ExactMatch.ToString();
        }
    }
}
