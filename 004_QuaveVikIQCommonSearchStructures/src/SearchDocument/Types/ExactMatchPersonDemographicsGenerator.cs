/*
 * Builds four space-separated demographic phrases from one Person. Each writes Age, then race and
 * sex in one of two orders, then Age again, then build. One and Two use the Code fields and Three
 * and Four the Text fields; race comes first in One and Three, sex first in Two and Four. Age is a
 * string here, so any non-empty value is written as is, with no range check. Missing fields are
 * skipped and a space goes in only after existing text, so an empty Person yields "".
 */
using System.Text;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class ExactMatchPersonDemographicsGenerator
    {
        /// <summary>
        /// Stored as given; a null here throws NullReferenceException when any method is called.
        /// </summary>
        private Person _Person;

        public ExactMatchPersonDemographicsGenerator(Person GenerateWithin)
        {
            _Person = GenerateWithin;
        }

        /// <summary>
        /// Example: Age "34", RaceCode "R1", SexCode "S1" and BuildCode "B1" give "34 R1 S1 34 B1".
        /// With Age empty the result is "R1 S1 B1".
        /// </summary>
        public string GeneratePersonDemographicsOne()
        {
            StringBuilder Result = new StringBuilder();

            if (!string.IsNullOrEmpty(_Person.Age))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.Age);
            }

            if (!string.IsNullOrEmpty(_Person.RaceCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.RaceCode);
            }

            if (!string.IsNullOrEmpty(_Person.SexCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.SexCode);
            }

            // This uses the same Age test as the opening block, so Age is written twice or not at
            // all.
            if (!string.IsNullOrEmpty(_Person.Age))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.Age);
            }

            if (!string.IsNullOrEmpty(_Person.BuildCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.BuildCode);
            }

            return Result.ToString();
        }

        /// <summary>
        /// Sex before race: the GeneratePersonDemographicsOne example gives "34 S1 R1 34 B1".
        /// </summary>
        public string GeneratePersonDemographicsTwo()
        {
            StringBuilder Result = new StringBuilder();

            if (!string.IsNullOrEmpty(_Person.Age))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.Age);
            }

            if (!string.IsNullOrEmpty(_Person.SexCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.SexCode);
            }

            if (!string.IsNullOrEmpty(_Person.RaceCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.RaceCode);
            }

            if (!string.IsNullOrEmpty(_Person.Age))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.Age);
            }

            if (!string.IsNullOrEmpty(_Person.BuildCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.BuildCode);
            }

            return Result.ToString();
        }

        /// <summary>
        /// Text fields in race-first order. Example: Age "34", RaceText "White", SexText "Male" and
        /// BuildText "Thin" give "34 White Male 34 Thin". Code and Text fields are read separately,
        /// so one can be empty while the other is set.
        /// </summary>
        public string GeneratePersonDemographicsThree()
        {
            StringBuilder Result = new StringBuilder();

            if (!string.IsNullOrEmpty(_Person.Age))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.Age);
            }

            if (!string.IsNullOrEmpty(_Person.RaceText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.RaceText);
            }

            if (!string.IsNullOrEmpty(_Person.SexText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.SexText);
            }

            if (!string.IsNullOrEmpty(_Person.Age))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.Age);
            }

            if (!string.IsNullOrEmpty(_Person.BuildText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.BuildText);
            }

            return Result.ToString();
        }

        /// <summary>
        /// Sex before race with the Text fields: the GeneratePersonDemographicsThree example gives
        /// "34 Male White 34 Thin".
        /// </summary>
        public string GeneratePersonDemographicsFour()
        {
            StringBuilder Result = new StringBuilder();

            if (!string.IsNullOrEmpty(_Person.Age))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.Age);
            }

            if (!string.IsNullOrEmpty(_Person.SexText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.SexText);
            }

            if (!string.IsNullOrEmpty(_Person.RaceText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.RaceText);
            }

            if (!string.IsNullOrEmpty(_Person.Age))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.Age);
            }

            if (!string.IsNullOrEmpty(_Person.BuildText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Person.BuildText);
            }

            return Result.ToString();
        }
    }
}
