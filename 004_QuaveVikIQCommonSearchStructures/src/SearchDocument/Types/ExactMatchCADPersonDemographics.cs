/*
 * Builds four space-separated demographic phrases from one InvolvedPerson. Each Generate method
 * starts a fresh StringBuilder and appends only the fields that are present. A space goes in
 * before a value only when text is already there, so there is no leading or trailing space, and a
 * person with nothing set yields "". The variants differ in whether race or gender comes first,
 * and in whether a single Age or an AgeMin-AgeMax range is used. Each writes the age part first,
 * again after race and gender, and then Build.
 */
using System.Text;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class ExactMatchCADPersonDemographics
    {
        /// <summary>
        /// Every method reads this person. It is stored as given with no null check, so a null here
        /// throws NullReferenceException on the first Generate call, not in the constructor.
        /// </summary>
        private InvolvedPerson _Person;

        public ExactMatchCADPersonDemographics(InvolvedPerson GenerateWithin)
        {
            _Person = GenerateWithin;
        }

        /// <summary>
        /// Order: age, race, gender, age again, build. Example: Age 34, RaceType "White",
        /// GenderType "Male" and Build "Thin" give "34 White Male 34 Thin". With Age null or 0 the
        /// result is "White Male Thin".
        /// </summary>
        public string GeneratePersonDemographicsOne()
        {
            StringBuilder Result = new StringBuilder();

            // Age is used only when it is set and above zero, so 0 or a negative value is treated
            // as missing.
            if (_Person.Age != null && _Person.Age > 0)
            {
                Result.Append(_Person.Age.ToString());
            }

            if (!string.IsNullOrEmpty(_Person.RaceType))
            {
                // The separator goes in only after earlier text, which keeps one space between
                // present fields and none at the start.
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.RaceType);
            }

            if (!string.IsNullOrEmpty(_Person.GenderType))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.GenderType);
            }

            // This uses the same age test as the opening block, so the age appears in both places
            // or in neither.
            if (_Person.Age != null && _Person.Age > 0)
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.Age.ToString());
            }

            if (!string.IsNullOrEmpty(_Person.Build))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.Build);
            }

            return Result.ToString();
        }

        /// <summary>
        /// Same as GeneratePersonDemographicsOne but with gender before race: that method's example
        /// gives "34 Male White 34 Thin".
        /// </summary>
        public string GeneratePersonDemographicsTwo()
        {
            StringBuilder Result = new StringBuilder();

            if (_Person.Age != null && _Person.Age > 0)
            {
                Result.Append(_Person.Age.ToString());
            }

            if (!string.IsNullOrEmpty(_Person.GenderType))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.GenderType);
            }

            if (!string.IsNullOrEmpty(_Person.RaceType))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.RaceType);
            }

            if (_Person.Age != null && _Person.Age > 0)
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.Age.ToString());
            }

            if (!string.IsNullOrEmpty(_Person.Build))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.Build);
            }

            return Result.ToString();
        }

        /// <summary>
        /// Uses the AgeMin-AgeMax range in place of Age, with race before gender. Example: AgeMin
        /// 30, AgeMax 40, RaceType "White", GenderType "Male" and Build "Thin" give "30-40 White
        /// Male 30-40 Thin".
        /// </summary>
        public string GeneratePersonDemographicsThree()
        {
            StringBuilder Result = new StringBuilder();

            // Both bounds must be set and above zero; otherwise the whole range is left out and no
            // single bound is written. The bounds are not compared, so AgeMin 40 with AgeMax 30
            // gives "40-30".
            if (_Person.AgeMin != null && _Person.AgeMin > 0 && _Person.AgeMax != null && _Person.AgeMax > 0)
            {
                Result.Append(_Person.AgeMin.ToString() + "-" + _Person.AgeMax.ToString());
            }

            if (!string.IsNullOrEmpty(_Person.RaceType))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.RaceType);
            }

            if (!string.IsNullOrEmpty(_Person.GenderType))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.GenderType);
            }

            if (_Person.AgeMin != null && _Person.AgeMin > 0 && _Person.AgeMax != null && _Person.AgeMax > 0)
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.AgeMin.ToString() + "-" + _Person.AgeMax.ToString());
            }

            if (!string.IsNullOrEmpty(_Person.Build))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.Build);
            }

            return Result.ToString();
        }

        /// <summary>
        /// Range variant with gender before race: the GeneratePersonDemographicsThree example gives
        /// "30-40 Male White 30-40 Thin".
        /// </summary>
        public string GeneratePersonDemographicsFour()
        {
            StringBuilder Result = new StringBuilder();

            if (_Person.AgeMin != null && _Person.AgeMin > 0 && _Person.AgeMax != null && _Person.AgeMax > 0)
            {
                Result.Append(_Person.AgeMin.ToString() + "-" + _Person.AgeMax.ToString());
            }

            if (!string.IsNullOrEmpty(_Person.GenderType))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.GenderType);
            }

            if (!string.IsNullOrEmpty(_Person.RaceType))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.RaceType);
            }

            if (_Person.AgeMin != null && _Person.AgeMin > 0 && _Person.AgeMax != null && _Person.AgeMax > 0)
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.AgeMin.ToString() + "-" + _Person.AgeMax.ToString());
            }

            if (!string.IsNullOrEmpty(_Person.Build))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.Build);
            }

            return Result.ToString();
        }
    }
}
