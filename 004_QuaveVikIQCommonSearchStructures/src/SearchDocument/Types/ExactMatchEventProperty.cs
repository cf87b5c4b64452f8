/*
 * Builds four space-separated phrases from one Property, each with Caliber at both ends. Between
 * the two Caliber copies come make, model and color in one of four forms: text in that order
 * (One), codes in that order (Two), codes reversed (Three) or text reversed (Four). Every method
 * skips null or empty fields and adds a space only after existing text. A Property with nothing
 * set yields "", and one with only Caliber set yields that value twice.
 */
using System.Linq;
using System.Text;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class ExactMatchEventProperty
    {
        /// <summary>
        /// Stored as given; a null here throws NullReferenceException when any method is called.
        /// </summary>
        private Property _Property;

        public ExactMatchEventProperty(Property GenerateFrom)
        {
            _Property = GenerateFrom;
        }

        /// <summary>
        /// Example: Caliber ".38", MakeBrandText "Alpha", ModelText "Beta" and ColorPrimaryText
        /// "Black" give ".38 Alpha Beta Black .38". Without Caliber the result is "Alpha Beta
        /// Black".
        /// </summary>
        public string ExactMatchPropertyOne()
        {
            StringBuilder Result = new StringBuilder();

            if (!string.IsNullOrEmpty(_Property.Caliber))
            {
                Result.Append(_Property.Caliber);
            }

            if (!string.IsNullOrEmpty(_Property.MakeBrandText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Property.MakeBrandText);
            }

            if (!string.IsNullOrEmpty(_Property.ModelText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Property.ModelText);
            }

            if (!string.IsNullOrEmpty(_Property.ColorPrimaryText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Property.ColorPrimaryText);
            }

            // This uses the same Caliber test as the opening block, so Caliber appears at both
            // ends or not at all. With Caliber "9mm" alone the result is "9mm 9mm".
            if (!string.IsNullOrEmpty(_Property.Caliber))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Property.Caliber);
            }
            return Result.ToString();
        }

        /// <summary>
        /// Same layout as ExactMatchPropertyOne but built from the Code fields. These are read
        /// separately from the Text fields, so one phrase can hold values while the other is empty.
        /// </summary>
        public string ExactMatchPropertyTwo()
        {
            StringBuilder Result = new StringBuilder();

            if (!string.IsNullOrEmpty(_Property.Caliber))
            {
                Result.Append(_Property.Caliber);
            }

            if (!string.IsNullOrEmpty(_Property.MakeBrandCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Property.MakeBrandCode);
            }

            if (!string.IsNullOrEmpty(_Property.ModelCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Property.ModelCode);
            }

            if (!string.IsNullOrEmpty(_Property.ColorPrimaryCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Property.ColorPrimaryCode);
            }

            if (!string.IsNullOrEmpty(_Property.Caliber))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Property.Caliber);
            }

            return Result.ToString();
        }

        /// <summary>
        /// Codes in reverse order, color first and make last. Example: Caliber "9mm", MakeBrandCode
        /// "MK", ModelCode "MD" and ColorPrimaryCode "BK" give "9mm BK MD MK 9mm".
        /// </summary>
        public string ExactMatchPropertyThree()
        {
            StringBuilder Result = new StringBuilder();

            if (!string.IsNullOrEmpty(_Property.Caliber))
            {
                Result.Append(_Property.Caliber);
            }

            if (!string.IsNullOrEmpty(_Property.ColorPrimaryCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Property.ColorPrimaryCode);
            }

            if (!string.IsNullOrEmpty(_Property.ModelCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Property.ModelCode);
            }

            if (!string.IsNullOrEmpty(_Property.MakeBrandCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Property.MakeBrandCode);
            }


            if (!string.IsNullOrEmpty(_Property.Caliber))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Property.Caliber);
            }

            return Result.ToString();
        }

        /// <summary>
        /// Text counterpart of ExactMatchPropertyThree: the ExactMatchPropertyOne example becomes
        /// ".38 Black Beta Alpha .38".
        /// </summary>
        public string ExactMatchPropertyFour()
        {
            StringBuilder Result = new StringBuilder();

            if (!string.IsNullOrEmpty(_Property.Caliber))
            {
                Result.Append(_Property.Caliber);
            }

            if (!string.IsNullOrEmpty(_Property.ColorPrimaryText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Property.ColorPrimaryText);
            }

            if (!string.IsNullOrEmpty(_Property.ModelText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Property.ModelText);
            }

            if (!string.IsNullOrEmpty(_Property.MakeBrandText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Property.MakeBrandText);
            }


            if (!string.IsNullOrEmpty(_Property.Caliber))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_Property.Caliber);
            }

            return Result.ToString();
        }
    }
}
